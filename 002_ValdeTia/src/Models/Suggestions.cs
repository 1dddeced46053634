/*
 * Stores five amount values and five percentage values for a branch and company, plus an
 * IsDiscount flag, keyed by ID2. No code here reads or orders these slots, so their use depends on
 * the code that reads them.
 */
namespace ValdeTia.Models
{
    public class Suggestions
    {
       
        public int ID2 { get; set; }

        public string BranchID { get; set; }
        public string CompanyID { get; set; }

        public decimal Amt1 { get; set; }
        public decimal Amt2 { get; set; }
        public decimal Amt3 { get; set; }
        public decimal Amt4 { get; set; }
        public decimal Amt5 { get; set; }

        public decimal Perc1 { get; set; }
        public decimal Perc2 { get; set; }
        public decimal Perc3 { get; set; }
        public decimal Perc4 { get; set; }
        public decimal Perc5 { get; set; }

        public bool IsDiscount { get; set; }
    }
}
