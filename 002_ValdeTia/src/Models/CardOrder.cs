using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    /// <summary>
    /// A sale of gift cards or certificates; its lines are in DetailsList.
    /// </summary>
    public class CardOrder
    {
        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CompanyID { get; set; }

        [Required]
        [MaxLength(32)]
        public string BranchID { get; set; }

        [Required]
        [MaxLength(32)]
        public string Terminal { get; set; }

        public DateTime OrderTime { get; set; }
        public decimal SubtotalAmt { get; set; }
        public decimal TotalAmt { get; set; }
        /// <summary>
        /// AddedBy is always set; ModifiedBy and CanceledBy stay null until an order is changed or
        /// canceled.
        /// </summary>
        public int AddedBy { get; set; }
        public int? ModifiedBy { get; set; }
        public int? CanceledBy { get; set; }

        /// <summary>
        /// Each line links back to its order through CardOrderDetails.CardOrderID.
        /// </summary>
        public List<CardOrderDetails> DetailsList { get; set; }
    }
}
