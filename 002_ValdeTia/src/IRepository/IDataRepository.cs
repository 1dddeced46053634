/*
 * Declares reading full or self-order data for a company and branch, and initialising a branch
 * from an InitData payload.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IDataRepository
    {
        CommonResponse GetData(string companyId, string branchId);

        CommonResponse GetSelfOrderData(string companyId, string branchId);

        CommonResponse InitData(string branchId, InitData data);
    }
}
