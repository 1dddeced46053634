/*
 * Describes one branch of a company, with its address, contact fields, status flags and auto
 * closeout settings. The constructor sets OpenDays and AdImages to empty lists, so callers can add
 * to them before anything is loaded. GetAddress joins the address parts into one line.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class Branch
    {
        public Branch()
        {
            OpenDays = new List<BranchOpenDay>();
            AdImages = new List<MapperBranch_AdImage>();
        }

        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CompanyID { get; set; }

        [Required]
        [MaxLength(100)]
        public string Name { get; set; }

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
        public string Email { get; set; }

        [Required]
        [MaxLength(45)]
        public string Phone { get; set; }

        [MaxLength(45)]
        public string Fax { get; set; }

        public int? ImageID { get; set; }

        public int Status { get; set; }

        public bool IsParent { get; set; }

        public bool IsDeleted { get; set; }

        public bool DoAutoCloseout { get; set; }

        /// <summary>
        /// Not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        public DateTime AutoCloseOutTime { get; set; }

		#region For retrieval
		public bool IsThisBranch { get; set; }
		public virtual ICollection<BranchOpenDay> OpenDays { get; set; }
        public virtual ICollection<MapperBranch_AdImage> AdImages { get; set; }
		#endregion

        internal string GetAddress()
        {
            // A null part formats as empty text, e.g. a null City gives "1 Main St, , TX, 75001".
            return string.Format("{0}, {1}, {2}, {3}", Street, City, State, Zip);
        }
    }
    
}
