/*
 * Records one payment toward a card invoice, linked by CardInvoiceID. It holds the amount, the
 * covered order, tax and service charge amounts, and optional certificate, voucher, coupon and
 * customer references. PaymentName maps PaymentTypeID to a fixed label on each read. The
 * constructor starts CreditCardTransactions empty so it is never null on a new instance.
 */
using MongoDB.Bson.Serialization.Attributes;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ValdeTia.Models
{
    public class MapperCardInvoice_PaymentType
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [MaxLength(36)]
        public string ID { get; set; }
        [Required]
        [MaxLength(36)]
        public string CompanyID { get; set; }
        [Required]
        [MaxLength(36)]
        public string CardInvoiceID { get; set; }
        public int PaymentTypeID { get; set; }
        /// <summary>
        /// Not stored; recomputed from PaymentTypeID every time it is read.
        /// </summary>
        public string PaymentName => GetPaymentTypeName();
        public decimal Amt { get; set; }

        public decimal OrderAmt { get; set; }
        public decimal TaxAmt { get; set; }
        public decimal ServiceChargeAmt { get; set; }
        public string CardNumber { get; set; }

        public int? CertificateID { get; set; }

        public string CustomerID { get; set; }

        public int? VoucherGroupID { get; set; }

        public bool IsCouponRate { get; set; }
        public string CouponID { get; set; }

        public decimal CouponAmt { get; set; }

        public string Note { get; set; }

        public string CustomName { get; set; }

        public List<CreditCardTransaction> CreditCardTransactions { get; set; }

        public MapperCardInvoice_PaymentType()
        {
            CreditCardTransactions = new List<CreditCardTransaction>();
        }

        /// <summary>
        /// Maps each listed ID to its label, for example 3 to "CreditCard" and 10 to "WechatPay".
        /// Any other value, including 0 or 12, falls to the default and returns "Gold". The order
        /// of the cases does not matter because each case matches exactly one value.
        /// </summary>
        internal string GetPaymentTypeName()
        {
            switch (PaymentTypeID)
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
                case 9:
                    return "Loyalty";
                case 8:
                    return "Custom";
                case 11:
                    return "Alipay";
                case 10:
                    return "WechatPay";
                default:
                    return "Gold";
            }
        }
    }
}
