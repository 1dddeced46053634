/*
 * Represents one line of an order. It extends Details with identity, ownership, audit, cost and
 * cake fields, plus six child lists for taxes, discounts, modifiers, variants, promotions and
 * special requests. OrderID ties the line to its order. The BSON attribute lets stored documents
 * that have extra fields still load.
 */
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    [BsonIgnoreExtraElements]
    public class OrderDetails : Details
    {
        /// <summary>
        /// Marked for the database to generate on insert and limited to 36 characters.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }
        
        [MaxLength(36)]
        public string OrderID { get; set; }
        
        [Required(), MaxLength(36)]
        public string CompanyID { get; set; }
        
        public int OrderTypeID { get; set; }
        public int Seat { get; set; }
        public int AddedBy { get; set; }

        public int? CanceledBy { get; set; }

        public int? ModifiedBy { get; set; }

        public string DeletedReason { get; set; }

        /// <summary>
        /// Nullable, so having no override is kept distinct from an override of zero.
        /// </summary>
        public decimal? PriceOverride { get; set; }

        public decimal ItemCost { get; set; }

        public bool IsOpenItem { get; set; }

        public DateTime? PrintedTime { get; set; }

        public decimal TaxAmt { get; set; }

        public decimal TotalDiscountAmt { get; set; }

        public bool IsCakeOrder { get; set; }

        public bool IsUsingDesignFee { get; set; }

        public decimal DesignFee { get; set; }

        public int? MenuGroupId { get; set; }

        public decimal Weight { get; set; }

        public int Status { get; set; }

        public string DeletedBy { get; set; }

        public List<OrderDetailsTaxItem> TaxList { get; set; }
        public List<OrderDetailsDiscount> DiscountList { get; set; }
        public List<ModifierDetails> ModifierList { get; set; }
        public List<OrderDetailsVariant> VariantList { get; set; }
        public List<OrderDetailsPromotion> PromotionList { get; set; }
        public List<SpecialRequestOrderDetails> SpecialRequestList { get; set; }

        /// <summary>
        /// Every child list starts empty, so code can add taxes, modifiers or requests to a new
        /// line without null checks.
        /// </summary>
        public OrderDetails()
        {
            TaxList = new List<OrderDetailsTaxItem>();
            DiscountList = new List<OrderDetailsDiscount>();
            ModifierList = new List<ModifierDetails>();
            VariantList = new List<OrderDetailsVariant>();
            PromotionList = new List<OrderDetailsPromotion>();
            SpecialRequestList = new List<SpecialRequestOrderDetails>();
        }
    }

}
