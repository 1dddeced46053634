/*
 * Models a whole order as received in the store data: its amounts, customer and table fields, and
 * its lists of taxes, discounts, surcharges and lines. The constructor starts each list empty. Two
 * helpers feed receipt printing: one reports whether any tax is inclusive, and the other turns the
 * order type into a label for one language using the per-type label methods it calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace PeripheralService.Models
{
    public class Order : CommonBase
    {
        /// <summary>
        /// Empty lists let callers count or enumerate them before any items are added.
        /// </summary>
        public Order()
        {
            DiscountList = new List<OrderDiscount>();
            TaxList = new List<TaxItem>();
            DetailsList = new List<Details>();
            SurchargeList = new List<OrderSurcharge>();
        }

        public string ID { get; set; }
        public int SeqNum { get; set; }
        public string OrderNum { get; set; }
        public string CompanyID { get; set; }
        public string BranchID { get; set; }
        public string TaxID { get; set; }
        /// <summary>
        /// Order-level type. Lines may carry a different type, and Printer.SupportsOrder also takes
        /// those into account.
        /// </summary>
        public OrderType OrderTypeID { get; set; }
        public OrderStatus OrderStatus { get; set; }
        public int NumOfGuest { get; set; }
        public int CreatedBy { get; set; }
        public int? VoidedBy { get; set; }
        public int? CompletedBy { get; set; }
        public int? SplittedBy { get; set; }
        public string CustomerID { get; set; }
        public int? CouponID { get; set; }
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
        public decimal DepositAmt { get; set; }
        public int? VoidReasonId { get; set; }
        public bool IsCakeOrder { get; set; }
        public string PickupLocation { get; set; }
        public string Note { get; set; }
        public string Terminal { get; set; }
        public bool IsReprint { get; set; }
        public int PrintedCount { get; set; }
        public bool IsAmtCoupon { get; set; }
        public decimal CouponAmt { get; set; }
        public decimal CouponRate { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// A non-empty TableID switches the label of a Stay order to the dine-in wording in
        /// GetOrderTypeByName.
        /// </summary>
        public string TableID { get; set; }
        public string TableName { get; set; }
        public bool IsOnlineOrder { get; set; }
        public bool IsQROrder { get; set; }

        public virtual List<TaxItem> TaxList { get; set; }
        public virtual List<OrderDiscount> DiscountList { get; set; }
        public virtual List<OrderSurcharge> SurchargeList { get; set; }
        public virtual List<Details> DetailsList { get; set; }

        /// <summary>
        /// Returns true as soon as one tax item has InclusiveTax set. An empty TaxList gives false.
        /// </summary>
        public bool IsInclusiveTax()
        {
            return this.TaxList.Where(x => x.InclusiveTax == true).Count() > 0;
        }

        /// <summary>
        /// Maps the order type to a label in one language. Stay splits on TableID: null or empty
        /// gives the stay label, and any other value gives the dine-in label. Types outside the
        /// listed cases get a fixed fallback word, in English when lang is English and in Chinese
        /// otherwise.
        /// </summary>
        public string GetOrderTypeByName(Language lang)
        {
            switch (this.OrderTypeID)
            {
                case OrderType.Bar: return GetBar(lang);
                case OrderType.Delivery: return GetDelivery(lang);
                case OrderType.Pickup: return GetPickup(lang);
                case OrderType.Togo: return GetTogo(lang);
                case OrderType.Stay:
                    return string.IsNullOrEmpty(this.TableID) ? GetStay(lang) : GetDinein(lang);
                default: return lang == Language.English ? "LAMP" : "灯";
            }
        }
    }
}
