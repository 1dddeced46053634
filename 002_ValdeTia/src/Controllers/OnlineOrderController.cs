/*
 * Receives online orders under api/online-order and hands each new order to OnlineOrderService
 * together with this controller instance. The controller also holds repositories for menu items,
 * modifiers, variants, taxes, orders and branches. Its private helpers turn those repositories'
 * CommonResponse results into plain lists and fall back to an empty list when a call is not
 * successful.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using ValdeTia.Online.Models.OnlineOrder;
using System.Linq;
using System.Web.Http;
using System.Collections.Generic;
using Swashbuckle.Swagger.Annotations;
using System.Net;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/online-order")]
    public class OnlineOrderController : ApiController
    {
        readonly OnlineOrderService _OnlineOrderService;
        readonly IOnlineOrderRepository _OnlineOrderRepository;
        readonly IMenuItemRepository _MenuItemRepository;
        readonly IModifierGroupRepository _ModifierGroupRepository;
        readonly IVariantGroupRepository _VariantGroupRepository;
        readonly ITaxRepository _TaxRepository;
        readonly IOrderRepository _OrderRepository;
        readonly IBranchRepository _BranchRepository;

        public OnlineOrderController(
            OnlineOrderService onlineOrderService,
            IOnlineOrderRepository onlineOrderRepository,
            IMenuItemRepository menuItemRepository,
            IModifierGroupRepository modifierGroupRepository,
            IVariantGroupRepository variantGroupRepository,
            ITaxRepository taxRepository,
            IOrderRepository orderRepository,
            IBranchRepository branchRepository)
        {
            _OnlineOrderService = onlineOrderService;
            _OnlineOrderRepository = onlineOrderRepository;
            _MenuItemRepository = menuItemRepository;
            _ModifierGroupRepository = modifierGroupRepository;
            _VariantGroupRepository = variantGroupRepository;
            _TaxRepository = taxRepository;
            _OrderRepository = orderRepository;
            _BranchRepository = branchRepository;
        }

        /// <summary>
        /// Callback from Online Service
        /// </summary>
        /// <param name="message"></param>
        [HttpPost]
        [Route("callback")]
        [SwaggerResponse(HttpStatusCode.OK, null, typeof(OnlineOrderMessage))]
        [SwaggerResponse(HttpStatusCode.BadRequest, null, typeof(string))]
        public void OnlineReply([FromBody] OnlineOrderMessage message)
        {
        }

        /// <summary>
        /// Create New Online Order(current Company && APP ?)
        /// </summary>
        /// <param name="onlineOrder"></param>
        [HttpPost]
        [Route("new")]
        public void OnlineOrder([FromBody] OnlineOrder onlineOrder)
        {
            // The controller itself is passed along with the order. Since the action returns void,
            // the client gets an empty success response unless the service throws.
            _OnlineOrderService.NewOrderIncoming(this, onlineOrder);
        }

        private List<MenuItem> GetMenuItems()
        {
            var menuItemList = new List<MenuItem>();
            var result = _MenuItemRepository.GetItemsOnly(null);
            // On success, Data is cast with as, so data of any other type makes this return null
            // instead of the empty fallback list.
            return (result.IsSuccessful()) ? (result.Data as List<MenuItem>) : menuItemList;
        }

        private List<ModifierItem> GetModifiers()
        {
            var modifierList = new List<ModifierItem>();
            var result = _ModifierGroupRepository.GetGroupsWithItem(null);
            if (result.IsSuccessful())
            {
                // SelectMany flattens every group's items into a single list, so the grouping is
                // dropped and only the items remain.
                return (result.Data as List<ModifierGroup>).SelectMany(o => o.ModifierItems).ToList();
            }

            return modifierList;
        }
        private List<Variant> GetVariants()
        {
            var variantList = new List<Variant>();
            var result = _VariantGroupRepository.GetGroupsWithItem(null);
            if (result.IsSuccessful())
            {
                // Variants are flattened the same way, from each group's VariantList.
                return (result.Data as List<VariantGroup>).SelectMany(o => o.VariantList).ToList();
            }

            return variantList;
        }
        private List<Tax> GetTaxes()
        {
            var taxList = new List<Tax>();
            var result = _TaxRepository.GetTaxes();
            // ToList copies the cast list into a new one, so callers can change the result without
            // touching the repository's Data.
            return result.IsSuccessful() ? (result.Data as List<Tax>).ToList() : taxList;
        }

        private Branch GetThisBranch()
        {
            // Unlike the other helpers, this returns the repository's result directly, with no
            // success check and no fallback.
            return _BranchRepository.GetThisBranch();
        }

    }
}
