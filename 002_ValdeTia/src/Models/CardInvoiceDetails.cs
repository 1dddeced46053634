/*
 * One line of a card invoice, linked to its parent by CardInvoiceID. It carries the card number,
 * the card and transaction types, an optional certificate, the quantity, and the Amt and TotalAmt
 * values.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class CardInvoiceDetails
    {
        [MaxLength(32)]
        public string ID { get; set; }

        [Required]
        [MaxLength(32)]
        public string CardInvoiceID { get; set; }

        public string CardNum { get; set; }

        /// <summary>
        /// CardInvoice.HasCardType matches against this value.
        /// </summary>
        public int CardType { get; set; }

        public int? CertificateID { get; set; }

        public int TranType { get; set; }

        public int Qty { get; set; }

        public decimal Amt { get; set; }

        public decimal TotalAmt { get; set; }
    }
}
