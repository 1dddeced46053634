/*
 * Links a promotion to a menu category through the two-id composite key, with nullable parent ids
 * and navigations to both the promotion and the category.
 */
using System.Web;

namespace ValdeTia.Models
{
    public class MapperPromotion_MenuCategory
    {
        public int PromotionID { get; set; } //composite key
        public int MenuCategoryID { get; set; }//composite key
        public int? ParentPromotionId { get; set; }
        public int? ParentMenuCategoryId { get; set; }
        public virtual Promotion Promotion { get; set; }
       
        public virtual MenuCategory MenuCategory { get; set; }
    }
}
