using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Drawn item on a floor plan that is not a table. It carries the same position, size, rotation
    /// and color fields as a table.
    /// </summary>
    public class FloorSectionDecoration
    {
        /// <summary>
        /// Unique identifier for the decoration. This ID is used to reference the decoration throughout the system and must not contain spaces or special characters. It is typically a two number hash string.
        /// </summary>
        [Required, MaxLength(45)]
        public string Id { get; set; }

        /// <summary>
        /// Optional and unlimited in length, unlike the required, length-limited ids.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Identifier for the floor section that is assigned to the decoration. 
        /// </summary>
        [Required, MaxLength(45)]
        public string SectionId { get; set; }

        /// <summary>
        /// Identifier for the section object associated with the decoration.
        /// </summary>
        public int SectionObjectId { get; set; }

        /// <summary>
        /// Width of the decoration in pixels.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Height of the decoration in pixels.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// X position of the decoration.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Y position of the decoration.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Rotation of the decoration. The rotation is in degree.
        /// </summary>
        public int Rotation { get; set; }

        /// <summary>
        /// Color of the decoration used in Staff App. In the 24-bit RBG Hexadecimal format, it defines colors by using three color components: red, green, and blue.
        /// </summary>
        public string Color { get; set; }
    }
}
