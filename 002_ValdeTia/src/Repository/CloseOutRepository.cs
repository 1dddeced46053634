/*
 * Builds end-of-period close-out reports for a branch and records when the last close-out ran.
 * CloseOut takes the stored last close-out time as the window start. It asks GetCloseOutSummary
 * for one summary per terminal plus one for all terminals, and queues each as a history record
 * through CreateSyncData. It then moves the stored time to the requested end and commits.
 * GetCloseOutSummary loads the window's data once, narrowed by optional staff and terminal, and
 * folds it into many report sections. HasCloseOut tells whether anything happened in a window.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    /// <summary>
    /// Queries go through _dbContext, while Success, Error, CreateSyncData and
    /// CREATE_CLOSE_OUT_HISTORY come from EntityBaseRepository rather than being declared here.
    /// </summary>
    public class CloseOutRepository : EntityBaseRepository, ICloseOutRepository
    {
        /// <summary>
        /// The same context instance given to the base constructor, kept so this class can reach
        /// its tables and Database.BeginTransaction directly.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;

        public CloseOutRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Wraps the stored close-out time in a CommonResponse. Only the first row of
        /// TableCloseOutTime is read; with no row the start falls back to the current local time
        /// minus thirty days. Errors are logged and returned through Error rather than thrown.
        /// </summary>
        public CommonResponse GetLastCloseOutTimeCommon()
        {
            try
            {
                var closeout = _dbContext.TableCloseOutTime.FirstOrDefault();
                var start = closeout != null ? closeout.LastCloseOutTime : DateTime.Now.AddDays(-30);

                return Success(start, "");
            }
            catch (Exception ex)
            {
                ApiService._log.Error($"Failed to fetch last closeout time", ex);
                return Error(ex);
            }
        }


        /// <summary>
        /// Same lookup as GetLastCloseOutTime, but returns the bare time. On a database error it
        /// logs and rethrows, so no close-out runs over a window that was not read.
        /// </summary>
        public DateTime GetLastCloseOutTime()
        {
            try
            {
                // The using block disposes this transaction before the method returns. That lets
                // CloseOut open its own transaction on the same context right afterward, since EF
                // Core does not allow two to be active on one context at once.
                using (var transaction = _dbContext.Database.BeginTransaction())
                {
                    var closeout = _dbContext.TableCloseOutTime.FirstOrDefault();
                    return closeout != null ? closeout.LastCloseOutTime : DateTime.Now.AddDays(-30);
                }
            }
            catch (Exception ex)
            {
                ApiService._log.Error($"Failed to fetch last closeout time", ex);
                throw;
            }

        }


        /// <summary>
        /// The window runs from the stored last close-out time to para.To, and no summary is
        /// narrowed by staff. With an empty TableTerminal only the all-terminal summary is
        /// produced. GetLastCloseOutTime is called outside the try block, so a failure to read the
        /// start time leaves this method as an exception rather than an error response.
        /// </summary>
        public CommonResponse CloseOut(CloseOutParams para)
        {
            var start = GetLastCloseOutTime();

            // The transaction ties the queued histories to the close-out time update. When an
            // exception is caught, it is disposed without Commit. The stored time then keeps its
            // old value, and the next close-out starts from the same point.
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // AsNoTracking keeps these terminal rows out of the change tracker, so
                    // SaveChanges never writes them back.
                    var terminals = _dbContext.TableTerminal.AsNoTracking().ToList();
                    foreach (var terminal in terminals)
                    {
                        // Each terminal summary keeps rows whose Terminal, or PosName for card
                        // transactions, equals terminal.Name. Per-terminal histories are queued
                        // before the all-terminal one, in the order TableTerminal returns them.
                        var summary1 = GetCloseOutSummary(para.BranchID, start, para.To, para.CloseOutBy, null, terminal.Name);
                        var closeout1 = summary1.Data as CloseOut;
                        // If the summary call failed, Data is not a CloseOut and the cast yields
                        // null. The error is then returned and nothing queued here is committed.
                        if (closeout1 == null) return summary1;
                        CreateSyncData(CREATE_CLOSE_OUT_HISTORY, new CloseOutHistory(para.BranchID, closeout1, para.To, para.CloseOutBy, terminal.Name));
                    }
                    var summaryAll = GetCloseOutSummary(para.BranchID, start, para.To, para.CloseOutBy, null, null);
                    var closeout = summaryAll.Data as CloseOut;
                    if (closeout == null) return summaryAll;
                    // The all-terminal history passes an empty string as its terminal, while each
                    // per-terminal one passes terminal.Name.
                    CreateSyncData(CREATE_CLOSE_OUT_HISTORY, new CloseOutHistory(para.BranchID, closeout, para.To, para.CloseOutBy, ""));

                    // A single close-out time row is kept: the first row is updated if present,
                    // otherwise one is added. Setting it to para.To makes the next close-out's
                    // window start where this one ended.
                    var model = _dbContext.TableCloseOutTime.FirstOrDefault();
                    if(model == null)
                    {
                        model = new CloseOutTime
                        {
                            LastCloseOutTime = para.To,
                        };
                        _dbContext.Add(model);
                    }
                    else
                    {
                        model.LastCloseOutTime = para.To;
                    }

                    // SaveChanges must run before Commit so the update or insert is written inside
                    // the transaction; Commit alone does not flush tracked changes.
                    _dbContext.SaveChanges();
                    transaction.Commit();
                    return Success(null, "");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error($"Failed to do Closeout", ex);
                    return Error(ex);
                }
            }

        }

        /// <summary>
        /// Turns an order type number into its report label. Type 5 depends on hasTable: (5, true)
        /// gives "Dinein" and (5, false) gives "Stay". Any value outside 1 to 5, such as (9, true),
        /// gives "All".
        /// </summary>
        private string GetOrderTypeName(int type, bool hasTable)
        {
            switch (type)
            {
                case 1:
                    return "Delivery";
                case 2:
                    return "Pickup";
                case 3:
                    return "Togo";
                case 4:
                    return "Bar";
                case 5:
                    return hasTable ? "Dinein" : "Stay";
                default:
                    return "All";
            }
        }

        /// <summary>
        /// Computes every section of a close-out report for one branch over the window from start
        /// to end, with both ends inclusive. staffId, when set, and terminal, when not empty,
        /// narrow each source query before it runs. All sources are read up front, and every
        /// section is then derived in memory. Any exception, including one from a First or Single
        /// lookup on reference data, is logged and returned through Error.
        /// </summary>
        public CommonResponse GetCloseOutSummary(string branchID, DateTime start, DateTime end, string closeout_by, int? staffId, string terminal)
        {
            // startTime measures the whole run. lastLogTime is reset after every section, so each
            // debug line reports only that section's elapsed milliseconds.
            var startTime = DateTime.Now;
            var lastLogTime = DateTime.Now;

            ApiService._log.Debug("Closeout calculation start");
            try
            {
                // inclusiveTax is nullable: with no tax row it stays null and is passed on as
                // null. The tip settings use First, so a missing tips row throws and the whole
                // report becomes an error response.
                var inclusiveTax = _dbContext.TableTax.AsNoTracking().FirstOrDefault()?.InclusiveTax;
                var creditCardTipRate = _dbContext.TableTipsSetting.AsNoTracking().First().CreditCardTipRate;

                // payoutTypes stays a query rather than a list, so each SingleOrDefault on it in
                // the payout section runs its own database query.
                var payoutTypes = _dbContext.TablePayoutCategory.AsNoTracking();
                // IgnoreQueryFilters on categories, sales categories and staff turns off the
                // context's global filters, so names can still resolve for rows those filters
                // would exclude.
                var categoryGroups = _dbContext.TableMenuCategory
                    .AsNoTracking()
                    .Include(m => m.NameList)
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID)
                    .ToList();
                var salesCategory = _dbContext.TableSalesCategory.AsNoTracking()
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID)
                    .ToList();
                var staffs = _dbContext.TableStaff.AsNoTracking()
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID)
                    .ToList();
                // Menu items are loaded with their name lists and no branch filter. They are later
                // matched by ID for deleted dishes and cake orders.
                var menuItems = _dbContext.TableMenuItem
                    .AsNoTracking()
                    .Include(m => m.NameList)
                    .ToList();
                // Single throws when the branch ID matches no row or more than one, which turns
                // the whole report into an error response.
                var branch = _dbContext.TableBranch.AsNoTracking().Single(o => o.ID == branchID);


                // Orders are picked by check-in time and the Order.ActiveOO filter, and invoices
                // by invoice time, leaving out voided ones. Both stay IQueryable, so the staff and
                // terminal filters below are added to the SQL rather than applied in memory.
                var orders = _dbContext.TableOrder
                    .AsNoTracking()
                    .Include(o => o.DetailsList)
                    .Include(o => o.VoidReason)
                    .Where(o => o.BranchID == branchID && o.CheckInTime >= start && o.CheckInTime <= end)
                    .Where(Order.ActiveOO)
                    .AsQueryable();
                var invoices = _dbContext.TableInvoice
                    .AsNoTracking()
                    .Include(o => o.OrderType)
                    .Include(o => o.SurchargeList)
                    .Include(o => o.DetailsList)
                        .ThenInclude(d => d.PromotionList)
                    .Include(o => o.DetailsList)
                        .ThenInclude(d => d.DiscountList)
                    .Include(o => o.DetailsList)
                        .ThenInclude(d => d.TaxList)
                    .Include(o => o.DiscountList)
                    .Include(o => o.PaymentList)
                        .ThenInclude(mapper => mapper.CreditCardTransactions)
                    .Include(o => o.TaxList)
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID && o.InvoiceTime >= start && o.InvoiceTime <= end && o.Status != Invoice.VOIDED)
                    .AsQueryable();
                // Cake invoices match when either their close time or their invoice time falls in
                // the window. Status is not filtered here; the two cake sections later keep only
                // deposit and paid invoices.
                var cakeOrders = _dbContext.TableInvoice
                    .AsNoTracking()
                    .Include(o => o.DetailsList)
                    .Include(o => o.PaymentList)
                    .Include(o => o.SurchargeList)
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID && o.IsCakeOrder &&
                        ((o.CloseTime >= start && o.CloseTime <= end) ||
                        (o.InvoiceTime >= start && o.InvoiceTime <= end)))
                    .AsQueryable();
                // Deleted payouts are dropped by the explicit IsDeleted check. IgnoreQueryFilters
                // means no global filter is relied on for that.
                var payouts = _dbContext.TablePayout.Where(o => o.BranchID == branchID && !o.IsDeleted && o.PayoutTime >= start
                    && o.PayoutTime <= end).AsNoTracking().IgnoreQueryFilters().AsQueryable();
                var cardInvoices = _dbContext.TableCardInvoice
                    .AsNoTracking()
                    .Include(o=>o.PaymentList)
                    .Include(o=>o.DetailsList)
                    .IgnoreQueryFilters()
                    .Where(o => o.BranchID == branchID && o.InvoiceTime >= start && o.InvoiceTime <= end)
                    .AsQueryable();

                // Card transactions are selected by transaction time and StatusID 4 only. Their
                // total becomes certificateSaleAmount and, negated, the card refund figure.
                var creditCardTransactions = _dbContext.TableCreditCardTransaction
                    .AsNoTracking()
                    .Where(o => o.TransactionTime >= start && o.TransactionTime <= end && o.StatusID == 4)
                    .IgnoreQueryFilters()
                    .AsQueryable();
                // Each source has its own staff column: CreatedBy for orders, invoices and cake
                // orders, PayoutBy for payouts, AddedBy for card invoices and StaffId for card
                // transactions.
                if (staffId != null)
                {
                    orders = orders.Where(o => o.CreatedBy == staffId);
                    invoices = invoices.Where(o => o.CreatedBy == staffId);
                    cakeOrders = cakeOrders.Where(o => o.CreatedBy == staffId);
                    payouts = payouts.Where(o => o.PayoutBy == staffId);
                    cardInvoices = cardInvoices.Where(o => o.AddedBy == staffId);
                    creditCardTransactions = creditCardTransactions.Where(o => o.StaffId == staffId);
                }

                // The terminal works the same way: Terminal for most sources and PosName for card
                // transactions. A null or empty terminal applies no filter, which is how the
                // all-terminal summary is requested.
                if (!string.IsNullOrEmpty(terminal))
                {
                    orders = orders.Where(o => o.Terminal == terminal);
                    invoices = invoices.Where(o => o.Terminal == terminal);
                    cakeOrders = cakeOrders.Where(o => o.Terminal == terminal);
                    payouts = payouts.Where(o => o.Terminal == terminal);
                    cardInvoices = cardInvoices.Where(o => o.Terminal == terminal);
                    creditCardTransactions = creditCardTransactions.Where(o => o.PosName == terminal);
                }


                // The queries execute here. Invoices with PaidAmt of zero or less are dropped, so
                // every section built from invoicelist skips them. orderlist keeps every active
                // order for the unpaid, void and combined sections.
                var orderlist = orders.ToList();
                var invoicelist = invoices.Where(o=>o.PaidAmt>0).ToList();
                var cakelist = cakeOrders.ToList();

                var payoutlist = payouts.ToList();
                var cardInvoicesList = cardInvoices.ToList();

                ApiService._log.Debug($"Load data complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // The Sum runs as a database aggregate on the filtered query.
                var certificateSaleAmount = creditCardTransactions.Sum(x => x.TotalAmount);

                // The overall summary receives the paid invoices and card invoices. It also gets
                // the payout total across all payment types, the card transaction total and the
                // tax mode. Its DeliveryFee is reused by the delivery order summary further down.
                var closeOutSummary = new CloseOutSummary(
                    invoicelist,
                    cardInvoicesList,
                    payoutlist.Sum(x => x.Amount),
                    certificateSaleAmount,
                    inclusiveTax
                );

                ApiService._log.Debug($"Summary report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Cash figures come from three sources: non-voided cash payments on paid invoices,
                // and payouts made in cash. The third is cash paid on non-void card invoices,
                // summed separately for invoices having a detail of card type 1, 2 or 3. A card
                // invoice with type 1 and type 3 details and a 40 cash payment adds 40 to both the
                // first and third sums.
                var cashPaymentSummary = new CashPaymentSummary(
                    invoicelist
                        .Where(o => o.PaymentList.Any(p => p.PaymentTypeID == PaymentType.CASH))
                        .SelectMany(o => o.PaymentList)
                        .Where(p => (p.PaymentTypeID == PaymentType.CASH) && !p.IsVoided)
                        .ToList(),
                    payoutlist
                        .Where(o => o.PaymentTypeID == PaymentType.CASH)
                        .Sum(o => o.Amount),
                    cardInvoicesList
                        .Where(o => !o.IsVoid &&
                                    o.DetailsList.Any(d => d.CardType == 1)
                                    )
                        .SelectMany(o => o.PaymentList)
                        .Where(o => o.PaymentTypeID == PaymentType.CASH)
                        .Sum(o=>o.Amt),
                    cardInvoicesList
                        .Where(o => !o.IsVoid && o.DetailsList.Any(d => d.CardType == 2))
                        .SelectMany(o => o.PaymentList)
                        .Where(o => o.PaymentTypeID == PaymentType.CASH)
                        .Sum(o => o.Amt),
                    cardInvoicesList
                        .Where(o => !o.IsVoid && o.DetailsList.Any(d => d.CardType == 3))
                        .SelectMany(o => o.PaymentList)
                        .Where(o => o.PaymentTypeID == PaymentType.CASH)
                        .Sum(o => o.Amt)
                );


                ApiService._log.Debug($"Cash report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Credit card payments without any transaction record are listed only when their
                // invoice is an online or QR order. Payments with records are grouped by the card
                // type of the last record in each payment's list.
                var onlineOrderList = invoicelist.Where(x=>x.IsOnlineOrder)
                    .SelectMany(o => o.PaymentList)
                    .Where(p => p.PaymentTypeID == PaymentType.CREDIT_CARD && !p.IsVoided && p.CreditCardTransactions.Count < 1)
                    .ToList();
                var qrOrderList = invoicelist.Where(x => x.IsQROrder)
                    .SelectMany(o => o.PaymentList)
                    .Where(p => p.PaymentTypeID == PaymentType.CREDIT_CARD && !p.IsVoided && p.CreditCardTransactions.Count < 1)
                    .ToList();
                var creditCardGroups = invoicelist
                    .SelectMany(o => o.PaymentList)
                    .Where(p => p.PaymentTypeID == PaymentType.CREDIT_CARD && !p.IsVoided && p.CreditCardTransactions.Count > 0)
                    .GroupBy(p=> p.CreditCardTransactions.Last().CardType)
                    .ToList();

                // Each card type group becomes one detail. The online and QR lists are added as
                // their own details only when non-empty, so a report without them shows no such
                // line.
                var ccPaymentSummary = new CreditCardPaymentSummary();
                creditCardGroups.ForEach(group =>
                {
                    ccPaymentSummary.Details.Add(new CreditCardPaymentDetail(group.Key, group.ToList()));
                });

                if (onlineOrderList.Count > 0)
                {
                    ccPaymentSummary.OnlineDetails.Add(new CreditCardPaymentDetail("Online Order Payments", onlineOrderList));
                }

                if (qrOrderList.Count > 0)
                {
                    ccPaymentSummary.OnlineDetails.Add(new CreditCardPaymentDetail("QR Order Payments", qrOrderList));
                }

                // The card transaction total appears negated as the refund, so transactions
                // summing to 120 give -120. GiftCardCC adds credit card payments on non-void card
                // invoices that have a card type 1 detail.
                ccPaymentSummary.TotalRefund = certificateSaleAmount * (-1);
                ccPaymentSummary.GiftCardCC = cardInvoicesList
                    .Where(o => !o.IsVoid && o.DetailsList.Any(d => d.CardType == 1))
                    .SelectMany(o=>o.PaymentList)
                    .Where(o=>o.PaymentTypeID==PaymentType.CREDIT_CARD)
                    .Sum(o=>o.Amt);

                ApiService._log.Debug($"Credit report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Custom payments are grouped by CustomName, so payments sharing a name merge into
                // one detail.
                var customPaymentGroups = invoicelist.SelectMany(o => o.PaymentList)
                    .Where(o => o.PaymentTypeID == PaymentType.CUSTOM)
                    .GroupBy(x => x.CustomName);
                var customPaymentSummary = new OrderSummary(string.Empty);
                foreach (var group in customPaymentGroups)
                {
                    customPaymentSummary.Details.Add(new OrderSummaryDetail(group.Key, group.ToList()));
                }

                ApiService._log.Debug($"Custom(Account) report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Every payment type other than custom, cash and credit card lands here, grouped
                // by PaymentName.
                var otherPaymentGroups = invoicelist.SelectMany(o => o.PaymentList)
                    .Where(o => o.PaymentTypeID != PaymentType.CUSTOM
                        && o.PaymentTypeID != PaymentType.CASH
                        && o.PaymentTypeID != PaymentType.CREDIT_CARD)
                    .GroupBy(x => x.PaymentName);
                var otherPaymentSummary = new OrderSummary(string.Empty);
                foreach (var group in otherPaymentGroups)
                {
                    otherPaymentSummary.Details.Add(new OrderSummaryDetail(group.Key, group.ToList()));
                }

                ApiService._log.Debug($"Other payments report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // The three card purchase summaries share one shape. Non-void card invoices with a
                // detail of the given card type contribute all their payments, grouped by
                // PaymentName. Each group is reported as name, summed Amt and count.
                var giftCardPurchaseSummary = new PaymentSummary("Gift Card Purchases");
                var giftCardPaymentGroups = cardInvoicesList
                    .Where(x => !x.IsVoid && x.HasCardType(1))
                    .SelectMany(o => o.PaymentList)
                    .GroupBy(x => x.PaymentName);
                foreach (var group in giftCardPaymentGroups)
                {
                    giftCardPurchaseSummary.Details.Add(
                        new BasicSummary(group.Key, group.Sum(o => o.Amt), group.Count())
                    );
                }

                ApiService._log.Debug($"Gift Card report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Card type 2 invoices feed the certificate summary, built the same way.
                var certificatePurchaseSummary = new PaymentSummary("Certificate Purchases");
                var certificatePaymentGroups = cardInvoicesList
                    .Where(x => !x.IsVoid && x.HasCardType(2))
                    .SelectMany(o => o.PaymentList)
                    .GroupBy(x => x.PaymentName);
                foreach (var group in certificatePaymentGroups)
                {
                    certificatePurchaseSummary.Details.Add(
                        new BasicSummary(group.Key, group.Sum(o => o.Amt), group.Count())
                    );
                }

                ApiService._log.Debug($"Certificate report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Card type 3 invoices feed the membership reload summary, built the same way.
                var membershipPurchaseSummary = new PaymentSummary("Membership Reloads");
                var membershipPaymentGroups = cardInvoicesList
                    .Where(x => !x.IsVoid && x.HasCardType(3))
                    .SelectMany(o => o.PaymentList)
                    .GroupBy(x => x.PaymentName);
                foreach (var group in membershipPaymentGroups)
                {
                    membershipPurchaseSummary.Details.Add(
                        new BasicSummary(group.Key, group.Sum(o => o.Amt), group.Count())
                    );
                }

                ApiService._log.Debug($"Membership report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;



                // Food sales use paid orders only and group their details by menu category. The
                // label is the category name with LanguageID 1; Single throws if that name is
                // missing or repeated, failing the report. An ID not found among this branch's
                // categories is labelled "Category". Details with Qty of zero or less are left out
                // of a group's list, but the group still adds a detail.
                var foodSales = new FoodSales();
                orderlist.Where(x => x.OrderStatus == Order.PAID)
                    .SelectMany(o => o.DetailsList)
                    .GroupBy(d => d.MenuCategoryId)
                    .ToList()
                    .ForEach(group =>
                        {
                            var category = categoryGroups.SingleOrDefault(o => o.ID == group.Key);
                            foodSales.Details.Add(new FoodSaleDetail(category == null ? "Category" : category.NameList.Single(n => n.LanguageID == 1).LocalName, group.Where(x => x.Qty > 0).ToList(), inclusiveTax));
                        });

                ApiService._log.Debug($"Food sales report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Same grouping by sales category, with "Default" for an ID not found among this
                // branch's sales categories.
                var salesCat = new FoodSales();
                orderlist.Where(x => x.OrderStatus == Order.PAID)
                    .SelectMany(o => o.DetailsList)
                    .GroupBy(d => d.SalesCategoryId)
                    .ToList()
                    .ForEach(group =>
                    {
                        var category = salesCategory.SingleOrDefault(o => o.ID == group.Key);
                        var summary = new FoodSaleDetail(category == null ? "Default" : category.Name, group.Where(x => x.Qty > 0).ToList(), inclusiveTax);
                        salesCat.Details.Add(summary);
                    });

                ApiService._log.Debug($"Sales category report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Surcharges on paid invoices are grouped by name, each line carrying the summed
                // amount and the number of surcharges.
                var surcharge = new PaymentSummary(string.Empty);
                invoicelist.SelectMany(o => o.SurchargeList)
                    .GroupBy(d => d.Name)
                    .ToList()
                    .ForEach(group =>
                    {
                        surcharge.Details.Add(
                            new BasicSummary(group.Key, group.Sum(x => x.Amt), group.Count())
                        );
                    });
                ApiService._log.Debug($"Surcharge report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // One order summary is built per order type. Its table flag comes from the first
                // invoice in the group, so a type 5 group is labelled Dinein or Stay by that
                // invoice alone. Payments are grouped by payment type: type 8 is split into one
                // detail per CustomName, and every other type gets one detail named by
                // PaymentType.GetName.
                var orderSummaries = new List<OrderSummary>();
                invoicelist.GroupBy(o => o.OrderTypeID)
                    .ToList()
                    .ForEach(group =>
                    {
                        OrderSummary orderSummary = new OrderSummary(GetOrderTypeName(group.Key,
                            !string.IsNullOrEmpty(group.First().TableID)));

                        group.SelectMany(o => o.PaymentList)
                            .GroupBy(p => p.PaymentTypeID)
                            .ToList()
                            .ForEach(pg =>
                            {
                                if (pg.Key == 8)
                                {
                                    foreach (var otherPayment in pg.ToList().GroupBy(x => x.CustomName))
                                    {
                                        orderSummary.Details.Add(
                                            new OrderSummaryDetail(otherPayment.Key, otherPayment.ToList())
                                        );
                                    }
                                }
                                else
                                {
                                    orderSummary.Details.Add(
                                        new OrderSummaryDetail(PaymentType.GetName(pg.Key, pg.ToList()), pg.ToList())
                                    );
                                }
                            });


                        // For delivery, type 1, the overall delivery fee is put on the first
                        // payment detail only, so it appears once. Delivery invoices paid by cash
                        // and by card give two details, and only the first carries the fee.
                        if (group.Key == 1 && orderSummary.Details.Count() > 0)
                        {
                            orderSummary.Details.First().DeliveryFee = closeOutSummary.DeliveryFee;
                        }



                        orderSummaries.Add(orderSummary);
                        // The log label passes false for the table flag, so a type 5 group always
                        // logs as Stay whatever its report label.
                        ApiService._log.Debug($"{GetOrderTypeName(group.Key, false)} report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                        lastLogTime = DateTime.Now;
                    });

                // Deleted dishes are details with status 3 or 4 from every loaded order, whatever
                // the order's own status. Single finds the owning order for its number; the owner
                // is always present because each detail came from orderlist. The menu item may be
                // null when its ID is unknown.
                var deletedDishList = orderlist.SelectMany(o => o.DetailsList)
                    .Where(d => d.Status == 3 || d.Status == 4)
                    .ToList();

                var deletedDishSummaries = new List<RetiredSummary>();
                deletedDishList.ForEach(d =>
                {
                    var order = orderlist.Single(o => o.ID == d.OrderID);
                    deletedDishSummaries.Add(new RetiredSummary(order.OrderNum, d, menuItems.FirstOrDefault(x => x.ID == d.MenuItemID)));
                });

                ApiService._log.Debug($"Deleted report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Discounts are flattened into one entry per discount. Order discounts carry the
                // invoice subtotal, while item discounts and promotions carry the item subtotal.
                // An invoice with one order discount and one item holding two promotions yields
                // three entries.
                var discounts = new List<DiscountCloseOutDetail>();

                foreach (var invoice in invoicelist)
                {
                    var discountList = invoice.DiscountList.ToList();
                    var items = invoice.DetailsList;

                    foreach (var discount in discountList)
                    {
                        discounts.Add(new DiscountCloseOutDetail("Order Discount", invoice.InvoiceNum, invoice.SubTotalAmt, discount.Amt));
                    }

                    foreach (var item in items)
                    {
                        foreach (var discount in item.DiscountList)
                        {
                            discounts.Add(new DiscountCloseOutDetail("Item Discount", invoice.InvoiceNum, item.SubtotalAmt, discount.Amt));
                        }

                        foreach (var promotion in item.PromotionList)
                        {
                            discounts.Add(new DiscountCloseOutDetail("Promotion", invoice.InvoiceNum, item.SubtotalAmt, promotion.Amt));
                        }

                    }
                }

                ApiService._log.Debug($"Discount report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Unpaid orders are open or partially voided orders with SeqNum above zero. Each
                // line shows the total and the balance, so a total of 50 with 20 paid shows 30. A
                // staff ID with no match leaves the name empty, and SingleOrDefault throws if two
                // staff rows share an ID.
                var unpaidOrders = orderlist.Where(o =>
                    (o.OrderStatus == Order.OPEN || o.OrderStatus == Order.PARTIAL_VOID) && o.SeqNum > 0).ToList();
                var unpaidOrderSummary = new UnpaidSummary();
                unpaidOrders.ForEach(order =>
                {
                    var staff = staffs.SingleOrDefault(o => o.ID == order.CreatedBy);
                    var staffname = staff != null ? staff.NickName : "";
                    unpaidOrderSummary.Details.Add(
                        new UnpaidSummaryDetail(order.OrderNum, staffname, order.TotalAmt, order.TotalAmt - order.PaidAmt)
                    );
                });

                ApiService._log.Debug($"Unpaid report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Void orders resolve both the voiding staff and the staff who authorised the
                // void, with empty names when not found. The lists are sorted by Seq only in the
                // final assembly.
                var voidOrders = orderlist.Where(o => o.OrderStatus == Order.VOIDED).ToList();
                var voidOrderSummaries = new List<RetiredSummary>();
                voidOrders.ForEach(order =>
                {
                    var voidedStaff = staffs.SingleOrDefault(o => o.ID == order.VoidedBy);
                    var authorizedStaff = staffs.SingleOrDefault(o => o.ID == order.AuthorizedVoid);
                    string vstaffname = voidedStaff != null ? voidedStaff.NickName : "";
                    string astaffname = authorizedStaff != null ? authorizedStaff.NickName : "";
                    var summary = new RetiredSummary(order, vstaffname, astaffname);
                    voidOrderSummaries.Add(summary);
                });

                ApiService._log.Debug($"Void order report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Void card invoices come from the same loaded card invoices, which were not
                // filtered by void status when read.
                var voidCardInvoices = cardInvoicesList.Where(o => o.IsVoid).ToList();
                var voidCardInvoicesSummaries = new List<RetiredSummary>();
                voidCardInvoices.ForEach(invoice =>
                {
                    var summary = new RetiredSummary(invoice);
                    voidCardInvoicesSummaries.Add(summary);
                });

                ApiService._log.Debug($"Void card invoice report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                var combinedOrders = orderlist.Where(o => o.OrderStatus == Order.COMBINED).ToList();
                var combinedOrderSummaries = new List<RetiredSummary>();
                combinedOrders.ForEach(order =>
                {
                    var voidedStaff = staffs.SingleOrDefault(o => o.ID == order.VoidedBy);
                    var authorizedStaff = staffs.SingleOrDefault(o => o.ID == order.AuthorizedVoid);
                    string vstaffname = voidedStaff != null ? voidedStaff.NickName : "";
                    string astaffname = authorizedStaff != null ? authorizedStaff.NickName : "";
                    var summary = new RetiredSummary(order, vstaffname, astaffname);
                    combinedOrderSummaries.Add(summary);
                });

                ApiService._log.Debug($"Combined report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Each payout is paired with the category matching its PayoutCategoryID, or null
                // when none matches.
                var payout = new List<PayoutSummaryDetail>();
                payoutlist.ForEach(pout =>
                {
                    payout.Add(new PayoutSummaryDetail(pout.PayoutByName, pout, payoutTypes.SingleOrDefault(x => x.Id == pout.PayoutCategoryID)));
                });

                ApiService._log.Debug($"Payout report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Paid invoices are grouped by their OrderBy staff ID. Each group's full invoice
                // list goes to TipsSummaryDetail under that staff's nickname, or an empty name
                // when the ID is unknown.
                var tipLists = invoicelist.GroupBy(o => o.OrderBy).ToList();
                var tipsSummary = new TipsSummary();
                tipLists.ForEach(group =>
                {
                    var staff = staffs.SingleOrDefault(o => o.ID == group.Key);
                    var detail = new TipsSummaryDetail(staff == null ? "" : staff.NickName, group.ToList());
                    tipsSummary.Details.Add(detail);
                });

                ApiService._log.Debug($"Tips report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Every credit card payment on paid invoices is grouped by CreditCardTypeId. Each
                // group is named by its first payment's GetCCTypeName, with the summed TipsAmt and
                // the count. The configured tip rate goes to the summary constructor.
                var ccTipSummary = new CreditCardTipSummary(creditCardTipRate);
                var ccTipGroups = invoicelist
                    .SelectMany(x => x.PaymentList)
                    .Where(x => x.PaymentTypeID == PaymentType.CREDIT_CARD)
                    .GroupBy(x => x.CreditCardTypeId);
                foreach (var group in ccTipGroups)
                {
                    ccTipSummary.Details.Add(new BasicSummary(group.First().GetCCTypeName(), group.Sum(x => x.TipsAmt), group.Count()));
                }

                ApiService._log.Debug($"CC Tips report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Deposit-status cake invoices go to this summary and paid ones to the pickup
                // summary below. Each is named after the menu item of its first detail; an invoice
                // with no details or an unknown item is skipped.
                var cakeOrderSummary = new CakeSummary();
                cakelist.Where(x => x.Status == Invoice.DEPOSIT).ToList().ForEach(invoice =>
                {
                    var order = invoice.DetailsList.FirstOrDefault();
                    if (order != null)
                    {
                        var item = menuItems.FirstOrDefault(x => x.ID == order.MenuItemID);
                        if (item != null)
                        {
                            var cake = new CakeDetail(invoice, item.GetName());
                            cakeOrderSummary.Details.Add(cake);
                        }
                    }
                });

                ApiService._log.Debug($"Cake 1 report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                var pickupCakeOrderSummary = new CakeSummary();
                cakelist.Where(x => x.Status == Invoice.PAID).ToList().ForEach(invoice =>
                {
                    var order = invoice.DetailsList.FirstOrDefault();
                    if (order != null)
                    {
                        var item = menuItems.FirstOrDefault(x => x.ID == order.MenuItemID);
                        if (item != null)
                        {
                            var cake = new CakeDetail(invoice, item.GetName());
                            pickupCakeOrderSummary.Details.Add(cake);
                        }
                    }
                });

                ApiService._log.Debug($"Cake 2 report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Tax lines are grouped by TaxID and labelled with the first line's Name. TaxInfo
                // then receives all invoice details split into those with at least one tax line
                // and those with none.
                var taxSummary = new TaxSummary();
                var taxGroups = invoicelist.SelectMany(x => x.TaxList)
                    .GroupBy(x => x.TaxID);
                foreach (var group in taxGroups)
                {
                    taxSummary.Details.Add(new BasicSummary(group.First().Name, group.Sum(x => x.Amt), group.Count()));
                }

                ApiService._log.Debug($"Tax report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                var detailWithTax = invoicelist.SelectMany(x => x.DetailsList).Where(x => x.TaxList.Count > 0).ToList();
                var detailWithoutTax = invoicelist.SelectMany(x => x.DetailsList).Where(x => x.TaxList.Count == 0).ToList();
                var taxs = new TaxInfo(detailWithTax, detailWithoutTax);

                ApiService._log.Debug($"Tax 2 report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;


                // Average sales receive all paid invoices plus the subset that has a TableID.
                var orderWithTable = invoicelist.Where(x => !string.IsNullOrEmpty(x.TableID)).ToList();

                var aveSale = new AverageSales(invoicelist.ToList(), orderWithTable);

                ApiService._log.Debug($"Average report complete - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                lastLogTime = DateTime.Now;

                // Staff is null when staffId is null, because no ID equals it. The same
                // PaymentSummary instances back both the purchase and the payment properties, so a
                // change through one shows in the other. Void, card void, combined and deleted
                // lists are ordered by Seq here.
                var summary = new CloseOut()
                {
                    To = end,
                    From = start,
                    CloseOutBy = closeout_by,
                    Terminal = terminal,
                    Staff = staffs.FirstOrDefault(x=>x.ID == staffId)?.NickName,
                    BranchName = branch.Name,
                    BranchAddress = branch.GetAddress(),
                    BranchPhone = branch.Phone,

                    CloseOutSummary = closeOutSummary,
                    CashPaymentSummary = cashPaymentSummary,
                    CreditCardPaymentSummary = ccPaymentSummary,
                    GiftCardPurchaseSummary = giftCardPurchaseSummary,
                    CertificatePurchaseSummary = certificatePurchaseSummary,
                    MembershipPurchaseSummary = membershipPurchaseSummary,
                    GiftCardPaymentSummary = giftCardPurchaseSummary,
                    CertificatePaymentSummary = certificatePurchaseSummary,
                    MembershipPaymentSummary = membershipPurchaseSummary,
                    OtherPaymentSummary = otherPaymentSummary,
                    CustomPaymentSummary = customPaymentSummary,
                    AverageSales = aveSale,
                    FoodSales = foodSales,
                    PayoutSummary = payout,
                    TipsSummary = tipsSummary,
                    CreditCardTips = ccTipSummary,

                    VoidOrders = voidOrderSummaries.OrderBy(x => x.Seq).ToList(),
                    VoidCardOrders = voidCardInvoicesSummaries.OrderBy(x => x.Seq).ToList(),
                    CombinedOrders = combinedOrderSummaries.OrderBy(x => x.Seq).ToList(),
                    OrderSummaries = orderSummaries,
                    DeletedDishes = deletedDishSummaries.OrderBy(x => x.Seq).ToList(),
                    UnpaidOrder = unpaidOrderSummary,
                    TaxSummary = taxSummary,
                    TaxInfo = taxs,
                    DiscountSummary = discounts,
                    CakeSummary = cakeOrderSummary,
                    PickUpCakeSummary = pickupCakeOrderSummary,
                    SurchargeSummary = surcharge,
                    SalesCategory = salesCat,
                };


                ApiService._log.Debug($"Closeout report finalization - {DateTime.Now.Subtract(lastLogTime).TotalMilliseconds}ms");
                ApiService._log.Debug($"Total closeout time - {DateTime.Now.Subtract(startTime).TotalMilliseconds}ms");

                // The CloseOut travels as the response's Data, which CloseOut casts back after
                // each call.
                return Success(summary, "");

            }
            catch (Exception ex)
            {
                ApiService._log.Error($"Failed to generate closeout", ex);
                return Error(ex);
            }
        }


        /// <summary>
        /// Reports whether any order, payout, card invoice or StatusID 4 card transaction falls in
        /// the inclusive window. None of these queries filter by branch, staff or terminal, and
        /// payouts are not checked for IsDeleted, so any matching row counts. Each query loads full
        /// rows, and card invoices also load their payments and details, before the counts are
        /// compared.
        /// </summary>
        public bool HasCloseOut(DateTime start, DateTime end)
        {
            var bOrder = _dbContext.TableOrder.AsNoTracking().Where(o => o.CheckInTime >= start && o.CheckInTime <= end).ToList();
            var bPayoutTransactions = _dbContext.TablePayout.Where(o =>  o.PayoutTime >= start && o.PayoutTime <= end).AsNoTracking().IgnoreQueryFilters().ToList();
            var bCardInvoices = _dbContext.TableCardInvoice
                .AsNoTracking()
                .Include(o=>o.PaymentList)
                .Include(o=>o.DetailsList)
                .Where(o => o.InvoiceTime >= start && o.InvoiceTime <= end)
                .IgnoreQueryFilters().ToList();

            var bCreditCardTransactions = _dbContext.TableCreditCardTransaction
                .AsNoTracking()
                .Where(o => o.TransactionTime >= start && o.TransactionTime <= end && o.StatusID == 4)
                .ToList();

            // All four lists are already loaded by this point, so every query has run even when
            // the first list alone would decide the result.
            return bOrder.Count > 0 || bPayoutTransactions.Count > 0 || bCardInvoices.Count > 0 || bCreditCardTransactions.Count > 0;
        }
    }
}
