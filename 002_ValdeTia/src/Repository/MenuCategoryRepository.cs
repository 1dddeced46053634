/*
 * Fetches and seeds menu categories using the shared database context and the EntityBaseRepository
 * helpers. GetCategoriesOnly builds one query that loads each category's NameList, keeps rows
 * whose BranchID equals the argument and sorts them by OrderIndex. InitCategories forwards a
 * collection, as an array, to InitData with the category set.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class MenuCategoryRepository : EntityBaseRepository, IMenuCategoryRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;
        public MenuCategoryRepository(SolmerenDbContext dbContext)
           : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }
        public CommonResponse GetCategoriesOnly(string branchId)
        {
            try
            {
                var query = _dbContext.TableMenuCategory.Include(o => o.NameList)
                .Where(o => o.BranchID == branchId)
                .OrderBy(o => o.OrderIndex)
                .AsNoTracking();
                // The query runs here, inside the try; AsNoTracking means the returned categories
                // are not tracked, so changes made to them are not saved through this context.
                var output = query.ToList();
                return Success(output, "");
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }
        public void InitCategories(ICollection<MenuCategory> categories)
        {
            InitData(_dbContext.TableMenuCategory, categories.ToArray());
        }
    }
}
