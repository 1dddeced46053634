/*
 * Builds a PosDailySummaryPara from optional query filters and passes it to the injected
 * IPosDailySummaryRepository: one action returns the daily summary and the other returns its
 * orders. Both actions map the same eight filters, and the orders action also adds paging. Omitted
 * filters keep their defaults: the nullable ones stay null, terminal is an empty string and status
 * is 0.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using ValdeTia.SQLServices;
using System;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/pos-daily-summary")]
    public class PosDailySummaryController : ApiController
    {
        private readonly IPosDailySummaryRepository _posDailySummaryRepository;

        public PosDailySummaryController(IPosDailySummaryRepository posDailySummaryRepository) {
            _posDailySummaryRepository = posDailySummaryRepository;
        }

        [Route]
        [HttpGet]
        public CommonResponse GetSummary([FromUri] int? staffId = null, 
            [FromUri] string terminal = "",
            [FromUri] DateTime? startTime = null,
            [FromUri] DateTime? endTime = null,
            [FromUri] int status = 0,
            [FromUri] int? orderType = null, 
            [FromUri] int? paymentType = null, 
            [FromUri] DateTime? date = null)
        {
            // The query value status is stored as OrderStatus, and every other name maps one to
            // one. Page and Limit are not assigned here.
            PosDailySummaryPara paraModel = new PosDailySummaryPara
            { 
                StaffID = staffId, 
                Terminal = terminal, 
                StartTime = startTime, 
                EndTime = endTime, 
                OrderType = orderType, 
                PaymentType = paymentType, 
                OrderStatus = status, 
                Date = date 
            };
            return _posDailySummaryRepository.GetDailySummary(paraModel);
        }

        [Route("orders")]
        [HttpGet]
        public CommonResponse GetSummaryOrders([FromUri] int? staffId = null,
            [FromUri] string terminal = "",
            [FromUri] DateTime? startTime = null,
            [FromUri] DateTime? endTime = null,
            [FromUri] int status = 0,
            [FromUri] int? orderType = null,
            [FromUri] int? paymentType = null,
            [FromUri] DateTime? date = null,
            [FromUri] int page = 0,
            [FromUri] int limit = 0
        )
        {
            // page and limit default to 0 and are copied unchanged. For example,
            // orders?page=1&limit=50 yields Page 1 and Limit 50, with every other filter at its
            // default.
            PosDailySummaryPara paraModel = new PosDailySummaryPara
            {
                StaffID = staffId,
                Terminal = terminal,
                StartTime = startTime,
                EndTime = endTime,
                OrderType = orderType,
                PaymentType = paymentType,
                OrderStatus = status,
                Date = date,
                Page = page,
                Limit = limit
            };
            return _posDailySummaryRepository.GetDailySummaryOrders(paraModel);
        }

    }
}
