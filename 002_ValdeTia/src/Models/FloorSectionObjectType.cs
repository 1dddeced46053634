using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Named category for floor section objects.
    /// </summary>
    public class FloorSectionObjectType
    {
        /// <summary>
        /// Unique identifier for the section object type.
        /// </summary>
        [Required]
        public int Id { get; set; }

        /// <summary>
        /// The name of this section object type.
        /// </summary>
        [Required, MaxLength(45)]
        public string Name { get; set; }

    }
}
