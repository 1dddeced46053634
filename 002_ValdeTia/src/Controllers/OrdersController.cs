/*
 * Exposes order operations under api/orders and forwards each one to the injected
 * IOrderRepository. Most actions store DateTime.Now in DURATION before the repository call and
 * afterwards log the elapsed milliseconds, usually with the order id, through
 * ApiService._log.Debug. The print counter and the two schedule actions are not timed. Actions
 * that change orders require the pos_id header: when it is present they wrap the result in Ok
 * (HTTP 200); when it is missing they log a 400 line and return BadRequest("BAD POS_ID") without
 * calling the repository. Read actions return the repository's CommonResponse directly.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    /// <summary>
    /// Derives from _ApiControllerBase, which supplies the DURATION member written by the timed
    /// actions.
    /// </summary>
    [RoutePrefix("api/orders")]
    public class OrdersController : _ApiControllerBase
    {
        private readonly IOrderRepository _ordersRepository;
        public OrdersController(IOrderRepository ordersRepository)
        {
            this._ordersRepository = ordersRepository;
        }

        [Route]
        [HttpPost]
        public CommonResponse CreateOrder([FromBody] Order order)
        {
            // DURATION is written just before the repository call, so the logged figure covers
            // that call and not model binding. For example, a call that takes 40ms logs
            // "CreateOrder - (40ms) - " followed by the order id.
            DURATION = DateTime.Now;
            var res = _ordersRepository.CreateOrder(order);
            // order?.ID keeps the log line from throwing when the body could not be bound and
            // order is null; the repository has already received that null.
            ApiService._log.Debug(string.Format("CreateOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, order?.ID));
            return res;
        }

        /// <summary>
        /// Web API attribute routing ranks literal segments above parameters, so GET
        /// api/orders/noinvoice and api/orders/online reach their own actions rather than this {id}
        /// route.
        /// </summary>
        [Route("{id}")]
        [HttpGet]
        public CommonResponse GetOrder(string id) {

            DURATION = DateTime.Now;
            var res = _ordersRepository.GetOrder(id);
            ApiService._log.Debug(string.Format("GetOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
            return res;
        }

        /// <summary>
        /// Same timing and logging as GetOrder, but reached through the payment/ prefix and served
        /// by GetOrderWithPayment.
        /// </summary>
        [Route("payment/{id}")]
        [HttpGet]
        public CommonResponse GetOrderWithPayment(string id)
        {
            DURATION = DateTime.Now;
            var res = _ordersRepository.GetOrderWithPayment(id);
            ApiService._log.Debug(string.Format("GetOrderWithPayment - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
            return res;
        }

        [Route("noinvoice")]
        [HttpGet]
        public CommonResponse GetNoInvoiceOrders() {
            DURATION = DateTime.Now;
            var res = _ordersRepository.GetNoInvoiceOrders();
            ApiService._log.Debug(string.Format("GetNoInvoiceOrders - ({0}ms)", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
            return res;
        }

        /// <summary>
        /// An omitted orderNum arrives as null but an omitted onlineOrderStatus arrives as an empty
        /// string; both are forwarded as they are.
        /// </summary>
        [Route("online")]
        [HttpGet]
        public CommonResponse GetOnlineOrders([FromUri] string orderNum = null, 
            [FromUri] string onlineOrderStatus = "") {
            DURATION = DateTime.Now;
            var res = _ordersRepository.GetOnlineOrders(orderNum, onlineOrderStatus);
            ApiService._log.Debug(string.Format("GetOnlineOrders - ({0}ms)", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
            return res;
        }

        [Route("online/{id}")]
        [HttpGet]
        public CommonResponse GetOnlineOrder([FromUri] string id = null) {
            DURATION = DateTime.Now;
            var res = _ordersRepository.GetOnlineOrder(id);
            ApiService._log.Debug(string.Format("GetOnlineOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
            return res;
        }

        /// <summary>
        /// Every filter is an optional query value. Omitted ones arrive as empty strings, null, 0
        /// or false and are passed positionally to GetOrders in declaration order, so a new filter
        /// must be added in the same position in both lists. For example,
        /// ?phone=123&amp;page=2&amp;limit=20 sends phone "123", page 2 and limit 20, with defaults
        /// for the rest.
        /// </summary>
        [Route]
        [HttpGet]
        public CommonResponse GetOrders([FromUri] string customer_id = "",
            [FromUri] string phone = "",
            [FromUri] DateTime? start_date = null,
            [FromUri] DateTime? end_date = null, 
            [FromUri] int order_type = 0, 
            [FromUri] int order_status = 0, 
            [FromUri] int staff_id = 0, 
            [FromUri] bool is_desc = false, 
            [FromUri] int order_by = 0,
            [FromUri] int page = 0,
            [FromUri] int limit = 0,
            [FromUri] string seq_num = null,
            [FromUri] bool online_order_only = false)
        {
            DURATION = DateTime.Now;
            var res = _ordersRepository.GetOrders(customer_id, phone, start_date, end_date, order_type,
                order_status, staff_id, is_desc, order_by, page, limit, seq_num, online_order_only);
            ApiService._log.Debug(string.Format("GetOrders - ({0}ms)", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
            return res;
        }

        /// <summary>
        /// Reopen has no body; the POS id and the route id are its only inputs.
        /// </summary>
        [Route("{id}/reopen")]
        [HttpPut]
        public IHttpActionResult ReopenOrder(string id)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            // TryGetValues returns false when the header is absent. When it is present, only the
            // first value is used, and calling ToString on that string yields the same text.
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                var result = _ordersRepository.ReopenOrder(values.First().ToString(), id);
                ApiService._log.Debug(string.Format("ReopenOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("ReopenOrder - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                // Unlike the invoice actions, a missing header here produces HTTP 400 with the
                // text BAD POS_ID instead of a CommonResponse.
                return BadRequest("BAD POS_ID");
            }
        }

        [Route("{id}")]
        [HttpPut]
        public IHttpActionResult UpdateOrder(string id, [FromBody] Order order)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                var result = _ordersRepository.UpdateOrder(values.First().ToString(), id, order, true);
                ApiService._log.Debug(string.Format("UpdateOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else {
                ApiService._log.Debug(string.Format("UpdateOrder - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }

        /// <summary>
        /// order_list is a literal segment, so PUT api/orders/order_list reaches this action rather
        /// than UpdateOrder with an id of "order_list".
        /// </summary>
        [Route("order_list")]
        [HttpPut]
        public IHttpActionResult UpdateOrders([FromBody] ICollection<Order> orders)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                var result = _ordersRepository.UpdateOrders(values.First().ToString(), orders);
                // The log line joins every order id with commas, for example "A1, A2, A3" for
                // three orders, and is written after the repository call.
                ApiService._log.Debug(string.Format("UpdateOrders - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, string.Join(", ", orders.Select(x => x.ID).ToArray())));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("UpdateOrders - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }

        /// <summary>
        /// Voiding takes both the route id and an Order body; both are forwarded after the POS id.
        /// </summary>
        [Route("{id}/void")]
        [HttpPut]
        public IHttpActionResult VoidOrder(string id, [FromBody] Order order)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                var result = _ordersRepository.VoidOrder(values.First().ToString(), id, order);
                ApiService._log.Debug(string.Format("VoidOrder - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("VoidOrder - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }

        /// <summary>
        /// Unlike the other write actions here, this one is not timed or logged and needs no
        /// pos_id.
        /// </summary>
        [Route("print/{id}")]
        [HttpPatch]
        public CommonResponse IncrementOrderPrint(string id)
        {
            return _ordersRepository.IncrementOrderPrint(id);
        }

        /// <summary>
        /// Because the body is bound as a decimal, it must be a bare JSON number such as 2.50, not
        /// an object.
        /// </summary>
        [Route("update-tips/{id}")]
        [HttpPatch]
        public IHttpActionResult UpdateTips(string id, [FromBody] decimal tips)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                var result = _ordersRepository.UpdateOrderTips(values.First().ToString(), id, tips);
                ApiService._log.Debug(string.Format("UpdateTips - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("UpdateTips - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }

        [Route("online-status/{id}")]
        [HttpPost]
        public IHttpActionResult UpdateOnlineOrderStatus(string id, [FromBody]OnlineOrderStatusUpdate update) {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                // The argument order differs from the other actions: the route id comes first and
                // the POS id second.
                var result = _ordersRepository.UpdateOnlineOrderStatus(id, values.First().ToString(), update);
                ApiService._log.Debug(string.Format("UpdateOnlineOrderStatus - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("UpdateOnlineOrderStatus - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }

        /// <summary>
        /// Logs only that the request arrived; there is no timing and no pos_id check, and the
        /// repository result is returned as is.
        /// </summary>
        [Route("schedule-send")]
        [HttpPost]
        public CommonResponse ScheduleOrderSend([FromBody]ScheduledOrder scheduled)
        {
            ApiService._log.Debug("ScheduleOrderSend Requested");
            return _ordersRepository.ScheduleOrderSend(scheduled);
        }

        /// <summary>
        /// PUT api/orders/update-schedule-send passes the replacement ScheduledOrder body to
        /// UpdateOrderSend.
        /// </summary>
        [Route("update-schedule-send")]
        [HttpPut]
        public CommonResponse UpdateScheduleOnlineOrderSend([FromBody] ScheduledOrder newScheduled) {
            ApiService._log.Debug("UpdateScheduleOnlineOrderSend Requested");
            return _ordersRepository.UpdateOrderSend(newScheduled);
        }

        [Route("combine/{id}")]
        [HttpPatch]
        public IHttpActionResult CombineOrders(string id, [FromBody] CombineOrderPara orders)
        {
            DURATION = DateTime.Now;
            IEnumerable<string> values;
            if (this.Request.Headers.TryGetValues("pos_id", out values))
            {
                // The CombineOrderPara body supplies CombineBy and OrderIDs; the route id is
                // passed between them, after the POS id.
                var result = _ordersRepository.CombineOrders(values.First().ToString(), orders.CombineBy, id, orders.OrderIDs);
                ApiService._log.Debug(string.Format("CombineOrders - ({0}ms) - {1}", DateTime.Now.Subtract(DURATION).TotalMilliseconds, id));
                return Ok(result);
            }
            else
            {
                ApiService._log.Debug(string.Format("CombineOrders - ({0}ms) - 400 BAD REQUEST", DateTime.Now.Subtract(DURATION).TotalMilliseconds));
                return BadRequest("BAD POS_ID");
            }
        }
    }
}
