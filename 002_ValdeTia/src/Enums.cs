namespace ValdeTia
{
    /// <summary>
    /// Order.OrderStatus values (Order.OPEN ... Order.COMBINED).
    /// </summary>
    public enum OrderStatus
    {
        Opened = 1,
        Closed = 2,
        Void = 3,
        PartialVoid = 4,
        Combined = 5
    }

    /// <summary>
    /// Order.OrderStatus values as the daily summary reads them.
    /// </summary>
    public enum EnumOrderStatus
    {
        Open = 1,
        Close = 2,
        Void = 3
    }

    /// <summary>
    /// Invoice.Status values (Invoice.PAID, VOIDED, OPEN).
    /// </summary>
    public enum EnumInvoiceStatus
    {
        Close = 1,
        Void = 2,
        OpenCheck = 3
    }

    /// <summary>
    /// FloorSectionTable.TableStatus values: 1 free, 2 seated with unsent items, 3 waiting for
    /// the check, 5 more than one order.
    /// </summary>
    public enum TableStatus
    {
        Available = 1,
        Seated = 2,
        Check = 3,
        Multiple = 5
    }

    public enum TableStatusEnum
    {
        Free = 1
    }

    /// <summary>
    /// Order.InventoryStatus: a voided or reopened order's stock use is to be undone.
    /// </summary>
    public enum InventoryStatus
    {
        TobeUndo = 1
    }

    /// <summary>
    /// Overtime request state passed to Attendance.EndShift; the auto clock-out passes 2.
    /// </summary>
    public enum OTRequestStatuses
    {
        Cancel = 2
    }

    /// <summary>
    /// Sync record types and actions, as the sync records store them.
    /// </summary>
    public static class SyncType
    {
        public const string PAYOUT = "PAYOUT";
    }

    public static class SyncAction
    {
        public const string CREATE = "CREATE";
    }

    public static class SqlSchedulerJob
    {
        /// <summary>
        /// Rows handled in one pass of a sync or clean-up job.
        /// </summary>
        public const int BATCH_SIZE = 20;
    }
}
