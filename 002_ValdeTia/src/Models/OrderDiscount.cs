/*
 * Records one order-level discount, linked by OrderID. It has the same Rate, Amt, IsAmtDiscount
 * and MaxDiscount shape as the line discount. Here the birthday flag is named IsBdayDiscount, and
 * there is no reward points field. Rate is a double, while Amt is a decimal.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderDiscount
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }

        [MaxLength(36)]
        public string OrderID { get; set; }

        public int? DiscountID { get; set; }

        public int DiscountBy { get; set; }

        [MaxLength(45)]
        public string Name { get; set; }

        public double Rate { get; set; }

        public decimal Amt { get; set; }

        public bool IsAmtDiscount { get; set; }

        public string RewardSettingDiscountID { get; set; }
    
        public bool IsBdayDiscount { get; set; }

        public decimal MaxDiscount { get; set; }

    }
}
