using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Xml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Runs the real service the way its users run it: a private copy of the built ValdeTia.exe,
    /// started with mono-service on its own (dropped, then migrated) database, seeded through
    /// api/datas init with Data/init-data.json. Shared by every test class in the "service"
    /// collection; stopped when the collection ends.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        public const string CompanyId = "c1";
        public const string BranchId = "b1";
        public const string PosId = "pos1";

        public string Port { get; } = Environment.GetEnvironmentVariable("VALDETIA_TEST_PORT") ?? "5000";
        public string Database { get; } = Environment.GetEnvironmentVariable("VALDETIA_TEST_DB") ?? "abcpos_test";
        public string Dir { get; }
        /// <summary>The service's log from its start up to the seeding (migration, listening, init).</summary>
        public string StartLog { get; }
        public HttpClient Client { get; }

        private Process _service;
        private readonly string _lockFile;

        public ServiceFixture()
        {
            var bin = AppDomain.CurrentDomain.BaseDirectory;
            Dir = Path.Combine(Path.GetTempPath(), $"valdetia-test-{Process.GetCurrentProcess().Id}");
            if (Directory.Exists(Dir)) { Directory.Delete(Dir, true); }
            Directory.CreateDirectory(Dir);
            foreach (var file in Directory.GetFiles(bin))
            {
                File.Copy(file, Path.Combine(Dir, Path.GetFileName(file)));
            }
            SetConfig(Path.Combine(Dir, "ValdeTia.exe.config"));

            using (var conn = Open(withDatabase: false))
            {
                Command(conn, $"DROP DATABASE IF EXISTS `{Database}`", new object[0]).ExecuteNonQuery();
            }

            _lockFile = Path.Combine(Dir, "service.lock");
            _service = StartService();
            Client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{Port}/"), Timeout = TimeSpan.FromSeconds(60) };
            try
            {
                WaitForLog("Listening on port " + Port, TimeSpan.FromSeconds(180));
                // A POS registers its terminal before api/datas accepts its pos_id.
                Get($"api/coordinate/terminal/{PosId}");
                var init = Post($"api/datas/{BranchId}", File.ReadAllText(Path.Combine(bin, "Data", "init-data.json")));
                if ((int)init["code"] != 0)
                {
                    throw new InvalidOperationException("api/datas init failed: " + init);
                }
                StartLog = ReadLog();
                // Started again on the seeded store, as a store's service starts each day: the
                // online- and QR-order queues of this branch are subscribed only at the start.
                _service.Kill();
                _service.WaitForExit(10000);
                File.Delete(_lockFile);
                var logLength = ReadLog().Length;
                _service = StartService();
                WaitForLog("Listening on port " + Port, TimeSpan.FromSeconds(180), logLength);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private Process StartService()
        {
            // --debug keeps mono-service in the foreground, so this process is the service.
            return Process.Start(new ProcessStartInfo("mono-service",
                $"--debug -l:{_lockFile} -d:{Dir} -m:ValdeTia ValdeTia.exe")
            {
                UseShellExecute = false,
                WorkingDirectory = Dir
            });
        }

        private void SetConfig(string path)
        {
            var xml = new XmlDocument();
            xml.Load(path);
            foreach (var pair in new[] { ("port", Port), ("database", Database), ("server", "127.0.0.1"), ("user", "root"), ("pass", "pos") })
            {
                ((XmlElement)xml.SelectSingleNode($"/configuration/appSettings/add[@key='{pair.Item1}']")).SetAttribute("value", pair.Item2);
            }
            xml.Save(path);
        }

        public string ReadLog()
        {
            var log = Path.Combine(Dir, "Logs", "ValdeTia.log");
            if (!File.Exists(log)) { return ""; }
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private void WaitForLog(string text, TimeSpan limit, int from = 0)
        {
            var until = DateTime.Now + limit;
            while (ReadLog().IndexOf(text, from, StringComparison.Ordinal) < 0)
            {
                if (_service.HasExited || DateTime.Now > until)
                {
                    throw new InvalidOperationException($"The service did not log \"{text}\":\n{ReadLog()}");
                }
                Thread.Sleep(300);
            }
        }

        #region HTTP helpers (JSON in, the service's CommonResponse out)

        public JObject Get(string path) => Send(HttpMethod.Get, path, null);
        public JObject Post(string path, object body) => Send(HttpMethod.Post, path, body);
        public JObject Put(string path, object body) => Send(HttpMethod.Put, path, body);
        public JObject Delete(string path, object body = null) => Send(HttpMethod.Delete, path, body);
        public JObject Patch(string path, object body = null) => Send(new HttpMethod("PATCH"), path, body);

        /// <summary>
        /// Sends a request with the POS headers (a null one is left out); a body that is not a
        /// string is serialized as JSON.
        /// </summary>
        public JObject Send(HttpMethod method, string path, object body, string posId = PosId, string companyId = CompanyId)
        {
            var request = new HttpRequestMessage(method, path);
            if (posId != null) { request.Headers.Add("pos_id", posId); }
            if (companyId != null) { request.Headers.Add("company_id", companyId); }
            if (body != null)
            {
                var json = body as string ?? JsonConvert.SerializeObject(body);
                request.Content = new StringContent(json, Encoding.UTF8, "application/json");
            }
            var response = Client.SendAsync(request).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            var result = string.IsNullOrEmpty(text) ? new JObject() : JToken.Parse(text) as JObject ?? new JObject { ["data"] = JToken.Parse(text) };
            result["httpStatus"] = (int)response.StatusCode;
            return result;
        }

        #endregion

        #region Database helpers (reads what the service stored)

        private DbConnection Open(bool withDatabase = true)
        {
            // The stand-in MySqlConnector that the service uses; loaded by name, so these tests need
            // no compile-time reference beside the service's own.
            var type = Type.GetType("MySql.Data.MySqlClient.MySqlConnection, MySqlConnector", true);
            var conn = (DbConnection)Activator.CreateInstance(type,
                $"Server=127.0.0.1;User=root;Password=pos;{(withDatabase ? "Database=" + Database + ";" : "")}");
            conn.Open();
            return conn;
        }

        private DbCommand Command(DbConnection conn, string sql, object[] args)
        {
            var cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            for (var i = 0; i < args.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = args[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        /// <summary>First column of the first row; values are passed as @p0, @p1, ...</summary>
        public object Scalar(string sql, params object[] args)
        {
            using (var conn = Open())
            {
                var value = Command(conn, sql, args).ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public int Execute(string sql, params object[] args)
        {
            using (var conn = Open())
            {
                return Command(conn, sql, args).ExecuteNonQuery();
            }
        }

        #endregion

        public void Dispose()
        {
            Client?.Dispose();
            if (_service != null && !_service.HasExited)
            {
                _service.Kill();
                _service.WaitForExit(10000);
            }
            if (_lockFile != null) { File.Delete(_lockFile); }
        }
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture>
    {
    }
}
