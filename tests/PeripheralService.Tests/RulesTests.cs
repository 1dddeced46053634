/*
 * Checks three printer rules: which orders a printer accepts by its order types, that a receipt
 * prints once per copy, and how language settings choose names. Only the copies test goes through
 * the controller and reads back the PDFs that reached the queue.
 */
using PeripheralService.Controller;
using PeripheralService.Models;
using PeripheralService.ReceiptPrinting;
using PeripheralService.Service;
using System.Linq;
using Xunit;

namespace PeripheralService.Tests
{
    /// <summary>The rules the print jobs rest on.</summary>
    public class RulesTests
    {
        [Fact]
        public void Printer_TakesAnOrderOfItsOrderTypesOrWithADetailMovedToOne()
        {
            var printer = new Printer();
            printer.OrderTypes.Add(new MapperPrinter_OrderType { OrderTypeID = OrderType.Togo });
            var stay = Support.Json<Order>(Support.Order);
            // The replacement matches only a fragment where type 5 is followed by status 0 and
            // order index 2. That one entry becomes type 3 and is flagged as not of its original
            // type. If order.json stops holding that exact text, the string stays unchanged and
            // the second assert fails.
            var moved = Support.Json<Order>(Support.Order.Replace("\"OrderTypeID\": 5, \"Status\": 0, \"OrderIndex\": 2", "\"OrderTypeID\": 3, \"IsNotOriginalOrderType\": true, \"Status\": 0, \"OrderIndex\": 2"));

            // The printer lists only the to-go type, so the plain dine-in order is refused, while
            // a single entry moved to to-go is enough.
            Assert.False(printer.SupportsOrder(stay));
            Assert.True(printer.SupportsOrder(moved));
            Assert.True(printer.SupportsOrder(Support.Json<Order>(Support.TogoOrder)));
        }

        [Fact]
        public void Copies_PrintsTheReceiptOncePerCopy()
        {
            // Raises the sale printer's copies to 2 before the data is stored, so one print call
            // should give two PDFs.
            Support.LoadStore(data => data.Printers.First(p => p.ID == "P-SALE").Copies = 2);
            var controller = new PrintController(new PrintService());

            // Printed waits for two new PDFs, and each page must hold the order's item name.
            var pages = Support.Printed(() => controller.Print(Support.Json<OrderPrintRequest>($"{{\"PrinterID\":\"P-SALE\",\"Order\":{Support.Order}}}")), 2);

            Assert.Equal(2, pages.Count);
            Assert.All(pages, p => Assert.Contains("Kung Pao Chicken", p));
        }

        [Fact]
        public void Language_ChineseNamesGoToChinesePrintersOnly()
        {
            var order = Support.Json<Order>(Support.TogoOrder);
            var printer = new Printer();
            printer.Languages.Add(new MapperPrinter_Language { LanguageID = Language.English });

            Assert.False(printer.HasChinese());
            printer.Languages.Add(new MapperPrinter_Language { LanguageID = Language.Chinese });
            Assert.True(printer.HasChinese());

            // The to-go variant resolves to its English or Chinese type name by the language asked
            // for, while the untouched order resolves to dine-in.
            Assert.Equal("To Go", order.GetOrderTypeByName(Language.English));
            Assert.Equal("外带", order.GetOrderTypeByName(Language.Chinese));
            Assert.Equal("Dine-in", Support.Json<Order>(Support.Order).GetOrderTypeByName(Language.English));
        }
    }
}
