/*
 * Lists inventory items ordered by OrderIndex with their cost prices, optionally trimmed to one
 * branch's prices, and seeds items through the base InitData helper. The branch trimming happens
 * in memory after loading, on untracked entities, so replacing a CostPriceList changes only the
 * returned objects and is never saved.
 */
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class InventoryItemRepository : EntityBaseRepository, IInventoryItemRepository
    {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// One instance per repository, reused and overwritten by every successful GetItems call.
        /// </summary>
        private CommonResponse _response;

        public InventoryItemRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetItems(string branchId)
        {
            try
            {
                var items = _dbContext.TableInventoryItem.Include(i => i.CostPriceList).AsNoTracking().OrderBy(o => o.OrderIndex).ToList();
                // A null or empty branchId keeps every branch's cost prices on each item.
                if (!string.IsNullOrEmpty(branchId))
                {
                    // Keep only the cost prices of the given branch
                    foreach (var item in items)
                    {
                        // Items with no price for the branch end up with an empty list.
                        item.CostPriceList = item.CostPriceList.Where(o => o.BranchID == branchId).ToList();
                    }
                }

                _response.Code = 0;
                _response.Data = items;
                return _response;
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Inventory Items", e);
                return Error(e);
            }
        }

        public void InitInventoryItems(ICollection<InventoryItem> items)
        {
            InitData(_dbContext.TableInventoryItem, items.ToArray());
        }
    }
}
