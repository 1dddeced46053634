/*
 * Declares storing one tips setting and reading it for a branch.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ITipsSettingRepository
    {
        void InitSetting(TipsSetting setting);

        CommonResponse GetSetting(string branchId);
    }
}
