/*
 * Builds the XML request bodies for Dejavoo terminal transactions. Each subclass supplies its
 * transaction type, amount, tip, reference id, signature flag and extra XML. The base ToString
 * assembles these in a fixed order and skips empty parts. DejavooTransactionFactory picks the
 * subclass from a type name: Sale, Return, Status and Settle start from a TransactionRequest,
 * while TipAdjust and Void start from an earlier TransactionResponse. ToMoney fixes every amount
 * to two decimals.
 */
using System;
using System.Security;
using System.Text;

namespace SyvaTra.Models
{
    /// <summary>
    /// Each subclass decides its own validity. An invalid transaction makes ToString return null
    /// instead of XML, so a caller never receives a partial request.
    /// </summary>
    public abstract class DejavooTransaction
    {
        // Check if transaction require signature
        public abstract bool PromptSign();

        // Get Amount
        public abstract string GetAmount();

        // Get Tip
        public abstract string GetTip();

        // Get Reference Id
        public abstract string GetRefId();

        // Validation Reference and Amount
        public abstract bool IsValidTransaction();

        protected abstract string GetTransType();

        protected abstract string GetExtData();

        // Get XML format transaction
        public override string ToString()
        {
            // Example: a sale of 10 with tip 2, RefId 7 and no signature yields
            // <request><PaymentType>Credit</PaymentType><TransType>Sale</TransType><Amount>12.00</Amount><Tip>2.00</Tip><RefId>7</RefId><SigCapture>No</SigCapture></request>.
            if (IsValidTransaction())
            {
                StringBuilder sb = new StringBuilder("<request><PaymentType>Credit</PaymentType>");

                if (!String.IsNullOrEmpty(GetTransType()))
                {
                    // Escape replaces XML special characters such as < and &, so a value cannot
                    // break the element structure.
                    sb.Append(String.Format("<TransType>{0}</TransType>", SecurityElement.Escape(GetTransType())));
                }

                if (!String.IsNullOrEmpty(GetAmount()))
                {
                    sb.Append(String.Format("<Amount>{0}</Amount>", SecurityElement.Escape(GetAmount())));
                }

                if (!String.IsNullOrEmpty(GetTip()))
                {
                    sb.Append(String.Format("<Tip>{0}</Tip>", SecurityElement.Escape(GetTip())));
                }

                if (!String.IsNullOrEmpty(GetRefId()))
                {
                    sb.Append(String.Format("<RefId>{0}</RefId>", SecurityElement.Escape(GetRefId())));
                }

                if (!String.IsNullOrEmpty(GetExtData()))
                {
                    // Extra data is appended raw rather than escaped, because it is already an XML
                    // fragment, such as Settle's <Param>Force</Param>.
                    sb.Append(GetExtData());
                }

                // SigCapture is always written, as Yes or No, even for transactions that carry no
                // amount.
                if (PromptSign())
                {
                    sb.Append("<SigCapture>Yes</SigCapture>");
                }
                else
                {
                    sb.Append("<SigCapture>No</SigCapture>");
                }

                sb.Append("</request>");

                return sb.ToString();
            }

            return null;
        }

        /// <summary>
        /// Formats a decimal with exactly two decimal places, truncating rather than rounding. len
        /// equals pos exactly when two digits follow the point. Excess digits are cut off, and pos
        /// - len zeros are added as padding. Examples: 12 becomes "12.", then 12.00; 12.5 gives len
        /// 1, pos 2, one zero added, 12.50; 12.345 gives len 3 &gt; pos 2 and is cut to 12.34.
        /// </summary>
        protected static string ToMoney(decimal value)
        {
            string base_ = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            int len = base_.Length - 3;
            int pos = base_.IndexOf('.');
            if (pos < 0)
            {
                base_ += ".";
                len++;
                pos = base_.Length - 1;
            }
            if (len > pos)
            {
                base_ = base_.Substring(0, pos + 3);
            }
            for (int i = 0; i < pos - len; i++)
            {
                base_ += "0";
            }
            return base_;
        }
    }

