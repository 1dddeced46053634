using System;

namespace ValdeTia.Models
{
    /// <summary>
    /// A close-out report as it is kept in the cloud history: one per terminal, and one with an
    /// empty terminal name for the whole branch.
    /// </summary>
    public class CloseOutHistory
    {
        public string ID { get; set; }
        public string CompanyID { get; set; }
        public string BranchID { get; set; }
        public string Terminal { get; set; }
        public DateTime CloseOutTime { get; set; }
        public string CloseOutBy { get; set; }
        public CloseOut CloseOut { get; set; }

        public CloseOutHistory(string branchId, CloseOut closeOut, DateTime closeOutTime, string closeOutBy, string terminal)
        {
            ID = Guid.NewGuid().ToString("N");
            CompanyID = Globals.CompanyID;
            BranchID = branchId;
            CloseOut = closeOut;
            CloseOutTime = closeOutTime;
            CloseOutBy = closeOutBy;
            Terminal = terminal;
        }
    }
}
