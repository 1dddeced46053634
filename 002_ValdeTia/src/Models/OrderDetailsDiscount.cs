/*
 * Records one discount on an order line, linked by OrderDetailsID. It holds Rate, Amt, the
 * IsAmtDiscount flag, reward point and birthday fields, and MaxDiscount. DiscountID is nullable,
 * so a row can exist without one. Rate is a double while Amt and MaxDiscount are decimals.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderDetailsDiscount
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }
        
        [MaxLength(36)]
        public string OrderDetailsID { get; set; }

        public string RewardSettingDiscountID { get; set; }

        public int? DiscountID { get; set; }

        public int DiscountBy { get; set; }

        [MaxLength(45)]
        public string Name { get; set; }

        public double Rate { get; set; }

        public decimal Amt { get; set; }

        public bool IsAmtDiscount { get; set; }

        public int RewardPointsUsed { get; set; }

        public bool IsBirthdayDiscount { get; set; }

        public decimal MaxDiscount { get; set; }
    }
}
