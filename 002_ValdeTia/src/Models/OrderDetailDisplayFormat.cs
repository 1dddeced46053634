/*
 * Names one display format by int ID; the name is required and at most 45 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderDetailDisplayFormat
    {
        public int Id { get; set; }

        [Required(), MaxLength(45)]
        public string Name { get; set; }
        
    }
}
