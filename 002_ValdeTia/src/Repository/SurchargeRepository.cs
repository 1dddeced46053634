/*
 * Reads every surcharge setting with its payment types and order types, and passes incoming
 * settings to InitData. The read is untracked, so changes to the returned objects don't reach the
 * context. A failure comes back through Error rather than as an exception.
 */
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class SurchargeRepository:EntityBaseRepository,ISurchargeRepository,IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public SurchargeRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse GetSurcharges()
        {
            try
            {
                // Both Include calls are needed for the linked payment and order types to be
                // filled in.
                var surcharges = _dbContext.TableSurchargeSetting.Include(o=>o.PaymentTypes).Include(o=>o.OrderTypes).AsNoTracking().ToList();
                return Success(surcharges);
                
            }
            catch (System.Exception e)
            {
                return Error(e);
            }
        }

        public void InitSurcharges(ICollection<SurchargeSetting> surcharges)
        {
            InitData(_dbContext.TableSurchargeSetting,surcharges.ToArray());
        }
    }
}
