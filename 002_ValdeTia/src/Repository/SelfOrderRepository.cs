/*
 * Reads a branch's self-order menu data and the self-order settings through Entity Framework Core,
 * and passes initial settings to the base class. GetDataForSelfOrder counts the branch's active
 * self-order menus; if there are any it loads full menu trees with GetMenus, otherwise it loads
 * categories with GetCategories, and either way it adds variant groups, modifier groups and the
 * self-order staff ID into one result. Every read uses AsNoTracking, so reassigning child
 * collections afterwards to filter and sort them changes only the returned objects. GetSetting
 * returns the first settings row with the image rows attached, and InitSetting hands a setting and
 * its images to InitData.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class SelfOrderRepository : EntityBaseRepository, ISelfOrderRepository
    {
        private readonly SolmerenDbContext _dbContext;

        /// <summary>
        /// The same context goes to the base constructor and into _dbContext, so the base class and
        /// the queries here work against one context instance.
        /// </summary>
        public SelfOrderRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Use GetSelfOrderData in DataRepository instead.
        /// GetMenu has to use many queries to get the data, this will slow down the loading. 
        /// </summary>
        [Obsolete("GetDataForSelfOrder is deprecated, please use GetSelfOrderData in the DataRepository instead.", true)]
        public CommonResponse GetDataForSelfOrder(string branchId)
        {
            var response = new CommonResponse();

            try
            {
                // This count only picks which shape to load. With 2 active self-order menus the
                // result holds those menus and an empty categories list; with 0 it holds an empty
                // menus list and the self-order categories. Both keys are always present.
                var selfOrderMenuCount = _dbContext.TableMenu
                    .Where(o => o.BranchID == branchId && o.Active && o.IsForSelfOrder)
                    .Count();
                var menus = new List<Menu>();
                var categories = new List<MenuCategory>();
                if (selfOrderMenuCount > 0)
                {
                    menus = GetMenus(branchId);
                }
                else
                {
                    categories = GetCategories(branchId);
                }

                // Variants, modifications and the staff ID are loaded whichever branch was taken.
                // Any exception in these calls, including the one Single throws in
                // GetSelfOrderStaffId, ends in the catch below, so the caller gets Error rather
                // than partial data.
                var result = new
                {
                    menus,
                    categories,
                    variants = GetVariants(branchId),
                    modifications = GetModifications(branchId),
                    selfOrderStaffId = GetSelfOrderStaffId(branchId)
                };

                return Success(result);
            }
            catch (Exception ex)
            {
                // The exception is logged here before it is turned into the error response.
                ApiService._log.Error("Failed to fetch Self Order Data", ex);
                return Error(ex);
            }
        }

        private List<Menu> GetMenus(string branchId)
        {
            // Loads two paths under each menu: menu to category mapping to category to items, and
            // menu to item mapping to item. Each Include chain repeats a path to reach a different
            // leaf, and EF Core merges the shared prefixes. The Where filters only the top-level
            // menus; child collections come back unfiltered and unsorted, which the loop below
            // handles. On the category path variant groups bring only their names, while on the
            // direct-item path they also bring their variants.
            var menu = _dbContext.TableMenu
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.Image)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.ModifierGroups)
                                .ThenInclude(mapper => mapper.ModifierGroup)
                                    .ThenInclude(mg => mg.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.ModifierGroups)
                                .ThenInclude(mapper => mapper.ModifierGroup)
                                    .ThenInclude(mg => mg.ModifierItems)
                                        .ThenInclude(mi => mi.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.PromotionList)
                                .ThenInclude(mapper => mapper.Promotion)
                                    .ThenInclude(p => p.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.PromotionList)
                                .ThenInclude(mapper => mapper.Promotion)
                                    .ThenInclude(p => p.DayList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.VariantGroups)
                                .ThenInclude(mapper => mapper.VariantGroup)
                                    .ThenInclude(vg => vg.NameList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.Printers)
                                .ThenInclude(mapper => mapper.PrinterMulti)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.PriceList)
                .Include(m => m.MenuCategories)
                    .ThenInclude(mapper => mapper.MenuCategory)
                        .ThenInclude(mc => mc.MenuItems)
                            .ThenInclude(mi => mi.Taxes)
                                .ThenInclude(mapper => mapper.Tax)
                                    .ThenInclude(t => t.ExcludedOrderTypes)
                                        .ThenInclude(mapper => mapper.OrderType)
                .Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.NameList)
				.Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.PriceList)
				.Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.ModifierGroups)
							.ThenInclude(mapper => mapper.ModifierGroup)
								.ThenInclude(g => g.NameList)
				.Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.VariantGroups)
							.ThenInclude(mapper => mapper.VariantGroup)
								.ThenInclude(g => g.NameList)
				.Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.ModifierGroups)
							.ThenInclude(mapper => mapper.ModifierGroup)
								.ThenInclude(g => g.ModifierItems)
									.ThenInclude(modifierItem => modifierItem.NameList)
				.Include(m => m.MenuItems)
					.ThenInclude(mmi => mmi.MenuItem)
						.ThenInclude(mi => mi.VariantGroups)
							.ThenInclude(mapper => mapper.VariantGroup)
								.ThenInclude(g => g.VariantList)
									.ThenInclude(variant => variant.NameList)
				.Include(m => m.NameList)
				.AsNoTracking()
				.Where(o => o.BranchID == branchId && o.IsForSelfOrder & o.Active)
				.OrderBy(o => o.OrderIndex)
                .ToList();

            // Reassigning the collection is safe to do here because the entities are untracked, so
            // nothing is written back. Mappings are kept by the linked category's Active and
            // IsForSelfOrder flags but sorted by the mapping's own OrderIndex. Example: mappings
            // with OrderIndex 3, 1 and 2, where the category at 2 is inactive, give 1 then 3.
            foreach (var item in menu)
            {
                // Remove data does not apply to order.
                item.MenuCategories = item.MenuCategories
                    .Where(o => o.MenuCategory.Active && o.MenuCategory.IsForSelfOrder)
                    .OrderBy(o => o.OrderIndex)
                    .ToList();

                // The same filter and sort are applied to items mapped directly to the menu, using
                // the linked item's flags and the mapping's OrderIndex.
                item.MenuItems = item.MenuItems
                    .Where(o => o.MenuItem.Active && o.MenuItem.IsForSelfOrder)
                    .OrderBy(o => o.OrderIndex)
                    .ToList();
            }

            return menu;
        }

        private List<MenuCategory> GetCategories(string branchId)
        {
            // Categories are read directly, with items as a plain collection rather than through a
            // mapping. Variant groups on items bring only their names here; the full variant lists
            // reach the response through GetVariants.
            var menu = _dbContext.TableMenuCategory
                .Include(mc => mc.NameList)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.NameList)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.Image)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.Printers)
                        .ThenInclude(mapper => mapper.PrinterMulti)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.PriceList)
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
                    .ThenInclude(mi => mi.Taxes)
                        .ThenInclude(mapper => mapper.Tax)
                            .ThenInclude(t => t.ExcludedOrderTypes)
                                .ThenInclude(mapper => mapper.OrderType)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.VariantGroups) // from item level variant
                        .ThenInclude(mapper => mapper.VariantGroup)
                            .ThenInclude(vg => vg.NameList)
                .Include(mc => mc.MenuItems)
                    .ThenInclude(mi => mi.ModifierGroups)
                            .ThenInclude(mapper => mapper.ModifierGroup)
                                .ThenInclude(mg => mg.ModifierItems)
                                    .ThenInclude(mi => mi.NameList)
                .AsNoTracking()
                .Where(mc => mc.BranchID == branchId && mc.IsForSelfOrder && mc.Active)
                .OrderBy(mc => mc.OrderIndex)
                .ToList();

            // Items here are the entities themselves, so both the Active and IsForSelfOrder checks
            // and the OrderIndex sort use the item's own fields. Categories that end up with no
            // items are still returned.
            foreach (var menuCategory in menu)
            {
                menuCategory.MenuItems = menuCategory.MenuItems
                    .Where(o => o.Active && o.IsForSelfOrder)
                    .OrderBy(o => o.OrderIndex)
                    .ToList();
            }

            return menu;
        }

        private List<VariantGroup> GetVariants(string branchId)
        {
            // Placing Where before Include makes no difference to the query EF Core builds. Groups
            // are filtered on IsActive and sorted by their OrderIndex, but the variants inside
            // each group keep whatever order the database returns.
            return _dbContext.TableVariantGroup
                .Where(pg => pg.BranchId == branchId && pg.IsActive)
                .Include(pg => pg.NameList)
                .Include(pg => pg.VariantList)
                    .ThenInclude(p => p.NameList)
                .AsNoTracking()
                .OrderBy(o => o.OrderIndex)
                .ToList();
        }

        private List<ModifierGroup> GetModifications(string branchId)
        {
            // Works the same way as GetVariants: modifier groups are filtered by branch and
            // IsActive and sorted by OrderIndex, and the modifier items inside each group are not
            // sorted.
            return _dbContext.TableModifierGroup
                .Where(mg => mg.BranchId == branchId && mg.IsActive)
                .Include(mg => mg.NameList)
                .Include(mg => mg.ModifierItems)
                    .ThenInclude(mi => mi.NameList)
                .AsNoTracking()
                .OrderBy(o => o.OrderIndex)
                .ToList();
        }

        private int GetSelfOrderStaffId(string branchId)
        {
            // Single requires exactly one self-order staff row for the branch. Zero or several
            // matches throw InvalidOperationException, which reaches the caller's catch.
            return _dbContext.TableStaff
                .Single(o => o.BranchID == branchId && o.IsSelfOrderUser).ID;
        }

        public CommonResponse GetSetting()
        {
            try
            {
                // FirstOrDefault with no ordering or filter reads one settings row. When the table
                // is empty the result is null, images are skipped, and Success receives null.
                var selfOrderSetting = _dbContext.TableSelfOrderSetting.AsNoTracking().FirstOrDefault();
                if (selfOrderSetting != null)
                {
                    // Every row of the image table is attached, with no filter by setting, because
                    // the query has no Where.
                    selfOrderSetting.KioskADImagesList = _dbContext.TableSelfOrderImage.AsNoTracking().ToList();
                }
                return Success(selfOrderSetting);
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        /// <summary>
        /// A null setting does nothing. Otherwise the setting goes to InitData first and its image
        /// list second, each against its own table.
        /// </summary>
        public void InitSetting(SelfOrderSetting setting)
        {
            if (setting != null)
            {
                InitData(_dbContext.TableSelfOrderSetting, setting);
                InitData(_dbContext.TableSelfOrderImage, setting.KioskADImagesList.ToArray());
            }
        }
    }
}
