/*
 * Manages cash payouts with soft deletion and records each change for syncing. Create, update and
 * delete each run in a database transaction that is committed only after the payout change and its
 * CreateSyncRecord entry are saved, so an early alert or an exception leaves nothing committed.
 * Two batch jobs, each limited to SqlSchedulerJob.BATCH_SIZE rows per call, queue never-modified
 * payouts for sync and hard-delete payouts past the retention window.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;

namespace ValdeTia.Repository {
    public class PayoutRepository : EntityBaseRepository, IPayoutRepository {
        private readonly SolmerenDbContext _dbContext;
        
        public PayoutRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
        }

        public CommonResponse GetPayouts(DateTime date) {
            try {
                // Compares calendar dates only, so a date at any time of day matches every payout
                // on that day. Soft-deleted rows are left out.
                var payoutList = _dbContext.TablePayout.Where(o => o.PayoutTime.Date == date.Date && o.IsDeleted == false).
                 ToList();
                return Success(payoutList);
            }
            catch (Exception ex) {
                ApiService._log.Error("Failed to fetch Payouts", ex);
                return Error(ex);
            }
        }
        public CommonResponse GetPayout(int id) {
            try {
                var payout =
                    _dbContext.TablePayout.SingleOrDefault(o => o.ID == id);
                // A missing ID is not an alert here: null is handed to Success.
                return Success(payout);
            } catch (Exception ex) {
                ApiService._log.Error($"Failed to fetch Payout {id}", ex);
                return Error(ex);
            }
        }
        public CommonResponse CreatePayout(Payout payout) {
            using (var dbTransaction = _dbContext.Database.BeginTransaction()) {
                try {
                    payout.IsDeleted = false;
                    _dbContext.TablePayout.Add(payout);
                    // Saving before CreateSyncRecord puts any store-generated payout ID on the
                    // entity, and the sync record is keyed by that ID. The second save stores the
                    // sync record.
                    _dbContext.SaveChanges();
                    CreateSyncRecord(payout.ID.ToString(), "PAYOUT", "CREATE");
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                    return Success(null);
                } catch (Exception ex) {
                    ApiService._log.Error("Failed to create Payouts", ex);
                    return Error(ex);
                }
            }
        }
        public CommonResponse UpdatePayout(Payout payout) {
            using (var dbTransaction = _dbContext.Database.BeginTransaction()) {
                try {
                    payout.IsDeleted = false;
                    payout.LastModified = DateTime.Now;
                    // The fields above are set before this check, but returning here skips Update
                    // and SaveChanges. The transaction is left uncommitted, so disposing it rolls
                    // back.
                    if (string.IsNullOrEmpty(payout.ModifiedBy)) {
                        return Alert("A staff is required to modify payouts");
                    }
                    _dbContext.TablePayout.Update(payout);
                    CreateSyncRecord(payout.ID.ToString(), "PAYOUT", "UPDATE");
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                    return Success(null);
                } catch (Exception ex) {
                    ApiService._log.Error("Failed to update Payouts", ex);
                    return Error(ex);
                }
            }
        }
        
        public CommonResponse DeletePayout(int payoutID, int staffID) {
            using (var dbTransaction = _dbContext.Database.BeginTransaction()) {
                try {
                    // This is a soft delete: the row stays with IsDeleted set, and ModifiedBy
                    // takes the nickname of the staff member that staffID names. An unknown staff
                    // ID leaves ModifiedBy null and leads to the Invalid staff alert.
                    var payout = _dbContext.TablePayout.SingleOrDefault(x => x.ID == payoutID);
                    payout.LastModified = DateTime.Now;
                    payout.ModifiedBy = _dbContext.TableStaff.SingleOrDefault(x => x.ID == staffID)?.NickName;
                    payout.IsDeleted = true;
                    if (string.IsNullOrEmpty(payout.ModifiedBy)) {
                        return Alert("Invalid staff");
                    }
                    CreateSyncRecord(payout.ID.ToString(), "PAYOUT", "UPDATE");

                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                    return Success(null);
                } catch (Exception ex) {
                    ApiService._log.Error("Failed to delete Payouts", ex);
                    return Error(ex);
                }
            }
        }
        /// <summary>
        /// Returns the entity itself instead of a response, filling PayoutByName from the staff
        /// nickname when PayoutBy is positive. Null comes back both for an unknown ID and after a
        /// logged exception.
        /// </summary>
        public Payout GetPayoutL(int id) {
            try {
                var payout = this._dbContext.TablePayout.SingleOrDefault(x => x.ID == id);
                if (payout != null) {
                    if (payout.PayoutBy > 0) {
                        payout.PayoutByName = _dbContext.TableStaff.SingleOrDefault(x => x.ID == payout.PayoutBy)?.NickName;
                    }
                }
                return payout;
            } catch(Exception ex) {
                ApiService._log.Error("Failed to fetch Payout: " + id, ex);
            }
            return null;
        }
        public void MarkOldDataForSync() {
            using (var dbTransaction = _dbContext.Database.BeginTransaction()) {
                try {
                    // new DateTime() is DateTime.MinValue, so this picks payouts whose
                    // LastModified was never set, up to one batch. Each is marked modified and
                    // given a CREATE sync record, saved row by row inside one transaction that any
                    // exception rolls back.
                    var payouts = _dbContext.TablePayout.Where(x => x.LastModified <= new DateTime())
                        .Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    foreach (var p in payouts) {
                        this._dbContext.Update(p);
                        this.CreateSyncRecord(p.ID.ToString(), SyncType.PAYOUT, SyncAction.CREATE);
                        _dbContext.SaveChanges();
                    }
                    dbTransaction.Commit();
                }
                catch (Exception ex) {
                    ApiService._log.Error("MarkOldOrderForSync", ex);
                    dbTransaction.Rollback();
                }
            }
        }

        public void DeleteExpiredData(DateTime oldestDate) {
            using (var dbTransaction = _dbContext.Database.BeginTransaction()) {
                try {
                    // Rows with an unset LastModified are kept. The rest are removed, one batch at
                    // most, when they are older than oldestDate minus Globals.MySQLTimeToLive
                    // days: with a value of 30, a payout modified 31 days before oldestDate goes,
                    // while one from 29 days before stays.
                    var payouts = _dbContext.TablePayout.Where(x => x.LastModified != new DateTime() &&
                    x.LastModified < oldestDate.AddDays(-1 * Globals.MySQLTimeToLive)).Take(SqlSchedulerJob.BATCH_SIZE).ToList();
                    _dbContext.RemoveRange(payouts);
                    _dbContext.SaveChanges();
                    dbTransaction.Commit();
                } catch (Exception ex) {
                    ApiService._log.Error("DeleteExpiredDataPayout", ex);
                    dbTransaction.Rollback();
                }
            }
        }
    }
}
