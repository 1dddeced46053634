/*
 * Exposes the same six payment actions as the terminal controllers, but under api/demo and backed
 * by DebugRepository. Each POST action binds the JSON body into a TransactionRequest, forwards it
 * unchanged, and returns the repository's CommonResponse. The controller holds nothing beyond the
 * repository reference, so its behaviour depends entirely on what that repository returns.
 */
using SyvaTra.Models;
using SyvaTra.Repository;
using System.Web.Http;

namespace SyvaTra.Controller
{
    [RoutePrefix("api/demo")]
    public class DebugController : ApiController
    {
        // Payment repository
        private readonly DebugRepository _paymentRepository;

        // Constructor
        public DebugController(DebugRepository paymentRepository)
        {
            // This class has no parameterless constructor, so Web API can create it only through a
            // configured dependency resolver that supplies the repository.
            _paymentRepository = paymentRepository;
        }

        // api-path: api/demo/pay
        [Route("pay")]
        [HttpPost]
        public CommonResponse Pay([FromBody] TransactionRequest request)
        {
            // Passes false as the second argument. The call returns a CommonResponse directly
            // rather than a task.
            return _paymentRepository.PayAsync(request, false);
        }

        // api-path: api/demo/tip-adjust
        [Route("tip-adjust")]
        [HttpPost]
        public CommonResponse TipAdjust([FromBody] TransactionRequest request)
        {
            return _paymentRepository.TipAdjust(request);
        }

        // api-path: api/demo/void
        [Route("void")]
        [HttpPost]
        public CommonResponse Void([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Void(request);
        }

        // api-path: api/demo/refund
        [Route("refund")]
        [HttpPost]
        public CommonResponse Refund([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Refund(request);
        }

        // api-path: api/demo/batch-close
        [Route("batch-close")]
        [HttpPost]
        public CommonResponse BatchClose([FromBody] TransactionRequest request)
        {
            return _paymentRepository.BatchClose(request);
        }

        // api-path: api/demo/cancel
        [Route("cancel")]
        [HttpPost]
        public CommonResponse CancelTransaction([FromBody] TransactionRequest request)
        {
            return _paymentRepository.CancelTrans(request);
        }
    }
}
