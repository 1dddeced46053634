/*
 * Links a menu category to a tax by their ids, with nullable parent ids and the Tax navigation.
 */
using System.Web;

namespace ValdeTia.Models
{
    public class MapperMenuCategory_Tax
    {
        public int MenuCategoryId { get; set; }
        public int TaxId { get; set; }
        public int? ParentMenuCategoryId { get; set; }
        public int? ParentTaxId { get; set; }
        public virtual Tax Tax { get; set; }
    }
}
