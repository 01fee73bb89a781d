/*
 * Exercises the app's service rules through xUnit facts. The areas covered are name-standard
 * validation messages, file-type guessing from links, MIME types and live responses, Resource
 * value conversion, new-resource duplicate and save status, and link extraction from dragged text
 * or HTML. It also covers local filename building and the course-address pattern. Facts that
 * change shared static settings (Config.ApiUrl, Runtime.localPath) restore them in finally blocks,
 * so later tests see the original values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using resource_catcher_2020.model;
using resource_catcher_2020.service;
using resource_catcher_2020.util;
using Xunit;

namespace resource_catcher_2020.Tests
{
    /// <summary>
    /// 各项工作所依赖的规则、分支与出错处理
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Builds ThreeName entries from "filename|doctype|title" strings split on '|'. Each string
        /// needs all three parts or the indexing throws, and "s.srt|SU|" yields an empty title.
        /// Only the error text from GetAltering is returned.
        /// </summary>
        static string Error(params string[] names)
        {
            var list = names.Select(n => n.Split('|')).Select(p => new ThreeName { filename = p[0], doctype = p[1], title = p[2] }).ToList();
            string error;
            new NameStandard(list).GetAltering(out error);
            return error;
        }

        [Fact]
        public void NameStandard_GetAltering_Errors()
        {
            // The messages are compared exactly, so rewording them in NameStandard breaks these
            // checks. Each case breaks one rule: an unknown doctype, an empty title, no VI entry,
            // and two VI entries.
            Assert.Equal("至少有1个的doctype不在（VI,SU）之内。", Error("v.mp4|VI|T", "s.srt|XX|T"));
            Assert.Equal("至少有一组标题同时没有内容", Error("v.mp4|VI|T", "s.srt|SU|"));
            Assert.Equal("没有视频文件", Error("a.srt|SU|T", "b.txt|SU|T"));
            Assert.Equal("视频文件多于1个", Error("a.mp4|VI|T", "b.FLV|VI|T", "c.srt|SU|T"));
        }

        [Fact]
        public void GuessFile_FromLink_FromMime_ChangeExt()
        {
            // Only the last path segment's extension counts and it is lower-cased, so "b.c" in a
            // directory is ignored. Names with no extension, a leading dot or an unknown extension
            // like "aspx5" give "", and so does null.
            Assert.Equal("pdf", GuessFile.GuessFileTypeFromLink("http://a/b/c.PDF"));
            Assert.Equal("pptx", GuessFile.GuessFileTypeFromLink("http://a/b.c/d.pptx"));
            Assert.Equal("", GuessFile.GuessFileTypeFromLink("http://a/b.c/download"));
            Assert.Equal("", GuessFile.GuessFileTypeFromLink("http://a/.htaccess"));
            Assert.Equal("", GuessFile.GuessFileTypeFromLink("http://a/page.aspx5"));
            Assert.Equal("", GuessFile.GuessFileTypeFromLink(null));

            // Surrounding spaces, letter case and the "; charset" parameter are ignored. A type
            // with no mapping, such as video/mp4, gives "".
            Assert.Equal("html", GuessFile.TranslateFileTypeByMime(" Text/HTML; charset=utf-8"));
            Assert.Equal("pdf", GuessFile.TranslateFileTypeByMime("application/pdf"));
            Assert.Equal("", GuessFile.TranslateFileTypeByMime("video/mp4"));

            // Only the final extension is replaced, so "a.b" keeps its inner dot.
            Assert.Equal("a.b.srt", GuessFile.ChangeFileExtName("a.b.mp4", "srt"));
        }

        [Fact]
        public void GuessFile_FromWeb_HtmlOrNothing()
        {
            // The second and third arguments are optional. A refused connection and an empty URL
            // both return "" rather than throwing.
            Assert.Equal("html", GuessFile.GuessFileTypeFromWeb(App.Serve("text/html"), "", "test"));
            Assert.Equal("pdf", GuessFile.GuessFileTypeFromWeb(App.Serve("application/pdf"), "a=1; b=2"));
            Assert.Equal("", GuessFile.GuessFileTypeFromWeb("http://127.0.0.1:1/refused"));
            Assert.Equal("", GuessFile.GuessFileTypeFromWeb(""));
        }

        [Fact]
        public void Resource_SetValue_ConvertsOrReports()
        {
            App.Run(() =>
            {
                var r = new Resource();
                // Property names match regardless of case, and the value is converted to the
                // field's type: "12" becomes int 12 and 5 becomes "5". Null is accepted for a
                // string field.
                r.SetValue("LessonNumber", "12");
                Assert.Equal(12, r.lessonnumber);
                r.SetValue("title", 5);
                Assert.Equal("5", r.title);
                r.SetValue("title", null);
                Assert.Null(r.title);

                int messages = 0;
                // A failed conversion such as "abc" to int produces exactly one message and leaves
                // the field at 0.
                App.Answer(f => messages++);
                r.SetValue("haspublished", "abc");
                Assert.Equal(1, messages);
                Assert.Equal(0, r.haspublished);

                // Unknown names are ignored on set and read back as "". Passing false to GetValue
                // returns a null title as null rather than "".
                r.SetValue("nosuch", "x");
                Assert.Equal("", r.GetValue("nosuch"));
                Assert.Null(r.GetValue("title", false));
            });
        }

        [Fact]
        public void Flow_NewResource_DuplicateAndSaveStatus()
        {
            App.Run(() =>
            {
                App.Course("http://a/X.mp4");
                var same = Flow.newResource("t", " HTTP://A/x.MP4 ", "");
                Assert.Equal(2, same.code);
                Assert.False(same.success);

                // An accepted resource returns code 1 and is appended last with status "存" and a
                // positive id.
                var ok = Flow.newResource("t", "http://a/y.mp4", "");
                Assert.Equal(1, ok.code);
                var added = FormService.getAllResources().Last();
                Assert.Equal("存", added._status);
                Assert.True(added.id > 0);

                //服务器不可用：仍然加入列表，标为出错
                var api = Config.ApiUrl;
                // Port 1 refuses connections. The resource is still listed but marked "错", and the
                // finally block restores the real address.
                Config.ApiUrl = "http://127.0.0.1:1";
                try
                {
                    Flow.newResource("t", "http://a/z.mp4", "");
                }
                finally
                {
                    Config.ApiUrl = api;
                }
                Assert.Equal("错", FormService.getAllResources().Last()._status);
                // Two saves are recorded because the rejected duplicate adds none.
                Assert.Equal(2, App.Saved().Count);
            });
        }

        [Fact]
        public void ClipBoardUtil_GetLinks_TextOneOrManyLinks()
        {
            App.Run(() =>
            {
                // Plain text becomes one link whose refpage is the link itself.
                var text = new DataObject(DataFormats.Text, "http://a/1.mp4");
                var r = ClipBoardUtil.getLinks(Drag(text)).Single();
                Assert.Equal("http://a/1.mp4", r.source);
                Assert.Equal("http://a/1.mp4", r.refpage);

                // The SourceURL header line becomes refpage. Entities like &amp; are decoded and
                // inner tags such as <b> are stripped from the title.
                var head = "Version:0.9\r\nSourceURL:http://page/\r\n";
                var one = new DataObject(DataFormats.Html, head + "<html><body><a href=\"http://a/1?x=1&amp;y=2\">第一 <b>讲</b></a></body></html>");
                r = ClipBoardUtil.getLinks(Drag(one)).Single();
                Assert.Equal("http://a/1?x=1&y=2", r.source);
                Assert.Equal("第一 讲", r.title);
                Assert.Equal("http://page/", r.refpage);
                var attr = new DataObject(DataFormats.Html, head + "<html lang=\"zh\"><a href=\"http://a/1\">一</a></html>");
                Assert.Equal("一", ClipBoardUtil.getLinks(Drag(attr)).Single().title);

                // Single or double quotes, upper-case tags and extra attributes are all accepted,
                // and links keep their document order.
                var many = new DataObject(DataFormats.Html, head + "<html><a href='http://a/1'>一</a> <A HREF=\"http://a/2\" target=_blank><i>二</i></A></html>");
                var rs = ClipBoardUtil.getLinks(Drag(many));
                Assert.Equal(new[] { "http://a/1", "http://a/2" }, rs.Select(x => x.source));
                Assert.Equal(new[] { "一", "二" }, rs.Select(x => x.title));

                // Text-only data yields no files.
                Assert.Empty(ClipBoardUtil.getFiles(Drag(text)));
            });
        }

        [Fact]
        public void FileOperate_NewFilename()
        {
            var path = Runtime.localPath;
            try
            {
                // An empty localPath gives "". Otherwise the result is localPath, then the rno
                // folder, then the file name. An empty rno or a null name also gives "".
                Runtime.localPath = "";
                Assert.Equal("", FileOperate.newFilename("r1", "a.mp4"));
                Runtime.localPath = "D:\\ws\\";
                Assert.Equal("D:\\ws\\r1\\a.mp4", FileOperate.newFilename("r1", "a.mp4"));
                Assert.Equal("", FileOperate.newFilename("", "a.mp4"));
                Assert.Equal("", FileOperate.newFilename("r1", null));
            }
            finally
            {
                Runtime.localPath = path;
            }
        }

        [Fact]
        public void ListenService_CourseAddress()
        {
            // Reads a private static field by reflection, so renaming the field breaks this test.
            // The cases show that "AB-12" is captured, while lower-case letters, an extra slash,
            // an empty value and another prefix are all rejected.
            var pattern = (Regex)typeof(ListenService).GetField("GaozhiRnoPattern", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.Equal("AB-12", pattern.Match("/gaozhi/course/AB-12").Groups["rno"].Value);
            Assert.DoesNotMatch(pattern, "/gaozhi/course/xyz");
            Assert.DoesNotMatch(pattern, "/gaozhi/course/ab/12");
            Assert.DoesNotMatch(pattern, "/gaozhi/course/");
            Assert.DoesNotMatch(pattern, "/other/course/ab");
        }

        /// <summary>
        /// Wraps data in DragEventArgs with zero key state and coordinates, allowing and choosing
        /// Copy.
        /// </summary>
        static DragEventArgs Drag(IDataObject data)
        {
            return new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }
    }
}
