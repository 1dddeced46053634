/*
 * Exposes card invoice endpoints under api/card-invoices, handing each request to the injected
 * invoice repository and returning its CommonResponse unchanged. Voiding is the one exception: it
 * checks the body first, returns 400 for a missing or incomplete VoidDTO, and otherwise wraps the
 * repository result in a 200 response.
 */
using System;
using System.Web.Http;
using ValdeTia.DTO;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/card-invoices")]
    public class CardInvoiceController : ApiController
    {
        private readonly ICardInvoiceRepository _cardInvoiceRepository;

        public CardInvoiceController(ICardInvoiceRepository cardInvoiceRepository)
        {
            _cardInvoiceRepository = cardInvoiceRepository;
        }

        [HttpGet]
        [Route("{id}")]
        public CommonResponse GetInvoice(string id)
        {
            var result = _cardInvoiceRepository.GetInvoiceCR(id);
            return result;
        }

        [HttpGet]
        [Route("dto")]
        public CommonResponse GetInvoices(DateTime date)
        {
            var result = _cardInvoiceRepository.GetInvoices(date);
            return result;
        }

        [HttpPost]
        [Route("")]
        public CommonResponse CreateInvoice([FromBody] CardInvoice invoice)
        {
            var result = _cardInvoiceRepository.CreateInvoice(invoice);
            return result;
        }

        [HttpDelete]
        [Route("{id}")]
        public IHttpActionResult VoidInvoice(String id, [FromBody] VoidDTO voidDto)
        {
            // A null body, or a VoidDTO whose VoidBy or VoidReason is blank, stops here, so the
            // repository is never asked to void without both values.
            if (voidDto == null || !voidDto.IsValid())
            {
                return BadRequest("Invalid DTO");
            }
            return Ok(_cardInvoiceRepository.VoidInvoice(id, voidDto.VoidReason, voidDto.VoidBy));
        }
    }
}
