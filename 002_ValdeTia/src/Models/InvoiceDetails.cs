/*
 * Snapshots one order line into an invoice line and defines the line-level child records it owns.
 * The copying constructor takes the line's values from an OrderDetails, but takes the invoice ID,
 * invoice time and branch from its caller. It then builds a new modifier, special request,
 * variant, tax, discount and promotion record for each one on the source line, and each record
 * points back through InvoiceDetailsID. The copying constructor chains to the parameterless one so
 * Add never meets a null list. The small classes after it are plain records with no behavior.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Members assigned below but not declared here, such as MenuItemID, Qty, Price and Comment,
    /// are inherited from Details.
    /// </summary>
    public class InvoiceDetails : Details
    {
        /// <summary>
        /// Starts all six child collections empty so the copying constructor and callers can add
        /// without null checks.
        /// </summary>
        public InvoiceDetails()
        {
            ModifierList = new List<InvoiceModifierDetails>();
            DiscountList = new List<InvoiceDetailsDiscount>();
            TaxList = new List<InvoiceDetailsTaxItem>();
            VariantList = new List<InvoiceDetailsVariant>();
            PromotionList = new List<InvoiceDetailsPromotion>();
            SpecialRequestList = new List<SpecialRequestInvoiceDetails>();
        }

		/// <summary>
		/// When built by the copying constructor this is a 32-character "N" GUID, within MaxLength
		/// 36.
		/// </summary>
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[MaxLength(36)]
		public string ID { get; set; }

		/// <summary>
		/// Keeps the source order line's ID so the invoice line can be traced back to it.
		/// </summary>
		[MaxLength(36)]
		public string OrderDetailsId { get; set; }

		[MaxLength(36)]
		public string InvoiceID { get; set; }

		[Required]
		[MaxLength(36)]
		public string CompanyID { get; set; }

		public DateTime InvoiceTime { get; set; }

		/// <summary>
		/// Taken from the branchId argument rather than from the order line.
		/// </summary>
		[Required]
		[MaxLength(45)]
		public string BranchId { get; set; }

		public int OrderTypeID { get; set; }

		public decimal ItemCost { get; set; }
		public decimal TaxAmt { get; set; }
		public decimal TotalDiscountAmt { get; set; }
		public bool IsUsingDesignFee { get; set; }
		public decimal DesignFee { get; set; }
		public int? MenuGroupId { get; set; }
		public decimal Weight { get; set; }

		/// <summary>
		/// Not set by the copying constructor, so it stays 0 there.
		/// </summary>
		public int Status { get; set; }
        public virtual OrderDetails OrderDetail { get; set; }

        public virtual ICollection<InvoiceModifierDetails> ModifierList { get; set; }
		public virtual ICollection<InvoiceDetailsDiscount> DiscountList { get; set; }
        public virtual ICollection<InvoiceDetailsTaxItem> TaxList { get; set; }
        public virtual ICollection<InvoiceDetailsVariant> VariantList { get; set; }
        public virtual ICollection<InvoiceDetailsPromotion> PromotionList { get; set; }
        public List<SpecialRequestInvoiceDetails> SpecialRequestList { get; set; }
		
        /// <summary>
        /// orderDetails and each of its six child lists must be non-null, or the loops throw
        /// NullReferenceException. Money values such as TaxAmt, TotalDiscountAmt, SubtotalAmt and
        /// TotalAmt are copied as they are, not summed from the child records built below.
        /// </summary>
        public InvoiceDetails(OrderDetails orderDetails, string invoiceID, DateTime invoiceTime, string branchId) : this()
		{
			// Assigned first because every child record built below copies this.ID as its
			// InvoiceDetailsID.
			ID = Guid.NewGuid().ToString("N");
			CompanyID = orderDetails.CompanyID;
			BranchId = branchId;
			// Passed in so all lines of one invoice share the invoice's timestamp instead of each
			// line reading the clock.
			InvoiceTime = invoiceTime;
			ItemCost = orderDetails.ItemCost;
			InvoiceID = invoiceID;
			OrderDetailsId = orderDetails.ID;
			MenuGroupId = orderDetails.MenuGroupId;
			MenuItemID = orderDetails.MenuItemID;
			SalesCategoryId = orderDetails.SalesCategoryId;
			MenuCategoryId = orderDetails.MenuCategoryId;
			Qty = orderDetails.Qty;
			Price = orderDetails.Price;
			TaxAmt = orderDetails.TaxAmt;
			TotalDiscountAmt = orderDetails.TotalDiscountAmt;
			SubtotalAmt = orderDetails.SubtotalAmt;
			TotalAmt = orderDetails.TotalAmt;
			Comment = orderDetails.Comment;
			IsUsingDesignFee = orderDetails.IsUsingDesignFee;
			DesignFee = orderDetails.DesignFee;
			Weight = orderDetails.Weight;
			OrderTypeID = orderDetails.OrderTypeID;
			IsNotOriginalOrderType = orderDetails.IsNotOriginalOrderType;
			OrderTime = orderDetails.OrderTime;
            BreakLine = orderDetails.BreakLine;

            // Each modifier gets a fresh ID. Only the link, item, quantity and amount are copied,
            // so the new record's own SpecialRequestList stays empty.
            foreach (var modifierDetails in orderDetails.ModifierList)
            {
                var invoiceModifierDetails = new InvoiceModifierDetails
                {
                    ID = Guid.NewGuid().ToString("N"),
                    InvoiceDetailsID = this.ID,
                    ModifierItemID = modifierDetails.ModifierItemID,
                    Qty = modifierDetails.Qty,
                    TotalAmt = modifierDetails.TotalAmt
                };
                ModifierList.Add(invoiceModifierDetails);
            }

            // The copy keeps the source OrderDetailsID, links to this invoice line as well, and
            // gets a fresh ID.
            foreach (var specialRequestOrderDetails in orderDetails.SpecialRequestList)
            {
                var specialRequestInvoiceDetails = new SpecialRequestInvoiceDetails
                {
                    OrderDetailsID = specialRequestOrderDetails.OrderDetailsID,
                    InvoiceDetailsID = this.ID,
                    ID = Guid.NewGuid().ToString("N"),
                    Name = specialRequestOrderDetails.Name,
                    PrefixID = specialRequestOrderDetails.PrefixID,
                    Price = specialRequestOrderDetails.Price,
                    Qty = specialRequestOrderDetails.Qty,
                    TotalAmt = specialRequestOrderDetails.TotalAmt,
                    RequestID = specialRequestOrderDetails.RequestID
                };

                SpecialRequestList.Add(specialRequestInvoiceDetails);
            }

            // Variant links have no ID of their own; the pair of InvoiceDetailsID and VariantID is
            // all that is stored.
            foreach (var orderVariantDetails in orderDetails.VariantList)
            {
                var invoiceVariantDetails = new InvoiceDetailsVariant
                {
                    InvoiceDetailsID = this.ID,
                    VariantID = orderVariantDetails.VariantID
                };

                VariantList.Add(invoiceVariantDetails);
            }

            // Name, rate and amount are copied as values from the order line's tax item.
            foreach (var orderTaxItem in orderDetails.TaxList)
            {
                var invoiceTaxItem = new InvoiceDetailsTaxItem
                {
                    InvoiceDetailsID = this.ID,
                    Amt = orderTaxItem.Amt,
                    Name = orderTaxItem.Name,
                    TaxID = orderTaxItem.TaxID,
                    TaxRate = orderTaxItem.TaxRate
                };

                TaxList.Add(invoiceTaxItem);
            }

            // No ID is assigned to the copied discount here; reward points used, the birthday flag
            // and MaxDiscount carry over.
            foreach (var orderDiscount in orderDetails.DiscountList)
            {
                var invoiceDiscount = new InvoiceDetailsDiscount
                {
                    InvoiceDetailsID = this.ID,
                    RewardSettingDiscountID = orderDiscount.RewardSettingDiscountID,
                    DiscountID = orderDiscount.DiscountID,
                    DiscountBy = orderDiscount.DiscountBy,
                    Name = orderDiscount.Name,
                    Rate = orderDiscount.Rate,
                    Amt = orderDiscount.Amt,
                    RewardPointsUsed = orderDiscount.RewardPointsUsed,
                    IsBirthdayDiscount = orderDiscount.IsBirthdayDiscount,
                    MaxDiscount = orderDiscount.MaxDiscount
                };

                DiscountList.Add(invoiceDiscount);
            }

            // Promotion copies keep the buy and get quantities exactly as on the order line, for
            // example BuyQty 2 and GetQty 1, along with the source OrderDetailsID.
            foreach (var orderPromo in orderDetails.PromotionList)
            {
                var invoiceLinkPromo = new InvoiceDetailsPromotion
                {
                    InvoiceDetailsID = this.ID,
                    OrderDetailsID = orderPromo.OrderDetailsID,
                    PromotionID = orderPromo.PromotionID,
                    Description = orderPromo.Description,
                    Amt = orderPromo.Amt,
                    BuyQty = orderPromo.BuyQty,
                    GetQty = orderPromo.GetQty
                };

                PromotionList.Add(invoiceLinkPromo);
            }
        }

    }

    /// <summary>
    /// A discount applied to a single invoice line; Rate is a double while Amt and MaxDiscount are
    /// decimal.
    /// </summary>
    public class InvoiceDetailsDiscount
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }

        [MaxLength(36)]
        public string InvoiceDetailsID { get; set; }

        public string RewardSettingDiscountID { get; set; }
        public int? DiscountID { get; set; }
        public int DiscountBy { get; set; }
        public string Name { get; set; }
        public double Rate { get; set; }
        public decimal Amt { get; set; }
        public int RewardPointsUsed { get; set; }
        public bool IsBirthdayDiscount { get; set; }
        public decimal MaxDiscount { get; set; }
	}

    /// <summary>
    /// A promotion applied to one invoice line, keeping both the invoice line ID and the
    /// originating order line ID.
    /// </summary>
    public class InvoiceDetailsPromotion
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }

        [MaxLength(36)]
        public string InvoiceDetailsID { get; set; }

        public string OrderDetailsID { get; set; }

        public int PromotionID { get; set; }
        public string Description { get; set; }
        public decimal Amt { get; set; }
        public int BuyQty { get; set; }
        public int GetQty { get; set; }
    }

    /// <summary>
    /// The tax charged on one invoice line; it has no ID of its own.
    /// </summary>
    public class InvoiceDetailsTaxItem
	{
		[MaxLength(36)]
		public string InvoiceDetailsID {get; set;}
		public int TaxID {get; set;}
        public string Name { get; set; }
		public double TaxRate {get; set;}
		public decimal Amt {get; set;}
	}

	/// <summary>
	/// Links an invoice line to one chosen variant by VariantID.
	/// </summary>
	public class InvoiceDetailsVariant
	{
		[MaxLength(36)]
		public string InvoiceDetailsID {get; set;}
		public int VariantID {get; set;}
	}

}
