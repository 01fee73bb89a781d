/*
 * Appends timestamped lines to a daily log file under ApplicationData/Config.Name/debug. The
 * writer is opened on the first call and kept open afterwards. The date in the file name is fixed
 * at that first call, so a process still running past midnight keeps writing to the earlier day's
 * file.
 */
using System;
using System.IO;
using Guodao.IO;

namespace resource_catcher_2020.service
{
    public class LogService
    {
        //确保基目录一定在系统日志目录下面的子目录
        static string appRunPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
        static string sp = System.IO.Path.DirectorySeparatorChar + "";

        static string FlagFileLocation = appRunPath + sp + Config.Name + sp + "debug" + sp + "flag.txt";
        private static StreamWriter sw = null;
        /// <summary>
        /// 当日日志只打开一次文件，并保持
        /// </summary>
        /// <param name="text"></param>
        public static void append(string text)
        {
            // If opening fails, sw stays null and the write below throws and is caught. That line
            // is lost, and the open is tried again on the next call.
            if (sw == null)
            {
                try
                {
                    var f1 = appRunPath + sp + Config.Name + sp + "debug" + sp + "log-" + DateTime.Now.ToString("yyyy-MM-dd") + ".txt";
                    Guodao.IO.File.CreateFileDirectory(f1);

                    // true appends to the file, so earlier entries from the same day are kept.
                    sw = new StreamWriter(f1, true);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("ERROR");
                    Console.WriteLine(ex.Message);
                    Console.WriteLine("");
                }
            }

            try
            {
                var d1 = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                sw.WriteLine(d1 + " " + text);
                //一定需要及时刷新
                sw.Flush();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

        }
    }
}
