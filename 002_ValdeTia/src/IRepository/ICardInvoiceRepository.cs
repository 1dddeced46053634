/*
 * Declares card invoice creation, lookup by date or id, voiding with a reason and actor, and the
 * sync-mark and expiry-delete pair.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System;

namespace ValdeTia.IRepository
{
    public interface ICardInvoiceRepository : IEntityBaseRepository
    {
        CommonResponse CreateInvoice(CardInvoice invoice);

        void MarkOldDataForSync();

        void DeleteExpiredData(DateTime oldestDate);

        CardInvoice GetInvoice(string dataID);

        /// <summary>
        /// Wraps its result in a CommonResponse, unlike GetInvoice, which returns the entity.
        /// </summary>
        CommonResponse GetInvoiceCR(string invoiceID);

        CommonResponse GetInvoices(DateTime date);

        CommonResponse VoidInvoice(string id, string reason, string by);
    }
}
