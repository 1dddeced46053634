using System;
using System.Collections.Generic;

namespace PeripheralService.Models
{
    /// <summary>
    /// Bodies of the api/print routes: the printer to use (an id of StoreData.Printers) and the
    /// content to print on it.
    /// </summary>
    public class PrintRequest
    {
        public string PrinterID { get; set; }
    }

    public class OrderPrintRequest : PrintRequest
    {
        public Order Order { get; set; }
        public bool IsOpenCashDrawer { get; set; }
    }

    public class InvoicePrintRequest : PrintRequest
    {
        public Invoice Invoice { get; set; }
        public bool IncludeCCDetails { get; set; }
        public int Split { get; set; }
        public bool IsOpenCashDrawer { get; set; }
        public bool IsSelfOrder { get; set; }
    }

    public class KitchenOrderDetailPrintRequest : PrintRequest
    {
        public List<Details> MainContent { get; set; }
        public Order Order { get; set; }
    }

    public class LabelOrderDetailPrintRequest : PrintRequest
    {
        public List<Details> MainContent { get; set; }
        public Order Order { get; set; }
    }

    /// <summary>
    /// MainContent is the detail as it is now, SubContent the same detail as it was printed.
    /// </summary>
    public class OrderDetailModifiedPrintRequest : PrintRequest
    {
        public Details MainContent { get; set; }
        public Details SubContent { get; set; }
        public Order Order { get; set; }
    }

    public class NEWOrderDetailModifiedPrintRequest : PrintRequest
    {
        public Details MainContent { get; set; }
        public DetailChanges SubContent { get; set; }
        public Order Order { get; set; }
    }

    public class CreditTransactionPrintRequest : PrintRequest
    {
        public CreditTransaction MainContent { get; set; }
        public bool OverridePrint { get; set; }
    }

    public class BatchSummaryPrintRequest : PrintRequest
    {
        public List<CreditTransaction> MainContent { get; set; }
        public string StaffName { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
    }

    public class CardOrderPrintRequest : PrintRequest
    {
        public CardInvoice MainContent { get; set; }
        public bool IsOpenCashDrawer { get; set; }
        public bool Reprint { get; set; }
    }

    public class CardHistoryPrintRequest : PrintRequest
    {
        public List<GiftCardTranHistory> MainContent { get; set; }
        public string StaffName { get; set; }
    }

    /// <summary>
    /// What a modified detail was before the change: its id, quantity, order type, variant,
    /// modifiers and special requests.
    /// </summary>
    public class DetailChanges
    {
        public string ID { get; set; }
        public int OldQty { get; set; }
        public OrderType OldOrderTypeID { get; set; }
        public int? OldVariantID { get; set; }
        public int? NewVariantID { get; set; }
        public List<ModifierDetails> OldMod { get; set; } = new List<ModifierDetails>();
        public List<SpecialRequestDetails> OldRequest { get; set; } = new List<SpecialRequestDetails>();
    }
}
