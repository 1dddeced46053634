/*
 * Carries a company's whole setup in one object: menus, staff, inventory, settings, receipts,
 * payment and order types, company and branches, floor plans, and two flags. It has no
 * constructor, so each collection stays null until a caller assigns it.
 */
using ValdeTia.Models;
using System.Collections.Generic;
using System.Web;

namespace ValdeTia.Models
{
    public class InitData
    {
        /// <summary>
        /// Menu structure and its modifiers, variants, sales categories and request prefixes.
        /// </summary>
        public ICollection<Menu> Menus { get; set; }
        public ICollection<MenuCategory> MenuCategories { get; set; }
        public ICollection<MenuItem> MenuItems { get; set; }
        public ICollection<ModifierGroup> ModificationGroups { get; set; }
        public ICollection<VariantGroup> VariantGroups { get; set; }
        public ICollection<SalesCategory> SalesCategories { get; set; }
        public ICollection<SpecialRequestPrefix> SpecialRequestPrefixes { get; set; }

        /// <summary>
        /// Staff types, staff members and their shifts.
        /// </summary>
        public ICollection<StaffType> StaffTypes { get; set; }
        public ICollection<Staff> Staffs { get; set; }
        public ICollection<Shift> Shifts { get; set; }

        /// <summary>
        /// Compositions arrive together with the inventory items that their components refer to.
        /// </summary>
        public ICollection<Composition> Compositions { get; set; }
        public ICollection<InventoryItem> InventoryItems { get; set; }

        /// <summary>
        /// POS settings. Display, other, delivery and tips come as single objects, while home
        /// settings come as a collection.
        /// </summary>
        public PosDisplaySetting PosDisplaySetting { get; set; }
        public PosOtherSetting PosOtherSetting { get; set; }
        public ICollection<PosHomeSetting> PosHomeSetting { get; set; }
        public PosDeliverySetting PosDeliverySetting { get; set; }
        public TipsSetting TipsSetting { get; set; }

        public PrinterSetting PrinterSetting { get; set; }
        public SelfOrderSetting SelfOrderSetting { get; set; }
        public ICollection<SurchargeSetting> SurchargeSetting { get; set; }
        public ICollection<DiscountSetting> DiscountSetting { get; set; }

        /// <summary>
        /// The property name differs from its type, AttendanceSettings, so serialized output uses
        /// ClockInOutSettings.
        /// </summary>
        public AttendanceSettings ClockInOutSettings { get; set; }

        /// <summary>
        /// Four separate receipt collections, one for each kind of receipt.
        /// </summary>
        public ICollection<VirtualReceipt> VirtualReceipts { get; set; }
        public ICollection<SalesReceipt> SalesReceipt { get; set; }
        public ICollection<PackerReceipt> PackerReceipt { get; set; }
        public ICollection<KitchenReceipt> KitchenReceipt { get; set; }

        public ICollection<LabelFormat> LabelFormat { get; set; }
        public ICollection<CloseOutReportSetting> CloseOutReportSetting { get; set; }

        public ICollection<VoidReason> VoidReasons { get; set; }
        public ICollection<PayoutCategory> PayoutCategories { get; set; }
        /// <summary>
        /// Payment types come from three sources: the company mapping, a sort order per branch, and
        /// custom types.
        /// </summary>
        public ICollection<MapperCompany_PaymentType> PaymentTypes { get; set; }
        public ICollection<PaymentTypeSort> PaymentTypesBranch { get; set; }
        public ICollection<CustomPaymentType> PaymentTypesCustom { get; set; }
        public ICollection<MapperCompany_OrderType> OrderTypes { get; set; }

        public ICollection<Image> Images { get; set; }

        /// <summary>
        /// A single company with all of its branches.
        /// </summary>
        public Company Company { get; set; }
        public ICollection<Branch> Branches { get; set; }
        public ICollection<Promotion> Promotions { get; set; }

        public ICollection<Tax> Taxes { get; set; }
        public TaxSection TaxSection { get; set; }
        public ICollection<Printer> Printers { get; set; }

        public ICollection<TimeRange> ShiftSlots { get; set; }
        public ICollection<Certificate> Certificates { get; set; }

        public ICollection<FloorSection> FloorSections { get; set; }
        public ICollection<FloorSectionTableType> FloorSectionTableTypes { get; set; }

        /// <summary>
        /// Two properties share the Suggestions type and are told apart only by name, one for
        /// surcharge and one for discount.
        /// </summary>
        public Suggestions SurchargeSuggestionSettingSurcharge { get; set; }
        public Suggestions SurchargeSuggestionSettingDiscount { get; set; }

        /// <summary>
        /// These flags default to false when not set.
        /// </summary>
        public bool IsRewardCompany { get; set; }
        public bool IsOnlineOrderBranch { get; set; }

    }
}
