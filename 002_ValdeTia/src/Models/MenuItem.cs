/*
 * Describes a menu item: ownership, visibility, pricing flags, inventory and scale settings, and
 * barcode and SKU. Mapper rows link it to modifier groups, printers, variant groups, promotions
 * and taxes, and it is priced per order type and variant combination through MenuItemPrice rows.
 * The constructor gives each of its seven collections an empty list, so new items can be built
 * without null checks. HasName and GetName search NameList, while MenuItemImage and MenuItemName
 * hold image records and per-language names.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class MenuItem
    {
        /// <summary>
        /// These two codes match the values described for InventoryType, which stores them as text
        /// of up to 10 characters rather than as a number.
        /// </summary>
        public const string INVENTORY_ITEM = "1";  //inventory menu item linked to the current inventory item
        public const string COMPOSITION = "2"; //composition

        public MenuItem()
        {
            this.PromotionList = new List<MapperPromotion_MenuItem>();
            this.VariantGroups = new List<MapperMenuItem_VariantGroup>();
            this.Printers = new List<MapperMenuItem_Printer>();
            this.ModifierGroups = new List<MapperMenuItem_ModifierGroup>();
            NameList = new List<MenuItemName>();
            PriceList = new List<MenuItemPrice>();
            this.Taxes = new List<MapperMenuItem_Tax>();
        }
        public int ID { get; set; } //identity
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        [Required]
        [MaxLength(36)]
        public string BranchID { get; set; }

        /// <summary>
        /// Set for deleted operation
        /// </summary>
        public bool IsParent { get; set; }
        public int? ParentId { get; set; }
        public string Notes { get; set; }
        public string Description { get; set; }
        public bool OnlineVisible { get; set; }
        public bool LocalVisible { get; set; }
        public bool IsOpenItem { get; set; }
        public int OrderIndex { get; set; }
        public int MenuCategoryID { get; set; }
        public int? SalesCategoryID { get; set; }//cate2
        public int? ImageID { get; set; }
        [MaxLength(32)]
        public string ColorCode { get; set; }
        /// <summary>
        /// Nullable, so an item can exist with no default price; per-order-type prices live in
        /// PriceList.
        /// </summary>
        public decimal? DefaultPrice { get; set; }
        public bool IsUsingNote { get; set; }
        public bool IsUsingPickUpDate { get; set; }//location option
        /// <summary>
        /// Set true to use different prices on the price distribution
        /// </summary>
        public bool IsMultiPrice { get; set; }
        /// <summary>
        /// Set true to use different design fee on the design distribution
        /// </summary>
        public bool IsUsingDesignFee { get; set; }

        [MaxLength(100)]
        public string Barcode { get; set; }//location option

        [MaxLength(100)]
        public string SKU { get; set; }
        public bool Active { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// 1: Cannot set stock qty ( not directly handling stock) 2. composition
        /// </summary>
        [Required]
        [MaxLength(10)]
        public string InventoryType { get; set; }
        public bool IsLinkedToCompostion { get; set; }
        public bool IsForSelfOrder { get; set; } //QR-order

        public bool UseScale { get; set; }//Added in 1.5.4.0, if the item uses scale

        public string UnitType{ get; set; }//Added in 1.5.4.0 

        public bool IsFullScreenModifiers { get; set; }//Added in 1.5.7.1

        public List<MenuItemName> NameList { get; set; }
        public ICollection<MapperMenuItem_ModifierGroup> ModifierGroups { get; set; }
        public ICollection<MapperMenuItem_Printer> Printers { get; set; }
        public Image Image { get; set; }
        public ICollection<MapperMenuItem_VariantGroup> VariantGroups { get; set; }
        /// <summary>
        /// For null table setup
        /// </summary>
        public ICollection<MapperPromotion_MenuItem> PromotionList { get; set; }
        public ICollection<MenuItemPrice> PriceList { get; set; }
        public ICollection<MapperMenuItem_Tax> Taxes { get; set; }

        /// <summary>
        /// Checks only LocalName, across every language, using an exact case-sensitive match, so
        /// OnlineName and ShortName are never checked. For example, a LocalName of "Latte" matches
        /// "Latte" but not "latte".
        /// </summary>
        internal bool HasName(string name)
        {
            return NameList.FirstOrDefault(x => x.LocalName == name) != null;
        }
        /// <summary>
        /// Works like MenuCategory.GetName. It returns the LocalName of the single language-1 row,
        /// or "Unknown item" when none exists, and throws when more than one row has LanguageID 1.
        /// </summary>
        internal string GetName()
        {
            var nameLocal = NameList.SingleOrDefault(x => x.LanguageID == 1);
            if(nameLocal != null)
            {
                return nameLocal.LocalName;
            }
            return "Unknown item";
        }
    }


    /// <summary>
    /// An image record owned by a company, with a required URL and an optional name, each up to 200
    /// characters, plus a collection of menu items.
    /// </summary>
    public class MenuItemImage
    {
        public int ID { get; set; } //identity
        [Required]
        [MaxLength(200)]
        public string ImageUrl { get; set; }

        [MaxLength(200)]
        public string ImageName { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }

        public virtual ICollection<MenuItem> MenuItems { get; set; }
    }

    /// <summary>
    /// Holds one language's names for a menu item. LocalName is required, while OnlineName and
    /// ShortName are optional, and each is capped at 45 characters. HasName and GetName read these
    /// rows.
    /// </summary>
    public class MenuItemName
    {
        public int ID { get; set; } //identity
        public int MenuItemID { get; set; }
        public int LanguageID { get; set; }
        [Required]
        [MaxLength(45)]
        public string LocalName { get; set; }
        [MaxLength(45)]
        public string OnlineName { get; set; }
        [MaxLength(45)]
        public string ShortName { get; set; }
        public int? ParentId { get; set; }
        public int OrderIndex { get; set; }
    }

    /// <summary>
    /// One price row, unique by menu item, order type and VariantIds together. An item therefore
    /// has one row per order type and variant combination, each carrying its own Price and
    /// DesignFee.
    /// </summary>
    public class MenuItemPrice
    {//composite key
        public int MenuItemID { get; set; }
        public int OrderTypeID  { get; set; }
        /// <summary>
        /// "0" no variant group(default item) else fields like; "170;172" : exact variant values
        /// used as composite key
        /// </summary>
        [Required]
        [MaxLength(45)]
        public string VariantIds { get; set; }
        public decimal DesignFee { get; set; }
        public decimal Price { get; set; }
        public int? ParentMenuItemId { get; set; }
        public int? ParentOrderTypeId { get; set; }
        /// <summary>
        /// A string, like VariantIds, so the parent key can hold the same semicolon-joined form as
        /// the row's own key.
        /// </summary>
        public string ParentVariantIds { get; set; }
        public bool IsDefault { get; set; }
    }
}
