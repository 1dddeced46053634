/*
 * A flat data shape summarising one gift card invoice, with a decimal total and no behaviour of
 * its own.
 */
using System;

namespace ValdeTia.DTO
{
    public class GiftCardInvoiceDTO
    {
        public string InvoiceID { get; set; }
        public DateTime InvoiceTime { get; set; }
        public string CashierName { get; set; }
        public string Status { get; set; }
        public string Payment { get; set; }
        public decimal Total { get; set; }
    }
}
