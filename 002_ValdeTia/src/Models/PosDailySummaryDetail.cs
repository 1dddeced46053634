/*
 * Holds one receipt's row in a daily POS sales summary: descriptive labels, money columns from
 * subtotal to amount due, and a per-order payment breakdown.
 */
using System.Collections.Generic;

namespace ValdeTia.Models
{
    public class PosDailySummaryDetail
    {
        public PosDailySummaryDetail()
        {
            // Starts empty, not null; Add throws on a repeated order key, while the indexer
            // overwrites that key's amount.
            PaymentDetails = new Dictionary<int, decimal>();
        }

        public string ReceiptNum { get; set; }
        public string Server { get; set; }
        public string OrderType { get; set; }
        public string Status { get; set; }
        public int OrderStatus { get; set; }
        public string Payment { get; set; }
        public string TableName { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Tip { get; set; }
        public decimal Discount { get; set; }
        public decimal Total { get; set; }
        public decimal Paid { get; set; }
        public decimal AmountDue { get; set; }

        //OrderId, PaymentAmount
        public Dictionary<int, decimal> PaymentDetails { get; set; }
    }
}
