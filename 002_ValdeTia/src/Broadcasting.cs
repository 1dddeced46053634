/*
 * Sends short UDP text messages, made of a message-type constant and an optional payload, to the
 * network broadcast address through sockets described by a list of registered IP strings.
 * AddUDPClients must fill that list first; while it is empty DoBroadcast sends nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ValdeTia
{
    public static class Broadcasting
    {
        public const string QR_ORDER = "QR_ORDER";
        public const string NEW_ONLINE_ORDER = "NEW_ONLINE_ORDER";
        public const string FLOOR_PLAN_UPDATE = "FLOOR_PLAN_UPDATE";
        public const string ONLINE_ORDER_UPDATE = "ONLINE_ORDER_UPDATE";
        public const string ORDER_KICKED = "ORDER_KICKED";
        private static readonly List<POS_IPS> POS_IP_LIST = new List<POS_IPS>();
        // Send Command Udp
        public static void DoBroadcast(string type, string options  = null)
        {
            // With no payload the current tick count is sent instead.
            options = options ?? DateTime.Now.Ticks.ToString();
            // Trim drops the separator when the payload is empty, so DoBroadcast("QR_ORDER", "")
            // sends "QR_ORDER" while DoBroadcast("QR_ORDER", "7") sends "QR_ORDER%%7".
            var encodedData = Encoding.UTF8.GetBytes($"{type}%%{options}".Trim('%'));

            foreach (POS_IPS pos_ip_pair in POS_IP_LIST)
            {
                try
                {
                    using (var client = new UdpClient(pos_ip_pair.Local))
                    {
                        client.Send(encodedData, encodedData.Length, pos_ip_pair.Target);
                        client.Close();
                    }
                    return;
                }
                catch (Exception ex)
                {
                    ApiService._log.Error($"Unicast({pos_ip_pair.IP}) Failed {type}", ex);
                    return;
                }
            }
        }

        public static void AddUDPClients(List<string> ips) 
        {
            foreach (var ip in ips)
            {
                var pos_ip_s = POS_IP_LIST.FirstOrDefault(x => x.IP == ip);
                if (pos_ip_s == null) { POS_IP_LIST.Add(new POS_IPS(ip)); }
                // else ignore
            }
        }
    }

    class POS_IPS 
    {
        internal readonly IPEndPoint Target;
        internal readonly IPEndPoint Local;
        internal readonly string IP;
        /// <summary>
        /// Each entry gets the same endpoints, bound to port 5009 on all interfaces and sending to
        /// the broadcast address on port 5555; the ip is kept only for duplicate checks and log
        /// text.
        /// </summary>
        internal POS_IPS(string ip) 
        {
            Local = new IPEndPoint(IPAddress.Any, 5009);
            Target = new IPEndPoint(IPAddress.Broadcast, 5555);
            IP = ip;
        }
    }
}
