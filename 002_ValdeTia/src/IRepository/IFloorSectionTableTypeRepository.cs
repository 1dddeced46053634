/*
 * Declares reading table types and loading them from a collection, extending
 * IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IFloorSectionTableTypeRepository : IEntityBaseRepository
    {
        CommonResponse GetTableTypes();

        void InitTableTypes(ICollection<FloorSectionTableType> floorSectionObjectTypes);
    }
}
