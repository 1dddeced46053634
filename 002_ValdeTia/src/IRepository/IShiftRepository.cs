/*
 * Declares loading shifts from a collection and reading one shift by string id.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IShiftRepository
    {
        CommonResponse GetShift(string id);
        void InitShifts(ICollection<Shift> shifts);
    }
}
