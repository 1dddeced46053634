/*
 * Body bound from JSON for every payment endpoint. Amounts are decimals; a Dejavoo sale sends
 * Amount plus Tip as its total, and ECRRefNum identifies the earlier transaction for a status
 * query.
 */
namespace SyvaTra.Models
{
    public class TransactionRequest
    {
        // Properties
        public decimal Amount { get; set; }
        public decimal Tip { get; set; }
        public bool RequestTip { get; set; }
        public bool RequestSignature { get; set; }
        public bool Force { get; set; }
        public string TerminalIP { get; set; }
        public string TerminalPort { get; set; }
        public string ECRRefNum { get; set; }
        public string TransactionNum { get; set; }

        // Constructors
        public TransactionRequest()
        {

        }
    }
}
