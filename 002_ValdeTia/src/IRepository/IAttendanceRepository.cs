/*
 * Declares attendance operations keyed by integer staff IDs, storing and reading attendance
 * settings, and an auto clock-out run for a given time, on top of IEntityBaseRepository.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System;

namespace ValdeTia.IRepository
{
    public interface IAttendanceRepository : IEntityBaseRepository
    {
        CommonResponse GetEmployeeCurrentShift(int staffID);

        CommonResponse ClockIn(int staffID);

        CommonResponse ClockOut(int staffID, int flag);

        Attendance GetAttendance(string id);

        void InitAttendanceSettings(AttendanceSettings settings);

        AttendanceSettings GetSettings();

        void DoAutoClockOut(DateTime timeOfDay);
    }
}
