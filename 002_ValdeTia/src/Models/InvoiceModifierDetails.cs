/*
 * Records one modifier on an invoice line, linked by InvoiceDetailsID, with its quantity and total
 * amount. The constructor starts SpecialRequestList empty so it is never null on a new instance.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class InvoiceModifierDetails
    {
        public InvoiceModifierDetails()
        {
            SpecialRequestList = new List<SpecialRequestInvoiceModifier>();
        }

        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }

        [MaxLength(36)]
        public string InvoiceDetailsID { get; set; }
        public int ModifierItemID { get; set; }
        public int Qty { get; set; }
        public decimal TotalAmt { get; set; }

        public List<SpecialRequestInvoiceModifier> SpecialRequestList { get; set; }
    }
}
