using System;

namespace ValdeTia.Models
{
    /// <summary>
    /// Clock in and out rules of the store; one row.
    /// </summary>
    public class AttendanceSettings
    {
        public string ID { get; set; }
        public bool AutoClockOut { get; set; }
        public DateTime? AutoClockOutTime { get; set; }
        public bool ClockInWithoutShift { get; set; }
        public int GracePeriod { get; set; }
        public bool PrintReportAtClockOut { get; set; }
    }
}
