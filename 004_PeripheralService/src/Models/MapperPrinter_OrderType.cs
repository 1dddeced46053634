/*
 * Links a printer to one order type. Printer.SupportsOrder checks these mappings.
 */
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Models
{
    public class MapperPrinter_OrderType
    {
        public string PrinterID { get; set; }
        public OrderType OrderTypeID { get; set; }
    }
}
