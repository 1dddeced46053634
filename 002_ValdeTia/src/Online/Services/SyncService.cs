/*
 * Pushes locally queued change records to a remote Mongo store and runs periodic housekeeping
 * around that push. The first instance whose constructor finds a branch record opens the
 * connection and stores it in a static property, and every later instance reuses it. DoSync is the
 * entry point: it marks old rows for sync, deletes expired data, sends queued records and, on
 * every twentieth run, triggers automatic clock-out. Sending takes two passes. Current records are
 * grouped by data id and re-read from their repositories, while version-1 records carry their own
 * payload. A queued record is removed only after the remote call reports success.
 */
using ValdeTia.Interface;
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Linq;
using static ValdeTia.EF.SmartPos_DataContext;

namespace ValdeTia.Online.Services
{
    public class SyncService : ISyncService
    {
        /// <summary>
        /// Static, so it is shared by every instance. DoSync returns without doing anything while
        /// it is set, and the finally block clears it even when a step throws.
        /// </summary>
        private static bool IsSyncRunning = false;
        /// <summary>
        /// Cycles through 0 to 19. Auto clock-out runs whenever it is 0, which is the first sync in
        /// the process and then every twentieth sync.
        /// </summary>
        private static int SyncCount = 0;

        /// <summary>
        /// Used as the data id for version-1 records, which carry their payload in Data rather than
        /// pointing at a stored record.
        /// </summary>
        private const string version1SyncMarker = "V1 Sync";

        private readonly ICardOrderRepository _CardOrderRepository;
        private readonly ICardInvoiceRepository _CardInvoiceRepository;
        private readonly ICreditCardTransactionRepository _CreditCardTransactionRepository;
        private readonly IInvoiceRepository _InvoiceRepository;
        private readonly IOrderRepository _OrderRepository;
        private readonly IAttendanceRepository _AttendanceRepository;
        private readonly IBranchRepository _BranchRepository;
        private readonly ICloseOutRepository _CloseoutRepository;
        private readonly IPayoutRepository _PayoutRepository;
        private readonly ISyncDataRepository _SyncDataRepository;

        /// <summary>
        /// Static backing field, so one connection serves all instances for the life of the
        /// process.
        /// </summary>
        private static SOLMERENMongo _ConnectionMongo;

        internal static SOLMERENMongo ConnectionMongo
        {
            get { return _ConnectionMongo; }
            // Only the first non-null assignment is kept; later assignments are ignored once a
            // connection exists.
            private set
            {
                if (_ConnectionMongo == null)
                    _ConnectionMongo = value;
            }
        }

        /// <summary>
        /// Connects only when a branch record exists and no connection has been stored yet. If
        /// creation throws, the error is logged and ConnectionMongo stays null, so SendSyncData
        /// skips sending until a later construction succeeds.
        /// </summary>
        public SyncService(ISyncDataRepository syncDataRepository, IBranchRepository branchRepository, 
            ICloseOutRepository closeOutRepository, IOrderRepository orderRepository, 
            IInvoiceRepository invoiceRepository, IPayoutRepository payoutRepository, 
            ICreditCardTransactionRepository creditCardTransactionRepository,
            ICardOrderRepository cardOrderRepository, ICardInvoiceRepository cardInvoiceRepository,
            IAttendanceRepository attendanceRepository)
        {
            _OrderRepository = orderRepository;
            _InvoiceRepository = invoiceRepository;
            _SyncDataRepository = syncDataRepository;
            _BranchRepository = branchRepository;
            _CloseoutRepository = closeOutRepository;
            _PayoutRepository = payoutRepository;
            _CreditCardTransactionRepository = creditCardTransactionRepository;
            _CardOrderRepository = cardOrderRepository;
            _CardInvoiceRepository = cardInvoiceRepository;
            _AttendanceRepository = attendanceRepository;


            var b = _BranchRepository.GetThisBranch();
            if (b != null && ConnectionMongo == null)
            {
                try
                {
                    // Globals.UseMongoAPI chooses between the two connection types. Both receive
                    // the branch's company id, the branch id and the IsABCPOS result, which is
                    // awaited synchronously through .Result.
                    if (Globals.UseMongoAPI)
                        ConnectionMongo = new SOLMERENMongoAPI(b.CompanyID, b.ID, Globals.IsABCPOS().Result);
                    else
                        ConnectionMongo = new SOLMERENMongoConnection(b.CompanyID, b.ID, Globals.IsABCPOS().Result);
                }
                catch (ArgumentOutOfRangeException)
                {
                    ApiService._log.Warn("Unable to connect to Mongo");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to Mango the Mongo Mango", ex);
                }
            }
        }

