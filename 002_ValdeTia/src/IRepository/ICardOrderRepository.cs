/*
 * Declares one operation, creating a card order, which returns a CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;


namespace ValdeTia.IRepository
{
    public interface ICardOrderRepository : IEntityBaseRepository
    {
        CommonResponse CreateOrder(CardOrder order);
    }
}
