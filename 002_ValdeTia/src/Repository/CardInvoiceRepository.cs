/*
 * Stores gift card invoices and builds the per-day list shown to staff. When the local database
 * has none for that day, it falls back to a remote MongoDB store. Creating and voiding call
 * CreateSyncRecord with the invoice ID under CARDINVOICE before SaveChanges and commit afterwards.
 * MarkOldDataForSync queues sync records for rows whose LastModified was never set, and
 * DeleteExpiredData removes rows past a retention window. Each of these two handles at most
 * SqlSchedulerJob.BATCH_SIZE rows per call and commits or rolls back that batch as a whole, so
 * clearing more takes repeated calls.
 */
using ValdeTia.DTO;
using ValdeTia.Models;
using ValdeTia.IRepository;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.Online.Services;

namespace ValdeTia.Repository
{
    public class CardInvoiceRepository : EntityBaseRepository, ICardInvoiceRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public CardInvoiceRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse CreateInvoice(CardInvoice invoice)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    _dbContext.Add(invoice);
                    CreateSyncRecord(invoice.ID, "CARDINVOICE", "CREATE");
                    _dbContext.SaveChanges();
                    transaction.Commit();

                    return Success();
                }
                catch (System.Exception ex)
                {
                    ApiService._log.Error("Failed to create Card Invoice", ex);
                    return Error(ex);
                }
            }
        }
        public CommonResponse GetInvoices(System.DateTime date)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Compares only the date part, so a date with any time of day matches the
                    // whole calendar day.
                    var invoices = _dbContext.TableCardInvoice.Include(x => x.DetailsList)
                                                                .Include(x => x.PaymentList)
                                                                .AsNoTracking()
                                                                .Where(x => x.InvoiceTime.Date == date.Date)
                                                                .ToList();
                    // The remote store is queried only when nothing is found locally, a Mongo
                    // connection exists and Globals.CanReachGoogle returns true. Its bounds are
                    // date and one day later, used as given. A date carrying 14:00 therefore spans
                    // 14:00 to 14:00 the next day rather than the calendar day.
                    if (invoices.Count() < 1 && SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                    {
                        invoices = SyncService.ConnectionMongo.Select<CardInvoice>("INVOICE", nameof(CardInvoice.InvoiceTime), date, date.AddDays(1)).ToList();
                    }
                    var displayCardInvoices = new List<GiftCardInvoiceDTO>();
                    foreach (var invoice in invoices)
                    {
                        // Payment label: no payments reads Free, two or more read Multipayment,
                        // and exactly one shows the name PaymentType.GetName returns for its type
                        // ID.
                        string pymtString = "Free";
                        if (invoice.PaymentList.Count() > 1)
                        {
                            pymtString = "Multipayment";
                        }
                        else if (invoice.PaymentList.Count() > 0)
                        {
                            pymtString = PaymentType.GetName(invoice.PaymentList.First().PaymentTypeID, null);
                        }
                        // The cashier falls back to the AddedBy value as text when no name is
                        // stored; a voided invoice shows its reason after "Void - ".
                        GiftCardInvoiceDTO tmp = new GiftCardInvoiceDTO
                        {
                            InvoiceID = invoice.ID,
                            InvoiceTime = invoice.InvoiceTime,
                            CashierName = invoice.AddedByName ?? invoice.AddedBy.ToString(),
                            Status = invoice.IsVoid ? string.Format("Void - {0}", invoice.VoidReason) : "Closed",
                            Payment = pymtString,
                            Total = invoice.TotalAmt
                        };
                        displayCardInvoices.Add(tmp);
                    }

                    return Success(displayCardInvoices);
                }
                catch (System.Exception ex)
                {
                    ApiService._log.Error("GetCardInvoices: " + date.ToString(), ex);
                    return Error(ex);
                }
            }
        }
        public CommonResponse GetInvoiceCR(string invoiceID)
        {
            // An unknown ID still yields Success, with null as the data.
            return Success(GetInvoice(invoiceID));
        }
        public CardInvoice GetInvoice(string invoiceID)
        {
            try
            {
                // Tracked query that includes details, payments and each payment's card
                // transactions; returns null when no invoice matches or the query fails.
                return _dbContext.TableCardInvoice.Include(x => x.DetailsList)
                                                            .Include(x => x.PaymentList).ThenInclude(payment => payment.CreditCardTransactions)
                                                            .SingleOrDefault(x => x.ID == invoiceID);
            }
            catch (System.Exception ex)
            {
                ApiService._log.Error("GetCardInvoice: " + invoiceID, ex);
                return null;
            }
        }
        public CommonResponse VoidInvoice(string invoiceID, string reason, string staff)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Only an invoice that is not yet void matches. A missing or already void
                    // invoice leaves the data unchanged and still returns Success.
                    var invoice = _dbContext.TableCardInvoice.SingleOrDefault(x => x.ID.Equals(invoiceID) && !x.IsVoid);
                    if (invoice != null)
                    {
                        // The entity is tracked, so SaveChanges writes these three fields without
                        // an Update call.
                        invoice.IsVoid = true;
                        invoice.VoidReason = reason;
                        invoice.VoidBy = staff;
                        CreateSyncRecord(invoice.ID, "CARDINVOICE", "UPDATE");
                        _dbContext.SaveChanges();
                        transaction.Commit();
                    }
                    return Success();
                }
                catch (System.Exception ex)
                {

                    ApiService._log.Error("VoidInvoice: " + invoiceID, ex);
                    return Error(ex);
                }
            }
        }
        public void MarkOldDataForSync()
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var query = _dbContext.TableCardInvoice;
                    // new DateTime() is DateTime.MinValue, so this picks rows whose LastModified
                    // was never set, up to BATCH_SIZE of them.
                    foreach (var oldRecord in query.Where(x => x.LastModified <= new System.DateTime()).Take(SqlSchedulerJob.BATCH_SIZE).ToList())
                    {
                        // Each row is marked modified, queued as CREATE and saved one at a time.
                        // All rows share one transaction, so a failure rolls back the whole batch.
                        _dbContext.Update(oldRecord);
                        CreateSyncRecord(oldRecord.ID, "CARDINVOICE", "CREATE");
                        _dbContext.SaveChanges();
                    }
                    transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    ApiService._log.Error("MarkOldCardInvoiceForSync", ex);
                    transaction.Rollback();
                }
            }
        }

        public void DeleteExpiredData(System.DateTime oldestDate)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Rows whose LastModified is still the default are kept. The cutoff is
                    // oldestDate minus Globals.MySQLTimeToLive days: on day 40 with a time-to-live
                    // of 30, rows last modified before day 10 are removed, at most BATCH_SIZE per
                    // call. No sync record is created for these deletions.
                    var deleteList = _dbContext.TableCardInvoice.Where(x => x.LastModified != new System.DateTime() && x.LastModified < oldestDate.AddDays(-1 * Globals.MySQLTimeToLive)).Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    _dbContext.RemoveRange(deleteList);
                    _dbContext.SaveChanges();
                    transaction.Commit();
                }
                catch (System.Exception ex)
                {
                    ApiService._log.Error("DeleteExpiredDataCardInvoice", ex);
                    transaction.Rollback();
                }
            }
        }
    }
}
