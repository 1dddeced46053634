/*
 * Name of one composition in one language, at most 45 characters, found through LanguageID and
 * CompositionID.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class CompositionName
    {
        [Required]
        public int LanguageID { get; set; }
        [Required]
        public int CompositionID { get; set; }
        [Required]
        [MaxLength(45)]
        public string Name { get; set; }
    }
}
