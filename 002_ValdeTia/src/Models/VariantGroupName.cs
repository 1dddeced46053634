/*
 * One language's name for a variant group. FullName is required, ShortName optional, and each is
 * limited to 45 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class VariantGroupName
    {
        public int ID { get; set; }
        public int VariantGroupID { get; set; }
        public int LanguageID { get; set; }
        [Required, MaxLength(45)]
        public string FullName { get; set; }
        [MaxLength(45)]
        public string ShortName { get; set; }
        public int OrderIndex { get; set; }
    }
}
