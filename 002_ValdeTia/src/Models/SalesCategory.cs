/*
 * Maps to the sales_category table: one named sales category per branch and company, with a parent
 * flag and nullable parent id.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    [Table("sales_category")]
    public class SalesCategory
    {

        [Key]
        public int ID { get; set; }


        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }

        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }

        [Required]
        [MaxLength(45)]
        public string Name { get; set; }

        /// <summary>
        /// Both flags default to false, so a new category is neither deleted nor a parent.
        /// </summary>
        public bool IsDeleted { get; set; } = false;

        public bool IsParent { get; set; } = false;


        public int? ParentId { get; set; }
    }
}