    /// <summary>
    /// Sale built from a TransactionRequest. Validity rests on ECRRefNum alone, because ToMoney
    /// never returns an empty string.
    /// </summary>
    public class DejavooSaleTransaction : DejavooTransaction
    {
        // Variables
        private readonly string Amount;
        private readonly string RefId;
        private readonly string Tip;
        private readonly bool RequestSign;

        // Override methods
        public override string GetRefId()
        {
            return RefId;
        }

        public override string GetTip()
        {
            return Tip;
        }

        public override string GetAmount()
        {
            return Amount;
        }

        public override bool IsValidTransaction()
        {
            return (!String.IsNullOrEmpty(GetAmount()) && !String.IsNullOrEmpty(GetRefId()));
        }

        protected override string GetTransType()
        {
            return "Sale";
        }

        protected override string GetExtData()
        {
            return null;
        }

        public override bool PromptSign()
        {
            return RequestSign;
        }

        // Constructors
        public DejavooSaleTransaction(TransactionRequest request)
        {
            RefId = request.ECRRefNum;
            RequestSign = request.RequestSignature;
            Tip = ToMoney(request.Tip);
            // The Amount sent is the total including tip, and the tip is also sent on its own:
            // Amount 10 and Tip 2 give Amount 12.00 and Tip 2.00.
            Amount = ToMoney(request.Amount + request.Tip);
        }
    }

    /// <summary>
    /// Return is always valid: the reference id falls back to a generated value, and ToMoney never
    /// yields an empty string.
    /// </summary>
    public class DejavooReturnTransaction : DejavooTransaction
    {
        // Variables
        private readonly string Amount;
        private readonly string RefId;
        private readonly bool RequestSign;

        // Override methods
        public override string GetAmount()
        {
            return Amount;
        }

        public override string GetRefId()
        {
            return RefId;
        }

        public override string GetTip()
        {
            // The fixed tip "0" is non-empty, so every return carries <Tip>0</Tip>.
            return "0";
        }

        public override bool IsValidTransaction()
        {
            return (!String.IsNullOrEmpty(GetAmount()) && !String.IsNullOrEmpty(GetRefId()));
        }

        protected override string GetTransType()
        {
            return "Return";
        }

        protected override string GetExtData()
        {
            return null;
        }

        public override bool PromptSign()
        {
            return RequestSign;
        }

        // Constructors
        public DejavooReturnTransaction(TransactionRequest request)
        {
            // Without an ECRRefNum, the reference becomes the first 16 digits of the current tick
            // count. That drops the last two digits, so returns created within the same 100 ticks
            // share one id.
            RefId = String.IsNullOrEmpty(request.ECRRefNum) ? DateTime.Now.Ticks.ToString().Substring(0, 16) : request.ECRRefNum;
            Amount = ToMoney(request.Amount);
            RequestSign = request.RequestSignature;
        }
    }

    /// <summary>
    /// Tip adjust built from an earlier response's SaleAmount, TipAmount and ECRRefNum. It never
    /// requests a signature.
    /// </summary>
    public class DejavooTipAdjustTransaction : DejavooTransaction
    {
        // Variables
        private readonly string Amount;
        private readonly string RefId;
        private readonly string Tip;

        // Override methods
        public override string GetAmount()
        {
            return Amount;
        }

        public override string GetTip()
        {
            return Tip;
        }

        public override string GetRefId()
        {
            return RefId;
        }

        public override bool IsValidTransaction()
        {
            // Only ECRRefNum can make this check fail, since both amounts pass through ToMoney.
            return ValidCheck();
        }

        protected override string GetTransType()
        {
            return "TipAdjust";
        }

        protected override string GetExtData()
        {
            return null;
        }

        public override bool PromptSign()
        {
            return false;
        }

        // Constructors
        public DejavooTipAdjustTransaction(TransactionResponse response)
        {
            Amount = ToMoney(response.SaleAmount);
            Tip = ToMoney(response.TipAmount);
            RefId = response.ECRRefNum;
        }

        public bool ValidCheck()
        {
            return (!String.IsNullOrEmpty(GetAmount()) && !String.IsNullOrEmpty(GetTip()) && !String.IsNullOrEmpty(GetRefId()));
        }
    }

