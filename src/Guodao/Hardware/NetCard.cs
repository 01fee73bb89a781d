/*
 * Lists the machine's network interfaces, except loopback, as NetCard entries, one per interface,
 * each with a text form of its hardware address and its first IPv4 address.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Guodao.Hardware
{
    /// <summary>
    /// 本机的网卡
    /// </summary>
    public class NetCard
    {
        public string mac;
        public string ip;

        /// <summary>
        /// 本机各网卡的 mac（形如 00-1A-2B-3C-4D-5E）与 ip
        /// </summary>
        /// <returns></returns>
        public static List<NetCard> GetMacAndIP()
        {
            var list = new List<NetCard>();
            foreach (var ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only loopback is skipped, so interfaces that are down or virtual are still
                // listed.
                if (ni.NetworkInterfaceType == NetworkInterfaceType.Loopback) continue;
                // Only the first IPv4 unicast address is kept; an interface with none, such as an
                // IPv6-only one, gets "" as ip.
                var ipv4 = ni.GetIPProperties().UnicastAddresses.FirstOrDefault(a => a.Address.AddressFamily == AddressFamily.InterNetwork);
                // Each address byte becomes two uppercase hex digits joined by '-', so bytes 0,
                // 26, 43 give 00-1A-2B; an empty physical address gives "" as mac.
                list.Add(new NetCard
                {
                    mac = string.Join("-", ni.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2"))),
                    ip = ipv4 == null ? "" : ipv4.Address.ToString()
                });
            }
            return list;
        }
    }
}
