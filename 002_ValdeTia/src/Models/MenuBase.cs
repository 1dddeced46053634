/*
 * Holds the fields every menu shares: an identity ID, required branch and company ids and icon,
 * order and color, schedule and three-level flags, names per language, and mapper rows to
 * categories and items. The three collections are virtual navigations left unset here; Menu's
 * constructor fills them with empty lists.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ValdeTia.Models
{//-----------------menubase-------------------------

    public class MenuBase
    {
        public int ID { get; set; } //identity
        //--------------------------------------------------
        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        public int OrderIndex { get; set; }
        [MaxLength(32)]
        public string ColorCode { get; set; }
        [Required]
        [MaxLength(32)]
        public string Icon { get; set; }

        public bool IsUsingSchedule { get; set; }
        public bool Is3LevelMenu { get; set; }

        public string Unicode { get; set; }

        public virtual ICollection<MenuName> NameList { get; set; }

        public virtual ICollection<MapperMenu_MenuCategory> MenuCategories { get; set; }
        public virtual ICollection<MapperMenu_MenuItem> MenuItems { get; set; }
    }
}
