/*
 * Loads a full set of point-of-sale configuration into the local database and reads it back out as
 * one payload. InitData takes an InitData object and hands each part to its own injected
 * repository inside one transaction opened on the shared context, then records the company and
 * branch ids in Globals once that transaction is committed. GetData and GetSelfOrderData build
 * anonymous objects from many small private getters. Most getters call a repository, turn an error
 * response into a thrown exception, and let the outer catch log it and return a single Error
 * response.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
	/// <summary>
	/// Acts as a facade over the per-area repositories; it writes no tables itself and queries the
	/// context directly only for the self-order menus, categories and items.
	/// </summary>
	public class DataRepository : EntityBaseRepository, IDataRepository
	{
		#region Declarations

		/// <summary>
		/// The same instance is passed to the base constructor; InitData opens its transaction on
		/// it and the self-order queries read from it directly.
		/// </summary>
		private readonly SolmerenDbContext _dbContext;
		/// <summary>
		/// Created once per instance and refilled by every GetData call, which returns this same
		/// object rather than a new one.
		/// </summary>
		private readonly CommonResponse _response;

		/// <summary>
		/// One repository per configuration area; InitData writes through these and the private
		/// getters read through them.
		/// </summary>
		private readonly IAttendanceRepository _attendanceRepository;
		private readonly IMenuRepository _menuRepository;
		private readonly IMenuCategoryRepository _menuCategoryRepository;
		private readonly IMenuItemRepository _menuItemRepository;
		private readonly IBranchRepository _branchRepository;
		private readonly ICompanyRepository _companyRepository;
		private readonly IImageRepository _imageRepository;
		private readonly IInventoryItemRepository _inventoryItemRepository;
		private readonly IKitchenReceiptRepository _kitchenReceiptRepository;
		private readonly ILabelFormatRepository _labelFormatRepository;
		private readonly IPayoutCategoryRepository _payoutCategoryRepository;
		private readonly IPosSettingRepository _posSettingRepository;
		private readonly IPrinterSettingRepository _printerSettingRepository;
		private readonly ISalesReceiptRepository _salesReceiptRepository;
		private readonly IPackerReceiptRepository _packerReceiptRepository;
		private readonly ITipsSettingRepository _tipsSettingRepository;
		private readonly IVoidReasonRepository _voidReasonRepository;
		private readonly IStaffRepository _staffRepository;
		private readonly IPaymentTypeRepository _paymentTypeRepository;
		private readonly ICompositionRepository _compositionRepository;
		private readonly IModifierGroupRepository _modifierGroupRepository;
		private readonly IVariantGroupRepository _variantGroupRepository;
		private readonly IPromotionRepository _promotionRepository;
		private readonly ITaxRepository _taxRepository;
		private readonly ITaxSectionRepository _taxSectionRepository;
		private readonly IPrinterRepository _printerRepository;
		private readonly IShiftRepository _shiftRepository;
		private readonly IStaffTypeRepository _staffTypeRepository;
		private readonly IShiftSlotRepository _shiftSlotRepository;
		private readonly ICloseOutReportSettingRepository _closeOutReportSettingRepository;
		/// <summary>
		/// Both floor-section fields are used by InitData only when no tables are in use, and by
		/// GetFloorSections and GetFloorSectionTableTypes.
		/// </summary>
		private readonly IFloorSectionRepository _floorSectionRespository;
		private readonly IFloorSectionTableTypeRepository _floorSectionTableTypeRespository;
		private readonly ICertificateRepository _certificateRepository;
		private readonly ISelfOrderRepository _selfOrderRepository;
		private readonly ISalesCategoryRepository _salesCategoryRepository;
		private readonly ISurchargeRepository _surchargeRepository;
		private readonly IDiscountRepository _discountRepository;
		private readonly ISuggestionsRepository _suggestionsRepository;
		private readonly ISpecialRequestRepository _specialRequestRepository;

		#endregion

		#region Constructor

		/// <summary>
		/// The context goes both to the base class and to _dbContext, so the transaction and the
		/// direct queries here use one instance.
		/// </summary>
		public DataRepository(
				IAttendanceRepository attendanceRepository,
				IMenuRepository menuRepository,
				IMenuCategoryRepository menuCategoryRepository,
				IMenuItemRepository menuItemRepository,
				IBranchRepository branchRepository,
				ICompanyRepository companyRepository,
				IImageRepository imageRepository,
				IInventoryItemRepository inventoryItemRepository,
				IKitchenReceiptRepository kitchenReceiptRepository,
				ILabelFormatRepository labelFormatRepository,
				IPayoutCategoryRepository payoutCategoryRepository,
				IPosSettingRepository posSettingRepository,
				ISalesReceiptRepository salesReceiptRepository,
				IPackerReceiptRepository packerReceiptRepository,
				ITipsSettingRepository tipsSettingRepository,
				IPrinterSettingRepository printerSettingRepository,
				IVoidReasonRepository voidReasonRepository,
				IStaffRepository staffRepository,
				IPaymentTypeRepository paymentTypeRepository,
				ICompositionRepository compositionRepository,
				IModifierGroupRepository modifierGroupRepository,
				IVariantGroupRepository variantGroupRepository,
				IPromotionRepository promotionRepository,
				ITaxRepository taxRepository,
				ITaxSectionRepository taxSectionRepository,
				IPrinterRepository printerRepository,
				IShiftRepository shiftRepository,
				IStaffTypeRepository staffTypeRepository,
				IShiftSlotRepository shiftSlotRepository,
				ICloseOutReportSettingRepository closeOutReportSettingRepository,
				IFloorSectionRepository floorSectionRespository,
				IFloorSectionTableTypeRepository floorSectionTableTypeRepository,
				ICertificateRepository certificateRepository,
				ISelfOrderRepository selfOrderRepository,
				ISalesCategoryRepository salesCategoryRepository,
				ISurchargeRepository surchargeRepository,
				IDiscountRepository discountRepository,
				ISuggestionsRepository suggestionsRepository,
				ISpecialRequestRepository specialRequestRepository,
				SolmerenDbContext dbContext)
			: base(dbContext)
		{
			_attendanceRepository = attendanceRepository;
			_menuRepository = menuRepository;
			_menuCategoryRepository = menuCategoryRepository;
			_menuItemRepository = menuItemRepository;
			_branchRepository = branchRepository;
			_companyRepository = companyRepository;
			_imageRepository = imageRepository;
			_inventoryItemRepository = inventoryItemRepository;
			_kitchenReceiptRepository = kitchenReceiptRepository;
			_labelFormatRepository = labelFormatRepository;
			_payoutCategoryRepository = payoutCategoryRepository;
			_posSettingRepository = posSettingRepository;
			_salesReceiptRepository = salesReceiptRepository;
			_packerReceiptRepository = packerReceiptRepository;
			_tipsSettingRepository = tipsSettingRepository;
			_printerSettingRepository = printerSettingRepository;
			_voidReasonRepository = voidReasonRepository;
			_staffRepository = staffRepository;
			_paymentTypeRepository = paymentTypeRepository;
			_compositionRepository = compositionRepository;
			_modifierGroupRepository = modifierGroupRepository;
			_variantGroupRepository = variantGroupRepository;
			_promotionRepository = promotionRepository;
			_taxRepository = taxRepository;
			_taxSectionRepository = taxSectionRepository;
			_printerRepository = printerRepository;
			_shiftRepository = shiftRepository;
			_staffTypeRepository = staffTypeRepository;
			_shiftSlotRepository = shiftSlotRepository;
			_closeOutReportSettingRepository = closeOutReportSettingRepository;
			_floorSectionRespository = floorSectionRespository;
			_floorSectionTableTypeRespository = floorSectionTableTypeRepository;
			_certificateRepository = certificateRepository;
			_selfOrderRepository = selfOrderRepository;
			_salesCategoryRepository = salesCategoryRepository;
			_surchargeRepository = surchargeRepository;
			_discountRepository = discountRepository;
			_suggestionsRepository = suggestionsRepository;
			_specialRequestRepository = specialRequestRepository;

			_dbContext = dbContext;
			// GetData overwrites Code and Data on this object in place, so after each call it
			// holds that call's payload.
			_response = new CommonResponse();
		}

		#endregion

		#region Implementations

		/// <summary>
		/// Writes every part of data through its repository in a fixed order, commits, then sets
		/// Globals; returns Success, an Alert when no company is given, or Error when any step
		/// throws.
		/// </summary>
		public CommonResponse InitData(string branchId, InitData data)
		{
			// Disposing this transaction without reaching Commit rolls it back, so on the Alert
			// path or after an exception no writes made through this context within it are kept.
			using (var _transaction = _dbContext.Database.BeginTransaction())
			{
				try
				{
					// Without a company nothing is written; the else branch returns an Alert and
					// the transaction ends uncommitted.
					if (data.Company != null)
					{
						// The calls below run in sequence and any throw skips all later ones,
						// including Commit; keep the order when adding a step, as later parts such
						// as menus and compositions follow the parts they refer to.
						_imageRepository.InitImages(data.Images);
						_companyRepository.InitCompany(data.Company);
						_branchRepository.InitBranches(branchId, data.Branches);
						_promotionRepository.InitPromotions(data.Promotions);
						_taxRepository.InitTaxes(data.Taxes);
						// Tax section, self-order setting and delivery setting are optional: each
						// is written only when present, otherwise its repository is not called.
						if (data.TaxSection != null) { _taxSectionRepository.InitTaxSection(data.TaxSection); }
						_staffTypeRepository.InitStaffTypes(data.StaffTypes);
						// Only staff whose CompanyID equals the incoming company's ID are stored;
						// for example, with company "A" and staff from "A" and "B", only the "A"
						// staff reach InitStaffs.
						_staffRepository.InitStaffs(data.Staffs.Where(x => x.CompanyID == data.Company.ID).ToList());
						_shiftRepository.InitShifts(data.Shifts);
						_printerRepository.InitVirtualReceipt(data.VirtualReceipts);
						_printerRepository.InitPrinter(data.Printers);
						_shiftSlotRepository.InitSlots(data.ShiftSlots);
						_specialRequestRepository.InitPrefixes(data.SpecialRequestPrefixes);
						_modifierGroupRepository.InitModifierGroups(data.ModificationGroups);
						_variantGroupRepository.InitVariantGroups(data.VariantGroups);
						_menuCategoryRepository.InitCategories(data.MenuCategories);
						_menuItemRepository.InitMenuItems(data.MenuItems);
						_menuRepository.InitMenus(data.Menus);
						_inventoryItemRepository.InitInventoryItems(data.InventoryItems);
						_compositionRepository.InitCompositions(data.Compositions);
						// Display settings also take the online-order and reward flags from the
						// payload alongside the setting itself.
						_posSettingRepository.InitDisplaySettings(data.PosDisplaySetting, data.IsOnlineOrderBranch, data.IsRewardCompany);
						_posSettingRepository.InitOtherSettings(data.PosOtherSetting);
						_posSettingRepository.InitHomeSettings(data.PosHomeSetting);
						_tipsSettingRepository.InitSetting(data.TipsSetting);
						_printerSettingRepository.InitSetting(data.PrinterSetting);
						_salesReceiptRepository.InitReceipt(data.SalesReceipt);
						_kitchenReceiptRepository.InitReceipt(data.KitchenReceipt);
						_labelFormatRepository.InitLabelFormat(data.LabelFormat);
						_packerReceiptRepository.InitReceipt(data.PackerReceipt);
						_closeOutReportSettingRepository.InitSetting(data.CloseOutReportSetting);
						_voidReasonRepository.InitVoidReasons(data.VoidReasons);
						_payoutCategoryRepository.InitCategories(data.PayoutCategories);
						// Payment types are written in three passes, general, per-branch and
						// custom, each from its own list on data.
						_paymentTypeRepository.InitPaymentTypes(data.PaymentTypes);
						_paymentTypeRepository.InitBranchPaymentTypes(data.PaymentTypesBranch);
						_paymentTypeRepository.InitCustomPaymentTypes(data.PaymentTypesCustom);
						_certificateRepository.InitCertificates(data.Certificates);

						_salesCategoryRepository.InitSalesCategory(data.SalesCategories);
						if(data.SelfOrderSetting != null) { _selfOrderRepository.InitSetting(data.SelfOrderSetting); }

						//Setting
						_surchargeRepository.InitSurcharges(data.SurchargeSetting);
						_discountRepository.InitDiscounts(data.DiscountSetting);

						// Surcharge and discount suggestions come from two separate properties on
						// data and go to two separate methods on the same repository.
						_suggestionsRepository.InitSurchargeSuggestions(data.SurchargeSuggestionSettingSurcharge);
						_suggestionsRepository.InitDiscountSuggestions(data.SurchargeSuggestionSettingDiscount);

						_attendanceRepository.InitAttendanceSettings(data.ClockInOutSettings);

						// The floor layout is replaced only when AreTablesInUse reports false;
						// otherwise the existing floor sections and table types are left as they
						// are and the incoming ones are ignored.
						if (!_floorSectionRespository.AreTablesInUse())
                        {
							// Floor sections are first initialised with an empty list, then the
							// table types are written, then the incoming floor sections, so the
							// sections are set around the table types.
							_floorSectionRespository.InitFloorSections(new List<FloorSection>());
							_floorSectionTableTypeRespository.InitTableTypes(data.FloorSectionTableTypes);
							_floorSectionRespository.InitFloorSections(data.FloorSections);
						}
						
						if(data.PosDeliverySetting != null) { _posSettingRepository.InitDeliverySettings(data.PosDeliverySetting); }

						// Commit happens only after every write above succeeded; Globals are
						// updated after it so they are not changed for a run that throws before
						// this point.
						_transaction.Commit();

						// Process-wide values read elsewhere; they change on each successful
						// initialisation.
						Globals.CompanyID = data.Company.ID;
						// Picks the first branch flagged IsThisBranch; if none is flagged,
						// BranchID becomes null. For example, branches X (false) and Y (true) give
						// Y's ID.
						Globals.BranchID = data.Branches.FirstOrDefault(x => x.IsThisBranch)?.ID;

						return Success();
					}
					else
					{
						// The message is returned to the caller as an Alert, not an error; nothing
						// is logged here.
						return Alert("No company/branch found");
					}
				}
				catch (System.Exception ex)
				{
					// Any exception from the repositories, including those they throw directly, is
					// logged and turned into an Error response; the using block then disposes the
					// uncommitted transaction.
					ApiService._log.Error("Failed to init data", ex);
					return Error(ex);
				}
			}
		}

		/// <summary>
		/// Builds the full configuration payload for one company and branch; branch-scoped parts
		/// take branchId, company-scoped parts take companyId, and the rest take no filter.
		/// </summary>
		public CommonResponse GetData(string companyId, string branchId)
		{
            try
            {
				// Code is reset to 0 before the payload is built, so a previous call's code does
				// not remain on the shared response.
				_response.Code = 0;

                // The members are evaluated in the order written; the first getter that throws
                // stops the rest, and Data keeps its previous value because the assignment never
                // completes.
                _response.Data = new
                {
                    Menu = GetMenus(branchId),
                    Category = GetMenuCategories(branchId),
                    MenuItem = GetMenuItems(branchId),
                    SpecialRequestPrefix = GetSpecialRequestPrefixes(),
                    ModifierGroup = GetModifierGroupsWithItem(branchId),
                    VariantGroup = GetVariantGroupsWithItem(branchId),
                    Branch = GetBranches(),
                    Company = GetCompany(companyId),
                    Image = GetImages(companyId),
                    InventoryItem = GetInventoryItems(branchId),
                    Composition = GetCompositions(companyId),
                    SalesReceipt = GetSalesReceipt(),
					PackerReceipt = GetPackerReceipt(),
					KitchenReceipt = GetKitchenReceipt(),
                    LabelFormat = GetLabelFormat(),
                    PayoutCategories = GetPayoutCategories(),
                    PosDisplaySetting = _posSettingRepository.GetDisplaySettings(branchId),
                    PosOtherSetting = _posSettingRepository.GetOtherSettings(),
                    PosHomeSetting = _posSettingRepository.GetHomeSettings(branchId),
                    PrinterSetting = GetPrinterSetting(branchId),
                    TipsSetting = GetTipsSetting(branchId),
                    VoidReasons = GetVoidReasons(branchId),
                    Staffs = GetStaffs(),
                    PaymentTypes = GetPaymentTypes(branchId),
                    CustomPaymentTypes = GetCustomPaymentTypes(),
                    RetailPaymentTypesList = GetPaymentSort(),
                    Taxes = GetTaxes(),
                    TaxSection = GetTaxSection(),
                    Promotions = GetPromotions(companyId),
                    Printers = GetPrinters(),
                    ShiftSlots = GetShiftSlots(branchId),
                    CloseOutReportSetting = GetCloseOutReportSetting(),
                    FloorSections = GetFloorSections(),
                    FloorSectionTables = GetFloorSectionTableTypes(),
                    Certificates = GetCertificates(companyId),
                    SalesCategories = GetSalesCategories(companyId),
                    SelfOrderSetting = GetSelfOrderSetting(),
                    SurchargeSetting = GetSurchargeSetting(),
                    DiscountSetting = GetDiscountSetting(),
                    AttendanceSetting = GetAttendanceSetting(),
                    DiscountSuggestion = GetDiscountSuggestion(),
                    SurchargeSuggestion = GetSurchargeSuggestion(),
					DeliverySetting = _posSettingRepository.GetDeliverySettings(branchId),
				};

                // Returns the shared _response instance, so callers holding an earlier result see
                // it change on the next call.
                return _response;
            }
            catch (System.Exception ex)
            {
                ApiService._log.Error("Failed to fetch data", ex);
                return Error(ex);
            }
		}

		/// <summary>
		/// Builds a smaller payload for self-ordering: menus, categories and items come from the
		/// self-order queries below, while the other parts reuse the same getters as GetData.
		/// </summary>
		public CommonResponse GetSelfOrderData(string companyId, string branchId)
		{
            try
            {
				// Unlike GetData this builds a local object and wraps it with Success, so the
				// shared _response is not touched.
				var res =  new
				{
					Menu = GetSelfOrderMenus(branchId),
					Category = GetSelfOrderMenuCategories(branchId),
					MenuItem = GetSelfOrderMenuItems(branchId), 
					VariantGroup = GetVariantGroupsWithItem(branchId),
					ModifierGroup = GetModifierGroupsWithItem(branchId),
					Branch = GetBranches(),
					Company = GetCompany(companyId),
					Image = GetImages(companyId),
					InventoryItem = GetInventoryItems(branchId),
					Composition = GetCompositions(companyId),
					PosDisplaySetting = _posSettingRepository.GetDisplaySettings(branchId),
					PosOtherSetting = _posSettingRepository.GetOtherSettings(),
					TipsSetting = GetTipsSetting(branchId),
					SelfOrderSetting = GetSelfOrderSetting(),
					Staffs = GetStaffs(),
					RetailPaymentTypesList = GetPaymentSort(),
					Taxes = GetTaxes(),
					Promotions = GetPromotions(companyId),
					Printers = GetPrinters(),
					SurchargeSetting = GetSurchargeSetting(),
					DiscountSetting = GetDiscountSetting(),
				};

                // Reached only if every getter above returned without throwing.
                return Success(res);
            }
            catch (System.Exception ex)
            {
                ApiService._log.Error("Failed to fetch selforder data", ex);
                return Error(ex);
            }
		}

		/// <summary>
		/// Loads the branch's active self-order menus with their item and category mappings, then
		/// keeps only mappings whose item or category is itself active and for self-order.
		/// </summary>
		private object GetSelfOrderMenus(string branchId)
		{
			var list = _dbContext.TableMenu
				.AsNoTracking()
				.Include(m => m.MenuItems)
				.ThenInclude(mapper => mapper.MenuItem)
				.Include(m => m.MenuCategories)
				.ThenInclude(mapper => mapper.MenuCategory)
				.Include(m => m.NameList)
				.Where(o => o.BranchID == branchId && o.IsForSelfOrder & o.Active)
				.ToList();
            // AsNoTracking means the trimming and nulling below only change the returned objects
            // and are not saved by the context.
            foreach (var item in list)
			{
				// For example, a menu mapped to three items of which one is inactive keeps two
				// mappings after this filter.
				item.MenuItems = item.MenuItems.Where(o => o.MenuItem.Active && o.MenuItem.IsForSelfOrder).ToList();
				item.MenuCategories = item.MenuCategories.Where(o => o.MenuCategory.Active && o.MenuCategory.IsForSelfOrder).ToList();
				// ToList copies the collection but not its elements, so setting MenuItem to null
				// here changes the mappings kept on the menu; the payload then carries mapping
				// rows without the full item or category, which come separately from the item and
				// category getters.
				item.MenuItems.ToList().ForEach(o => o.MenuItem = null);
				item.MenuCategories.ToList().ForEach(o => o.MenuCategory = null);
			}
			// Returned as object because the caller only places it into the anonymous payload.
			return list;
		}

		/// <summary>
		/// Self-order categories must match the branch and be both active and flagged for
		/// self-order; their names are included.
		/// </summary>
		private object GetSelfOrderMenuCategories(string branchId)
		{
			return _dbContext.TableMenuCategory
				.AsNoTracking()
				.Include(mc => mc.NameList)
				.Where(mc => mc.BranchID == branchId && mc.IsForSelfOrder && mc.Active)
				.ToList();
		}

		/// <summary>
		/// Returns self-order items with prices, names, image, modifier and variant groups,
		/// promotions and taxes; open items are excluded even when active and flagged for
		/// self-order.
		/// </summary>
		private object GetSelfOrderMenuItems(string branchId)
		{
            return _dbContext.TableMenuItem
                .AsNoTracking()
                .Include(m => m.PriceList)
                .Include(m => m.NameList)
                .Include(m => m.Image)
                .Include(m => m.ModifierGroups)
				.Include(m => m.PromotionList)
                .Include(m => m.Image)
                .Include(m => m.VariantGroups)
				.Include(m => m.Taxes)
                .Where(o => o.BranchID == branchId && o.IsForSelfOrder && o.Active && !o.IsOpenItem)
                .ToList();
		}

		/// <summary>
		/// Returns a query over all variant groups with their variants, variant names and group
		/// names, not filtered by branch; nothing runs until it is enumerated, and without
		/// AsNoTracking the results would be tracked.
		/// </summary>
		private object GetSelfOrderVariantGroup()
		{
			return _dbContext.TableVariantGroup
				.Include(v => v.VariantList)
				.Include(v => v.VariantList)
				.ThenInclude(vi => vi.NameList)
				.Include(v => v.NameList);
		}

		/// <summary>
		/// ModifierItems is included twice so that both each item's Image and its NameList can be
		/// loaded; a ThenInclude chain follows a single path.
		/// </summary>
		private object GetSelfOrderModifierGroup()
		{
			return _dbContext.TableModifierGroup
				.Include(v => v.ModifierItems)
				.ThenInclude(x => x.Image)
				.Include(v => v.ModifierItems)
				.ThenInclude(vi => vi.NameList)
				.Include(v => v.NameList);
		}

		/// <summary>
		/// Loads every promotion with its names and days, without a company or branch filter, as
		/// untracked entities.
		/// </summary>
		private object GetSelfOrderPromotion()
		{
			return _dbContext.TablePromotion
				.AsNoTracking()
				.Include(p => p.NameList)
				.Include(p => p.DayList)
				.ToList();
		}

		/// <summary>
		/// Pattern shared by the getters below: call the repository, rethrow the Exception carried
		/// in Data when Code equals CommonResponse.ERROR, otherwise return Data so the caller's
		/// catch handles all failures in one place.
		/// </summary>
		private object GetMenus(string branchId)
		{
			var res = _menuRepository.GetMenusOnly(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				// Data holds the exception on the error path, so it is cast back and thrown for
				// GetData or GetSelfOrderData to log.
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetMenuCategories(string branchId)
		{
			var res = _menuCategoryRepository.GetCategoriesOnly(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetMenuItems(string branchId)
		{
			var res = _menuItemRepository.GetItemsOnly(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		/// <summary>
		/// Returns the repository result directly; there is no response code to check here, so
		/// failures surface only as exceptions.
		/// </summary>
		private ICollection<SpecialRequestPrefix> GetSpecialRequestPrefixes()
        {
			return _specialRequestRepository.GetPrefixes();
		}

		private object GetModifierGroupsWithItem(string branchId)
		{
			var res = _modifierGroupRepository.GetGroupsWithItem(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetVariantGroupsWithItem(string branchId)
		{
			var res = _variantGroupRepository.GetGroupsWithItem(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetBranches()
		{
			var res = _branchRepository.GetBranches();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetCompany(string companyId)
		{
			var res = _companyRepository.GetCompany(companyId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetImages(string companyId)
		{
			// The second argument is passed as null, so images are requested by company alone.
			var res = _imageRepository.GetImages(companyId, null);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetInventoryItems(string branchId)
		{
			var res = _inventoryItemRepository.GetItems(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetKitchenReceipt()
		{
			var res = _kitchenReceiptRepository.GetReceipt();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetLabelFormat()
		{
			var res = _labelFormatRepository.GetLabelFormat();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPayoutCategories()
		{
			var res = _payoutCategoryRepository.GetCategories();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPrinterSetting(string branchId)
		{
			var res = _printerSettingRepository.GetSetting(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetSalesReceipt()
		{
			var res = _salesReceiptRepository.GetReceipt();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPackerReceipt()
		{
			var res = _packerReceiptRepository.GetReceipt();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetTipsSetting(string branchId)
		{
			var res = _tipsSettingRepository.GetSetting(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		/// <summary>
		/// Takes no id; the self-order setting is read without a company or branch filter.
		/// </summary>
		private object GetSelfOrderSetting()
		{
			var res = _selfOrderRepository.GetSetting();
			if(res.Code == CommonResponse.ERROR)
            {
				throw res.Data as Exception;
            }
			return res.Data;
		}

		private object GetSalesCategories(string companyID)
        {
			var res = _salesCategoryRepository.GetSalesCategory(companyID);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetVoidReasons(string branchId)
		{
			var res = _voidReasonRepository.GetReasons(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetStaffs()
		{
			var res = _staffRepository.GetStaffs();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPaymentTypes(string branchId)
		{
			var res = _paymentTypeRepository.GetPaymentTypes(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetCustomPaymentTypes()
		{
			var res = _paymentTypeRepository.GetCustomTypes();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		/// <summary>
		/// Supplies RetailPaymentTypesList in both payloads from the sorted payment-type call.
		/// </summary>
		private object GetPaymentSort()
		{
			var res = _paymentTypeRepository.GetSortPaymentTypes();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetCompositions(string companyId)
		{
			var res = _compositionRepository.GetCompositions(companyId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetTaxes()
		{
			var res = _taxRepository.GetTaxes();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetTaxSection()
		{
			var res = _taxSectionRepository.GetSection();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPromotions(string companyId)
		{
			var res = _promotionRepository.GetPromotionsOnly(companyId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetPrinters()
		{
			var res = _printerRepository.GetPrinters();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetShiftSlots(string branchId)
		{
			var res = _shiftSlotRepository.GetSlots(branchId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetCloseOutReportSetting()
		{
			var res = _closeOutReportSettingRepository.GetSetting();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetSurchargeSetting()
        {
			var res = _surchargeRepository.GetSurcharges();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		private object GetDiscountSetting()
		{
			var res = _discountRepository.GetDiscounts();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		/// <summary>
		/// Returns AttendanceSettings straight from the repository, with no code check, unlike most
		/// getters here.
		/// </summary>
		private AttendanceSettings GetAttendanceSetting()
		{
            return _attendanceRepository.GetSettings();
        }

		/// <summary>
		/// Surcharge and discount suggestions are returned as given, so any failure appears only as
		/// a thrown exception.
		/// </summary>
		private object GetSurchargeSuggestion()
        {
			return _suggestionsRepository.GetSurchargesSuggestions();
		}

        private object GetDiscountSuggestion()
        {
			return _suggestionsRepository.GetDiscountsSuggestions();
        }

		/// <summary>
		/// Floors are read without a branch argument, unlike shift slots or void reasons.
		/// </summary>
		private object GetFloorSections()
		{
			var res = _floorSectionRespository.GetFloors();
			if(res.Code == CommonResponse.ERROR)
            {
				throw res.Data as Exception;
            }
			return res.Data;
		}

		private object GetFloorSectionTableTypes()
        {
			var res = _floorSectionTableTypeRespository.GetTableTypes();
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		/// <summary>
		/// Certificates are filtered by company id; an error response is rethrown like the other
		/// wrapped getters.
		/// </summary>
		private object GetCertificates(string companyId)
		{
			var res = _certificateRepository.GetCertificates(companyId);
			if (res.Code == CommonResponse.ERROR)
			{
				throw res.Data as Exception;
			}
			return res.Data;
		}

		#endregion
	}
}
