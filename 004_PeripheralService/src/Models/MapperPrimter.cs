/*
 * Plain data record that carries only a printer ID.
 */
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Models
{
    public class MapperPrimter
    {
        public string PrinterID { get; set; }
    }
}
