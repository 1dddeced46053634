/*
 * Maps payment type IDs to display names. Thirteen integer constants name the known types, and
 * GetName turns an ID into text. For the custom type, it builds the name from the invoice payment
 * mappings passed in.
 */
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;

namespace ValdeTia.Models
{
    public class PaymentType
    {
        public const int CASH = 1;
        public const int VOUCHER = 2;
        public const int CREDIT_CARD = 3;
        public const int CERTIFICATE = 4;
        public const int GIFT_CARD = 5;
        public const int COUPON = 6;
        public const int COMPPED_MEAL = 7;
        public const int CUSTOM = 8;
        public const int MEMBERSHIP = 9;
        public const int WECHAT = 10;
        public const int ALIPAY = 11;
        public const int GOOGLE = 12;
        public const int APPLE = 13;

        public int ID { get; set; }

        /// <summary>
        /// Known IDs give fixed English names. Any ID outside the constants, such as 0 or 14, gives
        /// "Payment".
        /// </summary>
        public static string GetName(int PaymentTypeID , List<MapperInvoice_PaymentType> CustomValues)
        {
            switch (PaymentTypeID)
            {
                case CASH:
                    return "Cash";
                case VOUCHER:
                    return "Voucher";
                case CREDIT_CARD:
                    return "Credit Card";
                case CERTIFICATE:
                    return "Certificate";
                case GIFT_CARD:
                    return "Gift Card";
                case COUPON:
                    return "Coupon";
                case COMPPED_MEAL:
                    return "Comp";
                case MEMBERSHIP:
                    return "Membership";
                case CUSTOM:
                    // A null list gives "Custom". Otherwise the CustomName values are joined with
                    // "/": names "Check" and "Debit" give "Check/Debit", and an empty list gives
                    // an empty string.
                    if (CustomValues != null)
                    {
                        return string.Join("/", CustomValues.Select(x => x.CustomName));
                    }
                    else
                    {
                        return "Custom";
                    }
                case WECHAT:
                    return "Wechat Pay";
                case ALIPAY:
                    return "Alipay";
                case GOOGLE:
                    return "Google Pay";
                case APPLE:
                    return "Apple Pay";
                default:
                    return "Payment";
            }
        }
    }
}
