/*
 * Holds per-branch defaults for pickup and delivery preparation times and a delivery fee. BranchID
 * is required and at most 36 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class PosDeliverySetting
    {
        [Required()]
        [MaxLength(36)]
        public string BranchID { get; set; }

        public int DefaultPickupPrepTime { get; set; }


        public int DefaultDeliveryPrepTime { get; set; }

        public decimal DefaultDeliveryFee { get; set; }
    }
}
