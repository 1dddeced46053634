/*
 * Drives the floor section endpoints through seating, reseating, checking and clearing orders, and
 * reads the database for each table's status. Every test adds its own tables with fresh ids, so
 * the floor keeps growing but no two tests share a table. The first test also listens for the UDP
 * broadcast that announces a change. The second traces how a table's status follows the orders
 * still on it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// api/floor-section floors and tables, seat, reseat, check and clear, each change
    /// announced by the UDP broadcast FLOOR_PLAN_UPDATE.
    /// </summary>
    [Collection("service")]
    public class FloorSectionTests
    {
        private readonly ServiceFixture _service;

        public FloorSectionTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// Sends back the floor's current tables with new ones appended and returns the new ids.
        /// Each new table gets a "J" id of eight hex digits. Resending the existing tables keeps
        /// them in the list being saved.
        /// </summary>
        private string[] AddTables(int count)
        {
            var floor = _service.Get("api/floor-section/F1")["data"];
            var tables = floor["tableList"].Select(t => (object)new { Id = (string)t["id"], Name = (string)t["name"], SectionId = "F1",
                TableTypeId = (string)t["tableTypeId"], X = (double)t["x"], Y = (double)t["y"], Seats = (int)t["seats"] }).ToList();
            var ids = Enumerable.Range(0, count).Select(i => "J" + Guid.NewGuid().ToString("N").Substring(0, 8)).ToArray();
            tables.AddRange(ids.Select(id => new { Id = id, Name = id, SectionId = "F1", TableTypeId = "TT1", X = 0d, Y = 0d, Seats = 4 }));
            Assert.Equal(0, (int)_service.Put("api/floor-section/F1", new { Id = "F1", TableList = tables })["code"]);
            return ids;
        }

        /// <summary>
        /// Posts a dine-in order and its table mapping together, seated with two guests. The order
        /// id comes back through out so later calls can refer to it.
        /// </summary>
        private JObject Seat(string table, DateTime seatTime, out string order)
        {
            order = Guid.NewGuid().ToString();
            return _service.Post("api/floor-section/table/seat", new
            {
                Order = new { ID = order, CompanyID = "c1", BranchID = "b1", OrderTypeID = 5, OrderStatus = 1, NumOfGuest = 2, CreatedBy = 1,
                    CheckInTime = seatTime, Terminal = "1", TableID = table, TableName = table },
                Mapper = new { CompanyID = "c1", BranchID = "b1", TableId = table, OrderId = order, SeatTime = seatTime, PartySize = 2, TableStatus = 2 }
            });
        }

        private int Status(string table) => Convert.ToInt32(_service.Scalar("SELECT TableStatus FROM floor_section_table WHERE Id = @p0", table));

        /// <summary>
        /// Null once no order is left on the table.
        /// </summary>
        private object SeatTime(string table) => _service.Scalar("SELECT SeatTime FROM floor_section_table WHERE Id = @p0", table);

        [Fact]
        public void Tables_SeatReseatCheckAndClear_WithBroadcast()
        {
            Assert.Contains("F1", ((JArray)_service.Get("api/floor-section")["data"]).Select(x => (string)x["id"]));
            Assert.Equal("TT1", (string)_service.Get("api/floor-section/table-type")["data"][0]["id"]);
            var t = AddTables(2);
            Assert.Equal(2, ((JArray)_service.Get("api/floor-section/tables")["data"]).Count(x => t.Contains((string)x["id"])));

            using (var udp = new UdpClient())
            {
                // Address reuse lets the bind to port 5555 succeed next to other listeners. The
                // socket is bound before seating, so the broadcast is not missed, and the 5-second
                // timeout makes Receive throw rather than hang.
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Any, 5555));
                udp.Client.ReceiveTimeout = 5000;
                Assert.Equal(0, (int)Seat(t[0], DateTime.Now, out var order)["code"]);
                var from = new IPEndPoint(IPAddress.Any, 0);
                Assert.StartsWith("FLOOR_PLAN_UPDATE%%", Encoding.UTF8.GetString(udp.Receive(ref from)));
                Assert.Equal((int)TableStatus.Seated, Status(t[0]));
                Assert.Equal(order, (string)_service.Get($"api/floor-section/table/{t[0]}")["data"]["orderList"][0]["orderId"]);

                // The reseat frees the first table, seats the second and rewrites the order's
                // table id.
                Assert.Equal(0, (int)Patch($"api/floor-section/order/{order}/reseat/{t[1]}")["code"]);
                Assert.Equal((int)TableStatus.Available, Status(t[0]));
                Assert.Equal((int)TableStatus.Seated, Status(t[1]));
                Assert.Equal(t[1], (string)_service.Scalar("SELECT TableID FROM `order` WHERE ID = @p0", order));

                Assert.Equal(0, (int)Patch($"api/floor-section/order/check/{order}")["code"]);
                Assert.Equal((int)TableStatus.Check, Status(t[1]));
                Assert.Equal(0, (int)Patch($"api/floor-section/table/order/clear/{order}")["code"]);
                Assert.Equal((int)TableStatus.Available, Status(t[1]));
                // Clearing the order also removes its table mapping.
                Assert.Equal(0L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM mapper__floor_table__order WHERE OrderId = @p0", order)));
            }

            // Seating at an unknown table fails and must not leave the order behind.
            Assert.Equal("Table not found", (string)Seat("no-such-table", DateTime.Now, out var lost)["message"]);
            Assert.Equal(0L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM `order` WHERE ID = @p0", lost)));
            Assert.Equal("Table not found", (string)Patch("api/floor-section/table/clear/no-such-table")["message"]);
        }

        /// <summary>
        /// Sends a PATCH with no body.
        /// </summary>
        private JObject Patch(string path) => _service.Send(new System.Net.Http.HttpMethod("PATCH"), path, null);

        [Fact]
        public void TableStatus_FollowsTheOrdersLeftOnTheTable()
        {
            var t = AddTables(2);
            var first = DateTime.Now.AddMinutes(-30);
            Seat(t[0], first, out var a);
            Seat(t[0], DateTime.Now, out var b);
            // Two orders on one table give it the multiple status. Its seat time stays that of the
            // first order, 30 minutes before the second.
            Assert.Equal((int)TableStatus.Multiple, Status(t[0]));
            Assert.Equal(first.ToString("yyyy-MM-dd HH:mm:ss"), Convert.ToDateTime(SeatTime(t[0])).ToString("yyyy-MM-dd HH:mm:ss"));

            // On a shared table a check marks only that order.
            Patch($"api/floor-section/order/check/{a}");
            Assert.Equal((int)TableStatus.Multiple, Status(t[0]));
            Assert.Equal(3, Convert.ToInt32(_service.Scalar("SELECT TableStatus FROM mapper__floor_table__order WHERE OrderId = @p0", a)));

            // Moving one order off leaves the table with the other order's status.
            Patch($"api/floor-section/order/{b}/reseat/{t[1]}");
            // Once b moves, the table shows a's checked status.
            Assert.Equal((int)TableStatus.Check, Status(t[0]));
            Assert.Equal((int)TableStatus.Seated, Status(t[1]));

            // A table with an order left is not cleared; the last order's clear frees it.
            Patch($"api/floor-section/table/clear/{t[0]}");
            // Clearing the table changes nothing while order a remains on it.
            Assert.Equal((int)TableStatus.Check, Status(t[0]));
            Patch($"api/floor-section/table/order/clear/{a}");
            Assert.Equal((int)TableStatus.Available, Status(t[0]));
            // Clearing the last order frees the table and empties its seat time.
            Assert.Null(SeatTime(t[0]));
        }
    }
}
