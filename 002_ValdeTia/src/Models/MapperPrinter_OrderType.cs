/*
 * Links a printer, by string id, to an order type id.
 */
using System.Web;


namespace ValdeTia.Models
{
    public class MapperPrinter_OrderType
    {
        public string PrinterID { get; set; }
        public int OrderTypeID { get; set; }
    }
}
