/*
 * Seeds and reads menu items through the shared database context. InitMenuItems drops deleted
 * items and items without a positive category ID before calling InitData. GetItemsOnly loads
 * active items that have a positive category ID, together with their related lists, orders them by
 * OrderIndex and can narrow them to one branch.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class MenuItemRepository : EntityBaseRepository, IMenuItemRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;
        public MenuItemRepository(SolmerenDbContext dbContext)
           : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }        
        public void InitMenuItems(ICollection<MenuItem> items)
        {
            // Example: given items with MenuCategoryID 3, 0 and 5, where the third is deleted,
            // only the first is passed on.
            this.InitData(_dbContext.TableMenuItem, items.Where(x => !x.IsDeleted && x.MenuCategoryID > 0).ToArray());
        }
        public CommonResponse GetItemsOnly(string branchId  = null)
        {
            try
            {
                var query = _dbContext.TableMenuItem.Include(o => o.NameList)
                        .Include(o => o.PriceList)
                        .Include(o => o.Taxes)
                        .Include(o => o.ModifierGroups)
                        .Include(o => o.Printers)
                        .Include(o => o.VariantGroups)
                        .Include(o => o.PromotionList)
                        .Where(o => o.Active && o.MenuCategoryID > 0)
                        .OrderBy(o => o.OrderIndex)
                        .AsEnumerable();
                                
                // AsEnumerable ends the database query, so this branch test runs in memory after
                // the active items of every branch are loaded. A null or empty branchId returns
                // the items of all branches.
                if (!string.IsNullOrEmpty(branchId))
                {
                    query = query.Where(x => x.BranchID == branchId);
                }
                return Success(query.ToList(), "");
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }
    }
}
