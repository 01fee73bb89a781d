/*
 * Shared harness for the window tests. The static constructor logs in and starts the main window
 * on its own STA thread, and tests then push their steps onto that thread through Run. The helpers
 * build a fresh course, select rows and simulate clicks on cells. Answer closes the next modal
 * dialog from a timer, Opened reads back the path that a shell script placed first on PATH
 * records, and Serve answers one local HTTP request. Tests share one window and the static Runtime
 * and Config fields, so the assembly attribute makes them run one at a time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using resource_catcher_2020.model;
using resource_catcher_2020.service;
using resource_catcher_2020.view;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace resource_catcher_2020.Tests
{
    /// <summary>
    /// 测试共用的程序：登录 stubs/users.txt 中的用户，在一个界面线程上运行主窗口，Runtime 持有它的控件
    /// </summary>
    static class App
    {
        public static FrmMain main;
        /// <summary>
        /// A new folder for each run, named with 32 hex digits, holds the xdg-open script, its
        /// opened record and the files the tests create.
        /// </summary>
        public static string tmp = Path.Combine(Path.GetTempPath(), "rc-test-" + Guid.NewGuid().ToString("N"));

        static App()
        {
            //记录参数的 xdg-open，代替桌面的打开方式
            Directory.CreateDirectory(tmp);
            // The script overwrites tmp/opened with its first argument, and Opened reads that file
            // back.
            File.WriteAllText(Path.Combine(tmp, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + tmp + "/opened\n");
            // WaitForExit makes the script executable before any test can trigger it, which needs
            // chmod on PATH.
            Process.Start("chmod", "+x " + tmp + "/xdg-open").WaitForExit();
            // Putting tmp first on PATH lets this script shadow any system xdg-open for this
            // process and the processes it starts after this line.
            Environment.SetEnvironmentVariable("PATH", tmp + ":" + Environment.GetEnvironmentVariable("PATH"));

            //界面线程不能碰本类的静态字段（静态构造尚未结束）
            var ready = new ManualResetEvent(false);
            FrmMain frm = null;
            var ui = new Thread(() =>
            {
                // Logging in on the UI thread before the form is built means Runtime.userInfo is
                // already set when FrmMain is constructed.
                Runtime.userInfo = UserService.TokenLogin(UserService.PasswordLogin("teacher", "123456").access_token);
                frm = new FrmMain();
                // ready is set only after Shown, so the form's handle exists before main.Invoke is
                // first used.
                frm.Shown += (s, e) => ready.Set();
                Application.Run(frm);
            });
            // WinForms and the clipboard calls made in the tests need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread, the message loop does not keep the test process alive after
            // the tests end.
            ui.IsBackground = true;
            ui.Start();
            ready.WaitOne();
            main = frm;
        }

        /// <summary>
        /// 在界面线程上执行
        /// </summary>
        public static void Run(Action action)
        {
            // Control.Invoke runs the action synchronously on the UI thread and rethrows its
            // exceptions on the caller, so a failed Assert inside the action fails the calling
            // test.
            main.Invoke(action);
        }

        /// <summary>
        /// 打开一门新课程，用 Flow.newResource 加入这些链接（标题与链接相同）
        /// </summary>
        public static List<Resource> Course(params string[] sources)
        {
            // A new rno on each call keeps each test's resources apart from those of earlier tests
            // on the same server.
            Runtime.rno = Guid.NewGuid().ToString();
            Flow.open();
            foreach (var s in sources)
            {
                Flow.newResource(s, s, "");
            }
            return FormService.getAllResources();
        }

        /// <summary>
        /// 服务器上当前课程的资源
        /// </summary>
        public static List<Resource> Saved()
        {
            // Ordering by id lets tests index saved rows in the order they were added, as long as
            // ids grow with each insert.
            return DbService.getAll().OrderBy(r => r.id).ToList();
        }

        public static void Select(params int[] rows)
        {
            // The old selection is cleared first, so Select() with no arguments leaves nothing
            // selected.
            FormService.cleanSelected();
            foreach (var i in rows)
            {
                Runtime.listView.Items[i].Selected = true;
            }
        }

        /// <summary>
        /// 在第 row 行 field 列的单元格上按下鼠标
        /// </summary>
        public static MouseEventArgs Click(int row, string field, MouseButtons button = MouseButtons.Left)
        {
            // The column index is the field's position in Config.ShowFields. A field that is not
            // listed gives -1, and SubItems[-1] then throws.
            var col = Array.IndexOf(Config.ShowFields.Split(','), field);
            var b = Runtime.listView.Items[row].SubItems[col].Bounds;
            // The point lies 2 pixels inside the cell's top-left corner, so a hit test lands in
            // that cell. Clicks is 1 and delta is 0.
            var e = new MouseEventArgs(button, 1, b.Left + 2, b.Top + 2, 0);
            // The handler is called directly instead of raising a real mouse event, and e is
            // returned so a test can pass the same event to paste.
            ActionService.CatchClick(e);
            return e;
        }

        /// <summary>
        /// 下一个模态窗口出现时，先执行 fill，再以 result 关闭它
        /// </summary>
        public static void Answer(Action<Form> fill, DialogResult result = DialogResult.OK)
        {
            // A WinForms timer ticks on the UI thread, so it still fires while a dialog's modal
            // loop blocks the action that opened it.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The last open modal form is taken as the newest dialog. Until one appears, each
                // tick returns and polling goes on every 50 ms.
                var frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (frm == null) return;
                // Disposing stops the timer, so one Answer handles only one dialog.
                timer.Dispose();
                fill?.Invoke(frm);
                // Setting DialogResult on a modal form closes it and makes ShowDialog return
                // result.
                frm.DialogResult = result;
            };
            timer.Start();
        }

        public static void Fill(Form frm, string name, string text)
        {
            // Controls.Find also searches nested controls. If no control has that name, [0] on the
            // empty array throws IndexOutOfRangeException.
            frm.Controls.Find(name, true)[0].Text = text;
        }

        /// <summary>
        /// 执行 action，返回 xdg-open 打开的路径
        /// </summary>
        public static string Opened(Action action)
        {
            var f = Path.Combine(tmp, "opened");
            // Deleting the old record first keeps a path from an earlier call from being returned.
            // File.Delete does nothing if the file is absent.
            File.Delete(f);
            action();
            // The script may run after action returns, so this waits up to 50 × 100 ms = 5 s. If
            // the file never appears, ReadAllText throws FileNotFoundException.
            for (int i = 0; i < 50 && !File.Exists(f); i++) Thread.Sleep(100);
            // Trim removes the newline that echo appends.
            return File.ReadAllText(f).Trim();
        }

        /// <summary>
        /// 本机的网页，以 contentType 回答一次请求，返回其地址
        /// </summary>
        public static string Serve(string contentType)
        {
            // Random.Next(800) gives 0–799, so the port falls in 53100–53899. A port already in
            // use makes Start throw.
            var port = 53100 + new Random().Next(800);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            // Only the first request is answered, with an empty body and the given Content-Type.
            // The listener then closes, so later requests to this address fail.
            listener.BeginGetContext(ar =>
            {
                var ctx = listener.EndGetContext(ar);
                ctx.Response.ContentType = contentType;
                ctx.Response.Close();
                listener.Close();
            }, null);
            // Any path under the prefix matches, so the /download path is arbitrary.
            return $"http://127.0.0.1:{port}/download";
        }
    }
}
