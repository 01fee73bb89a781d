namespace Guodao.IO
{
    /// <summary>
    /// 目录操作
    /// </summary>
    public class Dir
    {
        /// <summary>
        /// 目录下的所有文件，包括子目录中的
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="pattern"></param>
        /// <returns></returns>
        public static string[] GetAllFiles(string dir, string pattern)
        {
            return System.IO.Directory.GetFiles(dir, pattern, System.IO.SearchOption.AllDirectories);
        }
    }
}
