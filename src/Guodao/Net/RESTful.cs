/*
 * Sends blocking HTTP GET and JSON POST requests through a new WebClient per call and returns the
 * response body as a string, with text read and sent as UTF-8.
 */
using System.Net;
using System.Text;

namespace Guodao.Net
{
    /// <summary>
    /// REST 接口的调用，返回响应的内容
    /// </summary>
    public class RESTful
    {
        public static string Get(string url)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// 以 UTF-8 的 application/json 提交
        /// </summary>
        public static string PostJson(string url, string json)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // UploadString sends with POST by default; an HTTP error status is raised as a
                // WebException rather than returned as text.
                return client.UploadString(url, json);
            }
        }
    }
}
