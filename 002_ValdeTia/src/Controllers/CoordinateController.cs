/*
 * Coordinates POS terminals and order ownership under api/coordinate by forwarding each request to
 * the coordinate repository. A terminal lookup sends the terminal id together with the caller's
 * IP, which it gets from the base class's GetClientIp. Taking or releasing ownership of an order
 * depends on a pos_id or staff_id request header. When that header is absent, the action returns a
 * CommonResponse with Code -1 and the invalid-parameter message and never calls the repository.
 */
using System.Linq;
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/coordinate")]
    public class CoordinateController : _ApiControllerBase
    {
        private readonly ICoordinateRepository _coordinateRepository;

        public CoordinateController(ICoordinateRepository coordinateRepository)
        {
            _coordinateRepository = coordinateRepository;
        }

        [HttpGet]
        [Route("terminal/{terminal_id}")]
        public CommonResponse AuthorizeTerminal([FromUri] string terminal_id)
        {
            // The client IP is read from the current request, so the repository receives both the
            // terminal id and the address the call came from.
            var result = _coordinateRepository.GetTerminalName(terminal_id, GetClientIp(Request));
            return result;
        }

        [HttpPost]
        [Route("terminal")]
        public CommonResponse UpdateTerminalName([FromBody] TerminalPara para)
        {
            // Because TerminalPara is a struct, para itself cannot be null; any field missing from
            // the body arrives as a null string.
            var result = _coordinateRepository.SetTerminalName(para.TerminalID, para.Name);
            return result;
        }

        [HttpGet]
        [Route("terminals")]
        public CommonResponse UpdateTerminalName()
        {
            var result = _coordinateRepository.GetTerminals();
            return result;
        }

        [HttpPatch]
        [Route("takeown/order/{id}")]
        public CommonResponse TakeOwnershipOfOrder(string id)
        {
            var headers = Request.Headers;
            if (headers.Contains("pos_id"))
            {
                // If the header repeats, only the first pos_id value is used.
                var posId = headers.GetValues("pos_id").First();
                var result = _coordinateRepository.TakeOwnershipOfOrder(posId, id);
                return result;
            }

            return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
        }

        [HttpPatch]
        [Route("release/order")]
        public CommonResponse ReleaseOwnershipOfOrder()
        {
            var headers = Request.Headers;
            if (headers.Contains("pos_id"))
            {
                var posId = headers.GetValues("pos_id").First();
                var result = _coordinateRepository.ReleaseOwnershipOfOrder(posId);
                return result;
            }

            return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
        }

        [HttpPatch]
        [Route("release/order/{orderid}")]
        public CommonResponse ReleaseOwnershipOfOrder(string orderid)
        {
            var headers = Request.Headers;
            if (headers.Contains("staff_id"))
            {
                // The TryParse result is ignored, so a staff_id header that is not a number passes
                // 0 as the staff id.
                int.TryParse(headers.GetValues("staff_id").First(), out int staffId);
                var result = _coordinateRepository.ReleaseOwnershipOfOrder(orderid, staffId);
                return result;
            }

            return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
        }

        [HttpGet]
        [Route("image/{image_name}")]
        public CommonResponse GetImage([FromUri] string image_name)
        {
            var result = _coordinateRepository.GetImageBase64(image_name);
            return result;
        }

        public struct TerminalPara
        {
            public string TerminalID { get; set; }
            public string Name { get; set; }
        }
    }
}
