/*
 * Records one card payment handled by a payment terminal: its amounts, card details, the
 * terminal's address and type, its status and its batch state. GetStatusName maps the status to a
 * short receipt label, with auth and sale sharing one label.
 */
using PeripheralService.HardwareControl.EMVPayment;
using System;

namespace PeripheralService.Models
{
    public class CreditTransaction
    {
        public string InvoiceNumber { get; set; }
        public int OrderIndex { get; set; }
        public int StaffID { get; set; }
        public int ServerID { get; set; }
        public int GuestNum { get; set; }
        public decimal SaleAmount { get; set; }
        public string AuthCode { get; set; }
        public string CardNum { get; set; }
        public CreditType CardTypeID { get; set; }
        public string ECRRefNum { get; set; }
        public string ExpDate { get; set; }
        public bool IsBatchClosed { get; set; }
        public string NameOnCard { get; set; }
        public string RefNum { get; set; }
        public CreditStatus StatusID { get; set; }
        public decimal TaxAmount { get; set; }
        public DateTime TransactionTime { get; set; }
        public string TableName { get; set; }
        public string AdditionalInfo { get; set; }
        public string PosName { get; set; }
        public string TerminalIP { get; set; }
        public string TerminalPort { get; set; }
        public CreditTerminalType CreditTerminalType { get; set; }
        public string Signature { get; set; }
        public decimal TipAmount { get; set; }
        public decimal TotalAmount { get; set; }
        public string CardType { get; set; }

        /// <summary>
        /// AdditionalInfo starts as an empty string rather than null, while every other reference
        /// property starts null.
        /// </summary>
        public CreditTransaction()
        {
            AdditionalInfo = string.Empty;
        }

        /// <summary>
        /// Maps StatusID to a label. Return prints as a refund, Auth and Sale both print as
        /// approved, and Void and TipAdj get their own labels. Any other status value, including
        /// ones outside these five cases, falls to the default string.
        /// </summary>
        internal string GetStatusName()
        {
            switch (this.StatusID)
            {
                case CreditStatus.Return:
                    return "Refund";
                case CreditStatus.Auth:
                case CreditStatus.Sale:
                    return "Approved";
                case CreditStatus.Void:
                    return "Void";
                case CreditStatus.TipAdj:
                    return "Tip Adjust";
                default:
                    return "Failed Successfully";
            }
        }
    }
}
