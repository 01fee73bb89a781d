/*
 * Makes sure a file's parent folder exists, including any missing parent folders, before the file
 * is written.
 */
namespace Guodao.IO
{
    /// <summary>
    /// 文件操作
    /// </summary>
    public class File
    {
        /// <summary>
        /// 创建该文件所在的目录
        /// </summary>
        /// <param name="file"></param>
        public static void CreateFileDirectory(string file)
        {
            var dir = System.IO.Path.GetDirectoryName(file);
            // GetDirectoryName gives "" for a bare name such as a.txt and null for a root path,
            // and in both cases nothing is created.
            if (!string.IsNullOrEmpty(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
        }
    }
}
