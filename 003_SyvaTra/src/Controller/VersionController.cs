/*
 * Answers GET api/version with a success CommonResponse whose Data holds this service's fixed
 * version string.
 */
using SyvaTra.Models;
using System.Web.Http;

namespace SyvaTra.Controller
{
    [RoutePrefix("api/version")]
    public class VersionController : ApiController
    {
        // api-path: api/version
        [Route]
        [HttpGet]
        public CommonResponse GetVersion()
        {
            return new CommonResponse(CommonResponse.SUCCESS, data: "1.6.2");
        }
    }
}
