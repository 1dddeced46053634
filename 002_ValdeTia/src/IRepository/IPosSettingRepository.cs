/*
 * Declares four POS setting groups, each with a loader and a getter; the getters return models
 * directly instead of a CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IPosSettingRepository
    {
        /// <summary>
        /// This is the only getter without a branchId argument.
        /// </summary>
        PosOtherSetting GetOtherSettings();

        PosDisplaySetting GetDisplaySettings(string branchId);

        ICollection<PosHomeSetting> GetHomeSettings(string branchId);

        PosDeliverySetting GetDeliverySettings(string branchId);

        void InitOtherSettings(PosOtherSetting setting);

        /// <summary>
        /// Also takes two bool flags that the other loaders lack.
        /// </summary>
        void InitDisplaySettings(PosDisplaySetting setting, bool isOnlineOrder, bool isLoyalty);

        void InitHomeSettings(ICollection<PosHomeSetting> setting);

        void InitDeliverySettings(PosDeliverySetting setting);
    }
}
