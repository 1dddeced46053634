/*
 * One staff shift at a branch with start, end, title, color and a computed length in minutes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class Shift
    {
        [Required, MaxLength(36)]
        public string ID { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }

        [MaxLength(45)]
        public string Title { get; set; }

        [MaxLength(200)]
        public string Color { get; set; }

        public bool AllDay { get; set; }

        public bool CustomValue { get; set; }

        public Nullable<int> StaffTypeID { get; set; }
        public int StaffID { get; set; }

        [Required, MaxLength(36)]
        public string BranchID { get; set; }

        public int ShiftTypeID { get; set; }

        /// <summary>
        /// Minutes from Start to End; 09:00 to 17:30 gives 510, and an End before Start gives a
        /// negative value.
        /// </summary>
        internal double Duration => (End -Start).TotalMinutes;
    }
}
