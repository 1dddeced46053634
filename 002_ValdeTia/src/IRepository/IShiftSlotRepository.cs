/*
 * Declares loading shift slots as TimeRange values and reading a branch's slots.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IShiftSlotRepository
    {
        void InitSlots(ICollection<TimeRange> slots);

        CommonResponse GetSlots(string branchId);
    }
}
