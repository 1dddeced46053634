using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Models
{
    /// <summary>
    /// The close-out report: CloseOutRepository builds it from the day's data, and the printer
    /// service prints it. The constructors that read this service's entities are built only here
    /// (the printer service defines PERIPHERALSERVICE and receives the report as JSON).
    /// </summary>
    public class CloseOut
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string CloseOutBy { get; set; }
        public string Terminal { get; set; }
        public string Staff { get; set; }
        public string BranchName { get; set; }
        public string BranchAddress { get; set; }
        public string BranchPhone { get; set; }

        public CloseOutSummary CloseOutSummary { get; set; }
        public CashPaymentSummary CashPaymentSummary { get; set; }
        public CreditCardPaymentSummary CreditCardPaymentSummary { get; set; }
        public PaymentSummary GiftCardPurchaseSummary { get; set; }
        public PaymentSummary CertificatePurchaseSummary { get; set; }
        public PaymentSummary MembershipPurchaseSummary { get; set; }
        public PaymentSummary GiftCardPaymentSummary { get; set; }
        public PaymentSummary CertificatePaymentSummary { get; set; }
        public PaymentSummary MembershipPaymentSummary { get; set; }
        public OrderSummary OtherPaymentSummary { get; set; }
        public OrderSummary CustomPaymentSummary { get; set; }
        public AverageSales AverageSales { get; set; }
        public FoodSales FoodSales { get; set; }
        public FoodSales SalesCategory { get; set; }
        public List<PayoutSummaryDetail> PayoutSummary { get; set; } = new List<PayoutSummaryDetail>();
        public TipsSummary TipsSummary { get; set; }
        public CreditCardTipSummary CreditCardTips { get; set; }
        public List<RetiredSummary> VoidOrders { get; set; } = new List<RetiredSummary>();
        public List<RetiredSummary> VoidCardOrders { get; set; } = new List<RetiredSummary>();
        public List<RetiredSummary> CombinedOrders { get; set; } = new List<RetiredSummary>();
        public List<OrderSummary> OrderSummaries { get; set; } = new List<OrderSummary>();
        public List<RetiredSummary> DeletedDishes { get; set; } = new List<RetiredSummary>();
        public UnpaidSummary UnpaidOrder { get; set; }
        public TaxSummary TaxSummary { get; set; }
        public TaxInfo TaxInfo { get; set; }
        public List<DiscountCloseOutDetail> DiscountSummary { get; set; } = new List<DiscountCloseOutDetail>();
        public CakeSummary CakeSummary { get; set; }
        public CakeSummary PickUpCakeSummary { get; set; }
        public PaymentSummary SurchargeSummary { get; set; }
    }

    public class CloseOutParams
    {
        public string BranchID { get; set; }
        public DateTime To { get; set; }
        public string CloseOutBy { get; set; }
    }

    /// <summary>
    /// Top of the report. Total is TotalSales plus the prepaid card sales, less refunds and payouts.
    /// </summary>
    public class CloseOutSummary
    {
        public decimal GrossSales { get; set; }
        public decimal Discount { get; set; }
        public decimal Return { get; set; }
        public decimal NetSales { get; set; }
        public decimal Tax { get; set; }
        public decimal Tips { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal TotalSales { get; set; }
        public decimal GiftCardSales { get; set; }
        public decimal CertificateSales { get; set; }
        public decimal MembershipSales { get; set; }
        public decimal Refund { get; set; }
        public decimal Payout { get; set; }
        public OrderSummary OrderTypeSales { get; set; } = new OrderSummary(string.Empty);

        public decimal Total => TotalSales + GiftCardSales + CertificateSales + MembershipSales - Refund - Payout;
        public decimal SalesAtBottom => OrderTypeSales.Total - OrderTypeSales.Tips - OrderTypeSales.DeliveryFee;

        public CloseOutSummary() { }

#if !PERIPHERALSERVICE
        /// <summary>
        /// With inclusive tax the invoice subtotal holds the tax, so it is taken out of net sales.
        /// Returns are the invoices with a negative subtotal.
        /// </summary>
        public CloseOutSummary(List<Invoice> invoices, List<CardInvoice> cardInvoices, decimal payout, decimal refund, bool? inclusiveTax)
        {
            Discount = invoices.Sum(x => x.TotalDiscountAmt);
            Return = -invoices.Where(x => x.SubTotalAmt < 0).Sum(x => x.SubTotalAmt);
            Tax = invoices.Sum(x => x.TotalTaxAmt);
            NetSales = invoices.Where(x => x.SubTotalAmt > 0).Sum(x => x.SubTotalAmt) - (inclusiveTax == true ? Tax : 0);
            GrossSales = NetSales + Discount + Return;
            Tips = invoices.Sum(x => x.TipsAmt);
            DeliveryFee = invoices.Sum(x => x.DeliveryFee);
            TotalSales = invoices.Sum(x => x.TotalAmt);

            var cards = cardInvoices.Where(x => !x.IsVoid).SelectMany(x => x.DetailsList).ToList();
            GiftCardSales = cards.Where(x => x.CardType == 1).Sum(x => x.TotalAmt);
            CertificateSales = cards.Where(x => x.CardType == 2).Sum(x => x.TotalAmt);
            MembershipSales = cards.Where(x => x.CardType == 3).Sum(x => x.TotalAmt);
            Refund = refund;
            Payout = payout;

            foreach (var group in invoices.GroupBy(x => x.OrderType?.Name ?? x.OrderTypeID.ToString()))
            {
                OrderTypeSales.Details.Add(new OrderSummaryDetail(group.Key, group.ToList()));
            }
        }
#endif
    }

    /// <summary>
    /// Cash Sale is the cash taken in less cash tips and delivery fees; Cash Remain adds the cash
    /// taken for prepaid cards and takes off the cash payouts.
    /// </summary>
    public class CashPaymentSummary
    {
        public int Count { get; set; }
        public decimal CashIn { get; set; }
        public decimal Tips { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Tax { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal Payout { get; set; }
        public decimal GiftCardCash { get; set; }
        public decimal CertificateCash { get; set; }
        public decimal MemberCash { get; set; }

        public decimal Sale => CashIn - Tips - DeliveryFee;
        public decimal CashRemain => Sale - Payout + GiftCardCash + CertificateCash + MemberCash;

        public CashPaymentSummary() { }

#if !PERIPHERALSERVICE
        public CashPaymentSummary(List<MapperInvoice_PaymentType> payments, decimal payout, decimal giftCardCash, decimal certificateCash, decimal memberCash)
        {
            Count = payments.Count;
            CashIn = payments.Sum(x => x.OrderAmt + x.TipsAmt);
            Tips = payments.Sum(x => x.TipsAmt);
            Tax = payments.Sum(x => x.TaxAmt);
            ServiceCharge = payments.Sum(x => x.ServiceChargeAmt);
            Payout = payout;
            GiftCardCash = giftCardCash;
            CertificateCash = certificateCash;
            MemberCash = memberCash;
        }
#endif
    }

    /// <summary>
    /// Totals cover the card-type lines (Details); online and QR payments are listed apart.
    /// TotalRefund is stored negative, so CC in the Bank adds it.
    /// </summary>
    public class CreditCardPaymentSummary
    {
        public List<CreditCardPaymentDetail> Details { get; set; } = new List<CreditCardPaymentDetail>();
        public List<CreditCardPaymentDetail> OnlineDetails { get; set; } = new List<CreditCardPaymentDetail>();
        public decimal TotalRefund { get; set; }
        public decimal GiftCardCC { get; set; }

        public int Count => Details.Sum(x => x.Count);
        public decimal Amount => Details.Sum(x => x.Amount);
        public decimal Tax => Details.Sum(x => x.Tax);
        public decimal Tips => Details.Sum(x => x.Tips);
        public decimal DeliveryFee => Details.Sum(x => x.DeliveryFee);
        public decimal TotalAmt => Details.Sum(x => x.Total);
        public decimal CreditCardSale => TotalAmt - Tips - DeliveryFee;
        public decimal TotalCC => TotalAmt + GiftCardCC + TotalRefund;
    }

    public class CreditCardPaymentDetail
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public decimal Amount { get; set; }
        public decimal Tax { get; set; }
        public decimal Tips { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Total => Amount + Tax + Tips + DeliveryFee;

        public CreditCardPaymentDetail() { }

#if !PERIPHERALSERVICE
        public CreditCardPaymentDetail(string name, List<MapperInvoice_PaymentType> payments)
        {
            Name = name;
            Count = payments.Count;
            Amount = payments.Sum(x => x.OrderAmt - x.TaxAmt);
            Tax = payments.Sum(x => x.TaxAmt);
            Tips = payments.Sum(x => x.TipsAmt);
        }
#endif
    }

    /// <summary>
    /// One section of lines (an order type, the custom or the other payments).
    /// </summary>
    public class OrderSummary
    {
        public string Name { get; set; }
        public List<OrderSummaryDetail> Details { get; set; } = new List<OrderSummaryDetail>();

        public int Count => Details.Sum(x => x.Count);
        public decimal Subtotal => Details.Sum(x => x.Subtotal);
        public decimal Tax => Details.Sum(x => x.Tax);
        public decimal Tips => Details.Sum(x => x.Tips);
        public decimal DeliveryFee => Details.Sum(x => x.DeliveryFee);
        public decimal Total => Details.Sum(x => x.Total);

        public OrderSummary() { }

        public OrderSummary(string name)
        {
            Name = name;
        }
    }

    public class OrderSummaryDetail
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Tips { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Total => Subtotal + Tax + Tips + DeliveryFee;

        public OrderSummaryDetail() { }

#if !PERIPHERALSERVICE
        public OrderSummaryDetail(string name, List<MapperInvoice_PaymentType> payments)
        {
            Name = name;
            Count = payments.Count;
            Subtotal = payments.Sum(x => x.OrderAmt - x.TaxAmt);
            Tax = payments.Sum(x => x.TaxAmt);
            Tips = payments.Sum(x => x.TipsAmt);
        }

        public OrderSummaryDetail(string name, List<Invoice> invoices)
        {
            Name = name;
            Count = invoices.Count;
            Tax = invoices.Sum(x => x.TotalTaxAmt);
            Tips = invoices.Sum(x => x.TipsAmt);
            DeliveryFee = invoices.Sum(x => x.DeliveryFee);
            Subtotal = invoices.Sum(x => x.TotalAmt) - Tax - Tips - DeliveryFee;
        }
#endif
    }

    public class PaymentSummary
    {
        public string Name { get; set; }
        public List<BasicSummary> Details { get; set; } = new List<BasicSummary>();

        public int Count => Details.Sum(x => x.Count);
        public decimal Total => Details.Sum(x => x.Amount);

        public PaymentSummary() { }

        public PaymentSummary(string name)
        {
            Name = name;
        }
    }

    public class BasicSummary
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public int Count { get; set; }

        public BasicSummary() { }

        public BasicSummary(string name, decimal amount, int count)
        {
            Name = name;
            Amount = amount;
            Count = count;
        }
    }

    public class FoodSales
    {
        public List<FoodSaleDetail> Details { get; set; } = new List<FoodSaleDetail>();

        public int Count => Details.Sum(x => x.Count);
        public decimal Subtotal => Details.Sum(x => x.Subtotal);
        public decimal Tax => Details.Sum(x => x.Tax);
        public decimal Total => Details.Sum(x => x.Total);
    }

    public class FoodSaleDetail
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Tax { get; set; }
        public decimal Total => Subtotal + Tax;

        public FoodSaleDetail() { }

#if !PERIPHERALSERVICE
        /// <summary>
        /// Count is the quantity sold; with inclusive tax the line subtotal holds the tax.
        /// </summary>
        public FoodSaleDetail(string name, List<OrderDetails> details, bool? inclusiveTax)
        {
            Name = name;
            Count = details.Sum(x => x.Qty);
            Tax = details.Sum(x => x.TaxAmt);
            Subtotal = details.Sum(x => x.SubtotalAmt) - (inclusiveTax == true ? Tax : 0);
        }
#endif
    }

    public class UnpaidSummary
    {
        public List<UnpaidSummaryDetail> Details { get; set; } = new List<UnpaidSummaryDetail>();

        public decimal Total => Details.Sum(x => x.Total);
        public decimal Unpaid => Details.Sum(x => x.Unpaid);
    }

    public class UnpaidSummaryDetail
    {
        public string Seq { get; set; }
        public string Name { get; set; }
        public decimal Total { get; set; }
        public decimal Unpaid { get; set; }

        public UnpaidSummaryDetail() { }

        public UnpaidSummaryDetail(string seq, string name, decimal total, decimal unpaid)
        {
            Seq = seq;
            Name = name;
            Total = total;
            Unpaid = unpaid;
        }
    }

    /// <summary>
    /// A voided, combined or deleted line of the report: Name is the server, Name2 the authorizing
    /// staff (or the dish of a deleted line).
    /// </summary>
    public class RetiredSummary
    {
        public string Seq { get; set; }
        public string Name { get; set; }
        public string Name2 { get; set; }
        public decimal Amount { get; set; }
        public string Comment { get; set; }

        public RetiredSummary() { }

#if !PERIPHERALSERVICE
        public RetiredSummary(Order order, string voidedBy, string authorizedBy)
        {
            Seq = order.OrderNum;
            Name = voidedBy;
            Name2 = authorizedBy;
            Amount = order.TotalAmt;
            Comment = order.VoidReason?.Name;
        }

        public RetiredSummary(CardInvoice invoice)
        {
            Seq = invoice.InvoiceTime.ToString("MM-dd hh:mm tt");
            Name = invoice.VoidBy;
            Name2 = invoice.AuthorizedVoid;
            Amount = invoice.TotalAmt;
            Comment = invoice.VoidReason;
        }

        public RetiredSummary(string orderNum, OrderDetails detail, MenuItem item)
        {
            Seq = orderNum;
            Name = detail.DeletedBy;
            Name2 = item != null ? item.GetName() : detail.MenuItemName;
            Amount = detail.SubtotalAmt;
            Comment = detail.DeletedReason;
        }
#endif
    }

    public class PayoutSummaryDetail
    {
        public string Staff { get; set; }
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public string Description { get; set; }

        public PayoutSummaryDetail() { }

#if !PERIPHERALSERVICE
        public PayoutSummaryDetail(string staff, Payout payout, PayoutCategory category)
        {
            Staff = staff;
            Name = category?.Name;
            Amount = payout.Amount;
            Description = payout.Description;
        }
#endif
    }

    public class TipsSummary
    {
        public List<TipsSummaryDetail> Details { get; set; } = new List<TipsSummaryDetail>();

        public decimal Total => Details.Sum(x => x.Total);
        public decimal Tips => Details.Sum(x => x.Tips);
        public decimal ServiceCharge => Details.Sum(x => x.ServiceCharge);
        public decimal DeliveryFee => Details.Sum(x => x.DeliveryFee);
    }

    public class TipsSummaryDetail
    {
        public string Name { get; set; }
        public decimal Total { get; set; }
        public decimal Tips { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal DeliveryFee { get; set; }

        public TipsSummaryDetail() { }

#if !PERIPHERALSERVICE
        public TipsSummaryDetail(string name, List<Invoice> invoices)
        {
            Name = name;
            Total = invoices.Sum(x => x.TotalAmt);
            Tips = invoices.Sum(x => x.TipsAmt);
            ServiceCharge = invoices.Sum(x => x.ServiceChargeAmt);
            DeliveryFee = invoices.Sum(x => x.DeliveryFee);
        }
#endif
    }

    /// <summary>
    /// Card tips by card type; the processing fee is ProcessingFeePercentage percent of the total,
    /// and Tips is what is left of the total after it.
    /// </summary>
    public class CreditCardTipSummary
    {
        public decimal ProcessingFeePercentage { get; set; }
        public List<BasicSummary> Details { get; set; } = new List<BasicSummary>();

        public int Count => Details.Sum(x => x.Count);
        public decimal Total => Details.Sum(x => x.Amount);
        public decimal ProcessingFee => Math.Round(Total * ProcessingFeePercentage / 100, 2);
        public decimal Tips => Total - ProcessingFee;

        public CreditCardTipSummary() { }

        public CreditCardTipSummary(decimal processingFeePercentage)
        {
            ProcessingFeePercentage = processingFeePercentage;
        }
    }

    public class CakeSummary
    {
        public List<CakeDetail> Details { get; set; } = new List<CakeDetail>();

        public int Count => Details.Count;
    }

    public class CakeDetail
    {
        public string OrderNum { get; set; }
        public string Item { get; set; }
        public decimal Amount { get; set; }
        public decimal Deposit { get; set; }

        public CakeDetail() { }

#if !PERIPHERALSERVICE
        public CakeDetail(Invoice invoice, string item)
        {
            OrderNum = invoice.InvoiceNum;
            Item = item;
            Amount = invoice.TotalAmt;
            Deposit = invoice.DepositAmt;
        }
#endif
    }

    public class TaxSummary
    {
        public List<BasicSummary> Details { get; set; } = new List<BasicSummary>();

        public int Count => Details.Sum(x => x.Count);
        public decimal Total => Details.Sum(x => x.Amount);
    }

    public class TaxInfo
    {
        public int TaxableCount { get; set; }
        public decimal TaxableAmount { get; set; }
        public int NonTaxableCount { get; set; }
        public decimal NonTaxableAmount { get; set; }

        public TaxInfo() { }

#if !PERIPHERALSERVICE
        public TaxInfo(List<InvoiceDetails> taxable, List<InvoiceDetails> nonTaxable)
        {
            TaxableCount = taxable.Sum(x => x.Qty);
            TaxableAmount = taxable.Sum(x => x.SubtotalAmt);
            NonTaxableCount = nonTaxable.Sum(x => x.Qty);
            NonTaxableAmount = nonTaxable.Sum(x => x.SubtotalAmt);
        }
#endif
    }

    /// <summary>
    /// Per order: its count and total, and per dine-in guest: the guests at tables and their total.
    /// </summary>
    public class AverageSales
    {
        public int OrderCount { get; set; }
        public decimal PerOrder { get; set; }
        public int DineinCount { get; set; }
        public decimal PerDinein { get; set; }

        public AverageSales() { }

#if !PERIPHERALSERVICE
        public AverageSales(List<Invoice> invoices, List<Invoice> withTable)
        {
            OrderCount = invoices.Count;
            PerOrder = OrderCount > 0 ? Math.Round(invoices.Sum(x => x.TotalAmt) / OrderCount, 2) : 0;
            DineinCount = withTable.Sum(x => x.NumOfGuest);
            PerDinein = DineinCount > 0 ? Math.Round(withTable.Sum(x => x.TotalAmt) / DineinCount, 2) : 0;
        }
#endif
    }

    public class DiscountCloseOutDetail
    {
        public string Type { get; set; }
        public string OrderNum { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Discount { get; set; }

        public DiscountCloseOutDetail() { }

        public DiscountCloseOutDetail(string type, string orderNum, decimal subtotal, decimal discount)
        {
            Type = type;
            OrderNum = orderNum;
            Subtotal = subtotal;
            Discount = discount;
        }
    }
}
