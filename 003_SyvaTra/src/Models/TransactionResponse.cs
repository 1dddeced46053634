/*
 * Result of one terminal transaction. Its fields are filled inside this assembly through internal
 * setters and read back by callers. The Dejavoo tip-adjust and void requests are built from its
 * SaleAmount, TipAmount and ECRRefNum.
 */
using System;

namespace SyvaTra.Models
{
    public class TransactionResponse
    {
        // Properties
        public string Message { get; private set; }
        public DateTime TransactionTime { get; internal set; }
        public string TransactionType { get; internal set; }
        public string AuthCode { get; internal set; }
        public string ECRRefNum { get; internal set; }
        public string TransactionNum { get; internal set; }
        public TrancationStatus StatusID { get; internal set; }

        public decimal TotalAmount { get; internal set; }
        public decimal TipAmount { get; internal set; }
        public decimal TaxAmount { get; internal set; }
        public decimal SaleAmount { get; internal set; }

        public string Signature { get; internal set; }
        public string AdditionalInfo { get; internal set; }

        public string CardNum { get; internal set; }
        public string CardType { get; internal set; }
        public string NameOnCard { get; internal set; }
        public string ExpDate { get; internal set; }

        public string TerminalIP { get; set; }
        public string TerminalPort { get; set; }
        

        // Constructors
        internal TransactionResponse(string Message, string TerminalIP, string TerminalPort)
        {
            // Only the message and the terminal endpoint are set at construction. All other fields
            // keep their defaults until assigned: null strings, zero amounts, StatusID None and
            // DateTime.MinValue.
            this.Message = Message;
            this.TerminalIP = TerminalIP;
            this.TerminalPort = TerminalPort;
        }
    }
}
