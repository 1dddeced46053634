/*
 * Lets clients write to the server log under api/log through one POST endpoint per level, from
 * debug to fatal. Each endpoint passes its raw string body to the matching log repository method
 * and returns no content.
 */
using System.Web.Http;
using ValdeTia.IRepository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/log")]
    public class LogController : ApiController
    {
        readonly ILogRepository _logRepository;

        public LogController(ILogRepository logRepository)
        {
            _logRepository = logRepository;
        }

        [HttpPost]
        [Route("debug")]
        public void Debug([FromBody] string data)
        {
            // data is bound from the body as a plain string, so the client has to send a JSON
            // string value for it to arrive.
            _logRepository.LogDebug(data);
        }

        [HttpPost]
        [Route("info")]
        public void Info([FromBody] string data)
        {
            _logRepository.LogInfo(data);
        }

        [HttpPost]
        [Route("warn")]
        public void Warn([FromBody] string data)
        {
            _logRepository.LogWarn(data);
        }

        [HttpPost]
        [Route("error")]
        public void Error([FromBody] string data)
        {
            _logRepository.LogError(data);
        }

        [HttpPost]
        [Route("fatal")]
        public void Fatal([FromBody] string data)
        {
            _logRepository.LogFatal(data);
        }
    }
}
