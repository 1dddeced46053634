/*
 * Reads and seeds branch rows, one of which is marked through IsThisBranch as the branch this
 * installation runs as. InitBranches sets that flag before handing the list to InitData, and
 * GetThisBranch later finds the row by it.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class BranchRepository : EntityBaseRepository, IBranchRepository
    {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// There is one response object per repository instance. GetBranch and GetBranches
        /// overwrite its Code and Data and return that same instance, so a result held from an
        /// earlier call changes when a later call succeeds.
        /// </summary>
        private CommonResponse _response;

        public BranchRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetBranch(string id)
        {
            try
            {
                var branch = _dbContext.TableBranch.AsNoTracking().SingleOrDefault(o => o.ID == id);

                // Code 0 marks success; Data is null when no branch has this ID.
                _response.Code = 0;
                _response.Data = branch;
                return _response;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to get branch " + id, ex);
                return Error(ex);
            }
        }

        public Branch GetThisBranch()
        {
            try
            {
                // Returns null both when no branch is flagged and when the query fails.
                var branch = _dbContext.TableBranch.AsNoTracking()
                    .Where(p => p.IsThisBranch)
                    .FirstOrDefault();

                return branch;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to get this branch ", ex);
                return null;
            }
        }


        public CommonResponse GetBranches()
        {
            try
            {
                // Loads OpenDays and AdImages along with every branch.
                var branch = _dbContext.TableBranch.AsNoTracking()
                    .Include(x=>x.OpenDays)
                    .Include(o=>o.AdImages)
                    .ToList();

                _response.Code = 0;
                _response.Data = branch;
                return _response;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to fetch branches", ex);
                return Error(ex);
            }
        }

        public void InitBranches(string branchID, ICollection<Branch> branches)
        {
            // This is an ordinal, case-sensitive match. The flag is set on the caller's own
            // object, and when no ID matches, no branch is flagged.
            var thisBranch = branches.FirstOrDefault(x => x.ID.Equals(branchID));
            if(thisBranch != null)
            {
                thisBranch.IsThisBranch = true;
            }
            InitData(_dbContext.TableBranch, branches.ToArray());
        }
    }
}
