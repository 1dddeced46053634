/*
 * Records staff clock-in and clock-out as Attendance rows. An open attendance is one whose End is
 * null, and each lookup uses SingleOrDefault, so two open rows for one staff member make it throw.
 * ClockIn ties the new row to a scheduled shift found within a grace window taken from the
 * settings row. ClockOut closes the row against that same shift, and DoAutoClockOut closes every
 * open row started before a cutoff. Each write runs in its own transaction, calls CreateSyncRecord
 * with the attendance ID before SaveChanges, and commits only after the save succeeds.
 */
using ValdeTia.Models;
using System;
using static ValdeTia.Models.CommonResponse;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.IRepository;
using Microsoft.EntityFrameworkCore.Storage;

namespace ValdeTia.Repository
{
    public class AttendanceRepository : EntityBaseRepository, IAttendanceRepository
    {
        /// <summary>
        /// Minutes of early clock-in allowed when no settings row supplies a GracePeriod.
        /// </summary>
        private const int DEFAULT_TIME_PADDING = 30;
        private readonly SolmerenDbContext _dbContext;

        public AttendanceRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse GetEmployeeCurrentShift(int staffID)
        {
            // Tracked query; when the staff member has no open attendance, Success carries both
            // Attendance and Shift as null.
            var att = _dbContext.TableAttendance.SingleOrDefault(o => o.StaffID == staffID && o.End == null);
            Shift shift = null;
            if (att != null)
            {
                shift = _dbContext.TableShift.AsNoTracking().FirstOrDefault(x => x.ID == att.ShiftID);

            }
            return Success(new { Attendance = att, Shift = shift }, "");
        }

        public CommonResponse ClockIn(int staffID)
        {
            var att = _dbContext.TableAttendance.AsNoTracking()
                .SingleOrDefault(o => o.StaffID == staffID && o.End == null);
            if (att == null)
            {
                var setting = _dbContext.TableAttendanceSettings.AsNoTracking().FirstOrDefault();
                int clockinPadding = setting?.GracePeriod ?? DEFAULT_TIME_PADDING;

                // A shift qualifies if it has started, or starts within the grace window, and has
                // not yet ended; the earliest start wins. With a 30-minute window at 8:40, a
                // 9:00–17:00 shift matches (9:00 <= 9:10 and 17:00 >= 8:40), but one starting at
                // 9:15 does not.
                Shift shift = _dbContext.TableShift.AsNoTracking()
                    .Where(o => o.StaffID == staffID 
                    && o.Start <= DateTime.Now.AddMinutes(clockinPadding)
                    && o.End >= DateTime.Now)
                    .OrderBy(x => x.Start).FirstOrDefault();

                // Without a shift, clock-in is refused unless a settings row exists with
                // ClockInWithoutShift set to true; a missing row counts as false.
                if(shift == null && setting?.ClockInWithoutShift != true)
                {
                    return Alert("No shift scheduled");
                }

                using (var transaction = _dbContext.Database.BeginTransaction())
                {
                    try
                    {
                        att = new Attendance(staffID);
                        // shift is null here when clocking in without a shift is allowed.
                        att.StartShift(shift);

                        _dbContext.Add(att);
                        CreateSyncRecord(att.ID, "ATTENDANCE", "CREATE");
                        _dbContext.SaveChanges();
                        transaction.Commit();

                        return Success();
                    }
                    catch (Exception ex)
                    {
                        // The transaction is never committed, so disposing it rolls the insert
                        // back; the exception text goes back to the caller.
                        return Error(ex.Message);
                    }
                }
            }

            return Alert("A shift is in progress");
        }

        public CommonResponse ClockOut(int staffID, int flag)
        {
            // Loaded without tracking, so EndShift's edits reach the database only through the
            // Update call below, which marks the whole entity as modified.
            var att = _dbContext.TableAttendance.AsNoTracking().SingleOrDefault(o => o.StaffID == staffID && o.End == null);
            if (att != null)
            {
                // The shift the attendance was started against, or null when it had none.
                Shift shift = _dbContext.TableShift.AsNoTracking().FirstOrDefault(x => x.ID == att.ShiftID);

                using (var transaction = _dbContext.Database.BeginTransaction())
                {
                    try
                    {
                        // flag is passed through unchanged; what it means is decided inside
                        // EndShift.
                        att.EndShift(shift, flag);

                        _dbContext.Update(att);
                        CreateSyncRecord(att.ID, "ATTENDANCE", "UPDATE");
                        _dbContext.SaveChanges();
                        transaction.Commit();

                        return Success();
                    }
                    catch (Exception ex)
                    {
                        return Error(ex.Message);
                    }
                }
            }

            return Alert("No shift in progress");
        }

        public Attendance GetAttendance(string id)
        {
            return _dbContext.TableAttendance.AsNoTracking().SingleOrDefault(x => x.ID == id);
        }

        public AttendanceSettings GetSettings()
        {
            try
            {
                return _dbContext.TableAttendanceSettings.AsNoTracking().FirstOrDefault();
            }
            catch (Exception ex)
            {
                // A failure is logged and reported as null, the same value an empty settings table
                // gives, so callers cannot tell the two apart.
                ApiService._log.Error("Get Attendance Settings", ex);
                return null;
            }
        }

        public void InitAttendanceSettings(AttendanceSettings settings)
        {
            InitData(_dbContext.TableAttendanceSettings, new[] { settings });
        }

        public void DoAutoClockOut(DateTime autoTime)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // These rows are tracked, so SaveChanges picks up the EndShift changes without
                    // an Update call; all rows close in one save and one commit, or none do if
                    // anything fails.
                    var unFinishedList = _dbContext.TableAttendance.Where(o => o.Start < autoTime && o.End == null).ToList();
                    foreach (var item in unFinishedList)
                    {
                        // No shift is passed and the flag is 2, unlike ClockOut, which uses the
                        // stored shift and its caller's flag.
                        item.EndShift(null, 2);

                        CreateSyncRecord(item.ID, "ATTENDANCE", "UPDATE");
                        ApiService._log.Info($"{item.StaffID} auto clocked out");
                    }
                    _dbContext.SaveChanges();
                    transaction.Commit();

                }
                catch (Exception ex)
                {
                    // Errors are only logged and the caller gets no signal; the uncommitted
                    // transaction is rolled back when it is disposed.
                    ApiService._log.Error("DoAutoClockOut", ex);
                }
            }
        }
    }
}
