/*
 * Routes close-out requests under api/close-out to the injected close-out repository. A POST with
 * parameters performs a close-out, and two GET endpoints read a summary over a time range or the
 * last close-out time. Each action returns the repository's CommonResponse without checking input.
 */
using System;
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/close-out")]
    public class CloseOutController : ApiController
    {
        private readonly ICloseOutRepository _closeOutRepository;

        public CloseOutController(ICloseOutRepository closeOutRepository)
        {
            _closeOutRepository = closeOutRepository;
        }

        [HttpPost]
        [Route("")]
        public CommonResponse CloseOut([FromBody] CloseOutParams para)
        {
            var result = _closeOutRepository.CloseOut(para);
            return result;
        }


        [HttpGet]
        [Route("")]
        public CommonResponse GetCloseOutSummary(string branch_id, DateTime start, DateTime end, string closeout_by, int? staff_id = null, string terminal = "")
        {
            var result = _closeOutRepository.GetCloseOutSummary(branch_id, start, end, closeout_by, staff_id, terminal);
            return result;
        }

        [HttpGet]
        [Route("time")]
        public CommonResponse GetLastCloseOutTime()
        {
            var result = _closeOutRepository.GetLastCloseOutTimeCommon();
            return result;
        }
    }
}
