/*
 * Exposes payment calls under api/payment and forwards each one to the injected
 * IPaymentRepository, returning its CommonResponse unchanged; neither action reads a pos_id
 * header.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/payment")]
    public class PaymentController : ApiController
    {
        private readonly IPaymentRepository _paymentRepository;
        public PaymentController(IPaymentRepository paymentRepository) {
            _paymentRepository = paymentRepository;
        }

        [Route]
        [HttpPost]
        public CommonResponse MakePayment([FromBody] MapperInvoice_PaymentType mipt)
        {
            return _paymentRepository.MakePayment(mipt);
        }

        /// <summary>
        /// Removal is a GET that takes invoiceID and mapperID from the query string, for example
        /// remove?invoiceID=I1&amp;mapperID=M1.
        /// </summary>
        [Route("remove")]
        [HttpGet]
        public CommonResponse RemovePayment([FromUri] string invoiceID, [FromUri] string mapperID)
        {
            return _paymentRepository.RemovePayment(invoiceID, mapperID);
        }
    }
}
