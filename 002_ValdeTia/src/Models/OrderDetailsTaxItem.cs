/*
 * Records one tax on an order line, keyed by OrderDetailsID and TaxID, with the rate as a double
 * and the amount as a decimal.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class OrderDetailsTaxItem
    {

        [MaxLength(36)]
        public string OrderDetailsID { get; set; }
        
        public int TaxID { get; set; }

        [MaxLength(45)]
        public string Name { get; set; }
        
        public double TaxRate { get; set; }
        public decimal Amt { get; set; }

    }
}
