/*
 * Exercises the gift-card order and invoice endpoints on the shared service and reads its database
 * directly to confirm what was stored. Helpers build an invoice of two card lines and payments of
 * a given type and amount. Every invoice gets a fresh id from NewId, so tests on the same database
 * never clash. The tests cover storing, the per-day list with its payment and status labels,
 * voiding, and how bad requests are answered.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;
using static ValdeTia.Tests.TestOrders;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Gift-card orders (api/card-orders) and invoices (api/card-invoices: get, list by
    /// day, create, void).
    /// </summary>
    [Collection("service")]
    public class CardTests
    {
        private readonly ServiceFixture _service;

        public CardTests(ServiceFixture service)
        {
            _service = service;
        }

        private long Count(string sql, params object[] args) => Convert.ToInt64(_service.Scalar(sql, args));

        /// <summary>
        /// The details sum to 75, matching subtotal and total, and the paid 80 less 75 gives the
        /// change of 5. Payments are passed in, so an invoice can have none, one or several.
        /// </summary>
        private static object CardInvoice(string id, string orderId, string time, string cashier, params object[] payments) => new
        {
            ID = id,
            CardOrderID = orderId,
            CompanyID = "c1",
            BranchID = "b1",
            AddedBy = 1,
            AddedByName = cashier,
            SubtotalAmt = 75m,
            TotalAmt = 75m,
            PaidAmt = 80m,
            ChangeAmt = 5m,
            InvoiceTime = time,
            Terminal = "1",
            LastModified = time,
            DetailsList = new[]
            {
                new { ID = id + "-a", CardInvoiceID = id, CardNum = "GC-1001", CardType = 1, TranType = 1, Qty = 1, Amt = 50m, TotalAmt = 50m },
                new { ID = id + "-b", CardInvoiceID = id, CardNum = "GC-1002", CardType = 1, TranType = 1, Qty = 1, Amt = 25m, TotalAmt = 25m }
            },
            PaymentList = payments
        };

        /// <summary>
        /// Amt and OrderAmt are set equal, and each payment gets a fresh id.
        /// </summary>
        private static object CardPayment(string invoiceId, int type, decimal amt) =>
            new { ID = NewId("cp"), CompanyID = "c1", CardInvoiceID = invoiceId, PaymentTypeID = type, Amt = amt, OrderAmt = amt };

        [Fact]
        public void CardOrderAndInvoice_AreStored()
        {
            string orderId = NewId("co"), invoiceId = NewId("ci");
            var order = new
            {
                ID = orderId, CompanyID = "c1", BranchID = "b1", Terminal = "1", OrderTime = "2026-02-01T10:00:00", SubtotalAmt = 75m, TotalAmt = 75m, AddedBy = 1,
                DetailsList = new[]
                {
                    new { ID = orderId + "-a", CardOrderID = orderId, CardNum = "GC-1001", CardType = 1, Qty = 1, Amt = 50m, TotalAmt = 50m },
                    new { ID = orderId + "-b", CardOrderID = orderId, CardNum = "GC-1002", CardType = 1, Qty = 1, Amt = 25m, TotalAmt = 25m }
                }
            };

            Assert.Equal(0, (int)_service.Post("api/card-orders", order)["code"]);
            // The invoice points at the order just posted and is paid by one type-1 payment of 80.
            Assert.Equal(0, (int)_service.Post("api/card-invoices", CardInvoice(invoiceId, orderId, "2026-02-01T10:01:00", "Alice", CardPayment(invoiceId, 1, 80m)))["code"]);

            Assert.Equal(2, Count("SELECT COUNT(*) FROM card_order_details WHERE CardOrderID = @p0", orderId));
            var invoice = _service.Get($"api/card-invoices/{invoiceId}")["data"];
            Assert.Equal(75m, (decimal)invoice["totalAmt"]);
            // Card numbers are sorted before comparing, so the reply's detail order does not
            // matter.
            Assert.Equal(new[] { "GC-1001", "GC-1002" }, invoice["detailsList"].Select(x => (string)x["cardNum"]).OrderBy(x => x));
            Assert.Equal(80m, (decimal)invoice["paymentList"].Single()["amt"]);
            Assert.Equal(2, Count("SELECT COUNT(*) FROM card_invoice_details WHERE CardInvoiceID = @p0", invoiceId));
        }

        [Fact]
        public void DayList_NamesPaymentAndStatus_AndVoidMarksTheInvoice()
        {
            string cash = NewId("ci"), multi = NewId("ci"), free = NewId("ci");
            // Three invoices are posted: one with a single cash payment, one with two payments of
            // different types and no cashier name, and one with no payment on the next day.
            _service.Post("api/card-invoices", CardInvoice(cash, "co-x", "2026-03-01T09:00:00", "Alice", CardPayment(cash, 1, 80m)));
            _service.Post("api/card-invoices", CardInvoice(multi, "co-x", "2026-03-01T18:00:00", null, CardPayment(multi, 1, 30m), CardPayment(multi, 3, 50m)));
            _service.Post("api/card-invoices", CardInvoice(free, "co-x", "2026-03-02T09:00:00", "Alice"));

            Assert.Equal(0, (int)_service.Delete($"api/card-invoices/{multi}", new { VoidBy = "Alice", VoidReason = "Wrong card" })["code"]);
            // Voiding again is harmless: the first reason stays.
            _service.Delete($"api/card-invoices/{multi}", new { VoidBy = "Bob", VoidReason = "Again" });

            // The day list also holds other tests' invoices, so only the three ids made here are
            // compared, and the next-day one must be absent.
            var day = _service.Get("api/card-invoices/dto?date=2026-03-01")["data"].ToDictionary(x => (string)x["invoiceID"]);
            Assert.Equal(new[] { cash, multi }.OrderBy(x => x), day.Keys.Where(k => k == cash || k == multi || k == free).OrderBy(x => x));
            Assert.Equal("Cash", (string)day[cash]["payment"]);
            Assert.Equal("Closed", (string)day[cash]["status"]);
            Assert.Equal("Alice", (string)day[cash]["cashierName"]);
            Assert.Equal("Multipayment", (string)day[multi]["payment"]);
            // A voided invoice's status joins "Void - " with the first reason.
            Assert.Equal("Void - Wrong card", (string)day[multi]["status"]);
            // With no cashier name, the list falls back to AddedBy, here 1.
            Assert.Equal("1", (string)day[multi]["cashierName"]);
            var next = _service.Get("api/card-invoices/dto?date=2026-03-02")["data"].Single(x => (string)x["invoiceID"] == free);
            Assert.Equal("Free", (string)next["payment"]);
            // VoidBy still holds the first voider, so the second void changed nothing.
            Assert.Equal("Alice", _service.Scalar("SELECT VoidBy FROM card_invoice WHERE ID = @p0", multi));
        }

        [Fact]
        public void Mistakes_AreAnsweredAndChangeNothing()
        {
            var id = NewId("ci");
            _service.Post("api/card-invoices", CardInvoice(id, "co-x", "2026-04-01T09:00:00", "Alice", CardPayment(id, 1, 80m)));

            // A blank reason is refused with HTTP 400.
            var noReason = _service.Delete($"api/card-invoices/{id}", new { VoidBy = "Alice", VoidReason = " " });
            Assert.Equal(400, (int)noReason["httpStatus"]);
            Assert.Equal("Invalid DTO", (string)noReason["message"]);
            // A void sent with no body is also a 400.
            Assert.Equal(400, (int)_service.Send(HttpMethod.Delete, $"api/card-invoices/{id}", null)["httpStatus"]);
            // Neither refused void marked the invoice.
            Assert.Equal(0, Convert.ToInt32(_service.Scalar("SELECT IsVoid FROM card_invoice WHERE ID = @p0", id)));

            // Posting the same id again fails with -500 and keeps the first cashier name.
            Assert.Equal(-500, (int)_service.Post("api/card-invoices", CardInvoice(id, "co-x", "2026-04-01T09:00:00", "Bob"))["code"]);
            Assert.Equal("Alice", _service.Scalar("SELECT AddedByName FROM card_invoice WHERE ID = @p0", id));
            // An unknown id answers with null data rather than an error code.
            Assert.Equal(JTokenType.Null, _service.Get("api/card-invoices/no-such-invoice")["data"].Type);
        }
    }
}
