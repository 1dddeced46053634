/*
 * Plain data record for a surcharge on a whole order or invoice, holding its setting ID, name,
 * rate, amount and amount-surcharge flag.
 */
namespace PeripheralService.Models
{
    public class OrderSurcharge
    {
        public string ID { get; set; }
        public string OrderID { get; set; }
        public string InvoiceID { get; set; }
        public string SurchargeSettingID { get; set; }
        public int SurchargeBy { get; set; }
        public string Name { get; set; }
        public decimal Rate { get; set; }
        public decimal Amt { get; set; }
        public bool IsAmtSurcharge { get; set; }
    }
}
