/*
 * Holds an injected ISelfOrderRepository under the api/self-order route prefix and declares no
 * action methods.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/self-order")]
    public class SelfOrderController : ApiController
    {
        private readonly ISelfOrderRepository _selfOrderRepository;
        public SelfOrderController(ISelfOrderRepository selfOrderRepository) {
            _selfOrderRepository = selfOrderRepository;
        }

    }
}
