/*
 * Holds one tax applied to an order, an invoice or one of their lines, and formats it for
 * printing.
 */
using System.Text;
using PeripheralService.ReceiptPrinting.Formats;
using System.Linq;

namespace PeripheralService.Models
{
    public class TaxItem
    {
        public string ID { get; set; }
        public string InvoiceID { get; set; }
        public string InvoiceDetailsID { get; set; }
        public string OrderID { get; set; }
        public string OrderDetailsID { get; set; }
        public int TaxID { get; set; }
        public string Name { get; set; }
        public decimal TaxRate { get; set; }
        public decimal Amt { get; set; }
        public bool InclusiveTax { get; set; }

        /// <summary>
        /// Builds the name, the rate and a percent sign, and adds an Included note for inclusive
        /// taxes. Name VAT with TaxRate 5.00 and InclusiveTax set prints as VAT 5.00% (Included),
        /// because decimal keeps its scale.
        /// </summary>
        public override string ToString()
        {
            StringBuilder value = new StringBuilder();
            value.Append(Name);
            value.Append(" " + TaxRate.ToString() + "%");

            if (InclusiveTax)
            {
                value.Append(" (Included)");
            }
            return value.ToString();
        }
    }
}
