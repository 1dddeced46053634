/*
 * Declares storing one printer setting and reading it for a branch.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPrinterSettingRepository
    {
        void InitSetting(PrinterSetting setting);

        CommonResponse GetSetting(string branchId);
    }
}
