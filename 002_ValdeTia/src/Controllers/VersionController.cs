using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    /// <summary>
    /// Reads and sets a version value under api/version through the injected IVersionRepository,
    /// returning its CommonResponse unchanged. An OnlineOrderService is also injected and stored.
    /// </summary>
    [RoutePrefix("api/version")]
    public class VersionController : ApiController
    {
        private readonly OnlineOrderService _OnlineOrderService;
        private readonly IVersionRepository _versionRepository;
        public VersionController(OnlineOrderService onlineOrderService, IVersionRepository versionRepository)
        {
            this._versionRepository = versionRepository;
            this._OnlineOrderService = onlineOrderService;
        }

        [Route]
        [HttpGet]
        public CommonResponse GetVersion()
        {
            return _versionRepository.GetVersion();
        }

        /// <summary>
        /// Because the body is bound as a string, the new number must be sent as a quoted JSON
        /// string.
        /// </summary>
        [Route]
        [HttpPut]
        public CommonResponse UpdateVersion([FromBody] string number)
        {
            return _versionRepository.UpdateVersion(number);
        }
    }
    }
