/*
 * A menu built on MenuBase's shared fields, adding visibility, active, deleted and self-order
 * flags and a nullable parent link. The constructor sets the name list and both mapper collections
 * to empty lists.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class Menu : MenuBase
    {
        public Menu()
        {
            NameList = new List<MenuName>();
            MenuCategories = new List<MapperMenu_MenuCategory>();
            MenuItems = new List<MapperMenu_MenuItem>();
        }
        public int? ParentId { get; set; }
        public bool IsParent { get; set; }
        public bool OnlineVisible { get; set; }
        public bool LocalVisible { get; set; }
        public bool Active { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsForSelfOrder { get; set; }
        /// <summary>
        /// No copy is made: the same object is returned typed as MenuBase, so changes made through
        /// it change this Menu.
        /// </summary>
        public MenuBase GetBase()
        {
            return this;
        }

    }
}
