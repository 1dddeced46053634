/*
 * A named time range for a branch and company, with start and end, a parent flag and nullable
 * parent id, and a sort index.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class TimeRange
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }

        public bool IsParent { get; set; }

        [Required, MaxLength(36)]
        public string BranchId { get; set; }

        [Required, MaxLength(36)]
        public string CompanyId { get; set; }

        [MaxLength(45)]
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public int OrderIndex { get; set; }
    }
}
