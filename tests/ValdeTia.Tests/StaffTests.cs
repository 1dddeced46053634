/*
 * Tests staff lookup by PIN, clock-in and clock-out, and the attendance rules that depend on
 * shifts and attendance settings. Rows are inserted straight into the shift and attendance tables
 * and checked through the newest attendance row of a staff. Settings changed for a test are
 * restored in finally blocks, since the whole collection shares the database. The auto clock-out
 * test runs the service's sync step inside the test process, pointed at the test database.
 */
using System;
using Unity;
using ValdeTia.Online.Services;
using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// api/staffs by PIN, shift, clock in and out; the clock-in rules of the attendance
    /// settings and shifts; and the auto clock-out that the sync timer runs.
    /// </summary>
    [Collection("service")]
    public class StaffTests
    {
        private readonly ServiceFixture _service;

        public StaffTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// Reads one column of the staff's newest attendance row by Start; null when there is no
        /// row or the value is NULL.
        /// </summary>
        private object Attendance(string column, int staff) =>
            _service.Scalar($"SELECT `{column}` FROM attendance WHERE StaffID = @p0 ORDER BY Start DESC LIMIT 1", staff);

        [Fact]
        public void Staff_ByPin_ClockInShiftAndClockOut()
        {
            // Clocks staff 2 out first, ignoring the reply, so the test starts with no shift in
            // progress.
            _service.Post("api/staffs/shift/out", new { StaffID = 2, Flag = 0 });
            Assert.Equal("Alice", (string)_service.Get("api/staffs/1111")["data"]["nickName"]);
            Assert.Equal("staff_not_exist", (string)_service.Get("api/staffs/9999")["message"]);
            // While staff 2 is not clocked in, the PIN lookup answers code -1 with "not_clock_in"
            // as its data.
            var refused = _service.Get("api/staffs/2222");
            Assert.Equal(-1, (int)refused["code"]);
            Assert.Equal("not_clock_in", (string)refused["data"]);

            // The body "2" is sent raw, so it reaches the service as a JSON number.
            Assert.Equal(0, (int)_service.Post("api/staffs/shift/in", "2")["code"]);
            Assert.Equal("A shift is in progress", (string)_service.Post("api/staffs/shift/in", "2")["message"]);
            Assert.Equal("Bob", (string)_service.Get("api/staffs/2222")["data"]["nickName"]);
            var shift = _service.Get("api/staffs/shift/2")["data"];
            // The shift endpoint reports the attendance row that the clock-in just created.
            Assert.Equal((string)Attendance("ID", 2), (string)shift["attendance"]["id"]);

            Assert.Equal(0, (int)_service.Post("api/staffs/shift/out", new { StaffID = 2, Flag = 0 })["code"]);
            Assert.NotNull(Attendance("End", 2));
            Assert.Equal("No shift in progress", (string)_service.Post("api/staffs/shift/out", new { StaffID = 2, Flag = 0 })["message"]);
        }

        [Fact]
        public void ClockIn_NeedsAShiftOpenWithinTheGracePeriod_UnlessSettingsAllowNone()
        {
            var now = DateTime.Now;
            void AddShift(int staff, DateTime start) => _service.Execute(
                "INSERT INTO shift (ID, Start, End, AllDay, CustomValue, StaffTypeID, StaffID, BranchID, ShiftTypeID) VALUES (@p0, @p1, @p2, 0, 0, 2, @p3, 'b1', 0)",
                Guid.NewGuid().ToString("N"), start, start.AddHours(8), staff);
            // Picks a base of 940, 950, 960, 970 or 980; staff+1 to staff+4 are then, for example,
            // 951 to 954.
            var staff = 940 + new Random().Next(0, 5) * 10;
            // Shifts start 10 minutes ahead, one hour ago and 40 minutes ahead; staff+4 gets no
            // shift.
            AddShift(staff + 1, now.AddMinutes(10));
            AddShift(staff + 2, now.AddHours(-1));
            AddShift(staff + 3, now.AddMinutes(40));
            // With this setting off, clocking in requires a shift.
            _service.Execute("UPDATE TableAttendanceSettings SET ClockInWithoutShift = 0");
            try
            {
                // Grace period 15 minutes: a shift starting in 10 may be clocked into, one in 40 not.
                Assert.Equal(0, (int)_service.Post("api/staffs/shift/in", (staff + 1).ToString())["code"]);
                Assert.NotNull(Attendance("ShiftID", staff + 1));
                Assert.False(Convert.ToBoolean(Attendance("IsLate", staff + 1)));
                // The shift began an hour ago, so the clock-in is marked late, and the attendance
                // takes StaffTypeID 2 from the shift.
                Assert.Equal(0, (int)_service.Post("api/staffs/shift/in", (staff + 2).ToString())["code"]);
                Assert.True(Convert.ToBoolean(Attendance("IsLate", staff + 2)));
                Assert.Equal(2, Convert.ToInt32(Attendance("StaffTypeID", staff + 2)));
                // Clocking out before the shift's end is marked as leaving early.
                Assert.Equal(0, (int)_service.Post("api/staffs/shift/out", new { StaffID = staff + 2, Flag = 0 })["code"]);
                Assert.True(Convert.ToBoolean(Attendance("IsLeaveEarly", staff + 2)));
                // 40 minutes ahead is outside the grace period, so it is refused like having no
                // shift, and no attendance row is written.
                Assert.Equal("No shift scheduled", (string)_service.Post("api/staffs/shift/in", (staff + 3).ToString())["message"]);
                Assert.Equal("No shift scheduled", (string)_service.Post("api/staffs/shift/in", (staff + 4).ToString())["message"]);
                Assert.Null(Attendance("ID", staff + 4));
            }
            finally
            {
                // Restored even when an assertion fails, because other tests clock in without
                // shifts.
                _service.Execute("UPDATE TableAttendanceSettings SET ClockInWithoutShift = 1");
            }
            // With the setting back on, staff+4 clocks in without a shift and the row has no
            // ShiftID.
            Assert.Equal(0, (int)_service.Post("api/staffs/shift/in", (staff + 4).ToString())["code"]);
            Assert.Null(Attendance("ShiftID", staff + 4));
        }

        [Fact]
        public void SyncTimer_AutoClocksOutShiftsStartedBeforeTheSetTime()
        {
            // Picks an even base from 990 to 996; staff+1 is the odd id after it.
            var staff = 990 + new Random().Next(0, 4) * 2;
            // Inserts an open attendance row with no End, using the same value for Date and Start.
            var insert = "INSERT INTO attendance (ID, StaffID, Date, Start, OverMins, IsOverTime, IsLeaveEarly, IsLate, OtRequestStatus) VALUES (@p0, @p1, @p2, @p2, 0, 0, 0, 0, 0)";
            // Starts four hours before today's midnight, so the row falls before the clock-out
            // time; the row for staff+1 starts now.
            _service.Execute(insert, Guid.NewGuid().ToString("N"), staff, DateTime.Today.AddHours(-4));
            _service.Execute(insert, Guid.NewGuid().ToString("N"), staff + 1, DateTime.Now);
            // Clock-out time 00:00: everything started before today's midnight is closed.
            _service.Execute("UPDATE TableAttendanceSettings SET AutoClockOut = 1, AutoClockOutTime = '2020-01-01 00:00:00'");
            try
            {
                // What the service's sync timer runs (ApiService.DoSync), here on the test database.
                Globals.InitFlags();
                typeof(Globals).GetProperty(nameof(Globals.DBDatabase)).GetSetMethod(true).Invoke(null, new object[] { _service.Database });
                using (var container = Registry.BuildSyncContainer())
                {
                    container.Resolve<ISyncService>().DoSync();
                }
            }
            finally
            {
                // Turns auto clock-out back off and resets the flags, so later code in this
                // process sees the defaults.
                _service.Execute("UPDATE TableAttendanceSettings SET AutoClockOut = 0, AutoClockOutTime = NULL");
                Globals.InitFlags();
            }
            Assert.NotNull(Attendance("End", staff));
            // The closed row gets OtRequestStatus 2, and the row started now stays open.
            Assert.Equal(2, Convert.ToInt32(Attendance("OtRequestStatus", staff)));
            Assert.Null(Attendance("End", staff + 1));
        }
    }
}
