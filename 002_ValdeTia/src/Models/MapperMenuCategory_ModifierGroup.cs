/*
 * Links a menu category to a modifier group, carrying an OrderIndex, nullable parent ids for both
 * sides and both navigation objects.
 */
namespace ValdeTia.Models
{
    public class MapperMenuCategory_ModifierGroup
    {
        public int MenuCategoryID { get; set; }
        public int ModifierGroupID { get; set; }
        public int OrderIndex { get; set; }
        public int? ParentMenuCategoryId { get; set; }
        public int? ParentModifierGroupId { get; set; }
        public MenuCategory MenuCategory { get; set; }
        public ModifierGroup ModifierGroup { get; set; }
    }
}
