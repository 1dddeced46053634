/*
 * Serves POST api/pole-display to write two text lines to a display on a serial port, and POST
 * api/pole-display/clear to blank it, both through the injected ILineDisplayService. Each action
 * answers 200 only when the port name contains COM and the service returns true, and 400
 * otherwise.
 */
using System.Web.Http;
using PeripheralService.IService;

namespace PeripheralService.Controller
{
    [RoutePrefix("api/pole-display")]
    public class LineDisplayController : ApiController
    {
        private readonly ILineDisplayService _lineDisplayService;

        public LineDisplayController(ILineDisplayService lineDisplayService)
        {
            _lineDisplayService = lineDisplayService;
        }

        [Route, HttpPost]
        public IHttpActionResult Write([FromUri] string port, [FromUri] string line1, [FromUri] string line2 = "")
        {
            MainForm.Log.Info($"Wrote to pole display {port} : {line1} | {line2}");
            // The COM check and the service both see the port upper-cased, and the service also
            // gets it trimmed, so " com3 " passes and reaches Write as "COM3".
            if (port.ToUpper().Contains("COM") && _lineDisplayService.Write(port.Trim().ToUpper(), line1, line2))
            {
                return Ok();
            }
            return BadRequest();
        }

        [Route("clear"), HttpPost]
        public IHttpActionResult Clear([FromUri] string port)
        {
            if (port.ToUpper().Contains("COM") && _lineDisplayService.Clear(port.Trim().ToUpper()))
            {
                return Ok();
            }
            return BadRequest();
        }
    }
}
