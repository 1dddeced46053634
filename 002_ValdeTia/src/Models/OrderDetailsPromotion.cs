/*
 * Stores one promotion applied to an order line, with a description, an amount and BuyQty and
 * GetQty counts. OrderDetailsID is required here, unlike in the line discount and tax items.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    [BsonIgnoreExtraElements]
    public class OrderDetailsPromotion
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity), MaxLength(36)]
        public string ID { get; set; }
        
        [Required(), MaxLength(36)]
        public string OrderDetailsID { get; set; }
        
        public int PromotionID { get; set; }
        public string Description { get; set; }
        public decimal Amt { get; set; }
        public int BuyQty { get; set; }
        public int GetQty { get; set; }
    }
}
