/*
 * Carries counts and money totals for a daily point-of-sale summary. The class only stores the
 * values, so any agreement between counts, such as all orders against open, closed and void,
 * depends on whoever fills it.
 */
namespace ValdeTia.Models
{
    public class PosDailySummary
    {
        public int AllOrderCount { get; set; }
        public int CloseOrderCount { get; set; }
        public int OpenOrderCount { get; set; }
        public int VoidOrderCount { get; set; }
        public int NumberOfGuests { get; set; }

        public decimal OrderTotals { get; set; }
        public decimal PaidAmt { get; set; }
        public decimal TipsAmt { get; set; }
        public decimal UnpaidAmt { get; set; }
        public decimal VoidAmt { get; set; }

    }
}
