/*
 * Models one order line as read from JSON, with its quantities, amounts, status and attached
 * modifiers, variants, discounts, promotions and special requests. Most properties have private
 * setters marked for Json.NET, so only deserialization fills them. OldQty and OldOrderTypeID are
 * set by other code and compared with the current values. The helper methods resolve the menu item
 * through the shared ReceiptBuilder.StoreData and turn the status and order type into printable
 * labels, one per requested language.
 */
using System;
using PeripheralService.ReceiptPrinting;
using PeripheralService.ReceiptPrinting.Formats;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using System.Text;

namespace PeripheralService.Models
{
    public class Details : CommonBase
    {

        /// <summary>
        /// The lists start empty, so a line whose JSON omits them can still be enumerated without
        /// null checks.
        /// </summary>
        public Details()
        {
            this.ModifierList = new List<ModifierDetails>();
            this.DiscountList = new List<DetailsDiscount>();
            this.VariantList = new List<VariantDetails>();
            this.PromotionList = new List<DetailsPromotion>();
            this.SpecialRequestList = new List<SpecialRequestDetails>();
        }

        [JsonProperty]
        public string ID { get; private set; }
        [JsonProperty]
        public int? Seat { get; private set; }
        [JsonProperty]
        public int AddedBy { get; private set; }
        [JsonProperty]
        public int? CanceledBy { get; private set; }
        [JsonProperty]
        public int? ModifiedBy { get; private set; }
        [JsonProperty]
        public OrderType OrderTypeID { get; private set; }

        /// <summary>
        /// Not serialized. Callers set it to the previous order type so GetOldOrderTypeByName can
        /// print what the line was before.
        /// </summary>
        public OrderType OldOrderTypeID { get; set; }
        [JsonProperty]
        public bool IsNotOriginalOrderType { get; private set; }
        [JsonProperty]
        public string Comment { get; private set; }
        [JsonProperty]
        public string DeletedReason { get; private set; }
        [JsonProperty]
        public decimal? PriceOverride { get; private set; }
        [JsonProperty]
        public decimal Price { get; private set; }
        [JsonProperty]
        public decimal ItemCost { get; private set; }
        [JsonProperty]
        public int Qty { get; private set; }
        /// <summary>
        /// Previous quantity, set by callers. GetModifiedStatusPrintName compares it with Qty to
        /// label the change.
        /// </summary>
        public int OldQty { get; set; }
        [JsonProperty]
        public bool IsOpenItem { get; private set; }
        [JsonProperty]
        public decimal SubtotalAmt { get; private set; }
        [JsonProperty]
        public decimal TotalAmt { get; private set; }
        [JsonProperty]
        public bool IsPrinted { get; private set; }
        [JsonProperty]
        public DateTime? PrintedTime { get; private set; }
        [JsonProperty]
        public decimal TaxAmt { get; private set; }
        [JsonProperty]
        public decimal TotalDiscountAmt { get; private set; }
        [JsonProperty]
        public bool IsCakeOrder { get; private set; }
        [JsonProperty]
        public bool IsDeleted { get; private set; }
        [JsonProperty]
        public bool IsUsingDesignFee { get; private set; }
        [JsonProperty]
        public decimal DesignFee { get; private set; }
        [JsonProperty]
        public decimal Weight { get; private set; }
        [JsonProperty]
        public DetailStatus Status { get; private set; }
        [JsonProperty]
        public List<DetailsDiscount> DiscountList { get; private set; }
        public List<ModifierDetails> ModifierList { get; set; }
        [JsonProperty]
        public List<VariantDetails> VariantList { get; private set; }
        [JsonProperty]
        public List<DetailsPromotion> PromotionList { get; private set; }
        public List<SpecialRequestDetails> SpecialRequestList { get; set; }
        [JsonProperty]
        public int MenuItemID { get; private set; }
        [JsonProperty]
        public bool BreakLine { get; private set; }
        [JsonProperty]
        public int OrderIndex { get; private set; }

        /// <summary>
        /// Looks up the menu item in the shared store data by MenuItemID. First throws
        /// InvalidOperationException when no item matches.
        /// </summary>
        public MenuItem GetMenuItem()
        {
            return ReceiptBuilder.StoreData.MenuItems.First(x => x.ID == this.MenuItemID);
        }
        public string GetStatusPrintName()
        {
            // Sent lines are labelled as a resend. Any status not listed falls through to the
            // fixed fallback string at the end.
            if (Status == DetailStatus.New) return "New";
            if(Status == DetailStatus.Sent) return "Resend";
            if (Status == DetailStatus.Modified) return "Modified";
            if (Status == DetailStatus.Deleted) return "Deleted";
            return  "Please Donate";
        }
        public string GetModifiedStatusPrintName()
        {
            // For a modified line the label follows the quantity change: Qty 3 with OldQty 1 gives
            // Add, Qty 1 with OldQty 3 gives Removed, and equal quantities give Modified.
            if (Status == DetailStatus.Modified)
            {
                if (Qty > OldQty) return "Add";
                if (Qty < OldQty) return "Removed";
                return "Modified"; 
            }     
            if (Status == DetailStatus.Deleted) return "Deleted";
            return "Help Me";
        }
        /// <summary>
        /// Builds one label per language, in the collection's order, separated by spaces. For a
        /// Togo line and two languages it yields the two Togo labels joined by one space.
        /// </summary>
        public string GetOrderTypeByName(ICollection<Language> langs)
        {
            StringBuilder words = new StringBuilder();
            foreach (Language lang in langs)
            {
                switch (this.OrderTypeID)
                {
                    case OrderType.Bar: words.Append(GetBar(lang)); break;
                    case OrderType.Delivery: words.Append(GetDelivery(lang)); break;
                    case OrderType.Pickup: words.Append(GetPickup(lang)); break;
                    case OrderType.Togo: words.Append(GetTogo(lang)); break;
                    case OrderType.Stay: words.Append(GetStay(lang)); break;
                }
                // The space is appended even for order types outside the switch, which add no
                // text. Trim then drops the spaces left at either end, and an empty collection
                // yields an empty string.
                words.Append(" ");
            }
            return words.ToString().Trim();
        }
        /// <summary>
        /// Works like GetOrderTypeByName but reads OldOrderTypeID, which stays at
        /// default(OrderType) until a caller sets it.
        /// </summary>
        public string GetOldOrderTypeByName(ICollection<Language> langs)
        {
            StringBuilder words = new StringBuilder();
            foreach (Language lang in langs)
            {
                switch (this.OldOrderTypeID)
                {
                    case OrderType.Bar: words.Append(GetBar(lang)); break;
                    case OrderType.Delivery: words.Append(GetDelivery(lang)); break;
                    case OrderType.Pickup: words.Append(GetPickup(lang)); break;
                    case OrderType.Togo: words.Append(GetTogo(lang)); break;
                    case OrderType.Stay: words.Append(GetStay(lang)); break;
                }
                words.Append(" ");
            }
            return words.ToString().Trim();
        }
    }
}
