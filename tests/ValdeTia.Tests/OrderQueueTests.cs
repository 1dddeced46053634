/*
 * Integration tests for online and QR orders that arrive over an ActiveMQ broker. A test puts a
 * JSON message on one of this run's input queues with Send. It then waits either for a reply on an
 * output queue through QueueReader or for database rows through WaitFor, and checks the stored
 * result through the HTTP API and SQL on the fixture's database. QueueService runs a second copy
 * of the service from a copied directory, with its queue names rewritten to a prefix holding this
 * process id. It must be started before use; Stop ends the process and the next Start brings it
 * back. A QueueReader only sees messages that arrive while it is connected, so it is opened before
 * the message that causes the reply is sent.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Xml;
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using Apache.NMS.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Online and QR orders over the local ActiveMQ (STOMP). The subscriptions start
    /// in Startup only when a branch is stored, so the orders are taken by the service started again
    /// after the init data was loaded (<see cref="QueueService"/>), on the same database.
    /// </summary>
    [Collection("service")]
    public class OrderQueueTests : IClassFixture<QueueService>
    {
        /// <summary>
        /// The fixture's database, used here for direct SQL. HTTP calls go to the queue service
        /// instead.
        /// </summary>
        private readonly ServiceFixture _db;
        private readonly QueueService _service;
        /// <summary>
        /// Full queue names, with this run's prefix, company and branch filled in.
        /// </summary>
        private readonly string OnlineIn, OnlineOut, QrIn, QrOut;

        public OrderQueueTests(ServiceFixture db, QueueService service)
        {
            _db = db;
            _service = service;
            // Start returns at once when the process is already running. Calling it from each
            // test's constructor therefore only starts the process the first time and again after
            // a Stop.
            _service.Start(db);
            OnlineIn = service.Queue("order/in");
            OnlineOut = service.Queue("order/update");
            QrIn = service.Queue("qrorder/in");
            QrOut = service.Queue("qrorder/update");
        }

        [Fact]
        public void OnlineOrder_IsStored_AndItsUpdatesArePublished()
        {
            var id = NewId();
            // Opened before the order is sent so that the GOT_IT reply cannot arrive unseen.
            using (var updates = new QueueReader(OnlineOut))
            {
                Send(OnlineIn, OnlineOrder(id, DateTime.Now, new { ID = 1, Name = "Burger", Quantity = 1 }));

                var gotIt = updates.Next(m => (string)m["OrderId"] == id);
                Assert.Equal("GOT_IT", (string)gotIt["Status"]);
                var stored = _service.Get($"api/orders/online/{id}");
                Assert.Equal("New", (string)stored["data"]["order"]["onlineOrderStatus"]);
                Assert.Equal("card", (string)stored["data"]["payment"]["paymentType"]);

                // Accepting gives the new order number as data. The published update must carry
                // the same number and the 20-minute duration.
                var accepted = _service.Post($"api/orders/online-status/{id}", new { Status = "InProgress", Duration = 20 });
                Assert.Equal(0, (int)accepted["code"]);
                var update = updates.Next(m => (string)m["OrderId"] == id);
                Assert.Equal("InProgress", (string)update["Status"]);
                Assert.Equal(20, (int)update["Message"]["Order"]["Duration"]);
                Assert.Equal((string)accepted["data"], (string)update["Message"]["Order"]["OrderNum"]);
            }
            var list = _service.Get("api/orders?online_order_only=true");
            // The accepted order shows up in the online-only order list.
            Assert.Contains(list["data"], o => (string)o["id"] == id);
        }

        [Fact]
        public void OnlineOrder_PostedToTheApi_IsStoredAsFromTheQueue()
        {
            var id = NewId();
            using (var updates = new QueueReader(OnlineOut))
            {
                // The same order body, posted to the API instead of the queue, gets the same
                // GOT_IT reply.
                _service.Post("api/online-order/new", OnlineOrder(id, DateTime.Now, new { ID = 2, Name = "Fries", Quantity = 3 }));

                Assert.Equal("GOT_IT", (string)updates.Next(m => (string)m["OrderId"] == id)["Status"]);
            }
            // The sum over the order's item-2 lines equals the quantity of 3 that was sent.
            Assert.Equal(3L, Count("SELECT SUM(Qty) FROM order_details WHERE OrderID = @p0 AND MenuItemID = 2", id));
        }

        [Fact]
        public void OnlineOrder_IsMappedOntoTheLocalMenu()
        {
            var id = NewId();
            // Rows the store holds beside the init data: a deleted modifier and variant, a disabled
            // tax and a tax that order type 2 (the online pickup type) excludes.
            _db.Execute("INSERT IGNORE INTO modifier_item (ID, BranchId, Enabled, IsDefault, IsDeleted, IsMandatory, IsParent, ModifierGroupID, OrderIndex, Price, NoteRequired, Price2) VALUES (701, 'b1', 1, 0, 1, 0, 0, 1, 9, 5, 0, 0)");
            // A deleted variant with ID 701.
            _db.Execute("INSERT IGNORE INTO variant (ID, BranchId, CompanyID, IsDeleted, IsEnabled, IsParent, VariantGroupID, OrderIndex) VALUES (701, 'b1', 'c1', 1, 1, 0, 1, 9)");
            _db.Execute("INSERT IGNORE INTO tax (Id, BranchId, CompanyId, InclusiveTax, IsEnabled, IsParent, Name, OrderIndex, Rate, TaxSectionId) VALUES (701, 'b1', 'c1', 0, 0, 0, 'Off', 9, 5, 1), (702, 'b1', 'c1', 0, 1, 0, 'DineInOnly', 9, 2, 1)");
            // This mapper row excludes tax 702 from order type 2.
            _db.Execute("INSERT IGNORE INTO mapper__tax__order_type (TaxId, OrderTypeId) VALUES (702, 2)");
            // The finally block removes these rows even when the wait fails, so later tests see
            // only the init data. INSERT IGNORE leaves any row that already has the same key.
            try
            {
                using (var updates = new QueueReader(OnlineOut))
                {
                    // Four lines: the burger with a stored and a deleted modifier and three taxes,
                    // a coffee with variant 2, a coffee with the deleted variant, and item 999,
                    // which is not on the menu.
                    Send(OnlineIn, OnlineOrder(id, DateTime.Now,
                        new
                        {
                            ID = 1, Name = "Burger", Quantity = 2, Remark = "no onion",
                            Modifiers = new[] { new { Id = 2, Name = "Bacon", Quantity = 2 }, new { Id = 701, Name = "Gone", Quantity = 1 } },
                            Taxes = new[] { new { Id = 1, Name = "Sales Tax" }, new { Id = 701, Name = "Off" }, new { Id = 702, Name = "DineInOnly" } }
                        },
                        new { ID = 3, Name = "Coffee", Quantity = 1, Variance = new { Id = 2, Name = "Large" } },
                        new { ID = 3, Name = "Coffee", Quantity = 1, Variance = new { Id = 701, Name = "Gone" } },
                        new { ID = 999, Name = "Not on the menu", Quantity = 1 }));
                    // The reply means the order is stored, so the rows checked below can now be
                    // read.
                    updates.Next(m => (string)m["OrderId"] == id);
                }
            }
            finally
            {
                _db.Execute("DELETE FROM mapper__tax__order_type WHERE TaxId = 702");
                _db.Execute("DELETE FROM tax WHERE Id IN (701, 702)");
                _db.Execute("DELETE FROM modifier_item WHERE ID = 701");
                _db.Execute("DELETE FROM variant WHERE ID = 701");
            }

            // Three lines remain: the burger and both coffees. Item 999 is dropped.
            Assert.Equal(3L, Count("SELECT COUNT(*) FROM order_details WHERE OrderID = @p0", id));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM order_details WHERE OrderID = @p0 AND MenuItemID = 999", id));
            var burger = (string)_db.Scalar("SELECT ID FROM order_details WHERE OrderID = @p0 AND MenuItemID = 1", id);
            Assert.Equal("no onion", (string)_db.Scalar("SELECT Comment FROM order_details WHERE ID = @p0", burger));
            // Only the stored modifier is kept, priced locally: 1.50 x 2.
            Assert.Equal(3.0m, Convert.ToDecimal(_db.Scalar("SELECT SUM(TotalAmt) FROM modifier_details WHERE OrderDetailsID = @p0", burger)));
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM modifier_details WHERE OrderDetailsID = @p0", burger));
            // Only the enabled tax that the order type does not exclude is kept.
            Assert.Equal("1", Convert.ToString(_db.Scalar("SELECT GROUP_CONCAT(TaxID) FROM order_details_tax_item WHERE OrderDetailsID = @p0", burger)));
            // Only variant 2 is kept. The coffee with the deleted variant keeps its line but gets
            // no variant row.
            Assert.Equal("2", Convert.ToString(_db.Scalar(
                "SELECT GROUP_CONCAT(v.VariantID) FROM order_details_variant v JOIN order_details d ON d.ID = v.OrderDetailsID WHERE d.OrderID = @p0", id)));
            // The 0.5 additional fee is stored as an amount surcharge on the order.
            Assert.Equal(0.5m, Convert.ToDecimal(_db.Scalar("SELECT Amt FROM order_surcharge WHERE OrderID = @p0 AND IsAmtSurcharge = 1", id)));
        }

        [Fact]
        public void OnlineOrder_PastTheMissedTime_IsStoredAsMissed_WithoutReply()
        {
            var id = NewId();
            // Created two hours ago, the order falls past the missed time.
            Send(OnlineIn, OnlineOrder(id, DateTime.Now.AddHours(-2), new { ID = 2, Name = "Fries", Quantity = 1 }));

            // No reply is awaited for a missed order, so the test polls the database until the row
            // appears.
            WaitFor(() => Count("SELECT COUNT(*) FROM `order` WHERE ID = @p0", id) == 1);
            Assert.Equal("Missed", (string)_db.Scalar("SELECT OnlineOrderStatus FROM `order` WHERE ID = @p0", id));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM onlineorder_payment WHERE OrderID = @p0", id));
            Assert.Equal(0L, Count("SELECT COUNT(*) FROM notification WHERE OrderID = @p0", id));
        }

        [Fact]
        public void OnlineOrder_FailedSaveAndMalformedMessage_AreLogged()
        {
            var id = NewId();
            var body = OnlineOrder(id, DateTime.Now, new { ID = 2, Name = "Fries", Quantity = 1 });
            // The text is sent as is, not as a JSON string, so the service cannot parse it.
            Send(OnlineIn, "{ this is not an order");
            Send(OnlineIn, body);
            // The same body a second time, with an ID that is already taken.
            Send(OnlineIn, body);

            // The malformed message is acknowledged, so the orders behind it still arrive; the
            // second copy of the order fails to save (the ID is taken) and is only logged.
            WaitFor(() => _service.ReadLog().Contains("CreateOrder - Duplicate Order with ID" + id));
            var log = _service.ReadLog();
            Assert.Contains("Failed to process order event", log);
            Assert.Contains("Failed to save new order", log);
            // Only the first copy was stored.
            Assert.Equal(1L, Count("SELECT COUNT(*) FROM `order` WHERE ID = @p0", id));
        }

        [Fact]
        public void OnlineOrderStatus_FollowsTheStatusRules()
        {
            var id = NewId();
            using (var updates = new QueueReader(OnlineOut))
            {
                Send(OnlineIn, OnlineOrder(id, DateTime.Now, new { ID = 2, Name = "Fries", Quantity = 1 }));
                updates.Next(m => (string)m["OrderId"] == id);

                // A rejection is kept and published; it gives no order number.
                var rejected = _service.Post($"api/orders/online-status/{id}", new { Status = "Rejected", Duration = 0 });
                // A rejection answers with "0" instead of an order number, and the sequence number
                // stays 0.
                Assert.Equal("0", (string)rejected["data"]);
                Assert.Equal("Rejected", (string)updates.Next(m => (string)m["OrderId"] == id)["Status"]);
                Assert.Equal(0, Convert.ToInt32(_db.Scalar("SELECT SeqNum FROM `order` WHERE ID = @p0", id)));

                // A rejected order can no longer change, except to missed.
                var accepted = _service.Post($"api/orders/online-status/{id}", new { Status = "InProgress", Duration = 5 });
                Assert.Equal("Status cannot be changed", (string)accepted["message"]);
                Assert.Equal("Rejected", (string)_db.Scalar("SELECT OnlineOrderStatus FROM `order` WHERE ID = @p0", id));
                var missed = _service.Post($"api/orders/online-status/{id}", new { Status = "Missed", Duration = 0 });
                Assert.Equal(0, (int)missed["code"]);
                Assert.Equal("Missed", (string)updates.Next(m => (string)m["OrderId"] == id)["Status"]);
            }
            // An order that is not active (missed) is left out of the order list.
            Assert.DoesNotContain(_service.Get("api/orders?online_order_only=true")["data"], o => (string)o["id"] == id);
        }

        [Fact]
        public void OnlineOrderNumbers_GoOnAfterARestartOnTheSameDay()
        {
            // Once the day's count has started, a service started again that day goes on from the
            // stored count.
            var started = _db.Scalar("SELECT LastUpdate FROM daily_seq");
            _db.Execute("UPDATE daily_seq SET LastUpdate = @p0", DateTime.Now);
            try
            {
                var first = Accept(NewId());
                // Stop sends SIGTERM and reports whether the process ended within 10 s.
                Assert.True(_service.Stop(TimeSpan.FromSeconds(10)));
                _service.Start(_db);
                // Worked example: a first number of "007" expects "008" after the restart, padded
                // by D3 to three digits.
                Assert.Equal((int.Parse(first) + 1).ToString("D3"), Accept(NewId()));
            }
            finally
            {
                _db.Execute("UPDATE daily_seq SET LastUpdate = @p0", started);
            }
        }

        [Fact]
        public void QROrder_IsSeatedAndSent_AndItsUpdateIsPublished()
        {
            var id = NewId();
            // Table q7, which the QR order names as its TableId, with the name Q7 checked below.
            _db.Execute("INSERT IGNORE INTO floor_section_table (Id, Name, SectionId, TableTypeId, Width, Height, X, Y, Seats, Rotation, SectionObjectId, TableStatus) VALUES ('q7', 'Q7', 'F1', 'TT1', 80, 80, 210, 10, 4, 0, 0, 0)");
            var item = new { ID = 1, MenuId = 1, Name = "Burger", Quantity = 1, BasePrice = 10m, Price = 10m, Total = 10m, OrderTime = DateTime.Now, Taxes = new[] { new { Id = 1, Name = "Sales Tax" } } };
            Send(QrIn, QrOrder(id, item));

            // The test polls until the order is mapped to its table.
            WaitFor(() => Count("SELECT COUNT(*) FROM mapper__floor_table__order WHERE OrderId = @p0", id) == 1);
            Assert.Equal("q7", (string)_db.Scalar("SELECT TableId FROM mapper__floor_table__order WHERE OrderId = @p0", id));
            var order = _service.Get($"api/orders/{id}")["data"];
            Assert.True((bool)order["isQROrder"]);
            Assert.Equal("Q7", (string)order["tableName"]);
            // Sent with AutoSend: every line is marked sent and the tax amount is the rate of the price.
            Assert.Equal(1, (int)order["detailsList"][0]["status"]);
            // A tax amount of 1.0 on a price of 10.
            Assert.Equal(1.0m, (decimal)order["detailsList"][0]["taxList"][0]["amt"]);
            WaitFor(() => Count("SELECT COUNT(*) FROM notification WHERE OrderID = @p0 AND NotificationType = 'QR_ORDER'", id) == 1);
            // The kitchen send may succeed or fail in this environment. Either log line shows that
            // the attempt has finished.
            WaitFor(() => _service.ReadLog().Contains("Send Kitchen Success: " + id) || _service.ReadLog().Contains("Failed to Send Kitchen: {\"_id\":\"" + id));

            using (var updates = new QueueReader(QrOut))
            {
                // A further message for the same order adds a line: the stored order is updated and
                // published.
                var coffee = new { ID = 3, MenuId = 1, Name = "Coffee", Quantity = 1, BasePrice = 3m, Price = 3m, Total = 3m, OrderTime = DateTime.Now, Variance = new { Id = 2, Name = "Large" } };
                Send(QrIn, QrOrder(id, coffee));
                // QR updates use a lowercase "id" key, unlike the "OrderId" of online replies.
                var update = updates.Next(m => (string)m["id"] == id);
                Assert.Equal(2, update["orderItems"].Count());
                Assert.Equal(1, (int)update["status"]);
            }
            // The second message added a line to the stored order instead of creating another one.
            Assert.Equal(2L, Count("SELECT COUNT(*) FROM order_details WHERE OrderID = @p0", id));
        }

        [Fact]
        public void Service_EndsWhenStopped_AfterOnlineAndQrOrders()
        {
            // Five rounds, each on a fresh start; the stop comes at once or 2 s after the QR order.
            for (var round = 0; round < 5; round++)
            {
                // After the previous round's Stop the process is gone, so this starts it again; in
                // round 0 it may already be running.
                _service.Start(_db);
                string online = NewId(), qr = NewId();
                using (var updates = new QueueReader(OnlineOut))
                {
                    Send(OnlineIn, OnlineOrder(online, DateTime.Now, new { ID = 2, Name = "Fries", Quantity = 1 }));
                    updates.Next(m => (string)m["OrderId"] == online);
                }
                Send(QrIn, QrOrder(qr, new { ID = 1, MenuId = 1, Name = "Burger", Quantity = 1, BasePrice = 10m, Price = 10m, Total = 10m, OrderTime = DateTime.Now }));
                // The notification is the QR order's last write.
                WaitFor(() => Count("SELECT COUNT(*) FROM notification WHERE OrderID = @p0 AND NotificationType = 'QR_ORDER'", qr) == 1);
                // Rounds 0, 2 and 4 sleep 0 ms; rounds 1 and 3 sleep 2000 ms.
                Thread.Sleep(round % 2 * 2000);
                // Only log lines written after this point are counted below.
                var logLength = _service.ReadLog().Length;

                // Stopped as its users stop it (SIGTERM to mono-service), the service ends at once and
                // its subscriptions do not loop on their way out.
                Assert.True(_service.Stop(TimeSpan.FromSeconds(10)), $"Round {round}: the service did not end within 10 s");
                // Fewer than 20 new log lines during shutdown. On failure the message shows those
                // lines.
                Assert.True(_service.ReadLog().Substring(logLength).Split('\n').Length < 20, _service.ReadLog().Substring(logLength));
            }
        }

        #region helpers

        /// <summary>
        /// 32 hex digits without dashes.
        /// </summary>
        private static string NewId() => Guid.NewGuid().ToString("N");

        private long Count(string sql, params object[] args) => Convert.ToInt64(_db.Scalar(sql, args));

        /// <summary>Sends an online order, accepts it and returns the number it got.</summary>
        private string Accept(string id)
        {
            using (var updates = new QueueReader(OnlineOut))
            {
                Send(OnlineIn, OnlineOrder(id, DateTime.Now, new { ID = 2, Name = "Fries", Quantity = 1 }));
                updates.Next(m => (string)m["OrderId"] == id);
            }
            var accepted = _service.Post($"api/orders/online-status/{id}", new { Status = "InProgress", Duration = 5 });
            // The whole response is shown if accepting fails.
            Assert.True((int)accepted["code"] == 0, accepted.ToString());
            return (string)accepted["data"];
        }

        /// <summary>
        /// An online pickup order for company c1 and branch b1, paid by card, with a 0.5 bag fee.
        /// Only the id, creation time and items vary between tests.
        /// </summary>
        private static object OnlineOrder(string id, DateTime created, params object[] items) => new
        {
            ID = id,
            RefId = "ref-" + id,
            CompanyId = "c1",
            BranchId = "b1",
            OrderType = "Pickup",
            CreatedDate = created,
            Customer = new { FirstName = "Ann", LastName = "Lee", Email = "ann@example.com", Phone = "555 123 4567" },
            Payment = new { Type = "card", Status = "Paid", CreditCardToken = new { Value = "tok" } },
            Total = 12.5m,
            Tips = 1m,
            Remark = "ring twice",
            OrderItems = items,
            AdditionalFees = new[] { new { Name = "Bag", Amount = 0.5m } }
        };

        /// <summary>
        /// A QR order for table q7 with AutoSend set.
        /// </summary>
        private static object QrOrder(string id, params object[] items) => new
        {
            ID = id,
            CompanyId = "c1",
            BranchId = "b1",
            TableId = "q7",
            GuestNum = 2,
            CreatedDate = DateTime.UtcNow,
            SubTotal = 10m,
            Taxes = 1m,
            Total = 11m,
            AutoSend = true,
            OrderItems = items
        };

        /// <summary>
        /// Puts a message on a queue the way the ordering services do: the body is the order's JSON
        /// written as a JSON string.
        /// </summary>
        private static void Send(string queue, object order)
        {
            // A string is sent unchanged, which lets a test send malformed text. Anything else is
            // serialized twice, so {"ID":"x"} travels as the string "{\"ID\":\"x\"}".
            var text = order as string ?? JsonConvert.SerializeObject(JsonConvert.SerializeObject(order));
            using (var connection = QueueReader.Factory().CreateConnection("test", "test"))
            {
                connection.Start();
                using (var session = connection.CreateSession(AcknowledgementMode.AutoAcknowledge))
                using (var producer = session.CreateProducer(SessionUtil.GetQueue(session, queue)))
                {
                    // One connection, session and producer per message, all disposed after the
                    // single send.
                    producer.Send(session.CreateTextMessage(text));
                }
            }
        }

        /// <summary>
        /// Checks the condition every 200 ms and fails with "timed out" once 30 s have passed
        /// without it holding.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var until = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out");
                Thread.Sleep(200);
            }
        }

        #endregion
    }

    /// <summary>
    /// Reads the JSON messages that arrive on a queue while it is open.
    /// </summary>
    internal sealed class QueueReader : IDisposable
    {
        private readonly IConnection _connection;
        private readonly ISession _session;
        private readonly IMessageConsumer _consumer;
        /// <summary>
        /// The listener adds messages on the broker's thread while Next takes them on the test's
        /// thread, hence the blocking collection.
        /// </summary>
        private readonly BlockingCollection<string> _messages = new BlockingCollection<string>();

        internal static ConnectionFactory Factory()
        {
            Globals.InitFlags();
            // The broker address is read from Globals after Globals.InitFlags has been called.
            return new ConnectionFactory(new Uri(Globals.MQBroker));
        }

        public QueueReader(string queue)
        {
            _connection = Factory().CreateConnection("test", "test");
            _connection.Start();
            _session = _connection.CreateSession(AcknowledgementMode.AutoAcknowledge);
            _consumer = _session.CreateConsumer(SessionUtil.GetQueue(_session, queue));
            // Each message is cast to ITextMessage, so only text messages are expected on these
            // queues.
            _consumer.Listener += m => _messages.Add(((ITextMessage)m).Text);
        }

        /// <summary>The next message that matches, skipping others (left by earlier runs).</summary>
        public JObject Next(Func<JObject, bool> match)
        {
            var until = DateTime.Now.AddSeconds(30);
            // The remaining time is clamped at zero so TryTake never gets a negative timeout. The
            // loop ends when nothing arrives before the 30 s deadline.
            while (_messages.TryTake(out var text, until - DateTime.Now > TimeSpan.Zero ? until - DateTime.Now : TimeSpan.Zero))
            {
                var message = JObject.Parse(text);
                // Non-matching messages are dropped, not put back, so a later Next will not see
                // them.
                if (match(message))
                {
                    return message;
                }
            }
            throw new TimeoutException("No matching message");
        }

        public void Dispose()
        {
            // Disposed in the reverse order of creation.
            _consumer.Dispose();
            _session.Dispose();
            _connection.Dispose();
        }
    }

    /// <summary>
    /// The service started again once the init data is stored (so its Startup finds the branch and
    /// starts the subscriptions): a copy of the fixture's service on the same database, on its own
    /// port (VALDETIA_TEST_QUEUE_PORT, default 5010). Its queues are set in the settings the code
    /// reads first (online_order_in ...), as the built-in ones with a prefix of this run, so no
    /// other service on the broker takes these orders.
    /// </summary>
    public sealed class QueueService : IDisposable
    {
        /// <summary>
        /// The HTTP port for the second service, which must differ from the fixture's own service.
        /// </summary>
        private readonly string _port = Environment.GetEnvironmentVariable("VALDETIA_TEST_QUEUE_PORT") ?? "5010";
        private Process _service;
        private HttpClient _client;
        private string _dir;
        /// <summary>
        /// The process id makes the prefix differ between concurrent test runs on the same broker.
        /// </summary>
        private readonly string _prefix = $"valdetia-test-{Process.GetCurrentProcess().Id}";

        /// <summary>
        /// The {0} and {1} placeholders are left in the value written to the config. Queue fills
        /// them with company and branch, giving for example
        /// valdetia-test-&lt;pid&gt;/c/b/onlineorder/order/in.
        /// </summary>
        private string Pattern(string name) => _prefix + "/{0}/{1}/onlineorder/" + name;

        public string Queue(string name) => string.Format(Pattern(name), ServiceFixture.CompanyId, ServiceFixture.BranchId);

        public void Start(ServiceFixture db)
        {
            // Already running; Stop sets this field back to null.
            if (_service != null)
            {
                return;
            }
            // Online and QR orders carry no staff (CreatedBy 0), which the order's staff key needs.
            if (db.Scalar("SELECT ID FROM staff WHERE ID = 0") == null)
            {
                db.Execute("INSERT INTO staff (ID, Active, BranchID, CompanyID, FirstName, IsDeleted, IsNeedClockIn, IsUsingFingerprint, PosPin, IsSelfOrderUser, IsSuperUser) VALUES (99999, 0, 'b1', 'c1', 'Online', 1, 0, 0, '', 0, 0)");
                // The row ends up with ID 0 after being inserted under 99999.
                db.Execute("UPDATE staff SET ID = 0 WHERE ID = 99999");
            }
            _dir = db.Dir + "-queue";
            // Any copy left by an earlier start is removed, so the copy holds only the fixture's
            // current files.
            if (Directory.Exists(_dir)) { Directory.Delete(_dir, true); }
            Directory.CreateDirectory(_dir);
            // Lock files are not copied; the copy gets its own service.lock through -l below.
            foreach (var file in Directory.GetFiles(db.Dir).Where(f => !f.EndsWith(".lock")))
            {
                File.Copy(file, Path.Combine(_dir, Path.GetFileName(file)));
            }
            var config = Path.Combine(_dir, "ValdeTia.exe.config");
            var xml = new XmlDocument();
            xml.Load(config);
            // Each of these five keys must already be present in the copied config, or the cast
            // node is null and SetAttribute throws.
            foreach (var pair in new[] { ("port", _port), ("online_order_in", Pattern("order/in")), ("online_order_out", Pattern("order/update")),
                ("qr_order_in", Pattern("qrorder/in")), ("qr_order_out", Pattern("qrorder/update")) })
            {
                ((XmlElement)xml.SelectSingleNode($"/configuration/appSettings/add[@key='{pair.Item1}']")).SetAttribute("value", pair.Item2);
            }
            xml.Save(config);

            // mono-service runs ValdeTia.exe from the copy, with its lock file, directory and
            // service name given.
            _service = Process.Start(new ProcessStartInfo("mono-service",
                $"--debug -l:{Path.Combine(_dir, "service.lock")} -d:{_dir} -m:ValdeTia ValdeTia.exe")
            {
                UseShellExecute = false,
                WorkingDirectory = _dir
            });
            _client = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{_port}/"), Timeout = TimeSpan.FromSeconds(60) };
            // Every request identifies itself as the fixture's POS terminal.
            _client.DefaultRequestHeaders.Add("pos_id", ServiceFixture.PosId);
            var until = DateTime.Now.AddSeconds(120);
            // The log is polled for the listening line for up to 120 s, failing early if the
            // process has exited.
            while (!ReadLog().Contains("Listening on port " + _port))
            {
                Assert.True(!_service.HasExited && DateTime.Now < until, "The queue service did not start:\n" + ReadLog());
                Thread.Sleep(300);
            }
            // Subscriptions are only created once a branch is stored, so these lines show that the
            // init data was found.
            Assert.Contains("Subscriber created for queue " + Queue("order/in"), ReadLog());
            Assert.Contains("Subscriber created for queue " + Queue("qrorder/in"), ReadLog());
        }

        public string ReadLog()
        {
            var log = Path.Combine(_dir, "Logs", "ValdeTia.log");
            if (!File.Exists(log)) { return ""; }
            // FileShare.ReadWrite allows reading while the service still has the log open for
            // writing.
            using (var stream = new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        public JObject Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

        public JObject Post(string path, object body) => Send(new HttpRequestMessage(HttpMethod.Post, path)
        {
            Content = new StringContent(JsonConvert.SerializeObject(body), System.Text.Encoding.UTF8, "application/json")
        });

        private JObject Send(HttpRequestMessage request)
        {
            // Blocks on the async calls. An empty body becomes an empty JObject instead of a parse
            // error.
            var text = _client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            return string.IsNullOrEmpty(text) ? new JObject() : JObject.Parse(text);
        }

        /// <summary>
        /// Stops the service with SIGTERM, as `kill` does; true when it ended within the limit. The
        /// next <see cref="Start"/> starts it again.
        /// </summary>
        public bool Stop(TimeSpan limit)
        {
            // kill without a signal option sends SIGTERM.
            Process.Start("kill", _service.Id.ToString()).WaitForExit();
            var ended = _service.WaitForExit((int)limit.TotalMilliseconds);
            // After the wait, Dispose kills the process only if it is still running, and closes
            // the HTTP client.
            Dispose();
            _service = null;
            return ended;
        }

        /// <summary>
        /// Also run by xUnit when the class fixture is torn down, so no service process outlives
        /// the tests.
        /// </summary>
        public void Dispose()
        {
            _client?.Dispose();
            if (_service != null && !_service.HasExited)
            {
                _service.Kill();
                _service.WaitForExit(10000);
            }
        }
    }
}
