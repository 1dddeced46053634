/*
 * Links a printer to one language. Printer.GetPrinterLanguages orders these by OrderIndex.
 */
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Models
{
    public class MapperPrinter_Language
    {
        public string PrinterID { get; set; }
        public Language LanguageID { get; set; }
        public int OrderIndex { get; set; }
    }
}
