/*
 * Represents a card sale invoice tied to a card order, a company and a branch, with its amounts,
 * void details, detail lines and payments. The constructor starts both collections empty, so
 * HasCardType can search DetailsList on a new object without a null check. Version is read from
 * Globals.Version on each access rather than stored per invoice.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ValdeTia.Models
{
    public class CardInvoice
    {
        public CardInvoice()
        {
            DetailsList = new List<CardInvoiceDetails>();
            PaymentList = new List<MapperCardInvoice_PaymentType>();
        }

        /// <summary>
        /// Read-only alias of ID, kept out of relational mapping by NotMapped.
        /// </summary>
        [NotMapped]
        public string _id => ID;

        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CardOrderID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CompanyID { get; set; }

        [Required]
        [MaxLength(32)]
        public string BranchID { get; set; }

        public int AddedBy { get; set; }

        public string AddedByName { get; set; }

        public int? CanceledBy { get; set; }

        public int? ModifiedBy { get; set; }

        public decimal SubtotalAmt { get; set; }

        public decimal TotalAmt { get; set; }

        public decimal PaidAmt { get; set; }

        public decimal ChangeAmt { get; set; }

        public DateTime InvoiceTime { get; set; }

        [Required]
        [MaxLength(32)]
        public string Terminal { get; set; }

        public bool IsVoid { get; set; }

        public string AuthorizedVoid { get; set; }

        public string VoidReason { get; set; }

        public string VoidBy { get; set; }

        #region For Sync and retrieval
        public virtual ICollection<CardInvoiceDetails> DetailsList { get; set; }

        public virtual ICollection<MapperCardInvoice_PaymentType> PaymentList { get; set; }

        [Required]
        public DateTime LastModified { get; set; }

        public double Version => Globals.Version;

        #endregion

        internal bool HasCardType(int cardType)
        {
            // True when at least one detail line carries this card type. An empty DetailsList
            // gives false.
            return DetailsList.FirstOrDefault(x => x.CardType == cardType) != null;
        }
    }
}
