/*
 * Declares the enums the print models use for card kinds, credit receipts, statuses and terminals,
 * card brands, order detail, invoice and order states, gift card transactions, languages, order
 * and payment types, and printer roles.
 */
namespace PeripheralService.Models
{
    public enum CardTypes
    {
        /// <summary>
        /// GiftCard starts at 1, so default(CardTypes), which is 0, matches no card kind.
        /// </summary>
        GiftCard = 1,
        Certificate,
        Membership
    }

    public enum CreditReceiptType
    {
        None,
        Customer,
        Merchant,
        All
    }

    public enum CreditStatus
    {
        Auth = 1,
        TipAdj = 2,
        Void = 3,
        Return = 4,
        Sale = 5
    };

    public enum CreditTerminalType
    {
        None,
        Dejavoo,
        PAX,
        Clover,
        Square
    };

    public enum CreditType
    {
        /// <summary>
        /// Other is 0, so an unset CreditType reads as Other.
        /// </summary>
        Other,
        Amex,
        Discover,
        MasterCard,
        Visa,
        Wechat,
        Venmo,
        Alipay,
        GooglePay,
        ApplePay
    };

    public enum DetailStatus
    {
        New = 0,
        Sent,
        Modified,
        Deleted,
        DeletedSent,
        // Matches no status a detail carries, so every status prints its banner.
        None = -1
    }

    public enum GiftCardTransType
    {
        Purchase = 1,
        Topup = 2,
        Expense = 3
    }

    public enum InvoiceStatus
    {
        Paid = 1,
        Void,
        Open,
        PartialVoid,
        AfterDeposit,
        Deposit
    };

    public enum Language
    {
        None,
        English,
        Chinese,
        Japanese,
        Korean,
        Vietnamese,
        /// <summary>
        /// The placeholders Unsupported1 to Unsupported5 take the values 6 to 10.
        /// </summary>
        Unsupported1,
        Unsupported2,
        Unsupported3,
        Unsupported4,
        Unsupported5,
        // Names the builders pass for a printer that prints Chinese, or for one that does not.
        CN = Chinese,
        TraditionalChinese = Chinese,
        ChtEng = Chinese,
        /// <summary>
        /// Because they share its value, EN and Primary compare equal to English, and ToString on
        /// that value may return any of the shared names.
        /// </summary>
        EN = English,
        Primary = English
    };

    public enum OrderStatus
    {
        /// <summary>
        /// Open is 1 here but 3 in InvoiceStatus, and Void is 3 here but 2 there, so casting one
        /// enum to the other changes the meaning.
        /// </summary>
        Open = 1,
        Closed,
        Void,
        PartialVoid
    };

    public enum OrderType
    {
        None,
        Delivery,
        Pickup,
        Togo,
        Bar,
        Stay
    }

    public enum PaymentTypeID
    {
        Cash = 1,
        Voucher = 2,
        CreditCard = 3,
        Certificate = 4,
        GiftCard = 5,
        Coupon = 6,
        Comp = 7,
        Custom = 8,
        Membership = 9,
        WeChat = 10,
        Alipay = 11
    }

    public enum PrinterType
    {
        Sale = 1,
        Kitchen = 2,
        Report = 3,
        Label = 4,
        Packer = 5
    };
}
