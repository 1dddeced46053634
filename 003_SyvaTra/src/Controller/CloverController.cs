/*
 * Exposes the Clover terminal operations over HTTP under api/clover. Each POST action binds the
 * JSON body into a TransactionRequest, hands it unchanged to the injected CloverRepository, and
 * returns that repository's CommonResponse as the reply. The controller keeps no state of its own,
 * so all work on the device, including any waiting, happens in the repository.
 */
using SyvaTra.Models;
using SyvaTra.Repository;
using System.Web.Http;

namespace SyvaTra.Controller
{
    [RoutePrefix("api/clover")]
    public class CloverController : ApiController
    {
        // Payment repository
        private readonly CloverRepository _paymentRepository;

        // Constructor
        public CloverController(CloverRepository paymentRepository)
        {
            // This class has no parameterless constructor, so Web API can create it only through a
            // configured dependency resolver that supplies the repository.
            _paymentRepository = paymentRepository;
        }

        // api-path: api/clover/pay
        [Route("pay")]
        [HttpPost]
        public CommonResponse Pay([FromBody] TransactionRequest request)
        {
            // Passes false as the second argument. The call is synchronous and returns the
            // CommonResponse directly, not a task.
            return _paymentRepository.PayAsync(request, false);
        }

        // api-path: api/clover/tip-adjust
        [Route("tip-adjust")]
        [HttpPost]
        public CommonResponse TipAdjust([FromBody] TransactionRequest request)
        {
            return _paymentRepository.TipAdjust(request);
        }

        // api-path: api/clover/void
        [Route("void")]
        [HttpPost]
        public CommonResponse Void([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Void(request);
        }

        // api-path: api/clover/refund
        [Route("refund")]
        [HttpPost]
        public CommonResponse Refund([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Refund(request);
        }

        // api-path: api/clover/batch-close
        [Route("batch-close")]
        [HttpPost]
        public CommonResponse BatchClose([FromBody] TransactionRequest request)
        {
            return _paymentRepository.BatchClose(request);
        }

        // api-path: api/clover/cancel
        [Route("cancel")]
        [HttpPost]
        public CommonResponse CancelTransaction([FromBody] TransactionRequest request)
        {
            return _paymentRepository.CancelTrans(request);
        }
    }
}
