/*
 * Reads and reseeds the discount settings. GetDiscounts loads each setting with its payment and
 * order types, without change tracking, and wraps the list in a response; InitDiscounts passes the
 * given collection to the base class, which deletes every stored setting before inserting the new
 * ones.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Utilis;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Collections.Generic;

namespace ValdeTia.Repository
{
    public class DiscountRepository : EntityBaseRepository, IDiscountRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public DiscountRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }



        public CommonResponse GetDiscounts()
        {
            try
            {
                var discounts = _dbContext.TableDiscountSetting
                    .Include(o => o.PaymentTypes)
                    .Include(o => o.OrderTypes)
                    .AsNoTracking()
                    .ToList();

                return Success(discounts, string.Empty);
            }
            catch (Exception ex)
            {

                // Any query failure becomes an error response carrying the exception message, so
                // callers never see it thrown.
                return Error(ex);
            }
        }

        public void InitDiscounts(ICollection<DiscountSetting> discounts)
            => base.InitData(_dbContext.TableDiscountSetting, discounts.ToArray());
    }
}
