/*
 * Stores invoices and their parent orders through one EF Core context, and stages a sync record
 * for each change. CreateInvoice is the main path. Inside one transaction it checks terminal
 * ownership and numbers the order from a daily sequence. It then creates or rewrites the order
 * through CreateOrder or UpdateOrder and replaces the order's invoices through SaveInvoices. Last,
 * it updates table status, queues sync data, commits and broadcasts. The private helpers call
 * SaveChanges themselves, so their writes become permanent only when the caller commits. Most
 * single-invoice edits first require that a terminal row holds the order, and the read methods
 * load the full detail graph untracked.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.Online.Models;

namespace ValdeTia.Repository
{
    /// <summary>
    /// Every method works on the one injected context, so the tracked entities and any open
    /// transaction are shared between a public method and the private helpers it calls. An early
    /// return inside a using block disposes the transaction uncommitted, which rolls back what the
    /// helpers already saved.
    /// </summary>
    public class InvoiceRepository : EntityBaseRepository, IInvoiceRepository
    {
        /// <summary>
        /// Kept so the methods can reach the table sets and Database.BeginTransaction directly.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;

        public InvoiceRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Saves an order and its full set of invoices as one unit and returns the order number on
        /// success. A new order never needs ownership. An existing order needs a terminal holding
        /// it unless isLocalApi is true. Every Alert or Error return below leaves the transaction
        /// uncommitted, so anything CreateOrder, UpdateOrder or SaveInvoices already saved is
        /// rolled back when the using block ends.
        /// </summary>
        public CommonResponse CreateInvoice(string terminalID, OrderInvoice oi, bool isLocalApi)
        {
            // Rejects a null payload, or an order with CreatedBy below 1, before any database
            // work. QR orders are let through without a staff ID.
            if (oi == null || (oi.Order.CreatedBy < 1 && !oi.Order.IsQROrder))
                return Alert("Invalid Staff");

            #region verify cake order
            // Cake orders must carry a customer, checked before the transaction opens.
            if (oi.Order.IsCakeOrder && string.IsNullOrEmpty(oi.Order.CustomerID))
                return Alert("Cake Order must have CustomerID");
            #endregion

            try
            {
                using (var dbTran = _dbContext.Database.BeginTransaction())
                {
                    // A terminal counts as owning the order only when its row's OrderID matches
                    // this order. SingleOrDefault throws if more than one row matches, and the
                    // catch below turns that into an Error.
                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == oi.Order.ID);
                    var dbOrder = _dbContext.TableOrder.SingleOrDefault(x => x.ID == oi.Order.ID);

                    // The ownership check applies only to an order that is already stored, and
                    // only for callers that are not the local API.
                    if (dbOrder != null && dbTerminal == null && !isLocalApi)
                        return Alert("Order must be owned before updating");

                    // For a new order, the numbers come from the branch's daily sequence and are
                    // written onto the incoming order and onto each invoice and card transaction.
                    if (dbOrder == null)
                    {
                        var gen = GetDailySeq(oi.Order.BranchID);

                        // A SeqNum below 1 is treated as a failed generation and aborts the whole
                        // save.
                        if (gen.SeqNum < 1)
                            return Error("Failed to generate sequence number");

                        oi.Order.SeqNum = gen.SeqNum;
                        oi.Order.OrderNum = gen.OrderNum;

                        // All invoices of the order share the order's number. Split invoices are
                        // told apart only on their card transactions' InvoiceNumber.
                        foreach (var inv in oi.Invoices)
                        {
                            inv.OrderSeqNum = gen.SeqNum;
                            inv.InvoiceNum = gen.OrderNum;
                            foreach (var mapper in inv.PaymentList)
                            {
                                foreach (var tran in mapper.CreditCardTransactions)
                                {
                                    tran.InvoiceNumber = inv.InvoiceNum;
                                    // With InvoiceNum "A12", SplitIndex 2 and SplitTotal 3, the
                                    // card transaction number becomes "A12-2/3". An unsplit
                                    // invoice, with SplitTotal 1 or 0, keeps "A12".
                                    if (inv.SplitTotal > 1)
                                        tran.InvoiceNumber += $"-{inv.SplitIndex}/{inv.SplitTotal}";
                                }
                            }
                        }
                    }
                    else
                    {
                        // An existing order keeps its stored numbers unless it was saved without a
                        // sequence, in which case one is generated now. The numbers are set on the
                        // tracked row, which UpdateOrder later reads back from the same context.
                        if (dbOrder.SeqNum < 1)
                        {
                            var gen = GetDailySeq(oi.Order.BranchID);

                            if (gen.SeqNum < 1)
                                return Error("Failed to generate sequence number");

                            dbOrder.SeqNum = gen.SeqNum;
                            dbOrder.OrderNum = gen.OrderNum;
                        }

                        // Invoices of an existing order take their numbers from the stored order,
                        // not from whatever the caller sent.
                        foreach (var inv in oi.Invoices)
                        {
                            inv.OrderSeqNum = dbOrder.SeqNum;
                            inv.InvoiceNum = dbOrder.OrderNum;
                            foreach (var mapper in inv.PaymentList)
                            {
                                foreach (var tran in mapper.CreditCardTransactions)
                                {
                                    tran.InvoiceNumber = inv.InvoiceNum;
                                    if (inv.SplitTotal > 1)
                                        tran.InvoiceNumber += $"-{inv.SplitIndex}/{inv.SplitTotal}";
                                }
                            }
                        }
                    }

                    // The order is written before its invoices, and SaveInvoices then looks up
                    // stored invoices by this order's ID.
                    if (dbOrder == null)
                    {
                        //add order
                        CreateOrder(oi.Order);
                    }
                    else
                    {
                        //update order
                        var res = UpdateOrder(oi.Order);
                        // The Alert from UpdateOrder for a missing order is passed back as is,
                        // with the transaction left uncommitted.
                        if (!res.IsSuccessful())
                        {
                            return res;
                        }
                    }

                    //save invoices
                    if (!SaveInvoices(oi.Invoices, oi.Order))
                        return Alert("Failed to save invoices");

                    //update table status
                    if (!string.IsNullOrEmpty(oi.Order.TableID) && oi.Order.OrderTypeID == 5 &&
                        oi.Order.OrderStatus == Order.PAID)
                    {
                        // Runs only for a paid order with a table and OrderTypeID 5. Every floor
                        // table linked to this order is loaded together with all of its order
                        // links.
                        var ma = _dbContext.TableFloorSectionTable
                            .Include(o => o.OrderList)
                            .Where(o => o.OrderList.Any(x => x.OrderId == oi.Order.ID))
                            .ToList();

                        if (ma == null)
                            return Alert("Invalid Table");

                        foreach (var mapper in ma)
                        {
                            // A table with fewer than two links gets status 6 itself, which the
                            // log calls 'Paid'. A table shared with other orders keeps its own
                            // status.
                            if (mapper.OrderList.Count() < 2)
                            {
                                mapper.TableStatus = 6;
                                ApiService._log.Debug(string.Format("Table {0}({1}) updated to status {2}",
                                    mapper.Name, mapper.Id, "'Paid'"));
                            }

                            // Whether or not the table itself changed, this order's link on that
                            // table is set to 6.
                            var om = mapper.OrderList.SingleOrDefault(x => x.OrderId == oi.Order.ID);
                            if (om != null)
                                om.TableStatus = 6;
                        }
                    }

                    //create sync data
                    if (oi.Order.OrderStatus == Order.PAID)
                    {
                        // Reward and cake-order sync data is queued only for paid orders, before
                        // the final SaveChanges, so it commits together with the invoices.
                        CreateSyncData(CREATE_REWARD_RECORD,
                            RewardOrderTransaction.TryCreateTransaction(oi.Order, false));
                        CreateSyncData(CAKE_ORDER,
                            CakeOrderTransaction.TryCreateTransaction(oi.Order));
                        ApiService._log.Debug("Creating reward trans request for order: " + oi.Order.ID);
                    }

                    //Clear notification
                    RemoveNotificationByObjectID(oi.Order.ID);

                    // This one save covers the table status changes, the sync data and the
                    // notification removal. The commit after it makes every earlier helper save
                    // permanent together.
                    _dbContext.SaveChanges();

                    dbTran.Commit();

                    // Publishing and the floor plan broadcast run only after the commit, so no
                    // listener is told about data that could still roll back.
                    if (oi.Order.IsQROrder)
                    {   
                        QROrderService.PublishOrder(oi.Order);
                    }

                    Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);

                    // For an existing order, OrderNum here is the stored number that UpdateOrder
                    // copied onto the incoming order.
                    return Success(oi.Order.OrderNum);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown inside a helper, is logged and returned as
                // an Error, and the transaction is disposed uncommitted.
                ApiService._log.Error("CreateInvoice", e);
                return Error(e);
            }
        }

        /// <summary>
        /// Rewrites a stored order from the incoming copy. It loads the full graph, drops the child
        /// rows being replaced, copies the scalar values, then attaches the incoming children as
        /// new rows. Returns an Alert if the order is not stored.
        /// </summary>
        private CommonResponse UpdateOrder(Order order)
        {
            // Every child collection is loaded, because the removals below act only on the
            // children the context tracks.
            var dbOrder = _dbContext.TableOrder
                .Include(o => o.DetailsList)
                .ThenInclude(details => details.PromotionList)

                .Include(o => o.DetailsList)
                .ThenInclude(details => details.VariantList)

                .Include(o => o.DetailsList)
                .ThenInclude(details => details.ModifierList)
                .ThenInclude(m => m.SpecialRequestList)

                .Include(o => o.DetailsList)
                .ThenInclude(d => d.SpecialRequestList)

                .Include(o => o.DetailsList)
                .ThenInclude(details => details.TaxList)

                .Include(o => o.DetailsList)
                .ThenInclude(details => details.DiscountList)

                .Include(o => o.TaxList)
                .Include(o => o.DiscountList)
                .Include(o => o.SurchargeList)
                .SingleOrDefault(o => o.ID == order.ID);

            if (dbOrder == null)
                return Alert("Order not found");

            // An active online order that is now paid is marked Completed, which triggers the
            // online-order broadcast at the end.
            if (order.IsOnlineOrder && order.IsActiveOO() && 
                order.OrderStatus == Order.PAID)
                order.OnlineOrderStatus = "Completed";

            // Only detail lines with a positive Qty are removed. Lines with a Qty of 0 or below
            // stay on the stored order next to the incoming lines added below, and GetInvoice
            // hides lines under 1 when reading invoices.
            dbOrder.DetailsList.RemoveAll(x => x.Qty > 0);

            dbOrder.TaxList.Clear();
            dbOrder.DiscountList.Clear();
            dbOrder.SurchargeList.Clear();
            // Flushes the removals and clears before SetValues and the re-adds below run on the
            // same collections.
            _dbContext.SaveChanges();

            // Copied onto the incoming order so SetValues keeps the stored numbers rather than
            // whatever the caller sent. This includes a sequence CreateInvoice has just generated
            // on this tracked row.
            order.OrderNum = dbOrder.OrderNum;
            order.SeqNum = dbOrder.SeqNum;

            //update order
            _dbContext.Entry(dbOrder).CurrentValues.SetValues(order);
            dbOrder.DetailsList.AddRange(order.DetailsList);
            dbOrder.TaxList.AddRange(order.TaxList);
            dbOrder.DiscountList.AddRange(order.DiscountList);
            dbOrder.SurchargeList.AddRange(order.SurchargeList);
            // EF Core 3 would track a re-added row whose generated key is set as modified, so the
            // new rows are added explicitly.
            _dbContext.AddRange(order.DetailsList.Cast<object>().Concat(order.TaxList).Concat(order.DiscountList).Concat(order.SurchargeList));

            // The sync record is staged before this save, so it is written together with the order
            // changes.
            CreateSyncRecord(order.ID, "ORDER", "UPDATE");
            _dbContext.SaveChanges();

            // Broadcast only when the Completed status was set above.
            if (order.OnlineOrderStatus == "Completed")
                Broadcasting.DoBroadcast("ONLINE_ORDER_UPDATE", order.ID);

            return Success();
        }

        /// <summary>
        /// Inserts a new order. The branch, order type and creating staff references are cleared
        /// first, so Add does not track those related objects and try to insert them with the
        /// order.
        /// </summary>
        private void CreateOrder(Order order)
        {
            order.Branch = null;
            order.OrderType = null;
            order.CreatedStaff = null;

            _dbContext.TableOrder.Add(order);

            CreateSyncRecord(order.ID, "ORDER", "CREATE");
            _dbContext.SaveChanges();
        }

        /// <summary>
        /// Makes the stored invoices of an order match the given collection. Unknown IDs are
        /// inserted, known ones are rewritten, and stored invoices missing from the collection are
        /// deleted, each with a sync record. Failures are logged and reported as false, which
        /// CreateInvoice turns into an Alert.
        /// </summary>
        private bool SaveInvoices(ICollection<Invoice> invoices, Order order)
        {
            try
            {
                foreach (var invoice in invoices)
                {
                    // Clears the order type reference so Add does not insert it, and stamps each
                    // payment with its invoice's time before anything is saved.
                    invoice.OrderType = null;
                    foreach (var p in invoice.PaymentList)
                        p.InvoiceTime = invoice.InvoiceTime;
                }

                // All stored invoices of the order are loaded up front with every child collection
                // and card transaction, then matched by ID in memory.
                var dbInvList = _dbContext.TableInvoice
                    .Include(o => o.DetailsList)
                    .ThenInclude(details => details.PromotionList)

                    .Include(o => o.DetailsList)
                    .ThenInclude(details => details.VariantList)

                    .Include(o => o.DetailsList)
                    .ThenInclude(details => details.ModifierList)
                    .ThenInclude(m => m.SpecialRequestList)

                    .Include(o => o.DetailsList)
                    .ThenInclude(d => d.SpecialRequestList)

                    .Include(o => o.DetailsList)
                    .ThenInclude(details => details.TaxList)

                    .Include(o => o.DetailsList)
                    .ThenInclude(details => details.DiscountList)

                    .Include(o => o.TaxList)
                    .Include(o => o.DiscountList)
                    .Include(o => o.SurchargeList)
                    .Include(o => o.PaymentList)
                    .ThenInclude(p => p.CreditCardTransactions)
                    .Where(o => o.OrderID == order.ID).ToList();

                foreach (var invoice in invoices)
                {
                    // Matching is by ID among this order's stored invoices only.
                    var dbInv = dbInvList.SingleOrDefault(o => o.ID == invoice.ID);
                    if (dbInv == null)
                    {
                        //not exist
                        _dbContext.TableInvoice.Add(invoice);

                        // A new invoice is added with its whole child graph, and a CREATE sync
                        // record is staged for it.
                        CreateSyncRecord(invoice.ID, "INVOICE", "CREATE");
                    }
                    else
                    {
                        //already exist
                        dbInv.DetailsList.RemoveAll(x => x.Qty > 0);

                        // As in UpdateOrder, detail lines with a Qty of 0 or below are kept, while
                        // taxes, discounts, surcharges and payments are replaced entirely by the
                        // incoming lists.
                        dbInv.TaxList.Clear();
                        dbInv.DiscountList.Clear();
                        dbInv.SurchargeList.Clear();
                        dbInv.PaymentList.Clear();
                        // Flushes the removals before the incoming values and children are applied
                        // to the same invoice.
                        _dbContext.SaveChanges();

                        _dbContext.Entry(dbInv).CurrentValues.SetValues(invoice);
                        dbInv.DetailsList.AddRange(invoice.DetailsList);
                        dbInv.TaxList.AddRange(invoice.TaxList);
                        dbInv.DiscountList.AddRange(invoice.DiscountList);
                        dbInv.SurchargeList.AddRange(invoice.SurchargeList);
                        dbInv.PaymentList.AddRange(invoice.PaymentList);
                        // Added explicitly as new rows, as in the order update above.
                        _dbContext.AddRange(invoice.DetailsList.Cast<object>().Concat(invoice.TaxList).Concat(invoice.DiscountList).Concat(invoice.SurchargeList).Concat(invoice.PaymentList));

                        CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");
                    }
                }

                //compare last. otherwise, some items may be marked as deleted
                var ids = dbInvList.Where(x => !invoices.Any(o => o.ID == x.ID));
                // Deletes the stored invoices whose IDs are absent from the incoming collection.
                // For example, if X and Y are stored and only X is sent, Y is removed with a
                // DELETE sync record. The query is lazy and runs again for Count, RemoveRange and
                // the loop, each time over the same in-memory dbInvList.
                if (ids.Count() > 0)
                {
                    _dbContext.RemoveRange(ids);
                    foreach (var e in ids)
                    {
                        CreateSyncRecord(e.ID, "INVOICE", "DELETE");
                    }
                }
                
                // Saves the inserts, the deletions and the staged sync records in one batch.
                _dbContext.SaveChanges();
                return true;
            }
            catch (Exception e)
            {
                ApiService._log.Error("SaveInvoices", e);
                return false;
            }
        }

        /// <summary>
        /// Returns all invoices of an order, untracked, with their full child graph. When none are
        /// stored locally, SyncService.ConnectionMongo is set and Globals.CanReachGoogle() is true,
        /// the invoices are fetched from the remote INVOICE collection by OrderID. They are
        /// inserted locally and returned only if HasSyncRecord reports false for their IDs.
        /// </summary>
        public CommonResponse GetInvoices(string orderId)
        {
            try
            {
                var invList = _dbContext.TableInvoice
                .Include(i => i.DetailsList)
                .ThenInclude(details => details.PromotionList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.VariantList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.ModifierList)
                .ThenInclude(m => m.SpecialRequestList)

                .Include(i => i.DetailsList)
                .ThenInclude(d => d.SpecialRequestList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.TaxList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.DiscountList)

                .Include(i => i.TaxList)
                .Include(i => i.DiscountList)
                .Include(i => i.SurchargeList)
                .Include(i => i.PaymentList)
                .ThenInclude(payment => payment.CreditCardTransactions)
                .AsNoTracking()
                .Where(o => o.OrderID == orderId).AsEnumerable();

                // invList is a deferred query. Count runs it here, and ToList at the end runs it
                // again unless invList has been replaced by the remote list.
                if (invList.Count() < 1 && SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                {
                    var mongoInv = SyncService.ConnectionMongo.Select<Invoice>("INVOICE", "OrderID", orderId);
                    if (mongoInv != null)
                    {
                        if (mongoInv.Count() > 0)
                        {
                            try
                            {
                                // Otherwise the remote copies are not imported and the empty local
                                // result is returned.
                                if (!HasSyncRecord("INVOICE", mongoInv.Select(x => x.ID).ToList()))
                                {
                                    using (var dbTran = _dbContext.Database.BeginTransaction())
                                    {
                                        // The import uses its own transaction. A failure is logged
                                        // and swallowed, and because the assignment below is
                                        // skipped, invList stays the empty local result.
                                        _dbContext.AddRange(mongoInv);
                                        _dbContext.SaveChanges();
                                        dbTran.Commit();
                                    }
                                    invList = mongoInv;
                                }
                            }
                            catch (Exception e)
                            {
                                ApiService._log.Error("GetInvoicesMongo", e);
                            }
                        }
                    }
                }

                // Materialised here, so the caller gets a list rather than the deferred query.
                return Success(invList.ToList());
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        /// <summary>
        /// Finalises an invoice. It copies the incoming values onto the stored one, adds any
        /// payments not yet stored and marks the parent order PAID with the invoice's paid and
        /// change amounts. The stored invoice is found by id, but the order and the sync record use
        /// invoice.OrderID and invoice.ID from the payload.
        /// </summary>
        public CommonResponse CloseDepositInvoice(string terminalID, string id, Invoice invoice)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                var res = new CommonResponse();

                try
                {
                    var dbInv = _dbContext.TableInvoice.Include(o => o.PaymentList).SingleOrDefault(o => o.ID == id);

                    // Ownership is checked against the order of the stored invoice.
                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == dbInv.OrderID);

                    if (dbTerminal == null)
                        return Alert("Order must be owned before updating");

                    _dbContext.Entry(dbInv).CurrentValues.SetValues(invoice);

                    // The stored payments are snapshotted before anything is added. A payment
                    // counts as new when its ID is not among them, and stored payments keep their
                    // values.
                    var existingPayments = dbInv.PaymentList.ToList();
                    foreach (var payment in invoice.PaymentList)
                    {
                        if (existingPayments.SingleOrDefault(o => o.ID == payment.ID) == null)
                        {
                            // A fresh payment entity takes the incoming payment's scalar values
                            // through SetValues, so it is this copy that is attached, not the
                            // incoming object.
                            var currencyAmtType = new MapperInvoice_PaymentType();
                            _dbContext.Entry(currencyAmtType).CurrentValues.SetValues(payment);
                            dbInv.PaymentList.Add(currencyAmtType);
                            // A new row: EF Core 3 would track it, its generated key set, as modified.
                            _dbContext.Add(currencyAmtType);
                        }
                    }

                    // A missing order is tolerated here, and the invoice changes are still saved.
                    var order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == invoice.OrderID);
                    if (order != null)
                    {
                        order.PaidAmt = invoice.PaidAmt;
                        order.ChangeAmt = invoice.ChangeAmt;
                        order.OrderStatus = Order.PAID;
                    }

                    CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");
                    _dbContext.SaveChanges();
                    dbTran.Commit();

                    return Success();
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Copies only the scalar values of the incoming invoice onto the stored one and leaves the
        /// child collections as stored. The terminal must hold the stored invoice's order.
        /// </summary>
        public CommonResponse UpdateInvoice(string terminalID, string id, Invoice invoice)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    invoice.OrderType = null;

                    var oldInvoice = _dbContext.TableInvoice.Include(o => o.PaymentList).SingleOrDefault(o => o.ID == id);
                    // A missing invoice gives an Alert, whose message is empty when SplitType is
                    // anything other than None.
                    if (oldInvoice == null)
                    {
                        if (invoice.SplitType == SplitType.None)
                            return Alert("Invoice not found!");
                        return Alert(string.Empty);
                    }

                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == oldInvoice.OrderID);
                    if (dbTerminal == null)
                        return Alert("Order must be owned before updating");

                    _dbContext.Entry(oldInvoice).CurrentValues.SetValues(invoice);
                    // Runs after SetValues, so each stored payment takes the invoice time just
                    // copied in.
                    foreach (var p in oldInvoice.PaymentList)
                        p.InvoiceTime = oldInvoice.InvoiceTime;

                    CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");
                    _dbContext.SaveChanges();
                    dbTran.Commit();

                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("UpdateInvoice", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Adds one to the print count, clears IsReprint and returns the new count. An unknown id
        /// returns Success with 0 and commits nothing. AddPayment and UpdatePayment set IsReprint
        /// back to true.
        /// </summary>
        public CommonResponse IncrementInvoicePrint(string id)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invoice = _dbContext.TableInvoice.SingleOrDefault(o => o.ID == id);

                    if (invoice != null)
                    {
                        invoice.PrintedCount++;
                        invoice.IsReprint = false;
                        _dbContext.SaveChanges();
                        dbTran.Commit();
                    }

                    return Success(invoice == null ? 0 : invoice.PrintedCount);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Deletes every invoice of an order held by the terminal and stages a DELETE sync record
        /// for each. First, the last card transaction found across the invoices' payments, in load
        /// order, has its payment and invoice links cleared. That row then no longer points at the
        /// invoices being removed.
        /// </summary>
        public CommonResponse VoidInvoice(string terminalID, string orderID)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == orderID);
                    if (dbTerminal == null)
                        return Alert("Order must be owned before updating");

                    var invList = _dbContext.TableInvoice.Include(o => o.PaymentList).ThenInclude(x => x.CreditCardTransactions).Where(o => o.OrderID == orderID).ToList();

                    // With no invoices, nothing is written and the transaction is not committed,
                    // yet Success is still returned.
                    if (invList.Count() > 0)
                    {
                        var ccTran = invList
                            .SelectMany(x => x.PaymentList)
                            .Where(x => x.CreditCardTransactions.Count() > 0)
                            .SelectMany(x => x.CreditCardTransactions).LastOrDefault();

                        if (ccTran != null)
                        {
                            ccTran.PaymentId = null;
                            ccTran.InvoiceId = null;
                        }

                        // Saved on its own, so the unlinking reaches the database before the
                        // invoices are removed.
                        _dbContext.SaveChanges();

                        foreach (var x in invList)
                        {
                            CreateSyncRecord(x.ID, "INVOICE", "DELETE");
                        }
                        _dbContext.RemoveRange(invList);
                        _dbContext.SaveChanges();
                        dbTran.Commit();
                    }

                    return Success();
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Applies a new payment's amounts to its invoice and order. The mapper is added to the
        /// context before the invoice is loaded, so the lookup by its ID below can find it among
        /// the invoice's payments. Any Alert return leaves the transaction uncommitted, and this
        /// call saves nothing.
        /// </summary>
        public CommonResponse AddPayment(string terminalID, string invoiceID, MapperInvoice_PaymentType paymentMapper)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    _dbContext.Add(paymentMapper);

                    var invoice = _dbContext.TableInvoice.Include(o => o.PaymentList).ThenInclude(x => x.CreditCardTransactions).Where(o => o.ID == invoiceID).SingleOrDefault();
                    if (invoice == null)
                        return Alert("Invoice not found!");

                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == invoice.OrderID);
                    if (dbTerminal == null)
                        return Alert("Order must be owned before updating");

                    var payment = invoice.PaymentList.Where(o => o.ID == paymentMapper.ID).SingleOrDefault();

                    if (payment == null)
                        return Alert("Payment not found!");

                    // The payment's first card transaction, if any, is marked for update together
                    // with the invoice.
                    if (payment.CreditCardTransactions.Count() > 0)
                    {
                        var tran = payment.CreditCardTransactions.First();
                        _dbContext.Update(tran);
                    }

                    // TotalAmt grows by the smaller of OrderAmt and PaidAmt. A payment with
                    // OrderAmt 30 and PaidAmt 50 adds 50 to PaidAmt but only 30 to TotalAmt, and
                    // its tips add to TipsAmt only.
                    invoice.PaidAmt += paymentMapper.PaidAmt;
                    invoice.TipsAmt += paymentMapper.TipsAmt;
                    invoice.TotalAmt += Math.Min(paymentMapper.OrderAmt, paymentMapper.PaidAmt);
                    // Set so the invoice counts as needing a reprint until IncrementInvoicePrint
                    // clears it.
                    invoice.IsReprint = true;
                    _dbContext.Update(invoice);

                    CreateSyncRecord(invoiceID, "INVOICE", "UPDATE");

                    var order = _dbContext.TableOrder.Where(o => o.ID == invoice.OrderID).SingleOrDefault();

                    if (order == null)
                        return Alert("Order not found!");

                    // The order gets the same three increments as its invoice, so the two stay in
                    // step.
                    order.TipsAmt += paymentMapper.TipsAmt;
                    order.PaidAmt += paymentMapper.PaidAmt;
                    order.TotalAmt += Math.Min(paymentMapper.OrderAmt, paymentMapper.PaidAmt);
                    _dbContext.Update(order);

                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");

                    _dbContext.SaveChanges();
                    dbTran.Commit();

                    return Success();
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Replaces a stored payment's amounts with the incoming ones. It applies the differences
        /// to the card transaction, the invoice and the order, then copies or removes the payment
        /// itself. A card transaction that is already batch-closed blocks the whole update.
        /// </summary>
        public CommonResponse UpdatePayment(string terminalID, string invoiceID, MapperInvoice_PaymentType paymentMapper)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invoice = _dbContext.TableInvoice.Include(o => o.PaymentList).ThenInclude(x => x.CreditCardTransactions).Where(o => o.ID == invoiceID).SingleOrDefault();
                    if (invoice == null)
                        return Alert("Invoice not found!");

                    var dbTerminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == invoice.OrderID);
                    if (dbTerminal == null)
                        return Alert("Order must be owned before updating");

                    var payment = invoice.PaymentList.Where(o => o.ID == paymentMapper.ID).SingleOrDefault();

                    if (payment == null)
                        return Alert("Payment not found!");

                    if (payment.CreditCardTransactions.Count() > 0)
                    {
                        var ccTran = payment.CreditCardTransactions.First();
                        // The card transaction is read again with an open-batch filter, so a
                        // closed one comes back null and is refused.
                        var tran = _dbContext.TableCreditCardTransaction.SingleOrDefault(x => x.IsBatchClosed == false && x.Id == ccTran.Id);
                        if (tran == null || tran.IsBatchClosed == true)
                            return Alert("Cannot update closed credit transaction!");

                        // With stored tips of 2 and new tips of 5, the card transaction's tip
                        // rises by 3 and its total is recomputed as sale plus tip plus tax.
                        tran.TipAmount += paymentMapper.TipsAmt - payment.TipsAmt;
                        tran.TotalAmount = tran.SaleAmount + tran.TipAmount + tran.TaxAmount;
                        _dbContext.Update(tran);
                    }

                    // PaidAmt moves by the paid difference, while TotalAmt moves only by the tip
                    // difference. For example, paid going from 20 to 25 and tips from 2 to 5 give
                    // PaidAmt +5, TipsAmt +3 and TotalAmt +3.
                    invoice.PaidAmt += paymentMapper.PaidAmt - payment.PaidAmt;
                    invoice.TipsAmt += paymentMapper.TipsAmt - payment.TipsAmt;
                    invoice.TotalAmt += (paymentMapper.TipsAmt - payment.TipsAmt);
                    invoice.IsReprint = true;
                    _dbContext.Update(invoice);

                    CreateSyncRecord(invoice.ID, "INVOICE", "UPDATE");

                    var order = _dbContext.TableOrder.Where(o => o.ID == invoice.OrderID).SingleOrDefault();

                    if (order == null)
                        return Alert("Order not found!");

                    // The order takes the same three differences as the invoice.
                    order.TipsAmt += paymentMapper.TipsAmt - payment.TipsAmt;
                    order.PaidAmt += paymentMapper.PaidAmt - payment.PaidAmt;
                    order.TotalAmt += paymentMapper.TipsAmt - payment.TipsAmt;
                    _dbContext.Update(order);

                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");

                    // This has to come after every delta above, which read the old amounts from
                    // payment. A PaidAmt of zero or below removes the payment instead, and the
                    // deltas have already taken its old amounts off the totals.
                    if (paymentMapper.PaidAmt > 0)
                        _dbContext.Entry(payment).CurrentValues.SetValues(paymentMapper);
                    else
                        //remove payment without Paid Amount
                        invoice.PaymentList.Remove(payment);

                    _dbContext.SaveChanges();
                    dbTran.Commit();

                    return Success();
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Returns one invoice untracked, or null. Lines with a Qty below 1 are removed from the
        /// returned copy only, and missing staff, menu item, category and sales-category names are
        /// filled from lookup tables.
        /// </summary>
        public Invoice GetInvoice(string invoiceID)
        {
            var invoice = _dbContext.TableInvoice
                .Include(i => i.DetailsList)
                .ThenInclude(details => details.PromotionList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.VariantList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.ModifierList)
                .ThenInclude(m => m.SpecialRequestList)

                .Include(i => i.DetailsList)
                .ThenInclude(d => d.SpecialRequestList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.TaxList)

                .Include(i => i.DetailsList)
                .ThenInclude(details => details.DiscountList)

                .Include(i => i.TaxList)
                .Include(i => i.DiscountList)
                .Include(i => i.SurchargeList)
                .Include(i => i.PaymentList)
                .ThenInclude(payment => payment.CreditCardTransactions)
                .AsNoTracking()
                .SingleOrDefault(x => x.ID == invoiceID);

            if (invoice != null)
            {
                invoice.DetailsList.RemoveAll(x => x.Qty < 1);
                // Each lookup table is loaded whole, once per call, and matched in memory. A
                // missing match leaves the name null.
                var staffList = _dbContext.TableStaff.AsNoTracking().ToList();
                if (invoice.CreatedBy > 0 && string.IsNullOrEmpty(invoice.CreatedByName))
                    invoice.CreatedByName = staffList.SingleOrDefault(x => x.ID == invoice.CreatedBy)?.NickName;
                if (invoice.OrderBy > 0 && string.IsNullOrEmpty(invoice.OrderByName))
                    invoice.OrderByName = staffList.SingleOrDefault(x => x.ID == invoice.OrderBy)?.NickName;

                var menuItemList = _dbContext.TableMenuItem
                    .Include(x => x.NameList)
                    .AsNoTracking()
                    .ToList();
                var menuCategoryList = _dbContext.TableMenuCategory
                    .Include(x => x.NameList)
                    .AsNoTracking()
                    .ToList();
                var salesCategoryList = _dbContext.TableSalesCategory
                    .AsNoTracking()
                    .ToList();
                foreach (var detail in invoice.DetailsList)
                {
                    if (string.IsNullOrEmpty(detail.MenuItemName))
                        detail.MenuItemName = menuItemList.SingleOrDefault(x => x.ID == detail.MenuItemID)?.GetName();
                    if (string.IsNullOrEmpty(detail.MenuCategoryName))
                        detail.MenuCategoryName = menuCategoryList.SingleOrDefault(x => x.ID == detail.MenuCategoryId)?.GetName();
                    if (string.IsNullOrEmpty(detail.SalesCategoryName))
                        detail.SalesCategoryName = salesCategoryList.SingleOrDefault(x => x.ID == detail.SalesCategoryId)?.Name;
                }
            }
            
            return invoice;
        }

        /// <summary>
        /// Processes up to SqlSchedulerJob.BATCH_SIZE invoices whose LastModified is at or before
        /// new DateTime(), the minimum DateTime value. Each is marked modified and given a CREATE
        /// sync record, with one save per invoice. Any failure rolls the whole batch back.
        /// </summary>
        public void MarkOldDataForSync()
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invs = _dbContext.TableInvoice.Where(x => x.LastModified <= new DateTime()).Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    foreach (var inv in invs)
                    {
                        _dbContext.Update(inv);
                        CreateSyncRecord(inv.ID, "INVOICE", "CREATE");
                        _dbContext.SaveChanges();
                    }
                    dbTran.Commit();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("MarkOldInvoiceForSync", e);
                    dbTran.Rollback();
                }
            }
        }

        /// <summary>
        /// Deletes up to SqlSchedulerJob.BATCH_SIZE invoices whose LastModified is set, meaning not
        /// the minimum DateTime value, and older than oldestDate minus Globals.MySQLTimeToLive
        /// days. With a TTL of 30, the cutoff is 30 days before oldestDate. No sync records are
        /// staged for these deletions, and any failure rolls the batch back.
        /// </summary>
        public void DeleteExpiredData(DateTime oldestDate)
        {
            using (var dbTran = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invs = _dbContext.TableInvoice.Where(x => x.LastModified != new DateTime()
                        && x.LastModified < oldestDate.AddDays(-1*Globals.MySQLTimeToLive)).Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    _dbContext.RemoveRange(invs);
                    _dbContext.SaveChanges();
                    dbTran.Commit();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("DeleteExpiredDataInvoice", e);
                    dbTran.Rollback();
                }
            }
        }
    }
}
