/*
 * Base class for the repositories: it builds the common response objects, bulk-replaces, adds or
 * removes rows, hands out daily order sequence numbers and writes sync records. Each instance
 * works on the context passed to it. The sequence counter and its pad width are static, so every
 * instance in the process shares them under one lock. The data helpers log failures and do not
 * rethrow them.
 */
using ValdeTia.Models;
using ValdeTia.Utilis;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValdeTia.DTO;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
    public class EntityBaseRepository
    {
        public const string CLOCK_IN_OUT = "CLOCK_IN_OUT";
        public const string UPDATE_FLOOR_SECTION = "UPDATE_FLOOR_SECTION";
        public const string CREATE_TABLE_ORDER_HISTORY = "CREATE_TABLE_ORDER_HISTORY";
        public const string CREATE_CLOSE_OUT_HISTORY = "CREATE_CLOSE_OUT_HISTORY";
        public const string CREATE_REWARD_RECORD = "CREATE_REWARD_RECORD";
        public const string CAKE_ORDER = "CAKE_ORDER";
        public const string GIFT_CARD_VOID = "GIFT_CARD_VOID";
        private readonly SolmerenDbContext _dbContext;
        
                
        /// <summary>
        /// Shared by all repository instances; it holds the last sequence number handed out today
        /// and is written back to the daily-sequence row on each call.
        /// </summary>
        private static int SEQ = 0;
        /// <summary>
        /// Zero means not yet loaded in this process, which GetDailySeq uses to reload the stored
        /// values.
        /// </summary>
        private static int PadLength = 0;
        private static object __SEQLOCK = new object();
        public EntityBaseRepository(SolmerenDbContext dbContext)
        {
            _dbContext = dbContext;
        }

        protected CommonResponse Alert(string msg, object data = null)
        {
            return new CommonResponse()
            {
                Code = CommonResponse.ALERT,
                Data = data,
                Message = msg
            };
        }

        protected CommonResponse Success(object data = null, string msg = "")
        {
            return new CommonResponse()
            {
                Code = CommonResponse.SUCCESS,
                Data = data,
                Message = msg
            };
        }

        protected CommonResponse Error(string msg, Exception ex = null)
        {
            return new CommonResponse()
            {
                Code = CommonResponse.ERROR,
                Message = msg,
                Data = ex
            };
        }

        protected CommonResponse Error(Exception ex = null)
        {
            return new CommonResponse()
            {
                Code = CommonResponse.ERROR,
                Message = ex == null ? CommonResponse.UNKNOWN_ERROR : ex.Message,
                Data = ex
            };
        }

        /// <summary>
        /// Deletes every row of the set, including rows hidden by query filters, saves, then
        /// inserts the new entities and saves again. These are two separate saves, so a failed
        /// insert leaves the table empty unless the caller has a transaction open.
        /// </summary>
        protected void InitData<T>(DbSet<T> dbSet, params T[] entities) where T : class
        {
            try
            {
                _dbContext.RemoveRange(dbSet.IgnoreQueryFilters().AsQueryable());
                _dbContext.SaveChanges();
                _dbContext.AddRange(entities);
                _dbContext.SaveChanges();
            }
            catch (Exception ex)
            {
                ApiService._log.Error("InitData", ex);
            }
        }

        protected void AddData<T>(ICollection<T> entities) where T : class
        {
            try
            {
                _dbContext.AddRange(entities);
                _dbContext.SaveChanges();
            }
            catch (Exception ex)
            {
                ApiService._log.Error("AddData", ex);
            }
        }

        protected void RemoveData<T>(IQueryable<T> entities) where T : class
        {
            try
            {
                // A null query is skipped, while an empty one removes nothing but still saves.
                if (entities != null)
                {
                    _dbContext.RemoveRange(entities);
                    _dbContext.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                ApiService._log.Error("RemoveData", ex);
            }
        }

        protected SeqNumReturn GetDailySeq(string branchId)
        {
            // Throws if the daily-sequence table has no row, and that exception is not caught
            // here.
            var daily = _dbContext.TableDailySeq.First();
            
            // SEQ and PadLength are static, so they are reloaded when the stored date differs
            // from today or when they have not yet been loaded in this process.
            if (daily.LastUpdate.Date != DateTime.Now.Date)
            {
                var branch = _dbContext.TableBranch.Include(o => o.OpenDays).Single(o => o.ID == branchId);
                // DayOfWeek gives Sunday as 0, so stored Day values are compared on that scale;
                // there must be at most one enabled entry per day.
                var openDay = branch.OpenDays.SingleOrDefault(o => o.IsEnabled && (o.Day == (int)DateTime.Now.DayOfWeek));

                if (openDay != null)
                {
                    // The count restarts only after two hours before opening; with a 10:00 start,
                    // a call at 08:30 resets to 0 and stamps today's date, while a call at 07:00
                    // continues from the stored number and leaves the date unchanged, so the next
                    // call checks again.
                    if (DateTime.Now > DateTime.Now.Date.Add(openDay.Start.Value.TimeOfDay).AddHours(-2))
                    {
                        SEQ = 0;
                        daily.LastUpdate = DateTime.Now;
                    }
                    else
                    {
                        SEQ = daily.SeqNumber;
                    }
                }
                else
                {
                    SEQ = daily.SeqNumber;
                }

                // PadLength is set here and, after a process restart on the same day, in the
                // branch below.
                PadLength = _dbContext.TablePosDisplaySetting.AsNoTracking().First().OrderNumbers.ToString().Length;
            }
            else if (PadLength == 0)
            {
                // Same day but a fresh process: resume from the stored number instead of starting
                // at zero.
                SEQ = daily.SeqNumber;
                // The pad width is the digit count of OrderNumbers; for example, 1000 gives a
                // width of 4.
                PadLength = _dbContext.TablePosDisplaySetting.AsNoTracking().First().OrderNumbers.ToString().Length;
            }
            try
            {
                int seq;
                // The increment and the save happen under the shared lock, so concurrent callers
                // get distinct numbers and the stored value follows the order in which they were
                // issued. This save also persists any LastUpdate change made above.
                lock (__SEQLOCK)
                {
                    SEQ++;
                    seq = SEQ;
                    daily.SeqNumber = seq;
                    _dbContext.SaveChanges();
                }

                ApiService._log.Debug(seq);

                // With a width of 4, 7 becomes "0007"; the D format never truncates, so 12345
                // stays "12345".
                return new SeqNumReturn(seq, seq.ToString($"D{PadLength}"));
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to generate SeqNumber", ex);
            }
            // Reached only when saving fails; the static counter has already been incremented, so
            // that number is skipped.
            return new SeqNumReturn(0, "0");
        }

        /// <summary>
        /// Only stages the record, so it is written by the caller's next SaveChanges.
        /// </summary>
        protected void CreateSyncRecord(string dataID, string dataType, string action)
        {
            var sync = new SyncDataNew(dataID, dataType, action);
            _dbContext.Add(sync);
        }

        protected void CreateSyncData(string action, object o)
        {
            if (o != null)
            {
                AddToSync(GetSyncObject(action, o));
            }
        }


        /// <summary>
        /// Reference loops are skipped so entities with back-references serialize without throwing,
        /// and dates keep no time-zone marker.
        /// </summary>
        protected SyncData GetSyncObject(string action, object o)
        {
            return new SyncData()
            {
                Id = Guid.NewGuid().ToString(),
                Action = action,
                Data = JsonConvert.SerializeObject(o, new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Unspecified, ReferenceLoopHandling = ReferenceLoopHandling.Ignore })
            };
        }

        /// <summary>
        /// Saves right away, inside whatever transaction the caller has open.
        /// </summary>
        protected void AddToSync(SyncData sync)
        {
            if(sync != null && sync.Data != null)
            {
                _dbContext.Add(sync);
                _dbContext.SaveChanges();
            }
        }

        /// <summary>
        /// A null or empty dataID matches any record of the given type.
        /// </summary>
        protected bool HasSyncRecord(string dataType, string dataID = null)
        {
            try
            {
                var sync = _dbContext.TableSyncDataNew
                    .FirstOrDefault(x =>
                            (string.IsNullOrEmpty(dataID) || x.DataID.Equals(dataID))
                            && x.DataType.Equals(dataType)
                        );

                return sync != null;
            }
            catch
            {
                return true; //Assume data has been added to prevent further damage
            }
        }

        /// <summary>
        /// Matches when any of the given IDs has a record of this type; an empty collection matches
        /// nothing.
        /// </summary>
        protected bool HasSyncRecord(string dataType, ICollection<string> dataIDs)
        {
            try
            {
                var sync = _dbContext.TableSyncDataNew
                    .FirstOrDefault(
                            x => dataIDs.Contains(x.DataID)
                            && x.DataType.Equals(dataType)
                        );

                return sync != null;
            }
            catch
            {
                return true; //Assume data has been added to prevent further damage
            }
        }

        /// <summary>
        /// Deletes every notification whose OrderID equals the given ID; errors are logged and not
        /// rethrown.
        /// </summary>
        public void RemoveNotificationByObjectID(string objectId)
        {
            try {
                var results = _dbContext.TableNotification.Where(x => x.OrderID == objectId);
                _dbContext.RemoveRange(results);
                _dbContext.SaveChanges();
            } catch (Exception exp) 
            {
                ApiService._log.Error("Notification Object ID", exp);    
            }
        }

    }

    /// <summary>
    /// Carries the raw sequence number together with its zero-padded order-number text.
    /// </summary>
    public readonly struct SeqNumReturn
    {
        public SeqNumReturn(int seqSum, string orderNum)
        {
            this.SeqNum = seqSum;
            this.OrderNum = orderNum;
        }

        public int SeqNum { get; }

        public string OrderNum { get; }
        
        //override print to string
        public override string ToString()
        {
            return $"SeqNum: {this.SeqNum}, OrderNum: {this.OrderNum}";
        }
    }
}
