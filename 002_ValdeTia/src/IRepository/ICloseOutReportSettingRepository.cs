/*
 * Declares loading close-out report settings from a collection and reading them back as a
 * CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ICloseOutReportSettingRepository : IEntityBaseRepository
    {
        void InitSetting(ICollection<CloseOutReportSetting> setting);
        CommonResponse GetSetting();
    }
}
