/*
 * Reads the tips setting of one branch and passes a single setting object to InitData. GetSetting
 * writes into the one CommonResponse created in the constructor, so each call returns that same
 * object with Code and Data replaced.
 */
using System;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;

namespace ValdeTia.Repository
{
    public class TipsSettingRepository : EntityBaseRepository,ITipsSettingRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public TipsSettingRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();

        }
        public CommonResponse GetSetting(string branchId)
        {
            try
            {
                // At most one row per branch: none gives null data, and two make SingleOrDefault
                // throw, which returns through Error.
                var setting = _dbContext.TableTipsSetting.Where(o => o.BranchId == branchId).SingleOrDefault();
                
                _response.Code = 0;
                _response.Data = setting;
                return _response;
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch Tip Settings", e);
                return Error(e);
            }
        }

        public void InitSetting(TipsSetting setting)
        {
            InitData(_dbContext.TableTipsSetting, setting);
        }
    }
}
