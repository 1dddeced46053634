/*
 * Receives online orders from an ActiveMQ queue and maps each one into a local Order with details,
 * variants, modifiers, taxes, promotions and surcharges, then saves it. For an order that is still
 * fresh, it also records the payment, raises a notification, broadcasts, and publishes a "GOT_IT"
 * update back. SubscribeToOnlineOrders has to run first. It sets Globals.CompanyID and
 * Globals.BranchID and the static subscriber and publisher that the handler and PublishMessage
 * read. Orders whose save fails are kept in a per-instance list for DoOnlineOrderSaveRetry, which
 * drops each entry once it succeeds or has failed enough times.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Models.OnlineOrder;
using Newtonsoft.Json;

namespace ValdeTia.Online.Services {
    public class OnlineOrderService : IOnlineOrderService {

        /// <summary>
        /// The subscriber and publisher are static, so every instance shares them; each successful
        /// subscription replaces both, and the static PublishMessage reads ActiveMQPub.
        /// </summary>
        private static ActiveMQSubscriber ActiveMQSub;
        private static ActiveMQPublisher ActiveMQPub;

        private readonly IOrderRepository _OrderRepository;
        private readonly IOnlineOrderRepository _OnlineOrderRepository;
        private readonly IBranchRepository _BranchRepository;
        private readonly IMenuItemRepository _MenuItemRepository;
        private readonly IModifierGroupRepository _ModifierGroupRepository;
        private readonly IVariantGroupRepository _VariantGroupRepository;
        private readonly ITaxRepository _TaxRepository;
        private readonly ICoordinateRepository _CoordinateRepository;
        private readonly INotificationRepository _NotificationRepository;

        /// <summary>
        /// Holds orders whose CreateOrder call failed, paired with the received online order;
        /// entries leave the list only through the RemoveAll at the end of the retry method.
        /// </summary>
        private List<FailedOnlineOrder> FailedOnlineOrderList;

        public OnlineOrderService(
            IOrderRepository orderRepository,
            IOnlineOrderRepository onlineOrderRepository,
            IBranchRepository branchRepository,
            IMenuItemRepository menuItemRepository,
            IModifierGroupRepository modifierGroupRepository,
            IVariantGroupRepository variantGroupRepository,
            ITaxRepository taxRepository,
            ICoordinateRepository coordinateRepository,
            INotificationRepository notificationRepository) {
            this._OrderRepository = orderRepository;
            this._OnlineOrderRepository = onlineOrderRepository;
            this._BranchRepository = branchRepository;
            this._MenuItemRepository = menuItemRepository;
            this._ModifierGroupRepository = modifierGroupRepository;
            this._VariantGroupRepository = variantGroupRepository;
            this._TaxRepository = taxRepository;
            this._CoordinateRepository = coordinateRepository;
            this._NotificationRepository = notificationRepository;
            this.FailedOnlineOrderList = new List<FailedOnlineOrder>();
        }

        #region Online Command Functions

        public void SubscribeToOnlineOrders() {
            // The UDP client list is loaded before the branch check, so it loads even when the
            // subscription is skipped.
            this._CoordinateRepository.LoadUDPClientList();
            Branch thisBranch = this.GetThisBranch();
            if (thisBranch == null) {
                ApiService._log.Warn("No active branch found. Subscription skipped");
                return;
            }
            // These globals stamp every incoming order and detail, and PublishMessage refuses to
            // send while either one is empty.
            Globals.CompanyID = thisBranch.CompanyID;
            Globals.BranchID = thisBranch.ID;

            if (!string.IsNullOrEmpty(Globals.CompanyID) && !string.IsNullOrEmpty(Globals.BranchID)) {
                string subPath = string.Empty;
                string pubPath = string.Empty;
                // A configured subscribe path wins and brings its publish path with it. Otherwise
                // the default topics are used unless IsABCPOS reports true; in that case subPath
                // stays empty and nothing subscribes. The .Result call waits synchronously for
                // that check.
                if (!string.IsNullOrWhiteSpace(Globals.ActiveMQSubscribeTo)) {
                    subPath = Globals.ActiveMQSubscribeTo;
                    pubPath = Globals.ActiveMQPublishTo;
                } else if (!Globals.IsABCPOS().Result) {
                    subPath = "espresso/{0}/{1}/onlineorder/order/in";
                    pubPath = "espresso/{0}/{1}/onlineorder/order/update";
                }

                if (!string.IsNullOrWhiteSpace(subPath)) {
                    // Both paths go through string.Format, with {0} as the company ID and {1} as
                    // the branch ID; company "C1" and branch "B2" give
                    // "espresso/C1/B2/onlineorder/order/in".
                    ActiveMQSub = new ActiveMQSubscriber(string.Format(subPath, Globals.CompanyID, Globals.BranchID));
                    ActiveMQPub = new ActiveMQPublisher(string.Format(pubPath, Globals.CompanyID, Globals.BranchID));
                    // The handler is attached before SubscribeQueue starts on a thread-pool task,
                    // so messages are not missed and this method returns without waiting for the
                    // subscription.
                    ActiveMQSub.OrderIncoming += NewOrderIncoming;
                    Task.Run(() => { ActiveMQSub.SubscribeQueue(); });
                }
            }
        }

        internal void NewOrderIncoming(object sender, Online.Models.OnlineOrder.OnlineOrder online) {
            // Orders that are null or have no items are skipped with a warning; nothing is saved.
            if (online != null && online.OrderItems.Count() > 0) {
                // The lookup lists are fetched fresh for every order. A failed fetch gives an
                // empty list, so every item of that kind fails to map and is only logged.
                List<MenuItem> mItems = this.GetMenuItems();
                List<Variant> Variants = this.GetVariants();
                List<ModifierItem> Modifiers = this.GetModifiers();
                List<Tax> Taxes = this.GetTaxes();

                ApiService._log.Debug("New order received from : " + online.Customer.GetFullName());
                try {
                    // The local order reuses the online order's ID. It is paid (status 2, PaidAmt
                    // = Total) or unpaid (status 1, PaidAmt 0), and the pickup time defaults to
                    // now. With OnlineMissedOrderTime = 15, an order created 20 minutes ago gets
                    // "Missed" instead of "New".
                    Order o = new Order() {
                        ID = online.ID,
                        CompanyID = Globals.CompanyID,
                        BranchID = Globals.BranchID,

                        CheckInTime = online.CreatedDate,
                        ToGoTime = online.PickUpDate ?? DateTime.Now,
                        Terminal = "Online Order",
                        OrderStatus = online.Payment.IsPaid() ? 2 : 1,
                        NumOfGuest = 1,

                        OrderTypeID = online.GetOrderType(),

                        CustomerID = online.Customer.CustomerID,
                        CustomerName = online.Customer.GetFullName(),
                        CustomerPhone = online.Customer.GetFormattedPhoneNumber(),
                        CustomerEmail = online.Customer.Email,
                        CustomerAddress = online.DeliveryAddress?.GetFullAddress(),
                        DeliveryFee = online.DeliveryFee,

                        TipsAmt = online.Tips,
                        PaidAmt = online.Payment.IsPaid() ? online.Total : 0,

                        IsOnlineOrder = true,
                        OnlineOrderStatus = online.CreatedDate.AddMinutes(Globals.OnlineMissedOrderTime) > DateTime.Now ? "New" : "Missed",

                        TotalAmt = online.Total,
                        Note = online.Remark
                    };

                    // Items are matched to local menu items by ID; an unmatched item is logged and
                    // left out, while TotalAmt still carries the full online total.
                    foreach (var oDetail in online.OrderItems) {
                        var menuItem = mItems.FirstOrDefault(x => x.ID == oDetail.ID);
                        if (menuItem != null) {
                            // Each detail gets a new GUID in "N" format (32 hex digits, no
                            // hyphens); its variants, modifiers, taxes and promotions point back
                            // to that ID.
                            var detail = new OrderDetails() {
                                ID = Guid.NewGuid().ToString("N"),
                                OrderID = o.ID,
                                CompanyID = Globals.CompanyID,

                                MenuItemID = menuItem.ID,
                                SalesCategoryId = menuItem.SalesCategoryID,
                                MenuCategoryId = menuItem.MenuCategoryID,
                                OrderTypeID = o.OrderTypeID,
                                Qty = oDetail.Quantity,
                                Comment = oDetail.Remark,
                                SubtotalAmt = 0
                            };

                            // At most one variant per item, and it must exist locally and not be
                            // deleted.
                            if (oDetail.Variance != null) {
                                var item = Variants.FirstOrDefault(x => x.ID == oDetail.Variance.Id && !x.IsDeleted);
                                if (item != null) {
                                    var vari = new OrderDetailsVariant() {
                                        OrderDetailsID = detail.ID,
                                        VariantID = item.ID
                                    };
                                    detail.VariantList.Add(vari);
                                } else {
                                    ApiService._log.Warn(string.Format("Unable to map variant: {0} using id {1}", oDetail.Variance.Name, oDetail.Variance.Id));
                                }
                            }

                            // A modifier's TotalAmt uses the local price, not the online one: a
                            // 0.50 modifier with quantity 3 gives 1.50.
                            foreach (var oModifier in oDetail.Modifiers) {
                                var item = Modifiers.FirstOrDefault(x => x.ID == oModifier.Id && !x.IsDeleted);
                                if (item != null) {
                                    var modi = new ModifierDetails() {
                                        OrderDetailsID = detail.ID,
                                        ModifierItemID = item.ID,
                                        MenuItemQty = detail.Qty,
                                        Qty = oModifier.Quantity,
                                        TotalAmt = item.Price * oModifier.Quantity
                                    };
                                    detail.ModifierList.Add(modi);
                                } else {
                                    ApiService._log.Warn(string.Format("Unable to map modifier: {0} using id {1}", oModifier.Name, oModifier.Id));
                                }
                            }

                            foreach (var otax in oDetail.Taxes) {
                                // A tax maps only if it is enabled and its order type is not
                                // excluded, so an excluded tax is dropped with the same "unable to
                                // map" warning as an unknown ID.
                                var item = Taxes.FirstOrDefault(x => x.Id == otax.Id && x.IsEnabled && !x.ExcludedOrderTypes.Any(t => t.OrderTypeId == o.OrderTypeID));
                                if (item != null) {
                                    var tax = new OrderDetailsTaxItem() {
                                        OrderDetailsID = detail.ID,
                                        TaxID = item.Id,
                                        TaxRate = item.Rate,
                                        Name = item.Name
                                    };
                                    detail.TaxList.Add(tax);
                                } else {
                                    ApiService._log.Warn(string.Format("Unable to map tax: {0} using id {1}", otax.Name, otax.Id));
                                }
                            }

                            // Promotions are copied from the online data as they are, with no
                            // local lookup.
                            foreach (var oPromotion in oDetail.Promotion) {
                                var promo = new OrderDetailsPromotion() {
                                    ID = Guid.NewGuid().ToString("N"),
                                    OrderDetailsID = detail.ID,
                                    PromotionID = oPromotion.Id,
                                    Description = oPromotion.Name,
                                    Amt = oPromotion.Amount,
                                    BuyQty = oPromotion.BuyAmount,
                                    GetQty = oPromotion.GetAmount
                                };
                                detail.PromotionList.Add(promo);
                            }

                            o.DetailsList.Add(detail);
                        } else {
                            ApiService._log.Warn(string.Format("Unable to map menuitem: {0} using id {1}", oDetail.Name, oDetail.ID));
                        }
                    }

                    // Each additional fee becomes an amount-type surcharge on the order.
                    foreach (var fee in online.AdditionalFees) {
                        var surcharge = new OrderSurcharge() {
                            ID = Guid.NewGuid().ToString("N"),
                            OrderID = o.ID,
                            Name = fee.Name,
                            Amt = fee.Amount,
                            IsAmtSurcharge = true
                        };
                        o.SurchargeList.Add(surcharge);
                    }

                    CommonResponse cr = _OrderRepository.CreateOrder(o);
                    // Only "New" orders trigger the payment record, notification, broadcast and
                    // acknowledgment; "Missed" orders are saved without any of them.
                    if (cr.IsSuccessful()) {
                        if (o.OnlineOrderStatus == "New") {
                            this._OnlineOrderRepository.SaveOnlineOrderPayment(new OnlineOrderPayment(online.ID, online.Payment.Type, online.Payment.CreditCardToken?.Value, online.RefId));
                            // The body reads as order type, summed detail quantities and total,
                            // for example two lines of qty 1 and 2 give "3 items".
                            this._NotificationRepository.NewNotification(string.Format("Online Order - {0}", o.CustomerName), string.Format("{0}, {1} items, ${2}", o.OrderTypeID, o.DetailsList.Sum(x => x.Qty), o.TotalAmt), "ONLINE_ORDER", online.ID);
                            Broadcasting.DoBroadcast("NEW_ONLINE_ORDER", o.CompanyID);
                            // PublishMessage returns false without sending when no publisher or
                            // company/branch is set.
                            PublishMessage(new OnlineOrderMessage(o, GetThisBranch(), "GOT_IT"));
                        }
                    } else {
                        // The fully built Order is queued, so a retry saves it without mapping the
                        // online data again.
                        FailedOnlineOrderList.Add(new FailedOnlineOrder() {
                            FailedOnline = online,
                            FailedOrder = o
                        });
                        ApiService._log.Error("Failed to save new order " + cr.Message + cr.Data?.ToString());
                    }
                } catch (Exception e) {
                    // An exception is logged and swallowed; unlike a failed save, the order is not
                    // queued for retry.
                    ApiService._log.Error("Failed to save new order", e);
                }
            } else {
                ApiService._log.Warn("Invalid Order Received. Ignoring...");
            }
        }

        /// <summary>
        /// Each failure raises Count by one and entries above 2 are removed, so an order gets at
        /// most three retries: counts 1, 2, then 3, and it is dropped. A success sets Count to 9 so
        /// the same RemoveAll drops it. A retried save records the payment and broadcasts, but it
        /// sends no notification and publishes nothing.
        /// </summary>
        private void DoOnlineOrderSaveRetry() {
            foreach (FailedOnlineOrder failedOnlineOrder in FailedOnlineOrderList) {
                CommonResponse cr = this._OrderRepository.CreateOrder(failedOnlineOrder.FailedOrder);
                if (cr.IsSuccessful()) {
                    failedOnlineOrder.Count = 9;
                    if (failedOnlineOrder.FailedOrder.OnlineOrderStatus == "New") {
                        this._OnlineOrderRepository.SaveOnlineOrderPayment(new OnlineOrderPayment(failedOnlineOrder.FailedOnline.ID, failedOnlineOrder.FailedOnline.Payment.Type, failedOnlineOrder.FailedOnline.Payment.CreditCardToken?.Value, failedOnlineOrder.FailedOnline.RefId));
                        Broadcasting.DoBroadcast("NEW_ONLINE_ORDER", failedOnlineOrder.FailedOnline.CompanyId);
                    }
                } else {
                    failedOnlineOrder.Count++;
                    ApiService._log.Error("Failed to save new order " + cr.Message + cr.Data?.ToString());
                }
            }
            // Removal happens after the loop because changing the list inside the foreach would
            // throw.
            this.FailedOnlineOrderList.RemoveAll(x => x.Count > 2);
        }

        private Branch GetThisBranch() {
            return this._BranchRepository.GetThisBranch();
        }

        /// <summary>
        /// Wraps the message in PostOrderUpdateContent and sends it as JSON, returning the
        /// publisher's result; any missing precondition returns false instead.
        /// </summary>
        internal static bool PublishMessage(OnlineOrderMessage oom) {
            if (ActiveMQPub == null || string.IsNullOrEmpty(Globals.CompanyID) || string.IsNullOrEmpty(Globals.BranchID) || oom == null || string.IsNullOrEmpty(oom.GetStatus()))
                return false;
            return ActiveMQPub.SendMessage(JsonConvert.SerializeObject(new PostOrderUpdateContent(oom)), null);
        }

        private List<MenuItem> GetMenuItems() {
            // On failure this returns an empty list, so a caller searching it finds no match
            // rather than hitting null.
            CommonResponse cr = this._MenuItemRepository.GetItemsOnly(null);
            if (cr.IsSuccessful()) {
                return cr.Data as List<MenuItem>;
            }
            return new List<MenuItem>();
        }

        private List<ModifierItem> GetModifiers() {
            CommonResponse cr = this._ModifierGroupRepository.GetGroupsWithItem(null);
            if (cr.IsSuccessful()) {
                // Modifier items from all groups are flattened into one list, so NewOrderIncoming
                // matches by item ID across groups.
                return (cr.Data as List<ModifierGroup>).SelectMany(o => o.ModifierItems).ToList();
            }
            return new List<ModifierItem>();
        }

        private List<Variant> GetVariants() {
            CommonResponse cr = this._VariantGroupRepository.GetGroupsWithItem(null);
            if (cr.IsSuccessful()) {
                // Flattens variants from every group in the same way, for lookup by ID.
                return (cr.Data as List<VariantGroup>).SelectMany(o => o.VariantList).ToList();
            }
            return new List<Variant>();
        }

        private List<Tax> GetTaxes() {
            CommonResponse cr = this._TaxRepository.GetTaxes();
            if (cr.IsSuccessful()) {
                // ToList returns a new list rather than the one held in the response data.
                return (cr.Data as List<Tax>).ToList();
            }
            return new List<Tax>();
        }

        #endregion

    }

    /// <summary>
    /// Pairs a built Order with the online order it came from. Count is the number of failed
    /// retries, and it is set to 9 on success so the entry is removed.
    /// </summary>
    public class FailedOnlineOrder {
        public Order FailedOrder { get; set; }
        public Online.Models.OnlineOrder.OnlineOrder FailedOnline { get; set; }
        public int Count { get; set; }
    }
}
