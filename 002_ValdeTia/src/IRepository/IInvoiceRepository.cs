/*
 * Declares invoice creation, update, deposit closing, voiding and payments, each taking a terminal
 * ID first, plus print counting and the sync-mark and expiry-delete pair.
 */
using System;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IInvoiceRepository
    {
        CommonResponse CreateInvoice(string terminalID, OrderInvoice oi, bool isLocalApi);

        CommonResponse GetInvoices(string orderId);

        CommonResponse UpdateInvoice(string terminalID, string id, Invoice invoice);

        CommonResponse CloseDepositInvoice(string terminalID, string id, Invoice invoice);

        /// <summary>
        /// Although this is an invoice operation, its second argument is named order_id.
        /// </summary>
        CommonResponse VoidInvoice(string terminalID, string order_id);

        CommonResponse IncrementInvoicePrint(string id);

        CommonResponse AddPayment(string terminalID, string invoiceID, MapperInvoice_PaymentType paymentMapper);

        CommonResponse UpdatePayment(string terminalID, string invoiceID, MapperInvoice_PaymentType paymentMapper);

        /// <summary>
        /// Returns the Invoice itself rather than a CommonResponse.
        /// </summary>
        Invoice GetInvoice(string invoiceID);

        void MarkOldDataForSync();

        void DeleteExpiredData(DateTime oldestDate);
    }
}
