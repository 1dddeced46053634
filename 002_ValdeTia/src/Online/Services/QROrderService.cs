/*
 * Turns order messages from a message queue into local orders. SubscribeToQROrders resolves the
 * current branch and stores its company and branch IDs in Globals. It builds inbound and outbound
 * queue names from those IDs and starts a background subscription whose OrderIncoming events reach
 * NewOrderIncoming. For each message the handler either updates an open, unpaid order or builds a
 * new one, maps the lines against reference data, and skips unmapped lines with a warning. Unpaid
 * orders are then seated or updated and announced, while paid ones are stored with an invoice.
 * PublishOrder reuses the static publisher that subscription creates, so it can only send after
 * SubscribeToQROrders has set that publisher up.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Models.OnlineOrder;
using ValdeTia.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Unity;
using Unity.Resolution;

namespace ValdeTia.Online.Services
{
    /// <summary>
    /// Repositories arrive through the constructor. The persistence steps (GetOrder, SeatTable,
    /// UpdateOrder, CreateInvoice) instead resolve a helper service from a new container on each
    /// call and dispose it when the call returns.
    /// </summary>
    public class QROrderService : IQROrderService
    {
        /// <summary>
        /// These repositories supply reference data (branch, menu items, modifiers, variants,
        /// taxes, tables), load the UDP client list and create notifications.
        /// </summary>
        private readonly IBranchRepository _BranchRepository;
        private readonly IMenuItemRepository _MenuItemRepository;
        private readonly IModifierGroupRepository _ModifierGroupRepository;
        private readonly IVariantGroupRepository _VariantGroupRepository;
        private readonly ITaxRepository _TaxRepository;
        private readonly ICoordinateRepository _CoordinateRepository;
        private readonly IFloorSectionTableRepository _TableRepository;
        private readonly INotificationRepository _NotificationRepository;
        /// <summary>
        /// Used only by PublishOrder: outbound JSON gets camel-case property names and UTC date
        /// handling.
        /// </summary>
        private static readonly JsonSerializerSettings CamelCaseSetting = new JsonSerializerSettings()
        {
            ContractResolver = new CamelCasePropertyNamesContractResolver(),
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };

        /// <summary>
        /// Only stores the repositories; no queue work starts until SubscribeToQROrders is called.
        /// </summary>
        public QROrderService(IBranchRepository branchRepository
            , IMenuItemRepository menuItemRepository
            , IModifierGroupRepository modifierGroupRepository
            , IVariantGroupRepository variantGroupRepository
            , ITaxRepository taxRepository
            , ICoordinateRepository coordinateRepository
            , IFloorSectionTableRepository floorSectionTableRepository
            , INotificationRepository notificationRepository)
        {
            _BranchRepository = branchRepository;
            _MenuItemRepository = menuItemRepository;
            _ModifierGroupRepository = modifierGroupRepository;
            _VariantGroupRepository = variantGroupRepository;
            _TaxRepository = taxRepository;
            _CoordinateRepository = coordinateRepository;
            _TableRepository = floorSectionTableRepository;
            _NotificationRepository = notificationRepository;
        }

        #region ActiveMQ

        /// <summary>
        /// Static, so it is shared across instances; each successful SubscribeToQROrders call
        /// assigns a new subscriber to it.
        /// </summary>
        private static ActiveMQSubscriber ActiveMQSub;

        /// <summary>
        /// Must run before PublishOrder can send anything, because this method is what creates
        /// ActiveMQPub.
        /// </summary>
        public void SubscribeToQROrders()
        {
            // Runs before the branch check, so the UDP client list is loaded even when
            // subscription is skipped.
            _CoordinateRepository.LoadUDPClientList();
            var b = this.GetThisBranch();
            if (b == null)
            {
                ApiService._log.Warn("No active branch found. Subscription skipped");
                return;
            }

            // Stored globally because the queue names below, newly built orders and PublishOrder
            // all read these IDs.
            Globals.CompanyID = b.CompanyID;
            Globals.BranchID = b.ID;

            // Empty IDs leave the service without a subscriber or publisher.
            if (!string.IsNullOrEmpty(Globals.CompanyID) && !string.IsNullOrEmpty(Globals.BranchID))
            {
                var pattern = string.Empty;
                var publishPattern = string.Empty;
                // A configured inbound name overrides the built-in pattern, and its paired out
                // name is used for publishing. If these names contain no {0}/{1} placeholders,
                // string.Format returns them unchanged.
                if (!string.IsNullOrWhiteSpace(Globals.ActiveMQQROrderIn))
                {
                    pattern = Globals.ActiveMQQROrderIn;
                    publishPattern = Globals.ActiveMQQROrderOut;
                    Console.WriteLine("Using QA queue for QR");
                }
                else if (!Globals.IsABCPOS().Result)
                {
                    // The default names embed company and branch, e.g. company C1 and branch B2
                    // give espresso/C1/B2/onlineorder/qrorder/in.
                    pattern = "espresso/{0}/{1}/onlineorder/qrorder/in";
                    publishPattern = "espresso/{0}/{1}/onlineorder/qrorder/update";
                }

                // An empty pattern means neither case above applied (no override, and IsABCPOS
                // returned true), so no subscriber or publisher is created.
                if (!string.IsNullOrWhiteSpace(pattern))
                {
                    ActiveMQSub = new ActiveMQSubscriber(string.Format(pattern, Globals.CompanyID, Globals.BranchID));
                    ActiveMQPub = new ActiveMQPublisher(string.Format(publishPattern, Globals.CompanyID, Globals.BranchID));
                    // The handler is attached before SubscribeQueue starts, so messages received
                    // from the start reach NewOrderIncoming.
                    ActiveMQSub.OrderIncoming += NewOrderIncoming;

                    // Runs the subscription on the thread pool so this method returns without
                    // waiting on the queue.
                    Task.Run(() => ActiveMQSub.SubscribeQueue());
                }
            }
        }

        /// <summary>
        /// Called by the subscriber for each message. Exceptions raised after the reference data is
        /// loaded are logged and swallowed, so they do not reach the subscriber's event.
        /// </summary>
        private void NewOrderIncoming(object sender, OnlineOrder qr)
        {
            // Decides later whether the order goes to SeatTable (new) or UpdateOrder (existing).
            var isNew = true;

            if (qr != null)
            {
                // Reference data is reloaded for every message, so menu, variant, modifier or tax
                // edits apply to the next order that arrives.
                var menuItems = this.GetMenuItems();
                var variants = this.GetVariants();
                var modifiers = this.GetModifiers();
                var taxes = this.GetTaxes();

                try
                {
                    // The incoming ID doubles as the local order ID, so a second message with the
                    // same ID is handled as an update to that order.
                    var o = this.GetOrder(qr.ID);

                    if (o != null)
                    {
                        ApiService._log.Debug("Update QR Order received for : " + qr.TableId);

                        // Only open orders with nothing paid yet accept changes; any other
                        // existing order is left untouched and the message is dropped after
                        // logging.
                        if (o.OrderStatus != Order.OPEN)
                        {
                            ApiService._log.Error("QR Order can no longer be modified");
                            return;
                        }
                        else if (o.PaidAmt > 0)
                        {
                            ApiService._log.Error("QR Order is in the process of being paid and cannot accept more orders");
                            return;
                        }

                        // modify if not yet sent
                        o.SubtotalAmt = qr.SubTotal;
                        // Totals are copied straight from the message and are not recomputed from
                        // the mapped details.
                        o.TotalTaxAmt = qr.Taxes;
                        o.TotalAmt = qr.Total;
                        o.TipsAmt = qr.Tips;
                        o.Note = qr.Remark;

                        isNew = false;
                    }
                    else
                    {
                        ApiService._log.Debug("New QR Order received for : " + qr.TableId);
                        // CheckInTime falls back to the current time when CreatedDate has zero
                        // ticks (its default value). GetTableName returns "-" when the lookup
                        // fails and "Unknown Table" when it finds nothing.
                        o = new Order
                        {
                            ID = qr.ID,
                            CompanyID = Globals.CompanyID,
                            BranchID = Globals.BranchID,
                            TableID = qr.TableId,
                            TableName = this.GetTableName(qr.TableId),
                            CheckInTime = qr.CreatedDate.Ticks > 0 ? qr.CreatedDate.ToLocalTime() : DateTime.Now,
                            ToGoTime = qr.PickUpDate,
                            Terminal = "QR Order",
                            OrderStatus = Order.OPEN,
                            NumOfGuest = qr.GuestNum,
                            OrderTypeID = 5, // QR ORDER
                            CustomerID = qr.Customer?.CustomerID,
                            CustomerName = qr.Customer?.GetFullName(),
                            CustomerPhone = qr.Customer?.GetFormattedPhoneNumber(),
                            CustomerEmail = qr.Customer?.Email,
                            CustomerAddress = qr.DeliveryAddress?.GetFullAddress(),
                            DeliveryFee = qr.DeliveryFee,
                            TipsAmt = qr.Tips,
                            PaidAmt = qr.GetPaidAmt(),
                            IsQROrder = true,
                            TotalAmt = qr.Total,
                            SubtotalAmt = qr.SubTotal,
                            TotalTaxAmt = qr.Taxes,
                            Note = qr.Remark,
                            ServiceChargeAmt = qr.ServiceCharge
                        };
                    }

                    // details
                    foreach (var oDetail in qr.OrderItems)
                    {
                        // Lines are matched by the message item's ID against local menu item IDs;
                        // a line with no match adds no detail and only logs a warning.
                        var mi = menuItems.FirstOrDefault(x => x.ID == oDetail.ID);
                        if (mi != null)
                        {
                            // Each detail gets a fresh 32-character hex GUID ("N" format), which
                            // its variant, modifier, tax and promotion rows point back to.
                            var od = new OrderDetails
                            {
                                ID = Guid.NewGuid().ToString("N"),
                                OrderID = o.ID,
                                CompanyID = Globals.CompanyID,
                                MenuItemID = mi.ID,
                                MenuGroupId = oDetail.MenuId,
                                MenuItemName = mi.GetName(),
                                SalesCategoryId = mi.SalesCategoryID,
                                MenuCategoryId = mi.MenuCategoryID,
                                OrderTypeID = o.OrderTypeID,
                                Qty = oDetail.Quantity,
                                Comment = oDetail.Remark,
                                SubtotalAmt = oDetail.Total,
                                Price = oDetail.BasePrice,
                                OrderTime = oDetail.OrderTime
                            };

                            // variant
                            if (oDetail.Variance != null)
                            {
                                // A deleted variant counts as unmapped, and the detail is kept
                                // without it.
                                var variant = variants.FirstOrDefault(x => x.ID == oDetail.Variance.Id && !x.IsDeleted);
                                if (variant != null)
                                {
                                    var orderVariant = new OrderDetailsVariant
                                    {
                                        OrderDetailsID = od.ID,
                                        VariantID = variant.ID
                                    };
                                    od.VariantList.Add(orderVariant);
                                }
                                else
                                {
                                    ApiService._log.Warn(string.Format("Unable to map variant: {0} using id {1}", oDetail.Variance.Name, oDetail.Variance.Id));
                                }
                            }

                            // modifier
                            foreach (var oModifier in oDetail.Modifiers)
                            {
                                // The modifier amount uses the local price, not one from the
                                // message, e.g. a price of 0.50 with quantity 3 gives TotalAmt
                                // 1.50. Deleted modifiers are skipped with a warning.
                                var modifier = modifiers.FirstOrDefault(x => x.ID == oModifier.Id && !x.IsDeleted);
                                if (modifier != null)
                                {
                                    var od_modifier = new ModifierDetails
                                    {
                                        OrderDetailsID = od.ID,
                                        ModifierItemID = modifier.ID,
                                        MenuItemQty = od.Qty,
                                        Qty = oModifier.Quantity,
                                        TotalAmt = modifier.Price * oModifier.Quantity
                                    };
                                    od.ModifierList.Add(od_modifier);
                                }
                                else
                                {
                                    ApiService._log.Warn(string.Format("Unable to map modifier: {0} using id {1}", oModifier.Name, oModifier.Id));
                                }
                            }

                            // taxes
                            foreach (var otax in oDetail.Taxes)
                            {
                                // A tax maps only if it is enabled and not excluded for the
                                // order's type. Its amount treats Rate as a percentage of the
                                // line's Price, with a null price counting as 0. For example, rate
                                // 8 on price 12.50 gives 8 × 12.50 / 100 = 1.00.
                                var oTax = taxes.FirstOrDefault(x => x.Id == otax.Id && x.IsEnabled && !x.ExcludedOrderTypes.Any(t => t.OrderTypeId == o.OrderTypeID));
                                if (oTax != null)
                                {
                                    var orderTax = new OrderDetailsTaxItem
                                    {
                                        OrderDetailsID = od.ID,
                                        TaxID = oTax.Id,
                                        TaxRate = oTax.Rate,
                                        Name = oTax.Name,
                                        Amt = ((decimal)oTax.Rate * oDetail.Price.GetValueOrDefault()) / 100
                                    };
                                    od.TaxList.Add(orderTax);
                                }
                                else
                                {
                                    ApiService._log.Warn(string.Format("Unable to map tax: {0} using id {1}", otax.Name, otax.Id));
                                }
                            }

                            // promotion
                            foreach (var oPromo in oDetail.Promotion)
                            {
                                // Promotions are copied without any lookup, so promotion IDs are
                                // kept exactly as sent, and each promotion gets its own new ID.
                                var pDetail = new OrderDetailsPromotion
                                {
                                    ID = Guid.NewGuid().ToString("N"),
                                    OrderDetailsID = od.ID,
                                    PromotionID = oPromo.Id,
                                    Description = oPromo.Name,
                                    Amt = oPromo.Amount,
                                    BuyQty = oPromo.BuyAmount,
                                    GetQty = oPromo.GetAmount
                                };
                                od.PromotionList.Add(pDetail);
                            }

                            // add to order
                            o.DetailsList.Add(od);
                        }
                        else
                        {
                            ApiService._log.Warn(string.Format("Unable to map menuitem: {0} using id {1}", oDetail.Name, oDetail.ID));
                        }
                    }

                    // additional fees
                    foreach (var fee in qr.AdditionalFees)
                    {
                        // Each additional fee becomes a separate amount-type surcharge with its
                        // own new ID.
                        var s = new OrderSurcharge
                        {
                            ID = Guid.NewGuid().ToString("N"),
                            OrderID = o.ID,
                            Name = fee.Name,
                            Amt = fee.Amount,
                            IsAmtSurcharge = true
                        };
                        o.SurchargeList.Add(s);
                    }

                    // No payment means the order stays open: it may be sent to the kitchen, is
                    // then saved, and is finally announced.
                    if (qr.Payment == null)
                    {
                        // auto send
                        var doSocketPublish = false;
                        // Auto-send needs at least one mapped line. The kitchen print happens
                        // before saving and sets every detail's Status to 1, and only in that case
                        // does UpdateOrder get asked to publish.
                        if (qr.AutoSend && o.DetailsList.Count > 0)
                        {
                            doSocketPublish = true;
                            ServiceBridge.PrintKitchen(o);
                            o.DetailsList.ForEach(d => d.Status = 1);
                        }

                        // New orders seat the table through the helper; existing orders are
                        // updated instead.
                        if (isNew)
                        {
                            SeatTable(o, qr);
                        }
                        else
                        {
                            UpdateOrder(o, doSocketPublish);
                        }

                        // notification
                        _NotificationRepository.NewNotification(
                                string.Format("{0} Order - #{1}", o.TableName, o.OrderNum)
                                , string.Format("{0} guests, {1} items, ${2}", o.NumOfGuest, o.DetailsList.Sum((x) => x.Qty), o.TotalAmt)
                                , "QR_ORDER"
                                , o.ID
                            );

                        // The notification above reads like "Table 4 Order - #12" / "2 guests, 3
                        // items, $24.50", summing detail quantities. The broadcast then signals
                        // QR_ORDER for the order's company.
                        Broadcasting.DoBroadcast("QR_ORDER", o.CompanyID);
                    }
                    else
                    {
                        // paid order
                        o.OrderStatus = Order.PAID;
                        // Reassigned here because an existing order skipped the new-order
                        // initializer that also sets PaidAmt.
                        o.PaidAmt = qr.GetPaidAmt();
                        
                        // The card token and reference ID from the message go onto a single
                        // invoice, which is wrapped with the order for CreateInvoice. This path
                        // does no kitchen print, seating, notification or broadcast.
                        var i = new Invoice(o, qr.Payment.CreditCardToken, qr.RefId);
                        var oi = new OrderInvoice
                        {
                            Order = o
                        };
                        oi.Invoices.Add(i);

                        CreateInvoice(oi);
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from lookups, mapping and the helper calls alike, logging
                    // them with the exception.
                    ApiService._log.Error("Failed to save order", ex);
                }
            }
            else
            {
                // A null message is logged and otherwise ignored.
                ApiService._log.Warn("Invalid Order Received. Ignoring...");
            }
        }

        private Branch GetThisBranch()
        {
            return this._BranchRepository.GetThisBranch();
        }

        #endregion

        #region ActiveMQ publish

        /// <summary>
        /// Returns false without sending when there is no publisher, either ID is empty, or order
        /// is null. Otherwise the order is wrapped as OnlineOrder, serialized with
        /// CamelCaseSetting, and the method returns SendMessage's result.
        /// </summary>
        internal static bool PublishOrder(Order order)
        {
            return ActiveMQPub != null 
                && !string.IsNullOrEmpty(Globals.CompanyID)
                && !string.IsNullOrEmpty(Globals.BranchID)
                && order != null
                && ActiveMQPub.SendMessage(
                JsonConvert.SerializeObject(new OnlineOrder(order), CamelCaseSetting)
                );
        }

        /// <summary>
        /// Assigned only in SubscribeToQROrders, so it stays null until a subscription has been set
        /// up.
        /// </summary>
        private static ActiveMQPublisher ActiveMQPub;

        #endregion

        #region databases

        /// <summary>
        /// Get all enabled items only
        /// </summary>
        /// <returns></returns>
        private List<MenuItem> GetMenuItems()
        {
            // A failed result yields an empty list, so every message line fails to map and is
            // skipped with a warning.
            var result = this._MenuItemRepository.GetItemsOnly(null);
            return result.IsSuccessful() ? result.Data as List<MenuItem> : new List<MenuItem>();
        }

        private List<ModifierItem> GetModifiers()
        {
            // Flattens the items of every group into one list; if an ID appears in two groups, the
            // lookup in NewOrderIncoming takes the first one.
            var result = this._ModifierGroupRepository.GetGroupsWithItem(null);
            return result.IsSuccessful() ?
                (result.Data as List<ModifierGroup>)
                    .SelectMany(o => o.ModifierItems)
                    .ToList()
                : new List<ModifierItem>();
        }

        private List<Variant> GetVariants()
        {
            // Same flattening as GetModifiers, applied to the variants of each variant group.
            var result = this._VariantGroupRepository.GetGroupsWithItem(null);
            return result.IsSuccessful() ?
                (result.Data as List<VariantGroup>)
                    .SelectMany(o => o.VariantList)
                    .ToList()
                : new List<Variant>();
        }

        private List<Tax> GetTaxes()
        {
            var result = this._TaxRepository.GetTaxes();
            // ToList returns a new list built from the repository data; a failed result gives an
            // empty list, so no tax maps.
            return result.IsSuccessful() ? (result.Data as List<Tax>).ToList() : new List<Tax>();
        }

        /// <summary>
        /// There are three outcomes: the table's name, "Unknown Table" when the lookup succeeds
        /// with no data, and "-" when the lookup itself fails.
        /// </summary>
        private string GetTableName(string tableId)
        {
            var result = this._TableRepository.GetTable(tableId);
            if (result.IsSuccessful())
            {
                return result.Data == null ? "Unknown Table" : (result.Data as FloorSectionTable).Name;
            }
            return "-";
        }

        /// <summary>
        /// Each helper call builds its own container and disposes it afterwards, so no helper
        /// instance is kept between messages or calls.
        /// </summary>
        private Order GetOrder(string id)
        {
            using (UnityContainer ctx = Registry.BuildQROrderContainer())
            {
                var service = ctx.Resolve<IQROrderHelperService>();
                return service.GetOrder(id);
            }
        }

        /// <summary>
        /// Passes the message wrapped in MapperFloorTable_Order along with the built order, for the
        /// helper's seating logic.
        /// </summary>
        private bool SeatTable(Order o, OnlineOrder qr)
        {
            using (UnityContainer ctx = Registry.BuildQROrderContainer())
            {
                var service = ctx.Resolve<IQROrderHelperService>();
                return service.SeatTable(o, new MapperFloorTable_Order(qr));
            }
        }

        /// <summary>
        /// doPublish is passed through unchanged; NewOrderIncoming sets it true only after an
        /// auto-send to the kitchen.
        /// </summary>
        private bool UpdateOrder(Order o, bool doPublish)
        {
            using (UnityContainer ctx = Registry.BuildQROrderContainer())
            {
                var service = ctx.Resolve<IQROrderHelperService>();
                return service.UpdateOrder(o, doPublish);
            }
        }

        /// <summary>
        /// Hands the order and its invoices to the helper, which is used only on the paid-order
        /// path.
        /// </summary>
        private bool CreateInvoice(OrderInvoice oi)
        {
            using (UnityContainer ctx = Registry.BuildQROrderContainer())
            {
                var service = ctx.Resolve<IQROrderHelperService>();
                return service.CreateInvoice(oi);
            }
        }

        #endregion
    }
}
