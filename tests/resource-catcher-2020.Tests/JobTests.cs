/*
 * Drives the main window's user actions end to end against the server. Tests run their steps on
 * the UI thread through App.Run and build a fresh course with App.Course. They pick rows and cells
 * with App.Select and App.Click, which set Runtime.row and Runtime.col, then call an ActionService
 * method. Each test checks both the list state and what the server returns through App.Saved.
 * Dialogs that an action opens are answered in advance with App.Answer, and paths handed to the
 * desktop are read back with App.Opened.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using resource_catcher_2020.model;
using resource_catcher_2020.service;
using resource_catcher_2020.util;
using resource_catcher_2020.view;
using Xunit;

namespace resource_catcher_2020.Tests
{
    /// <summary>
    /// ../shared/JOBS.md 中的每项工作，经由主窗口与替身服务器
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Login_PasswordThenToken_SetsUser()
        {
            App.Run(() =>
            {
                // Clearing the user first means the user_id check proves this login set it, not
                // the login done in App's constructor.
                Runtime.userInfo = null;
                var frm = new FrmLogin();
                frm.Show();
                App.Fill(frm, "tbUsername", "teacher");
                App.Fill(frm, "tbPassword", "123456");
                ((Button)frm.Controls["btnLogin"]).PerformClick();
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                Assert.Equal("teacher", Runtime.userInfo.user_id);
                frm.Dispose();
            });
        }

        [Fact]
        public void Login_WrongPasswordOrEmptyField_ShowsMessageAndStays()
        {
            App.Run(() =>
            {
                // The current user object is kept so the test can check that failed logins leave
                // Runtime.userInfo as the same instance.
                var user = Runtime.userInfo;
                var frm = new FrmLogin();
                frm.Show();
                int messages = 0;
                foreach (var password in new[] { "wrong", "" })
                {
                    App.Fill(frm, "tbUsername", "teacher");
                    App.Fill(frm, "tbPassword", password);
                    // Each failed attempt is expected to open one modal message. The answer only
                    // counts it and closes it with the default OK.
                    App.Answer(f => messages++);
                    ((Button)frm.Controls["btnLogin"]).PerformClick();
                }
                Assert.Equal(2, messages);
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
                Assert.Same(user, Runtime.userInfo);
                frm.Dispose();
            });
        }

        [Fact]
        public void OpenFromBrowser_LoadsTheCourse()
        {
            string rno = null;
            App.Run(() =>
            {
                App.Course("http://a/1.mp4", "http://a/2.mp4");
                rno = Runtime.rno;
                Flow.init();
            });
            // The request is sent from the test thread to the app's own listener on
            // Config.ListenPort at /gaozhi/course/{rno}, while the UI thread is free to react.
            new WebClient().DownloadString("http://localhost:" + Config.ListenPort + "/gaozhi/course/" + rno);
            string status = null;
            // The status label is polled every 100 ms, up to 50 times (5 s), and read through
            // App.Run because the controls belong to the UI thread. After a timeout the asserts
            // below still run and fail.
            for (int i = 0; i < 50 && status != "rno=" + rno; i++)
            {
                Thread.Sleep(100);
                App.Run(() => status = Runtime.tsslRno.Text);
            }
            App.Run(() =>
            {
                Assert.Equal(rno, Runtime.rno);
                Assert.Equal("总数量=2", Runtime.tsslCountTotal.Text);
            });
        }

        [Fact]
        public void OpenClipboard_ReOpen_OpenLast()
        {
            App.Run(() =>
            {
                App.Course("http://a/1.mp4");
                var rno = Runtime.rno;
                Flow.init();
                // The spaces and CRLF around the rno make the test expect openClipboard to trim
                // what it reads.
                Clipboard.SetText(" " + rno + "\r\n");
                ActionService.openClipboard();
                Assert.Equal(rno, Runtime.rno);
                Assert.Single(Runtime.listView.Items);

                // After FormService.clean, reOpen is expected to reload the single row of the
                // current course from the server.
                FormService.clean();
                ActionService.reOpen();
                Assert.Single(Runtime.listView.Items);

                // openLast is expected to return to the last course opened, even after Flow.init.
                Flow.init();
                ActionService.openLast();
                Assert.Equal(rno, Runtime.rno);
                Assert.Single(Runtime.listView.Items);

                //剪贴板是空的
                Clipboard.Clear();
                ActionService.openClipboard();
                // An empty clipboard is expected to leave rno as an empty string, not null.
                Assert.Equal("", Runtime.rno);

                //服务器不可用：不能说导入成功
                var api = Config.ApiUrl;
                // Nothing is expected to answer on loopback port 1, so loading fails. The finally
                // block restores the address so later tests reach the server again.
                Config.ApiUrl = "http://127.0.0.1:1";
                try
                {
                    ActionService.reOpen();
                }
                finally
                {
                    Config.ApiUrl = api;
                }
                Assert.Equal("导入资源失败", Runtime.lbMsg.Text);
            });
        }

        [Fact]
        public void Drop_FilesAndFolder_SavedAndDuplicatesCounted()
        {
            App.Run(() =>
            {
                // A new folder under App.tmp holds a.txt at the top, b.mp4 in sub and c.srt two
                // levels down in sub/deep.
                var dir = Directory.CreateDirectory(Path.Combine(App.tmp, Guid.NewGuid().ToString("N")));
                var sub = dir.CreateSubdirectory("sub");
                File.WriteAllText(Path.Combine(dir.FullName, "a.txt"), "a");
                File.WriteAllText(Path.Combine(sub.FullName, "b.mp4"), "b");
                File.WriteAllText(Path.Combine(sub.CreateSubdirectory("deep").FullName, "c.srt"), "c");
                App.Course();
                // One file and one folder are dropped. The expected count of 3 means the folder is
                // searched recursively and each file in it is added.
                var data = new DataObject(DataFormats.FileDrop, new[] { Path.Combine(dir.FullName, "a.txt"), sub.FullName });
                // The arguments are the data, key state 0, point (0,0), and Copy as both the
                // allowed and the chosen effect.
                var e = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

                Assert.Equal(3, ActionService.drop(e));
                Assert.Equal("成功=3, 重复=0, 出错=0", Runtime.lbMsg.Text);
                // Dropping the same data again is expected to save nothing and count all three
                // files as duplicates.
                ActionService.drop(e);
                Assert.Equal("成功=0, 重复=3, 出错=0", Runtime.lbMsg.Text);
                // Titles are expected to be the bare file names. They are sorted here so the check
                // does not depend on the order of saving.
                Assert.Equal(new[] { "a.txt", "b.mp4", "c.srt" }, App.Saved().Select(r => r.title).OrderBy(t => t));
            });
        }

        [Fact]
        public void Click_PicksCell_MouseUpCountsSelected()
        {
            App.Run(() =>
            {
                App.Course("http://a/1", "http://a/2");
                App.Select(0, 1);
                App.Click(1, "title");
                // Clicking row 1's title cell is expected to set Runtime.row to 1 and Runtime.col
                // to 4, the index that App.Click found for title in Config.ShowFields.
                Assert.Equal(1, Runtime.row);
                Assert.Equal(4, Runtime.col);
                // Select(0, 1) left two rows selected, and mouseUp is expected to show that count.
                ActionService.mouseUp();
                Assert.Equal("选中=2", Runtime.tsslSelectedCount.Text);

                //点在空白处，又没有选中的行
                App.Select();
                // A point 5 pixels from the left and bottom edges of the list is expected to hit
                // no row, which gives -1 for both row and col.
                ActionService.CatchClick(new MouseEventArgs(MouseButtons.Left, 1, 5, Runtime.listView.Height - 5, 0));
                Assert.Equal(-1, Runtime.row);
                Assert.Equal(-1, Runtime.col);
            });
        }

        [Fact]
        public void Copy_Paste_SelectAll()
        {
            App.Run(() =>
            {
                App.Course("http://a/1", "http://a/2");
                // Seeding the clipboard with "x" shows that copy really replaced it.
                Clipboard.SetText("x");
                App.Click(0, "source");
                ActionService.copy();
                Assert.Equal("http://a/1", Clipboard.GetText());

                App.Click(1, "author");
                // paste(null) is expected to write the clipboard into the last clicked cell, row
                // 1's author, and save it.
                ActionService.paste(null);
                Assert.Equal("http://a/1", App.Saved()[1].author);

                //鼠标中键才粘贴
                Clipboard.SetText("中文作者");
                // App.Click moves the cell to row 1's author before each paste. Only the
                // middle-button event is expected to paste.
                ActionService.paste(App.Click(1, "author", MouseButtons.Left));
                Assert.Equal("http://a/1", App.Saved()[1].author);
                ActionService.paste(App.Click(1, "author", MouseButtons.Middle));
                Assert.Equal("中文作者", App.Saved()[1].author);

                //剪贴板是空的：粘贴不出错，复制照样复制
                Clipboard.Clear();
                ActionService.paste(null);
                App.Click(1, "source");
                ActionService.copy();
                Assert.Equal("http://a/2", Clipboard.GetText());

                // selectAll is expected to select both rows.
                ActionService.selectAll();
                Assert.Equal(2, Runtime.listView.SelectedItems.Count);
            });
        }

        [Fact]
        public void EditWhole_EditPart_Resave()
        {
            App.Run(() =>
            {
                App.Course("http://a/1", "http://a/2");
                // With both rows selected and the author column picked, the edits below are
                // expected to apply to every selected row.
                App.Select(0, 1);
                App.Click(0, "author");
                // The value has spaces on both sides, and the expected saved "张三" means editWhole
                // trims it.
                App.Answer(f => App.Fill(f, "tbNewValue", " 张三 "));
                ActionService.editWhole();
                Assert.All(App.Saved(), r => Assert.Equal("张三", r.author));

                // Replacing "张" with "李" in "张三" gives "李三" in every selected row.
                App.Answer(f =>
                {
                    App.Fill(f, "tbOldValue", "张");
                    App.Fill(f, "tbNewValue", "李");
                });
                ActionService.editPart();
                Assert.All(App.Saved(), r => Assert.Equal("李三", r.author));

                // This change is made in memory only, and resave is expected to send it to the
                // server.
                FormService.getAllResources()[0].description = "说明";
                ActionService.resave();
                Assert.Equal("说明", App.Saved()[0].description);

                //服务器上已经没有这条：标为出错
                var gone = FormService.getAllResources()[0];
                // Deleting straight on the server leaves no row with that id, so resave is
                // expected to mark the resource with status "错".
                DbService.deleteResource(gone);
                ActionService.resave();
                Assert.Equal("错", gone._status);
                // With no row picked (-1), resave has nothing asserted and passes as long as it
                // does not throw.
                Runtime.row = -1;
                ActionService.resave();
            });
        }

        [Fact]
        public void Numbers_NoTitle_NoPlus_NoAuto()
        {
            App.Run(() =>
            {
                var rs = App.Course("http://a/1", "http://a/2");
                // noTitle is expected to derive lessonnumber 103 from this title, and noPlus(100)
                // then adds 100 to give 203.
                rs[0].title = "第1 章 1.2 概述";
                App.Select(0);
                App.Click(0, "lessonnumber");
                ActionService.noTitle();
                Assert.Equal(103, App.Saved()[0].lessonnumber);
                ActionService.noPlus(100);
                Assert.Equal(203, App.Saved()[0].lessonnumber);

                // noAuto is expected to keep "A-7" on the clicked row and give the next selected
                // row "A-8", raising the trailing number by one.
                rs[0].resourceno = "A-7";
                App.Select(0, 1);
                App.Click(0, "resourceno");
                ActionService.noAuto();
                Assert.Equal(new[] { "A-7", "A-8" }, App.Saved().Select(r => r.resourceno));
            });
        }

        [Fact]
        public void Chars_Trim_Cn2En_DelExt()
        {
            App.Run(() =>
            {
                var r = App.Course("http://a/1")[0];
                // charTrim is expected to remove only the trailing ASCII ";", "," and space.
                // charCn2En then maps "，；“”。" to ",;\"\"." in the clicked title column.
                r.title = "第一章，概述；“导论”。;, ";
                r.filename = "a.b.mp4";
                FormService.refresh(r);
                App.Select(0);
                App.Click(0, "title");
                ActionService.charTrim();
                Assert.Equal("第一章，概述；“导论”。", App.Saved()[0].title);
                ActionService.charCn2En();
                Assert.Equal("第一章,概述;\"导论\".", App.Saved()[0].title);

                App.Click(0, "filename");
                // "a.b.mp4" becomes "a.b", so only the last extension is removed.
                ActionService.charDelExt();
                Assert.Equal("a.b", App.Saved()[0].filename);
            });
        }

        [Fact]
        public void TitleChange_DocChange()
        {
            App.Run(() =>
            {
                App.Course("http://a/1");
                App.Select(0);
                // Course set the title to the link. titleChange("title", "paratitle") is expected
                // to move it into paratitle and leave title empty.
                ActionService.titleChange("title", "paratitle");
                ActionService.docChange("SU");
                var r = App.Saved()[0];
                Assert.Equal("", r.title);
                Assert.Equal("http://a/1", r.paratitle);
                Assert.Equal("SU", r.doctype);
            });
        }

        [Fact]
        public void GenFilename_GuessFileType_FromLinkAndWeb()
        {
            App.Run(() =>
            {
                // The four links are an upper-case .MP4, an .html page, a local server that
                // answers with application/pdf, and a loopback port that is not expected to
                // answer.
                App.Course("http://a/v.MP4", "http://a/page.html", App.Serve("application/pdf"), "http://127.0.0.1:1/x");
                App.Select(0);
                // The dialog's combo box is set to flv, so the generated name ends in .flv.
                App.Answer(f => App.Fill(f, "cbFileType", "flv"));
                ActionService.genFilename();
                var generated = App.Saved()[0].filename;
                // The pattern checks only the shape: 12 digits, more digits, two hex characters,
                // more digits, then .flv.
                Assert.Matches(@"^\d{12}\d+[0-9a-f]{2}\d+\.flv$", generated);

                App.Select(0, 1, 2, 3);
                // With this check on, WinForms throws InvalidOperationException when a control is
                // used from a thread other than its own while guessFileType runs.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    ActionService.guessFileType();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // The unreachable link is expected to get status "无" and keep a null filetype.
                Assert.Equal("无", FormService.getAllResources()[3]._status);
                var saved = App.Saved();
                Assert.Equal(new[] { "mp4", "html", "pdf", null }, saved.Select(r => r.filetype));
                // Only the extension of the generated name is expected to change, to the guessed
                // mp4.
                Assert.Equal(Path.ChangeExtension(generated, "mp4"), saved[0].filename);
                Assert.EndsWith(".html", saved[1].filename);
                Assert.EndsWith(".pdf", saved[2].filename);
            });
        }

        [Fact]
        public void AssignSRT_TwoAndThreeRows()
        {
            App.Run(() =>
            {
                var rs = App.Course("http://a/v", "http://a/s", "http://a/c");
                Set(rs[0], "v.mp4", "VI", "T");
                Set(rs[1], "s.srt", "SU", "T");
                Set(rs[2], "c.txt", "SU", "T");
                App.Select(0, 1);
                // With two rows, the SU row is expected to be named after the VI row's filename
                // plus ".eng.srt", and the VI row to get subtitle 1.
                ActionService.assignSRT();
                var saved = App.Saved();
                Assert.Equal(1, saved[0].subtitle);
                Assert.Equal("v.mp4.eng.srt", saved[1].filename);

                App.Select(0, 1, 2);
                // Clicking btnOk also runs its btnOk_Click handler, which setting DialogResult
                // alone would not do. The typed name "chs" gives "v.mp4.chs.srt".
                App.Answer(f =>
                {
                    App.Fill(f, "tbOtherName", "chs");
                    ((Button)f.Controls["btnOk"]).PerformClick();
                });
                ActionService.assignSRT();
                Assert.Equal("v.mp4.chs.srt", App.Saved()[2].filename);
            });
        }

        [Fact]
        public void AssignSRT_MoreThanThreeRows_ThroughTheTree()
        {
            App.Run(() =>
            {
                // Two pairs are split by title, A and B. "v1.MP4.eng.srt" is expected to keep the
                // upper-case extension.
                var rs = App.Course("http://a/v1", "http://a/s1", "http://a/v2", "http://a/s2");
                Set(rs[0], "v1.MP4", "VI", "A");
                Set(rs[1], "s1.srt", "SU", "A");
                Set(rs[2], "v2.flv", "VI", "B");
                Set(rs[3], "s2.srt", "SU", "B");
                App.Select(0, 1, 2, 3);
                // More than three rows open the tree dialog. Closing it with OK and no changes is
                // expected to pair s1 with v1 and s2 with v2, the rows that share a title.
                App.Answer(null);
                ActionService.assignSRT();
                var saved = App.Saved();
                Assert.Equal(new[] { 1, 0, 1, 0 }, saved.Select(r => r.subtitle));
                Assert.Equal("v1.MP4.eng.srt", saved[1].filename);
                Assert.Equal("v2.flv.eng.srt", saved[3].filename);
            });
        }

        [Fact]
        public void Delete_AfterConfirmation()
        {
            App.Run(() =>
            {
                App.Course("http://a/1", "http://a/2");
                App.Select(0);
                // The confirmation answered No is expected to delete nothing. Answered Yes below,
                // it removes the selected first row from the list and the server.
                App.Answer(null, DialogResult.No);
                ActionService.delete();
                Assert.Equal(2, App.Saved().Count);

                App.Answer(null, DialogResult.Yes);
                ActionService.delete();
                Assert.Single(Runtime.listView.Items);
                Assert.Equal("http://a/2", App.Saved().Single().source);
            });
        }

        [Fact]
        public void Sort_And_Search()
        {
            App.Run(() =>
            {
                App.Course("http://a/b", "http://a/c", "http://a/a");
                // The clicked source cell picks the column that sort orders by.
                App.Click(0, "source");
                ActionService.sort("down");
                Assert.Equal(new[] { "http://a/c", "http://a/b", "http://a/a" }, FormService.getAllResources().Select(r => r.source));
                ActionService.sort("up");
                Assert.Equal(new[] { "http://a/a", "http://a/b", "http://a/c" }, FormService.getAllResources().Select(r => r.source));

                ActionService.openSearch();
                // The open search panel is expected to be 25 pixels high and to show the clicked
                // field's name.
                Assert.Equal(25, Runtime.pnlSearch.Height);
                Assert.Equal("source", Runtime.lbField.Text);
                Runtime.tbSearchInput.Text = " A/B ";
                // Enter ('\r') is expected to run the search, collapse the panel to height 0 and
                // select the match.
                ActionService.searchKeyPress(new KeyPressEventArgs('\r'));
                Assert.Equal(0, Runtime.pnlSearch.Height);
                Assert.Equal("http://a/b", FormService.getSelectedResource().Single().source);
                Assert.Equal("找到 1 条资源", Runtime.lbMsg.Text);

                ActionService.openSearch();
                ActionService.closeSearch();
                Assert.Equal(0, Runtime.pnlSearch.Height);
            });
        }

        [Fact]
        public void FontSize_KeptForNextStart()
        {
            App.Run(() =>
            {
                // A known starting size of 10 makes the expected 11 after fontSize("up") exact.
                Runtime.listView.Font = new Font(Runtime.listView.Font.FontFamily, 10);
                var size = Runtime.listView.Font.Size;
                ActionService.fontSize("up");
                Assert.Equal(size + 1, Runtime.listView.Font.Size);
                // Shrinking to 5 and then calling Flow.initFontSize is expected to bring back the
                // size fontSize saved, which shows it was stored.
                Runtime.listView.Font = new Font(Runtime.listView.Font.FontFamily, 5);
                Flow.initFontSize();
                Assert.Equal(size + 1, Runtime.listView.Font.Size);
                ActionService.fontSize("down");
                Assert.Equal(size, Runtime.listView.Font.Size);
            });
        }

        [Fact]
        public void LocalPath_Reset_Open_RenameLocalFile()
        {
            App.Run(() =>
            {
                //设置工作空间（对话框之后的部分），下次启动时读回
                var ws = Path.Combine(App.tmp, "ws");
                // The path is written through PresetService and cleared, and Flow.initLocalPath is
                // then expected to read the same value back.
                Runtime.localPath = ws;
                PresetService.writeLocalPath();
                Runtime.localPath = "";
                Flow.initLocalPath();
                Assert.Equal(ws, Runtime.localPath);
                // openLocalPath is expected to hand the folder to xdg-open, whose argument App's
                // script records.
                Assert.Equal(ws, App.Opened(ActionService.openLocalPath));

                var source = Path.Combine(App.tmp, "source.mp4");
                File.WriteAllText(source, "video");
                var r = App.Course(source)[0];
                r.filename = "第1课.mp4";
                App.Select(0);
                // renameLocalFile is expected to put the source file's content at
                // ws/<rno>/<filename> and save localpath as FileOperate.newFilename(rno,
                // filename).
                ActionService.renameLocalFile();
                Assert.Equal("video", File.ReadAllText(Path.Combine(ws, Runtime.rno, "第1课.mp4")));
                Assert.Equal(FileOperate.newFilename(Runtime.rno, "第1课.mp4"), App.Saved()[0].localpath);
                Assert.Equal("有 1 条改名完成", Runtime.lbMsg.Text);
            });
        }

        [Fact]
        public void SendToXL_RowsWithSourceAndFilename()
        {
            App.Run(() =>
            {
                var rs = App.Course("http://a/1.mp4", "http://a/2.mp4");
                // Only row 0 has a filename. One row is expected to be sent, and the row left
                // selected is the one without a filename.
                rs[0].filename = "1.mp4";
                App.Select(0, 1);
                ActionService.sendToXL();
                Assert.Equal("有 1 条已发送到迅雷", Runtime.lbMsg.Text);
                Assert.Equal("http://a/2.mp4", FormService.getSelectedResource().Single().source);
            });
        }

        [Fact]
        public void ViewLog_OpenMainDir_LogWritten()
        {
            App.Run(() =>
            {
                LogService.append("测试日志");
                // viewLog is expected to open the folder that holds the log, with exactly one
                // log-*.txt file in it.
                var debug = App.Opened(ActionService.viewLog);
                var log = Directory.GetFiles(debug, "log-*.txt").Single();
                // FileShare.ReadWrite lets the test read the log even while the logger still holds
                // it open for writing.
                using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                {
                    Assert.Contains("测试日志", reader.ReadToEnd());
                }
                // openMainDir is expected to open the parent of the log folder. TrimEnd drops a
                // trailing slash so the paths compare equal.
                Assert.Equal(Path.GetDirectoryName(debug), App.Opened(ActionService.openMainDir).TrimEnd('/'));
            });
        }

        [Fact]
        public void Close_OnlyMinimizes_ExitIsInTheMenu()
        {
            App.Run(() =>
            {
                Flow.init();
                // After init, the message line is expected to mention the '退出' item and the status
                // bar to show the logged-in user.
                Assert.Contains("'退出'", Runtime.lbMsg.Text);
                Assert.Equal("用户=teacher", Runtime.tsslUser.Text);
                //没有窗口管理器时最小化看不出来，只看窗口仍在
                App.main.Close();
                // Close is expected to be cancelled, leaving the window undisposed and visible so
                // later tests can still use App.main.
                Assert.False(App.main.IsDisposed);
                Assert.True(App.main.Visible);
                var file = (ToolStripMenuItem)App.main.MainMenuStrip.Items[0];
                Assert.Contains(file.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "退出");
            });
        }

        /// <summary>
        /// Sets the fields that assignSRT reads on the in-memory resource, then saves them through
        /// Flow.updateResource before the action runs.
        /// </summary>
        static void Set(Resource r, string filename, string doctype, string title)
        {
            r.filename = filename;
            r.doctype = doctype;
            r.title = title;
            Flow.updateResource(r);
        }
    }
}
