/*
 * Describes a variant group of one branch and company, with its names per language and its
 * variants. IsParent and ParentId are plain values, and nothing here links a parent group to its
 * children.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class VariantGroup
    {
        /// <summary>
        /// Both lists start empty, so names and variants can be added without a null check.
        /// </summary>
        public VariantGroup()
        {
            NameList = new List<VariantGroupName>();
            VariantList = new List<Variant>();
        }

        public int ID { get; set; }
        public bool IsParent { get; set; }
        public int? ParentId { get; set; }

        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        [Required, MaxLength(36)]
        public string CompanyID { get; set; }

        [Required, MaxLength(32)]
        public string Icon { get; set; }

        [Required, MaxLength(32)]
        public string Unicode { get; set; }

        public bool IsActive { get; set; }
        public bool IsDeleted { get; set; }
        public int OrderIndex { get; set; }

        public List<VariantGroupName> NameList { get; set; }
        public List<Variant> VariantList { get; set; }
    }
}
