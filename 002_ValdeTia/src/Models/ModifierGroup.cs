/*
 * Describes a modifier group: ownership ids, minimum and maximum selection counts, icon and color,
 * an amount-display flag, a unicode code, and active, deleted and self-order flags. It also holds
 * a type code, names per language and its modifier items. The constructor starts NameList and
 * ModifierItems as empty lists, so items and names can be added at once. IsParent starts false
 * unless set.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class ModifierGroup
    {
        public ModifierGroup()
        {
            NameList = new List<ModifierGroupName>();
            ModifierItems = new List<ModifierItem>();
        }
        public int ID { get; set; }
        public int? ParentId { get; set; }
        [Required]
        [MaxLength(36)]
        public string BranchId { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        /// <summary>
        /// Plain integers with no range checks in this class; any relation between the minimum and
        /// the maximum is left to whatever code uses them.
        /// </summary>
        public int MinSelections { get; set; }
        public int MaxSelections { get; set; }
        [Required]
        [MaxLength(32)]
        public string Icon { get; set; }
        [MaxLength(10)]
        public string Color { get; set; }
        public bool IsDisplayAmt { get; set; }

        [Required]
        [MaxLength(32)]
        public string Unicode { get; set; }
        //For onlineOrder
        public bool IsSelfOrder { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsParent { get; set; } = false;
        public bool IsActive { get; set; }
        public int OrderIndex { get; set; }

        [Required]
        [MaxLength(10)]
        public string Type { get; set; }//Multiple": normal, // checkbox item: modifier group has only one default

        public List<ModifierGroupName> NameList { get; set; }
        public ICollection<ModifierItem> ModifierItems { get; set; }
    }
}
