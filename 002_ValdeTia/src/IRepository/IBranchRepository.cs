/*
 * Declares loading branches under a branch ID, CommonResponse lookups by id or for all branches,
 * and GetThisBranch, which returns a Branch directly.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IBranchRepository
    {

        void InitBranches(string branchID, ICollection<Branch> branches);

        CommonResponse GetBranch(string id);

        CommonResponse GetBranches();

        Branch GetThisBranch();
    }
}
