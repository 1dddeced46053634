/*
 * Loads active modifier groups with their name lists and their items' images and name lists,
 * optionally narrowed to one branch, and returns them in a response; it also passes a group
 * collection to the base InitData helper.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure.Internal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class ModifierGroupRepository : EntityBaseRepository, IModifierGroupRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private readonly CommonResponse _response;
        public ModifierGroupRepository(SolmerenDbContext dbContext) : base(dbContext) {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetGroupsWithItem(string branchId = null)
        {
            try
            {
                var data = _dbContext.TableModifierGroup.Include(o => o.NameList)
                    .Include(o => o.ModifierItems).ThenInclude(x => x.Image)
                    .Include(o => o.ModifierItems).ThenInclude(x => x.NameList)
                    .Where(o => o.IsActive == true);
                // A null or empty branchId skips this filter, so active groups from every branch
                // come back; the added Where joins the query before ToList runs it.
                if (!string.IsNullOrEmpty(branchId)) {
                    data = data.Where(x => x.BranchId == branchId);
                }
                return Success(data.ToList(), "");
            }
            catch (Exception ex)
            {
                // Query failures are returned through the response instead of thrown.
                return Error(ex);
            }
        }

        public void InitModifierGroups(ICollection<ModifierGroup> groups)
        {
            InitData(_dbContext.TableModifierGroup, groups.ToArray());
        }
    }
}
