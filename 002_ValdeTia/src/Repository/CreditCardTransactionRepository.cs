/*
 * Reads and changes credit card transaction records through Entity Framework Core, and keeps the
 * linked invoice, payment line and order totals in step with them. Queries filter by time range,
 * open (not batch-closed) state, terminal IP, auth code or id, and wrap their results in
 * CommonResponse through the base class's Success, Error and Alert. UpdateTransaction routes an
 * action string to tip adjustment, void or refund. Each of these runs in its own database
 * transaction that commits only after SaveChanges, so an early Alert return or an exception leaves
 * it uncommitted, and disposing it rolls it back. BatchClose stamps per-terminal close times and
 * flags those terminals' transactions as closed, while the scheduled-job methods mark old refund
 * rows for sync and delete expired rows in batches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValdeTia;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    /// <summary>
    /// Methods returning CommonResponse turn any exception into Error(e). The scheduled-job methods
    /// instead log, roll back and return nothing, and GetTransactionByID logs and returns null.
    /// </summary>
    public class CreditCardTransactionRepository : EntityBaseRepository, ICreditCardTransactionRepository
    {
        /// <summary>
        /// The same context instance is also handed to the base constructor. Every query and
        /// transaction in this class runs on it, and a DbContext must not be used by concurrent
        /// callers.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;
        
        public CreditCardTransactionRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            this._dbContext = dbContext;
        }


        public CommonResponse GetTransactions(DateTime startDate, DateTime? endDate)
        { 
            try
            {
                // if end date is not given then it will use start date with one day added.
                DateTime newEndDate = endDate ?? startDate.AddDays(1).Date;
                // Date drops the time of day, so a start at 10:30 gives an end at midnight at the
                // start of the next day. A given endDate is used unchanged, and both ends are
                // inclusive. Only rows that have a terminal IP or are already batch-closed are
                // returned.
                var result = _dbContext.TableCreditCardTransaction.Where(o => o.TransactionTime >= startDate && o.TransactionTime <= newEndDate
                     &&(!string.IsNullOrEmpty(o.TerminalIP) || o.IsBatchClosed))
                    .ToList();
                return Success(result);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public CommonResponse GetOpenTransactions()
        {
            try
            {
                // Open means not batch-closed and tied to a terminal IP. GetLastBatchCloseTime
                // uses the same pair of conditions to choose terminals.
                var result = _dbContext.TableCreditCardTransaction.Where(o => !o.IsBatchClosed && !string.IsNullOrEmpty(o.TerminalIP))
                    .ToList();
                return Success(result);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        /// <summary>
        /// The action strings are matched exactly, so case matters.
        /// </summary>
        private const string ADJUST_TIP = "adjust_tip";
        private const string VOID = "void";
        private const string REFUND = "refund";

        public CommonResponse UpdateTransaction(CreditCardTransaction ccTran, string action)
        {
            // Any other action, including null, yields the INVALID_PARAMETER alert without
            // touching the database.
            switch (action)
            {
                case ADJUST_TIP:
                    return AdjustTip(ccTran);
                case VOID:
                    return Void(ccTran); 
                case REFUND:
                    return Refund(ccTran);
                default:
                    return Alert(CommonResponse.INVALID_PARAMETER);
            }
            
        }

        private CommonResponse AdjustTip(CreditCardTransaction ccTran)
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Only an open row can be edited. SingleOrDefault throws if two rows share the
                    // Id, and that ends in Error.
                    CreditCardTransaction currentCCTran = _dbContext.TableCreditCardTransaction.SingleOrDefault(x =>
                        x.IsBatchClosed == false && x.Id == ccTran.Id);
                    if (currentCCTran == null)
                    {
                        return Alert("Cannot update closed credit transaction!");
                    }

                    // SetValues copies every scalar property of the incoming object onto the
                    // tracked row, so fields the caller leaves at their defaults overwrite the
                    // stored values.
                    _dbContext.Entry(currentCCTran).CurrentValues.SetValues(ccTran);

                    Invoice invoice = _dbContext.TableInvoice.Include(o => o.PaymentList)
                        .Where(o => o.ID == ccTran.InvoiceId)
                        .SingleOrDefault();
                    if (invoice == null)
                    {
                        return Alert("Invoice not found!");
                    }

                    MapperInvoice_PaymentType paymentType = invoice.PaymentList.Where(o => o.ID == ccTran.PaymentId)
                        .SingleOrDefault();
                    if (paymentType == null)
                    {
                        return Alert("Payment not found!");
                    }

                    // Example: if the new tip is 5 and the payment line held 3, the difference is
                    // 2. The invoice's paid, tip and total amounts each rise by 2, as do the
                    // payment's order and paid amounts. Lowering the tip gives a negative
                    // difference that reduces them instead.
                    decimal tipDifference = ccTran.TipAmount - paymentType.TipsAmt;
                    invoice.PaidAmt += tipDifference;
                    invoice.TipsAmt += tipDifference;
                    invoice.TotalAmt += tipDifference;

                    _dbContext.Update(invoice);

                    paymentType.OrderAmt += tipDifference;
                    paymentType.PaidAmt += tipDifference;
                    // The tip is assigned rather than incremented, so the payment line holds the
                    // new tip outright, and the next adjustment measures its difference from it.
                    paymentType.TipsAmt = ccTran.TipAmount;
                    _dbContext.Update(paymentType);

                    Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == invoice.OrderID);
                    if (order == null)
                    {
                        return Alert("Order not found!");
                    }

                    order.TipsAmt += tipDifference;
                    order.PaidAmt += tipDifference;
                    order.TotalAmt += tipDifference;
                    _dbContext.Update(order);

                    // Sync records are created for the order and invoice but not for the credit
                    // transaction. They are created before the single SaveChanges, so they are
                    // written in the same commit as the amount changes.
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");

                    _dbContext.SaveChanges();

                    dbTransaction.Commit();
                    return Success(null);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        private CommonResponse Refund(CreditCardTransaction ccTran)
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                { 
                    // The first SaveChanges stores the refund, and sets any key the database
                    // generates, before its Id is passed to CreateSyncRecord.
                    _dbContext.Add(ccTran);
                    _dbContext.SaveChanges();
                    CreateSyncRecord(ccTran.Id, "CREDITREFUND", "CREATE");
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                    return Success(null);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        private CommonResponse Void(CreditCardTransaction ccTran)
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // A transaction linked to an invoice unwinds that invoice's payment. One with
                    // no invoice id is only written back when it has status 3.
                    if (!String.IsNullOrEmpty(ccTran.InvoiceId))
                    {
                        Invoice invoice = _dbContext.TableInvoice.Include(o => o.PaymentList)
                            .Where(o => o.ID == ccTran.InvoiceId)
                            .SingleOrDefault();
                        if (invoice == null)
                        {
                            return Alert("Invoice not found!");
                        }

                        MapperInvoice_PaymentType paymentType = invoice.PaymentList.Where(o => o.ID == ccTran.PaymentId)
                            .SingleOrDefault();
                        // Voiding reopens both the invoice and the order. The payment's tip comes
                        // off their total and tip amounts, and its full paid amount comes off
                        // their paid amounts.
                        if (paymentType != null)
                        {
                            paymentType.IsVoided = true;
                            _dbContext.Update(paymentType);

                            invoice.Status = Invoice.OPEN;
                            // Example: for a payment with tip 2 and paid 12, an invoice total of
                            // 30 becomes 28, tips of 2 become 0, and paid of 12 becomes 0.
                            invoice.TotalAmt -= paymentType.TipsAmt;
                            invoice.TipsAmt -= paymentType.TipsAmt;
                            invoice.PaidAmt -= paymentType.PaidAmt;

                            _dbContext.Update(invoice);

                            Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == invoice.OrderID);
                            if (order == null)
                            {
                                return Alert("Order not found!");
                            }

                            order.OrderStatus = Order.OPEN;
                            order.TotalAmt -= paymentType.TipsAmt;
                            order.TipsAmt -= paymentType.TipsAmt;
                            // The order's paid amount is reduced by the payment's full paid
                            // amount, matching the invoice.
                            order.PaidAmt -= paymentType.PaidAmt;

                            _dbContext.Update(order);

                            CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                            CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");

                            // Clearing both ids unlinks the transaction from the voided payment
                            // and its invoice.
                            ccTran.PaymentId = null;
                            ccTran.InvoiceId = null;
                            _dbContext.Update(ccTran);
                        }
                        else
                        {
                            ccTran.PaymentId = null;
                            ccTran.InvoiceId = null;
                            // With no matching payment line, a stored record is updated and an
                            // unknown one is inserted as new.
                            if (_dbContext.TableCreditCardTransaction.Any(x => x.Id == ccTran.Id))
                                _dbContext.Update(ccTran);
                            else
                                _dbContext.Add(ccTran);
                        }
                    }
                    else
                    {
                        // Rows with other statuses write nothing here, yet Success is still
                        // returned.
                        if (ccTran.StatusID == 3)
                        {
                            _dbContext.Update(ccTran);
                            CreateSyncRecord(ccTran.Id, "CREDITREFUND", "UPDATE");
                        }
                    }
                  
                    _dbContext.SaveChanges();

                    dbTransaction.Commit();
                    return Success(null);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        public CommonResponse BatchClose(List<string> ips)
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // This query is deferred, so it runs again against the database for each IP.
                    // Rows added inside the loop are not visible to it until SaveChanges.
                    var existList = _dbContext.TableBatchCloseTime.Where(o => ips.Any(x => x == o.TerminalIP));
                    foreach (var ip in ips)
                    {
                        // SingleOrDefault throws if an IP has more than one close-time row, and
                        // the batch close then ends in Error without committing.
                        var existing = existList.Where(x => x.TerminalIP == ip).SingleOrDefault();
                        if (existing == null)
                        {
                            BatchCloseTime record = new BatchCloseTime()
                            {
                                TerminalIP = ip,
                                LastBatchCloseTime = DateTime.Now
                            };
                            _dbContext.TableBatchCloseTime.Add(record);
                        }
                        else
                        {
                            existing.LastBatchCloseTime = DateTime.Now;
                        }
                    }

                    // Close times are saved first. Then every transaction from the listed
                    // terminals is flagged as closed, whether or not it already was. An empty list
                    // changes nothing but still returns Success.
                    _dbContext.SaveChanges();
                    
                    var add = _dbContext.TableCreditCardTransaction
                        .Where(o => ips.Any(x => x == o.TerminalIP));
                    foreach (var credit in add.ToList())
                    {
                        credit.IsBatchClosed = true;
                    }
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                    return Success(null);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        public CommonResponse GetLastBatchCloseTime(string ip)
        {
            
            try
            {
                // AsEnumerable loads every close-time row, so the filters below run in memory.
                var result = _dbContext.TableBatchCloseTime.AsNoTracking().AsEnumerable();
                if (!string.IsNullOrEmpty(ip))
                {
                    result = result.Where(o => o.TerminalIP == ip);
                }
                else  // if dont have param, use all terminal with credit
                {
                    // With no IP given, only terminals that still have open transactions are
                    // considered.
                    List<string> terminals = _dbContext.TableCreditCardTransaction.Where(o => !o.IsBatchClosed && !string.IsNullOrEmpty(o.TerminalIP)).Select(x => x.TerminalIP).Distinct().ToList();
                    result = result.Where(o => terminals.Contains(o.TerminalIP));
                }

                // Ascending order picks the earliest close time. For example, terminals closed at
                // 08:00 and 09:00 give 08:00.
                var resultDate = result.OrderBy(x => x.LastBatchCloseTime).FirstOrDefault();
                
                // When no row matches, a fixed parsed fallback time is returned instead of null.
                return Success(resultDate == null ? DateTime.Parse("2019-05-17 06:00:00") : resultDate.LastBatchCloseTime); 
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public CommonResponse GetTransaction(string auth)
        {
            try
            {
                // Only an open transaction matches the auth code. When none matches, null is
                // passed to Success.
                var result = _dbContext.TableCreditCardTransaction.Where(o => o.AuthCode.Equals(auth)
                 && !o.IsBatchClosed).FirstOrDefault();
                return Success(result);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public CreditCardTransaction GetTransactionByID(string id)
        {
            try
            {
                // AsNoTracking returns an untracked entity, so later changes need an explicit
                // Update. A failure is logged and returns null, the same as when no row is found.
                var result = _dbContext.TableCreditCardTransaction
                    .Where(o => o.Id.Equals(id))
                    .AsNoTracking().FirstOrDefault();
                return result;
            }
            catch (Exception e)
            {
                ApiService._log.Error("GetTransactionByID", e);
                return null;
            }
        }
        
        public void MarkOldRefundDataForSync()
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var refundCollection = _dbContext.TableCreditCardTransaction;
                    // Rows with status 4 whose LastModified still holds the default DateTime are
                    // processed, up to BATCH_SIZE per call. Each is saved with its sync record one
                    // at a time inside the single transaction.
                    foreach (var item in refundCollection.Where(x => x.StatusID == 4 && x.LastModified == new DateTime())
                        .Take(SqlSchedulerJob.BATCH_SIZE).ToList())
                    {
                        _dbContext.Update(item);
                        CreateSyncRecord(item.Id, "CREDITREFUND", "CREATE");
                        _dbContext.SaveChanges();
                    }

                    dbTransaction.Commit();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("MarkOldRefundDataForSync", e);
                    // The rollback is explicit, and the exception is logged but not rethrown.
                    dbTransaction.Rollback();
                }
            }
        }
        
        public void DeleteExpiredData(DateTime oldestDate)
        {
            using (var dbTransaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var refundList = _dbContext.TableCreditCardTransaction;
                    // The cutoff is oldestDate moved back by MySQLTimeToLive days, so a value of
                    // 30 removes rows last modified over 30 days before oldestDate. Rows whose
                    // LastModified is the default are excluded.
                    var refundData = refundList.Where(x => x.LastModified != new DateTime() && x.LastModified < oldestDate.AddDays(-1 * Globals.MySQLTimeToLive))
                        .Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    // At most BATCH_SIZE rows are removed per call. With an empty batch, the save
                    // and commit change nothing.
                    _dbContext.RemoveRange(refundData);
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("DeleteExpiredDataCredit", e);
                    dbTransaction.Rollback();
                }
            }
        }
    }
}
