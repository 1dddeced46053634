/*
 * Declares self-order data for a branch, and storing and reading a single self-order setting.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISelfOrderRepository
    {
        CommonResponse GetDataForSelfOrder(string branchId);

        CommonResponse GetSetting();

        void InitSetting(SelfOrderSetting setting);
    }
}
