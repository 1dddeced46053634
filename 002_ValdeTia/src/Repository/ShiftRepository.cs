/*
 * Looks up single shifts by ID and refreshes the shift table from an incoming set. The refresh
 * first purges stale shifts, then adds only those incoming shifts whose IDs are not already
 * stored. GetShift reports through the CommonResponse helpers, while exceptions in InitShifts go
 * to its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class ShiftRepository : EntityBaseRepository, IShiftRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public ShiftRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetShift(string id)
        {
            try
            {
                // SingleOrDefault throws when two rows share the ID; the catch returns that
                // through Error.
                var existing = _dbContext.TableShift.Where(o => o.ID == id).AsNoTracking().SingleOrDefault();
                if (existing == null)
                {
                    // This writes into the response object created in the constructor, which later
                    // calls reuse.
                    _response.Code = -1;
                    _response.Message = CommonResponse.INVALID_PARAMETER;
                    return _response;
                }

                return Success(existing);
            }
            catch (Exception e)
            {
                return Error(e);
            }
            
        }

        public void InitShifts(ICollection<Shift> shifts)
        {
            // A shift that ended three days ago is purged; one that ended yesterday stays.
            RemoveData(_dbContext.TableShift.Where(o=>o.End< DateTime.Now.AddDays(-2)));
            var remainingShifts = _dbContext.TableShift.Select(x => x.ID).ToList();
            // Incoming shifts whose ID is already stored are skipped, not updated.
            AddData(shifts.Where(x => !remainingShifts.Contains(x.ID)).ToList());
        }
    }
}
