/*
 * Loads special-request prefixes together with their name lists and passes incoming prefixes to
 * InitData. A read failure is logged and turned into an empty list, so callers can't tell an error
 * from a table with no prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class SpecialRequestRepository : EntityBaseRepository, ISpecialRequestRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public SpecialRequestRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
        }


        public ICollection<SpecialRequestPrefix> GetPrefixes()
        {
            try
            {
                // Without AsNoTracking, the returned prefixes stay tracked by the context.
                return _dbContext.TableSpecialRequestPrefix.Include(o => o.NameList).ToList();
            }
            catch (Exception e)
            {
                ApiService._log.Error(e);
                return new List<SpecialRequestPrefix>();
            }
        }

        public void InitPrefixes(ICollection<SpecialRequestPrefix> prefixes)
        {
            // A null set is ignored, and stored prefixes stay as they are.
            if (prefixes != null)
            {
                InitData(_dbContext.TableSpecialRequestPrefix, prefixes.ToArray());
            }
            
        }
    }
}
