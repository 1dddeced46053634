/*
 * Holds one gift card transaction record: the card, company, branch name and invoice it belongs
 * to, the amount, a balance, the date and the kind of transaction.
 */
using System;

namespace PeripheralService.Models
{
    public class GiftCardTranHistory
    {
        public int ID { get; set; }
        public string CardNumber { get; set; }
        public string CompanyID { get; set; }
        public string BranchName { get; set; }
        public string InvoiceID { get; set; }
        public decimal Amt { get; set; }
        public decimal Balance { get; set; }
        public DateTime TranDate { get; set; }

        public GiftCardTransType TranType { get; set; }
    }
}
