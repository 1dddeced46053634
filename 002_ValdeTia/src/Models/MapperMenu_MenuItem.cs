/*
 * Places a menu item in a menu under a MenuID and MenuItemID key, with an OrderIndex, nullable
 * parent ids and the item navigation.
 */
using System.Web;


namespace ValdeTia.Models
{
    public class MapperMenu_MenuItem
    {//composite key
        public int MenuID { get; set; }
        public int MenuItemID { get; set; }
        public int OrderIndex { get; set;}
        public int? ParentMenuId { get; set; }
        public int? ParentMenuItemId { get; set; }
        public MenuItem MenuItem { get; set; }
    }
}
