/*
 * Holds the last batch close time for each terminal IP address.
 */
using System;
using System.Web;

namespace ValdeTia.Models
{
    public class BatchCloseTime
    {
        public int Id { get; set; }
        public string TerminalIP { get; set; }
        public DateTime LastBatchCloseTime { get; set; }
    }
}
