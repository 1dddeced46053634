/*
 * Accepts a card order posted to api/card-orders, passes it to the injected order repository and
 * returns that CommonResponse as is; nothing is validated here, so a null or malformed body goes
 * straight to the repository.
 */
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/card-orders")]
    public class CardOrderController : ApiController
    {
        private readonly ICardOrderRepository _cardOrderRepository;

        public CardOrderController(ICardOrderRepository cardOrderRepository)
        {
            _cardOrderRepository = cardOrderRepository;
        }

        [HttpPost]
        [Route("")]
        public CommonResponse CreateOrder([FromBody] CardOrder order)
        {
            var result = _cardOrderRepository.CreateOrder(order);
            return result;
        }
    }
}
