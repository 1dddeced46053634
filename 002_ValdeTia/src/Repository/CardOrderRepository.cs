/*
 * Saves a new gift card order in its own transaction, committing after SaveChanges succeeds, or
 * logging the error and returning it instead.
 */
using ValdeTia.Models;
using ValdeTia.IRepository;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class CardOrderRepository : EntityBaseRepository, ICardOrderRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public CardOrderRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse CreateOrder(CardOrder order)
        {
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Unlike the invoice and attendance writes, no sync record is created for an
                    // order.
                    _dbContext.Add(order);
                    _dbContext.SaveChanges();
                    transaction.Commit();

                    return Success();
                }
                catch (System.Exception ex)
                {
                    ApiService._log.Error("Failed to create Card Order", ex);
                    return Error(ex);
                }
            }
        }
    }

}
