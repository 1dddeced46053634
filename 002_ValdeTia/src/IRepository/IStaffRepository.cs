/*
 * Declares loading staff, listing all staff, and looking one up by string pin.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IStaffRepository
    {
        void InitStaffs(ICollection<Staff> staffs);

        CommonResponse GetStaffs();

        CommonResponse GetStaff(string pin);
    }
}
