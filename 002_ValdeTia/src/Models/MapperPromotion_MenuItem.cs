/*
 * Links a promotion to a menu item through the two-id composite key, with nullable parent ids and
 * navigations to both sides.
 */
using System.Web;


namespace ValdeTia.Models
{
    public class MapperPromotion_MenuItem
    {
        public int PromotionID { get; set; } //composite key
        public int MenuItemID { get; set; }//composite key
        public int? ParentPromotionId { get; set; }
        public int? ParentMenuItemId { get; set; }
        public virtual Promotion Promotion { get; set; }
        
        public virtual MenuItem MenuItem { get; set; }
    }
}
