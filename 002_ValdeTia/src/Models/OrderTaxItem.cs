/*
 * Records one tax on a whole order, keyed by OrderID and TaxID, with the rate as a double and the
 * amount as a decimal.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderTaxItem
    {
        [MaxLength(36)]
        public string OrderID { get; set; }
        public int TaxID { get; set; }
        [MaxLength(45)]
        public string Name { get; set; }
        public double TaxRate { get; set; }
        public decimal Amt { get; set; }
    }
}
