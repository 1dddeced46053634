/*
 * Exposes floor plans and table seating under api/floor-section, spreading the work over three
 * injected repositories: floor sections, table types, and individual tables with their orders.
 * Each action forwards route or body values and returns the repository's CommonResponse unchanged.
 * Floors are listed, read and updated by id, while table actions seat, reseat, check and clear
 * orders.
 */
using System.Web.Http;
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Repository;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/floor-section")]
    public class FloorSectionController:ApiController
    {
        private readonly IFloorSectionRepository _floorSectionRepository;
        private readonly IFloorSectionTableTypeRepository _floorSectionTableTypeRepository;
        private readonly IFloorSectionTableRepository _floorSectionTableRepository;


        public FloorSectionController(IFloorSectionRepository floorSectionRepository, IFloorSectionTableTypeRepository floorSectionTableTypeRepository, IFloorSectionTableRepository floorSectionTableRepository)
        {
            _floorSectionRepository = floorSectionRepository;
            _floorSectionTableTypeRepository = floorSectionTableTypeRepository;
            _floorSectionTableRepository = floorSectionTableRepository;
        }
        [HttpGet]
        [Route("")]
        public CommonResponse GetFloors()
        {
            var result = _floorSectionRepository.GetFloors();
            return result;
        }
        [HttpGet]
        [Route("tables")]
        public CommonResponse GetTables()
        {
            var result = _floorSectionRepository.GetTables();
            return result;
        }

        /// <summary>
        /// tables and table-type are literal segments, and Web API attribute routing ranks literal
        /// segments above the {id} parameter, so those paths are never read as floor ids.
        /// </summary>
        [HttpGet]
        [Route("{id}")]
        public CommonResponse GetFloor(string id)
        {
            var result = _floorSectionRepository.GetFloor(id);
            return result;
        }
        [HttpPut]
        [Route("{id}")]
        public CommonResponse UpdateFloor(string id, [FromBody] FloorSection obj)
        {
            var result = _floorSectionRepository.UpdateFloor(id, obj);
            return result;
        }





        [HttpGet]
        [Route("table-type")]
        public CommonResponse GetTableTypes()
        {
            var result = _floorSectionTableTypeRepository.GetTableTypes();
            return result;
        }



        [HttpGet]
        [Route("table/{tableId}")]
        public CommonResponse GetTable(string tableId)
        {
            var result = _floorSectionTableRepository.GetTable(tableId);
            return result;
        }
        [HttpPatch]
        [Route("order/{orderId}/reseat/{tableId}")]
        public CommonResponse ReseatTable(string orderId, string tableId)
        {

            // The repository takes tableId first, the reverse of the order in the route, so the
            // arguments are passed in that order.
            var result = _floorSectionTableRepository.ReseatTable(tableId, orderId);
            return result;
        }

        [HttpPost]
        [Route("table/seat")]
        public CommonResponse SeatTable([FromBody] OrderAndFloorMapper mapper)
        {
            // The posted OrderAndFloorMapper carries both the order and its table mapping, which
            // are unpacked here into the two repository arguments.
            var result = _floorSectionTableRepository.SeatTable(mapper.Order, mapper.Mapper);
            return result;
        }
        [HttpPatch]
        [Route("order/check/{order}")]
        public CommonResponse CheckOrder(string order)
        {
            var result = _floorSectionTableRepository.CheckOrder(order);
            return result;
        }

        [HttpPatch]
        [Route("table/order/clear/{orderId}")]
        public CommonResponse ClearOrder(string orderId) 
        {
            // ClearOrder works from an order id, while ClearTable below works from a table id;
            // both go through the table repository.
            return _floorSectionTableRepository.ClearOrder(orderId);
        } 

        [HttpPatch]
        [Route("table/clear/{tableID}")]
        public CommonResponse ClearTable(string tableID) 
        {
            var result = _floorSectionTableRepository.ClearTable(tableID);
            return result;
        }
    }
}
