/*
 * Describes a menu category: company and branch ownership, a sales category link, icon and color,
 * item sorting, visibility and option flags, and a nullable parent link. It also holds names per
 * language and the category's menu items. The constructor gives NameList and MenuItems empty
 * lists, so a new instance can be filled without null checks. GetName picks the language-1 name
 * for display, and MenuCategoryName holds one language's name row.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    //-----------------------MenuCategory with 3 levels------------------------------------------
    public class MenuCategory
    {
        public MenuCategory()
        {
            NameList = new List<MenuCategoryName>();
            MenuItems = new List<MenuItem>();
        }
        public int ID { get; set; } //identity
        public int? ParentId { get; set; } = null;
        public bool IsParent { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }
        public int? SalesCategoryID { get; set; }
        [Required]
        [MaxLength(32)]
        public string Icon { get; set; }
        [MaxLength(32)]
        public string ColorCode { get; set; }
        public int MenuItemSorting { get; set; }

        public bool Active { get; set; }
        public bool IsUsingSchedule { get; set; }
        public bool OnlineVisible { get; set; }
        public bool LocalVisible { get; set; }
        public bool IsNoPrinter { get; set; }
        public bool IsInventoryCategory { get; set; }
        public bool IsUsingNote { get; set; }
        public bool IsUsingPickUpDate { get; set; }//location options

        [Required]
        [MaxLength(32)]
        public string Unicode { get; set; }
        public bool IsDeleted { get; set; }
        public int OrderIndex { get; set; }
        public bool IsForSelfOrder { get; set; }

        public ICollection<MenuCategoryName> NameList { get; set; }

        public ICollection<MenuItem> MenuItems { get; set; }

        /// <summary>
        /// SingleOrDefault returns the one name with LanguageID 1, or null when there is none. When
        /// no such name exists, the method returns "Unknown item", and if two rows share LanguageID
        /// 1 it throws InvalidOperationException, so at most one may exist. For example, names for
        /// languages 1 and 2 return the language-1 LocalName.
        /// </summary>
        internal string GetName()
        {
            var nameLocal = NameList.SingleOrDefault(x => x.LanguageID == 1);
            if (nameLocal != null)
            {
                return nameLocal.LocalName;
            }
            return "Unknown item";
        }
    }

    /// <summary>
    /// Holds one language's names for a category. LocalName is required, while OnlineName and
    /// ShortName are optional, and each is capped at 45 characters. MenuCategory.GetName reads the
    /// row whose LanguageID is 1.
    /// </summary>
    public class MenuCategoryName
    {
        public int ID { get; set; } //identity
        public int? ParentId { get; set; }
        public int MenuCategoryID { get; set; }
        public int LanguageID { get; set; }
        [Required]
        [MaxLength(45)]
        public string LocalName { get; set; }
        [MaxLength(45)]
        public string OnlineName { get; set; }
        [MaxLength(45)]
        public string ShortName { get; set; }
        public int OrderIndex { get; set; }
    }
}
