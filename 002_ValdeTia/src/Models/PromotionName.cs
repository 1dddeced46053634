/*
 * One name of a promotion in one language, at most 45 characters, with an index for ordering.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class PromotionName
    {
        public int ID { get; set; }
        public int PromotionID { get; set; }
        public int LanguageID { get; set; }

        [Required]
        [MaxLength(45)]
        public string Name { get; set; }

        public int OrderIndex { get; set; }
    }
}
