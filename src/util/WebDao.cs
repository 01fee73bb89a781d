/*
 * Wraps REST GET and POST calls that return JSON, deserializing the body into T with Json.NET and
 * logging each request and a truncated response to the console.
 */
using Guodao.Net;
using Newtonsoft.Json;
using System;

namespace resource_catcher_2020.util
{
    public class WebDao
    {
        public static T Get<T>(string url)
        {
            try
            {
                Console.WriteLine("GET " + url);

                var start = DateTime.Now;
                var json = Guodao.Net.RESTful.Get(url);
                T r = JsonConvert.DeserializeObject<T>(json);

                // Only the first 255 characters of the body are logged, followed by the elapsed
                // time in milliseconds.
                var result = json.Length > 255 ? json.Substring(0, 255) : json;
                var end = DateTime.Now;
                var elapsed = end - start;
                Console.WriteLine(string.Format("RESULT {0} - {1}", result, elapsed.TotalMilliseconds));

                return r;
            }
            catch(Exception e)
            {
                // Any failure, whether network or deserialization, is logged and the method
                // returns default(T), null for reference types, so callers must check.
                Console.WriteLine("ERROR");
                Console.WriteLine(e.Message??"");
                Console.WriteLine("");
            }
            return default(T);
        }

        public static T Post<T>(string url, string jsonStr)
        {
            try
            {
                Console.WriteLine("POST " + url);
                Console.WriteLine("BODY " + jsonStr);

                var json = Guodao.Net.RESTful.PostJson(url, jsonStr);
                T r = JsonConvert.DeserializeObject<T>(json);

                // Unlike Get, no timing is logged.
                Console.WriteLine("RESULT " + (json.Length > 255 ? json.Substring(0, 255) : json));

                return r;
            }
            catch(Exception e)
            {
                Console.WriteLine("ERROR");
                Console.WriteLine(e.Message??"");
                Console.WriteLine("");
            }
            return default(T);
        }
    }

}
