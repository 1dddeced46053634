/*
 * Declares the order lifecycle: creation, lookups in several forms, filtered paging, update,
 * reopen, void, combine, tips, online status, scheduled sends, and the sync-mark and expiry-delete
 * pair.
 */
using System;
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IOrderRepository
    {
        CommonResponse CreateOrder(Order order);

        CommonResponse GetOrder(string id);

        CommonResponse GetNoInvoiceOrders();

        CommonResponse GetOrderWithPayment(string id);

        CommonResponse GetOnlineOrders(string orderNum, string onlineOrderStatus);

        CommonResponse GetOnlineOrder(string id);

        /// <summary>
        /// All arguments are positional with no defaults; the dates are DateTime?, while the int
        /// and bool filters must always be given a value.
        /// </summary>
        CommonResponse GetOrders(string customerId, string phone, DateTime? startDate, DateTime? endDate, int orderType,
            int orderStatus, int staffId, bool is_desc, int order_by, int page, int limit, string seqNum, bool online_order_only);

        CommonResponse ReopenOrder(string terminalID, string id);

        /// <summary>
        /// doQRPublish is set by the caller for each update; UpdateOrders takes a collection but
        /// has no such flag.
        /// </summary>
        CommonResponse UpdateOrder(string terminalID, string id, Order order, bool doQRPublish);

        CommonResponse UpdateOrders(string terminalID, ICollection<Order> order);

        CommonResponse VoidOrder(string terminalID, string id, Order order2void);

        CommonResponse IncrementOrderPrint(string id);

        CommonResponse UpdateOnlineOrderStatus(string id, string terminalID, OnlineOrderStatusUpdate status);

        CommonResponse ScheduleOrderSend(ScheduledOrder scheduled);

        CommonResponse UpdateOrderSend(ScheduledOrder newScheduled);

        List<ScheduledOrder> GetScheduledOrders();

        List<Order> GetMissedOrders(int minutes);

        CommonResponse UpdateOrderTips(string terminalID, string id, decimal tips);

        /// <summary>
        /// Takes no terminal ID and returns a bool instead of a CommonResponse.
        /// </summary>
        bool UpdateOnlineOrderStatusNoCheck(string orderID, OnlineOrderStatusUpdate onlineOrderStatusUpdate);

        CommonResponse CombineOrders(string terminalID, int combineBy, string id, ICollection<string> orderIDs);

        void MarkOldDataForSync();

        void DeleteExpiredData(DateTime oldestDate);
    }
}
