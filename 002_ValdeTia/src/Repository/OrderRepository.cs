/*
 * Stores and changes point-of-sale orders in the local database through Entity Framework Core, and
 * keeps the floor plan's table mapping rows, invoices and outgoing sync records in step with each
 * order change. Most writes run inside one explicit database transaction per call, and returning
 * before Commit lets the using block dispose the transaction, which rolls back whatever
 * SaveChanges already wrote. When a read finds nothing locally, some methods fall back to a remote
 * store and save what they get. Broadcasts to other screens and messages to online-order customers
 * are sent only after the commit, and most results are wrapped in CommonResponse through the
 * Success, Alert and Error helpers.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Models;
using ValdeTia.Online.Models.OnlineOrder;
using ValdeTia.Online.Services;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace ValdeTia.Repository
{
    public class OrderRepository : EntityBaseRepository, IOrderRepository
    {
        /// <summary>
        /// Every query, transaction and SaveChanges in this class runs on this one context, so
        /// entities loaded early in a method stay tracked for its later steps.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;

        public OrderRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Validates the incoming order, gives non-online orders a daily sequence and order number,
        /// inserts the order, links it to its floor table for dine-in orders of type 5, queues a
        /// CREATE sync record and commits. The checks form one if/else chain: an order with any
        /// online status is only checked for that status, so the staff check applies only when
        /// OnlineOrderStatus is empty. On success the response carries the order number; a
        /// duplicate ID or any exception gives an Error response.
        /// </summary>
        public CommonResponse CreateOrder(Order order)
        {
            if (order == null)
            {
                return Alert("Invalid Order");
            }
            else if (!string.IsNullOrEmpty(order.OnlineOrderStatus))
            {
                // Comparison goes through ToLower, so "New" and "MISSED" both pass; any other
                // online status is refused with an alert.
                switch (order.OnlineOrderStatus.ToLower())
                {
                    case "new":
                    case "missed":
                        break;
                    default:
                        return Alert("Cannot create online order of non-new status");
                }
            }
            else if (order.CreatedBy < 1 && !order.IsQROrder)
            {
                return Alert("Invalid Staff");
            }

            try
            {
                // The duplicate check runs before the transaction opens; an ID already present
                // skips all inserting and falls through to the Error branch.
                if (_dbContext.TableOrder.SingleOrDefault(x => x.ID == order.ID) == null)
                {
                    using (var transaction = _dbContext.Database.BeginTransaction())
                    {
                        // Online orders keep whatever sequence they arrive with;
                        // UpdateOnlineOrderStatus draws one later when a new order is accepted or
                        // scheduled. A SeqNum below 1 from GetDailySeq counts as failure, and
                        // returning here disposes the transaction before the order is written.
                        if (!order.IsOnlineOrder)
                        {
                            var seq = GetDailySeq(order.BranchID);
                            if (seq.SeqNum < 1)
                                return Error("Failed to generate sequence number");
                            order.SeqNum = seq.SeqNum;
                            order.OrderNum = seq.OrderNum;
                        }
                        // The reference navigations are cleared before Add so that EF Core does
                        // not add those related objects from the incoming graph as new rows; the
                        // ID properties such as BranchID, OrderTypeID, CreatedBy and CustomerID
                        // still carry the links.
                        order.Branch = null;
                        order.OrderType = null;
                        order.CreatedStaff = null;
                        order.Customer = null;
                        // Each detail line must carry a positive category ID and menu item ID; the
                        // first bad line stops the whole insert, and the order itself has not been
                        // saved yet at this point.
                        foreach (var detail in order.DetailsList)
                        {
                            if (detail.MenuCategoryId < 1)
                            {
                                return Alert("Invalid MenuCategoryId");
                            }
                            if (detail.MenuItemID < 1)
                            {
                                return Alert("Invalid MenuItemID");
                            }
                        }

                        // This SaveChanges inserts the order with its detail lists inside the open
                        // transaction; any later return or exception still undoes it, because
                        // Commit has not run.
                        _dbContext.TableOrder.Add(order);
                        _dbContext.SaveChanges();

                        if (!string.IsNullOrEmpty(order.TableID) && order.OrderTypeID == 5)
                        {
                            FloorSectionTable table = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.Id == order.TableID).SingleOrDefault();
                            if (table == null)
                            {
                                return Alert("Invalid Table");
                            }
                            // A detail with Status 0 or 2 counts as unsent. With exactly one
                            // mapping row on the table, the table shows Seated if any such line
                            // exists and Check otherwise; with more than one row it shows
                            // Multiple; with none its status is left unchanged. For example, two
                            // lines with statuses 1 and 2 make a single-order table Seated.
                            bool hasUnsentItems = order.DetailsList.Where(x => x.Status == 0 || x.Status == 2).Count() > 0;
                            if (table.OrderList.Count == 1)
                            {
                                table.TableStatus = hasUnsentItems ? (int)TableStatus.Seated : (int)TableStatus.Check;
                            }
                            else if (table.OrderList.Count > 1)
                            {
                                table.TableStatus = (int)TableStatus.Multiple;
                            }
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {table.TableStatus}");

                            // The mapping row is found by this order's ID or, failing that, as the
                            // table's row with an empty OrderId, which this method then claims for
                            // the new order by writing its ID, numbers, staff and amount into it.
                            MapperFloorTable_Order mapper = table.OrderList.SingleOrDefault(x => x.OrderId == order.ID);
                            if (mapper == null)
                            {
                                mapper = table.OrderList.Where(x => string.IsNullOrEmpty(x.OrderId)).SingleOrDefault();
                            }

                            mapper.AmountDue = order.TotalAmt;
                            mapper.OrderId = order.ID;
                            mapper.SeqNum = order.SeqNum;
                            mapper.OrderNum = order.OrderNum;
                            mapper.StaffId = order.CreatedBy;
                            // HasUnsentItems is set true only for QR orders and only by a Status 0
                            // line; Status 2 lines count toward the table status above but not
                            // here.
                            mapper.HasUnsentItems = order.IsQROrder ? order.DetailsList.FirstOrDefault(x => x.Status == 0) != null : false;

                            _dbContext.SaveChanges();
                        }

                        // Queued before the last SaveChanges and Commit, so whatever it stages in
                        // the context is committed together with the order.
                        CreateSyncRecord(order.ID, "ORDER", "CREATE");

                        _dbContext.SaveChanges();
                        transaction.Commit();

                        // The floor-plan broadcast runs only after Commit, so screens that reload
                        // see the committed table state; it is sent for any order with a table ID,
                        // even when the type-5 block above was skipped.
                        if (!string.IsNullOrEmpty(order.TableID))
                        {
                            Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                        }

                        return Success(order.OrderNum);
                    }
                }
                else
                {
                    ApiService._log.Error("CreateOrder - Duplicate Order with ID" + order.ID);
                    return Error((Exception)null);
                }
            }
            catch (Exception e)
            {
                ApiService._log.Error("CreateOrder", e);
                // The whole incoming order is serialized to the info log next to the error so the
                // failing input can be inspected.
                ApiService._log.Info(JsonConvert.SerializeObject(order));
                return Error(e);
            }
        }

        /// <summary>
        /// Returns an OrderAndPayment holding the order with its full line graph and customer phone
        /// numbers and addresses, the number of invoices for it and all payments across those
        /// invoices. A missing order still gives Success, with a null Order and no invoice data.
        /// </summary>
        public CommonResponse GetOrderWithPayment(String id)
        {
            try
            {
                OrderAndPayment orders = new OrderAndPayment();

                Order order = _dbContext.TableOrder.AsNoTracking()
                    .Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList).ThenInclude(m => m.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                    .Include(o => o.TaxList)
                    .Include(o => o.DiscountList)
                    .Include(o => o.SurchargeList)
                    .Include(o => o.Customer).ThenInclude(c => c.PhoneNumbers)
                    .Include(o => o.Customer).ThenInclude(c => c.Addresses)
                    .Where(o => o.ID == id).SingleOrDefault();
                // The remote fallback is tried only when the order is missing locally,
                // HasSyncRecord reports no ORDER record for this ID, the remote connection exists
                // and the reachability check in Globals passes. A found order is inserted locally
                // in its own transaction; if that insert fails, the order is dropped and the call
                // behaves as if nothing was found.
                if (order == null && !HasSyncRecord("ORDER", id) && SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                {
                    order = SyncService.ConnectionMongo.Select<Order>("ORDER", id);
                    if (order != null)
                    {
                        try
                        {
                            using (var transaction = _dbContext.Database.BeginTransaction())
                            {
                                _dbContext.Add(order);
                                _dbContext.SaveChanges();
                                transaction.Commit();
                            }
                        }
                        catch (System.Exception e)
                        {
                            ApiService._log.Error("GetOrder", e);
                            order = null;
                        }
                    }
                }
                if (order != null)
                {
                    // Branch is cleared and detail lines with a quantity below 1 are removed from
                    // the returned object before it is sent back.
                    order.Branch = null;
                    order.DetailsList.RemoveAll(x => x.Qty < 1);
                    // Invoices are read with their payments and card transactions. When none exist
                    // locally, the remote store is asked for invoices with this OrderID, which are
                    // saved locally in their own transaction.
                    var oneInvoice = _dbContext.TableInvoice.Include(x => x.PaymentList).ThenInclude(p => p.CreditCardTransactions).Where(o => o.OrderID == id).AsNoTracking().AsEnumerable();
                    if (oneInvoice.Count() < 1)
                    {
                        if(SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                        {
                            var invoices = SyncService.ConnectionMongo.Select<Invoice>("INVOICE", "OrderID", id);
                            if (invoices.Count() > 0)
                            {
                                try
                                {
                                    using (var transaction = _dbContext.Database.BeginTransaction())
                                    {
                                        _dbContext.AddRange(invoices);
                                        _dbContext.SaveChanges();
                                        transaction.Commit();
                                    }
                                    // The result switches to the fetched invoices only after they
                                    // are stored; a failed store only logs, leaving the empty
                                    // local result and an invoice count of 0.
                                    oneInvoice = invoices;
                                }
                                catch (System.Exception e)
                                {
                                    ApiService._log.Error("GetOrderWithPayment", e);
                                }
                            }
                        }
                    }
                    orders.InvoiceCount = oneInvoice.Count();
                    if (orders.InvoiceCount > 0)
                    {
                        // All payments of all invoices are flattened into one list; with no
                        // invoices PaymentList is not set here.
                        orders.PaymentList = oneInvoice.SelectMany(x => x.PaymentList).ToList();
                    }
                }
                orders.Order = order;

                return Success(orders);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        /// <summary>
        /// Uses the same lookup and remote fallback as GetOrderWithPayment, without customer data,
        /// then fills in display names the stored order lacks. Names are filled only where the
        /// stored value is empty, so names saved on the order win over current staff or menu names.
        /// </summary>
        public CommonResponse GetOrder(String id)
        {
            try
            {
                Order order = _dbContext.TableOrder.AsNoTracking()
                    .Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList).ThenInclude(m => m.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                    .Include(o => o.TaxList)
                    .Include(o => o.DiscountList)
                    .Include(o => o.SurchargeList)
                    .Where(o => o.ID == id).SingleOrDefault();
                if (order == null && !HasSyncRecord("ORDER", id) && SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                {
                    order = SyncService.ConnectionMongo.Select<Order>("ORDER", id);
                    if (order != null)
                    {
                        try
                        {
                            using (var transaction = _dbContext.Database.BeginTransaction())
                            {
                                _dbContext.Add(order);
                                _dbContext.SaveChanges();
                                transaction.Commit();
                            }
                        }
                        catch (System.Exception e)
                        {
                            ApiService._log.Error("GetOrder", e);
                            order = null;
                        }
                    }
                }
                if (order != null)
                {
                    order.DetailsList.RemoveAll(x => x.Qty < 1);
                    // The whole staff, menu item, menu category and sales category tables are read
                    // into memory once and matched by ID per line, instead of one query per line.
                    // An ID with no match leaves the name null through the ?. operator.
                    List<Staff> staffs = _dbContext.TableStaff.AsNoTracking().ToList();
                    if (order.CreatedBy > 0 && string.IsNullOrEmpty(order.CreatedByName))
                    {
                        order.CreatedByName = staffs.SingleOrDefault(x => x.ID == order.CreatedBy)?.NickName;
                    }
                    if (order.VoidedBy > 0 && string.IsNullOrEmpty(order.VoidedByName))
                    {
                        order.VoidedByName = staffs.SingleOrDefault(x => x.ID == order.VoidedBy)?.NickName;
                    }
                    if (order.AuthorizedVoid > 0 && string.IsNullOrEmpty(order.AuthorizedVoidName))
                    {
                        order.AuthorizedVoidName = staffs.SingleOrDefault(x => x.ID == order.AuthorizedVoid)?.NickName;
                    }
                    var menuItems = _dbContext.TableMenuItem.Include(x => x.NameList).AsNoTracking().ToList();
                    var menuCategories = _dbContext.TableMenuCategory.Include(x => x.NameList).AsNoTracking().ToList();
                    var salesCategories = _dbContext.TableSalesCategory.AsNoTracking().ToList();
                    foreach (var detail in order.DetailsList)
                    {
                        if (string.IsNullOrEmpty(detail.MenuItemName))
                        {
                            detail.MenuItemName = menuItems.SingleOrDefault(x => x.ID == detail.MenuItemID)?.GetName();
                        }
                        if (string.IsNullOrEmpty(detail.MenuCategoryName))
                        {
                            detail.MenuCategoryName = menuCategories.SingleOrDefault(x => x.ID == detail.MenuCategoryId)?.GetName();
                        }
                        if (string.IsNullOrEmpty(detail.SalesCategoryName))
                        {
                            detail.SalesCategoryName = salesCategories.SingleOrDefault(x => x.ID == detail.SalesCategoryId)?.Name;
                        }

                    }
                }

                return Success(order);
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        /// <summary>
        /// Returns an anonymous object with the order, with lines of quantity below 1 removed, and
        /// its online payment row, which is null when none exists for the ID.
        /// </summary>
        public CommonResponse GetOnlineOrder(String id)
        {
            try
            {
                Order order = _dbContext.TableOrder.AsNoTracking()
                    .Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                    .Include(o => o.DetailsList).ThenInclude(details => details.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList).ThenInclude(m => m.SpecialRequestList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                    .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                    .Include(o => o.TaxList)
                    .Include(o => o.DiscountList)
                    .Include(o => o.SurchargeList)
                    .Where(o => o.ID == id).SingleOrDefault();
                order.DetailsList.RemoveAll(x => x.Qty < 1);

                OnlineOrderPayment payment = _dbContext.TableOnlineOrderPayment.SingleOrDefault(x => x.OrderID == id);
                return Success(new { order, payment });
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        /// <summary>
        /// Lists online orders for the current business period with per-status counts. The counts
        /// are taken over the whole period before the orderNum and status filters are applied, so
        /// they stay the same whichever filter the caller picks. The list is returned as an
        /// unevaluated sequence and is enumerated when the response is used.
        /// </summary>
        public CommonResponse GetOnlineOrders(string orderNum, string onlineOrderStatus)
        {
            DateTime start = DateTime.Now;
            try
            {
                var newCount = 0;
                var inProgressCount = 0;
                var readyCount = 0;
                var scheduledCount = 0;
                var completeCount = 0;
                var rejectedCount = 0;
                var missedCount = 0;
                var voidCount = 0;

                // Only the first close-out row is read. Without any row every online order is
                // listed; with one, an order is kept if it was checked in after the last close-out
                // or its status can still be changed, so unfinished orders from before the
                // close-out stay visible.
                CloseOutTime startTime = _dbContext.TableCloseOutTime.FirstOrDefault();
                var orders = _dbContext.TableOrder
                    .Include(x => x.DetailsList)
                    .Where(x => x.IsOnlineOrder)
                    .AsNoTracking()
                    .AsQueryable();

                if (startTime != null)
                {
                    // CanOOStatusBeChanged runs in memory (EF Core 3 does not evaluate it on the client).
                    orders = orders.AsEnumerable()
                        .Where(x => x.CheckInTime > startTime.LastCloseOutTime || x.CanOOStatusBeChanged()).AsQueryable();
                }

                ApiService._log.Debug($"Query - ({DateTime.Now.Subtract(start).TotalMilliseconds}ms)");

                start = DateTime.Now;
                // Statuses are lowercased before counting, so "New" and "new" fall in the same
                // count; a status outside the eight listed values is counted nowhere.
                var filter = orders
                    .Select(x => x.OnlineOrderStatus.ToLower()).ToList();

                newCount = filter.Where(x => x == "new").Count();
                inProgressCount = filter.Where(x => x == "inprogress").Count();
                readyCount = filter.Where(x => x == "ready").Count();
                scheduledCount = filter.Where(x => x == "scheduled").Count();
                completeCount = filter.Where(x => x == "complete").Count();
                rejectedCount = filter.Where(x => x == "rejected").Count();
                missedCount = filter.Where(x => x == "missed").Count();
                voidCount = filter.Where(x => x == "void").Count();

                ApiService._log.Debug($"Grouping - ({DateTime.Now.Subtract(start).TotalMilliseconds}ms)");

                start = DateTime.Now;
                if (!string.IsNullOrEmpty(orderNum))
                {
                    // The order number must match exactly; the status filter below uses
                    // string.Equals and so, unlike the counts, is case-sensitive.
                    orders = orders.Where(x => x.OrderNum == orderNum);
                }

                if (!string.IsNullOrEmpty(onlineOrderStatus))
                {
                    orders = orders.Where(x => x.OnlineOrderStatus.Equals(onlineOrderStatus));
                }
                ApiService._log.Debug($"Filter - ({DateTime.Now.Subtract(start).TotalMilliseconds}ms)");


                return Success(new
                {
                    filteredNewCount = newCount,
                    filteredInProgressCount = inProgressCount,
                    filteredReadyCount = readyCount,
                    filteredScheduledCount = scheduledCount,
                    filteredCompleteCount = completeCount,
                    filteredRejectedCount = rejectedCount,
                    filteredMissedCount = missedCount,
                    filteredVoidCount = voidCount,
                    list = orders,
                });
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        /// <summary>
        /// Searches orders with optional filters, sorting and paging. All orders are read into
        /// memory first, so every filter below runs in C#, and online orders are kept only while
        /// IsActiveOO holds. A null, zero, empty or false argument disables its filter.
        /// </summary>
        public CommonResponse GetOrders(String customerId, string phone, DateTime? startDate, DateTime? endDate, int orderType, int orderStatus, int staffId, bool is_desc, int order_by, int page, int limit, string seqNum, bool online_order_only)
        {
            try
            {
                var orders = _dbContext.TableOrder.AsNoTracking().AsEnumerable().Where(x => !x.IsOnlineOrder || x.IsActiveOO());

                if (startDate != null)
                {
                    // Both ends are inclusive. Without endDate the range ends one day after
                    // startDate, so a start at midnight covers that whole day plus the next
                    // midnight itself.
                    DateTime calculatedEndDate = (endDate == null) ? startDate.Value.AddDays(1) : endDate.Value;
                    orders = orders.Where(o => o.CheckInTime >= startDate && o.CheckInTime <= calculatedEndDate);
                    // If nothing matches locally and the remote store is reachable, the remote
                    // orders for the same CheckInTime range replace the local result; these did
                    // not pass through the IsActiveOO filter above, but every later filter still
                    // applies.
                    if (orders.Count() < 1 && SyncService.ConnectionMongo != null && Globals.CanReachGoogle())
                    {
                        orders = SyncService.ConnectionMongo.Select<Order>("ORDER", "CheckInTime", startDate.Value, calculatedEndDate);
                    }
                }
                if (staffId > 0)
                {
                    orders = orders.Where(x => x.CreatedBy == staffId);
                }
                if (orderType > 0)
                {
                    orders = orders.Where(o => o.OrderTypeID == orderType);
                }
                if (online_order_only)
                {
                    orders = orders.Where(o => o.IsOnlineOrder);
                }
                if (orderStatus > 0)
                {
                    orders = orders.Where(o => o.OrderStatus == orderStatus);
                }
                if (!string.IsNullOrEmpty(seqNum))
                {
                    // seqNum matches any part of OrderNum, so searching "12" also finds "112" and
                    // "120".
                    orders = orders.Where(o => o.OrderNum.Contains(seqNum));
                }
                if (!string.IsNullOrEmpty(phone))
                {
                    // Dashes are stripped only from the stored phone, so the search text must be
                    // given without dashes: "5551234" matches a stored "555-1234", but "555-1234"
                    // does not.
                    orders = orders.Where(o => !string.IsNullOrEmpty(o.CustomerPhone) && o.CustomerPhone.Replace("-", "").Contains(phone));
                }
                if (!string.IsNullOrEmpty(customerId))
                {
                    orders = orders.Where(o => o.CustomerID == customerId);
                }

                // order_by 1 sorts by OrderStatus; any other value sorts by CheckInTime, and
                // is_desc picks the descending direction.
                if (is_desc)
                {
                    if (order_by == 1)
                    {
                        orders = orders.OrderByDescending(o => o.OrderStatus);
                    }
                    else
                    {
                        orders = orders.OrderByDescending(o => o.CheckInTime);
                    }
                }
                else
                {
                    if (order_by == 1)
                    {
                        orders = orders.OrderBy(o => o.OrderStatus);
                    }
                    else
                    {
                        orders = orders.OrderBy(o => o.CheckInTime);
                    }
                }

                // Paging applies only when limit is above 1, with a zero-based page: page 2 and
                // limit 20 skip 40 orders and return orders 41 to 60. A limit of 0 or 1 returns
                // every match.
                if (limit > 1)
                {
                    orders = orders.Skip(page * limit).Take(limit);
                    Console.WriteLine("page {0} limit {1}", page, limit);
                }


                return Success(orders.ToList());
            }
            catch (Exception e)
            {
                ApiService._log.Error("GetOrders", e);
                return Error(e);
            }
        }

        /// <summary>
        /// Returns the open dine-in orders (type 5, with a table ID) that have no invoice yet. The
        /// invoiced order IDs are read into a list first and then excluded; the returned query
        /// itself runs when the response is enumerated.
        /// </summary>
        public CommonResponse GetNoInvoiceOrders()
        {
            try
            {
                var query = _dbContext.TableOrder.AsNoTracking()
                    .Where(x => x.OrderTypeID == 5 && !string.IsNullOrEmpty(x.TableID) && x.OrderStatus == (int)OrderStatus.Opened);
                var invoices = _dbContext.TableInvoice.AsNoTracking().Where(o => query.Select(x => x.ID).Contains(o.OrderID)).Select(i => i.OrderID).ToList();
                var responsequery = query.Where(x => !invoices.Contains(x.ID));
                return Success(responsequery);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        /// <summary>
        /// Replaces an existing order's values and line items with the incoming order, refreshes
        /// its floor-table mappings and queues an UPDATE sync record. The caller's terminal must
        /// own the order, meaning a terminal row whose ID is terminalID has OrderID set to id; a QR
        /// update to an order already stored as QR is exempt. Closed orders are refused.
        /// doQRPublish controls only whether a QR order is pushed to QROrderService after the
        /// commit.
        /// </summary>
        public CommonResponse UpdateOrder(string terminalID, String id, Order order, bool doQRPublish)
        {
            if (order == null || (order.CreatedBy < 1 && !order.IsQROrder))
            {
                return Alert("Invalid Staff");
            }
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var terminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == id);

                    Order oriOrder = _dbContext.TableOrder.Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                            .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                            .Include(o => o.DetailsList).ThenInclude(details => details.SpecialRequestList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList).ThenInclude(m => m.SpecialRequestList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                            .Include(o => o.TaxList)
                            .Include(o => o.DiscountList)
                            .Include(o => o.SurchargeList)
                            .Where(o => o.ID == id)
                            .SingleOrDefault();
                    // Ownership is tested before existence, so a missing order requested by a
                    // non-QR caller gets the ownership alert rather than "Order not found".
                    if (terminal == null && !(order.IsQROrder && oriOrder != null && oriOrder.IsQROrder))
                    {
                        return Alert("Order must be owned before updating");
                    }
                    if (oriOrder == null)
                    {
                        return Alert("Order not found");
                    }
                    if (oriOrder.OrderStatus == (int)OrderStatus.Closed)
                    {
                        return Alert("Closed orders cannot be modified");
                    }

                    // Lines with a positive quantity are dropped and all order-level tax, discount
                    // and surcharge rows are cleared, then saved, so the incoming lists take their
                    // place; lines with a quantity of 0 or less stay on the stored order.
                    oriOrder.DetailsList.RemoveAll(x => x.Qty > 0);
                    oriOrder.TaxList.Clear();
                    oriOrder.DiscountList.Clear();
                    oriOrder.SurchargeList.Clear();
                    _dbContext.SaveChanges();

                    // OrderNum and SeqNum always come from the stored order, so an update cannot
                    // change an order's numbers.
                    order.OrderNum = oriOrder.OrderNum;
                    order.SeqNum = oriOrder.SeqNum;
                    // SetValues copies scalar properties only. The lists are re-added one by one
                    // below, as new rows: EF Core 3 would track a found row whose generated key is
                    // set as modified, so they are added explicitly.
                    _dbContext.Entry(oriOrder).CurrentValues.SetValues(order);
                    _dbContext.AddRange(order.DetailsList.Cast<object>().Concat(order.TaxList).Concat(order.DiscountList).Concat(order.SurchargeList));
                    oriOrder.DetailsList.AddRange(order.DetailsList);
                    oriOrder.TaxList.AddRange(order.TaxList);
                    oriOrder.DiscountList.AddRange(order.DiscountList);
                    oriOrder.SurchargeList.AddRange(order.SurchargeList);

                    _dbContext.SaveChanges();

                    // Each table that holds a mapping row for this order is updated, which covers
                    // an order spread over several tables.
                    if (!string.IsNullOrEmpty(order.TableID) && order.OrderTypeID == 5)
                    {
                        var tables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId == order.ID)).ToList();
                        if (tables == null)
                        {
                            return Alert("Invalid Table");
                        }
                        foreach (FloorSectionTable table in tables)
                        {

                            bool hasUnsentItems = order.DetailsList.Where(x => x.Status == 0 || x.Status == 2).Count() > 0;
                            MapperFloorTable_Order mapper = table.OrderList.SingleOrDefault(x => x.OrderId == order.ID);
                            if (mapper != null)
                            {
                                mapper.AmountDue = order.TotalAmt;
                                mapper.OrderId = order.ID;
                                mapper.SeqNum = order.SeqNum;
                                mapper.OrderNum = order.OrderNum;
                                mapper.PartySize = order.NumOfGuest;
                                mapper.StaffId = order.CreatedBy;
                                mapper.HasUnsentItems = order.IsQROrder ? order.DetailsList.FirstOrDefault(x => x.Status == 0) != null : false;

                                // The mapping row's status follows the unsent lines only while the
                                // order is open; the table's own status is rewritten only when the
                                // table has fewer than two mapping rows and the order is not
                                // closed, so a table shared by several orders keeps its status.
                                if (order.OrderStatus == (int)OrderStatus.Opened)
                                {
                                    mapper.TableStatus = hasUnsentItems ? (int)TableStatus.Seated : (int)TableStatus.Check;
                                }
                                if (table.OrderList.Count < 2)
                                {
                                    if (order.OrderStatus != (int)OrderStatus.Closed)
                                    {
                                        table.TableStatus = hasUnsentItems ? (int)TableStatus.Seated : (int)TableStatus.Check;
                                    }
                                    ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {table.TableStatus}");
                                }

                            }
                        }
                        _dbContext.SaveChanges();
                    }

                    // Notifications tied to this order are removed before the sync record is
                    // queued and the transaction commits.
                    RemoveNotificationByObjectID(order.ID);
                    _dbContext.SaveChanges();
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");

                    transaction.Commit();

                    if (order.IsQROrder && doQRPublish)
                    {
                        QROrderService.PublishOrder(order);
                    }

                    if (!string.IsNullOrEmpty(order.TableID))
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }
                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("Failed Update Order", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Applies the same replace-in-place update as UpdateOrder to several orders in one
        /// transaction. Each incoming order needs CreatedBy of at least 1, with no QR exemption,
        /// and no terminal ownership is checked. If any stored order is closed, nothing is changed.
        /// Incoming orders whose IDs are not in the database are passed over, since only stored
        /// orders are iterated.
        /// </summary>
        public CommonResponse UpdateOrders(string terminalID, ICollection<Order> orders)
        {
            if (orders == null || orders.FirstOrDefault(x => x.CreatedBy < 1) != null)
            {
                return Alert("Invalid Staff");
            }
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var existOrders = _dbContext.TableOrder.Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                            .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                            .Include(o => o.DetailsList).ThenInclude(details => details.SpecialRequestList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList).ThenInclude(m => m.SpecialRequestList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                            .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                            .Include(o => o.TaxList)
                            .Include(o => o.DiscountList)
                            .Include(o => o.SurchargeList)
                            .Where(o => orders.Select(x => x.ID).Contains(o.ID)).ToList();

                    // All closed-order checks and removals happen before the first SaveChanges, so
                    // a closed order anywhere in the batch returns before anything is saved.
                    foreach (var existOrder in existOrders)
                    {
                        if (existOrder.OrderStatus == (int)OrderStatus.Closed)
                        {
                            ApiService._log.Warn($"Attempting to mass update closed orders. Exiting");
                            return Alert("Illegal Operation");
                        }
                        existOrder.DetailsList.RemoveAll(x => x.Qty > 0);
                        existOrder.TaxList.Clear();
                        existOrder.DiscountList.Clear();
                        existOrder.SurchargeList.Clear();
                    }
                    _dbContext.SaveChanges();

                    foreach (var existOrder in existOrders)
                    {
                        // SingleOrDefault throws if the incoming collection holds the same ID
                        // twice; the catch then returns Error and nothing is committed.
                        var order = orders.SingleOrDefault(x => x.ID == existOrder.ID);
                        if (order != null)
                        {
                            order.OrderNum = existOrder.OrderNum;
                            order.SeqNum = existOrder.SeqNum;
                            _dbContext.Entry(existOrder).CurrentValues.SetValues(order);
                            existOrder.DetailsList.AddRange(order.DetailsList);
                            existOrder.TaxList.AddRange(order.TaxList);
                            existOrder.DiscountList.AddRange(order.DiscountList);
                            existOrder.SurchargeList.AddRange(order.SurchargeList);
                            // Added explicitly as new rows, as in UpdateOrder.
                            _dbContext.AddRange(order.DetailsList.Cast<object>().Concat(order.TaxList).Concat(order.DiscountList).Concat(order.SurchargeList));
                        }
                        else
                        {
                            ApiService._log.Warn($"Unknown orders are being updated. Exiting");
                            return Alert("Unknown Order");
                        }
                        CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    }
                    // existOrders now hold the incoming values copied by SetValues, so the mapping
                    // rows below get the new totals and statuses. Unlike UpdateOrder, the
                    // mapping's StaffId is not rewritten here.
                    foreach (var order in existOrders)
                    {
                        if (!string.IsNullOrEmpty(order.TableID) && order.OrderTypeID == 5)
                        {
                            var tables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId == order.ID)).ToList();
                            foreach (FloorSectionTable table in tables)
                            {

                                bool hasUnsentItems = order.DetailsList.Where(x => x.Status == 0 || x.Status == 2).Count() > 0;
                                MapperFloorTable_Order mapper = table.OrderList.SingleOrDefault(x => x.OrderId == order.ID);
                                if (mapper != null)
                                {
                                    mapper.AmountDue = order.TotalAmt;
                                    mapper.OrderId = order.ID;
                                    mapper.SeqNum = order.SeqNum;
                                    mapper.OrderNum = order.OrderNum;
                                    mapper.PartySize = order.NumOfGuest;
                                    mapper.HasUnsentItems = order.IsQROrder ? order.DetailsList.FirstOrDefault(x => x.Status == 0) != null : false;

                                    if (order.OrderStatus == (int)OrderStatus.Opened)
                                    {
                                        mapper.TableStatus = hasUnsentItems ? (int)TableStatus.Seated : (int)TableStatus.Check;
                                    }
                                    if (table.OrderList.Count < 2)
                                    {
                                        if (order.OrderStatus != (int)OrderStatus.Closed)
                                        {
                                            table.TableStatus = hasUnsentItems ? (int)TableStatus.Seated : (int)TableStatus.Check;
                                        }
                                        ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {table.TableStatus}");
                                    }

                                }
                            }
                        }
                    }
                    _dbContext.SaveChanges();

                    transaction.Commit();

                    // One broadcast covers the whole batch, sent if any updated order has a table
                    // ID.
                    if (existOrders.FirstOrDefault(x => !string.IsNullOrEmpty(x.TableID)) != null)
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }
                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("Failed Update Orders", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Voids an owned order: frees its table mapping rows when it is an open dine-in order,
        /// marks it void with the incoming voider and reason, deletes its invoices through
        /// VoidInvoice and queues sync, reward and cake records. Table handling looks at the
        /// incoming order's TableID and type but at the stored order's status. QR and customer
        /// notices follow the commit.
        /// </summary>
        public CommonResponse VoidOrder(string terminalID, String id, Order order2void)
        {
            if (order2void == null || (order2void.CreatedBy < 1 && !order2void.IsQROrder))
            {
                return Alert("Invalid Staff");
            }
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var branch = _dbContext.TableBranch.FirstOrDefault(x => x.IsThisBranch);

                    var terminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == id);
                    if (terminal == null)
                    {
                        return Alert("Order must be owned before updating");
                    }

                    // The stored order is loaded without lines or lists; only its scalar fields
                    // are changed below.
                    Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == id);
                    if (order == null)
                    {
                        return Alert(CommonResponse.INVALID_PARAMETER);
                    }
                    if (!string.IsNullOrEmpty(order2void.TableID) && order2void.OrderTypeID == 5 && order.OrderStatus == (int)OrderStatus.Opened)
                    {
                        var tables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId == order2void.ID)).ToList();
                        if (tables == null)
                        {
                            return Alert("Invalid Table");
                        }
                        foreach (FloorSectionTable table in tables)
                        {

                            MapperFloorTable_Order ordermapper = table.OrderList.SingleOrDefault(x => x.OrderId == order2void.ID);

                            // With one mapping row the table becomes available and its seat time
                            // is cleared; with two it takes the status of the other order's row;
                            // with three or more the table status is left as it is.
                            if (table.OrderList.Count == 1)
                            {
                                table.TableStatus = (int)TableStatus.Available;
                                table.SeatTime = null;
                            }
                            else if (table.OrderList.Count == 2)
                            {
                                table.TableStatus = table.OrderList.First(x => x != ordermapper).TableStatus;
                            }
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {"'Available'"}");

                            if (ordermapper != null)
                            {
                                _dbContext.Remove(ordermapper);
                            }
                            _dbContext.SaveChanges();

                            // The row is deleted first, then its release time and seat duration in
                            // minutes are set on the removed object and sent as table history. For
                            // example, seated at 12:00 and released at 12:45 gives 2700 seconds,
                            // so 45 minutes.
                            if (ordermapper != null)
                            {
                                ordermapper.ReleaseTime = DateTime.Now;
                                ordermapper.SeatDuration = (ordermapper.ReleaseTime.ToLocalTime() - ordermapper.SeatTime.ToLocalTime()).TotalSeconds / 60;
                                CreateSyncData(CREATE_TABLE_ORDER_HISTORY, ordermapper);
                            }
                        }
                    }


                    order.OrderStatus = (int)OrderStatus.Void;
                    order.VoidedBy = order2void.VoidedBy;
                    order.VoidReasonId = order2void.VoidReasonId;
                    order.InventoryStatus = (int)InventoryStatus.TobeUndo;
                    if (order.IsOnlineOrder)
                    {
                        order.OnlineOrderStatus = "Void";
                    }
                    VoidInvoice(order);
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    // The reward and cake records are built from the incoming order2void, not from
                    // the stored order, which was loaded without its lines.
                    CreateSyncData(CREATE_REWARD_RECORD, RewardOrderTransaction.TryCreateTransaction(order2void, true));
                    CreateSyncData(CAKE_ORDER, CakeOrderTransaction.TryCreateTransaction(order2void));

                    ApiService._log.Debug("Creating void reward trans request for order: " + order2void.ID);

                    RemoveNotificationByObjectID(order.ID);
                    _dbContext.SaveChanges();

                    transaction.Commit();

                    if (order.IsQROrder)
                    {
                        QROrderService.PublishOrder(order);
                    }

                    // Only online orders were given "Void" above, so only they notify the
                    // customer; the message is sent with a duration of 0 on a background task
                    // whose result is not awaited.
                    if (order.OnlineOrderStatus == "Void")
                    {
                        OnlineOrderMessage customerMessage = new OnlineOrderMessage(order, branch, 0);
                        Task.Run(() => OnlineOrderService.PublishMessage(customerMessage));
                        Broadcasting.DoBroadcast("ONLINE_ORDER_UPDATE", order.ID);
                    }
                    if (!string.IsNullOrEmpty(order.TableID))
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }
                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("VoidOrder", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Deletes all invoices of the order inside the caller's transaction and queues a DELETE
        /// sync record per invoice. Card transaction rows are first unlinked from their payment and
        /// invoice by nulling both keys, so they remain after the invoices are removed. Each gift
        /// card payment queues a gift card void for its paid amount. The SaveChanges calls here
        /// also write whatever the caller has staged so far.
        /// </summary>
        private void VoidInvoice(Order order)
        {
            var allinvoices = _dbContext.TableInvoice.Include(o => o.PaymentList).ThenInclude(x => x.CreditCardTransactions).Where(o => o.OrderID == order.ID).AsNoTracking().ToList();
            foreach (var transaction in allinvoices.SelectMany(x => x.PaymentList).SelectMany(x => x.CreditCardTransactions))
            {
                transaction.PaymentId = null;
                transaction.InvoiceId = null;
                _dbContext.Update(transaction);
            }
            foreach (var invoice in allinvoices)
            {
                foreach (var payment in invoice.PaymentList.Where(x => x.PaymentTypeID == PaymentType.GIFT_CARD))
                {
                    CreateSyncData(GIFT_CARD_VOID, GiftCardTransaction.TryCreateTransaction(payment.CompanyID, payment.CardNumber, invoice.OrderID, payment.PaidAmt, 5));
                }
                invoice.PaymentList.Clear();
            }
            _dbContext.SaveChanges();
            _dbContext.RemoveRange(allinvoices);
            _dbContext.SaveChanges();
            foreach (var invoice in allinvoices)
            {
                CreateSyncRecord(invoice.ID, "INVOICE", "DELETE");
            }
        }

        /// <summary>
        /// Reopens an owned order: sets it open, resets paid, change and deposit amounts, clears
        /// tax exemption and voider, deletes surcharge rows and invoices, and seats it on its table
        /// again. Reward and cake records are queued for the reopened order.
        /// </summary>
        public CommonResponse ReopenOrder(string terminalID, String id)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var terminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == id);
                    if (terminal == null)
                    {
                        return Alert("Order must be owned before updating");
                    }

                    Order order = _dbContext.TableOrder.Include(o => o.SurchargeList).Where(o => o.ID == id).SingleOrDefault();
                    if (order == null)
                    {
                        return Alert(CommonResponse.INVALID_PARAMETER);
                    }
                    order.OrderStatus = (int)OrderStatus.Opened;
                    order.TaxExempt = false;
                    order.PaidAmt = 0;
                    order.ChangeAmt = 0;
                    order.DepositAmt = 0;
                    // Surcharges, tips and the delivery fee are taken out of the total. For example,
                    // a total of 118 with a surcharge of 10, a tip of 5 and a fee of 3 becomes 100.
                    order.TotalAmt -= order.TotalSurchargeAmt + order.TipsAmt + order.DeliveryFee;
                    order.TotalSurchargeAmt = 0;
                    order.TipsAmt = 0;
                    order.DeliveryFee = 0; 
                    order.VoidedBy = null;
                    order.VoidedByName = null;
                    order.InventoryStatus = (int)InventoryStatus.TobeUndo;
                    // Surcharge rows are deleted to match the zeroed surcharge total above.
                    foreach (OrderSurcharge surcharge in order.SurchargeList)
                    {
                        _dbContext.Remove(surcharge);
                    }
                    VoidInvoice(order);
                    if (!string.IsNullOrEmpty(order.TableID))
                    {
                        FloorSectionTable table = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Include(o => o.TableType).Where(x => x.Id.Equals(order.TableID)).SingleOrDefault();
                        if (table != null)
                        {
                            // A new mapping row is added only if the table has none for this
                            // order; the table's seat time is kept when already set, so an earlier
                            // seating time stands.
                            if (table.OrderList.FirstOrDefault(x => x.TableId == order.TableID && x.OrderId == order.ID) == null)
                            {
                                MapperFloorTable_Order ordermapper = new MapperFloorTable_Order
                                {
                                    TableId = order.TableID,
                                    OrderId = order.ID,
                                    CompanyID = order.CompanyID,
                                    BranchID = order.BranchID,
                                    TableType = table.TableType.Name,
                                    SeatTime = DateTime.Now,
                                    SeqNum = order.SeqNum,
                                    OrderNum = order.OrderNum,
                                    StaffId = order.CreatedBy,
                                    AmountDue = order.TotalAmt,
                                    PartySize = order.NumOfGuest,
                                    TableStatus = (int)TableStatus.Seated
                                };

                                table.SeatTime = table.SeatTime ?? ordermapper.SeatTime;
                                table.OrderList.Add(ordermapper);
                            }
                            // The table gets status 5 when it holds more than one mapping row and
                            // 4 otherwise.
                            table.TableStatus = table.OrderList.Count() > 1 ? 5 : 4;
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {"'Seated'"}");
                        }
                    }
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    CreateSyncData(CREATE_REWARD_RECORD, RewardOrderTransaction.TryCreateTransaction(order, true));
                    CreateSyncData(CAKE_ORDER, CakeOrderTransaction.TryCreateTransaction(order));

                    ApiService._log.Debug("Creating void reward trans request for order: " + order.ID);
                    _dbContext.SaveChanges();

                    transaction.Commit();

                    // Only the in-memory object is set to void, after the commit, so the stored
                    // order stays open while the QR service is sent a void status.
                    if (order.IsQROrder)
                    {
                        order.OrderStatus = (int)OrderStatus.Void;
                        QROrderService.PublishOrder(order);
                    }

                    if (!string.IsNullOrEmpty(order.TableID))
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }

                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("ReopenOrder", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Adds one to the order's print count and clears IsReprint. Returns the new count, or 0
        /// without writing anything when the ID is unknown.
        /// </summary>
        public CommonResponse IncrementOrderPrint(string id)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == id);
                    if (order != null)
                    {
                        order.PrintedCount++;
                        order.IsReprint = false;
                        _dbContext.SaveChanges();

                        transaction.Commit();
                    }
                    return Success(order == null ? 0 : order.PrintedCount);
                }
                catch (Exception e)
                {
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Moves an online order to a new status, gives it a sequence number when it leaves the new
        /// state, saves it and tells the customer. A change is refused once CanOOStatusBeChanged is
        /// false, unless the status stays the same or the new status is missed.
        /// </summary>
        public CommonResponse UpdateOnlineOrderStatus(string id, string terminalID, OnlineOrderStatusUpdate update)
        {
            Order order = GetOnlineOrderWithModsAndVars(id).Order;
            Branch branch = _dbContext.TableBranch.FirstOrDefault(x => x.IsThisBranch);
            if (order == null)
            {
                return Alert("Order not found");
            }
            if (update == null || string.IsNullOrEmpty(update.Status))
            {
                return Alert("Status missing");
            }
            if (!order.CanOOStatusBeChanged() && order.OnlineOrderStatus != update.Status && update.Status.ToLower() != "missed")
            {
                return Alert("Status cannot be changed");
            }

            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                // Only a new order going to inprogress or scheduled without a sequence number yet
                // draws one from GetDailySeq; this runs inside the transaction but before the try
                // block.
                if (order.OnlineOrderStatus.ToLower() == "new")
                {
                    if (update.Status.ToLower() == "inprogress" || update.Status.ToLower() == "scheduled")
                    {
                        if (order.SeqNum < 1)
                        {
                            var seq = GetDailySeq(order.BranchID);
                            if (seq.SeqNum < 1)
                                return Error("Failed to generate sequence number");
                            order.SeqNum = seq.SeqNum;
                            order.OrderNum = seq.OrderNum;
                        }
                    }
                }
                try
                {
                    Terminal terminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID);
                    if (terminal == null)
                    {
                        return Alert("Unknown Terminal");
                    }
                    // The terminal's name is recorded only while the order is still new, so the
                    // terminal that first moves it on stays on the order.
                    if (order.OnlineOrderStatus.ToLower() == "new")
                    {
                        order.Terminal = terminal.Name;
                    }
                    order.OnlineOrderStatus = update.Status;
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    _dbContext.SaveChanges();

                    OnlineOrderMessage customerMessage = new OnlineOrderMessage(order, branch, update.Duration);
                    // For any status but rejected, the commit waits on the publish result: a
                    // failed publish returns Error and the saved change is rolled back when the
                    // transaction is disposed. A rejection is committed at once and published on a
                    // background task without waiting.
                    if (update.Status.ToLower() != "rejected")
                    {
                        if (OnlineOrderService.PublishMessage(customerMessage))
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            return Error("Failed to publish order status");
                        }
                    }
                    else
                    {
                        Task.Run(() => OnlineOrderService.PublishMessage(customerMessage));
                        transaction.Commit();
                    }
                    Broadcasting.DoBroadcast("ONLINE_ORDER_UPDATE", DateTime.Now.Ticks.ToString());
                    // The response carries the order number, or "0" for a rejection; the broadcast
                    // payload is the current tick count rather than an order ID.
                    return Success(update.Status.ToLower() == "rejected" ? "0" : customerMessage.Order.OrderNum);
                }
                catch (Exception e)
                {
                    ApiService._log.Error("UpdateOnlineOrderStatus", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Sets an online order's status without the terminal and transition checks of
        /// UpdateOnlineOrderStatus. The change is committed only when the customer message
        /// publishes; the method returns true whenever no exception occurs, and false for a missing
        /// status or an exception.
        /// </summary>
        public Boolean UpdateOnlineOrderStatusNoCheck(string id, OnlineOrderStatusUpdate update)
        {
            Order order = GetOnlineOrderWithModsAndVars(id).Order;
            Branch branch = _dbContext.TableBranch.FirstOrDefault(x => x.IsThisBranch);
            if (update == null || string.IsNullOrEmpty(update.Status))
            {
                return false;
            }

            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    order.OnlineOrderStatus = update.Status;
                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    _dbContext.SaveChanges();

                    OnlineOrderMessage customerMessage = new OnlineOrderMessage(order, branch, update.Duration);
                    if (OnlineOrderService.PublishMessage(customerMessage))
                    {
                        transaction.Commit();
                    }
                    Broadcasting.DoBroadcast("ONLINE_ORDER_UPDATE", order.ID);
                    return true;
                }
                catch (Exception e)
                {
                    ApiService._log.Error("UpdateOnlineOrderStatusNoCheck", e);
                    return false;
                }
            }
        }

        /// <summary>
        /// Stores one scheduled send entry; a null entry writes nothing and still returns Success.
        /// </summary>
        public CommonResponse ScheduleOrderSend(ScheduledOrder scheduled)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    if (scheduled != null)
                    {
                        _dbContext.TableScheduledOrder.Add(scheduled);
                        _dbContext.SaveChanges();

                        transaction.Commit();
                    }

                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("ScheduleOnlineOrderSend", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Moves a scheduled order to a new ready time and shifts its send time by the same amount;
        /// newScheduled.SendTime carries the new ready time. For example, ToGoTime 12:00 with
        /// SendTime 11:30 and a new time of 12:20 gives a difference of 20 minutes and a send time
        /// of 11:50. Only the first entry for the order ID is changed.
        /// </summary>
        public CommonResponse UpdateOrderSend(ScheduledOrder newScheduled)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    if (newScheduled != null)
                    {
                        ScheduledOrder oldScheduled = _dbContext.TableScheduledOrder.Include(x => x.Order).FirstOrDefault(x => x.OrderID == newScheduled.OrderID);
                        if (oldScheduled != null)
                        {
                            TimeSpan difference = newScheduled.SendTime - oldScheduled.Order.ToGoTime.Value;

                            oldScheduled.Order.ToGoTime = newScheduled.SendTime;
                            oldScheduled.SendTime = oldScheduled.SendTime.AddMilliseconds(difference.TotalMilliseconds);

                            _dbContext.SaveChanges();

                            transaction.Commit();

                            return Success();
                        }
                        else
                        {
                            return Alert("Order not scheduled for send");
                        }
                    }
                    else
                    {
                        return Alert("New time cannot be null");
                    }
                }
                catch (Exception e)
                {
                    ApiService._log.Error("UpdateOrderSend", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Returns every scheduled entry whose send time has passed, with the order's lines,
        /// modifiers and variants, and deletes those entries in the same transaction, so each is
        /// handed out once. Any error returns an empty list and, since nothing was committed,
        /// leaves the entries for the next call.
        /// </summary>
        public List<ScheduledOrder> GetScheduledOrders()
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    List<ScheduledOrder> orders = _dbContext.TableScheduledOrder
                        .Include(o => o.Order).ThenInclude(o => o.DetailsList).ThenInclude(d => d.ModifierList)
                        .Include(o => o.Order).ThenInclude(o => o.DetailsList).ThenInclude(d => d.VariantList)
                        .Where(x => x.SendTime < DateTime.Now).ToList();
                    _dbContext.RemoveRange(orders);
                    _dbContext.SaveChanges();

                    transaction.Commit();

                    return orders;
                }
                catch (Exception e)
                {
                    ApiService._log.Error("GetScheduledOrders", e);
                    return new List<ScheduledOrder>();
                }

            }
        }

        /// <summary>
        /// Returns online orders still in status "New", compared exactly, whose check-in is more
        /// than minutesMissed minutes ago; with 10, an order checked in 11 minutes ago is included.
        /// The transaction only wraps the read.
        /// </summary>
        public List<Order> GetMissedOrders(int minutesMissed)
        {
            try
            {
                using (var transaction = _dbContext.Database.BeginTransaction())
                {
                    DateTime checkTime = DateTime.Now.AddMinutes(-1 * minutesMissed);
                    return _dbContext.TableOrder.AsNoTracking().Where(x => x.IsOnlineOrder && x.OnlineOrderStatus == "New" && x.CheckInTime < checkTime).ToList();
                }

            }
            catch (Exception e)
            {
                ApiService._log.Error("GetMissedOrders", e);
                return new List<Order>();
            }
        }

        /// <summary>
        /// Loads an online order with its lines and lists as tracked entities, so the callers'
        /// changes are written by their SaveChanges, together with its online payment. Modifier
        /// special requests are not included. Errors give a pair of nulls, and an unknown ID gives
        /// a null order.
        /// </summary>
        private OrderAndOnlinePayment GetOnlineOrderWithModsAndVars(string id)
        {
            try
            {
                Order order = _dbContext.TableOrder
                .Include(o => o.DetailsList).ThenInclude(details => details.TaxList)
                .Include(o => o.DetailsList).ThenInclude(details => details.DiscountList)
                .Include(o => o.DetailsList).ThenInclude(d => d.ModifierList)
                .Include(o => o.DetailsList).ThenInclude(d => d.VariantList)
                .Include(o => o.DetailsList).ThenInclude(d => d.PromotionList)
                .Include(o => o.TaxList)
                .Include(o => o.DiscountList)
                .Include(o => o.SurchargeList)
                .Where(o => o.ID == id).SingleOrDefault();
                OnlineOrderPayment payment = _dbContext.TableOnlineOrderPayment.SingleOrDefault(x => x.OrderID == id);

                return new OrderAndOnlinePayment(order, payment);
            }
            catch (Exception e)
            {
                ApiService._log.Error("GetOnlineOrderWithModsAndVars", e);
                return new OrderAndOnlinePayment(null, null);
            }
        }

        /// <summary>
        /// Sets the order's tip to the given value and moves the total by the same difference. For
        /// example, a tip of 5, a total of 50 and a new tip of 8 give diff -3, so the tip becomes 8
        /// and the total 53. Mapping rows on the order's tables get the new total; the floor plan
        /// is broadcast only when some table held the order.
        /// </summary>
        public CommonResponse UpdateOrderTips(string terminalID, String id, Decimal tips)
        {
            bool hasUnseatTable = false;
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var terminal = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID && x.OrderID == id);
                    if (terminal == null)
                    {
                        return Alert("Order must be owned before updating");
                    }

                    Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == id);
                    if (order == null)
                    {
                        return Alert("Order not found!");
                    }
                    var diff = order.TipsAmt - tips;
                    order.TipsAmt -= diff;
                    order.TotalAmt -= diff;
                    _dbContext.Update(order);
                    if (!string.IsNullOrEmpty(order.TableID) && order.OrderTypeID == 5)
                    {
                        var tables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId == order.ID)).ToList();
                        if (tables == null)
                        {
                            return Alert("Invalid Table");
                        }
                        foreach (FloorSectionTable table in tables)
                        {
                            hasUnseatTable = true;
                            MapperFloorTable_Order ordermapper = table.OrderList.SingleOrDefault(x => x.OrderId == order.ID);
                            if (ordermapper != null)
                            {
                                ordermapper.AmountDue = order.TotalAmt;
                                if (table.OrderList.Count < 2)
                                {
                                    ApiService._log.Debug($"Table {table.Name}({ordermapper.OrderId}) total updated to {ordermapper.AmountDue}");
                                }
                            }
                        }
                    }
                    _dbContext.SaveChanges();

                    transaction.Commit();

                    if (hasUnseatTable)
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }

                    CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("UpdateOrderTips", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Merges child orders into a parent order: each child is marked combined, with
        /// combineStaff as voider and reason -1, and its table mappings are moved to the parent. It
        /// is refused when any terminal holds a child order or the calling terminal holds an order
        /// other than the parent.
        /// </summary>
        public CommonResponse CombineOrders(string terminalID, int combineStaff, string parentOrder, ICollection<string> childOrderIds)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    if (_dbContext.TableTerminal.FirstOrDefault(x => childOrderIds.Contains(x.OrderID) || (x.ID == terminalID && x.OrderID != parentOrder)) != null)
                    {
                        return Alert("Atleast one order is still in use");
                    }

                    FloorSectionTable parentTable = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId == parentOrder)).FirstOrDefault();
                    if (parentTable == null)
                    {
                        return Alert("Table not found");
                    }
                    Order parentorder = _dbContext.TableOrder.Include(x => x.DetailsList).SingleOrDefault(o => o.ID == parentOrder);
                    foreach (string orderID in childOrderIds)
                    {
                        Order order = _dbContext.TableOrder.SingleOrDefault(o => o.ID == orderID);
                        if (order == null)
                        {
                            return Alert(CommonResponse.INVALID_PARAMETER);
                        }
                        order.OrderStatus = (int)OrderStatus.Combined;
                        order.VoidedBy = combineStaff;
                        order.VoidReasonId = -1;
                        CreateSyncRecord(order.ID, "ORDER", "UPDATE");
                    }

                    List<FloorSectionTable> tables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).Where(o => o.OrderList.Any(x => childOrderIds.Contains(x.OrderId))).ToList();
                    // For each table holding child mappings, all of them are removed. On a table
                    // other than the parent's, the removal is saved, then the first removed row is
                    // cut from its table, pointed at the parent order through UpdateMapper, given
                    // the parent mapping's status and added back. A table left with more than one
                    // row shows Multiple; otherwise it takes that row's status.
                    foreach (FloorSectionTable table in tables)
                    {
                        IEnumerable<MapperFloorTable_Order> allMapper = table.OrderList.Where(x => childOrderIds.Contains(x.OrderId));
                        int count = allMapper.Count();
                        var m = allMapper.First();
                        _dbContext.RemoveRange(allMapper);
                        if (table.Id != parentTable.Id)
                        {
                            _dbContext.SaveChanges();
                            m.FloorTable = null;
                            m.UpdateMapper(parentorder);
                            m.TableStatus = parentTable.OrderList.First(x => x.OrderId == parentOrder).TableStatus;

                            table.OrderList.Add(m);
                        }
                        if (table.OrderList.Count() > 1)
                        {
                            table.TableStatus = (int)TableStatus.Multiple;
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {parentTable.TableStatus}");
                        }
                        else
                        {
                            table.TableStatus = m.TableStatus;

                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {parentTable.TableStatus}");
                        }
                    }

                    // When exactly one mapping on the parent table belongs to no child, the table
                    // takes the status of its first mapping row.
                    if (parentTable.OrderList.Where(x => !childOrderIds.Contains(x.OrderId)).Count() == 1)
                    {
                        parentTable.TableStatus = parentTable.OrderList.First().TableStatus;
                    }

                    _dbContext.SaveChanges();

                    transaction.Commit();

                    if (!string.IsNullOrEmpty(parentorder.TableID))
                    {
                        Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);
                    }

                    return Success();
                }
                catch (Exception e)
                {
                    ApiService._log.Error("CombineOrders", e);
                    return Error(e);
                }
            }
        }

        /// <summary>
        /// Queues CREATE sync records for one batch of orders whose LastModified is at or before
        /// new DateTime(), the minimum date value. Each order is marked updated and saved one at a
        /// time within one transaction, and any error rolls the whole batch back. The batch size
        /// comes from SqlSchedulerJob.BATCH_SIZE.
        /// </summary>
        public void MarkOldDataForSync()
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invoices = _dbContext.TableOrder;
                    foreach (var order in invoices.Where(x => x.LastModified <= new DateTime()).Take(SqlSchedulerJob.BATCH_SIZE).ToList())
                    {
                        _dbContext.Update(order);
                        CreateSyncRecord(order.ID, "ORDER", "CREATE");
                        _dbContext.SaveChanges();
                    }
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    ApiService._log.Error("MarkOldOrderForSync", e);
                    transaction.Rollback();
                }
            }
        }

        /// <summary>
        /// Deletes up to one batch of orders whose LastModified is set and older than oldestDate
        /// minus Globals.MySQLTimeToLive days; with a value of 30, an order last modified 31 days
        /// before oldestDate is removed. Orders still at the minimum date are skipped;
        /// MarkOldDataForSync picks those up.
        /// </summary>
        public void DeleteExpiredData(DateTime oldestDate)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var invoices = _dbContext.TableOrder;
                    List<Order> olders;
                    olders = invoices.Where(x => x.LastModified != new DateTime() && x.LastModified < oldestDate.AddDays(-1 * Globals.MySQLTimeToLive)).Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    _dbContext.RemoveRange(olders);
                    _dbContext.SaveChanges();
                    transaction.Commit();
                }
                catch (System.Exception e)
                {
                    ApiService._log.Error("DeleteExpiredDataOrder", e);
                    transaction.Rollback();
                }
            }
        }
    }
}
