/*
 * Links an order line to a variant by ID. Name is NotMapped, so Entity Framework keeps it out of
 * the table while the object can still carry it.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    [BsonIgnoreExtraElements]
    public class OrderDetailsVariant
    {
        [MaxLength(36)]
        public string OrderDetailsID { get; set; }

        public int VariantID { get; set; }

        [NotMapped]
        public string Name { get; set; }

    }
}
