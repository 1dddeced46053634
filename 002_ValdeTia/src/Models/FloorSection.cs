using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Floor plan area of a branch. It holds the table and decoration layout shown to staff.
    /// </summary>
    public class FloorSection
    {
        public FloorSection()
        {
            // Both lists start empty, so a new section has no tables or decorations until some are
            // added.
            TableList = new List<FloorSectionTable>();
            DecorationList = new List<FloorSectionDecoration>();
        }

        /// <summary>
        /// Unique identifier for the floor section. This ID is used to reference the floor section throughout the system and must not contain spaces or special characters. It is typically a string of numbers or is a 36-character GUID.
        /// </summary>
        [Required, MaxLength(45)]
        public string Id { get; set; }

        /// <summary>
        /// Identifier for the company that is assigned to the floor section. This field ensures that all data and operations related to this floor section are scoped within the context of the specific company. It must not contain spaces or special characters. It is typically a string of numbers or is a 36-character GUID.
        /// </summary>
        [Required, MaxLength(45)]
        public string CompanyId { get; set; }

        /// <summary>
        /// Identifier for the branch within the company that is assigned to the floor section. This field is crucial for sub-categorization within a company, allowing operations to be specifically directed towards a specific branch. It must not contain spaces or special characters. It is typically a string of numbers or is a 36-character GUID.
        /// </summary>
        [Required, MaxLength(45)]
        public string BranchId { get; set; }

        /// <summary>
        /// Name of the floor section.
        /// </summary>
        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Width of the floor section in pixels.
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Height of the floor section in pixels.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Order of the floor section.
        /// </summary>
        public int OrderIndex { get; set; }

        /// <summary>
        /// Color of the floor section used in Staff App. In the 24-bit RBG Hexadecimal format, it defines colors by using three color components: red, green, and blue.
        /// </summary>
        public string Color { get; set; }

        /// <summary>
        /// List of tables in the floor section.
        /// </summary>
        public List<FloorSectionTable> TableList { get; set; }

        /// <summary>
        /// List of decorations in the floor section.
        /// </summary>
        public List<FloorSectionDecoration> DecorationList { get; set; }
    }
}
