/*
 * Holds one invoice-level tax line, linked by InvoiceID. Invoice's order constructor creates one
 * for each order tax item and copies its name, rate and amount.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class InvoiceTaxItem
	{
		[DatabaseGenerated(DatabaseGeneratedOption.Identity)]
		[MaxLength(36)]
		public string ID { get; set; }

		[MaxLength(36)]
		public string InvoiceID { get; set; }

		public int TaxID { get; set; }
        public string Name { get; set; }
        public double TaxRate { get; set; }
		public decimal Amt { get; set; }
	}
}
