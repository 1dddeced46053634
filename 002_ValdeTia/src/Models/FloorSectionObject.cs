using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Catalog entry for an object that can be placed on a floor plan. IsTable distinguishes tables
    /// from decorations.
    /// </summary>
    public class FloorSectionObject
    {
        /// <summary>
        /// Unique identifier for the section object. This ID is used to reference the section object throughout the system and must not contain spaces or special characters. It is typically a two number hash string.
        /// </summary>
        [Required, MaxLength(45)]
        public int Id { get; set; }

        /// <summary>
        /// The name of the image file that corresponds to this object.
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// The identifier for the type of this object.
        /// </summary>
        public int TypeId { get; set; }
        
        /// <summary>
        /// The color of this object. In the 24-bit RBG Hexadecimal format, it defines colors by using three color components: red, green, and blue.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// The shape of this object.
        /// </summary>
        public string Shape { get; set; }

        /// <summary>
        /// Indicates if this object is a table.
        /// </summary>
        public bool IsTable { get; set; }

        /// <summary>
        /// The type related to this object.
        /// </summary>
        public FloorSectionObjectType SectionObjectType { get; set; }
    }
}
