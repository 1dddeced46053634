/*
 * Seeds one day of sales once and checks three endpoint groups against hand-summed totals: the
 * close-out run, the close-out summary with its terminal and staff filters, and the daily summary.
 * The seed is two paid orders, a voided order, a cash payout and a card refund, each an hour
 * apart. Every figure asserted below is a sum of those amounts.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// api/close-out (run, summary, last time) and api/pos-daily-summary, on sales of one
    /// day of their own: a cash order (staff 1, terminal 1), a card order (staff 2, terminal 2),
    /// a voided order, a cash payout and a card refund.
    /// </summary>
    [Collection("service")]
    public class CloseOutTests
    {
        /// <summary>
        /// The fixed day gives these sales a day of their own, so the summaries see only them.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2032, 2, 2);
        private static bool _seeded;
        private readonly ServiceFixture _service;

        public CloseOutTests(ServiceFixture service)
        {
            _service = service;
            // xUnit builds a new instance for each test, so the static flag limits seeding to the
            // first one.
            if (_seeded) { return; }
            _seeded = true;
            CreditCardTransactionTests.PaidOrder(service, Day.AddHours(12), 1, 3, 2, 20m, 2m, 3m);
            CreditCardTransactionTests.PaidOrder(service, Day.AddHours(13), 2, 5, 2, 40m, 4m, 5m, "VISA", "10.72.0.1", "2");
            // Order status 3 with a total of 10 is the voided order the summaries count.
            service.Post("api/invoices", new
            {
                Order = new { ID = Guid.NewGuid().ToString(), CompanyID = "c1", BranchID = "b1", OrderTypeID = 3, OrderStatus = 3, CreatedBy = 1,
                    CheckInTime = Day.AddHours(14), Terminal = "1", SubtotalAmt = 10m, TotalAmt = 10m }
            });
            service.Post("api/payout", new { CompanyID = "c1", BranchID = "b1", PayoutBy = 1, PayoutTime = Day.AddHours(15), PaymentTypeID = 1,
                PayoutCategoryID = 1, Amount = 7m, Terminal = "1" });
            // The refund of 6 goes through its own endpoint with no order.
            service.Put("api/credit-card-transactions/refund",
                CreditCardTransactionTests.Card(Guid.NewGuid().ToString(), null, null, Day.AddHours(16), 6m, 0m, "VISA", "10.72.0.1", 4));
        }

        /// <summary>
        /// Every summary spans the whole seeded day; filter appends terminal or staff parameters.
        /// </summary>
        private JToken Summary(string filter = "") =>
            _service.Get($"api/close-out?branch_id=b1&start=2032-02-02T00:00:00&end=2032-02-02T23:59:59&closeout_by=Alice{filter}")["data"];

        [Fact]
        public void CloseOut_RunMovesTheLastTimeAndQueuesOneHistoryPerTerminal()
        {
            // A random hour on a recent date makes the time differ between runs, so a value left
            // by an earlier run cannot satisfy the asserts.
            var to = DateTime.Now.AddMinutes(-new Random().Next(1, 1000)).Date.AddHours(new Random().Next(1, 23));
            Assert.Equal(0, (int)_service.Post("api/close-out", new { BranchID = "b1", To = to, CloseOutBy = "Alice" })["code"]);

            Assert.Equal(to, (DateTime)_service.Get("api/close-out/time")["data"]);
            Assert.Equal(to, Convert.ToDateTime(_service.Scalar("SELECT LastCloseOutTime FROM close_out_time")));
            var terminals = Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM terminal"));
            // The sync queue must hold one history row more than the terminal table has rows. Rows
            // are matched by the close-out time written into their JSON.
            Assert.Equal(terminals + 1, Convert.ToInt64(_service.Scalar(
                "SELECT COUNT(*) FROM sync_data WHERE Action = 'CREATE_CLOSE_OUT_HISTORY' AND Data LIKE @p0", $"%\"CloseOutTime\":\"{to:yyyy-MM-ddTHH:mm:ss}\"%")));

            var unknown = _service.Get("api/close-out?branch_id=nope&start=2032-02-02&end=2032-02-03&closeout_by=Alice");
            // An unknown branch answers -500.
            Assert.Equal(-500, (int)unknown["code"]);
        }

        [Fact]
        public void CloseOutSummary_SumsSalesCashCardsPayoutsAndRefunds()
        {
            var all = Summary();
            var top = all["closeOutSummary"];
            // Net sales are 20 + 40, tax is 2 + 4 and tips are 3 + 5, so total sales are 60 + 6 +
            // 8 = 74.
            Assert.Equal(60m, (decimal)top["netSales"]);
            Assert.Equal(6m, (decimal)top["tax"]);
            Assert.Equal(8m, (decimal)top["tips"]);
            Assert.Equal(74m, (decimal)top["totalSales"]);
            Assert.Equal(7m, (decimal)top["payout"]);
            Assert.Equal(6m, (decimal)top["refund"]);
            // The total takes the refund and the payout off total sales: 74 - 6 - 7 = 61.
            Assert.Equal(74m - 6m - 7m, (decimal)top["total"]);

            // Cash in counts the payment's amount plus its tip; the cash left takes off the payout.
            var cash = all["cashPaymentSummary"];
            Assert.Equal(1, (int)cash["count"]);
            Assert.Equal(28m, (decimal)cash["cashIn"]);
            Assert.Equal(25m, (decimal)cash["sale"]);
            // Cash left is the sale less the payout: 25 - 7 = 18.
            Assert.Equal(18m, (decimal)cash["cashRemain"]);

            var cards = all["creditCardPaymentSummary"];
            Assert.Equal("VISA", (string)cards["details"].Single()["name"]);
            // The card order's 40 plus its tip of 5 gives 45, and the refund shows as minus 6.
            Assert.Equal(45m, (decimal)cards["details"][0]["amount"]);
            Assert.Equal(5m, (decimal)cards["details"][0]["tips"]);
            Assert.Equal(-6m, (decimal)cards["totalRefund"]);
            Assert.Single(all["voidOrders"]);

            // A terminal keeps its own sales, payouts and refunds (PosName); a staff member only
            // what they created.
            var terminal1 = Summary("&terminal=1")["closeOutSummary"];
            // Terminal 1 holds only the cash sale of 25, but it also takes the payout and the
            // refund, leaving 12.
            Assert.Equal(25m, (decimal)terminal1["totalSales"]);
            Assert.Equal(25m - 6m - 7m, (decimal)terminal1["total"]);
            var staff2 = Summary("&staff_id=2");
            // Staff 2's card order totals 40 + 4 + 5 = 49, and the reply also gives the staff
            // member's name.
            Assert.Equal(49m, (decimal)staff2["closeOutSummary"]["total"]);
            Assert.Equal("Bob", (string)staff2["staff"]);
        }

        [Fact]
        public void DailySummary_CountsOrdersOrInvoicesOfOnePaymentType()
        {
            var orders = _service.Get("api/pos-daily-summary?date=2032-02-02")["data"];
            // Three orders in all: two closed and the voided one, whose 10 is the void amount.
            Assert.Equal(3, (int)orders["allOrderCount"]);
            Assert.Equal(2, (int)orders["closeOrderCount"]);
            Assert.Equal(1, (int)orders["voidOrderCount"]);
            Assert.Equal(74m, (decimal)orders["orderTotals"]);
            Assert.Equal(8m, (decimal)orders["tipsAmt"]);
            Assert.Equal(10m, (decimal)orders["voidAmt"]);

            // Filtering on payment type 1 leaves only the cash order of 25.
            var cash = _service.Get("api/pos-daily-summary?date=2032-02-02&paymentType=1")["data"];
            Assert.Equal(1, (int)cash["allOrderCount"]);
            Assert.Equal(25m, (decimal)cash["orderTotals"]);

            var rows = (JArray)_service.Get("api/pos-daily-summary/orders?date=2032-02-02")["data"];
            Assert.Equal(new[] { "Close", "Close", "voided" }, rows.Select(x => (string)x["status"]).OrderBy(x => x));
            Assert.Equal(new[] { "Alice", "Alice", "Bob" }, rows.Select(x => (string)x["server"]).OrderBy(x => x));
            var card = (JArray)_service.Get("api/pos-daily-summary/orders?date=2032-02-02&paymentType=3")["data"];
            // The card-only row lists 49 under payment type 3.
            Assert.Equal(49m, (decimal)card.Single()["paymentDetails"]["3"]);

            // Without a date the endpoint answers -500.
            Assert.Equal(-500, (int)_service.Get("api/pos-daily-summary")["code"]);
        }
    }
}
