/*
 * Describes one selectable modifier within a group. It holds two decimal amount fields, mandatory,
 * default, enabled and deleted flags, an order position, a note-required flag, an optional image
 * and names per language. The constructor starts NameList as an empty list. ImageID and the Image
 * navigation are left unset and may both be null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ValdeTia.Models
{
    public class ModifierItem
    {
        public ModifierItem()
        {
            NameList = new List<ModifierItemName>();
        }
        public int ID { get; set; }
        [Required]
        [MaxLength(36)]
        public string BranchId { get; set; }
        public int ModifierGroupID { get; set; }
        public decimal Price { get; set; }
        public decimal Price2 { get; set; } //Changed to "Qty" on DB
        public bool IsMandatory { get; set; }
        public bool IsDefault { get; set; }
        public bool Enabled { get; set; }
        public bool IsDeleted { get; set; }
        public int OrderIndex { get; set; }
        //----------hierachical structure part----------

        /// <summary>
        /// True when it has parent else it is root
        /// </summary>
        public bool IsParent { get; set; }
        public int? ParentId { get; set; }
        public bool NoteRequired { get; set; }
        public int? ImageID { get; set; }
        public Image Image { get; set; }
        public List<ModifierItemName> NameList { get; set; }
    }
}
