/*
 * Declares floor section lookup, update and loading, table listing, and a bool check of whether
 * tables are in use; extends IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IFloorSectionRepository : IEntityBaseRepository
    {
        CommonResponse GetFloor(string id);

        CommonResponse GetFloors();

        CommonResponse UpdateFloor(string id, FloorSection obj);

        void InitFloorSections(ICollection<FloorSection> floorSections);

        bool AreTablesInUse();

        CommonResponse GetTables();
    }
}
