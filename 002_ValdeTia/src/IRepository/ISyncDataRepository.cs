/*
 * Declares reading and deleting sync records in two shapes, SyncData and SyncDataNew, plus reading
 * the last sync date.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface ISyncDataRepository
    {
        CommonResponse GetSingleSyncData();
        CommonResponse DeleteSyncData(string id);
        ICollection<SyncData> GetAllCOSyncData();
        ICollection<SyncData> GetAllv1SyncData();
        ICollection<SyncDataNew> GetAllSyncData();
        /// <summary>
        /// Overloads the single-id delete; this one takes a batch and returns a bool.
        /// </summary>
        bool DeleteSyncData(ICollection<SyncDataNew> datas);

        DateTime GetLastSyncDate();
    }
}
