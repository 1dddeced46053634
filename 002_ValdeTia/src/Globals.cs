/*
 * Holds process-wide settings read from the application's appSettings, plus two network probes.
 * Properties start with built-in defaults, and readers see those until InitFlags overwrites them
 * from config. Three private readers turn a missing or empty setting into the supplied default,
 * each with its own parsing rule. CanReachGoogle checks general internet access and IsABCPOS
 * compares the host's public address with two known values.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Timers;

namespace ValdeTia
{
    public static class Globals
    {
        public static double Version = 2.2;

        public static int OnlineMissedOrderTime;
        public static string CompanyID { get; set; }
        public static string BranchID { get; set; }
        public static string SyncPublishTo { get; set; }
        public static string ActiveMQSubscribeTo { get; set; }
        public static string ActiveMQPublishTo { get; set; }
        public static string ActiveMQQROrderIn { get; set; }
        public static string ActiveMQQROrderOut { get; set; }


        public static string DBServer { get; private set; } = "localhost";
        public static string DBDatabase { get; private set; } = "abcpos";
        public static string DBUser { get; private set; } = "root";

        //
        // Init Flags
        //

        public static bool Swagger { get; private set; }
        public static bool Migration { get; private set; }
        public static string Port { get; private set; }
        public static int BroadcastPort { get; private set; }
        public static int MongoSyncSpeed { get; private set; }
        public static string DBPass { get; private set; }
        public static int MySQLTimeToLive { get; private set; }
        public static bool UseMongoAPI { get; internal set; }

        // Addresses of outside services; the config can point them elsewhere.
        public static string MQBroker { get; private set; } = "failover:ssl://mq-broker.example:61617,ssl://mq-broker.example:61617";
        public static string MongoConnection { get; private set; } = "mongodb+srv://<user>:<password>@{0}.cluster.example/{1}?retryWrites=true&w=majority";
        public static string MongoApiUrl { get; private set; } = "https://mongosync.example";
        public static string IPCheckUrl { get; private set; } = "http://ipcheck.example";
        public static string ConnectivityCheckUrl { get; private set; } = "http://www.gstatic.com/generate_204";

        public static void InitFlags()
        {
            ApiService._log.Debug($"Initializing Parameters");

            // Connection
            Swagger = GetConfigBool("swagger");
            DBServer = GetConfigString("server", "localhost");
            // With no "pass" setting the password stays null.
            DBPass = GetConfigString("pass", null);
            DBDatabase = GetConfigString("database", "abcpos");
            DBUser = GetConfigString("user", "root");
            Port = GetConfigString("port", "5000");
            BroadcastPort = GetConfigInt("broadcastport", 5555);
            // Capped at 3600, so mongo_sync_speed=5000 yields 3600; no lower bound is applied.
            MongoSyncSpeed = Math.Min(GetConfigInt("mongo_sync_speed", 30), 60 * 60); // max 60 mins
            // Unlike the other flags, migration defaults to true when unset.
            Migration = GetConfigBool("migration", true);
            
            // Features
            OnlineMissedOrderTime = GetConfigInt("missed_order", 30);
            // Floored at 2, so mysql_ttl=1 yields 2 and a non-numeric value yields 14.
            MySQLTimeToLive = Math.Max(GetConfigInt("mysql_ttl", 14), 2); // the min days tracked in the mysql is 2
            SyncPublishTo = GetConfigString("sync_to", "espresso/datasync");
            ActiveMQSubscribeTo = GetConfigString("online_order_in", "");
            ActiveMQPublishTo = GetConfigString("online_order_out", "");
            ActiveMQQROrderIn = GetConfigString("qr_order_in", "");
            ActiveMQQROrderOut = GetConfigString("qr_order_out", "");
            UseMongoAPI = GetConfigBool("mongo_api");

            // Outside services
            MQBroker = GetConfigString("mq_broker", MQBroker);
            MongoConnection = GetConfigString("mongo_connection", MongoConnection);
            MongoApiUrl = GetConfigString("mongo_api_url", MongoApiUrl);
            IPCheckUrl = GetConfigString("ipcheck_url", IPCheckUrl);
            ConnectivityCheckUrl = GetConfigString("connectivity_check_url", ConnectivityCheckUrl);
        }
        /// <summary>
        /// Fixed broadcast endpoint on port 5555; it is set when the type loads and does not follow
        /// the broadcastport setting.
        /// </summary>
        public static readonly IPEndPoint Target = new IPEndPoint(IPAddress.Broadcast, 5555);
        #region PrivateMethods
        private static bool GetConfigBool(string flag, bool defaultValue = false)
        {
            var val = System.Configuration.ConfigurationManager.AppSettings[flag];
            if (!string.IsNullOrEmpty(val))
            {
                // Only a case-insensitive "true" gives true; any other non-empty text, such as
                // "yes" or "1", gives false rather than the default.
                return val.ToLower().Equals("true");
            }
            return defaultValue;
        }

        private static string GetConfigString(string flag, string defaultValue = "")
        {
            var val = System.Configuration.ConfigurationManager.AppSettings[flag];
            // The literal "false" yields null instead of the default, letting config blank a
            // value; the check is case-sensitive, so "False" is returned as text.
            if (val == "false") { return null; }

            return !string.IsNullOrEmpty(val) ? val : defaultValue;
        }

        private static int GetConfigInt(string flag, int defaultValue)
        {
            var val = System.Configuration.ConfigurationManager.AppSettings[flag];
            // A value that fails to parse, such as "30s", falls back to the default.
            if (!string.IsNullOrEmpty(val) && int.TryParse(val, out int intVal))
            {
                return intVal;
            }
            return defaultValue;
        }
        #endregion

        internal static bool CanReachGoogle()
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConnectivityCheckUrl);
                request.KeepAlive = false;
                // Timeout is 500 ms, so a slow link counts as unreachable.
                request.Timeout = 500;
                using (var response = (HttpWebResponse) request.GetResponse())
                {

                    return true;
                }
            }
            catch
            {
                // Any failure, including a timeout or an error status that GetResponse throws on,
                // yields false.
                return false;
            }
        }

        internal static async Task<bool> IsABCPOS()
        {
            RestSharp.RestClient client = new RestSharp.RestClient(IPCheckUrl);
            var request = new RestSharp.RestRequest("", RestSharp.Method.GET);
            // ConfigureAwait(false) lets the rest of the method continue without returning to the
            // caller's synchronization context.
            var response = await client.ExecuteAsync(request).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // The body must match one of the two addresses exactly, with no trailing
                // whitespace.
                if (response.Content == "203.0.113.10" || response.Content == "203.0.113.11") { return true; }
                ApiService._log.Info("Host" + response.Content);
            }
            // A non-OK status returns false without logging.
            return false;
        }
    }
}
