/*
 * Turns a drag-and-drop payload into a list of Resource objects, from dropped files and folders or
 * from dragged text and HTML links, and reads the text clipboard. getFiles expands each folder
 * into the files under it; getLinks uses plain text when no HTML is present and otherwise extracts
 * anchors from the HTML.
 */
using resource_catcher_2020.model;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace resource_catcher_2020.util
{
    public class ClipBoardUtil
    {
        /// <summary>
        /// 从剪贴板获取文件列表
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static List<Resource> getFiles(DragEventArgs e)
        {
            var resources = new List<Resource>();

            // Any exception, including a payload without a file list where files is null, stops
            // processing and returns what was gathered so far.
            try {
                //是否是文件类型
                var files = e.Data.GetData(DataFormats.FileDrop, false) as string[];

                var folders = new List<string>();

                foreach (var file in files)
                {
                    var fi = new System.IO.FileInfo(file);
                    if ((fi.Attributes & System.IO.FileAttributes.Directory) == System.IO.FileAttributes.Directory)
                    {
                        var fs = Guodao.IO.Dir.GetAllFiles(file, "*.*");
                        folders.AddRange(fs);
                    }
                    else
                    {
                        var res = new Resource(fi.Name, file, "file://localhost");
                        resources.Add(res);
                    }
                }

                //将文件树中的文件加入进来
                folders.ForEach(f => resources.Add(new Resource(new System.IO.FileInfo(f).Name, f, "http://localhost/")));
            } catch { };

            //返回
            return resources;
        }

        /// <summary>
        /// 解析剪贴板链接类型
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static List<Resource> getLinks(DragEventArgs e)
        {
            var resources = new List<Resource>();

            var text = Guodao.Windows.Clipboard.GetStringObject(e.Data);
            var html = Guodao.Windows.Clipboard.GetHtmlObject(e.Data);

            // Link is the href in either quote style; Comment is the content lazily up to the
            // first </a>, so <a href="x.pdf" class="y">Doc</a> gives x.pdf and Doc.
            var hrefRegex = new Regex("href=[\\x22\\x27](?<Link>.*?)[\\x22\\x27][^>]*>(?<Comment>(\\w|\\W)*?)</a>", RegexOptions.IgnoreCase);
            var sourceRegex = new Regex("sourceURL\\x3A(?<source>[^\\r\\n]*)[\\r\\n]", RegexOptions.IgnoreCase);
            // Reads the SourceURL line of the HTML clipboard header; without it source is empty.
            var source = sourceRegex.Match(html).Groups["source"].Value.Trim();

            var regex = new Regex("<[^>]*>");

            // Text without HTML becomes one bare link used as both link and source; HTML without
            // anchors leaves the list empty.
            if (text != "" && html == "")
            {
                //剪贴板涟链
                var r = new Resource("", text, text);
                resources.Add(r);
            }
            else if (hrefRegex.IsMatch(html))
            {
                //剪贴板html格式
                MatchCollection mc = hrefRegex.Matches(html);

                if (mc.Count == 1)
                {
                    // The whole text from the first <html tag on, tags stripped and &amp; decoded,
                    // becomes the single link's comment.
                    var comment = regex.Replace(html.Substring(html.ToLower().IndexOf("<html")), "").Trim().Replace("&amp;", "&");
                    //这一段比较特殊，因为单条链接的可能更有很多html格式的内容，干脆直接把所有的内容都拿出来，作为备注
                    var mm = mc[0];
                    var r = new Resource(comment, mm.Groups["Link"].Value.Replace("&amp;", "&"), source);
                    resources.Add(r);
                }
                else if (mc.Count > 1)
                {
                    foreach (Match mm in mc)
                    {
                        //连接地址
                        var link = mm.Groups["Link"].Value.Replace("&amp;", "&");
                        //连接备注
                        var comment = mm.Groups["Comment"].Value.Replace("&amp;", "&");
                        //备注中可能有html的格式保留下来了，要去掉
                        comment = regex.Replace(comment, "");
                        var r = new Resource(comment, link, source);
                        resources.Add(r);
                    }
                }
            }

            //返回
            return resources;
        }

        /// <summary>
        /// 从剪贴板取得RNO
        /// </summary>
        /// <returns></returns>
        public static string getRno()
        {
            // Missing clipboard text yields an empty string, never null.
            var clip = Clipboard.GetData(DataFormats.Text)?.ToString() ?? "";

            return clip.Trim();
        }


    }

}
