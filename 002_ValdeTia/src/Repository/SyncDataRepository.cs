/*
 * Manages sync records kept in two tables. For SyncData rows, a method picks by Action: the oldest
 * non-close-out row, all close-out rows, or rows of five listed actions. SyncDataNew rows are
 * listed oldest first, and their earliest Created date can be read. A batch of them is deleted at
 * once, and rows already gone are tolerated. Failures are logged and become an empty list, a
 * default date, false or an Error response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class SyncDataRepository : EntityBaseRepository,ISyncDataRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public SyncDataRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetSingleSyncData()
        {
            try
            {
                // Close-out history rows are skipped here and served by GetAllCOSyncData. Ordering
                // by LastUpdate returns the oldest remaining row, or null data when none is left.
                var data= _dbContext.TableSyncData.Where(x=>x.Action != CREATE_CLOSE_OUT_HISTORY).OrderBy(o => o.LastUpdate).FirstOrDefault();
                return Success(data);
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Sync",e);
                return Error(e);
            }
        }

        public CommonResponse DeleteSyncData(string id)
        {
            try
            {
                var datas=_dbContext.TableSyncData.SingleOrDefault(o=>o.Id==id);
                if (datas == null)
                {
                    // A missing Id gives an alert response, not an exception.
                    return Alert("Record not found!");
                }
                _dbContext.Remove(datas);
                _dbContext.SaveChanges();
                    return Success();
            }
            catch(Exception e)
            {
                ApiService._log.Error("Failed to delete Sync",e);
                return Error(e);
            }
        }
        public ICollection<SyncData> GetAllCOSyncData()
        {
            try
            {
                return _dbContext.TableSyncData.Where(x=>x.Action == CREATE_CLOSE_OUT_HISTORY).ToList();
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch CO Sync", e);
                return new List<SyncData>();
            }
        }
        public ICollection<SyncData> GetAllv1SyncData()
        {
            try
            {
                // This list includes close-out history rows, which GetSingleSyncData leaves out.
                var datas = _dbContext.TableSyncData.Where(x => x.Action ==CREATE_CLOSE_OUT_HISTORY||
                                                                x.Action==CREATE_TABLE_ORDER_HISTORY||
                                                                x.Action==CLOCK_IN_OUT||
                                                                x.Action==CREATE_REWARD_RECORD||
                                                                x.Action==GIFT_CARD_VOID).OrderBy(x=>x.LastUpdate).ToList();
                return datas;
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch v1 Syncs", e);
                return new List<SyncData>();
            }
        }
        public ICollection<SyncDataNew> GetAllSyncData()
        {
            try
            {
                return _dbContext.TableSyncDataNew.AsNoTracking().OrderBy(x=>x.Created).ToList();
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Syncs", e);
                return new List<SyncDataNew>();
            }
        }

        public DateTime GetLastSyncDate()
        {
            try
            {
                //use asnotracking on Get method to get fresh record.Do not read from local context
                var datas = _dbContext.TableSyncDataNew.AsNoTracking().OrderBy(x => x.Created).FirstOrDefault();
                // Ascending order makes this the earliest Created value. An empty table returns
                // the current time.
                return datas == null ? DateTime.Now : datas.Created;
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to get last Sync date", e);
                // DateTime's default value, the year 1 at midnight, lies before any real record.
                return new DateTime();
            }
        }
        public bool DeleteSyncData(ICollection<SyncDataNew> datas)
        {
            try
            {
                _dbContext.RemoveRange(datas);
                _dbContext.SaveChanges();
                return true;
            }
            catch (DbUpdateConcurrencyException e)
            {
                // A concurrency exception here means some rows to delete no longer matched the
                // database.
                ApiService._log.Error("Sync record no longer exists. Skipping",e);
                foreach (var entry in e.Entries)
                {
                    // Detaching the failed entries drops them from the change set, so the retry
                    // saves only the other removals.
                    entry.State = EntityState.Detached;
                }
                try
                {
                    _dbContext.SaveChanges();
                    return true;
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to delete Syncs",ex);
                    return false;
                }
            }
            catch(Exception e)
            {
                ApiService._log.Error("Failed to delete Syncs",e);
                return false;
            }
        }

        
    }
}
