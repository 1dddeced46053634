/*
 * Links a menu item to a modifier group, carrying an OrderIndex, nullable parent ids for both
 * sides and both navigation objects.
 */
namespace ValdeTia.Models
{
    public class MapperMenuItem_ModifierGroup
    {
        public int MenuItemID { get; set; }
        public int ModifierGroupID { get; set; }
        public int OrderIndex { get; set; }
        public int? ParentMenuItemId { get; set; }
        public int? ParentModifierGroupId { get; set; }
        public MenuItem MenuItem { get; set; }
        public ModifierGroup ModifierGroup { get; set; }
    }
}
