/*
 * Holds one language's names for a menu, tied by MenuID and LanguageID. LocalName is required,
 * OnlineName and ShortName are optional, each is capped at 45 characters, and the row also has an
 * OrderIndex.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace ValdeTia.Models
{
    //Language definition table foreach entity
    public class MenuName
    {
        public int ID { get; set; } //identity
        public int MenuID { get; set; }
        public int LanguageID { get; set; }
        [Required]
        [MaxLength(45)]
        public string LocalName { get; set; }
        [MaxLength(45)]
        public string OnlineName { get; set; }
        [MaxLength(45)]
        public string ShortName { get; set; }
        public int OrderIndex { get; set; }
    }
}
