/*
 * Records one payment applied to an invoice: the payment type, the amount split into order, paid,
 * tip, tax, service charge and coupon parts, and card, certificate and voucher references.
 * PaymentName gives a display name, preferring CustomName and falling back to a fixed table of
 * names keyed by PaymentTypeID. GetCCTypeName maps CreditCardTypeId to a card brand. The
 * constructor starts CreditCardTransactions as an empty list, so callers can add to it without a
 * null check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class MapperInvoice_PaymentType
    {
        //composite key
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; } //for dapper operation
        [MaxLength(36)]
        public string InvoiceID { get; set; }

        public string StaffName { get; set; } //added in ver 1.5.6.0
        public int PaymentTypeID { get; set; }
        public decimal OrderAmt { get; set; }
        public decimal PaidAmt { get; set; }
        public decimal TipsAmt { get; set; } //added in ver 1.5.1.0
        public decimal TaxAmt { get; set; } //added in ver 1.5.6.0
        public decimal ServiceChargeAmt { get; set; } //added in ver 1.5.6.0
        public string CardNumber { get; set; }
        public int? CreditCardTypeId { get; set; } //1 for amex, 2 for discover, 3 for mastercard, 4 for visa, 0 for others
        public int? CertificateID { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; } //added in 1.5.1.0
        [Required]
        [MaxLength(45)]
        public string BranchId { get; set; } //added in 1.5.1.0
        public DateTime InvoiceTime { get; set; }//added in 1.5.1.0
        public int? VoucherGroupID { get; set; } //added in 1.5.3.0
        public bool IsVoided { get; set; }//added in 1.5.2.0
        public bool IsDeposit { get; set; }//added in 1.5.2.0
        public bool IsCouponRate { get; set; } //added in 1.5.6.0
        public string CouponID { get; set; } //added in 1.5.6.0
        public decimal CouponAmt { get; set; } //added in 1.5.6.0
        /// <summary>
        /// Read-only and computed on each get. A non-empty CustomName wins; otherwise the type
        /// table is used. For example, PaymentTypeID 8 with an empty CustomName returns "Custom",
        /// while the same id with CustomName "House" returns "House".
        /// </summary>
        public string PaymentName
        {
            get
            {
                if (!string.IsNullOrEmpty(CustomName))
                {
                    return CustomName;
                }
                return GetPaymentTypeName();
            }
        }
        public string CustomName { get; set; }
        public string CustomerID { get; set; }
        public string Note { get; set; }
        public virtual List<CreditCardTransaction> CreditCardTransactions { get; set; }
        public MapperInvoice_PaymentType()
        {
            this.CreditCardTransactions = new List<CreditCardTransaction>();
        }


        /// <summary>
        /// The cases are not listed in numeric order, but each id from 1 to 13 has one name. Any
        /// other value, including 0 or 14, returns "?".
        /// </summary>
        internal string GetPaymentTypeName()
        {
            try
            {
                switch (this.PaymentTypeID)
                {
                    case 1:
                        return "Cash";
                    case 4:
                        return "Certificate";
                    case 3:
                        return "CreditCard";
                    case 5:
                        return "GiftCard";
                    case 2:
                        return "Voucher";
                    case 6:
                        return "Coupon";
                    case 7:
                        return "Comp";
                    case 8:
                        return "Custom";
                    case 9:
                        return "Loyalty";
                    case 10:
                        return "WechatPay";
                    case 11:
                        return "Citcon";
                    case 12:
                        return "Google Pay";
                    case 13:
                        return "Apple Pay";

                    default:
                        return "?";
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Because the switch is on a nullable int, null falls to the default case just like 0 or
        /// any unlisted id, so every input yields a name. For example, null gives "Other" and 3
        /// gives "Mastercard".
        /// </summary>
        internal string GetCCTypeName()
        {   
            switch (this.CreditCardTypeId)
            {
                case 1:
                    return "Amex";
                    
                case 2:
                    return "Discover";
                case 3:
                    return "Mastercard";
                case 4:
                    return "Visa";
                default:
                    return "Other";
            }
        }
    }
}
