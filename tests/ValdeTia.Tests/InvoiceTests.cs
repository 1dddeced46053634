/*
 * Integration tests that drive the running service over HTTP through the shared ServiceFixture and
 * then check the effect directly in its database with scalar SQL queries. Each test first creates
 * an order and takes ownership of it for this terminal through NewOwnedOrder. The last test shows
 * that invoice and payment calls are refused once ownership is released. The tests post invoices,
 * change and remove payment lines, and compare the stored amounts in the invoice, order and
 * mapper__invoice__payment_type tables with expected figures. Fresh ids from NewId keep the rows
 * of different tests apart on the shared database.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static ValdeTia.Tests.TestOrders;

namespace ValdeTia.Tests
{
    /// <summary>
    /// Invoices and payments through api/invoices (create, list, update, close deposit,
    /// void, print count, add and update payment) and api/payment.
    /// </summary>
    [Collection("service")]
    public class InvoiceTests
    {
        /// <summary>
        /// Service and database shared through the "service" collection, injected by xUnit. Every
        /// HTTP call and SQL check below goes through it.
        /// </summary>
        private readonly ServiceFixture _service;

        public InvoiceTests(ServiceFixture service)
        {
            _service = service;
        }

        private decimal Amount(string table, string column, string id) => Convert.ToDecimal(_service.Scalar($"SELECT {column} FROM `{table}` WHERE ID = @p0", id));
        /// <summary>
        /// Runs a single-value query such as COUNT(*) and widens the result to long. The args are
        /// handed to Scalar as the query's parameters.
        /// </summary>
        private long Count(string sql, params object[] args) => Convert.ToInt64(_service.Scalar(sql, args));

        /// <summary>An open order held by this terminal.</summary>
        private JObject NewOwnedOrder()
        {
            var order = Order(NewId("o"));
            _service.Post("api/orders", order);
            // Taking ownership is required before invoices can be changed. Without it the service
            // answers "Order must be owned before updating", as the last test checks.
            _service.Patch($"api/coordinate/takeown/order/{order["ID"]}");
            return order;
        }

        [Fact]
        public void Invoice_PaysTheOrder()
        {
            var order = NewOwnedOrder();
            var id = (string)order["ID"];
            var invoiceId = NewId("i");

            // The order goes in with status 2 and 25 paid, together with one invoice of 25. The
            // response's data is the order number.
            var res = _service.Post("api/invoices", new { Order = order.With(new { OrderStatus = 2, PaidAmt = 25m, ChangeAmt = 4.1m }), Invoices = new[] { Invoice(invoiceId, order, 25m) } });

            var orderNum = (string)_service.Scalar("SELECT OrderNum FROM `order` WHERE ID = @p0", id);
            Assert.Equal(orderNum, (string)res["data"]);
            Assert.Equal(2, Convert.ToInt32(_service.Scalar("SELECT OrderStatus FROM `order` WHERE ID = @p0", id)));
            Assert.Equal(25m, Amount("order", "PaidAmt", id));
            var invoice = _service.Get($"api/invoices?order_id={id}")["data"].Single();
            Assert.Equal(orderNum, (string)invoice["invoiceNum"]);
            // The detail lines come from the Invoice helper, which builds two of them here.
            Assert.Equal(2, invoice["detailsList"].Count());
            Assert.Equal(25m, (decimal)invoice["paymentList"].Single()["paidAmt"]);
            var withPayment = _service.Get($"api/orders/payment/{id}")["data"];
            // The order's payment view counts the one invoice just stored.
            Assert.Equal(1, (int)withPayment["invoiceCount"]);

            // The print endpoint answers with the print count, which is 1 after the first print.
            Assert.Equal(1, (int)_service.Patch($"api/invoices/print/{invoiceId}")["data"]);
            // A code of 0 means success in every call checked in these tests.
            Assert.Equal(0, (int)_service.Put($"api/invoices/{invoiceId}", Invoice(invoiceId, order, 25m).With(new { Note = "window seat" }))["code"]);
            // Read at once: the sync timer sends and deletes pending rows every 30 seconds.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM sync_records WHERE DataID = @p0 AND DataType = 'INVOICE' AND Action = 'UPDATE'", invoiceId));
            // The update really rewrote the stored invoice row, not just the sync record.
            Assert.Equal("window seat", _service.Scalar("SELECT Note FROM invoice WHERE ID = @p0", invoiceId));

            // api/payment stores a payment line on the invoice and removes it by its mapper id.
            var paymentId = NewId("p");
            // A second payment line on the same invoice gives two mapper rows: the one stored with
            // the invoice and this one.
            Assert.Equal(0, (int)_service.Post("api/payment", Payment(paymentId, invoiceId, 1, 1m, 1m))["code"]);
            Assert.Equal(2, Count("SELECT COUNT(*) FROM mapper__invoice__payment_type WHERE InvoiceID = @p0", invoiceId));
            Assert.Equal(0, (int)_service.Get($"api/payment/remove?invoiceID={invoiceId}&mapperID={paymentId}")["code"]);
            // Removing the same mapper id a second time fails with a nonzero code because the line
            // is already gone. The count below confirms that only one line was removed.
            Assert.NotEqual(0, (int)_service.Get($"api/payment/remove?invoiceID={invoiceId}&mapperID={paymentId}")["code"]);
            Assert.Equal(1, Count("SELECT COUNT(*) FROM mapper__invoice__payment_type WHERE InvoiceID = @p0", invoiceId));

            // The delete route takes the order id, not the invoice id, and leaves no invoice for
            // that order.
            Assert.Equal(0, (int)_service.Delete($"api/invoices/{id}")["code"]);
            Assert.Equal(0, Count("SELECT COUNT(*) FROM invoice WHERE OrderID = @p0", id));
        }

        [Fact]
        public void Split_SharesTheOrderNumber_AndResendingReplacesTheInvoices()
        {
            var order = NewOwnedOrder();
            var id = (string)order["ID"];
            string first = NewId("i"), second = NewId("i");

            // Two invoices for one order. The assertions below show that they receive split
            // indexes 1 and 2.
            _service.Post("api/invoices", new { Order = order, Invoices = new[] { Invoice(first, order, 10.45m, 3, 1, 2), Invoice(second, order, 0m, 1, 2, 2) } });

            var orderNum = (string)_service.Scalar("SELECT OrderNum FROM `order` WHERE ID = @p0", id);
            var invoices = _service.Get($"api/invoices?order_id={id}")["data"];
            // Split invoices carry the order's number rather than numbers of their own.
            Assert.Equal(new[] { orderNum, orderNum }, invoices.Select(x => (string)x["invoiceNum"]));
            // The indexes are sorted before comparing, because the list's order is not asserted.
            Assert.Equal(new[] { 1, 2 }, invoices.Select(x => (int)x["splitIndex"]).OrderBy(x => x));

            // Sent again with the second invoice paid and the first left out: the first is deleted.
            _service.Post("api/invoices", new { Order = order, Invoices = new[] { Invoice(second, order, 10.45m, 1, 2, 2) } });
            Assert.Equal(new[] { second }, _service.Get($"api/invoices?order_id={id}")["data"].Select(x => (string)x["id"]));
            Assert.Equal(10.45m, Amount("invoice", "PaidAmt", second));
            // The resent invoice has exactly one payment row, so resending does not add to the
            // rows it had before.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM mapper__invoice__payment_type WHERE InvoiceID = @p0", second));
        }

        [Fact]
        public void Payments_AddUpdateAndCloseDeposit()
        {
            var order = NewOwnedOrder();
            var id = (string)order["ID"];
            var invoiceId = NewId("i");
            // An invoice of 10 to which the payments below are added.
            _service.Post("api/invoices", new { Order = order, Invoices = new[] { Invoice(invoiceId, order, 10m) } });

            // Adding: paid and tips add up, the total grows by the smaller of order and paid amount.
            Assert.Equal(0, (int)_service.Post($"api/invoices/add-payment/{invoiceId}", Payment($"{invoiceId}-2", invoiceId, 3, 10.9m, 12m, 1m))["code"]);
            // Worked figures: invoice paid 10 + 12 = 22 and tips 0 + 1 = 1. The total grows by
            // min(10.9, 12) = 10.9, so 31.8 implies a starting total of 20.9.
            Assert.Equal(22m, Amount("invoice", "PaidAmt", invoiceId));
            Assert.Equal(1m, Amount("invoice", "TipsAmt", invoiceId));
            Assert.Equal(31.8m, Amount("invoice", "TotalAmt", invoiceId));
            // The order's paid amount is 12, the added payment's paid amount, not the invoice's
            // 22.
            Assert.Equal(12m, Amount("order", "PaidAmt", id));

            // Updating moves the amounts by the differences; a payment with nothing paid goes.
            Assert.Equal(0, (int)_service.Patch($"api/invoices/update-payment/{invoiceId}", Payment($"{invoiceId}-2", invoiceId, 3, 10.9m, 13m, 2m))["code"]);
            // The same payment id goes from 12 paid and 1 tip to 13 and 2. Invoice paid becomes 22
            // + 1 = 23, tips 1 + 1 = 2, and the total 31.8 + 1 = 32.8.
            Assert.Equal(23m, Amount("invoice", "PaidAmt", invoiceId));
            Assert.Equal(2m, Amount("invoice", "TipsAmt", invoiceId));
            Assert.Equal(32.8m, Amount("invoice", "TotalAmt", invoiceId));
            Assert.Equal(2m, Amount("order", "TipsAmt", id));
            // A paid amount changed without the tip moves the order's paid amount as well.
            Assert.Equal(0, (int)_service.Patch($"api/invoices/update-payment/{invoiceId}", Payment($"{invoiceId}-2", invoiceId, 3, 10.9m, 15m, 2m))["code"]);
            // Paid goes from 13 to 15 with the tip held at 2, and the order's paid amount follows
            // to 15.
            Assert.Equal(15m, Amount("order", "PaidAmt", id));
            _service.Patch($"api/invoices/update-payment/{invoiceId}", Payment($"{invoiceId}-p", invoiceId, 1, 20.9m, 0m));
            // The zero-paid line with id -p was not kept; only the -2 line remains.
            Assert.Equal(new[] { $"{invoiceId}-2" }, _service.Get($"api/invoices?order_id={id}")["data"].Single()["paymentList"].Select(x => (string)x["id"]));

            // Closing a deposit invoice adds the new payments and closes the order.
            var deposit = Invoice(invoiceId, order, 20.9m).With(new { PaidAmt = 33m, ChangeAmt = 1.5m });
            deposit["PaymentList"] = new JArray(Payment($"{invoiceId}-d", invoiceId, 1, 20.9m, 10m));
            // The deposit invoice carries paid 33, change 1.5 and one new payment line -d.
            Assert.Equal(0, (int)_service.Put($"api/invoices/{invoiceId}/close-deposit-invoice", deposit)["code"]);
            // Two lines remain after closing: the earlier -2 and the new -d.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM mapper__invoice__payment_type WHERE InvoiceID = @p0", invoiceId));
            Assert.Equal(2, Convert.ToInt32(_service.Scalar("SELECT OrderStatus FROM `order` WHERE ID = @p0", id)));
            // The order takes its paid and change amounts from the deposit invoice's fields.
            Assert.Equal(33m, Amount("order", "PaidAmt", id));
            Assert.Equal(1.5m, Amount("order", "ChangeAmt", id));
        }

        [Fact]
        public void Mistakes_AreAnsweredAndChangeNothing()
        {
            var order = NewOwnedOrder();
            var id = (string)order["ID"];
            var invoiceId = NewId("i");

            // A staff id of 0 in CreatedBy is refused before anything is stored.
            Assert.Equal("Invalid Staff", (string)_service.Post("api/invoices", new { Order = order.With(new { CreatedBy = 0 }), Invoices = new[] { Invoice(invoiceId, order, 25m) } })["message"]);
            Assert.Equal("Cake Order must have CustomerID", (string)_service.Post("api/invoices", new { Order = order.With(new { IsCakeOrder = true }), Invoices = new[] { Invoice(invoiceId, order, 25m) } })["message"]);
            Assert.Equal("Invoice not found!", (string)_service.Post("api/invoices/add-payment/no-such-invoice", Payment(NewId("p"), "no-such-invoice", 1, 1m, 1m))["message"]);
            Assert.Equal("Invoice not found!", (string)_service.Put("api/invoices/no-such-invoice", Invoice("no-such-invoice", order, 1m))["message"]);
            // None of the four refused calls above left an invoice for the order.
            Assert.Equal(0, Count("SELECT COUNT(*) FROM invoice WHERE OrderID = @p0", id));

            _service.Post("api/invoices", new { Order = order, Invoices = new[] { Invoice(invoiceId, order, 10m) } });
            // An update naming an unknown payment id is refused.
            Assert.Equal("Payment not found!", (string)_service.Patch($"api/invoices/update-payment/{invoiceId}", Payment("no-such-payment", invoiceId, 1, 1m, 1m))["message"]);
            // Releasing the terminal's ownership makes the next three calls fail the ownership
            // check.
            _service.Patch("api/coordinate/release/order");
            const string notOwned = "Order must be owned before updating";
            Assert.Equal(notOwned, (string)_service.Post("api/invoices", new { Order = order, Invoices = new[] { Invoice(invoiceId, order, 25m) } })["message"]);
            Assert.Equal(notOwned, (string)_service.Post($"api/invoices/add-payment/{invoiceId}", Payment(NewId("p"), invoiceId, 1, 1m, 1m))["message"]);
            Assert.Equal(notOwned, (string)_service.Delete($"api/invoices/{id}")["message"]);
            // The refused add-payment left the invoice's paid amount at its first value of 10.
            Assert.Equal(10m, Amount("invoice", "PaidAmt", invoiceId));
        }
    }
}
