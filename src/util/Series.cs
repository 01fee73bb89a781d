/*
 * Builds unique-looking file names from the clock, part of the first network card's MAC address
 * and two shared static numbers.
 */
using Guodao.Hardware;
using System;

namespace resource_catcher_2020.util
{
    public class Series
    {
        public static int sn = 1;
        public static int batch = 1;

        /// <summary>
        /// 生成一个几乎不可能重复的文件名
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GenName(string ext)
        {
            sn++;
            int no = 0;
            try
            {
                var mac = NetCard.GetMacAndIP()[0].mac;
                if (mac.Length > 5)
                {
                    mac = mac.Substring(mac.Length - 5);
                    mac = mac.Replace("-", "").Replace(":", "");
                }
                if (mac != "")
                {
                    // The last five MAC characters minus separators are read as hex, e.g. 4D-5E
                    // gives 0x4D5E = 19806; any failure leaves 0.
                    no = Convert.ToInt32(mac, 16);
                }
            }
            catch { };
            // batch is formatted as at least two hex digits.
            return string.Format("{0}{1}{2}{3}.{4}", DateTime.Now.ToString("yyMMddHHmmss"), no, string.Format("{0:x2}",batch) , sn, ext);
        }

    }

}
