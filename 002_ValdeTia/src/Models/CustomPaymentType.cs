/*
 * Describes one custom payment type with a required name of up to 32 characters, icon text, a
 * Unicode string and an index.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class CustomPaymentType
    {
        [Required()]
        [MaxLength(32)]
        public string Name { get; set; }
        
        public string Icon { get; set; }
        
        public string Unicode { get; set; }
        
        public int Index { get; set; }

    }
}
