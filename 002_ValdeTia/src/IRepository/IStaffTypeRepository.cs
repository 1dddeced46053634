/*
 * Declares only a staff type loader on top of IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IStaffTypeRepository : IEntityBaseRepository
    {
        void InitStaffTypes(ICollection<StaffType> staffTypes);
    }
}
