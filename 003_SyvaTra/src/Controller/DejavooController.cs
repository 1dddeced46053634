/*
 * Exposes the Dejavoo terminal operations under api/dejavoo. Each POST action first writes a debug
 * log line tagged with the request's TerminalIP. It then forwards the bound TransactionRequest to
 * the injected DejavooRepository and returns that CommonResponse unchanged. The only state held is
 * the repository reference, so log lines from concurrent requests can be told apart only by the
 * terminal address they carry.
 */
using SyvaTra.Models;
using SyvaTra.Repository;
using System.Web.Http;

namespace SyvaTra.Controller
{
    [RoutePrefix("api/dejavoo")]
    public class DejavooController : ApiController
    {
        // Payment repository
        private readonly DejavooRepository _paymentRepository;

        // Constructor
        public DejavooController(DejavooRepository paymentRepository)
        {
            // This class has no parameterless constructor, so Web API can create it only through a
            // configured dependency resolver that supplies the repository.
            _paymentRepository = paymentRepository;
        }

        // api-path: api/dejavoo/pay
        [Route("pay")]
        [HttpPost]
        public CommonResponse Pay([FromBody] TransactionRequest request)
        {
            // Logs amount and tip separately as the client sent them, formatted with the server's
            // current culture. A body that binds to null throws here, before the repository is
            // reached.
            LoggingService.log.Debug("[" + request.TerminalIP + "] Payment requested: " + request.Amount.ToString() + " & " + request.Tip.ToString());
            return _paymentRepository.PayAsync(request, false);
        }

        // api-path: api/dejavoo/tip-adjust
        [Route("tip-adjust")]
        [HttpPost]
        public CommonResponse TipAdjust([FromBody] TransactionRequest request)
        {
            LoggingService.log.Debug("[" + request.TerminalIP + "] Tip Adjust requested: " + request.Tip.ToString());
            return _paymentRepository.TipAdjust(request);
        }

        // api-path: api/dejavoo/void
        [Route("void")]
        [HttpPost]
        public CommonResponse Void([FromBody] TransactionRequest request)
        {
            // Logs both identifiers of the transaction to be voided, so the log shows which
            // earlier sale the request targets.
            LoggingService.log.Debug("[" + request.TerminalIP + "] Void requested: " + request.ECRRefNum + " #" + request.TransactionNum);
            return _paymentRepository.Void(request);
        }

        // api-path: api/dejavoo/refund
        [Route("refund")]
        [HttpPost]
        public CommonResponse Refund([FromBody] TransactionRequest request)
        {
            LoggingService.log.Debug("[" + request.TerminalIP + "] Refund requested: " + request.Amount.ToString());
            return _paymentRepository.Refund(request);
        }

        // api-path: api/dejavoo/batch-close
        [Route("batch-close")]
        [HttpPost]
        public CommonResponse BatchClose([FromBody] TransactionRequest request)
        {
            LoggingService.log.Debug("[" + request.TerminalIP + "] Bratch requested");
            return _paymentRepository.BatchClose(request);
        }

        // api-path: api/dejavoo/cancel
        [Route("cancel")]
        [HttpPost]
        public CommonResponse CancelTransaction([FromBody] TransactionRequest request)
        {
            // Cancel carries no amount or reference, so only the terminal address is logged.
            LoggingService.log.Debug("[" + request.TerminalIP + "] Cancel requested");
            return _paymentRepository.CancelTrans(request);
        }
    }
}
