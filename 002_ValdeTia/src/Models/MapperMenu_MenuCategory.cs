/*
 * Places a menu category in a menu under a MenuID and MenuCategoryID key, with an OrderIndex,
 * nullable parent ids and the category navigation.
 */
using System.Web;


namespace ValdeTia.Models
{
    public class MapperMenu_MenuCategory
    {//composite key
        public int MenuID { get; set; }
        public int MenuCategoryID { get; set; }
        public int OrderIndex { get; set; }
        public int? ParentMenuId { get; set; }
        public int? ParentMenuCategoryId { get; set; }
        public MenuCategory MenuCategory { get; set; }
    }
}
