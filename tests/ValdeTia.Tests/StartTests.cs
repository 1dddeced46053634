using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Job 1: ValdeTia.exe runs as a service under mono-service (Program.Main → ApiService.OnStart:
    /// settings from ValdeTia.exe.config, migration on the MariaDB they name, Web API on the
    /// configured port) and answers api/version.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void Service_Starts_AndAnswersVersion()
        {
            var dir = AppDomain.CurrentDomain.BaseDirectory;
            var logFile = Path.Combine(dir, "Logs", "ValdeTia.log");
            var logStart = File.Exists(logFile) ? new FileInfo(logFile).Length : 0;
            var lockFile = Path.Combine(Path.GetTempPath(), $"valdetia-test-{Guid.NewGuid():N}.lock");
            // --debug keeps mono-service in the foreground, so this process is the service.
            var service = Process.Start(new ProcessStartInfo("mono-service",
                $"--debug -l:{lockFile} -d:{dir} -m:ValdeTia ValdeTia.exe")
            {
                UseShellExecute = false,
                WorkingDirectory = dir
            });
            try
            {
                Globals.InitFlags();
                var body = GetWithin($"http://127.0.0.1:{Globals.Port}/api/version", TimeSpan.FromSeconds(60));
                var json = JObject.Parse(body);

                Assert.Equal(0, (int)json["code"]);
                Assert.Equal(Globals.Version, (double)json["data"]);
                var log = ReadFrom(logFile, logStart);
                Assert.Contains("Migration completed", log);
                Assert.Contains("Listening on port " + Globals.Port, log);
            }
            finally
            {
                if (!service.HasExited)
                {
                    service.Kill();
                }
                File.Delete(lockFile);
            }
        }

        private static string ReadFrom(string path, long offset)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                stream.Seek(offset, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private static string GetWithin(string url, TimeSpan limit)
        {
            var until = DateTime.Now + limit;
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
            {
                while (true)
                {
                    try
                    {
                        return client.GetStringAsync(url).Result;
                    }
                    catch (AggregateException) when (DateTime.Now < until)
                    {
                        Thread.Sleep(500);
                    }
                }
            }
        }
    }
}
