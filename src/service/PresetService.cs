/*
 * Stores small settings as plain-text files in ApplicationData/Config.Name: the local path in
 * preset.txt, the last rno in last_rno.txt and the font size in font_size.txt. Each write replaces
 * the whole file. The readers return "" or 0 when a file is missing or unreadable, and callers
 * read that as no setting. Write failures are absorbed: writeLocalPath drops them without a trace,
 * while the others log them through LogService.
 */
using System;
using System.IO;
using Guodao.IO;

namespace resource_catcher_2020.service
{
    /// <summary>
    /// 用于临时配置信息的读取与存储
    /// </summary>
    public class PresetService
    {
        static string appRunPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        static string sp = System.IO.Path.DirectorySeparatorChar + "";

        static string presetFileName = "preset.txt";
        /// <summary>
        /// 记录本地资源目录
        /// </summary>
        public static void writeLocalPath()
        {
            try
            {
                var f1 = appRunPath + sp + Config.Name + sp + presetFileName;
                // Makes sure the Config.Name directory exists before writing, which matters on the
                // first run.
                Guodao.IO.File.CreateFileDirectory(f1);

                // Writes Runtime.localPath, so the caller must set it first, as resetLocalPath
                // does.
                System.IO.File.WriteAllText(f1, Runtime.localPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 返回预置文件中设定的本地资源目录
        /// </summary>
        /// <returns></returns>
        public static string readLocalPath()
        {
            var f1 = appRunPath + sp + Config.Name + sp + presetFileName;

            // Only a missing file gives "". Other read errors are not caught, and the content
            // comes back untrimmed, unlike readLastRno.
            if (System.IO.File.Exists(f1))
            {
                return System.IO.File.ReadAllText(f1);
            }

            return "";
        }

        /// <summary>
        /// 记录最后1次的rno
        /// </summary>
        /// <param name="rno"></param>
        public static void writeLastRno(string rno)
        {
            try
            {
                // Unlike writeLocalPath, the directory is not created here. If it is missing, the
                // write throws and the failure is only logged.
                var f1 = appRunPath + sp + Config.Name + sp + "last_rno.txt";

                System.IO.File.WriteAllText(f1, rno);
                LogService.append("最后rno保存成功");
            }
            catch (System.Exception ex)
            {
                LogService.append("写入最后rno失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 从文件中读取最后执行的rno
        /// </summary>
        /// <returns></returns>
        public static string readLastRno()
        {
            try
            {
                var f1 = appRunPath + sp + Config.Name + sp + "last_rno.txt";
                var text = System.IO.File.ReadAllText(f1);

                LogService.append("读取rno成功");
                // Trimmed so a trailing newline from hand editing does not become part of the rno.
                return text.Trim();
            }
            catch (System.Exception ex)
            {
                LogService.append("读取最后rno失败，" + ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 记录字体的尺寸
        /// </summary>
        /// <param name="size"></param>
        public static void writeFontSize(int size)
        {
            try
            {
                var f1 = appRunPath + sp + Config.Name + sp + "font_size.txt";

                System.IO.File.WriteAllText(f1, size.ToString());
                LogService.append("最后font-size保存成功");
            }
            catch (System.Exception ex)
            {
                LogService.append("写入最后font-size失败，" + ex.Message);
            }
        }

        /// <summary>
        /// 从文件中读取最后设置的字体尺寸
        /// </summary>
        /// <returns></returns>
        public static int readFontSize()
        {
            try
            {
                var f1 = appRunPath + sp + Config.Name + sp + "font_size.txt";
                var text = System.IO.File.ReadAllText(f1);

                LogService.append("读取font-size成功");
                int val = 0;
                // TryParse leaves val at 0 for bad text: "12" gives 12, "abc" gives 0.
                int.TryParse(text, out val);
                return val;
            }
            catch (System.Exception ex)
            {
                LogService.append("读取最后font-size失败，" + ex.Message);
            }
            return 0;
        }
    }
}
