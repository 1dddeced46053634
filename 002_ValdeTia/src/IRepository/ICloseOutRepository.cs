/*
 * Declares running a close-out, summarising over a time range with optional filters, and reading
 * or checking the last close-out.
 */
using System;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ICloseOutRepository : IEntityBaseRepository
    {
        CommonResponse CloseOut(CloseOutParams para);

        CommonResponse GetCloseOutSummary(string branchID, DateTime start, DateTime end, string closeout_by, int? staffId, string terminal);

        /// <summary>
        /// Returns a CommonResponse; GetLastCloseOutTime below returns a bare DateTime.
        /// </summary>
        CommonResponse GetLastCloseOutTimeCommon();

        DateTime GetLastCloseOutTime();

        bool HasCloseOut(DateTime start, DateTime end);
    }
}
