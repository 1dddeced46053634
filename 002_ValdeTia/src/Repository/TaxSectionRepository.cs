/*
 * Treats the tax section as a single-row table. GetSection reads that row, and InitTaxSection
 * hands one section object to InitData. Failures are logged and returned through Error.
 */
using System;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Models.OfflineModel;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class TaxSectionRepository : EntityBaseRepository,ITaxSectionRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public TaxSectionRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
        }
        public CommonResponse GetSection()
        {
            try
            {
                // No row gives null data with Code 0; more than one row makes SingleOrDefault
                // throw, which ends in Error.
                TaxSection section = _dbContext.TableTaxSection.SingleOrDefault();
                return new CommonResponse()
                {
                    Code = 0,
                    Data = section
                };
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Tax Section", e);
                return Error(e);
            }
        }

        public void InitTaxSection(TaxSection section)
        {
            InitData(_dbContext.TableTaxSection, section);
        }
    }
}
