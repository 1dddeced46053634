/*
 * A special request tied to both an order line and an invoice line.
 */
namespace ValdeTia.Models
{
    public class SpecialRequestInvoiceDetails : _SpecialRequestBase
    {
        public string OrderDetailsID { get; set; }
        public string InvoiceDetailsID { get; set; }
    }
}