        public void DoSync()
        {
            if (!IsSyncRunning)
            {
                IsSyncRunning = true;
                try
                {
                    Console.WriteLine("Running Sync " + DateTime.Now.ToString("t"));
                    // The steps run in sequence. An exception stops the remaining steps for this
                    // run, skips the counter update and is written to the console.
                    MarkOldDataForSync();
                    DeleteExpiredData();
                    SendSyncData();
                    if (SyncCount == 0)
                    {
                        DoAutoClockOut();
                    }
                    // Example: after the run where the counter is 19 it wraps to 0, so the next
                    // run does the clock-out.
                    SyncCount = (SyncCount + 1) % 20;

                }
                catch (Exception ex)
                {
                    Console.WriteLine("Sync ran into an error and exited : " + ex.Message);
                }
                finally
                {
                    IsSyncRunning = false;
                }
            }
        }

        private void SendSyncData()
        {
            try
            {
                if (ConnectionMongo != null)
                {
                    // Every queued entry for the same record falls into one group, so each record
                    // gets at most one remote call per run.
                    foreach (var syncGroup in _SyncDataRepository.GetAllSyncData().GroupBy(x => x.DataID))
                    {
                        var hasResult = false;
                        // Because all entries in a group share DataID, only DataType and DataID
                        // are read from the last entry.
                        var sync = syncGroup.Last();

                        // The action is chosen by precedence rather than by order. A group
                        // containing CREATE and DELETE still gets an Insert, and a group
                        // containing CREATE and UPDATE gets one Insert with the record as it is
                        // now. LoadSyncDataReference can return null here.
                        if (syncGroup.Any(x => x.Action == "CREATE"))
                        {
                            hasResult = ConnectionMongo.Insert(sync.DataType, sync.DataID, LoadSyncDataReference(sync));
                        }
                        else if (syncGroup.Any(x => x.Action == "DELETE"))
                        {
                            hasResult = ConnectionMongo.Delete(sync.DataType, sync.DataID);
                        }
                        else if (syncGroup.Any(x => x.Action == "UPDATE"))
                        {
                            hasResult = ConnectionMongo.Update(sync.DataType, sync.DataID, LoadSyncDataReference(sync));
                        }

                        // Groups that fail, or that contain none of the three actions, keep their
                        // entries and are retried on the next run.
                        if (hasResult)
                            _SyncDataRepository.DeleteSyncData(syncGroup.ToList());
                    }

                    foreach (var sync in _SyncDataRepository.GetAllv1SyncData())
                    {
                        var hasResult = false;
                        // An unrecognised action leaves hasResult false, so the entry stays
                        // queued.
                        switch (sync.Action)
                        {
                            case "CLOCK_IN_OUT":
                                hasResult = ConnectionMongo.Insert("CLOCK_IN_OUT", version1SyncMarker, sync.Data);
                                break;

                            case "CREATE_CLOSE_OUT_HISTORY":
                                hasResult = ConnectionMongo.Insert("CLOSEOUT", version1SyncMarker, sync.Data);
                                break;

                            case "CREATE_TABLE_ORDER_HISTORY":
                                hasResult = ConnectionMongo.Insert("TABLEHISTORY", version1SyncMarker, sync.Data);
                                break;

                            case "CREATE_REWARD_RECORD":
                                // The last three cases call Sync instead of Insert. The remote
                                // type name is passed unchanged for CAKE_ORDER, and the other two
                                // cases map to their own names.
                                hasResult = ConnectionMongo.Sync("REWARD", version1SyncMarker, sync.Data);
                                break;

                            case "CAKE_ORDER":
                                hasResult = ConnectionMongo.Sync("CAKE_ORDER", version1SyncMarker, sync.Data);
                                break;

                            case "GIFT_CARD_VOID":
                                hasResult = ConnectionMongo.Sync("GIFT_CARD", version1SyncMarker, sync.Data);
                                break;
                        }
                        if (hasResult)
                            _SyncDataRepository.DeleteSyncData(sync.Id);
                    }
                }
            }
            catch (Exception ex)
            {

                // One failure ends both passes for this run. Entries that were already deleted
                // stay deleted, and the rest wait for the next sync.
                ApiService._log.Error("Send Sync Error", ex);
            }
        }

