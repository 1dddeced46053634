/*
 * Declares one operation, saving an online order payment, which returns a CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using ValdeTia.Online.Models;

namespace ValdeTia.IRepository
{
    public interface IOnlineOrderRepository
    {
        CommonResponse SaveOnlineOrderPayment(Online.Models.OnlineOrder.OnlineOrderPayment op);
    }
}
