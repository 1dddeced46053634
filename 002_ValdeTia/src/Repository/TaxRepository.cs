/*
 * Loads every tax with the order types it excludes and passes incoming taxes to InitData. Each
 * GetTaxes call builds its own CommonResponse, so callers never share a response object. Read
 * failures are logged and returned through Error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class TaxRepository : EntityBaseRepository,ITaxRepository,IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;
        public TaxRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;

        }
        public CommonResponse GetTaxes()
        {
            try
            {
                // Without Include, ExcludedOrderTypes would stay unfilled on these untracked
                // results.
                var taxes = _dbContext.TableTax.Include(x=>x.ExcludedOrderTypes).AsNoTracking().ToList();
                return new CommonResponse()
                {
                    Code = 0,
                    Data = taxes
                };
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Taxes", e);
                return Error(e);
            }
        }

        public void InitTaxes(ICollection<Tax> taxes)
        {
            InitData(_dbContext.TableTax,taxes.ToArray());
        }
    }
}
