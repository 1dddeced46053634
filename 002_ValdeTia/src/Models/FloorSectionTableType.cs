using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    /// <summary>
    /// Kind of table defined per company and branch.
    /// </summary>
    public class FloorSectionTableType
    {
        /// <summary>
        /// Unique identifier for the table type. This ID is used to reference the table type throughout the system and must not contain spaces or special characters. It is typically a two number hash string.
        /// </summary>
        [Required, MaxLength(45)]
        public string Id { get; set; }

        /// <summary>
        /// Identifier for the company that is assigned to the table type. This field ensures that all data and operations related to this table type are scoped within the context of the specific company. It must not contain spaces or special characters. It is typically a string of numbers or is a 36-character GUID.
        /// </summary>
        [Required, MaxLength(45)]
        public string CompanyID { get; set; }

        /// <summary>
        /// Identifier for the branch within the company that is assigned to the table type. This field is crucial for sub-categorization within a company, allowing operations to be specifically directed towards a specific branch. It must not contain spaces or special characters. It is typically a string of numbers or is a 36-character GUID.
        /// </summary>
        [Required, MaxLength(45)]
        public string BranchID { get; set; }

        /// <summary>
        /// Name of the table type.
        /// </summary>
        [Required, MaxLength(45)]
        public string Name { get; set; }
    }
}
