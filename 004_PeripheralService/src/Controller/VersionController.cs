/*
 * Answers GET api/version with a success response carrying the fixed string 2.4.30 and an empty
 * second argument.
 */
using System.Web.Http;

namespace PeripheralService.Controller
{
    [RoutePrefix("api/version")]
    public class VersionController : ApiController
    {
        [Route, HttpGet]
        public CommonResponse GetVersion()
        {
            return CommonResponse.SUCCESS("2.4.30", "");
        }
    }
}
