/*
 * Data classes for a card sale as the card order receipt reads it. The invoice holds its detail
 * lines and payments, and two small helpers turn them into receipt text. The constructor starts
 * both lists empty, so an invoice built in code can be iterated before anything is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PeripheralService.Models
{
    /// <summary>
    /// A gift card, certificate or membership sale as the card order receipt prints it.
    /// </summary>
    public class CardInvoice
    {
        public CardInvoice()
        {
            DetailsList = new List<CardInvoiceDetails>();
            PaymentList = new List<MapperCardInvoice_PaymentType>();
        }

        public string ID { get; set; }
        public string CardOrderID { get; set; }
        public string BranchID { get; set; }
        public Branch Branch { get; set; }
        public int AddedBy { get; set; }
        public string AddedByName { get; set; }
        public decimal SubtotalAmt { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal PaidAmt { get; set; }
        public decimal ChangeAmt { get; set; }
        public DateTime InvoiceTime { get; set; }
        public string Terminal { get; set; }
        public bool IsVoid { get; set; }
        public string AuthorizedVoid { get; set; }
        public string VoidReason { get; set; }
        public string VoidBy { get; set; }
        public List<CardInvoiceDetails> DetailsList { get; set; }
        public List<MapperCardInvoice_PaymentType> PaymentList { get; set; }

        /// <summary>
        /// The payment names after a space, e.g. " Cash, Credit Card".
        /// </summary>
        internal string GetPaymentName()
        {
            // Distinct keeps one of each name in first-seen order, so two Cash payments and one
            // Credit Card still list Cash once; with no payments the result is a lone space.
            return " " + string.Join(", ", PaymentList.Select(x => x.GetPaymentTypeName()).Distinct());
        }
    }

    public class CardInvoiceDetails
    {
        public string ID { get; set; }
        public string CardInvoiceID { get; set; }
        public string CardNum { get; set; }
        public CardTypes CardType { get; set; }
        public int? CertificateID { get; set; }
        public int TranType { get; set; }
        public int Qty { get; set; }
        public decimal Amt { get; set; }
        public decimal TotalAmt { get; set; }
        public decimal CardBalance { get; set; }

        internal string Last4()
        {
            if (CardNum == null)
            { return ""; }
            // A number of four characters or fewer comes back whole, e.g. "123" stays "123", while
            // "9876543210" gives "3210".
            return CardNum.Substring(CardNum.Length > 4 ? CardNum.Length - 4 : 0);
        }
    }

    /// <summary>
    /// Adds the card invoice link and amount to the invoice payment mapping, whose
    /// GetPaymentTypeName supplies the names joined above.
    /// </summary>
    public class MapperCardInvoice_PaymentType : MapperInvoice_PaymentType
    {
        public string CardInvoiceID { get; set; }
        public decimal Amt { get; set; }
    }
}
