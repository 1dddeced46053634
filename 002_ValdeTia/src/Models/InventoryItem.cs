/*
 * A stock item of one company branch, with optional links to vendor, group and menu item. It holds
 * a cost and stock record for each branch in CostPriceList.
 */
using ValdeTia.Models;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class InventoryItem
    {
        /// <summary>
        /// Starts CostPriceList empty so cost records can be appended without a null check.
        /// </summary>
        public InventoryItem()
        {
            CostPriceList = new List<CostPrice>();
        }
        public int ID { get; set; }
        [MaxLength(100)]
        public string Barcode { get; set; }
        [MaxLength(100)]
        public string ItemCode { get; set; }
        /// <summary>
        /// These links are nullable, so an item can exist without a vendor, a group or a menu item.
        /// </summary>
        public int? VendorID { get; set; }
        public int? InventoryGroupID { get; set; }
        public int? MenuItemID { get; set; }
        /// <summary>
        /// Relates sale units to stock units. It is a non-nullable double, so it is 0 when never
        /// set.
        /// </summary>
        public double SaleToStockUnitRatio { get; set; }
        [MaxLength(45)]
        public string StockUnitType { get; set; }
        [MaxLength(45)]
        public string SaleUnitType { get; set; }
        public int OrderIndex { get; set; }
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Both keys are required and limited to 36 characters.
        /// </summary>
        [Required, MaxLength(36)]
        public string CompanyID { get; set; }
        [Required, MaxLength(36)]
        public string BranchID { get; set; }

        public virtual ICollection<CostPrice> CostPriceList { get; set; }
    }
}
