/*
 * Holds one discount applied to a whole invoice, linked by InvoiceID. Invoice's order constructor
 * fills it from an order discount: it sets InvoiceID and copies every other field except ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class InvoiceDiscount
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }

        [MaxLength(36)]
        public string InvoiceID { get; set; }

        /// <summary>
        /// Nullable, so a discount record can exist without a DiscountID.
        /// </summary>
        public int? DiscountID { get; set; }
        public int DiscountBy { get; set; }
        public string Name { get; set; }
        public double Rate { get; set; }
        public decimal Amt { get; set; }
        public string RewardSettingDiscountID { get; set; }
        public bool IsBdayDiscount { get; set; }
        public decimal MaxDiscount { get; set; }
	}
}
