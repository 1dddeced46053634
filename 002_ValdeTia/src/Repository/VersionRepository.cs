/*
 * Exposes the application's version through the repository interface; setting a new version is no
 * longer supported.
 */
using ValdeTia;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online;
using System;

namespace ValdeTia.Repository
{
    public class VersionRepository : EntityBaseRepository, IVersionRepository, IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public VersionRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        public CommonResponse GetVersion()
        {
            try
            {
                // The value comes from Globals.Version, not from the database context.
                return Success(Globals.Version);
            }
            catch (Exception ex)
            {
                return Error(ex);
            }
        }

        public CommonResponse UpdateVersion(string number)
        {
            // Every call returns the same alert, and the number is ignored.
            return Alert("This call is no longer supported");
        }
    }
}
