/*
 * Runs a localhost HTTP listener for browser requests whose path is /gaozhi/course/{rno}. Each
 * request gets a page that closes itself, and the rno is taken from the path and handed to the UI
 * through BackgroundWorker.ReportProgress. start has to succeed before listen is called. listen
 * never returns, because it loops on the blocking GetContext, so the caller must run it off the UI
 * thread.
 */
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace resource_catcher_2020.service
{
    /// <summary>
    /// 用于后台监听浏览器中的 Url 通知的到达，然后使用 bw 通知界面启动程序
    /// </summary>
    class ListenService
    {
        static HttpListener httpListener = new HttpListener();
        //gaozhi/course/{rno}
        static Regex GaozhiRnoPattern = new Regex(@"^\/gaozhi\/course\/(?<rno>[a-f0-9\-]+)$", RegexOptions.IgnoreCase);
        public static bool start()
        {
            try
            {
                //适用于启动浏览器与本软件在1台电脑上的情况
                var port = Config.ListenPort;
                // A port of 0 or less shows a message box and makes start return false.
                if (port > 0)
                {
                    httpListener.AuthenticationSchemes = AuthenticationSchemes.Anonymous;

                    // Only requests addressed to localhost on this port are received.
                    string url = string.Format("http://localhost:{0}/", port);

                    httpListener.Prefixes.Add(url);

                    httpListener.Start();

                    return true;
                }
                else
                {
                    MessageBox.Show("未配置正确的端口, 应课程采集协商一致的端口号");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        public static void listen(BackgroundWorker bw)
        {
            do
            {
                try
                {
                    // Blocks until the next request arrives.
                    HttpListenerContext httpContext = httpListener.GetContext();
                    httpContext.Response.StatusCode = 200;

                    var rawUrl = httpContext.Request.RawUrl;

                    // Disposing the writer closes the response stream, so the browser gets its
                    // page before the rno is handled.
                    using (System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(httpContext.Response.OutputStream))
                    {
                        streamWriter.WriteLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"/><title></title></head><body>");
                        streamWriter.WriteLine("<div>Program ({url}) is RUNNING, Please Close Me.</div>");
                        // The script closes the browser tab one millisecond after it loads.
                        streamWriter.WriteLine("<script type=\"text/javascript\">setTimeout(function(){window.close();},1);</script>");
                        streamWriter.WriteLine("</body></html>");
                    }

                    var rno = "";
                    // /gaozhi/course/{rno}
                    if (GaozhiRnoPattern.IsMatch(rawUrl))
                    {
                        rno = GaozhiRnoPattern.Match(rawUrl).Groups["rno"].Value;
                    }


                    if (rno != "")
                    {
                        // The percentage is always 1, and the rno travels as UserState. Paths that
                        // don't match, such as a favicon request, report nothing.
                        bw.ReportProgress(1, rno);
                    }
                }
                catch (System.Exception ex)
                {
                    // The error is printed and the loop goes on to the next request.
                    System.Console.WriteLine(ex.Message);
                }
            } while (true);
        }
    }
}
