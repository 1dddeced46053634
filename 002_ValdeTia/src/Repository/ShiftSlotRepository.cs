/*
 * Serves the time-range slots of one branch and hands a full set of slots to InitData. GetSlots
 * writes into the one CommonResponse created in the constructor, so every call returns that same
 * object with its Code and Data overwritten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using MongoDB.Bson.IO;

namespace ValdeTia.Repository
{
    public class ShiftSlotRepository : EntityBaseRepository, IShiftSlotRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public ShiftSlotRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }


        public CommonResponse GetSlots(string branchId)
        {
            try
            {
                // An unknown branch gives an empty list with Code 0, not an error.
                var slots = _dbContext.TableTimeRange.Where(o => o.BranchId == branchId).AsNoTracking().ToList();
                _response.Code = 0;
                _response.Data = slots;

                return _response;
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public void InitSlots(ICollection<TimeRange> slots)
        {
            // A null collection throws in ToArray before InitData is reached.
            InitData(_dbContext.TableTimeRange,slots.ToArray());
        }
    }
}
