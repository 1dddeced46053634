/*
 * Builds point-of-sale daily summaries from the database context: aggregate counts and money
 * totals, and a per-order detail list. Both public methods start from read-only (AsNoTracking)
 * queries and narrow them with the same optional filters from PosDailySummaryPara: staff,
 * terminal, time range or single day, order type and status. Results are wrapped in Success or
 * Error. GetDailySummary picks its source by PaymentType, aggregating matching invoices when it is
 * set and active orders otherwise. GetDailySummaryOrders pages orders, reads each order's invoices
 * to describe its payments, and labels statuses through GetOrderStatusName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class PosDailySummaryRepository : EntityBaseRepository, IPosDailySummaryRepository
    {
        /// <summary>
        /// The same context instance is also handed to the base repository; every query here is
        /// built from it.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;
        public PosDailySummaryRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// Exceptions raised while building or executing the queries are logged and returned
        /// through Error rather than thrown, so callers always get a CommonResponse.
        /// </summary>
        public CommonResponse GetDailySummary(PosDailySummaryPara para)
        {
            try
            {
                PosDailySummary result = null;
                if (para.PaymentType != null)
                {
                    // An invoice qualifies if at least one non-voided payment has the requested
                    // type; its whole amounts are then summed, not only that payment's share.
                    var unFreshInvoiceList = _dbContext.TableInvoice.AsNoTracking().Where(o => o.PaymentList.Any(mapper => mapper.PaymentTypeID == para.PaymentType && !mapper.IsVoided));

                    if (para.StaffID != null)
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.CreatedBy == para.StaffID);
                    }
                    if (!string.IsNullOrEmpty(para.Terminal))
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.Terminal == para.Terminal);
                    }
                    // Both bounds are inclusive and both must be present; otherwise the single-day
                    // filter applies, which needs para.Date to have a value or the query fails and
                    // the catch returns Error.
                    if (para.StartTime != null && para.EndTime != null)
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.InvoiceTime >= para.StartTime && o.InvoiceTime <= para.EndTime);
                    }
                    else
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.InvoiceTime.Date == para.Date.Value.Date);
                    }
                    if (para.OrderType != null)
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.OrderTypeID == para.OrderType);
                    }
                    // A status of zero or less means no status filter; for invoices the requested
                    // status is translated by GetInvoiceStatus rather than compared directly.
                    if (para.OrderStatus > 0)
                    {
                        unFreshInvoiceList = unFreshInvoiceList.Where(o => o.Status == para.GetInvoiceStatus());
                    }

                    result = new PosDailySummary();

                    // Each Count and Sum runs as its own database query over the same filtered
                    // set; when a status filter is active, the other status counts come out as
                    // zero.
                    result.AllOrderCount = unFreshInvoiceList.Count();
                    result.CloseOrderCount = unFreshInvoiceList.Where(o => o.Status == (int)EnumInvoiceStatus.Close).Count();
                    result.OpenOrderCount = unFreshInvoiceList.Where(o => o.Status == (int)EnumInvoiceStatus.OpenCheck).Count();
                    result.VoidOrderCount = unFreshInvoiceList.Where(o => o.Status == (int)EnumInvoiceStatus.Void).Count();

                    result.NumberOfGuests = unFreshInvoiceList.Sum(x => x.NumOfGuest);

                    result.OrderTotals = unFreshInvoiceList.Sum(x => x.TotalAmt);
                    // Paid is net of change, e.g. PaidAmt 50 and ChangeAmt 8 give 42; UnpaidAmt
                    // for a 42 total is then 42 - 50 + 8 = 0.
                    result.PaidAmt = unFreshInvoiceList.Sum(x => (x.PaidAmt - x.ChangeAmt));
                    result.TipsAmt = unFreshInvoiceList.Sum(x => x.TipsAmt);
                    result.UnpaidAmt = unFreshInvoiceList.Sum(x => (x.TotalAmt - x.PaidAmt + x.ChangeAmt));
                    // Voided invoices are not separated here, so they stay inside every total
                    // above and VoidAmt is fixed at zero.
                    result.VoidAmt = 0;
                }
                else
                {
                    // Order.ActiveOO is applied first, so every later filter only narrows active
                    // orders.
                    var unFreshList = _dbContext.TableOrder.AsNoTracking().Where(Order.ActiveOO);

                    if (para.StaffID != null)
                    {
                        unFreshList = unFreshList.Where(o => o.CreatedBy == para.StaffID);
                    }
                    if (!string.IsNullOrEmpty(para.Terminal))
                    {
                        unFreshList = unFreshList.Where(o => o.Terminal == para.Terminal);
                    }
                    if (para.StartTime != null && para.EndTime != null)
                    {
                        unFreshList = unFreshList.Where(o => o.CheckInTime >= para.StartTime && o.CheckInTime <= para.EndTime);
                    }
                    else
                    {
                        unFreshList = unFreshList.Where(o => o.CheckInTime.Date == para.Date.Value.Date);
                    }
                    if (para.OrderType != null)
                    {
                        unFreshList = unFreshList.Where(o => o.OrderTypeID == para.OrderType);
                    }
                    if (para.OrderStatus > 0)
                    {
                        unFreshList = unFreshList.Where(o => o.OrderStatus == para.OrderStatus);
                    }

                    result = new PosDailySummary();

                    result.AllOrderCount = unFreshList.Count();
                    result.CloseOrderCount = unFreshList.Where(o => o.OrderStatus == (int)EnumOrderStatus.Close).Count();
                    result.OpenOrderCount = unFreshList.Where(o => o.OrderStatus == (int)EnumOrderStatus.Open).Count();
                    result.VoidOrderCount = unFreshList.Where(o => o.OrderStatus == (int)EnumOrderStatus.Void).Count();

                    // Void orders count toward AllOrderCount and VoidOrderCount but are excluded
                    // from guests and money totals; their TotalAmt goes to VoidAmt instead.
                    result.NumberOfGuests = unFreshList.Where(o => o.OrderStatus != (int)EnumOrderStatus.Void).Sum(x => x.NumOfGuest);

                    result.OrderTotals = unFreshList.Where(o => o.OrderStatus != (int)EnumOrderStatus.Void).Sum(x => x.TotalAmt);
                    result.PaidAmt = unFreshList.Where(o => o.OrderStatus != (int)EnumOrderStatus.Void).Sum(x => (x.PaidAmt - x.ChangeAmt));
                    result.TipsAmt = unFreshList.Where(o => o.OrderStatus != (int)EnumOrderStatus.Void).Sum(x => x.TipsAmt);
                    result.UnpaidAmt = unFreshList.Where(o => o.OrderStatus != (int)EnumOrderStatus.Void).Sum(x => (x.TotalAmt - x.PaidAmt + x.ChangeAmt));

                    result.VoidAmt = unFreshList.Where(o => o.OrderStatus == (int)EnumOrderStatus.Void).Sum(x => x.TotalAmt);

                }
                return Success(result);
            }
            catch (System.Exception ex)
            {
                ApiService._log.Error("Failed to generate Daily Summary", ex);
                return Error(ex);
            }
        }

        /// <summary>
        /// Returns PosDailySummaryDetail rows sorted by ReceiptNum; PaymentType filters the rows
        /// only after paging.
        /// </summary>
        public CommonResponse GetDailySummaryOrders(PosDailySummaryPara para)
        {
            try
            {
                // CreatedStaff and OrderType are included because both are read after the orders
                // are materialized.
                var orderList = _dbContext.TableOrder
                    .Include(x => x.CreatedStaff)
                    .Include(x => x.OrderType)
                    .AsNoTracking()
                    .Where(Order.ActiveOO);

                // Invoices are not date- or staff-filtered here; they are narrowed to a single
                // order by OrderID inside the loop.
                var invList = _dbContext.TableInvoice
                    .Include(x => x.PaymentList)
                    .AsNoTracking();

                if (para.StaffID != null)
                {
                    orderList = orderList.Where(o => o.CreatedBy == para.StaffID);
                }

                if (!string.IsNullOrEmpty(para.Terminal))
                {
                    orderList = orderList.Where(o => o.Terminal == para.Terminal);
                }

                if (para.StartTime.HasValue && para.EndTime.HasValue)
                {
                    orderList = orderList.Where(o => o.CheckInTime >= para.StartTime && o.CheckInTime <= para.EndTime);
                }
                else
                {
                    orderList = orderList.Where(o => o.CheckInTime.Date == para.Date.Value.Date);
                }

                if (para.OrderStatus > 0)
                {
                    orderList = orderList.Where(o => o.OrderStatus == para.OrderStatus);
                }

                if (para.OrderType != null)
                {
                    orderList = orderList.Where(o => o.OrderTypeID == para.OrderType);
                }

                // Paging applies only when Limit is above 1, with Page zero-based: Page 2 and
                // Limit 20 skip 40 and take 20. Sorting by OrderNum before Skip keeps pages
                // consistent.
                if (para.Limit > 1)
                {
                    orderList = orderList.OrderBy(o => o.OrderNum).Skip(para.Page * para.Limit).Take(para.Limit);
                }

                if (para.PaymentType != null)
                {
                    // This narrows only invoices; orders without a matching invoice still reach
                    // the loop and are dropped later by their empty Payment text.
                    invList = invList.Where(o => o.PaymentList.Any(mapper => mapper.PaymentTypeID == para.PaymentType && !mapper.IsVoided));
                }

                List<PosDailySummaryDetail> list = new List<PosDailySummaryDetail>();

                // The order page is materialized first, then one invoice query runs per order.
                foreach (var order in orderList.ToList())
                {
                    // Collects non-voided payments from this order's invoices and groups them by
                    // type in memory; with a PaymentType filter, a qualifying invoice still
                    // contributes its payments of every type.
                    var tempPaymentTypes = invList.Where(x => x.OrderID == order.ID).SelectMany(x => x.PaymentList).Where(x => !x.IsVoided).ToList().GroupBy(mapper => mapper.PaymentTypeID);

                    // OrderType shows "Dine in" whenever TableID is set. AmountDue is clamped at
                    // zero, so a 30 total with 35 paid gives 0. PaymentDetails maps each payment
                    // type ID to its summed OrderAmt, and keys are unique because they come from
                    // the grouping.
                    list.Add(new PosDailySummaryDetail()
                    {
                        ReceiptNum = order.OrderNum,
                        Server = order.CreatedStaff == null ? "Unidentified" : order.CreatedStaff.NickName,
                        OrderType = String.IsNullOrEmpty(order.TableID) ? order.OrderType.Name : "Dine in",
                        Subtotal = order.SubtotalAmt,
                        Tax = order.TotalTaxAmt,
                        Tip = order.TipsAmt,
                        Discount = order.TotalDiscountAmt,
                        Total = order.TotalAmt,
                        Paid = order.PaidAmt,
                        AmountDue = order.TotalAmt - order.PaidAmt < 0 ? 0 : order.TotalAmt - order.PaidAmt,
                        Status = GetOrderStatusName(order.OrderStatus),
                        OrderStatus = order.OrderStatus,
                        TableName = order.TableName,
                        Payment = String.Join(", ", tempPaymentTypes.Select(g => PaymentType.GetName(g.Key, g.ToList())).ToList()),
                        PaymentDetails = tempPaymentTypes.Select(g => new
                        {
                            id = g.Key,
                            amt = g.Sum(mapper => mapper.OrderAmt)
                        }).ToDictionary(t => t.id, t => t.amt)
                    });
                }

                // String.Join over no groups yields an empty string, so this removes orders with
                // no matching non-voided payments; a page can therefore hold fewer than Limit
                // rows.
                if (para.PaymentType != null)
                    list = list.Where(o => o.Payment != "").ToList();

                // Rows are sorted again by ReceiptNum because the list is built in query order.
                return Success(list.OrderBy(o => o.ReceiptNum));

            }
            catch (Exception ex)
            {
                // This catch returns the error without writing to the log, unlike GetDailySummary.
                return Error(ex);
            }
        }

        /// <summary>
        /// Maps order status codes to display labels; any code not listed falls back to "Open".
        /// </summary>
        private string GetOrderStatusName(int orderStatus)
        {
            string orderStatusName = "Open";
            switch (orderStatus)
            {
                case (int)EnumOrderStatus.Open:
                    orderStatusName = "Open";
                    break;
                case (int)EnumOrderStatus.Close:
                    orderStatusName = "Close";
                    break;
                case (int)EnumOrderStatus.Void:
                    orderStatusName = "voided";
                    break;
            }
            return orderStatusName;
        }
    }
}
