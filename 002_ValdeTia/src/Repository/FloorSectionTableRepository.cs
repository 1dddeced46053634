/*
 * Tracks which orders sit at which floor tables by keeping mapper rows in each table's OrderList,
 * and keeps each table's TableStatus and SeatTime in step with those rows. SeatTable creates an
 * order with a daily sequence number and attaches its mapper. CheckOrder marks an order's mappers
 * as Check. ClearOrder and ReseatTable remove an order's mappers, and ReseatTable re-adds the
 * mapper at another table. Every mutating method works inside one database transaction and
 * broadcasts "FLOOR_PLAN_UPDATE" only after a successful commit. Outcomes are wrapped in
 * CommonResponse through the base Success, Alert and Error helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;

namespace ValdeTia.Repository
{
    public class FloorSectionTableRepository : EntityBaseRepository, IFloorSectionTableRepository
    {
        /// <summary>
        /// Same context the base repository receives, so base helpers such as GetDailySeq and
        /// CreateSyncRecord share this unit of work.
        /// </summary>
        private readonly SolmerenDbContext _dbContext;

        public FloorSectionTableRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse GetTable(string tableID)
        {
            try
            {
                var table = _dbContext.TableFloorSectionTable
                    .Include(x => x.OrderList)
                    .Where(x => tableID.Equals(x.Id))
                    .FirstOrDefault();
                // A missing table still yields Success, with null data.
                return Success(table);
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public CommonResponse CheckOrder(string orderId)
        {
            using var transaction = _dbContext.Database.BeginTransaction();
            try
            {
                var tables = _dbContext.TableFloorSectionTable
                    .Include(x => x.OrderList).Where(o => o.OrderList.Any(x => x.OrderId.Equals(orderId))).ToList();
                // When no table holds the order, nothing is saved and nothing is broadcast, but
                // Success is still returned.
                if (tables.Count > 0)
                {
                    foreach (var table in tables)
                    {
                        // Only a table holding just this order takes table-level Check. A shared
                        // table, for example one with orders A and B where A is checked, keeps its
                        // Multiple status, and only A's mapper changes.
                        if (table.OrderList.Count == 1)
                        {
                            table.TableStatus = (int)TableStatus.Check;
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status 'Check'");
                        }

                        foreach (var o in table.OrderList.Where(x => x.OrderId == orderId))
                        {
                            o.TableStatus = (int)TableStatus.Check;
                        }
                    }
                    _dbContext.SaveChanges();
                    transaction.Commit();
                    
                    //broadcast all table status change for check
                    Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE");
                }
                return Success();
            }
            catch (Exception e)
            {
                    return Error(e);
            }
        }

        public CommonResponse ClearOrder(string orderId)
        {
            using var transaction = _dbContext.Database.BeginTransaction();
            try
            {
                // Overwritten per table, so after the loop it holds the history object of the last
                // table processed, or null when no table matched.
                SyncData syncData = null;
                var tables = _dbContext.TableFloorSectionTable
                    .Include(o => o.OrderList).Where(o => o.OrderList.Any(x => x.OrderId.Equals(orderId)))
                    .ToList();
                foreach (var table in tables)
                {
                    // Single throws if a table holds this order twice. The catch then returns
                    // Error, and the uncommitted transaction is rolled back on dispose.
                    var order = table.OrderList.Single(x => x.OrderId.Equals(orderId));
                    order.ReleaseTime = DateTime.Now;
                    // Duration in minutes. For example, seated 12:00 and released 12:45 gives 2700
                    // s / 60 = 45.
                    order.SeatDuration = (order.ReleaseTime.ToLocalTime() - order.SeatTime.ToLocalTime()).TotalSeconds / 60;
                        // The history sync object is built from the mapper before it leaves the
                        // collection.
                        syncData = GetSyncObject(CREATE_TABLE_ORDER_HISTORY, order);
                        table.OrderList.Remove(order);

                    // Counts what remains after removal. None left makes the table Available with
                    // no seat time, and one left makes the table inherit that order's status and
                    // seat time. Two or more leave the status as it was.
                    if (table.OrderList.Count() < 2)
                    {
                        var o = table.OrderList.FirstOrDefault(x => x.OrderId != orderId);
                        if (o == null)
                        {
                            table.TableStatus = (int)TableStatus.Available;
                            table.SeatTime = null;
                            ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status 'Available'");

                        }
                        else
                        {
                            table.TableStatus = o.TableStatus;
                            table.SeatTime = o.SeatTime;
                        }

                        }
                        // Also marks the mapper row itself deleted, rather than only detaching it
                        // from the table's collection.
                        _dbContext.Remove(order);
                    

                }

                _dbContext.SaveChanges();
                transaction.Commit();
                // Sync data is queued only after the commit, so it reflects persisted rows.
                AddToSync(syncData);
                //broadcast ORDER CLEAR
                Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE");
                return Success();
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        /// <summary>
        /// Resets a table only when it has no orders. An occupied table is left unchanged, yet the
        /// call still commits, broadcasts and returns Success.
        /// </summary>
        public CommonResponse ClearTable(string tableID)
        {
            using var transaction = _dbContext.Database.BeginTransaction();
            try
            {
                var table = _dbContext.TableFloorSectionTable
                    .Include(o => o.OrderList).SingleOrDefault(o => o.Id.Equals(tableID));
                if (table == null)
                {
                    // Returning here disposes the transaction without committing.
                    return Alert("Table not found");
                }

                if (table.OrderList.Count() < 1)
                {
                    table.TableStatus = (int)TableStatus.Available;

                    table.SeatTime = null;
                    ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status 'Available'");

                }
                _dbContext.SaveChanges();
                transaction.Commit();
                Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE");
                return Success();
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public CommonResponse SeatTable(Order order, MapperFloorTable_Order mapper)
        {
            try
            {
                // Declared inside try, so the transaction is disposed, and rolled back if
                // uncommitted, before the catch runs.
                using var transaction = _dbContext.Database.BeginTransaction();
                var seqNum = GetDailySeq(order.BranchID);
                if (seqNum.SeqNum < 1)
                {
                    return Error("Failed to generate sequence number");
                }
                // The order and its mapper get the same sequence and order numbers.
                order.SeqNum = mapper.SeqNum = seqNum.SeqNum;
                order.OrderNum = mapper.OrderNum = seqNum.OrderNum;
                // The order is saved inside this transaction. If the table is not found below, the
                // Alert return leaves it uncommitted, and the insert is rolled back on dispose.
                CreateOrder(order);

                var table = _dbContext.TableFloorSectionTable
                    .Include(o => o.OrderList)
                    .Where(o => o.Id.Equals(mapper.TableId))
                    .SingleOrDefault();
                if (table != null)
                {
                     
                    // Keeps the earliest seat time: a table already seated keeps the first order's
                    // time.
                    table.SeatTime = table.SeatTime ?? mapper.SeatTime;
                    table.OrderList.Add(mapper);
                    // Counted after adding, so one mapper gives Seated and two or more give
                    // Multiple.
                    table.TableStatus = table.OrderList.Count() > 1
                        ? (int) ValdeTia.TableStatus.Multiple
                        : (int) ValdeTia.TableStatus.Seated;
                    _dbContext.SaveChanges();
                    transaction.Commit();
                    ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status 'Seated'");
                    
                    Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE");
                    return Success();
                }

                return Alert("Table not found");
            }
            catch (Exception ex)
            {
                ApiService._log.Error("SeatTable", ex);
                return Error(ex);
            }
        }

        /// <summary>
        /// Nulls the navigation properties so Add tracks only the order row, not the related
        /// Branch, OrderType or staff entities. The order is then saved with its sync record.
        /// </summary>
        private void CreateOrder(Order order)
        {
            order.Branch = null;
            order.OrderType = null;
            order.CreatedStaff = null;
            _dbContext.TableOrder.Add(order);
            CreateSyncRecord(order.ID, "ORDER", "CREATE");
            _dbContext.SaveChanges();
        }

        public CommonResponse ReseatTable(string tableId, string orderId)
        {
            using var transaction = _dbContext.Database.BeginTransaction();
            // Created outside try and filled by copying the existing mapper's values, so the moved
            // order keeps its seat time and status.
            var newMapper = new MapperFloorTable_Order();
            try
            {
                var order = _dbContext.TableOrder.SingleOrDefault(x => x.ID == orderId);
                // An order without a TableID is treated as not seated.
                if (order == null || string.IsNullOrEmpty(order.TableID) )
                {
                    return Alert("Order not found");
                }
                // Both are deferred queries, so Count, First, the loop and RemoveRange each run
                // them again against the database.
                var oldTables = _dbContext.TableFloorSectionTable.Include(o => o.OrderList)
                    .Where(o => o.OrderList.Any(x => x.OrderId.Equals(orderId)));
                var oldMappers = oldTables.SelectMany(x => x.OrderList).Where(x => x.OrderId == orderId);
                if (oldTables.Count() < 1)
                {
                    return Alert("Table not found");
                }
                // save orderId
                _dbContext.Entry(newMapper).CurrentValues.SetValues(oldMappers.First());
                foreach (var table in oldTables)
                {
                    // Counts are taken before removal. One order frees the table, two leave it
                    // with the remaining order's status, and three or more keep Multiple.
                    // GetHashCode on this enum yields its integer value.
                    if (table.OrderList.Count() == 1)
                    {
                        table.TableStatus = (int)TableStatus.Available;
                        table.SeatTime = null;
                    }
                    else if (table.OrderList.Count() == 2)
                    {
                        table.TableStatus = table.OrderList.Single(o => !o.OrderId.Equals(orderId)).TableStatus;
                    }
                    else
                    {
                        table.TableStatus = TableStatus.Multiple.GetHashCode();
                    }
                    ApiService._log.Debug($"Table {table.Name}({table.Id}) updated to status {table.TableStatus}");
                }
                // Deletion is only marked here and is persisted by SaveChanges below.
                _dbContext.RemoveRange(oldMappers);
                
                //create new mapper
                var newTable = _dbContext.TableFloorSectionTable.Include(o => o.OrderList).SingleOrDefault(x => x.Id == tableId);
                
                // If the target table is missing, nothing is saved or committed, so the removals
                // and status changes are discarded on dispose, yet Success is returned.
                if (newTable != null)
                {
                    newMapper.TableId = newTable.Id;
                    newMapper.TableType = newTable.TableTypeId;
                    // An empty target table takes the moved order's seat time, and an occupied one
                    // keeps its own.
                    if (newTable.OrderList.Count() < 1)
                    {
                        newTable.SeatTime = newMapper.SeatTime;
                    }
                    
                    newTable.OrderList.Add(newMapper);
                    // If the table now holds one mapper, it takes that mapper's status, which was
                    // copied from the old mapper. If it holds more, it becomes Multiple.
                    newTable.TableStatus = newTable.OrderList.Count() > 1 ? TableStatus.Multiple.GetHashCode() : newTable.OrderList.First().TableStatus;
                    order.TableID = newTable.Id;
                    order.TableName = newTable.Name;
                    _dbContext.SaveChanges();
                    transaction.Commit();
                    ApiService._log.Debug($"Table {newTable.Name}({newTable.Id}) updated to status {newTable.TableStatus}");

                    Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE");
                } 

                return Success();
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }
    }
}
