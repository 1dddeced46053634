/*
 * Reads variant groups from the database together with their names and variants, and seeds the
 * variant group table.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class VariantGroupRepository : EntityBaseRepository, IVariantGroupRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private readonly CommonResponse _response;

       
        public VariantGroupRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetGroupsWithItem(string branchId = null)
        {
            try
            {
                // The names of each group and the names of each of its variants are loaded
                // eagerly. Only groups that are active and not deleted are kept.
                var query = _dbContext.TableVariantGroup
                    .Include(o  => o.NameList)
                    .Include(o => o.VariantList).ThenInclude(p => p.NameList)
                    .Where(o => o.IsActive && !o.IsDeleted);

                // A null or empty branch id returns the active groups of every branch.
                if (!string.IsNullOrEmpty(branchId))
                {
                    query = query.Where(x => x.BranchId == branchId);
                }
                return Success(query.ToList());
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        public void InitVariantGroups(ICollection<VariantGroup> groups)
        {
            // The collection is copied to an array before it is handed to the base class's
            // InitData.
            InitData(_dbContext.TableVariantGroup, groups.ToArray());
        }
    }
}
