/*
 * Links one payment to an invoice: the payment type used, the amounts, card, certificate, voucher
 * or coupon details, any card transactions, and flags such as deposit and voided.
 * GetPaymentTypeName supplies the label Invoice.GetPaymentName appends. Last4 trims a card number
 * to its final four characters.
 */
using System;
using System.Collections.Generic;
using static PeripheralService.ReceiptPrinting.Templets.Template;

namespace PeripheralService.Models
{
    public class MapperInvoice_PaymentType
    {
        public string ID { get; set; }
        public string InvoiceID { get; set; }
        public PaymentTypeID PaymentTypeID { get; set; }
        public decimal OrderAmt { get; set; }
        public decimal PaidAmt { get; set; }
        public decimal TipsAmt { get; set; }
        public string CardNumber { get; set; }
        public int? CertificateID { get; set; }
        public string CompanyID { get; set; }
        public int? VoucherGroupID { get; set; }
        public GiftCard GiftCardPOS { get; set; }
        public bool IsDeposit { get; set; }
        public bool IsVoided { get; set; }
        internal bool CanVoid { get; set; }
        public bool IsCouponRate { get; set; }
        public String CouponID { get; set; }
        public decimal CouponAmt { get; set; }
        public string Note { get; set; }
        public string CustomName { get; set; }
        public ICollection<CreditTransaction> CreditCardTransactions { get; set; }
        public decimal CardBalance { get; set; }

        internal string GetPaymentTypeName()
        {
            // Returns fixed English labels per payment type. Custom returns CustomName, which may
            // be null or any text, and any unlisted type returns "Error".
            switch (PaymentTypeID)
            {
                case PaymentTypeID.Cash: return "Cash";
                case PaymentTypeID.Certificate: return "Certificate";
                case PaymentTypeID.CreditCard: return "Credit Card";
                case PaymentTypeID.GiftCard: return "Gift Card";
                case PaymentTypeID.Voucher: return "Voucher";
                case PaymentTypeID.Coupon: return "Coupon";
                case PaymentTypeID.Comp: return "Comp";
                case PaymentTypeID.Custom: return CustomName;
                case PaymentTypeID.Membership: return "Membership";
                case PaymentTypeID.WeChat: return "WeChat Pay";
                case PaymentTypeID.Alipay: return "Alipay";
            }
            return "Error";
        }

        internal string Last4()
        {
            // A null number gives an empty string, and numbers of four characters or fewer come
            // back whole because the start index drops to 0. For "4111111111111111" the start
            // index is 12 and the result is "1111".
            if (CardNumber == null)
            { return ""; }
            return CardNumber.Substring(CardNumber.Length > 4 ? CardNumber.Length - 4 : 0);
        }
    }
}
