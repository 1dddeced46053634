/*
 * Defines a payout category for a branch and company. A category can point to another through the
 * nullable ParentId and carries IsParent, IsTips, IsSystemRequired and IsDeleted flags. Name is
 * required and at most 45 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class PayoutCategory
    {
        [Required()]
        [MaxLength(36)]
        public string BranchId { get; set; }
        
        [Required()]
        [MaxLength(36)]
        public string CompanyId { get; set; }

        public int Id { get; set; }

        public bool IsDeleted { get; set; }
        
        [Required()]
        [MaxLength(45)]
        public string Name { get; set; }

        public bool IsSystemRequired { get; set; }
        public bool IsTips { get; set; }
        public bool IsParent { get; set; }


        public int? ParentId { get; set; }



    }
}