    /// <summary>
    /// Void of an earlier sale, identified by the response's ECRRefNum. GetTip returns null, so no
    /// Tip element is written.
    /// </summary>
    public class DejavooVoidTransaction : DejavooTransaction
    {
        // Variables
        private readonly string Amount;
        private readonly string RefId;

        // Override methods
        public override string GetAmount()
        {
            return Amount;
        }

        public override string GetRefId()
        {
            return RefId;
        }

        public override string GetTip()
        {
            return null;
        }

        public override bool IsValidTransaction()
        {
            return (!String.IsNullOrEmpty(GetAmount()) && !String.IsNullOrEmpty(GetRefId()));
        }

        protected override string GetTransType()
        {
            return "Void";
        }

        protected override string GetExtData()
        {
            return null;
        }

        public override bool PromptSign()
        {
            return false;
        }

        // Constructors
        public DejavooVoidTransaction(TransactionResponse response)
        {
            Amount = ToMoney(response.SaleAmount);
            RefId = response.ECRRefNum;
        }
    }

    /// <summary>
    /// Settle has no amount, tip or reference and is always valid, so it always produces
    /// &lt;request&gt;&lt;PaymentType&gt;Credit&lt;/PaymentType&gt;&lt;TransType&gt;Settle&lt;/TransType&gt;&lt;Param&gt;Force&lt;/Param&gt;&lt;SigCapture&gt;No&lt;/SigCapture&gt;&lt;/request&gt;.
    /// </summary>
    public class DejavooSettleTransaction : DejavooTransaction
    {
        // Override methods
        public override string GetRefId()
        {
            return null;
        }

        public override string GetAmount()
        {
            return null;
        }

        public override string GetTip()
        {
            return null;
        }

        public override bool IsValidTransaction()
        {
            return true;
        }

        protected override string GetTransType()
        {
            return "Settle";
        }

        protected override string GetExtData()
        {
            return "<Param>Force</Param>";
        }

        public override bool PromptSign()
        {
            return false;
        }

        // Constructors
        public DejavooSettleTransaction()
        {

        }
    }

    /// <summary>
    /// Status query that carries only the reference id. It is valid when ECRRefNum is non-empty.
    /// </summary>
    public class DejavooStatusTransaction : DejavooTransaction
    {
        // Variables
        private readonly string RefId;

        // Override methods
        public override string GetRefId()
        {
            return RefId;
        }

        public override string GetAmount()
        {
            return null;
        }

        public override string GetTip()
        {
            return null;
        }

        public override bool IsValidTransaction()
        {
            return (!String.IsNullOrEmpty(GetRefId()));
        }

        protected override string GetTransType()
        {
            return "Status";
        }

        protected override string GetExtData()
        {
            return null;
        }

        public override bool PromptSign()
        {
            return false;
        }

        // Constructors
        public DejavooStatusTransaction(TransactionRequest request)
        {
            RefId = request.ECRRefNum;
        }
    }

    public class DejavooTransactionFactory
    {

        /// <summary>
        /// Name matching is exact and case-sensitive. An unknown name, or TipAdjust or Void passed
        /// with a request, returns null.
        /// </summary>
        public static DejavooTransaction GetDejavooTransaction(string transType, TransactionRequest request)
        {
            switch (transType)
            {
                case "Sale":
                    return new DejavooSaleTransaction(request);
                case "Return":
                    return new DejavooReturnTransaction(request);
                case "Status":
                    return new DejavooStatusTransaction(request);
                case "Settle":
                    return new DejavooSettleTransaction();
                default:
                    return null;
            }
        }

        /// <summary>
        /// Overload for transactions that act on an earlier result. Sale, Return, Status or Settle
        /// passed here return null.
        /// </summary>
        public static DejavooTransaction GetDejavooTransaction(string transType, TransactionResponse response)
        {
            switch(transType)
            {
                case "TipAdjust":
                    return new DejavooTipAdjustTransaction(response);
                case "Void":
                    return new DejavooVoidTransaction(response);
                default:
                    return null;
            }
        }
    }
}
