/*
 * Saves one online order payment through the database context and reports the outcome as a
 * CommonResponse built by the Success and Error helpers. No explicit transaction is opened, so
 * SaveChanges alone applies the insert.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using ValdeTia.Online.Models.OnlineOrder;
using static ValdeTia.Online.Models.QROrder;

namespace ValdeTia.Repository
{
    public class OnlineOrderRepository : EntityBaseRepository, IOnlineOrderRepository
    {
        SolmerenDbContext _dbContext;
        public OnlineOrderRepository(SolmerenDbContext dbContext) : base(dbContext) {
            _dbContext = dbContext;
        }

        public CommonResponse SaveOnlineOrderPayment(OnlineOrderPayment op)
        {
            try
            {
                _dbContext.TableOnlineOrderPayment.Add(op);
                _dbContext.SaveChanges();
                return Success(null, "");
            }
            catch (Exception ex)
            {
                // An exception from Add or SaveChanges is logged and also handed to Error, so the
                // caller sees the failure in the response instead of a thrown exception.
                ApiService._log.Error("Failed to save online order payment", ex);
                return Error(ex);
            }
        }
    }
}
