/*
 * Checks smaller endpoints of the shared running service: version, sync-data, the log endpoints,
 * notifications, terminal coordination and image reads. Most checks pair an HTTP call through the
 * fixture with a direct read of the database or of files in the service's folder. Coordination
 * calls go through a local PATCH helper that sends only the header a step names. The
 * big-red-button test starts and disposes a service of its own, because it ends the process it
 * talks to.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Version, the log endpoints, notifications, sync-data and coordinate (terminals,
    /// order ownership, images).
    /// </summary>
    [Collection("service")]
    public class ServiceMiscTests
    {
        private readonly ServiceFixture _service;

        public ServiceMiscTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// Sends a bodyless PATCH with at most one header. The reply is parsed with JObject.Parse,
        /// so unlike the fixture's Send it has no httpStatus field and needs a JSON object body.
        /// </summary>
        private JObject Patch(string path, string header, string value)
        {
            // Its own client, so the fixture's default pos_id header is not sent.
            using (var client = new HttpClient { BaseAddress = _service.Client.BaseAddress })
            {
                var request = new HttpRequestMessage(new HttpMethod("PATCH"), path);
                if (header != null) { request.Headers.Add(header, value); }
                return JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void Version_LogsAndSyncData()
        {
            Assert.Equal(Globals.Version, (double)_service.Get("api/version")["data"]);
            // A string body goes out as-is, so the quotes make it a JSON string literal.
            Assert.Equal("This call is no longer supported", (string)_service.Put("api/version", "\"9.9\"")["message"]);
            Assert.Equal(0, (int)_service.Get("api/sync-data")["code"]);
            Assert.Equal(0, (int)_service.Delete("api/sync-data/anything")["code"]);

            var tag = Guid.NewGuid().ToString("N");
            foreach (var level in new[] { "debug", "info", "warn", "error", "fatal" })
            {
                // 204 means an empty reply, so the fixture's result holds only httpStatus.
                Assert.Equal(204, (int)_service.Post($"api/log/{level}", $"\"{level} {tag}\"")["httpStatus"]);
            }
            // This is a different file from the ValdeTia.log the fixture reads.
            var log = File.ReadAllText(Path.Combine(_service.Dir, "Logs", "SelfOrder.log"));
            foreach (var level in new[] { "DEBUG", "INFO", "WARN", "ERROR", "FATAL" })
            {
                // The pattern expects the upper-case level, one or more padding spaces, the logger
                // name "sofile" and then the posted text, which the per-run tag makes unique.
                Assert.Matches($@"{level} +sofile - {level.ToLower()} {tag}", log);
            }
        }

        [Fact]
        public void Notifications_NewestFirst_MarkReadDeletes()
        {
            string older = Guid.NewGuid().ToString(), newer = Guid.NewGuid().ToString();
            var insert = "INSERT INTO notification (Id, Title, Time, IsRead, NotificationType, OrderID) VALUES (@p0, 'New order', @p1, 0, 'QR_ORDER', 'o1')";
            // Times five and six years ahead put these two rows first in a newest-first list,
            // whatever other notifications exist.
            _service.Execute(insert, older, DateTime.Now.AddYears(5));
            _service.Execute(insert, newer, DateTime.Now.AddYears(6));

            var ids = _service.Get("api/notification")["data"].Select(x => (string)x["id"]).ToList();
            Assert.Equal(new[] { newer, older }, ids.Take(2));
            Assert.Equal(200, (int)_service.Delete($"api/notification?id={older}")["httpStatus"]);
            // Deleting an id that does not exist still answers 200.
            Assert.Equal(200, (int)_service.Delete("api/notification?id=no-such-id")["httpStatus"]);
            Assert.Equal(0L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM notification WHERE Id = @p0", older)));
            Assert.Equal(1L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM notification WHERE Id = @p0", newer)));
        }

        [Fact]
        public void Coordinate_NamesTerminals_AndLocksOrdersToOne()
        {
            string a = Guid.NewGuid().ToString(), b = Guid.NewGuid().ToString(), order = Guid.NewGuid().ToString();
            // Fresh GUIDs are new terminals, and each new one gets the next number as its name.
            // For example, if a gets "7", then b gets "8", and asking again for a returns "7"
            // again instead of a new number.
            var nameA = int.Parse((string)_service.Get($"api/coordinate/terminal/{a}")["data"]);
            Assert.Equal((nameA + 1).ToString(), (string)_service.Get($"api/coordinate/terminal/{b}")["data"]);
            Assert.Equal(nameA.ToString(), (string)_service.Get($"api/coordinate/terminal/{a}")["data"]);
            Assert.Equal("127.0.0.1", (string)_service.Scalar("SELECT LastKnownIP FROM terminal WHERE ID = @p0", a));
            var bar = "Bar " + nameA;
            Assert.Equal(0, (int)_service.Post("api/coordinate/terminal", new { TerminalID = b, Name = bar })["code"]);
            Assert.Contains(bar, _service.Get("api/coordinate/terminals")["data"].Select(x => (string)x));
            // The name is refused even when only its letter case differs from an existing one.
            Assert.Equal("Duplicate Terminal Name", (string)_service.Post("api/coordinate/terminal", new { TerminalID = a, Name = bar.ToUpper() })["message"]);

            // While a holds the order, b is refused with a message naming a's terminal. A caller
            // with an unknown pos_id, or with no header at all, is refused too.
            Assert.Equal(0, (int)Patch($"api/coordinate/takeown/order/{order}", "pos_id", a)["code"]);
            Assert.Equal($"Order in use by terminal: {nameA}", (string)Patch($"api/coordinate/takeown/order/{order}", "pos_id", b)["message"]);
            Assert.Equal("Unknown Terminal", (string)Patch($"api/coordinate/takeown/order/{a}", "pos_id", "no-such-pos")["message"]);
            Assert.Equal(CommonResponseInvalid, (string)Patch($"api/coordinate/takeown/order/{order}", null, null)["message"]);
            // Only staff whose type may remove locks (Manager, staff 1) take the order back.
            Assert.Equal("You cannot do that", (string)Patch($"api/coordinate/release/order/{order}", "staff_id", "2")["message"]);
            // Release clears the terminal's OrderID column, which Scalar returns as null.
            Assert.Equal(0, (int)Patch($"api/coordinate/release/order/{order}", "staff_id", "1")["code"]);
            Assert.Null(_service.Scalar("SELECT OrderID FROM terminal WHERE ID = @p0", a));

            Assert.Equal(0, (int)Patch($"api/coordinate/takeown/order/{order}", "pos_id", b)["code"]);
            // Without an order id, release uses the pos_id header and frees whatever that terminal
            // holds.
            Assert.Equal(0, (int)Patch("api/coordinate/release/order", "pos_id", b)["code"]);
            Assert.Null(_service.Scalar("SELECT OrderID FROM terminal WHERE ID = @p0", b));
        }

        /// <summary>
        /// Taken from the service's own model, so the test follows that constant.
        /// </summary>
        private static string CommonResponseInvalid => ValdeTia.Models.CommonResponse.INVALID_PARAMETER;

        [Fact]
        public void CoordinateImage_ReadsThePosAppsImageFolder()
        {
            // The folder the code names, as this user sees it (the service runs as the same user).
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Packages\ABCPOS-POSNX-Package_f1g6ydah0j4ke\LocalState\IMAGES";
            // Creating the folder first lets the write below succeed on a machine where the app
            // never ran.
            Directory.CreateDirectory(folder);
            var name = Guid.NewGuid().ToString("N") + ".png";
            var file = folder + @"\" + name;
            File.WriteAllBytes(file, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
            try
            {
                Assert.Equal(Convert.ToBase64String(File.ReadAllBytes(file)), (string)_service.Get($"api/coordinate/image/{name}")["data"]);
                // For a missing file the message is the requested name followed directly by "Does
                // not exist", with no space between them.
                Assert.Equal($"x{name}Does not exist", (string)_service.Get($"api/coordinate/image/x{name}")["message"]);
            }
            finally
            {
                // Removes the file even when an assertion fails, so no test file is left in the
                // app's folder.
                File.Delete(file);
            }
        }
    }

    /// <summary>
    /// api/big-red-button ends the service, so it gets a service of its own, outside the shared
    /// collection.
    /// </summary>
    public class BigRedButtonTests
    {
        [Fact]
        public void BigRedButton_StopsTheService()
        {
            // Disposing kills the process if it is still running and deletes its lock file.
            using (var service = new ServiceFixture())
            {
                Assert.Equal(0, (int)service.Send(HttpMethod.Options, "api/big-red-button", null)["code"]);
                var until = DateTime.Now.AddSeconds(20);
                while (true)
                {
                    try
                    {
                        // Once the service is gone, the request fails, and waiting on it with
                        // .Result surfaces the failure as an AggregateException, which ends the
                        // loop.
                        service.Get("api/version");
                    }
                    catch (AggregateException)
                    {
                        break;
                    }
                    // Fails if the service still answers after 20 seconds.
                    Assert.True(DateTime.Now < until, "the service still answers");
                    Thread.Sleep(500);
                }
            }
        }
    }
}
