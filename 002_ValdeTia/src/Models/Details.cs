/*
 * Abstract base holding the fields an order line shares: quantity, unit price, subtotal and total,
 * comment, order time, menu item and category, and an optional sales category. OrderDetails
 * extends it. Only SalesCategoryId is nullable, so the other IDs default to 0 when unset.
 */
using System;

namespace ValdeTia.Models
{
    public abstract class Details
    {
        public bool IsNotOriginalOrderType { get; set; }

        public int Qty { get; set; }

        public decimal Price { get; set; }
        public string Comment { get; set; }

        public decimal SubtotalAmt { get; set; }

        public decimal TotalAmt { get; set; }

        public DateTime OrderTime { get; set; }

        public bool BreakLine { get; set; }

        public int MenuItemID { get; set; }

        public string MenuItemName { get; set; }

        public int MenuCategoryId { get; set; }

        public string MenuCategoryName { get; set; }

        public int? SalesCategoryId { get; set; }

        public string SalesCategoryName { get; set; }
    }
}
