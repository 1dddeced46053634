/*
 * Holds the store configuration that receipt code reads: menu items, modifier and variant groups,
 * staff, branches, printers with their virtual receipts, receipt formats per printer type, void
 * reasons and payout categories. Its lookup methods turn ids found on orders into names or
 * objects. Several return a fixed placeholder string or null when nothing matches, while
 * GetMenuItem throws. Receipt formats are reached in two steps: a printer's VirtualReceipt names a
 * receipt type and format id, and GetReceiptFormat picks the matching list. VoidReason and Staff
 * are small lookup records kept alongside.
 */
using PeripheralService.ReceiptPrinting.Formats;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PeripheralService.Models
{
    public class InitData
    {
        public ICollection<MenuItem> MenuItems { get; set; }
        public ICollection<VariantGroup> VariantGroups { get; set; }
        public ICollection<ModifierGroup> ModificationGroups { get; set; }
        public ICollection<DetailsPromotion> Promotions { get; set; }
        public ICollection<SpecialRequestPrefix> SpecialRequestPrefixes { get; set; }
        public ICollection<Staff> Staffs { get; set; }
        public TipsSetting TipsSetting { get; set; }
        public List<SalesReceipt> SalesReceipt { get; set; }
        public List<PackerReceipt> PackerReceipt { get; set; }
        public List<KitchenReceipt> KitchenReceipt { get; set; }
        public List<LabelReceipt> LabelFormat { get; set; }
        public List<CloseoutReceipt> CloseOutReportSetting { get; set; }
        public ICollection<Branch> Branches { get; set; }  
        public ICollection<Printer> Printers { get; set; }
        public ICollection<VoidReason> VoidReasons { get; set; }
        public List<VirtualReceipt> VirtualReceipts { get; set; }
        public PrinterSetting PrinterSetting { get; set; }
        public string Logo { get; set; }
        /// <summary>
        /// True when Logo holds a non-empty string; null and empty both count as no logo.
        /// </summary>
        internal bool HasLogo
        {
            get
            {
                return !string.IsNullOrEmpty(Logo);
            }
        }

        public List<PayoutCategory> PayoutCategories { get; set; }

        /// <summary>
        /// Only five collections are created here. VariantGroups, SpecialRequestPrefixes, Printers,
        /// VoidReasons, PayoutCategories, Promotions, TipsSetting and the receipt format lists stay
        /// null until assigned. The LINQ lookups over them throw ArgumentNullException if called
        /// before then.
        /// </summary>
        public InitData()
        {
            MenuItems = new List<MenuItem>();
            ModificationGroups = new List<ModifierGroup>();
            VirtualReceipts = new List<VirtualReceipt>();
            Staffs = new List<Staff>();
            Branches = new List<Branch>();
        }

        /// <summary>
        /// Returns the matching category's Name, or a literal placeholder string when no category
        /// has that id. Because the return type is object, callers receive either string typed as
        /// object.
        /// </summary>
        internal object GetPayoutCategoryName(int payoutCategoryID)
        {
            PayoutCategory category = PayoutCategories.FirstOrDefault(x => x.ID == payoutCategoryID);
            if(category != null)
            {
                return category.Name;
            }
            return "null";
        }

        public string GetModifierGroupName(int groupID, Language langID)
        {
            // SingleOrDefault sits outside the try, so two groups sharing an id throw to the
            // caller. A missing or duplicated name for the language, or a null NameList, is caught
            // and turned into "Error".
            var g = ModificationGroups.SingleOrDefault(x => x.ID == groupID);
            if (g != null)
            {
                try { return g.NameList.Single(x => x.LanguageID == langID).LocalName; }
                catch { }
            }
            return "Error";
        }

        public string GetModifiersParentName(int modifierid, Language langID)
        {
            // Expects modifierid to match an existing modifier item, since the item's
            // ModifierGroupID is read without a null check. The group name is then resolved as in
            // GetModifierGroupName.
            var m = GetModifierItem(modifierid);
            return this.GetModifierGroupName(m.ModifierGroupID, langID);
        }

        /// <summary>
        /// Dispatches on the virtual receipt's type to that type's format list and finds the id
        /// stored for it; Report ignores ids and takes the first closeout setting. A null argument,
        /// an unhandled type or no match returns null, since List.Find returns null when nothing
        /// matches.
        /// </summary>
        public ReceiptFormat GetReceiptFormat(VirtualReceipt receiptFormat)
        {
            if (receiptFormat != null)
            {
                switch (receiptFormat.ReceiptTypeID)
                {
                    case PrinterType.Kitchen: return KitchenReceipt.Find(x => x.ID == receiptFormat.KitchenReceiptID);
                    case PrinterType.Label: return LabelFormat.Find(x => x.ID == receiptFormat.LabelFormatID);
                    case PrinterType.Sale: return SalesReceipt.Find(x => x.ID == receiptFormat.SalesReceiptID);
                    case PrinterType.Report: return CloseOutReportSetting.FirstOrDefault();
                    case PrinterType.Packer: return PackerReceipt.Find(x => x.ID == receiptFormat.PackerReceiptID);
                }
            }
            return null;
        }

        public VirtualReceipt GetVirtualReceipt(string id)
        {
            // An empty list short-circuits to null, which is also what FirstOrDefault returns when
            // no id matches.
            if (VirtualReceipts.Count() > 0)
                return VirtualReceipts.FirstOrDefault(x => x.ID == id);
            return null;

        }

        public Variant GetVariant(int id)
        {
            // Flattens the variants of every group and returns the first with the id, or null, so
            // variant ids are searched across all groups rather than within one.
            return VariantGroups.SelectMany(x => x.VariantList).FirstOrDefault(x => x.ID == id);
        }

        internal ModifierItem GetModifierItem(int id)
        {
            // Searches modifier items across all groups and returns the first with the id, or
            // null. Special request names and parent group names resolve through this.
            return ModificationGroups.SelectMany(x => x.ModifierItems).FirstOrDefault(x => x.ID == id);
        }

        internal SpecialRequestPrefix GetPrefix(int iD)
        {
            // Returns null for an unknown prefix id, which _SpecialRequestBase prints as
            // "Deleted".
            return SpecialRequestPrefixes.FirstOrDefault(x => x.ID == iD);
        }

        internal bool DoesMenuItemExist(int menuItemID)
        {
            // Because of SingleOrDefault, this throws rather than returning true when two menu
            // items share the id.
            return MenuItems.SingleOrDefault(x => x.ID == menuItemID) != null;
        }

        internal MenuItem GetMenuItem(int menuItemID)
        {
            // Unlike GetMenuItemName, this throws when no item or more than one item has the id.
            // DoesMenuItemExist can be checked first.
            return MenuItems.Single(x => x.ID == menuItemID);
        }

        public string GetStaffName(int id)
        {
            // Falls back to "-" for an unknown staff id; duplicate ids throw.
            var staff = Staffs.SingleOrDefault(x => x.ID == id);
            if (staff != null) { return staff.NickName; }
            return "-";
        }

        public Printer GetPrinter(string id)
        {
            // Returns null when no printer has the string id, and throws on duplicates.
            return Printers.SingleOrDefault(x => x.ID == id);
        }

        public List<Printer> GetSalePrinters(bool includeSelfOrderPrinter = false)
        {
            // Printers without a VirtualReceipt drop out, because the null-conditional yields
            // null, which never equals Sale. Unless includeSelfOrderPrinter is true, self-order
            // printers are removed as well.
            var printers = Printers.Where(x => (x.VirtualReceipt?.ReceiptTypeID == PrinterType.Sale));
            if (!includeSelfOrderPrinter)
            {
                printers = printers.Where(x => x.SelfOrderPrinter == false);
            }
            return printers.ToList();
        }

        public List<Printer> GetPackerPrinters()
        {
            // Same type filter as GetSalePrinters without the self-order check;
            // GetCloseoutPrinters below applies it for Report.
            return Printers.Where(x => (x.VirtualReceipt?.ReceiptTypeID == PrinterType.Packer)).ToList();
        }

        public List<Printer> GetCloseoutPrinters()
        {
            return Printers.Where(x => x.VirtualReceipt?.ReceiptTypeID == PrinterType.Report).ToList();
        }


        

        public Branch GetBranch(string id)
        {
            return Branches.SingleOrDefault(x => x.ID == id);
        }

        internal string GetMenuItemName(int menuItemID, Language langid, bool showAbbreviate)
        {
            // Returns the item's localized name, or "Deleted" when the id no longer matches any
            // menu item; showAbbreviate is passed on to MenuItem.GetName.
            var item = MenuItems.SingleOrDefault(x => x.ID == menuItemID);
            if (item != null)
            {
                return item.GetName(langid, showAbbreviate);
            }
            return "Deleted";
        }

        internal string GetMenuItemUnitType(int menuItemID)
        {
            // A found item's unit type is lower-cased; a missing item yields a fixed placeholder
            // string instead.
            var item = MenuItems.SingleOrDefault(x => x.ID == menuItemID);
            if (item != null)
            {
                return item.UnitType.ToLower();
            }
            return "^-^";
        }

        /// <summary>
        /// Comparing Id to the nullable id lifts to int?. A null id, or one with no matching
        /// reason, yields an empty string rather than a labelled line.
        /// </summary>
        internal string GetVoidReason(int? voidreasonID)
        {
            if (voidreasonID != null)
            {
                var reason = VoidReasons.SingleOrDefault(x => x.Id == voidreasonID);
                if (reason != null)
                {
                    return "Void Reason: " + reason.Name;
                }
            }
            return string.Empty;
        }
    }

    public class VoidReason
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Staff
    {
        public int ID { get; set; }
        public string NickName { get; set; }
    }
}
