/*
 * One variant in a variant group for a branch and company, with a parent flag and id, enabled and
 * deleted flags, a sort index and its names.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Variant
    {
        #region Contructors
        public Variant()
        {
            // NameList starts empty, not null, so names can be added at once.
            NameList = new List<VariantName>();
        }
        #endregion

        public int ID { get; set; }

        public bool IsParent { get; set; }

        public int? ParentId { get; set; }

        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        public int VariantGroupID { get; set; }

        public bool IsEnabled { get; set; }

        [Required, MaxLength(36)]
        public string CompanyID { get; set; }

        public bool IsDeleted { get; set; }

        public int OrderIndex { get; set; }

        public List<VariantName> NameList { get; set; }
    }
}
