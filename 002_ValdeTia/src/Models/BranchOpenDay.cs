/*
 * Stores the opening hours for one day of a branch, linked to it by BranchId. Start and End may be
 * null, and IsEnabled turns the day on or off.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class BranchOpenDay
    {
        [MaxLength(32)]
        [Required]
        public string BranchId { get; set; }

        public int Day { get; set; }

        public DateTime? End { get; set; }

        public int Id { get; set; }

        public DateTime? Start { get; set; }

        public bool IsEnabled { get; set; }
    }
}
