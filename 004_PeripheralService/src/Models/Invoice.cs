/*
 * Models one invoice: its totals, customer and table data, order type, and the details, payments,
 * discounts, surcharges and taxes attached to it. Its helpers derive receipt text from those
 * lists. They produce a payment suffix, report whether any tax is included in prices, and build a
 * localized order type label with the Template extension methods brought in by the static using.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static PeripheralService.ReceiptPrinting.Templets.Template;

namespace PeripheralService.Models
{
    public class Invoice : CommonBase
    {
        /// <summary>
        /// All five child collections start empty, so GetPaymentName and IsInclusiveTax work on a
        /// fresh invoice without null checks, as long as the lists are not later set to null.
        /// </summary>
        public Invoice()
        {
            TaxList = new List<TaxItem>();
            DiscountList = new List<OrderDiscount>();
            DetailsList = new List<Details>();
            PaymentList = new List<MapperInvoice_PaymentType>();
            SurchargeList = new List<OrderSurcharge>();
        }

        public string ID { get; set; }
        public string InvoiceNum { get; set; }
        public int NumOfGuest { get; set; }
        public string BranchID { get; set; }
        public string OrderID { get; set; }
        public DateTime InvoiceTime { get; set; }
        public DateTime? CloseTime { get; set; }
        public InvoiceStatus Status { get; set; }
        public int OrderBy { get; set; }
        public int CreatedBy { get; set; }
        public int? VoidedBy { get; set; }
        public string CustomerID { get; set; }
        public string TaxID { get; set; }
        public decimal TipsAmt { get; set; }
        public decimal ServiceChargeAmt { get; set; }
        public decimal TotalTaxAmt { get; set; }
        public decimal TotalDiscountAmt { get; set; }
        public decimal OrderDiscountAmt { get; set; }
        public decimal SubTotalAmt { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal TotalCost { get; set; }
        public decimal PaidAmt { get; set; }
        public decimal ChangeAmt { get; set; }
        public decimal DepositAmt { get; set; }
        public decimal BalanceAmt { get; set; }
        public decimal DeliveryFee { get; set; }
        public bool IsLastCheck { get; set; }
        public OrderType OrderTypeID { get; set; }
        public int OrderSeqNum { get; set; }
        public string Terminal { get; set; }
        public int? VoidReasonId { get; set; }
        public bool IsReprint { get; set; }
        public int PrintedCount { get; set; }
        public string PickupLocation { get; set; }
        public DateTime? ToGoTime { get; set; }
        public bool IsCakeOrder { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerName { get; set; }
        public string TableID { get; set; }
        public string TableName { get; set; }
        public int SplitIndex { get; set; }
        public int SplitTotal { get; set; }
        public bool IsOnlineOrder { get; set; } 

        public virtual ICollection<MapperInvoice_PaymentType> PaymentList { get; set; }
        public virtual ICollection<Details> DetailsList { get; set; }
        public virtual ICollection<OrderDiscount> DiscountList { get; set; }
        public virtual ICollection<OrderSurcharge> SurchargeList { get; set; }
        public virtual ICollection<TaxItem> TaxList { get; set; }

        public virtual OrderType OrderType { get; set; }


        public string Note { get; set; }

        internal string GetPaymentName()
        {
            // Only non-voided payments count toward the multi-payment case. The single-payment
            // branch checks the full list and names its first entry, voided or not. An empty list
            // returns an empty string.
            if (PaymentList.Where(x=>!x.IsVoided).Count() > 1)
            {
                return " - Multi-Payment";
            }
            else if (PaymentList.Count > 0)
            {
                return " - " + PaymentList.First().GetPaymentTypeName();
            }
            return "";
        }

        internal bool IsInclusiveTax()
        {
            // True when at least one tax item is flagged inclusive, even if others are not.
            return (TaxList.FirstOrDefault(x => x.InclusiveTax) != null);
        }

        public string GetOrderTypeByName(Language lang)
        {
            // Picks a label by OrderTypeID in the given language; the separate OrderType property
            // is not read here. Stay splits on TableID: a non-empty id gets the dine-in label,
            // otherwise the stay label. Any other value returns a fixed fallback, one string for
            // English and another for every other language.
            switch (OrderTypeID)
            {
                case OrderType.Bar: return this.GetBar(lang);
                case OrderType.Delivery: return this.GetDelivery(lang);
                case OrderType.Pickup: return this.GetPickup(lang);
                case OrderType.Togo: return this.GetTogo(lang);
                case OrderType.Stay:
                    if (TableID != null && !String.IsNullOrEmpty(TableID))
                    {
                        return this.GetDinein(lang);
                    }
                    return this.GetStay(lang);
            }
            return lang == Language.English ? "LAMP" : "灯";
        }


    }
}
