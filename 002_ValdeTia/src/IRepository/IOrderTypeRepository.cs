/*
 * Declares loading company order-type mappings and reading order types as a CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IOrderTypeRepository
    {
        void InitOrderTypes(ICollection<MapperCompany_OrderType> orderTypes);

        CommonResponse GetOrderTypes();
    }
}
