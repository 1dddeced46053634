/*
 * Reads menu data from the EF Core context and wraps it in a CommonResponse, building on the
 * inherited Success, Error and InitData helpers. GetMenusOnly returns one branch's active menus.
 * GetMenus returns the active self-order menus if any exist; otherwise it returns a category tree
 * loaded in depth. Both outcomes also carry the active variant and modifier groups. Exceptions are
 * caught and passed to the inherited Error helper instead of being thrown to the caller.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using MongoDB.Driver;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    /// <summary>
    /// This class can be used to encapsulate N-tier architecture &amp; to manage CRUD operations on db collection List
    /// </summary>
    public class MenuRepository : EntityBaseRepository, IMenuRepository
    {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// Created once per repository and changed by GetMenus on each call, so every GetMenus
        /// result from the same instance is that one object.
        /// </summary>
        private CommonResponse _response;
        public MenuRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetMenusOnly(string branchId)
        {
            try
            {
                // AsNoTracking loads read-only snapshots. Only active menus of the given branch
                // are kept, sorted by OrderIndex, with their categories, items and names.
                var Menu = _dbContext.TableMenu.AsNoTracking()
                    .Include(m => m.MenuCategories)
                    .Include(m => m.MenuItems)
                    .Include(m => m.NameList)
                    .Where(m => m.BranchID == branchId && m.Active).OrderBy(m => m.OrderIndex).AsQueryable();


                return Success(Menu.ToList());
            }
            catch (Exception ex)
            {
                return Error(ex);
            }

        }

        public void InitMenus(ICollection<Menu> menus)
        {
            // The collection is copied to an array before it goes to the inherited InitData
            // together with the menu set.
            InitData(_dbContext.TableMenu, menus.ToArray());
        }
        public CommonResponse GetMenus()
        {
            try
            {
                // This count decides the shape of the reply. With three active self-order menus,
                // Menu is filled and MenuCategories stays empty. With zero, Menu stays empty and
                // the categories are queried instead.
                var countMenuSelfOrder = _dbContext.TableMenu.Where(o => o.Active && o.IsForSelfOrder).Count();
                List<Menu> Menu = new List<Menu>();
                List<MenuCategory> listMenuCategories = new List<MenuCategory>();
                if (countMenuSelfOrder > 0)
                {
                    // Only the name list is loaded here. Categories, items and groups are not
                    // included in this branch.
                    Menu = _dbContext.TableMenu.AsNoTracking().Include(m => m.NameList).Where(o => o.IsForSelfOrder & o.Active).OrderBy(o => o.OrderIndex).ToList();
                }
                else
                {
                    // Each repeated Include of MenuItems starts a new path, so every ThenInclude
                    // chain brings in one more branch of the item graph. The filter applies to
                    // categories only.
                    listMenuCategories = _dbContext.TableMenuCategory
                    .AsNoTracking()
                    .Include(mc => mc.NameList)
                    .Include(mc => mc.MenuItems)
                      .ThenInclude(mi => mi.NameList)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.Image)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.ModifierGroups)
                      .ThenInclude(mapper => mapper.ModifierGroup)
                      .ThenInclude(mg => mg.NameList)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.PromotionList)
                      .ThenInclude(mapper => mapper.Promotion)
                      .ThenInclude(p => p.NameList)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.PromotionList)
                      .ThenInclude(mapper => mapper.Promotion)
                      .ThenInclude(p => p.DayList)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.VariantGroups)
                      .ThenInclude(mapper => mapper.VariantGroup)
                      .ThenInclude(vg => vg.NameList)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.Printers)
                      .ThenInclude(mapper => mapper.PrinterMulti)

                    .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.Taxes)
                      .ThenInclude(mapper => mapper.Tax)
                      .ThenInclude(t => t.ExcludedOrderTypes)
                      .ThenInclude(mapper => mapper.OrderType)

                        .Where(mc => mc.IsForSelfOrder && mc.Active)
                        .OrderBy(mc => mc.OrderIndex).ToList();

                    foreach (var menuCat in listMenuCategories)
                    {
                        // The includes load every item in the category whatever its flags, so
                        // inactive or non-self-order items are removed here in memory and the rest
                        // are sorted by OrderIndex.
                        menuCat.MenuItems = menuCat.MenuItems.Where(o => o.Active && o.IsForSelfOrder).OrderBy(o => o.OrderIndex).ToList();
                    }

                }
                //get all variant groups where those active and not deleted
                var var_grp = _dbContext.TableVariantGroup.AsNoTracking().Include(pg => pg.NameList).Include(pg => pg.VariantList).ThenInclude(p => p.NameList).Where(pg => pg.IsDeleted == false && pg.IsActive == true).OrderBy(o => o.OrderIndex).ToList();
                //get all active modifier groups
                var mod_grp = _dbContext.TableModifierGroup.AsNoTracking().Include(mg => mg.NameList).Include(mg => mg.ModifierItems).ThenInclude(mi => mi.NameList).Where(mg => mg.IsActive == true).OrderBy(o => o.OrderIndex).ToList();


                // Code 0 is set by hand instead of through Success. Data holds four lists, and at
                // least one of Menu and MenuCategories is always empty.
                _response.Code = 0;
                _response.Data = new { Menu = Menu, MenuCategories = listMenuCategories, VariantGroups = var_grp, ModifierGroups = mod_grp };
                return _response;
            }
            catch (Exception ex)
            {
                return Error(ex);
            }



        }

    }
}
