/*
 * Serves branch data to POS clients under api/datas. Each action first requires a pos_id header
 * and then records the caller's IP against the first pos_id value through the coordinate
 * repository. Only when UpdateIP returns true does it ask the data repository to initialise or
 * read data. The two read actions also need a company_id header, whose first value selects the
 * company.
 */
using System.Linq;
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/datas")]
    public class DatasController : _ApiControllerBase
    {
        private readonly IDataRepository _dataRepository;
        private readonly ICoordinateRepository _coordinateRepository;

        public DatasController(IDataRepository dataRepository, ICoordinateRepository coordinateRepository)
        {
            _dataRepository = dataRepository;
            _coordinateRepository = coordinateRepository;
        }

        [HttpPost]
        [Route("{branch_id}")]
        public IHttpActionResult InitData([FromUri] string branch_id, [FromBody] InitData data)
        {
            // A POST without pos_id gets 400 Bad POS_ID; with pos_id present, the IP update must
            // succeed before the posted data is applied.
            if (Request.Headers.TryGetValues("pos_id", out var header))
            {
                var updateIpResult = _coordinateRepository.UpdateIP(header.First().ToString(), GetClientIp(Request));
                if (updateIpResult)
                {
                    var result = _dataRepository.InitData(branch_id, data);
                    return Ok(result);
                }

                return BadRequest("Bad BranchID");
            }

            return BadRequest("Bad POS_ID");
        }

        [HttpGet]
        [Route("{branch_id}")]
        public IHttpActionResult GetData([FromUri] string branch_id)
        {
            var headers = Request.Headers;
            // Headers are checked in order, so a request missing both reports only the missing
            // pos_id.
            if (!headers.TryGetValues("pos_id", out var posIdValue))
            {
                return BadRequest("Bad POS_ID");
            }
            if (!Request.Headers.TryGetValues("company_id", out var companyIdValue))
            {
                return BadRequest("Bad CompanyID");
            }

            // The IP update runs only once both headers are present, so a request rejected above
            // never reaches the coordinate repository.
            var updateIpResult = _coordinateRepository.UpdateIP(posIdValue.First().ToString(), GetClientIp(Request));

            if (updateIpResult)
            {
                var result = _dataRepository.GetData(companyIdValue.First().ToString(), branch_id);
                return Ok(result);
            }

            return BadRequest();
        }

        [HttpGet]
        [Route("selforder/{branch_id}")]
        public IHttpActionResult GetSelfOrderData([FromUri] string branch_id)
        {
            var headers = Request.Headers;
            if (!headers.TryGetValues("pos_id", out var posIdValue))
            {
                return BadRequest("Bad POS_ID");
            }
            if (!Request.Headers.TryGetValues("company_id", out var companyIdValue))
            {
                return BadRequest("Bad CompanyID");
            }
            // Gated the same way as GetData; only the final repository call differs, returning
            // self-order data instead.
            var updateIpResult = _coordinateRepository.UpdateIP(posIdValue.First().ToString(), GetClientIp(Request));

            if (updateIpResult)
            {
                var result = _dataRepository.GetSelfOrderData(companyIdValue.First().ToString(), branch_id);
                return Ok(result);
            }

            return BadRequest();
        }
    }
}
