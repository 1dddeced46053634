/*
 * Records one surcharge on an invoice, linked by both OrderID and InvoiceID. It has the same
 * fields as OrderSurcharge plus InvoiceID. Only ID is required, at most 36 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class InvoiceSurcharge
    {
        [Required(),MaxLength(36)]
        public string ID { get; set; }
        public string OrderID { get; set; }
        public string InvoiceID { get; set; }
        
        public string SurchargeSettingID { get; set; }

        public int SurchargeBy { get; set; }

        public string Name { get; set; }

        public decimal Rate { get; set; }

        public decimal Amt { get; set; }

        public bool IsAmtSurcharge { get; set; }
    }
}
