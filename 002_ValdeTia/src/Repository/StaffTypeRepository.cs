/*
 * Hands a set of staff types to InitData as an array, the only work this repository adds to its
 * base.
 */
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class StaffTypeRepository:EntityBaseRepository,IStaffTypeRepository,IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;
        public StaffTypeRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }


        public void InitStaffTypes(ICollection<StaffType> staffTypes)
        {
            InitData(_dbContext.TableStaffType,staffTypes.ToArray());
        }
    }
}
