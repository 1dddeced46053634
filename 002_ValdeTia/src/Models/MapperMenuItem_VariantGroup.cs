/*
 * Links a menu item to a variant group by MenuItemID and VariantGroupID, with a nullable
 * OrderIndex, nullable parent ids and both navigations.
 */
using System.Web;

namespace ValdeTia.Models
{
    public class MapperMenuItem_VariantGroup
    {//composite key
        public int MenuItemID { get; set; }
        public int VariantGroupID { get; set; }
        public int? OrderIndex { get; set; }
        public int? ParentMenuItemId { get; set; }
        public int? ParentVariantGroupId { get; set; }

        public MenuItem MenuItem { get; set; }
        public VariantGroup VariantGroup { get; set; }
      

    }
}
