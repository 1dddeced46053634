/*
 * Links a tax to an order type through the two-id composite key, with nullable parent ids and the
 * OrderType navigation.
 */
using System.Web;

namespace ValdeTia.Models
{
    public class MapperTax_OrderType
    {
        public int TaxId { get; set; } //composite key
        public int OrderTypeId { get; set; }//composite key
        public int? ParentTaxId { get; set; }
        public int? ParentOrderTypeId { get; set; }
        public virtual OrderType OrderType { get; set; }
    }
}
