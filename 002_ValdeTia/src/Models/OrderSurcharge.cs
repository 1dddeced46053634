/*
 * Records one surcharge on an order, linked by OrderID, with a rate, an amount and the
 * IsAmtSurcharge flag. ID is required and at most 36 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderSurcharge
    {
        [Required(), MaxLength(36)]
        public string ID { get; set; }
        public string OrderID { get; set; }

        public string SurchargeSettingID { get; set; }

        public int SurchargeBy { get; set; }

        public string Name { get; set; }

        public decimal Rate { get; set; }

        public decimal Amt { get; set; }

        public bool IsAmtSurcharge { get; set; }
    }
}
