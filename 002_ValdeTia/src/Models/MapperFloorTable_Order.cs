/*
 * Holds one table's seating and order state for a floor view. It is filled in one of two ways:
 * from an online order when guests are seated, which sets the status to occupied, or refreshed
 * from an Order through UpdateMapper. UpdateMapper works out the table status and the unsent-item
 * flag from the statuses of the order's lines. OrderAndFloorMapper pairs an Order with its mapper
 * entry so the two can travel together.
 */
using ValdeTia.Online.Models.OnlineOrder;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace ValdeTia.Models
{
    public class MapperFloorTable_Order
    {
        //https://www.entityframeworktutorial.net/code-first/property-dataannotations-for-code-first.aspx
        [Required]
        [MaxLength(45)]
        public string CompanyID { get; set; }
        [Required]
        [MaxLength(45)]
        public string BranchID { get; set; }
        [Required]
        [MaxLength(45)]
        public string TableId { get; set; }
        [Required]
        public string OrderId { get; set; } //guid?
        public string TableType { get; set; } //member, general, not-in-use
        //------------------------------------------------------
        public DateTime SeatTime { get; set; }
        /// <summary>
        /// Neither constructor nor UpdateMapper sets ReleaseTime, SeatDuration, IsLocked or
        /// TableType, so these keep whatever a caller assigns.
        /// </summary>
        public DateTime ReleaseTime { get; set; }
        public double SeatDuration { get; set; }
        public int SeqNum { get; set; }
        public string OrderNum { get; set; }
        public int StaffId { get; set; }
        public decimal AmountDue { get; set; }
        public int PartySize { get; set; }
        public bool IsLocked { get; set; }
        public int TableStatus { get; set; } //0: no data, 1: reserved, 2: Occupy, 3: paymentPending
        public bool HasUnsentItems { get; set; } //true if there are unsent items <-> false if no items or only sent items
        public virtual FloorSectionTable FloorTable { get; set; }

        public MapperFloorTable_Order()
        {

        }

        /// <summary>
        /// SeatTime comes from the local clock through DateTime.Now, not from UTC. qr.OrderItems
        /// must not be null, because Count() throws ArgumentNullException on a null source.
        /// </summary>
        public MapperFloorTable_Order(OnlineOrder qr)
        {
            CompanyID = qr.CompanyId;
            BranchID = qr.BranchId;
            TableId = qr.TableId;
            OrderId = qr.ID;
            SeatTime = DateTime.Now;
            AmountDue = qr.Total;
            PartySize = qr.GuestNum;
            TableStatus = 2; //occupied
            HasUnsentItems = qr.OrderItems.Count() > 0;
        }

        /// <summary>
        /// A null order leaves every field unchanged. Otherwise OrderId, SeatTime, amounts and
        /// guest count are overwritten from the order, so the result reflects the order rather than
        /// any earlier online-order values.
        /// </summary>
        internal void UpdateMapper(Order order)
        {
            if(order != null)
            {
                StaffId = order.CreatedBy;
                AmountDue = order.TotalAmt;
                PartySize = order.NumOfGuest;
                SeqNum = order.SeqNum;
                OrderNum = order.OrderNum;
                SeatTime = order.CheckInTime;
                OrderId = order.ID;
                // The status is 2 when any line has status 0 or 2, and 3 otherwise, which includes
                // an empty DetailsList. For example, line statuses {1, 2} give 2, while {1, 1}
                // give 3.
                TableStatus = order.DetailsList.Where(x => x.Status == 0 || x.Status == 2).Count() > 0 ? 2 : 3;
                // Only QR orders can report unsent items: the flag is true when some line still
                // has status 0. Non-QR orders always get false.
                HasUnsentItems = order.IsQROrder ? order.DetailsList.FirstOrDefault(x => x.Status == 0) != null : false;
            }
        }
    }

    /// <summary>
    /// A plain pair with public fields. Neither field is initialized, so either may be null.
    /// </summary>
    public class OrderAndFloorMapper
    {
        public Order Order;
        public MapperFloorTable_Order Mapper;
    }
}
