/*
 * Records one payout from a branch: who made it, when, to whom, how much, under which payment type
 * and payout category, and on which terminal. CompanyID, BranchID and Terminal are required, and
 * IsDeleted is kept as a flag on the record.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Payout
    {
        /// <summary>
        /// Gives the int ID as a string under the name _id. NotMapped keeps it out of the Entity
        /// Framework columns.
        /// </summary>
        [NotMapped]
        public string _id => this.ID.ToString();
        
        public int ID { get; set; }

        [Required()]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        
        [Required()]
        [MaxLength(36)]
        public string BranchID { get; set; }

        public int PayoutBy { get; set; }

        public string PayoutByName { get; set; }

        public DateTime PayoutTime { get; set; }

        public int PaymentTypeID { get; set; }
        public int PayoutCategoryID { get; set; }

        public string Description { get; set; }

        public string PayoutTo { get; set; }

        public decimal Amount { get; set; }

        public string ModifiedBy { get; set; }

        public bool IsDeleted { get; set; }
        
        [Required()]
        [MaxLength(45)]
        public string Terminal { get; set; }

        public DateTime LastModified { get; set; }

    }
}
