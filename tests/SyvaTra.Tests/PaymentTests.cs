/*
 * Calls the payment routes of the host that HostFixture started and checks the JSON each route
 * returns: code, message, and the data fields for amounts, status, transaction numbers and
 * signature. Each test runs pay, tip adjust, void, refund and batch close in order against one
 * terminal family, so every step depends on the steps before it and on what that terminal still
 * holds. Batch totals are the net of the sales and refunds left open on a terminal. RuleTests
 * calls two parts directly, without the host: the mapping from payment type text to a status, and
 * the amount and reference formatting of a sale.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using SyvaTra.Models;
using SyvaTra.Repository;
using Xunit;

namespace SyvaTra.Tests
{
    /// <summary>
    /// Sharing the host collection gives these tests the one HostFixture instance, and xUnit does
    /// not run them in parallel with the other classes in that collection.
    /// </summary>
    [Collection("host")]
    public class PaymentTests
    {
        private readonly HostFixture host;

        public PaymentTests(HostFixture host)
        {
            this.host = host;
        }

        /// <summary>
        /// Reads data.totalAmount as a decimal.
        /// </summary>
        private static decimal Total(JObject response) => (decimal)response["data"]["totalAmount"];

        [Fact]
        public void Version_AnswersFromTheStartedHost()
        {
            Assert.Equal("1.6.2", (string)host.Get("version")["data"]);
        }

        [Fact]
        public void Dejavoo_PayTipVoidRefundBatch()
        {
            // The anonymous object is spread into each body through projection initializers
            // (terminal.TerminalIP), which keep the property names TerminalIP and TerminalPort.
            var terminal = new { TerminalIP = "127.0.0.1", TerminalPort = host.DejavooPort.ToString() };
            // RequestSignature asks the terminal for a signature, and the reply carries it as a
            // string beginning with iVBOR.
            var pay = host.Post("dejavoo/pay", new { Amount = 10.5m, Tip = 1.25m, ECRRefNum = "D-1", RequestSignature = true, terminal.TerminalIP, terminal.TerminalPort });
            Assert.Equal(0, (int)pay["code"]);
            // 10.50 sale + 1.25 tip = 11.75.
            Assert.Equal(11.75m, Total(pay));
            Assert.StartsWith("iVBOR", (string)pay["data"]["signature"]);

            var tip = host.Post("dejavoo/tip-adjust", new { Tip = 3m, ECRRefNum = "D-1", terminal.TerminalIP, terminal.TerminalPort });
            // The new tip replaces the old one rather than adding to it: 10.50 + 3.00 = 13.50, not
            // 11.75 + 3.00.
            Assert.Equal(13.50m, Total(tip));
            Assert.Equal((int)TrancationStatus.TipAdj, (int)tip["data"]["statusID"]);

            var voided = host.Post("dejavoo/void", new { ECRRefNum = "D-1", terminal.TerminalIP, terminal.TerminalPort });
            Assert.Equal((int)TrancationStatus.Void, (int)voided["data"]["statusID"]);
            // The terminal refuses a second void: that is no success.
            var again = host.Post("dejavoo/void", new { ECRRefNum = "D-1", terminal.TerminalIP, terminal.TerminalPort });
            // The terminal's refusal comes back as ALERT, with its text passed through as the
            // message.
            Assert.Equal(CommonResponse.ALERT, (int)again["code"]);
            Assert.Equal("Transaction already voided", (string)again["message"]);

            var refund = host.Post("dejavoo/refund", new { Amount = 4m, terminal.TerminalIP, terminal.TerminalPort });
            Assert.Equal((int)TrancationStatus.Return, (int)refund["data"]["statusID"]);
            // The voided sale drops out of the batch, so only the 4.00 refund remains: -4.00.
            Assert.Equal(-4m, Total(host.Post("dejavoo/batch-close", terminal)));

            // A sale needs a RefId: nothing is sent to the terminal.
            Assert.Equal("Invalid Request", (string)host.Post("dejavoo/pay", new { Amount = 5m, terminal.TerminalIP, terminal.TerminalPort })["message"]);
        }

        [Fact]
        public void Dejavoo_RepeatedPayReturnsTheFirstSale()
        {
            var terminal = new { TerminalIP = "127.0.0.1", TerminalPort = host.DejavooPort.ToString() };
            var first = host.Post("dejavoo/pay", new { Amount = 7m, ECRRefNum = "D-2", terminal.TerminalIP, terminal.TerminalPort });
            // Same ECRRefNum with a different amount: the host returns the first sale, so the
            // total stays 7 and the transaction number repeats.
            var second = host.Post("dejavoo/pay", new { Amount = 9m, ECRRefNum = "D-2", terminal.TerminalIP, terminal.TerminalPort });
            Assert.Equal(7m, Total(second));
            // Another test that left a sale open on this terminal would raise this batch count.
            Assert.Equal((string)first["data"]["transactionNum"], (string)second["data"]["transactionNum"]);
            // The batch holds one sale.
            Assert.Equal("1", (string)host.Post("dejavoo/batch-close", terminal)["data"]["transactionNum"]);
        }

        [Fact]
        public void Dejavoo_ConcurrentPaysReachTheirOwnTerminals()
        {
            // Binds to port 0 so the system picks a free port, reads that port and releases it.
            Func<int> free = () => { var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); var p = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop(); return p; };
            var ports = new[] { free(), free() };
            // Starts a terminal listener on each port. Both are disposed when the using block
            // ends.
            using (Dejavoo.DejavooTerminal.Start(ports[0]))
            using (Dejavoo.DejavooTerminal.Start(ports[1]))
            {
                // Twenty pays sent at once: even indexes go to the first port and odd indexes to
                // the second.
                var pays = Enumerable.Range(0, 20).Select(i => Task.Run(() => host.Post("dejavoo/pay",
                    new { Amount = 2m, ECRRefNum = "C-" + i, TerminalIP = "127.0.0.1", TerminalPort = ports[i % 2].ToString() }))).ToArray();
                // Every reply must name the port its own request targeted, so concurrent calls are
                // not mixed across terminals.
                for (var i = 0; i < pays.Length; i++)
                    Assert.Equal(ports[i % 2].ToString(), (string)pays[i].Result["data"]["terminalPort"]);
                // Each terminal's batch holds the ten sales sent to it.
                foreach (var port in ports)
                    Assert.Equal("10", (string)host.Post("dejavoo/batch-close", new { TerminalIP = "127.0.0.1", TerminalPort = port.ToString() })["data"]["transactionNum"]);
            }
        }

        [Fact]
        public void Clover_PayTipVoidRefundBatch()
        {
            // These routes take no terminal address in the body.
            var pay = host.Post("clover/pay", new { Amount = 20m })["data"];
            Assert.Equal(20m, (decimal)pay["totalAmount"]);
            // The device's time of the sale, not year 0001.
            Assert.InRange((DateTime)pay["transactionTime"], DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));
            // Keeps both identifiers, which the tip adjust, void and refund below need.
            var ids = new { ECRRefNum = (string)pay["ecrRefNum"], TransactionNum = (string)pay["transactionNum"] };

            var tip = host.Post("clover/tip-adjust", new { Tip = 2.5m, ids.ECRRefNum, ids.TransactionNum });
            Assert.Equal(2.5m, (decimal)tip["data"]["tipAmount"]);
            // The first void of the sale succeeds.
            Assert.Equal(0, (int)host.Post("clover/void", ids)["code"]);
            // A voided payment cannot be voided, refunded or adjusted again.
            Assert.Equal(-1, (int)host.Post("clover/refund", ids)["code"]);
            // After the void, both refund and tip adjust on the same ids answer -1.
            Assert.Equal(-1, (int)host.Post("clover/tip-adjust", new { Tip = 1m, ids.ECRRefNum, ids.TransactionNum })["code"]);

            // A refund with an amount but no ids is a standalone refund.
            Assert.Equal(3.3m, Total(host.Post("clover/refund", new { Amount = 3.3m })));
            var sale = host.Post("clover/pay", new { Amount = 9.99m })["data"];
            // Refunds the new 9.99 sale by its ids.
            Assert.Equal(0, (int)host.Post("clover/refund", new { ECRRefNum = (string)sale["ecrRefNum"], TransactionNum = (string)sale["transactionNum"] })["code"]);
            // The batch nets both refunds out, in cents: 9.99 sold, 9.99 and 3.30 refunded.
            var batch = host.Post("clover/batch-close", new { })["data"];
            // Cents: +999 sale, -999 and -330 refunds = -330. The count of 3 is those three
            // entries; the voided 20.00 sale is in neither figure.
            Assert.Equal(-330, (long)batch["amount"]);
            Assert.Equal(3, (int)batch["count"]);
            // Void without TransactionNum is refused as an invalid parameter, as is a refund with
            // no fields.
            Assert.Equal(CommonResponse.INVALID_PARAMETER, (string)host.Post("clover/void", new { ids.ECRRefNum })["message"]);
            Assert.Equal(CommonResponse.INVALID_PARAMETER, (string)host.Post("clover/refund", new { })["message"]);
        }

        [Fact]
        public void Pax_PayTipVoidRefundBatch()
        {
            // A fixed port of its own keeps this batch apart from the repeated pay test's batch.
            var terminal = new { TerminalIP = "127.0.0.1", TerminalPort = "10019" };
            // Amounts go to the terminal in cents, rounded half away from zero.
            var pay = host.Post("pax/pay", new { Amount = 15.555m, ECRRefNum = "P-1", RequestSignature = true, terminal.TerminalIP, terminal.TerminalPort })["data"];
            // 15.555 becomes 1556 cents because the half cent rounds away from zero, which comes
            // back as 15.56.
            Assert.Equal(15.56m, (decimal)pay["totalAmount"]);
            Assert.StartsWith("iVBOR", (string)pay["signature"]);
            var ids = new { ECRRefNum = "P-1", TransactionNum = (string)pay["transactionNum"], terminal.TerminalIP, terminal.TerminalPort };

            var tip = host.Post("pax/tip-adjust", new { Tip = 2m, ids.ECRRefNum, ids.TransactionNum, terminal.TerminalIP, terminal.TerminalPort })["data"];
            // The tip adds to the total, 15.56 + 2.00 = 17.56, while the sale amount stays 15.56.
            Assert.Equal(17.56m, (decimal)tip["totalAmount"]);
            Assert.Equal(15.56m, (decimal)tip["saleAmount"]);
            Assert.Equal((int)TrancationStatus.Void, (int)host.Post("pax/void", ids)["data"]["statusID"]);
            // The terminal's "already voided" answer counts as a void.
            var again = host.Post("pax/void", ids);
            // The second void is reported through data.message rather than as an error code.
            Assert.Equal("ALREADY VOIDED", (string)again["data"]["message"]);

            Assert.Equal(5m, Total(host.Post("pax/refund", new { Amount = 5m, terminal.TerminalIP, terminal.TerminalPort })));
            // The sale is voided, so the credit amount in cents is just the refund: -500, as text.
            Assert.Equal("-500", (string)host.Post("pax/batch-close", terminal)["data"]["creditAmount"]);
            // A pay without ECRRefNum is refused with this message.
            Assert.Equal("ECRRefNum Is Required", (string)host.Post("pax/pay", new { Amount = 5m, terminal.TerminalIP, terminal.TerminalPort })["message"]);
        }

        [Fact]
        public void Pax_RepeatedPayIsNotChargedTwice()
        {
            // Port 10029 is used only here, so the credit count covers just this test's pays.
            var terminal = new { TerminalIP = "127.0.0.1", TerminalPort = "10029" };
            host.Post("pax/pay", new { Amount = 8m, ECRRefNum = "P-2", terminal.TerminalIP, terminal.TerminalPort });
            var second = host.Post("pax/pay", new { Amount = 8m, ECRRefNum = "P-2", terminal.TerminalIP, terminal.TerminalPort });
            Assert.Equal(8m, Total(second));
            // Two pays with the same ECRRefNum leave one credit in the batch.
            Assert.Equal(1, (int)host.Post("pax/batch-close", terminal)["data"]["creditCount"]);
        }

        [Fact]
        public void Demo_PayTipVoidRefundBatch()
        {
            var pay = host.Post("demo/pay", new { Amount = 12.5m, Tip = 1m, ECRRefNum = "M-1" });
            // 12.50 + 1.00 = 13.50.
            Assert.Equal(13.5m, Total(pay));
            // This tip adjust sends the sale Amount along with the new Tip.
            Assert.Equal((int)TrancationStatus.TipAdj, (int)host.Post("demo/tip-adjust", new { Amount = 12.5m, Tip = 2m, ECRRefNum = "M-1" })["data"]["statusID"]);
            Assert.Equal((int)TrancationStatus.Void, (int)host.Post("demo/void", new { ECRRefNum = "M-1" })["data"]["statusID"]);
            Assert.Equal((int)TrancationStatus.Return, (int)host.Post("demo/refund", new { Amount = 3m })["data"]["statusID"]);
            Assert.Equal(0, (int)host.Post("demo/batch-close", new { })["code"]);
            // A pay without ECRRefNum is refused here as an invalid parameter.
            Assert.Equal(CommonResponse.INVALID_PARAMETER, (string)host.Post("demo/pay", new { Amount = 5m })["message"]);
        }
    }

    public class RuleTests
    {
        /// <summary>
        /// VOID RETURN maps to Void, not Return. An unlisted type such as BALANCE maps to None.
        /// </summary>
        [Theory]
        [InlineData("SALE", TrancationStatus.Sale)]
        [InlineData("ADJUST", TrancationStatus.TipAdj)]
        [InlineData("VOID RETURN", TrancationStatus.Void)]
        [InlineData("RETURN", TrancationStatus.Return)]
        [InlineData("BALANCE", TrancationStatus.None)]
        public void Pax_PaymentTypeMapsToStatus(string paymentType, TrancationStatus status)
        {
            Assert.Equal(status, new PaxRepository().PAXPaymentTypeAsTrancationStatus(paymentType));
        }

        /// <summary>
        /// 12.5 + 1 is written as 13.50. 12.345 comes out as 12.34, not 12.35, so the third decimal
        /// is not rounded half up.
        /// </summary>
        [Theory]
        [InlineData("12.5", "1", "13.50")]
        [InlineData("12.345", "0", "12.34")]
        public void Dejavoo_AmountsHaveTwoDecimals(string amount, string tip, string expected)
        {
            // The ampersand in the reference checks XML escaping in the request text.
            var sale = new DejavooSaleTransaction(new TransactionRequest { Amount = decimal.Parse(amount), Tip = decimal.Parse(tip), ECRRefNum = "R&1" });
            Assert.Equal(expected, sale.GetAmount());
            Assert.Contains("<RefId>R&amp;1</RefId>", sale.ToString());
        }
    }
}
