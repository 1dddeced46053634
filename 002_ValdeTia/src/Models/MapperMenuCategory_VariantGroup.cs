using System.Web;

namespace ValdeTia.Models
{
    /// <summary>
    /// Mapper table between menu category and variant group
    /// </summary>
    public class MapperMenuCategory_VariantGroup
    {
        //----------------------------------composite key -----------------------
        public int MenuCategoryID { get; set; }
        /// <summary>
        /// The second half of the composite key with MenuCategoryID.
        /// </summary>
        public int VariantGroupID { get; set; }
        /// <summary>
        /// Nullable, so a link may have no set position.
        /// </summary>
        public int? OrderIndex { get; set; }
        //---------------------------------composite key -------------------------

        public int? ParentMenuCategoryId { get; set; }
        /// <summary>
        /// Together with ParentMenuCategoryId, points at the parent-level link this row copies.
        /// </summary>
        public int? ParentVariantGroupId { get; set; }

        public virtual MenuCategory MenuCategory {get;set;}
        public virtual VariantGroup VariantGroup { get; set; }
    }
}
