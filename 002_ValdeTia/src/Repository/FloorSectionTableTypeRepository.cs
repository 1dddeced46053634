/*
 * Reads and seeds floor-section table types. GetTableTypes returns every type as an untracked list
 * in a success response, and InitTableTypes hands the given collection to the base InitData helper
 * for the table-type set.
 */
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;

namespace ValdeTia.Repository
{
    public class FloorSectionTableTypeRepository : EntityBaseRepository, IFloorSectionTableTypeRepository, IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// Created once per repository, so each successful call overwrites Code and Data on this
        /// same instance and returns it.
        /// </summary>
        private CommonResponse _response;

        public FloorSectionTableTypeRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetTableTypes()
        {
            try
            {
                // Read without tracking, because the list is only returned.
                var listTableType = _dbContext.TableFloorSectionTableType.AsNoTracking().AsQueryable();
                _response.Code = 0;
                _response.Data = listTableType.ToList();
                return _response;
            }
            catch (Exception e)
            {
                return Error(e);
            }
        }

        public void InitTableTypes(ICollection<FloorSectionTableType> floorSectionTableTypes)
        {
            InitData(_dbContext.TableFloorSectionTableType, floorSectionTableTypes.ToArray());
        }
    }
}
