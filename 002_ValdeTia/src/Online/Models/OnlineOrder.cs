/*
 * Defines the shapes of online orders and their status messages, plus small helpers that read
 * them. An OnlineOrder is either filled through its setters or built from a POS Order, which
 * copies the totals and turns each order detail into an OnlineOrderItem. OnlineOrderMessage
 * carries an order's status for its branch. PostOrderUpdateContent wraps a message and lifts the
 * order ID and status up beside it. List properties start empty, so an object made by a
 * constructor can be read without null checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.Models;

namespace ValdeTia.Online.Models.OnlineOrder
{
    /// <summary>
    /// An order as the online and QR ordering services send it through the queue; the QR
    /// updates are published back in the same shape.
    /// </summary>
    public class OnlineOrder
    {
        public string ID { get; set; }
        public string RefId { get; set; }
        public string CompanyId { get; set; }
        public string BranchId { get; set; }
        public string TableId { get; set; }
        public string OrderType { get; set; }
        public int GuestNum { get; set; }
        public DateTime CreatedDate { get; set; }
        public DateTime? PickUpDate { get; set; }
        public OnlineCustomer Customer { get; set; }
        public OnlineAddress DeliveryAddress { get; set; }
        public OnlinePayment Payment { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Taxes { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal DeliveryFee { get; set; }
        public decimal Tips { get; set; }
        public decimal Total { get; set; }
        public string Remark { get; set; }
        public bool AutoSend { get; set; }
        public int Status { get; set; }
        public List<OnlineOrderItem> OrderItems { get; set; } = new List<OnlineOrderItem>();
        public List<OnlineFee> AdditionalFees { get; set; } = new List<OnlineFee>();

        public OnlineOrder() { }

        /// <summary>
        /// The QR order update sent back after the POS changed the order.
        /// </summary>
        public OnlineOrder(Order order)
        {
            // Fields are copied one to one. RefId, OrderType, Customer, DeliveryAddress and
            // Payment stay null and AdditionalFees stays empty, so on such an object GetOrderType
            // returns 2 and GetPaidAmt returns 0.
            ID = order.ID;
            CompanyId = order.CompanyID;
            BranchId = order.BranchID;
            TableId = order.TableID;
            GuestNum = order.NumOfGuest;
            CreatedDate = order.CheckInTime;
            PickUpDate = order.ToGoTime;
            SubTotal = order.SubtotalAmt;
            Taxes = order.TotalTaxAmt;
            ServiceCharge = order.ServiceChargeAmt;
            DeliveryFee = order.DeliveryFee;
            Tips = order.TipsAmt;
            Total = order.TotalAmt;
            Remark = order.Note;
            Status = order.OrderStatus;
            // DetailsList must not be null. Each detail becomes one item whose ID is the menu item
            // ID and whose MenuId is the menu group ID. Price, Variance, Modifiers, Taxes and
            // Promotion are not filled, so Price stays null and the lists stay empty.
            OrderItems = order.DetailsList.Select(d => new OnlineOrderItem
            {
                ID = d.MenuItemID,
                MenuId = d.MenuGroupId,
                Name = d.MenuItemName,
                Quantity = d.Qty,
                BasePrice = d.Price,
                Total = d.SubtotalAmt,
                Remark = d.Comment,
                OrderTime = d.OrderTime
            }).ToList();
        }

        /// <summary>
        /// Delivery orders take order type 1 (Delivery), all others 2 (Pickup).
        /// </summary>
        public int GetOrderType()
        {
            // The comparison ignores case, so "delivery" or "DELIVERY" gives 1, while null, empty
            // or any other text gives 2.
            return string.Equals(OrderType, "Delivery", StringComparison.OrdinalIgnoreCase) ? 1 : 2;
        }

        public decimal GetPaidAmt()
        {
            // This is all or nothing: with Status "paid" in any case and Total 25.50 it returns
            // 25.50. With no Payment or any other status it returns 0, never a partial amount.
            return Payment != null && Payment.IsPaid() ? Total : 0;
        }
    }

    public class OnlineOrderItem
    {
        public int ID { get; set; }
        public int? MenuId { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
        public decimal BasePrice { get; set; }
        /// <summary>
        /// Price is nullable, unlike BasePrice, and nothing in this file sets it.
        /// </summary>
        public decimal? Price { get; set; }
        public decimal Total { get; set; }
        public string Remark { get; set; }
        public DateTime OrderTime { get; set; }
        /// <summary>
        /// Each line has at most one variant, while modifiers, taxes and promotions are lists.
        /// </summary>
        public OnlineOption Variance { get; set; }
        public List<OnlineOption> Modifiers { get; set; } = new List<OnlineOption>();
        public List<OnlineOption> Taxes { get; set; } = new List<OnlineOption>();
        public List<OnlinePromotion> Promotion { get; set; } = new List<OnlinePromotion>();
    }

    /// <summary>
    /// A variant, modifier or tax of an order line, named by its local ID.
    /// </summary>
    public class OnlineOption
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Quantity { get; set; }
    }

    public class OnlinePromotion
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public decimal Amount { get; set; }
        public int BuyAmount { get; set; }
        public int GetAmount { get; set; }
    }

    public class OnlineFee
    {
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }

    public class OnlineCustomer
    {
        public string CustomerID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }

        public string GetFullName()
        {
            // The parts are joined with one space and then trimmed, so a first name alone gives
            // just that name with no trailing space, and both null gives an empty string.
            return $"{FirstName} {LastName}".Trim();
        }

        /// <summary>
        /// A ten-digit number is written as (555) 123-4567; any other is returned as given.
        /// </summary>
        public string GetFormattedPhoneNumber()
        {
            // Only digits are kept, so "555.123.4567" becomes ten digits and is formatted.
            // "1-555-123-4567" has eleven digits and is returned as given. A null Phone leaves no
            // digits, so null is returned.
            var digits = new string((Phone ?? "").Where(char.IsDigit).ToArray());
            // Substring(6) takes the last four digits.
            return digits.Length == 10 ? $"({digits.Substring(0, 3)}) {digits.Substring(3, 3)}-{digits.Substring(6)}" : Phone;
        }
    }

    public class OnlineAddress
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }

        public string GetFullAddress()
        {
            // Null or blank parts are skipped, so no empty segments or doubled commas appear.
            // Street and Zip alone give "Street, Zip", and all blank parts give an empty string.
            return string.Join(", ", new[] { Street, City, State, Zip }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }
    }

    public class OnlinePayment
    {
        public string Type { get; set; }
        public string Status { get; set; }
        public OnlineCreditCard CreditCardToken { get; set; }

        public bool IsPaid()
        {
            // Only "Paid", in any letter case, counts; null or any other status is unpaid.
            return string.Equals(Status, "Paid", StringComparison.OrdinalIgnoreCase);
        }
    }

    public class OnlineCreditCard
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// How the online order was paid; one row per order.
    /// </summary>
    public class OnlineOrderPayment
    {
        public string OrderID { get; set; }
        public string PaymentType { get; set; }
        public string CardNumber { get; set; }
        public string RefID { get; set; }

        public OnlineOrderPayment() { }

        public OnlineOrderPayment(string orderId, string paymentType, string cardNumber, string refId)
        {
            OrderID = orderId;
            PaymentType = paymentType;
            CardNumber = cardNumber;
            RefID = refId;
        }
    }

    /// <summary>
    /// A status update of an online order for its customer.
    /// </summary>
    public class OnlineOrderMessage
    {
        public string CompanyId { get; set; }
        public string BranchId { get; set; }
        public string BranchName { get; set; }
        public string BranchPhone { get; set; }
        public OnlineOrderMessageOrder Order { get; set; }

        public OnlineOrderMessage() { }

        /// <summary>
        /// This chains to the status constructor with the order's OnlineOrderStatus, then sets
        /// Duration on the inner order that constructor created. It must run second, because Order
        /// is null until the chained constructor has run.
        /// </summary>
        public OnlineOrderMessage(Order order, Branch branch, int duration)
            : this(order, branch, order.OnlineOrderStatus)
        {
            Order.Duration = duration;
        }

        public OnlineOrderMessage(Order order, Branch branch, string status)
        {
            CompanyId = order.CompanyID;
            BranchId = order.BranchID;
            // A null branch is allowed and leaves the name and phone null, but order must not be
            // null, since its fields are read directly.
            BranchName = branch?.Name;
            BranchPhone = branch?.Phone;
            Order = new OnlineOrderMessageOrder
            {
                ID = order.ID,
                OrderNum = order.OrderNum,
                Status = status
            };
        }

        public string GetStatus()
        {
            // Returns null when Order is null, as it is after the parameterless constructor.
            return Order?.Status;
        }
    }

    public class OnlineOrderMessageOrder
    {
        public string ID { get; set; }
        public string OrderNum { get; set; }
        public string Status { get; set; }
        public int Duration { get; set; }
    }

    /// <summary>
    /// The body published to the order update queue.
    /// </summary>
    public class PostOrderUpdateContent
    {
        public string OrderId { get; set; }
        public string Status { get; set; }
        public OnlineOrderMessage Message { get; set; }

        /// <summary>
        /// The message must not be null. OrderId and Status are read once here, so if the message's
        /// order is later given a new ID or status, these fields keep the old values.
        /// </summary>
        public PostOrderUpdateContent(OnlineOrderMessage message)
        {
            OrderId = message.Order?.ID;
            Status = message.GetStatus();
            Message = message;
        }
    }
}
