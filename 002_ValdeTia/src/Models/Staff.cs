/*
 * Stores a staff member of a branch and company, with names, POS PIN, card and status flags, and
 * links to staff types through MapperStaff_StaffType join rows.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Staff
    {     
        public Staff()
        {
            // PermissionsList starts empty, not null, so a new staff member can be given types at
            // once.
            PermissionsList = new List<MapperStaff_StaffType>();

        }
      
        public int ID { get; set; }

        [Required,MaxLength(36)]
        public string CompanyID { get; set; }

        [Required,MaxLength(36)]
        public string BranchID { get; set; }

        [MaxLength(45)]
        public string NickName { get; set; }

        [MaxLength(45)]
        public string FirstName { get; set; }

         [MaxLength(45)]
        public string LastName { get; set; }

        public int? FileID { get; set; }      

        /// <summary>
        /// PosPin is required, up to 32 characters; the name fields are optional.
        /// </summary>
        [Required,MaxLength(32)]
        public string PosPin { get; set; }

        [MaxLength(100)]
        public string EmployeeCard { get; set; }

        public bool IsUsingFingerprint { get; set; }
        public bool Active { get; set; }
        public bool IsDeleted { get; set; }
        public bool IsNeedClockIn { get; set; }
        public bool IsSuperUser { get; set; }
        public bool IsSelfOrderUser { get; set; }

        public virtual ICollection<MapperStaff_StaffType> PermissionsList { get; set; }
    }

    /// <summary>
    /// Each row pairs one StaffId with one StaffTypeId and exposes the linked StaffType.
    /// </summary>
    public class MapperStaff_StaffType
    {
        public int StaffId { get; set; }
        public int StaffTypeId { get; set; }

        public virtual StaffType StaffType { get; set; }
    }
}
