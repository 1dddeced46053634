/*
 * Describes a company with a string key, a required name, address and contact fields, and an
 * optional image reference. The Required and MaxLength attributes set the limits that data
 * annotation validation enforces on each value.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Company
    {
        /// <summary>
        /// Key limited to 32 characters, the same limit as Composition.CompanyId. It has no
        /// generation attribute, unlike Customer.ID.
        /// </summary>
        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(100)]
        public string CompanyName { get; set; }

        [MaxLength(200)]
        public string Headquarter { get; set; }

        [MaxLength(200)]
        public string Street { get; set; }

        [MaxLength(45)]
        public string City { get; set; }

        [MaxLength(45)]
        public string State { get; set; }

        [MaxLength(45)]
        public string Country { get; set; }

        [MaxLength(45)]
        public string Zip { get; set; }

        [MaxLength(45)]
        public string Website { get; set; }

        [MaxLength(45)]
        public string FName { get; set; }

        [MaxLength(45)]
        public string LName { get; set; }

        [MaxLength(45)]
        public string Email { get; set; }

        [MaxLength(45)]
        public string Phone { get; set; }

        [MaxLength(45)]
        public string Fax { get; set; }

        /// <summary>
        /// Nullable, so a company may have no image. Image.ID is also an int.
        /// </summary>
        public int? ImageID { get; set; }
    }
}
