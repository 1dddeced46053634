using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Unknown fields in stored Mongo documents are skipped rather than failing deserialization.
    /// </summary>
    [BsonIgnoreExtraElements]
    public class ModifierDetails
    {
        /// <summary>
        /// Up to 36 characters, the length of a text GUID.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; } //for dapper operation
        [MaxLength(36)]
        public string OrderDetailsID { get; set; }
        public int ModifierItemID { get; set; } //link to modifier item for quick operation
        /// <summary>
        /// Example: with MenuItemQty 2, one line is charged twice, while Qty only describes the
        /// modifier.
        /// </summary>
        public int MenuItemQty { get; set; } //Menu item qty is affecting the total but the set qty in this ModifierDetails is not.
        public int Qty { get; set; } // like "Free coke: 1"
        public decimal TotalAmt { get; set; }
        public int OrderIndex { get; set; }
        [NotMapped]
        public string Name { get; set; }
        /// <summary>
        /// Special requests are kept inline on each modifier line rather than as a separate table
        /// relation.
        /// </summary>
        public List<SpecialRequestModifier> SpecialRequestList { get; set; } //strategy for foreign key save failure with entity framework v3.0.2 Added in 1.5.5.0
        //https://github.com/dotnet/efcore/issues/12661


        public ModifierDetails()
        {
            SpecialRequestList = new List<SpecialRequestModifier>();
        }
    }
}
