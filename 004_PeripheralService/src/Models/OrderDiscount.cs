/*
 * Plain data record for a discount on a whole order or invoice, holding its name, rate, amount and
 * amount-discount flag.
 */
namespace PeripheralService.Models
{
    public class OrderDiscount
    {
        public string ID { get; set; }
        public string OrderID { get; set; }
        public string InvoiceID { get; set; }
        public int? DiscountID { get; set; }
        public int DiscountBy { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public decimal Amt { get; set; }
        public bool IsAmtDiscount { get; set; }
    }
}
