/*
 * Integration tests for the order endpoints of the running service: each test sends requests
 * through ServiceFixture's HTTP helpers and then checks the stored rows by reading the database
 * directly. Orders are built with the statically imported TestOrders helpers and varied per
 * request with With. Every change to an existing order needs this terminal to hold the order
 * first, which Own takes and api/coordinate/release/order drops. All classes in the "service"
 * collection share one service and database, so each test makes fresh ids with NewId rather than
 * relying on an empty store.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static ValdeTia.Tests.TestOrders;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Orders through api/orders — create, get, list, update, bulk update, void, reopen,
    /// print count, tips, online status, schedule send, combine.
    /// </summary>
    [Collection("service")]
    public class OrderTests
    {
        /// <summary>
        /// One fixture instance serves every class in the collection, so rows written by other
        /// tests remain in the database.
        /// </summary>
        private readonly ServiceFixture _service;

        /// <summary>
        /// xUnit passes in the collection's shared ServiceFixture instead of creating one per
        /// class.
        /// </summary>
        public OrderTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// The column name is put into the SQL text as given, so only literal column names are
        /// passed. The result is null when the value is NULL, because Scalar maps DBNull to null.
        /// </summary>
        private object Column(string column, string orderId) => _service.Scalar($"SELECT {column} FROM `order` WHERE ID = @p0", orderId);
        /// <summary>
        /// Convert.ToInt64 accepts whatever integer type the driver returns for COUNT(*).
        /// </summary>
        private long Count(string sql, params object[] args) => Convert.ToInt64(_service.Scalar(sql, args));
        /// <summary>
        /// The requests carry the fixture's pos_id header, so this makes that terminal the order's
        /// owner and fails the test unless the code is 0.
        /// </summary>
        private void Own(string orderId) => Assert.Equal(0, (int)_service.Patch($"api/coordinate/takeown/order/{orderId}")["code"]);

        /// <summary>
        /// Covers create, get, single update, bulk update and the filtered list.
        /// </summary>
        [Fact]
        public void Orders_CreateUpdateAndList()
        {
            var a = Order(NewId("o"));
            // b is a stored customer's order; customer ids are hyphenated GUIDs of 36 characters.
            var customer = Guid.NewGuid().ToString();
            // The customer row is inserted directly so that b can refer to an existing customer.
            _service.Execute("INSERT INTO customer (ID, BranchID, Points, CreateDate, Visits, Spending, IsDeleted) VALUES (@p0, 'b1', 0, @p1, 0, 0, 0)", customer, DateTime.Now);
            var b = Order(NewId("o"), new[] { (3, 2, 3.00m) }).With(new { CustomerID = customer });

            var numA = _service.Post("api/orders", a);
            var numB = _service.Post("api/orders", b);

            // Daily sequence numbers, padded to the digits of OrderNumbers (100).
            var seqA = Convert.ToInt32(Column("SeqNum", (string)a["ID"]));
            // D3 pads the number to three digits, so 7 becomes "007".
            Assert.Equal(seqA.ToString("D3"), (string)numA["data"]);
            // b is posted right after a, so it should get the next number in the sequence.
            Assert.Equal((seqA + 1).ToString("D3"), (string)numB["data"]);
            Assert.Equal(customer, Column("CustomerID", (string)b["ID"]));
            var got = _service.Get($"api/orders/{a["ID"]}")["data"];
            Assert.Equal("Alice", (string)got["createdByName"]);
            // 20.9 and the two detail lines are what the default Order(id) produces. The tips and
            // void tests start from the same total.
            Assert.Equal(20.9m, (decimal)got["totalAmt"]);
            Assert.Equal(2, got["detailsList"].Count());

            // Update: three lines now; the stored number stays whatever the POS sends.
            Own((string)a["ID"]);
            // The subtotal for these three lines is 2×10.00 + 1×4.50 + 1×2.00 = 26.50, which is
            // checked below.
            var update = Order((string)a["ID"], new[] { (1, 2, 10.00m), (2, 1, 4.50m), (3, 1, 2.00m) }).With(new { SeqNum = 999, OrderNum = "999" });
            Assert.Equal(0, (int)_service.Put($"api/orders/{a["ID"]}", update)["code"]);
            Assert.Equal(3, Count("SELECT COUNT(*) FROM order_details WHERE OrderID = @p0", (string)a["ID"]));
            Assert.Equal(26.5m, Convert.ToDecimal(Column("SubtotalAmt", (string)a["ID"])));
            // The "999" sent in the body is not stored; the number assigned at creation stays in
            // place.
            Assert.Equal(seqA.ToString("D3"), Column("OrderNum", (string)a["ID"]));

            // Bulk update of both.
            var bulk = new[] { update.With(new { NumOfGuest = 3 }), b.With(new { NumOfGuest = 4 }) };
            // Both orders go in one request, and each one's NumOfGuest is checked separately.
            Assert.Equal(0, (int)_service.Put("api/orders/order_list", bulk)["code"]);
            Assert.Equal(3, Convert.ToInt32(Column("NumOfGuest", (string)a["ID"])));
            Assert.Equal(4, Convert.ToInt32(Column("NumOfGuest", (string)b["ID"])));

            // b has sequence seqA+1, so filtering on seqA has to return a and leave out b.
            var list = _service.Get($"api/orders?staff_id=1&seq_num={seqA:D3}")["data"];
            Assert.Contains((string)a["ID"], list.Select(x => (string)x["id"]));
            Assert.DoesNotContain((string)b["ID"], list.Select(x => (string)x["id"]));
        }

        /// <summary>
        /// Pays an order, voids it and reopens it, checking what each step clears.
        /// </summary>
        [Fact]
        public void VoidAndReopen_ResetTheOrderAndDropItsInvoices()
        {
            var id = NewId("o");
            // TotalAmt is given explicitly as 25.9 and includes the 3 tip, the 1 delivery fee and
            // the 2 surcharge.
            var order = Order(id).With(new { TipsAmt = 3m, DeliveryFee = 1m, TotalSurchargeAmt = 2m, TotalAmt = 25.9m });
            _service.Post("api/orders", order);
            Own(id);
            var paid = order.With(new { OrderStatus = 2, PaidAmt = 30m });
            // Payment posts the paid order and its invoice for 30 together, so an invoice row
            // exists before the void.
            Assert.Equal(0, (int)_service.Post("api/invoices", new { Order = paid, Invoices = new[] { Invoice(NewId("i"), order, 30m) } })["code"]);

            // Voiding sets the status to 3, keeps the given VoidedBy and VoidReasonId, and deletes
            // the order's invoices.
            Assert.Equal(0, (int)_service.Put($"api/orders/{id}/void", paid.With(new { VoidedBy = 1, VoidReasonId = 1 }))["code"]);
            Assert.Equal(3, Convert.ToInt32(Column("OrderStatus", id)));
            Assert.Equal(1, Convert.ToInt32(Column("VoidedBy", id)));
            Assert.Equal(1, Convert.ToInt32(Column("VoidReasonId", id)));
            Assert.Equal(0, Count("SELECT COUNT(*) FROM invoice WHERE OrderID = @p0", id));

            // Reopen takes no body; the order's stored values decide the result.
            Assert.Equal(0, (int)_service.Put($"api/orders/{id}/reopen", null)["code"]);
            Assert.Equal(1, Convert.ToInt32(Column("OrderStatus", id)));
            Assert.Null(Column("VoidedBy", id));
            Assert.Equal(0m, Convert.ToDecimal(Column("PaidAmt", id)));
            Assert.Equal(0m, Convert.ToDecimal(Column("TipsAmt", id)));
            // Reopening takes the surcharge, the tip and the delivery fee off the total.
            Assert.Equal(19.9m, Convert.ToDecimal(Column("TotalAmt", id)));
            Assert.Equal(0m, Convert.ToDecimal(Column("DeliveryFee", id)));
            Assert.Equal(0m, Convert.ToDecimal(Column("TotalSurchargeAmt", id)));
        }

        /// <summary>
        /// Seats two orders at tables T3 and T4, then combines the T4 order into the T3 order.
        /// </summary>
        [Fact]
        public void Combine_MarksChildrenCombinedAndMovesTheirTables()
        {
            string parent = NewId("o"), child = NewId("o");
            foreach (var (id, table) in new[] { (parent, "T3"), (child, "T4") })
            {
                var seat = new
                {
                    Order = Order(id, table: table),
                    Mapper = new { CompanyID = "c1", BranchID = "b1", TableId = table, OrderId = id, TableType = "Square", SeatTime = "2026-01-01T12:00:00", StaffId = 1, PartySize = 2, TableStatus = 4 }
                };
                // Seating through the floor endpoint creates both the order and its table mapper
                // row.
                Assert.Equal(0, (int)_service.Post("api/floor-section/table/seat", seat)["code"]);
            }
            // The finally block frees T3 and T4 even when an assertion fails, so later seatings of
            // these tables do not collide.
            try
            {
                var noInvoice = _service.Get("api/orders/noinvoice")["data"].Select(x => (string)x["id"]).ToList();
                Assert.Contains(parent, noInvoice);
                Assert.Contains(child, noInvoice);
                // The terminal must hold the parent order (and no child).
                _service.Patch("api/coordinate/release/order");
                // After the release no order is held, so the combine is refused.
                Assert.Equal("Atleast one order is still in use", (string)_service.Patch($"api/orders/combine/{parent}", new { OrderIDs = new[] { child }, CombineBy = 1 })["message"]);
                Own(parent);
                // One unknown id rejects the whole request: the child is still open afterwards.
                Assert.Equal("Invalid parameter!", (string)_service.Patch($"api/orders/combine/{parent}", new { OrderIDs = new[] { child, "no-such-order" }, CombineBy = 1 })["message"]);
                Assert.Equal(1, Convert.ToInt32(Column("OrderStatus", child)));

                Assert.Equal(0, (int)_service.Patch($"api/orders/combine/{parent}", new { OrderIDs = new[] { child }, CombineBy = 2 })["code"]);

                // The combined child gets status 5, with VoidedBy taken from CombineBy and a
                // VoidReasonId of -1.
                Assert.Equal(5, Convert.ToInt32(Column("OrderStatus", child)));
                Assert.Equal(2, Convert.ToInt32(Column("VoidedBy", child)));
                Assert.Equal(-1, Convert.ToInt32(Column("VoidReasonId", child)));
                // The child's table now maps to the parent order.
                Assert.Equal(parent, _service.Scalar("SELECT OrderId FROM mapper__floor_table__order WHERE TableId = 'T4'"));
                Assert.Equal(1, Convert.ToInt32(Column("OrderStatus", parent)));
            }
            finally
            {
                _service.Execute("DELETE FROM mapper__floor_table__order WHERE TableId IN ('T3', 'T4')");
            }
        }

        [Fact]
        public void TipsPrintCountScheduleAndOnlineStatus()
        {
            var id = NewId("o");
            // OrderTypeID 3 with a ToGoTime gives a pickup time that the schedule checks below
            // depend on.
            _service.Post("api/orders", Order(id).With(new { OrderTypeID = 3, ToGoTime = "2030-01-01T10:00:00" }));
            Own(id);

            // Tips move the total by their difference.
            Assert.Equal(0, (int)_service.Patch($"api/orders/update-tips/{id}", 2.5m)["code"]);
            // 20.9 + 2.5 = 23.4.
            Assert.Equal(23.4m, Convert.ToDecimal(Column("TotalAmt", id)));
            _service.Patch($"api/orders/update-tips/{id}", 1m);
            Assert.Equal(1m, Convert.ToDecimal(Column("TipsAmt", id)));
            // Changing the tip from 2.5 to 1 adds the difference: 23.4 + (1 − 2.5) = 21.9.
            Assert.Equal(21.9m, Convert.ToDecimal(Column("TotalAmt", id)));

            // Each call returns the new print count; an unknown order returns 0 in place of an
            // error.
            Assert.Equal(1, (int)_service.Patch($"api/orders/print/{id}")["data"]);
            Assert.Equal(2, (int)_service.Patch($"api/orders/print/{id}")["data"]);
            Assert.Equal(0, (int)_service.Patch("api/orders/print/no-such-order")["data"]);

            // Moving the pickup time moves the send time by as much.
            _service.Post("api/orders/schedule-send", new { OrderID = id, SendTime = "2030-01-01T09:45:00" });
            Assert.Equal(0, (int)_service.Put("api/orders/update-schedule-send", new { OrderID = id, SendTime = "2030-01-01T11:00:00" })["code"]);
            // Moving the pickup by one hour, from 10:00 to 11:00, moves 09:45 to 10:45.
            Assert.Equal(new DateTime(2030, 1, 1, 10, 45, 0), _service.Scalar("SELECT SendTime FROM scheduled_order WHERE OrderID = @p0", id));
            Assert.Equal(new DateTime(2030, 1, 1, 11, 0, 0), Column("ToGoTime", id));
            Assert.Equal("Order not scheduled for send", (string)_service.Put("api/orders/update-schedule-send", new { OrderID = "no-such-order", SendTime = "2030-01-01T11:00:00" })["message"]);

            // An online order gets its number when it goes from New to InProgress.
            var online = NewId("on");
            // A New online order is stored without a number, so the returned number is "0".
            Assert.Equal("0", (string)_service.Post("api/orders", Order(online, orderType: 2).With(new { IsOnlineOrder = true, OnlineOrderStatus = "New" }))["data"]);
            Assert.Equal("Status missing", (string)_service.Post($"api/orders/online-status/{online}", new { Duration = 15 })["message"]);
            var number = (string)_service.Post($"api/orders/online-status/{online}", new { Status = "InProgress", Duration = 15 })["data"];
            Assert.Equal("InProgress", Column("OnlineOrderStatus", online));
            Assert.Equal(number, Column("OrderNum", online));
            // The Terminal column holds "1" here, not the pos1 header value.
            Assert.Equal("1", Column("Terminal", online));
            Assert.Contains(online, _service.Get("api/orders/online")["data"]["list"].Select(x => (string)x["id"]));
        }

        /// <summary>
        /// Rejected requests must return their message and leave the stored order unchanged.
        /// </summary>
        [Fact]
        public void Mistakes_AreAnsweredAndChangeNothing()
        {
            var id = NewId("o");
            var order = Order(id);
            Assert.Equal("Invalid Staff", (string)_service.Post("api/orders", order.With(new { CreatedBy = 0 }))["message"]);
            // The clone is changed, so order itself keeps a valid second detail line for the later
            // posts.
            var noItem = (JObject)order.DeepClone();
            noItem["DetailsList"][1]["MenuItemID"] = 0;
            Assert.Equal("Invalid MenuItemID", (string)_service.Post("api/orders", noItem)["message"]);
            Assert.Equal("Cannot create online order of non-new status", (string)_service.Post("api/orders", order.With(new { IsOnlineOrder = true, OnlineOrderStatus = "Completed" }))["message"]);
            // None of the three rejected creates stored a row.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM `order` WHERE ID = @p0", id));

            _service.Post("api/orders", order);
            // Posting the same id a second time returns code -500.
            Assert.Equal(-500, (int)_service.Post("api/orders", order)["code"]);

            // Changes need the order to be held by this terminal.
            _service.Patch("api/coordinate/release/order");
            const string notOwned = "Order must be owned before updating";
            Assert.Equal(notOwned, (string)_service.Put($"api/orders/{id}", order.With(new { NumOfGuest = 9 }))["message"]);
            Assert.Equal(notOwned, (string)_service.Put($"api/orders/{id}/void", order)["message"]);
            Assert.Equal(notOwned, (string)_service.Put($"api/orders/{id}/reopen", null)["message"]);
            Assert.Equal(notOwned, (string)_service.Patch($"api/orders/update-tips/{id}", 5m)["message"]);
            // 2 is the NumOfGuest of the default order, so none of the four refused calls wrote
            // anything.
            Assert.Equal(2, Convert.ToInt32(Column("NumOfGuest", id)));
            Assert.Equal(1, Convert.ToInt32(Column("OrderStatus", id)));

            Own(id);
            // The bulk endpoint validates staff like the create endpoint does.
            Assert.Equal("Invalid Staff", (string)_service.Put("api/orders/order_list", new[] { order.With(new { CreatedBy = 0 }) })["message"]);
            // Setting status 2 closes the order; the response is not checked.
            _service.Put($"api/orders/{id}", order.With(new { OrderStatus = 2 }));
            Assert.Equal("Closed orders cannot be modified", (string)_service.Put($"api/orders/{id}", order.With(new { NumOfGuest = 9 }))["message"]);
            // A closed order is refused by both update paths, each with its own message.
            Assert.Equal("Illegal Operation", (string)_service.Put("api/orders/order_list", new[] { order.With(new { NumOfGuest = 9 }) })["message"]);
            Assert.Equal(2, Convert.ToInt32(Column("NumOfGuest", id)));
        }
    }
}
