/*
 * Exposes payout records under api/payout and forwards each call to the injected
 * IPayoutRepository, returning its CommonResponse unchanged. Payouts are listed by a required date
 * query value and addressed by integer id. Create and update both take the whole Payout in the
 * body; update uses PUT on the bare prefix, so nothing in the URL names the payout being changed.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/payout")]
    public class PayoutsController : ApiController
    {
        private readonly IPayoutRepository _payoutRepository;
        public PayoutsController(IPayoutRepository payoutRepository)
        {
            _payoutRepository = payoutRepository;
        }

        [Route]
        [HttpGet]
        public CommonResponse GetPayouts([FromUri]DateTime date)
        {
            return _payoutRepository.GetPayouts(date);
        }

        [Route("{id}")]
        [HttpGet]
        public CommonResponse GetPayout(int id)
        {
            return _payoutRepository.GetPayout(id);
        }

        [Route]
        [HttpPost]
        public CommonResponse CreatePayout([FromBody] Payout payout)
        {
            return _payoutRepository.CreatePayout(payout);
        }

        [Route]
        [HttpPut]
        public CommonResponse UpdatePayout([FromBody] Payout payout)
        {
            return _payoutRepository.UpdatePayout(payout);
        }

        /// <summary>
        /// Deleting also requires a staffID query value, for example DELETE api/payout/5?staffID=3,
        /// which is forwarded with the id.
        /// </summary>
        [Route("{id}")]
        [HttpDelete]
        public CommonResponse DeletePayout(int id, [FromUri] int staffID)
        {
            return _payoutRepository.DeletePayout(id, staffID);
        }
    }
}
