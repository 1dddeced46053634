/*
 * Ends the whole process on OPTIONS api/big-red-button. The action starts a background task that
 * waits one second and then calls Environment.Exit(0), and it returns an empty CommonResponse
 * immediately.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Web.Http;
using System.Threading.Tasks;
using System;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api")]
    public class SuicideController : ApiController
    {
        public SuicideController() { }

        [Route("big-red-button")]
        [HttpOptions]
        public CommonResponse Suicide()
        {
            // The one-second delay gives the response time to be written before the process exits.
            Task.Run( async () => {
                await Task.Delay(1000);
                Environment.Exit(0);
            });
            return new CommonResponse();
        }
    }
}