        /// <summary>
        /// Each repository flags its own old rows. Credit card transactions flag only refund data.
        /// </summary>
        private void MarkOldDataForSync()
        {
            _OrderRepository.MarkOldDataForSync();
            _InvoiceRepository.MarkOldDataForSync();
            _PayoutRepository.MarkOldDataForSync();
            _CreditCardTransactionRepository.MarkOldRefundDataForSync();
            _CardInvoiceRepository.MarkOldDataForSync();
        }

        private void DeleteExpiredData()
        {
            // One date is read once and applied to all five repositories, so they share the same
            // cutoff in a run.
            var lastSyncDate = _SyncDataRepository.GetLastSyncDate();
            _OrderRepository.DeleteExpiredData(lastSyncDate);
            _InvoiceRepository.DeleteExpiredData(lastSyncDate);
            _PayoutRepository.DeleteExpiredData(lastSyncDate);
            _CreditCardTransactionRepository.DeleteExpiredData(lastSyncDate);
            _CardInvoiceRepository.DeleteExpiredData(lastSyncDate);
        }

        /// <summary>
        /// Fetches the current stored record for a queued entry by type and id. It returns null for
        /// a null entry, an unknown type, a PAYOUT id that is not an integer, or an order lookup
        /// that reports failure. Example: PAYOUT with DataID "42" loads payout 42, while DataID "x"
        /// falls through to null.
        /// </summary>
        private object LoadSyncDataReference(SyncDataNew sync)
        {
            int id;
            if (sync != null)
            {
                switch (sync.DataType)
                {
                    case "PAYOUT":
                        if (int.TryParse(sync.DataID, out id))
                            return _PayoutRepository.GetPayoutL(id);
                        break;

                    case "ORDER":
                        var order = _OrderRepository.GetOrder(sync.DataID);
                        // The order repository wraps its result, so only a successful lookup's
                        // Data is sent.
                        return order.IsSuccessful() ? order.Data : null;

                    case "INVOICE":
                        return _InvoiceRepository.GetInvoice(sync.DataID);
                    case "CARDINVOICE":
                        return _CardInvoiceRepository.GetInvoice(sync.DataID);

                    case "CREDITREFUND":
                        return _CreditCardTransactionRepository.GetTransactionByID(sync.DataID);

                    case "ATTENDANCE":
                        return _AttendanceRepository.GetAttendance(sync.DataID);

                }
            }
            return null;
        }

        private void DoAutoCloseout()
        {
            try
            {
                var b = _BranchRepository.GetThisBranch();
                var fromTime = _CloseoutRepository.GetLastCloseOutTime();
                if (b != null && b.DoAutoCloseout)
                {
                    var autoCloseOutTime = fromTime.Date.Add(b.AutoCloseOutTime.TimeOfDay);
                    if (fromTime > autoCloseOutTime)
                        autoCloseOutTime = autoCloseOutTime.AddDays(1);
                    if (DateTime.Now > autoCloseOutTime && _CloseoutRepository.HasCloseOut(fromTime, DateTime.Now))
                        _CloseoutRepository.CloseOut(new CloseOutParams { BranchID = b.ID, To = DateTime.Now, CloseOutBy = "Auto Closeout" });
                }

            }
            catch (Exception ex)
            {
                ApiService._log.Error("Auto Closeout Error", ex);
            }
        }

        private void DoAutoClockOut()
        {
            try
            {
                // Nothing happens when the settings are missing, auto clock-out is off or no time
                // is configured. Errors are logged rather than passed up to DoSync.
                var s = _AttendanceRepository.GetSettings();
                if (s != null && s.AutoClockOut)
                {
                    if (s.AutoClockOutTime != null)
                    {
                        // Today's date with the configured time of day; if that time has not come
                        // yet, one day is taken off, e.g. a 23:00 setting checked at 10:00 gives
                        // 23:00 yesterday.
                        var clockOutTime = DateTime.Now.Date.Add(s.AutoClockOutTime.Value.TimeOfDay);
                        // The repository receives the most recent occurrence of the configured
                        // time that is not later than now.
                        _AttendanceRepository.DoAutoClockOut(clockOutTime <= DateTime.Now ? clockOutTime : clockOutTime.AddDays(-1));
                    }
                }

            }
            catch (Exception ex)
            {
                ApiService._log.Error("Auto Clockout Error", ex);
            }
        }
    }
}
