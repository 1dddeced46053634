/*
 * Holds a payment type's display name, icon and Unicode text for one branch and company. TypeID
 * names the payment type, and the integer Index is used for ordering.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class PaymentTypeSort
    {
        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }

        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }

        public string Name { get; set; }
        public string Icon { get; set; }
        public string Unicode { get; set; }
        public int TypeID { get; set; }
        public int Index { get; set; }
    }
}
