/*
 * Links a menu item to a tax through the two-id composite key, with nullable parent ids and the
 * Tax navigation.
 */
using System.Web;


namespace ValdeTia.Models
{
    public class MapperMenuItem_Tax
    {
        public int MenuItemId { get; set; } //composite key
        public int TaxId { get; set; }//composite key
        public int? ParentMenuItemId { get; set; }
        public int? ParentTaxId { get; set; }
        public virtual Tax Tax { get; set; }
    }
}
