/*
 * Drives the running service's sync and send timers end to end, then checks what they did in the
 * SQL database, the document store, the REST store and the service log. Each test seeds data
 * through the service's HTTP API or straight into SQL via the shared ServiceFixture. Nothing here
 * starts a timer pass directly, so each test polls with WaitFor until the timers have acted.
 * Records land in collections named by upper-cased branch and type, such as B1_ORDER, and
 * sync_records rows are counted by DataID to see what is still pending. Rows that a test queues
 * and that would stay queued are removed in finally blocks, so later tests on the shared database
 * do not see them.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using MongoDB.Bson;
using MongoDB.Driver;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// The service's own sync timer (pending sync_records rows → the document store
    /// under "&lt;BRANCH&gt;_&lt;TYPE&gt;" collections of the company's database, expiry by mysql_ttl) and
    /// send timer (due scheduled orders → 004's api/print/send). The running service's timers do
    /// the passes; the tests wait for their outcome.
    /// </summary>
    [Collection("service")]
    public class SyncSendTimerTests
    {
        /// <summary>
        /// Upper bound for each sync wait, since a test must sit out however long the timers take
        /// to reach their next pass.
        /// </summary>
        private static readonly TimeSpan SyncWait = TimeSpan.FromSeconds(90);
        private readonly ServiceFixture _service;
        /// <summary>
        /// Direct handle on company C1's database in the document store, used to read what the sync
        /// timer wrote.
        /// </summary>
        private readonly IMongoDatabase _store;

        public SyncSendTimerTests(ServiceFixture service)
        {
            _service = service;
            // The service's own serializer setup (SOLMERENMongo's type initializer) has to come before
            // this process's first use of the driver, as it does in the service.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SOLMERENMongo).TypeHandle);
            // The same setting the service connects with; the company database is its upper-cased ID.
            _store = new MongoClient(string.Format(ConfigurationManager.AppSettings["mongo_connection"], "", "C1")).GetDatabase("C1");
        }

        /// <summary>
        /// Counts documents whose ID field equals id: 1 means the record is stored, and 0 means it
        /// is absent or deleted. Taking a BsonValue lets both string IDs and the integer payout ID
        /// be passed.
        /// </summary>
        private long Stored(string collection, BsonValue id) =>
            _store.GetCollection<BsonDocument>(collection).CountDocuments(new BsonDocument("ID", id));

        /// <summary>
        /// Counts the sync_records rows still queued for one record; DataID is matched as text, so
        /// numeric IDs must be converted before they are passed.
        /// </summary>
        private long Pending(string dataId) =>
            Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM sync_records WHERE DataID = @p0", dataId));

        /// <summary>
        /// Polls done every 500 ms until it holds, and fails the test with the given description
        /// once limit has passed. done is checked before the deadline, so a condition that turns
        /// true on the last poll still passes.
        /// </summary>
        private static void WaitFor(Func<bool> done, TimeSpan limit, string what)
        {
            var until = DateTime.Now + limit;
            while (!done())
            {
                Assert.True(DateTime.Now < until, "Timed out waiting for " + what);
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Posts a minimal open order (status 1) for company c1, branch b1, under a fresh GUID and
        /// returns that ID; a non-zero code fails the test with the whole response as its message.
        /// </summary>
        private string CreateOrder()
        {
            var id = Guid.NewGuid().ToString();
            var res = _service.Post("api/orders", new { ID = id, CompanyID = "c1", BranchID = "b1", OrderTypeID = 3, OrderStatus = 1, CreatedBy = 1,
                CheckInTime = DateTime.Now, Terminal = "1", SubtotalAmt = 10m, TotalAmt = 10m });
            Assert.True((int)res["code"] == 0, res.ToString());
            return id;
        }

        /// <summary>
        /// Queues a sync row for dataId straight in SQL, bypassing the service, always with
        /// DataType ORDER. created lets a test backdate the row, which the TTL test relies on.
        /// </summary>
        private void AddSyncRow(string dataId, string action, DateTime? created = null) =>
            _service.Execute("INSERT INTO sync_records (Id, Action, DataID, DataType, Created) VALUES (@p0, @p1, @p2, 'ORDER', @p3)",
                Guid.NewGuid().ToString(), action, dataId, created ?? DateTime.Now);

        /// <summary>
        /// Creates one record of each synced kind and waits for each to appear in its B1_
        /// collection and for its queue rows to clear. It then checks that a later change to an
        /// already stored record reaches the store.
        /// </summary>
        [Fact]
        public void SyncTimer_SendsOrdersInvoicesPayoutsAndClockInsToTheBranchCollections()
        {
            var orderId = Guid.NewGuid().ToString();
            var invoiceId = Guid.NewGuid().ToString();
            var res = _service.Post("api/invoices", new
            {
                Order = new { ID = orderId, CompanyID = "c1", BranchID = "b1", OrderTypeID = 3, OrderStatus = 2, CreatedBy = 1,
                    CheckInTime = DateTime.Now, Terminal = "1", SubtotalAmt = 10m, TotalAmt = 10m },
                Invoices = new[] { new { ID = invoiceId, OrderID = orderId, CompanyID = "c1", BranchID = "b1", OrderTypeID = 3, CreatedBy = 1,
                    Terminal = "1", SubtotalAmt = 10m, TotalAmt = 10m, PaidAmt = 10m, SplitIndex = 1, SplitTotal = 1, CheckInTime = DateTime.Now,
                    PaymentList = new object[0], DetailsList = new object[0], TaxList = new object[0], DiscountList = new object[0], SurchargeList = new object[0] } }
            });
            Assert.True((int)res["code"] == 0, res.ToString());
            // The description is unique to this run, so the payout's integer ID can be read back
            // by it.
            var tag = "sync " + orderId;
            Assert.Equal(0, (int)_service.Post("api/payout", new { CompanyID = "c1", BranchID = "b1", PayoutBy = 1, PayoutTime = DateTime.Now,
                PaymentTypeID = 1, PayoutCategoryID = 1, Description = tag, Amount = 3m, Terminal = "1" })["code"]);
            var payoutId = Convert.ToInt32(_service.Scalar("SELECT ID FROM payout WHERE Description = @p0", tag));
            // Clocks staff 1 out first, without checking the result, so the clock-in below opens a
            // fresh attendance row whatever state earlier tests left.
            _service.Post("api/staffs/shift/out", new { StaffID = 1, Flag = 0 });
            Assert.Equal(0, (int)_service.Post("api/staffs/shift/in", "1")["code"]);
            // The open attendance row, with End still null, is the one just created.
            var attendanceId = (string)_service.Scalar("SELECT ID FROM attendance WHERE StaffID = 1 AND `End` IS NULL");

            WaitFor(() => Stored("B1_ORDER", orderId) == 1 && Stored("B1_INVOICE", invoiceId) == 1
                && Stored("B1_PAYOUT", payoutId) == 1 && Stored("B1_ATTENDANCE", attendanceId) == 1, SyncWait, "the records in the store");
            // Waits for the queue to empty only after the store is filled; the payout's integer ID
            // is turned into text to match DataID.
            WaitFor(() => Pending(orderId) + Pending(invoiceId) + Pending(payoutId.ToString()) + Pending(attendanceId) == 0, SyncWait, "the rows to be marked sent");

            // The clock-out is an UPDATE: the stored attendance is replaced by its current state.
            Assert.Equal(0, (int)_service.Post("api/staffs/shift/out", new { StaffID = 1, Flag = 0 })["code"]);
            // Passes once End in the stored document is no longer null, which shows the stored
            // attendance now holds the clock-out.
            WaitFor(() => _store.GetCollection<BsonDocument>("B1_ATTENDANCE").Find(new BsonDocument("ID", attendanceId)).First()["End"] != BsonNull.Value,
                SyncWait, "the clock-out in the store");
        }

        /// <summary>
        /// Checks how the timer resolves several queued rows for one record, that it leaves unknown
        /// actions queued, and that it re-queues unstamped rows.
        /// </summary>
        [Fact]
        public void SyncTimer_PendingRows_OneOperationPerRecordCreateOverDeleteOverUpdate()
        {
            var kept = CreateOrder();
            var removed = CreateOrder();
            var old = CreateOrder();
            // All three orders must be stored first, so the rows queued below act on documents
            // that already exist.
            WaitFor(() => Stored("B1_ORDER", kept) + Stored("B1_ORDER", removed) + Stored("B1_ORDER", old) == 3, SyncWait, "the orders in the store");

            // A re-sent CREATE beats the DELETE queued with it and does not double the record.
            AddSyncRow(kept, "DELETE");
            AddSyncRow(kept, "CREATE");
            // DELETE beats UPDATE.
            AddSyncRow(removed, "UPDATE");
            AddSyncRow(removed, "DELETE");
            // An action the timer does not know stays queued.
            var unknown = Guid.NewGuid().ToString();
            AddSyncRow(unknown, "MERGE");
            // A row never stamped with LastModified is queued again as a CREATE and stamped.
            _service.Execute("UPDATE `order` SET LastModified = '0001-01-01' WHERE ID = @p0", old);
            // The MERGE row never leaves the queue by itself, so finally removes it even if an
            // assertion fails.
            try
            {
                WaitFor(() => Pending(kept) + Pending(removed) == 0, SyncWait, "the queued rows to be sent");
                Assert.Equal(1, Stored("B1_ORDER", kept));
                Assert.Equal(0, Stored("B1_ORDER", removed));
                Assert.Equal(1, Pending(unknown));
                // A LastModified year past 2000 shows the timer restamped the row; the order must
                // then still be stored exactly once.
                WaitFor(() => Convert.ToDateTime(_service.Scalar("SELECT LastModified FROM `order` WHERE ID = @p0", old)).Year > 2000,
                    SyncWait, "the unstamped order to be queued");
                Assert.Equal(1, Stored("B1_ORDER", old));
            }
            finally
            {
                _service.Execute("DELETE FROM sync_records WHERE DataID = @p0", unknown);
            }
        }

        /// <summary>
        /// Checks that rows are expired from SQL against mysql_ttl, with the cutoff pushed back
        /// while an older row waits in the queue.
        /// </summary>
        [Fact]
        public void SyncTimer_DeletesDataOlderThanTheTtlBeforeTheOldestPendingRow()
        {
            // mysql_ttl is 14 days; the oldest pending row (10 days old) moves the cutoff to 24 days.
            var days30 = CreateOrder();
            var days20 = CreateOrder();
            var hold = Guid.NewGuid().ToString();
            // HOLD is an action the timer does not know, so like MERGE it stays queued and keeps
            // the cutoff pushed back for the whole try block.
            AddSyncRow(hold, "HOLD", DateTime.Now.AddDays(-10));
            try
            {
                _service.Execute("UPDATE `order` SET LastModified = @p0 WHERE ID = @p1", DateTime.Now.AddDays(-30), days30);
                _service.Execute("UPDATE `order` SET LastModified = @p0 WHERE ID = @p1", DateTime.Now.AddDays(-20), days20);
                // 30 days is past the 24-day cutoff, so this order must go, while the 20-day order
                // checked next is within the cutoff and must stay.
                WaitFor(() => Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM `order` WHERE ID = @p0", days30)) == 0, SyncWait, "the 30-day-old order to expire");
                Assert.Equal(1L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM `order` WHERE ID = @p0", days20)));
            }
            finally
            {
                // Dropping the held row here is what lets the 20-day order expire in the wait
                // below.
                _service.Execute("DELETE FROM sync_records WHERE DataID = @p0", hold);
            }
            // With nothing older pending, the cutoff is 14 days before now.
            WaitFor(() => Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM `order` WHERE ID = @p0", days20)) == 0, SyncWait, "the 20-day-old order to expire");
        }

        /// <summary>
        /// Calls the REST store client directly, Insert and then Update for the same ID, and reads
        /// the document back through the REST API's Match endpoint.
        /// </summary>
        [Fact]
        public void SyncApi_InsertAndUpdateReachTheRestStoreUnderTheBranchCollection()
        {
            // The mongo_api branch of the sync: the same calls SyncService makes, over the REST API.
            Globals.InitFlags();
            var api = new SOLMERENMongoAPI("c1", "b1", false);
            var order = new Order { ID = Guid.NewGuid().ToString(), CompanyID = "c1", BranchID = "b1", Note = "first" };
            Assert.True(api.Insert("ORDER", order.ID, order));
            order.Note = "second";
            Assert.True(api.Update("ORDER", order.ID, order));

            using (var client = new HttpClient())
            {
                // The collection B1_ORDER is upper-cased from branch b1, and the company_id header
                // carries C1 upper-cased, matching the names the direct store uses.
                var match = new HttpRequestMessage(HttpMethod.Post, $"{ConfigurationManager.AppSettings["mongo_api_url"]}/api/Match/B1_ORDER/{order.ID}");
                match.Headers.Add("company_id", "C1");
                var res = client.SendAsync(match).Result;
                Assert.Equal(HttpStatusCode.OK, res.StatusCode);
                var doc = BsonDocument.Parse(res.Content.ReadAsStringAsync().Result);
                Assert.Equal(order.ID, doc["ID"].AsString);
                // Note reads second, so the update reached the stored document.
                Assert.Equal("second", doc["Note"].AsString);
            }
        }

        /// <summary>
        /// Schedules an order that is already due, then waits for the send timer to post it and
        /// remove its scheduled_order row.
        /// </summary>
        [Fact]
        public void SendTimer_PostsDueScheduledOrdersToThePrintService()
        {
            var orderId = CreateOrder();
            // 004 answers on 5001 when it runs; otherwise this listener answers in its place.
            string received = null;
            var listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:5001/");
            // If 004 already holds port 5001, Start throws and listener is set to null; the test
            // then checks only the log and the database.
            try { listener.Start(); } catch (HttpListenerException) { listener = null; } catch (System.Net.Sockets.SocketException) { listener = null; }
            try
            {
                if (listener != null)
                {
                    // Handles one request only: it records the path and body and answers 200.
                    listener.BeginGetContext(ar =>
                    {
                        var ctx = listener.EndGetContext(ar);
                        received = ctx.Request.Url.AbsolutePath + " " + new StreamReader(ctx.Request.InputStream).ReadToEnd();
                        ctx.Response.StatusCode = 200;
                        ctx.Response.Close();
                    }, null);
                }
                // A SendTime one minute in the past makes the order due on the timer's next pass.
                Assert.Equal(0, (int)_service.Post("api/orders/schedule-send", new { OrderID = orderId, SendTime = DateTime.Now.AddMinutes(-1) })["code"]);

                // The log line is the sign of a send whether 004 or the listener answered; the
                // longer limit allows for the send timer's own schedule.
                WaitFor(() => _service.ReadLog().Contains("Sent order " + orderId), TimeSpan.FromSeconds(150), "the order to be sent");
                Assert.Equal(0L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM scheduled_order WHERE OrderID = @p0", orderId)));
                if (listener != null)
                {
                    // received is the path, a space, then the request body, so this checks the
                    // endpoint and that the body names the order.
                    Assert.StartsWith("/api/print/send ", received);
                    Assert.Contains(orderId, received);
                }
            }
            finally
            {
                listener?.Close();
            }
        }
    }
}
