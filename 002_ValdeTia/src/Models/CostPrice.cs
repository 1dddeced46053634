/*
 * Stock figures and unit costs of one inventory item in one branch. Costs are decimal and
 * quantities are double.
 */
using ValdeTia.Models;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class CostPrice
    {
        public int ID { get; set; }
        public decimal StockUnitCost { get; set; }
        public decimal SaleUnitCost { get; set; }

        public double CurrentStockQty { get; set; }
        public double CurrentSaleQty { get; set; }

        /// <summary>
        /// These thresholds are nullable, so null means unset. The current quantities above cannot
        /// be null and default to zero.
        /// </summary>
        public double? LowStockQty { get; set; }
        public double? MaxStockQty { get; set; }
        public double? TargetStockQty { get; set; }
        public double? ActualStockQty { get; set; }

        /// <summary>
        /// Limited to 32 characters, while InventoryItem.BranchID allows 36.
        /// </summary>
        [Required]
        [MaxLength(32)]
        public string BranchID { get; set; }
        public int InventoryItemID { get; set; }
        public bool IsAlert { get; set; }
        public double LastReportedDamaged { get; set; }
    }
}
