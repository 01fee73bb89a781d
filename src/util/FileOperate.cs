/*
 * Copies files into place, creating target folders, and builds target paths under the configured
 * local folder grouped by an identifier.
 */
using System;
using System.IO;
using resource_catcher_2020.service;

namespace resource_catcher_2020.util
{
    public class FileOperate
    {
        /// <summary>
        /// 文件复制，如果目标文件所在目录不存在，就先创建目录
        /// </summary>
        public static bool copy(string source, string dest)
        {
            try
            {
                Guodao.IO.File.CreateFileDirectory(dest);
                // File.Copy does not overwrite, so an existing target throws, is logged, and
                // yields false.
                File.Copy(source, dest);
                return true;
            }
            catch (Exception e)
            {
                LogService.append(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 取得新目标文件名
        /// </summary>
        /// <param name="rno"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string newFilename(string rno, string name)
        {
            var path = Runtime.localPath;

            if (path != "" && rno != null && rno != "" && name != null && name != "")
            {
                // Backslashes are trimmed from both ends of the base path: D:\res\ with R1 and
                // a.pdf gives D:\res\R1\a.pdf; any empty input returns an empty string.
                return path.Trim('\\') + "\\" + rno + "\\" + name;
            }
            else return "";
        }

    }
}
