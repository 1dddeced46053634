/*
 * Holds one language's names for a modifier item, linked by ModifierItemID and LanguageID.
 * LocalName is required, while OnlineName and ShortName are optional, and all three are limited to
 * 45 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class ModifierItemName
    {
       
        public int ID { get; set; }

        public int ModifierItemID { get; set; }
        public int LanguageID { get; set; }
        
        [Required()]
        [MaxLength(45)]
        public string LocalName { get; set; }
        
        [MaxLength(45)]
        public string OnlineName { get; set; }
        
        [MaxLength(45)]
        public string ShortName { get; set; }

        public int OrderIndex { get; set; }

    }
}
