/*
 * Stores a paid card order through api/invoices, adds a standalone refund, then calls the credit
 * card transaction routes in order: list by date, find by auth code, list open, adjust a tip, void
 * the sale and the refund, and close the batch for one terminal IP. After each change it reads
 * invoice, payment, order and transaction columns directly through the fixture's Scalar to check
 * what the service wrote. Card builds the JSON for one transaction. PaidOrder wraps a transaction
 * in an order, an invoice and one payment and posts them together.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// api/credit-card-transactions, on card payments stored through api/invoices.
    /// </summary>
    [Collection("service")]
    public class CreditCardTransactionTests
    {
        private readonly ServiceFixture _service;

        public CreditCardTransactionTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void CardTransactions_ListAdjustVoidRefundAndBatchClose()
        {
            // The list assertion below expects exactly this test's two rows on this day, so no
            // other test may store transactions on it.
            var time = new DateTime(2031, 3, 3, 12, 0, 0);
            // A random last part gives each run its own terminal IP, so batch-close-time and
            // batch-close see only this run's rows.
            var ip = "10.61.0." + new Random().Next(1, 250);
            // Staff 1, order type 5, status 3, subtotal 40, tax 4 and tip 2 give a total of 46.
            // The card carries a sale of 44 and a tip of 2.
            var sale = PaidOrder(_service, time, 1, 5, 3, 40m, 4m, 2m, "VISA", ip);
            // The refund has a new id, no invoice and no payment, a 6.00 amount, the same IP and
            // StatusID 4.
            var refund = Card(Guid.NewGuid().ToString(), null, null, time.AddMinutes(5), 6m, 0m, "MC", ip, 4);
            Assert.Equal(0, (int)_service.Put("api/credit-card-transactions/refund", refund)["code"]);

            var list = (JArray)_service.Get("api/credit-card-transactions?startDate=2031-03-03&endDate=")["data"];
            // Both sides are sorted because the route's order is not checked.
            Assert.Equal(new[] { sale.Card, (string)refund["Id"] }.OrderBy(x => x), list.Select(x => (string)x["id"]).OrderBy(x => x));
            // Card sets every auth code to AUTH- followed by the transaction id.
            Assert.Equal(sale.Card, (string)_service.Get($"api/credit-card-transactions/authcode?auth=AUTH-{sale.Card}")["data"]["id"]);
            Assert.Contains(sale.Card, ((JArray)_service.Get("api/credit-card-transactions/open")["data"]).Select(x => (string)x["id"]));

            // The tip goes from 2.00 to 5.00: invoice, payment and order all take the 3.00 difference.
            var tip = Card(sale.Card, sale.Invoice, sale.Payment, time, 44m, 5m, "VISA", ip, 1);
            // The tip body has a sale of 44 and a tip of 5, total 49. The invoice goes from 46 to
            // 46 + 3 = 49.
            Assert.Equal(0, (int)_service.Put("api/credit-card-transactions/adjust-tip", tip)["code"]);
            Assert.Equal(49m, Convert.ToDecimal(_service.Scalar("SELECT PaidAmt FROM invoice WHERE ID = @p0", sale.Invoice)));
            Assert.Equal(5m, Convert.ToDecimal(_service.Scalar("SELECT TipsAmt FROM mapper__invoice__payment_type WHERE ID = @p0", sale.Payment)));
            Assert.Equal(49m, Convert.ToDecimal(_service.Scalar("SELECT TotalAmt FROM `order` WHERE ID = @p0", sale.Order)));
            var unknown = _service.Put("api/credit-card-transactions/adjust-tip", Card("no-such-card", sale.Invoice, sale.Payment, time, 44m, 1m, "VISA", ip, 1));
            // An id with no stored transaction is refused with this message.
            Assert.Equal("Cannot update closed credit transaction!", (string)unknown["message"]);

            // A void takes the payment's tip off the totals, its paid amount off the invoice and
            // the order, and reopens both.
            tip["StatusID"] = 3;
            // The same body, now with StatusID 3, is sent to void.
            Assert.Equal(0, (int)_service.Put("api/credit-card-transactions/void", tip)["code"]);
            Assert.Equal(3, Convert.ToInt32(_service.Scalar("SELECT Status FROM invoice WHERE ID = @p0", sale.Invoice)));
            Assert.Equal(0m, Convert.ToDecimal(_service.Scalar("SELECT PaidAmt FROM invoice WHERE ID = @p0", sale.Invoice)));
            Assert.Equal(0m, Convert.ToDecimal(_service.Scalar("SELECT PaidAmt FROM `order` WHERE ID = @p0", sale.Order)));
            Assert.Equal(1, Convert.ToInt32(_service.Scalar("SELECT OrderStatus FROM `order` WHERE ID = @p0", sale.Order)));
            // The void also unlinks the transaction from its invoice.
            Assert.Null(_service.Scalar("SELECT InvoiceId FROM credit_card_transaction WHERE Id = @p0", sale.Card));
            // A void of the stored refund that names the sale's invoice, none of whose payments
            // holds it, updates the refund.
            refund["InvoiceId"] = sale.Invoice;
            // The refund body now names the sale's invoice, whose only payment does not hold this
            // refund.
            refund["StatusID"] = 3;
            var voidRefund = _service.Put("api/credit-card-transactions/void", refund);
            // On failure, the whole response is shown as the assertion message.
            Assert.True((int)voidRefund["code"] == 0, voidRefund.ToString());
            Assert.Equal(3, Convert.ToInt32(_service.Scalar("SELECT StatusID FROM credit_card_transaction WHERE Id = @p0", (string)refund["Id"])));

            // An IP that has never been closed reports a fixed default time.
            Assert.Equal(new DateTime(2019, 5, 17, 6, 0, 0), (DateTime)_service.Get($"api/credit-card-transactions/batch-close-time?ip={ip}")["data"]);
            // The body is an array of terminal IPs.
            Assert.Equal(0, (int)_service.Post("api/credit-card-transactions/batch-close", new[] { ip })["code"]);
            Assert.True(((DateTime)_service.Get($"api/credit-card-transactions/batch-close-time?ip={ip}")["data"]) > DateTime.Now.AddMinutes(-5));
            // Both the sale and the refund on this IP are now marked IsBatchClosed.
            Assert.Equal(2L, Convert.ToInt64(_service.Scalar("SELECT COUNT(*) FROM credit_card_transaction WHERE TerminalIP = @p0 AND IsBatchClosed", ip)));
            // Once the batch is closed, the auth code lookup finds nothing and data is null.
            Assert.Equal(JTokenType.Null, _service.Get($"api/credit-card-transactions/authcode?auth=AUTH-{sale.Card}")["data"].Type);
        }

        /// <summary>
        /// Holds the ids PaidOrder generated. Card stays null for a cash payment.
        /// </summary>
        internal class Sale
        {
            public string Order, Invoice, Payment, Card;
        }

        /// <summary>
        /// TransactionType is always SALE, even for the refund. TotalAmount is sale + tip, and
        /// AuthCode is AUTH- plus the id, which the auth lookup above relies on.
        /// </summary>
        internal static JObject Card(string id, string invoice, string payment, DateTime time, decimal sale, decimal tip, string type, string ip, int status,
            int staff = 1, string terminal = "1")
        {
            return JObject.FromObject(new
            {
                Id = id, CompanyID = "c1", BranchID = "b1", InvoiceId = invoice, PaymentId = payment, TransactionType = "SALE",
                SaleAmount = sale, TipAmount = tip, TotalAmount = sale + tip, AuthCode = "AUTH-" + id, CardType = type,
                PosName = terminal, TerminalIP = ip, StatusID = status, StaffId = staff, TransactionTime = time
            });
        }

        /// <summary>
        /// Stores a closed order with one paid invoice through api/invoices; a card type adds a card
        /// payment (type 3) with its transaction, otherwise the payment is cash (type 1).
        /// </summary>
        internal static Sale PaidOrder(ServiceFixture service, DateTime time, int staff, int orderType, int orderStatus,
            decimal subtotal, decimal tax, decimal tip, string cardType = null, string ip = null, string terminal = "1")
        {
            var s = new Sale { Order = Guid.NewGuid().ToString(), Invoice = Guid.NewGuid().ToString(), Payment = Guid.NewGuid().ToString() };
            // For example, 40 + 4 + 2 = 46. Order, invoice and payment all record 46 as paid.
            var total = subtotal + tax + tip;
            var cards = new JArray();
            if (cardType != null)
            {
                s.Card = Guid.NewGuid().ToString();
                // The card's sale amount is subtotal + tax, with the tip kept separate, so its
                // total equals the payment total.
                cards.Add(Card(s.Card, s.Invoice, s.Payment, time, subtotal + tax, tip, cardType, ip, 1, staff, terminal));
            }
            var body = new
            {
                Order = new
                {
                    ID = s.Order, CompanyID = "c1", BranchID = "b1", OrderTypeID = orderType, OrderStatus = orderStatus, NumOfGuest = 2,
                    CreatedBy = staff, CheckInTime = time, Terminal = terminal, SubtotalAmt = subtotal, TotalTaxAmt = tax, TipsAmt = tip,
                    TotalAmt = total, PaidAmt = total
                },
                Invoices = new[]
                {
                    new
                    {
                        // Invoice Status is 1 when stored, and the void test expects it to become
                        // 3.
                        ID = s.Invoice, CompanyID = "c1", BranchID = "b1", OrderID = s.Order, InvoiceTime = time, Status = 1, OrderBy = staff,
                        CreatedBy = staff, SubTotalAmt = subtotal, TotalTaxAmt = tax, TipsAmt = tip, TotalAmt = total, PaidAmt = total,
                        OrderTypeID = orderType, Terminal = terminal,
                        PaymentList = new[]
                        {
                            new
                            {
                                // The payment type depends only on whether a card type was given.
                                ID = s.Payment, InvoiceID = s.Invoice, PaymentTypeID = cardType == null ? 1 : 3, OrderAmt = total, PaidAmt = total,
                                TipsAmt = tip, TaxAmt = tax, CompanyID = "c1", BranchId = "b1", InvoiceTime = time, CreditCardTransactions = cards
                            }
                        }
                    }
                }
            };
            var res = service.Post("api/invoices", body);
            // A nonzero code fails with the full response in the message.
            Assert.True((int)res["code"] == 0, res.ToString());
            return s;
        }
    }
}
