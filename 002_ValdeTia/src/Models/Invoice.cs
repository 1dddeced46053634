/*
 * Builds a settled invoice record from an order. The constructor copies the order's header values,
 * stamps a new ID and the current time, and turns each order tax, line, discount and surcharge
 * into an invoice-side child that carries this invoice's ID. Line items are handed to
 * InvoiceDetails, which receives the invoice's ID, time and branch. When an online card object is
 * passed in, one card payment covering the full total is added. The parameterless constructor runs
 * first so every child list exists before the loops add to it.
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
    /// BsonIgnoreExtraElements lets MongoDB documents that hold fields this class lacks still
    /// deserialize instead of throwing.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class Invoice
    {
        /// <summary>
        /// Status codes stored in Status; the order-based constructor always sets PAID.
        /// </summary>
        public const int PAID = 1;
        public const int VOIDED = 2;
        public const int OPEN = 3;
        public const int PARTIAL_VOID = 4;
        public const int DEPOSIT = 6;

        /// <summary>
        /// Creates every child list empty so callers and the order-based constructor can add
        /// without null checks.
        /// </summary>
        public Invoice()
        {
            TaxList = new List<InvoiceTaxItem>();
            DiscountList = new List<InvoiceDiscount>(); 
            DetailsList = new List<InvoiceDetails>();
            PaymentList = new List<MapperInvoice_PaymentType>();
            SurchargeList = new List<InvoiceSurcharge>();
        }
        /// <summary>
        /// Exposes ID under the name _id; NotMapped keeps this read-only alias out of the
        /// relational mapping.
        /// </summary>
        [NotMapped]
        public string _id { get { return ID; } }
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }
        /// <summary>
        /// Filled from the order's OrderNum by the order-based constructor.
        /// </summary>
        [MaxLength(20)]
        public string InvoiceNum { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }

        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }

        [Required]
        [MaxLength(36)]
        public string OrderID { get; set; }
        public int NumOfGuest { get; set; }
        
        public DateTime InvoiceTime { get; set; }

        public DateTime? CloseTime { get; set; }
        /// <summary>
        /// Holds one of the status constants declared above.
        /// </summary>
        public int Status { get; set; }

        public int OrderBy { get; set; }

        public string OrderByName { get; set; }

        public int CreatedBy { get; set; }

        public string CreatedByName { get; set; }

        [MaxLength(36)]
        public string CustomerID { get; set; }

        public decimal TipsAmt { get; set; }
        public decimal CashTipValue { get; set; }
        public decimal ServiceChargeAmt { get; set; }

        public string TaxID { get; set; }
        public decimal TotalTaxAmt { get; set; }
        public decimal TotalDiscountAmt { get; set; }
        public decimal OrderDiscountAmt { get; set; }
        public decimal TotalSurchargeAmt { get; set; }
        public decimal SubTotalAmt { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal TotalCost { get; set; }

        public decimal PaidAmt { get; set; }
        public decimal ChangeAmt { get; set; }
        public decimal DepositAmt { get; set; }
        public decimal BalanceAmt { get; set; }
        public decimal DeliveryFee { get; set; }
        public bool IsLastCheck { get; set; }
        public int OrderTypeID { get; set; }

        public int OrderSeqNum { get; set; }
        [Required]
        [MaxLength(45)]
        public string Terminal { get; set; }
        public int? VoidReasonId { get; set; }
        public bool IsReprint { get; set; }
        public int PrintedCount { get; set; }
        public string PickupLocation { get; set; }
        public DateTime? ToGoTime { get; set; }
        public bool IsCakeOrder { get; set; }



        [MaxLength(20)]
        public string CustomerPhone { get; set; }
        [MaxLength(200)]
        public string CustomerAddress { get; set; }
        [MaxLength(100)]
        public string CustomerName { get; set; }

        [MaxLength(45)]
        public string TableID { get; set; }

        [MaxLength(200)]
        public string TableName { get; set; }

        public string Note { get; set; }
        public int SplitTotal { get; set; }
        public int SplitIndex { get; set; }
        public SplitType SplitType { get; set; }
        public bool IsOnlineOrder { get; set; }
        public bool IsQROrder { get; set; }

        /// <summary>
        /// Read from Globals on every access, so it reports the current global value rather than
        /// one stored with the invoice.
        /// </summary>
        public double Version => Globals.Version;

        public List<InvoiceSurcharge> SurchargeList { get; set; }
        public List<MapperInvoice_PaymentType> PaymentList { get; set; }

        public List<InvoiceDetails> DetailsList { get; set; }
        public List<InvoiceDiscount> DiscountList { get; set; }
        public List<InvoiceTaxItem> TaxList { get; set; }

        public virtual OrderType OrderType { get; set; }
        [Required]
        public DateTime LastModified { get; set; }
        /// <summary>
        /// The order and its TaxList, DetailsList, DiscountList and SurchargeList must be non-null,
        /// or the foreach loops throw NullReferenceException. Fields such as OrderDiscountAmt,
        /// TotalSurchargeAmt, CashTipValue, BalanceAmt, SplitTotal and SplitIndex are not set here
        /// and stay at their defaults.
        /// </summary>
        public Invoice(Order order, OnlineCreditCard onlineCreditCard, string refId):this()
		{
			// Assigned before the loops below because every child copies ID as its InvoiceID; the
			// "N" format gives 32 hex digits, within the 36-character limit.
			ID = Guid.NewGuid().ToString("N");
			CompanyID = order.CompanyID;
			BranchID = order.BranchID;
			Terminal = order.Terminal;
			OrderID = order.ID;
            // Both OrderBy and CreatedBy take the order's CreatedBy.
            OrderBy = order.CreatedBy;
            OrderTypeID = order.OrderTypeID;
            OrderSeqNum = order.SeqNum;

            InvoiceNum = order.OrderNum;
			Status = PAID;
			IsLastCheck = false;
			// Set before the line loop because each InvoiceDetails copies this time.
			InvoiceTime = DateTime.Now;

			CreatedBy = order.CreatedBy;
			CustomerID = order.CustomerID;
			TipsAmt = order.TipsAmt;
			ServiceChargeAmt = order.ServiceChargeAmt;
			SubTotalAmt = order.SubtotalAmt;
			TotalAmt = order.TotalAmt;
			TotalDiscountAmt = order.TotalDiscountAmt;
			DepositAmt = order.DepositAmt;
			PaidAmt = order.PaidAmt;

			ChangeAmt = order.ChangeAmt;
            DeliveryFee = order.DeliveryFee;
			TotalCost = order.TotalCost;

			CustomerAddress = order.CustomerAddress;
			CustomerName = order.CustomerName;
			CustomerPhone = order.CustomerPhone;
            ToGoTime = order.ToGoTime;
            PickupLocation = order.PickupLocation;
            Note = order.Note;
            NumOfGuest = order.NumOfGuest;
			TableID = order.TableID;
			TableName = order.TableName;
			IsOnlineOrder = order.IsOnlineOrder;
			IsQROrder = order.IsQROrder;
			
			// Copies the order's total as it is; it is not summed from the tax items copied below.
			TotalTaxAmt = order.TotalTaxAmt;
			foreach (var orderTaxItem in order.TaxList)
			{
				var invoiceTaxItem = new InvoiceTaxItem
				{
					InvoiceID = ID,
					Amt = orderTaxItem.Amt,
					Name = orderTaxItem.Name,
					TaxID = orderTaxItem.TaxID,
					TaxRate = orderTaxItem.TaxRate
				};

				TaxList.Add(invoiceTaxItem);
			}

			// Each line gets its own new ID inside InvoiceDetails, which also copies that line's
			// modifiers, variants, taxes, discounts, promotions and special requests.
			foreach (var orderDetails in order.DetailsList)
			{
				var invoiceDetails = new InvoiceDetails(orderDetails, ID, InvoiceTime, BranchID);
				DetailsList.Add(invoiceDetails);
			}

			foreach (var orderDiscount in order.DiscountList)
			{
				var invoiceDiscount = new InvoiceDiscount
				{
					InvoiceID = ID,
					DiscountID = orderDiscount.DiscountID,
					DiscountBy = orderDiscount.DiscountBy,
					Name = orderDiscount.Name,
					Rate = orderDiscount.Rate,
					Amt = orderDiscount.Amt,
                    RewardSettingDiscountID= orderDiscount.RewardSettingDiscountID,
                    IsBdayDiscount = orderDiscount.IsBdayDiscount,
                    MaxDiscount = orderDiscount.MaxDiscount
				};

                DiscountList.Add(invoiceDiscount);
            }

			// Unlike the tax and discount copies, each surcharge gets a fresh ID and also records
			// the OrderID.
			foreach (var orderSurcharge in order.SurchargeList)
			{
				var invoiceSurcharge = new InvoiceSurcharge
				{
					ID = Guid.NewGuid().ToString("N"),
					InvoiceID = ID,
					OrderID = OrderID,
					SurchargeSettingID = orderSurcharge.SurchargeSettingID,
					SurchargeBy = orderSurcharge.SurchargeBy,
					Name = orderSurcharge.Name,
					Rate = orderSurcharge.Rate,
					Amt = orderSurcharge.Amt,
					IsAmtSurcharge = orderSurcharge.IsAmtSurcharge
				};

                SurchargeList.Add(invoiceSurcharge);
            }

            // Only the presence of the card object is tested, and none of its fields are read.
            // Without it, PaymentList stays empty.
            if (onlineCreditCard != null)
            {
                // Records the whole total as paid by card. For TotalAmt 25.50 and TipsAmt 3,
                // OrderAmt and PaidAmt are both 25.50 and TipsAmt is 3. InvoiceTime reads
                // DateTime.Now again, so it can differ slightly from the invoice's own
                // InvoiceTime. refId is kept in Note.
                var payment = new MapperInvoice_PaymentType()
                {
                    ID = Guid.NewGuid().ToString("N"),
                    InvoiceID = ID,
                    BranchId = BranchID,
                    CompanyID = CompanyID,
                    InvoiceTime = DateTime.Now,

                    //Pay By Card
                    PaymentTypeID = PaymentType.CREDIT_CARD,
                    OrderAmt = TotalAmt,
                    PaidAmt = TotalAmt,
                    TipsAmt = TipsAmt,
                    TaxAmt = TotalTaxAmt,
                    ServiceChargeAmt = ServiceChargeAmt,
                    Note = refId
                };
                PaymentList.Add(payment);
            }
		}
    }
}
