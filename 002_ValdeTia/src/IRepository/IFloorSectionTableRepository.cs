/*
 * Declares per-table calls: lookup, checking or clearing an order, clearing the table, seating an
 * order through a floor-table mapper, and reseating by IDs.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IFloorSectionTableRepository
    {
        CommonResponse GetTable(string tableID);

        CommonResponse CheckOrder(string id);

        CommonResponse ClearOrder(string id);

        CommonResponse ClearTable(string id);

        CommonResponse SeatTable(Order order, MapperFloorTable_Order mapper);

        CommonResponse ReseatTable(string tableId, string orderId);
    }
}
