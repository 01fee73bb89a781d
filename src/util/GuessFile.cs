/*
 * Infers a file extension for a resource, cheaply from the last path segment of its link or, at
 * the cost of a network request, from the Content-Type the server returns. GuessFileTypeFromWeb
 * hands the response type to TranslateFileTypeByMime, which recognizes only HTML and PDF; both
 * guessers return an empty string when they cannot decide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Guodao;
using System.Diagnostics;

namespace resource_catcher_2020.util
{
    public class GuessFile
    {
        /// <summary>
        /// 支持的文件列表
        /// </summary>
        static List<string> FileExternalName = new List<string>(new string[]{ "pdf", "rtf", "doc", "ppt", "xls", "docx", "pptx", "xlsx",
            "zip", "rar", "iso", "tgz", "gz", "bz2", "tar",
            "jpg", "bmp", "png", "gif", "tif", "tiff", "jpeg",
            "mp3", "wav", "mp4", "avi", "mkv", "flv",
            "txt","c", "cpp", "cs","java","srt"});

        /// <summary>
        /// 从资源链接中猜测文件类型
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static string GuessFileTypeFromLink(string url)
        {
            if (StringExtension.IsEmpty(url))
            {
                return "";
            }
            else
            {
                var name = url.Replace("\\", "/").Substring(url.LastIndexOf("/") + 1);
                if (StringExtension.IsNotEmpty(name) && name.Contains("."))
                {
                    var prefix = name.Substring(0, name.LastIndexOf("."));
                    var externalName = name.Substring(name.LastIndexOf(".") + 1);
                    // Requires a non-empty base name and an extension of at most four characters
                    // or in the list, so .bashrc and page.php?id=1 both give an empty string.
                    if (prefix != "" && externalName != "" &&
                        (externalName.Length <= 4 || FileExternalName.Contains(externalName.ToLower())))
                    {
                        return externalName.ToLower();
                    }
                }
                return "";

            }
        }

        /// <summary>
        /// 改变一个文件名的扩展名
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string ChangeFileExtName(string name, string ext)
        {
            // The name must contain a dot, otherwise Substring throws; only the last extension is
            // replaced, so a.tar.gz with zip gives a.tar.zip.
            var fileName = name.Substring(0, name.LastIndexOf("."));

            return fileName + "." + ext;
        }

        /// <summary>
        /// 从网站中正确的猜测文件类型，但是代价很高
        /// </summary>
        /// <param name="url"></param>
        /// <param name="cookie"></param>
        /// <param name="userAgent"></param>
        /// <returns></returns>
        public static string GuessFileTypeFromWeb(string url, string cookie = "", string userAgent = "")
        {
            try
            {
                if (string.IsNullOrEmpty(url))
                {
                    return "";
                }

                // Used only when no userAgent is passed.
                var agent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

                if (StringExtension.IsNotEmpty(userAgent))
                {
                    agent = userAgent;
                }
                      
                var request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "GET";
                request.UserAgent = agent;
                request.Timeout = 10000;
                if (StringExtension.IsNotEmpty(cookie))
                {
                    var cookies = new CookieCollection();

                    // Splits a header-style string such as "a=1; b=x=y" on ';' and each pair on
                    // its first '=', giving a=1 and b=x=y; pairs with an empty name or value are
                    // dropped.
                    foreach (var cline in cookie.Split(new Char[] { ';' }))
                    {
                        if (cline.Contains("="))
                        {
                            var cfield = cline.Substring(0, cline.IndexOf("=")).Trim();
                            var cvalue = cline.Substring(cline.IndexOf("=") + 1).Trim();
                            if (StringExtension.IsNotEmpty(cfield) && StringExtension.IsNotEmpty(cvalue))
                            {
                                cookies.Add(new Cookie(cfield, cvalue));
                            }
                        }
                    }

                    request.CookieContainer = new CookieContainer();
                    // The cookies are scoped to the request URL's host.
                    request.CookieContainer.Add(new Uri(url), cookies);
                }

                using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
                {
                    // Error statuses surface as a WebException caught below; any status other than
                    // 200 returns an empty string.
                    if (response != null && response.StatusCode == HttpStatusCode.OK)
                    {
                        var type = response.ContentType;

                        return TranslateFileTypeByMime(type);
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// 从mime类型中解析出文件类型
        /// </summary>
        /// <param name="mime"></param>
        /// <returns></returns>
        public static string TranslateFileTypeByMime(string mime)
        {
            var m = mime.Trim().ToLower();

            // Matching is by substring, so "text/html; charset=utf-8" gives html and
            // application/pdf gives pdf; other types are written to debug output and give an empty
            // string.
            if (m.Contains("text/html"))
            {
                return "html";
            }
            else if (m.Contains("/pdf"))
            {
                return "pdf";
            }

            Debug.WriteLine("mime=" + mime);
            return "";
        }

    }

}
