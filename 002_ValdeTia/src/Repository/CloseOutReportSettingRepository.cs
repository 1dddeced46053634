/*
 * Reads and seeds close-out report settings. InitSetting hands the given collection, as an array,
 * to the base InitData for the settings table. GetSetting returns every row through the base
 * Success helper, or the base Error result after logging.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ValdeTia.Repository
{
    public class CloseOutReportSettingRepository : EntityBaseRepository, ICloseOutReportSettingRepository, IEntityBaseRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public CloseOutReportSettingRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
        }

        public void InitSetting(ICollection<CloseOutReportSetting> setting)
        {
            // There is no null check here, so a null collection makes ToArray throw
            // ArgumentNullException.
            InitData(_dbContext.TableCloseOutReportSetting, setting.ToArray());
        }

        public CommonResponse GetSetting()
        {
            try
            {
                var setting = _dbContext.TableCloseOutReportSetting.ToList();
                return Success(setting, "");
            }
            catch (Exception e)
            {
                ApiService._log.Error("Failed to fetch closeout report setting", e);
                return Error(e);
            }
        }
    }
}
