/*
 * Keeps the api/sync-data routes answering without doing any work. Both actions are marked
 * Obsolete and return a new default CommonResponse without calling the injected
 * ISyncDataRepository.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/sync-data")]
    public class SyncDataController : ApiController
    {
        private readonly ISyncDataRepository _syncDataRepository;

        public SyncDataController(ISyncDataRepository syncDataRepository)
        {
            this._syncDataRepository = syncDataRepository;
        }

        [Route]
        [HttpGet]
        [System.Obsolete]
        public CommonResponse GetSyncData()
        {
            return new CommonResponse();
        }

        [Route("{id}")]
        [HttpDelete]
        [System.Obsolete]
        public CommonResponse DeleteSyncData(string id)
        {
            return new CommonResponse();
        }
    }
}
