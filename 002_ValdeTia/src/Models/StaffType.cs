/*
 * Defines a company's staff role: its name, discount, color and description, followed by a long
 * set of permission switches that turn POS actions on or off, and the payment permissions attached
 * to it. Most permissions are booleans; TimeInterval and AccessOrdersPage are integers, and
 * EmployeeDiscount is a double.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace ValdeTia.Models
{
    public class StaffType
    {
        public int ID { get; set; }

        [Required,MaxLength(36)]
        public string CompanyID { get; set; }

        [Required, MaxLength(45)]
        public string Name { get; set; }

        /// <summary>
        /// EmployeeDiscount is a double, and nothing in this class limits its range.
        /// </summary>
        public double EmployeeDiscount { get; set; }

        [MaxLength(32)]
        public string ColorCode { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// IsDeleted defaults to false for a new role.
        /// </summary>
        public bool IsDeleted { get; set; }

        #region Permission
        /// <summary>
        /// TimeInterval is an int with no stated unit, and defaults to zero.
        /// </summary>
        public int TimeInterval { get; set; }
        /// <summary>
        /// Every bool permission defaults to false, so a new role grants nothing until each switch
        /// is set.
        /// </summary>
        public bool TakeOrder { get; set; }
        public bool OpenDrawer { get; set; }
        public bool GiftCardSell { get; set; }
        public bool CertificateSell { get; set; }
        public bool Payout { get; set; }
        public bool VoidOrders { get; set; }
        public bool TipAdjust { get; set; }
        public bool TipAdjustBatchClose { get; set; }
        public bool CustomerInfo { get; set; }
        public bool AccessSummary { get; set; }
        public bool DiscountEmployee { get; set; }
        public bool RewardReload { get; set; }
        public bool RewardRedeem { get; set; }
        public bool PriceOverride { get; set; }
        public bool ReopenOrders { get; set; }
        public bool CloseOut { get; set; }
        public bool CloseOutHistory { get; set; }
        public bool DiscountAll { get; set; }
        public bool TipAdjustRefund { get; set; }
        public bool TerminalSetting { get; set; }
        public bool ViewTransactions { get; set; }
        public bool ViewAllTransactions { get; set; }
        public bool VoidTransactions { get; set; }
        public bool FloorPlanEdit { get; set; }
        public bool ChangeServer { get; set; }
        public bool TaxExempt { get; set; }
        public bool HouseComp { get; set; }
        public bool ApproveOT { get; set; }
        public bool Surcharge { get; set; }
        public bool ModifyPayout { get; set; }
        public bool AcceptCash { get; set; }
        public bool RemoveLocks { get; set; }
        public bool IsForSelfOrderUser { get; set; }
        public bool ChangeGuestNumber { get; set; }
        /// <summary>
        /// AccessOrdersPage is an int rather than a bool, so it holds more than an on/off choice.
        /// </summary>
        public int AccessOrdersPage { get; set; }
        public bool SwitchTable { get; set; }
        public bool Comp { get; set; }
        public bool CombineOrder { get; set; }
        public bool AccessPaymentPage { get; set; }
        public bool AllowDoPayment { get; set; }
        public bool TransferItem { get; set; }
        public bool ShareTable { get; set; }
        public bool SplitOrder { get; set; }
        public bool DeleteItem { get; set; }
        public bool Reprint { get; set; }
        public bool PriceReduction { get; set; }
        public bool QtyReduction { get; set; }
        #endregion
        #region Virtual
        /// <summary>
        /// PaymentPermissions has no initializer and so is null on a new instance, unlike Staff's
        /// list; check it before enumerating.
        /// </summary>
        public ICollection<PaymentPermission> PaymentPermissions { get; set; }
        #endregion
    }
}
