/*
 * Holds one order as a single object graph: header fields, money totals, customer and table data,
 * lists of surcharges, taxes, discounts and detail lines, and navigation properties to related
 * records. The class carries both Entity Framework attributes and MongoDB BSON attributes, so one
 * shape serves a relational table and a document store. Its own logic is small. OrderNum falls
 * back to SeqNum, two methods sort OnlineOrderStatus text into states, and ActiveOO repeats one of
 * those tests as an expression tree.
 */
using ValdeTia.Online.Models.OnlineOrder;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// On read, fields in a stored BSON document that have no matching property are skipped, so
    /// deserialization does not fail on them.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class Order
    {
        /// <summary>
        /// Exposes ID under the name _id and has no setter of its own. NotMapped keeps Entity
        /// Framework from treating it as a column.
        /// </summary>
        [NotMapped]
        public string _id => this.ID;

        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }

        /// <summary>
        /// Backing field for OrderNum; it stays null until a value is assigned.
        /// </summary>
        private string _OrderNum;

        public string OrderNum
        {
            // A null backing field falls back to the sequence number as text. With no OrderNum set
            // and SeqNum 42, the getter returns "42". Assigning null brings the fallback back.
            get { return _OrderNum ?? SeqNum.ToString(); }
            set { _OrderNum = value; }
        }
        
        public int SeqNum { get; set; }
        
        [Required(), MaxLength(32)]
        public string CompanyID { get; set; }
        
        [Required(), MaxLength(32)]
        public string BranchID { get; set; }

        public int OrderTypeID { get; set; }
        public int OrderStatus { get; set; }

        public int NumOfGuest { get; set; }

        public int CreatedBy { get; set; }

        public string CreatedByName { get; set; }

        public int? VoidedBy { get; set; }
        
        public string VoidedByName { get; set; }
        public int? AuthorizedVoid { get; set; }
        public string AuthorizedVoidName { get; set; }
        public int? CompletedBy { get; set; }
        
        [MaxLength(36)]
        public string CustomerID { get; set; }
        public DateTime CheckInTime { get; set; }
        public DateTime? ToGoTime { get; set; }

        public double? TipsPercentage { get; set; }
        public double? ServiceChargePercentage { get; set; }

        public decimal TipsAmt { get; set; }
        public decimal ServiceChargeAmt { get; set; }
        public decimal DeliveryFee { get; set; }

        public decimal SubtotalAmt { get; set; }
        public decimal TotalAmt { get; set; }

        public decimal TotalCost { get; set; }

        public decimal PaidAmt { get; set; }
        public decimal ChangeAmt { get; set; }

        public decimal TotalTaxAmt { get; set; }
        public decimal TotalDiscountAmt { get; set; }
        public decimal OrderDiscountAmt { get; set; }

        public decimal TotalSurchargeAmt { get; set; }

        public decimal DepositAmt { get; set; }
        
        public int? VoidReasonId { get; set; }

        public bool IsCakeOrder { get; set; }
        
        [MaxLength(32)]
        public string PickupLocation { get; set; }
        
        public string Note { get; set; }

        [Required(), MaxLength(45)]
        public string Terminal { get; set; }
        
        [MaxLength(20)]
        public string CustomerPhone { get; set; }
        
        [MaxLength(200)]
        public string CustomerAddress { get; set; }
        
        [MaxLength(100)]
        public string CustomerName { get; set; }
        
        [MaxLength(100)]
        public string CustomerEmail { get; set; }
        
        [MaxLength(45)]
        public string TableID { get; set; }
        
        [MaxLength(100)]
        public string TableName { get; set; }

        public bool IsReprint { get; set; }
        public int PrintedCount { get; set; }

        public bool TaxExempt { get; set; }

        public string TaxID { get; set; }

        public bool IsOnlineOrder { get; set; }

        public bool IsQROrder { get; set; }

        /// <summary>
        /// The setter passes the value straight through to _OnlineOrderStatus. The status words
        /// tested below are compared after ToLower, so "Completed" and "completed" match alike.
        /// </summary>
        public string OnlineOrderStatus
        {
            get
            {
                return _OnlineOrderStatus;
            }
            set
            {
                _OnlineOrderStatus = value;

            }
        }

        /// <summary>
        /// Read-only; the value comes from Globals.Version on each read and is not stored on the
        /// instance.
        /// </summary>
        public double Version { get => Globals.Version; }

        public List<OrderSurcharge> SurchargeList { get; set; }

        public List<OrderTaxItem> TaxList { get; set; }
        public List<OrderDiscount> DiscountList { get; set; }
        public List<OrderDetails> DetailsList { get; set; }

        /// <summary>
        /// All four lists start empty, so callers can add items to a new order without null checks.
        /// </summary>
        public Order()
        {
            TaxList = new List<OrderTaxItem>();
            DiscountList = new List<OrderDiscount>();
            DetailsList = new List<OrderDetails>();
            SurchargeList = new List<OrderSurcharge>();
        }

        public virtual Branch Branch { get; set; }
        public virtual OrderType OrderType { get; set; }
        public virtual Staff CreatedStaff { get; set; }
        public virtual Customer Customer { get; set; }
        public virtual VoidReason VoidReason { get; set; }

        [Required()]
        public DateTime LastModified { get; set; }

        public int InventoryStatus { get; set; }

        /// <summary>
        /// Integer codes declared on the class. Nothing in this class compares OrderStatus or
        /// InventoryStatus with them.
        /// </summary>
        public const int OPEN = 1;
        public const int PAID = 2;
        public const int VOIDED = 3;
        public const int PARTIAL_VOID = 4;
        public const int COMBINED = 5;
        private string _OnlineOrderStatus;

        /// <summary>
        /// Returns false for completed, missed, rejected or void in any letter case, and true for
        /// every other status text.
        /// </summary>
        internal bool CanOOStatusBeChanged()
        {
            var o = OnlineOrderStatus.ToLower();

            return (o == "completed" || o == "missed" || o == "rejected" || o == "void") ? false : true;
        }

        internal bool IsActiveOO()
        {
            // A null or empty status counts as active.
            if (string.IsNullOrEmpty(OnlineOrderStatus))
                return true;
            
            var o = OnlineOrderStatus.ToLower();

            // The inactive words differ from CanOOStatusBeChanged. New is inactive here but still
            // changeable there, and completed is active here but cannot be changed. For example,
            // "New" gives false and "Completed" gives true.
            return (o == "new" || o == "missed" || o == "rejected" || o == "void") ? false : true;
        }

        /// <summary>
        /// IsActiveOO in a form a database query can run.
        /// </summary>
        internal static readonly System.Linq.Expressions.Expression<Func<Order, bool>> ActiveOO = x => string.IsNullOrEmpty(x.OnlineOrderStatus)
            || !(x.OnlineOrderStatus.ToLower() == "new" || x.OnlineOrderStatus.ToLower() == "missed" || x.OnlineOrderStatus.ToLower() == "rejected" || x.OnlineOrderStatus.ToLower() == "void");
    }
}
