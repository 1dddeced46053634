/*
 * Declares loading void reasons and reading those for a branch as a CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IVoidReasonRepository
    {
        void InitVoidReasons(ICollection<VoidReason> reasons);
        CommonResponse GetReasons(string branchId);
    }
}
