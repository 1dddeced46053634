/*
 * Declares one parameterless, void SubscribeToOnlineOrders operation for online orders.
 */
namespace ValdeTia.Online.Services
{
    public interface IOnlineOrderService
    {
        void SubscribeToOnlineOrders();
    }
}
