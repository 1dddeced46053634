using System;

namespace ValdeTia.Models
{
    /// <summary>
    /// End of the last close-out; one row.
    /// </summary>
    public class CloseOutTime
    {
        public int Id { get; set; }
        public DateTime LastCloseOutTime { get; set; }
    }
}
