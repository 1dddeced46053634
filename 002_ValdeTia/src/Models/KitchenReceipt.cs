/*
 * Stores a company's kitchen receipt layout settings. The Show flags turn sections on or off, and
 * the matching Size values hold a size for each section. The empty constructor leaves every flag
 * false and every number 0 until values are set.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class KitchenReceipt
    {
        public KitchenReceipt()
        { }

        /// <summary>
        /// Neither Id nor CompanyID is marked Required, unlike the company key on LabelFormat.
        /// </summary>
        [MaxLength(36)]
        public string Id { get; set; }

        [MaxLength(36)]
        public string CompanyID { get; set; }

        public bool ShowHeader { get; set; }
        public int HeaderSpace { get; set; }
        public bool ShowOrderNumber { get; set; }
        public int OrderNumberSize { get; set; }
        public bool ShowOrderType { get; set; }
        public int OrderTypeSize { get; set; }
        public bool ShowNumberOfPpl { get; set; }
        public bool ShowTable { get; set; }
        public bool ShowOrderTime { get; set; }
        public int OrderTimeSize { get; set; }
        public bool ShowCashierInfo { get; set; }
        public int CashierInfoSize { get; set; }
        public bool ShowOneQty { get; set; }
        public bool ShowAbbreviate { get; set; }
        public int OrderItemSize { get; set; }
        public bool DividedLine { get; set; }
        public int FooterSpace { get; set; }
        public bool CutOneByOne { get; set; }
        public bool SeparateModification { get; set; }
        public int ModificationSize { get; set; }
        public bool SplitSameItems { get; set; }
        public bool ShowPrice { get; set; }
        public bool OrderRemark { get; set; }
        public int OrderRemarkSize { get; set; }
    }
}
