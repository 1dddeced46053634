/*
 * Plain data record for a discount on a single order or invoice line, holding its name, rate,
 * amount and the flag for amount-based discounts.
 */
using PeripheralService.ReceiptPrinting.Formats;

namespace PeripheralService.Models
{
    public class DetailsDiscount
    {
        public string ID { get; set; }
        public string OrderDetailsID { get; set; }
        public string InvoiceDetailsID { get; set; }
        public int? DiscountID { get; set; }
        public int DiscountBy { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public decimal Amt { get; set; }
        public bool IsAmtDiscount { get; set; }
    }
}
