/*
 * Exposes invoice operations under api/invoices and passes each one to the injected
 * IInvoiceRepository, returning the repository's CommonResponse unchanged. Every action that
 * changes an invoice or its payments first reads the pos_id request header and passes it to the
 * repository as the first argument. If that header is absent, the action returns Code -1 with
 * INVALID_PARAMETER and does not call the repository. Listing invoices and incrementing the print
 * count need no header.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Linq;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/invoices")]
    public class InvoicesController : ApiController
    {
        /// <summary>
        /// Set once by the constructor and the controller's only state, so each request's result
        /// depends only on its headers, route values and body.
        /// </summary>
        private readonly IInvoiceRepository _invoiceRepository;
        public InvoicesController(IInvoiceRepository invoiceRepository)
        {
            this._invoiceRepository = invoiceRepository;
        }

        [Route]
        [HttpPost]
        public CommonResponse CreateInvoice([FromBody] OrderInvoice oi)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                // If the request carries several pos_id values, First() keeps only the first one
                // and the rest are ignored.
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.CreateInvoice(posId, oi, false);
            }
            else
            {
                // The failure is reported only in the body: Web API still sends HTTP 200 for a
                // returned object, so callers must inspect Code rather than the status.
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }

        /// <summary>
        /// GET on the bare prefix, with the order id read from the query string, for example
        /// api/invoices?order_id=A1; no pos_id header is required.
        /// </summary>
        [Route]
        [HttpGet]
        public CommonResponse GetInvoices([FromUri] string order_id)
        {
            return _invoiceRepository.GetInvoices(order_id);
        }

        /// <summary>
        /// Obsolete only produces a compiler warning for C# callers; PUT api/invoices/{id} is still
        /// routed here and still requires pos_id.
        /// </summary>
        [Route("{id}")]
        [HttpPut]
        [System.Obsolete]
        public CommonResponse UpdateInvoice(string id, [FromBody] Invoice invoice)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.UpdateInvoice(posId, id, invoice);
            }
            else
            {
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }

        /// <summary>
        /// PUT api/invoices/{id}/close-deposit-invoice forwards the POS id, the route id and the
        /// Invoice body, in that order.
        /// </summary>
        [Route("{id}/close-deposit-invoice")]
        [HttpPut]
        public CommonResponse CloseDepositInvoice(string id, [FromBody] Invoice invoice)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.CloseDepositInvoice(posId, id, invoice);
            }
            else
            {
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }

        /// <summary>
        /// The single route segment is bound as order_id, so DELETE api/invoices/{x} passes x to
        /// VoidInvoice as an order id.
        /// </summary>
        [Route("{order_id}")]
        [HttpDelete]
        public CommonResponse VoidInvoice(string order_id)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.VoidInvoice(posId, order_id);
            }
            else
            {
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }
        /// <summary>
        /// PATCH api/invoices/print/{id} has no body and no header check; the repository alone
        /// determines the new count.
        /// </summary>
        [Route("print/{id}")]
        [HttpPatch]
        public CommonResponse IncrementInvoicePrint(string id)
        {
            return _invoiceRepository.IncrementInvoicePrint(id);
        }
        /// <summary>
        /// Add and update share the MapperInvoice_PaymentType body and the pos_id check; only the
        /// HTTP verb, the route and the repository method differ.
        /// </summary>
        [Route("add-payment/{id}")]
        [HttpPost]
        public CommonResponse AddPayment(string id, [FromBody] MapperInvoice_PaymentType paymentMapper)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.AddPayment(posId, id, paymentMapper);
            }
            else
            {
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }

        [Route("update-payment/{id}")]
        [HttpPatch]
        public CommonResponse UpdatePayment(string id, [FromBody] MapperInvoice_PaymentType paymentMapper)
        {
            if (this.Request.Headers.Contains("pos_id"))
            {
                var posId = this.Request.Headers.GetValues("pos_id").First();
                return _invoiceRepository.UpdatePayment(posId, id, paymentMapper);
            }
            else
            {
                return new CommonResponse { Code = -1, Message = CommonResponse.INVALID_PARAMETER };
            }
        }
    }
}
