/*
 * Drives each print route of PrintController, backed by a real PrintService, with JSON bodies
 * built from the shared data files, and checks the text of the PDFs that reached the print queue.
 * Each test wraps its controller call in Support.Printed. Printed snapshots the PDF folder, runs
 * the call, waits for the expected number of new files and returns their text oldest first, so the
 * assertions read printed text rather than controller state. The constructor reloads the store
 * data before every test, and tests that need other printer settings reload it with a change. The
 * last tests read a JPEG returned by the image route, a log written by the drawer command and a
 * file written for the line display.
 */
using PeripheralService.Controller;
using PeripheralService.Models;
using PeripheralService.Service;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace PeripheralService.Tests
{
    /// <summary>
    /// One test a job family: the request goes through the real controller, print service and
    /// receipt builders to the CUPS queue, and the PDF that came out is read back.
    /// </summary>
    public class PrintJobTests
    {
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body loads the
        /// store. xUnit builds a new instance for each test, so each test gets its own controller.
        /// </summary>
        private readonly PrintController controller = new PrintController(new PrintService());

        public PrintJobTests()
        {
            // Resets the store from storedata.json under the en-US culture, so settings that an
            // earlier test changed through LoadStore(change), such as Copies or CutOneByOne, do
            // not carry over.
            Support.LoadStore();
        }

        /// <summary>
        /// Produces a body such as {"PrinterID":"P-SALE","Order":{...}}. The body is inserted
        /// unquoted, so it must already be a JSON object or array. The doubled braces are literal
        /// braces in the interpolated string.
        /// </summary>
        private string Request(string printer, string name, string body) => $"{{\"PrinterID\":\"{printer}\",\"{name}\":{body}}}";

        [Fact]
        public void SalesReceipt_PrintsItemsModifiersAndTotals()
        {
            // The Code assertion runs inside the action, so a failing call throws out of Printed
            // before any waiting starts.
            var pages = Support.Printed(() => Assert.Equal(0, controller.Print(Support.Json<OrderPrintRequest>(Request("P-SALE", "Order", Support.Order))).Code), 1);

            // Assert.Single also fails on a second PDF, so an extra copy of the receipt breaks
            // this test.
            var text = Assert.Single(pages);
            Assert.Contains("#A042", text);
            Assert.Contains("Kung Pao Chicken", text);
            Assert.Contains("Spice : Extra Hot $1.00", text);
            // Matches rather than Contains, because the layout text pads the gap between a label
            // and its amount with a varying run of spaces.
            Assert.Matches(@"Total\s+\$30\.54", text);
            Assert.Matches(@"Change\s+\$0\.00", text);
        }

        [Fact]
        public void Send_PrintsKitchenTicketsLabelsAndPacker()
        {
            // A bare Order, with no request wrapper, goes to the whole-order overload. Printed
            // waits for six PDFs, but the total is never asserted: only the ►New◄ pages are
            // counted exactly.
            var pages = Support.Printed(() => Assert.Equal(0, controller.Print(Support.Json<Order>(Support.TogoOrder)).Code), 6);

            Assert.Equal(3, pages.Count(p => p.Contains("►New◄")));
            Assert.Contains(pages, p => p.Contains("►New◄") && p.Contains("Fried Rice"));
            // One dish is printed on two pages, marked 1/2 and 2/2.
            Assert.Contains(pages, p => p.Contains("1/2") && p.Contains("Kung Pao Chicken"));
            Assert.Contains(pages, p => p.Contains("2/2") && p.Contains("Kung Pao Chicken"));
            // The packer page is the one page that shows To Go, the tip suggestion and the order
            // total together.
            Assert.Contains(pages, p => p.Contains("To Go") && p.Contains("Tip Suggestion") && p.Contains("$30.54"));
        }

        [Fact]
        public void CreditBatch_PrintsTotalsPerCardType()
        {
            // credit.json holds a single transaction object, which is wrapped in brackets because
            // MainContent is an array.
            var body = "[" + Support.Data("credit.json") + "]";
            var request = Support.Json<BatchSummaryPrintRequest>($"{{\"PrinterID\":\"P-SALE\",\"StaffName\":\"Alice\",\"From\":\"2026-12-13T00:00:00\",\"To\":\"2026-12-13T23:59:00\",\"MainContent\":{body}}}");

            // One copy is expected because P-SALE still has the settings the constructor loaded.
            var text = Assert.Single(Support.Printed(() => Assert.Equal(0, controller.PrintBatch(request).Code), 1));

            Assert.Contains("Batch Summary", text);
            Assert.Matches(@"Total Sales\s+\$30\.54", text);
            // The row reads sale, tip and total: 30.54 + 3.00 = 33.54.
            Assert.Matches(@"VISA\s+\$30\.54\s+\$3\.00\s+\$33\.54", text);

            // Each copy shows a return with the same sign.
            Support.LoadStore(data => data.Printers.First(p => p.ID == "P-SALE").Copies = 2);
            // Rewrites the sale as a 10.00 entry with no tip and StatusID 4, and changes 1111 to
            // 2222 so the row check below matches only the new row. Each Replace must match the
            // exact spacing in credit.json; a reformatted file would leave the string unchanged
            // without any error.
            var refund = Support.Data("credit.json").Replace("\"SaleAmount\": 30.54", "\"SaleAmount\": 10.00").Replace("\"TipAmount\": 3.0", "\"TipAmount\": 0").Replace("\"TotalAmount\": 33.54", "\"TotalAmount\": 10.00").Replace("\"StatusID\": 5", "\"StatusID\": 4").Replace("1111", "2222");
            request = Support.Json<BatchSummaryPrintRequest>($"{{\"PrinterID\":\"P-SALE\",\"StaffName\":\"Alice\",\"From\":\"2026-12-13T00:00:00\",\"To\":\"2026-12-13T23:59:00\",\"MainContent\":[{refund}]}}");

            // With Copies set to 2 on P-SALE, one request yields two PDFs, and Printed waits for
            // both.
            var copies = Support.Printed(() => Assert.Equal(0, controller.PrintBatch(request).Code), 2);

            Assert.Equal(2, copies.Count);
            // On every copy the row must read X-, -$10.00 sale, $0.00 tip, -$10.00 total and
            // X2222, in that order.
            Assert.All(copies, copy => Assert.Matches(@"X-\s+-\$10\.00\s+\$0\.00\s+-\$10\.00\s+X2222", copy));
        }

        [Fact]
        public void CardOrder_PrintsCardLineAndBalance()
        {
            // The file is placed under MainContent, the property this CardOrderPrintRequest is
            // read from.
            var request = Support.Json<CardOrderPrintRequest>(Request("P-SALE", "MainContent", Support.Data("cardorder.json")));

            var text = Assert.Single(Support.Printed(() => Assert.Equal(0, controller.Print(request).Code), 1));

            Assert.Contains("Gift Card - XX5678", text);
            // The balance line ends with the card's last four digits after the amount.
            Assert.Matches(@"Gift card Balance -\s+\$70\.00\s+5678", text);
        }

        [Fact]
        public void Closeout_PrintsReportSections()
        {
            // closeout.json is deserialized straight into CloseOut, so its own content names the
            // printer rather than the Request helper.
            var text = Assert.Single(Support.Printed(() => Assert.Equal(0, controller.Print(Support.Json<CloseOut>(Support.Data("closeout.json"))).Code), 1));

            Assert.Contains("Close Out Report", text);
            Assert.Matches(@"Grand Total\s+\$187\.66", text);
            Assert.Matches(@"Cash Remain\s+\$112\.66", text);
            Assert.Contains("Customer left", text);
        }

        [Fact]
        public void Closeout_WithOnlyAccountPayments_PrintsThePaymentSummary()
        {
            // Zeroes the cash fields, empties the card details and puts one House Account line
            // into the custom summary, so the only payment left is an account payment. Each search
            // string must match closeout.json exactly.
            var closeout = Support.Data("closeout.json")
                .Replace("\"CashIn\": 80.00, \"Tips\": 5.00, \"Tax\": 6.00, \"Payout\": 12.34, \"GiftCardCash\": 50.00", "\"CashIn\": 0")
                .Replace("\"Details\": [{\"Name\": \"Visa\", \"Count\": 2, \"Amount\": 63.00, \"Tax\": 4.00, \"Tips\": 10.00}]", "\"Details\": []")
                .Replace("\"CustomPaymentSummary\": {\"Name\": \"\", \"Details\": []}", "\"CustomPaymentSummary\": {\"Name\": \"\", \"Details\": [{\"Name\": \"House Account\", \"Count\": 1, \"Subtotal\": 20.00}]}");

            var text = Assert.Single(Support.Printed(() => Assert.Equal(0, controller.Print(Support.Json<CloseOut>(closeout)).Code), 1));

            // With no cash or card rows, the Payment Summary section must still print, showing the
            // account with its count in parentheses.
            Assert.Contains("Payment Summary", text);
            Assert.Contains("House Account (1)", text);
        }

        [Fact]
        public void Kitchen_WithOnlyDishesMissingFromTheMenu_PrintsTheTicket()
        {
            // With CutOneByOne off on the first kitchen receipt, this test expects the ticket as
            // one PDF.
            Support.LoadStore(data => data.KitchenReceipt[0].CutOneByOne = false);
            // The only dish points at MenuItemID 99, which the test name says is not on the menu.
            // The ticket must still print and show the order number.
            var request = Support.Json<KitchenOrderDetailPrintRequest>($"{{\"PrinterID\":\"P-KITCHEN\",\"MainContent\":[{{\"ID\":\"D9\",\"MenuItemID\":99,\"Qty\":1,\"OrderTypeID\":3}}],\"Order\":{Support.TogoOrder}}}");

            var text = Assert.Single(Support.Printed(() => Assert.Equal(0, controller.Print(request).Code), 1));

            Assert.Contains("#A042", text);
        }

        [Fact]
        public void VoidKitchen_PrintsTheDishesRemovedFromAnOpenOrderAsDeleted()
        {
            Support.LoadStore(data => data.KitchenReceipt[0].CutOneByOne = false);
            // Reopens the order (OrderStatus 1) and sets Status 1 on the dish entry at OrderIndex
            // 2, giving PrintVoid something to print as removed.
            var open = Support.TogoOrder.Replace("\"OrderStatus\": 2", "\"OrderStatus\": 1").Replace("\"Status\": 0, \"OrderIndex\": 2", "\"Status\": 1, \"OrderIndex\": 2");

            // Two PDFs are awaited. Fried Rice must appear under ►Deleted◄, and no page may carry
            // ►Resend◄.
            var pages = Support.Printed(() => Assert.Equal(0, controller.PrintVoid(Support.Json<Order>(open)).Code), 2);

            Assert.Contains(pages, p => p.Contains("►Deleted◄") && p.Contains("Fried Rice"));
            Assert.DoesNotContain(pages, p => p.Contains("►Resend◄"));
        }

        [Fact]
        public void OrderImage_IsAJpegOfTheReceiptWidth()
        {
            // PrintImage returns the rendered receipt in Data as base64 and queues nothing, so
            // Printed is not used.
            var response = controller.PrintImage(Support.Json<OrderPrintRequest>(Request("P-SALE", "Order", Support.Order)));

            Assert.Equal(0, response.Code);
            using (var image = Image.FromStream(new MemoryStream(Convert.FromBase64String((string)response.Data))))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                // The image must be exactly 203 pixels wide.
                Assert.Equal(203, image.Width);
            }
        }

        [Fact]
        public void OpenDrawer_KicksTheDrawerOfThePrinter()
        {
            // A fresh temp file serves as the drawer command's log. The variable is process-wide
            // and stays set after the test.
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("DRAWCASH_LOG", log);

            Assert.Equal(0, controller.OpenCashDrawer(new PrintRequest { PrinterID = "P-SALE" }).Code);

            // EndsWith lets earlier log lines pass. The last line must carry the command, its byte
            // list and the printer name Receipt.
            Assert.EndsWith("OpenDriverCash2 27,112,0,128,128 printer=Receipt", File.ReadAllText(log).Trim());
        }

        [Fact]
        public void UnknownPrinterOrMissingOrder_AlertsAndPrintsNothing()
        {
            // With an expected count of 0, Printed stops polling at once but still sleeps three
            // seconds, so a PDF that arrives late is still caught by Assert.Empty.
            var pages = Support.Printed(() =>
            {
                // An unknown printer ID answers -1.
                Assert.Equal(-1, controller.Print(Support.Json<OrderPrintRequest>(Request("NO-SUCH", "Order", Support.Order))).Code);
                // A known printer with no Order also answers -1.
                Assert.Equal(-1, controller.Print(new OrderPrintRequest { PrinterID = "P-SALE" }).Code);
            }, 0);

            Assert.Empty(pages);
        }

        [Fact]
        public void PoleDisplay_WritesBothLinesThenClears()
        {
            // A unique directory keeps this run's display files and pid list apart from other
            // runs.
            var dir = Path.Combine(Path.GetTempPath(), "pole-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Runs start-pole.sh with the directory and port. The script path climbs five levels
            // from the build output folder. WaitForExit returns once the script ends, and the
            // processes it leaves running are listed in COM7.pids and killed in finally.
            var standIn = Process.Start("sh", $"-c \"exec {Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/PoleDisplay/start-pole.sh"))} {dir} COM7\"");
            standIn.WaitForExit();
            var current = Environment.CurrentDirectory;
            try
            {
                // The display output is expected in dir, so the process-wide current directory is
                // moved there and restored in finally.
                Environment.CurrentDirectory = dir;
                var display = new LineDisplayController(new LineDisplayService());

                // The lower-case port name com7 is accepted for the same port as COM7.
                Assert.IsType<System.Web.Http.Results.OkResult>(display.Write("com7", "Kung Pao Chicken", "Total $30.54"));
                Assert.IsType<System.Web.Http.Results.OkResult>(display.Clear("COM7"));
                // A port other than COM7 is rejected with BadRequest and writes nothing.
                Assert.IsType<System.Web.Http.Results.BadRequestResult>(display.Write("LPT1", "x"));
                // Gives the background process time to write COM7.out before it is read.
                Thread.Sleep(500);

                // Each line is padded to 20 characters: 16 + 4 spaces and 12 + 8 spaces. A form
                // feed comes first, CRLF separates the two lines, and Clear adds the final form
                // feed.
                Assert.Equal("\fKung Pao Chicken    \r\nTotal $30.54        \f", File.ReadAllText(Path.Combine(dir, "COM7.out")));
            }
            finally
            {
                Environment.CurrentDirectory = current;
                // Kills every listed process before the directory is deleted.
                foreach (var pid in File.ReadAllLines(Path.Combine(dir, "COM7.pids")))
                    Process.GetProcessById(int.Parse(pid)).Kill();
                Directory.Delete(dir, true);
            }
        }
    }
}
