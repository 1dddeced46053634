/*
 * Stores a version number as text of at most ten characters, keyed by an integer Id.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Version
    {
        public int Id { get; set; }
        [Required, MaxLength(10)]
        public string Number { get; set; }
    }
}
