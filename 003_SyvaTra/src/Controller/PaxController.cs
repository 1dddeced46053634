/*
 * Exposes the PAX terminal operations as POST routes. Each action passes its JSON body unchanged
 * to PaxRepository and returns that repository's CommonResponse as the reply. Unity supplies the
 * repository through the constructor, and Startup registers it with a hierarchical lifetime, so
 * every request scope gets its own PaxRepository instance.
 */
using SyvaTra.Models;
using SyvaTra.Repository;
using System.Web.Http;

namespace SyvaTra.Controller
{
    /// <summary>
    /// These paths exist only because Startup calls MapHttpAttributeRoutes; the prefix and each
    /// Route attribute join into paths such as api/pax/tip-adjust.
    /// </summary>
    [RoutePrefix("api/pax")]
    public class PaxController : ApiController
    {
        // Payment repository
        private readonly PaxRepository _paymentRepository;

        // Constructor
        public PaxController(PaxRepository paymentRepository)
        {
            _paymentRepository = paymentRepository;
        }

        // api-path: api/pax/pay
        [Route("pay")]
        [HttpPost]
        public CommonResponse Pay([FromBody] TransactionRequest request)
        {
            return _paymentRepository.PayAsync(request, false);
        }

        // api-path: api/pax/tip-adjust
        [Route("tip-adjust")]
        [HttpPost]
        public CommonResponse TipAdjust([FromBody] TransactionRequest request)
        {
            return _paymentRepository.TipAdjust(request);
        }

        // api-path: api/pax/void
        [Route("void")]
        [HttpPost]
        public CommonResponse Void([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Void(request);
        }

        // api-path: api/pax/refund
        [Route("refund")]
        [HttpPost]
        public CommonResponse Refund([FromBody] TransactionRequest request)
        {
            return _paymentRepository.Refund(request);
        }

        // api-path: api/pax/batch-close
        [Route("batch-close")]
        [HttpPost]
        public CommonResponse BatchClose([FromBody] TransactionRequest request)
        {
            return _paymentRepository.BatchClose(request);
        }

        // api-path: api/pax/cancel
        [Route("cancel")]
        [HttpPost]
        public CommonResponse CancelTransaction([FromBody] TransactionRequest request)
        {
            return _paymentRepository.CancelTrans(request);
        }
    }
}
