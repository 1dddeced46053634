/*
 * Exposes staff lookup and shift tracking under api/staffs using two injected repositories:
 * IStaffRepository looks up a staff member by the pos_pin path value, and IAttendanceRepository
 * reads the current shift and records clock-in and clock-out. Every action returns the
 * repository's CommonResponse unchanged, and none reads a pos_id header.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System.Web.Http;

namespace ValdeTia.Controllers
{
    [RoutePrefix("api/staffs")]
    public class StaffController : ApiController
    {
        private readonly IStaffRepository _staffRepository;
        private readonly IAttendanceRepository _attendanceRepository;

        public StaffController(IStaffRepository staffRepository, IAttendanceRepository attendanceRepository)
        {
            _staffRepository = staffRepository;
            _attendanceRepository = attendanceRepository;
        }


        [Route("{pos_pin}")]
        [HttpGet]
        public CommonResponse GetStaff([FromUri] string pos_pin)
        {
            return _staffRepository.GetStaff(pos_pin);
        }


        [Route("shift/{staff_id}")]
        [HttpGet]
        public CommonResponse GetEmployeeShift([FromUri] int staff_id)
        {
            return _attendanceRepository.GetEmployeeCurrentShift(staff_id);
        }


        /// <summary>
        /// Because the body is bound as an int, it must be a bare JSON number such as 12.
        /// </summary>
        [Route("shift/in")]
        [HttpPost]
        public CommonResponse ClockIn([FromBody] int staff_id)
        {
            return _attendanceRepository.ClockIn(staff_id);
        }

        /// <summary>
        /// This action has the same name as the one above but a different route and body type; it
        /// forwards StaffID and Flag to ClockOut.
        /// </summary>
        [Route("shift/out")]
        [HttpPost]
        public CommonResponse ClockIn([FromBody] ClockInOutPara para)
        {
            return _attendanceRepository.ClockOut(para.StaffID, para.Flag);
        }


    }

    /// <summary>
    /// Body model for shift/out. Both values are passed to ClockOut without any check here.
    /// </summary>
    public class ClockInOutPara 
    {
        public int StaffID { get; set; }
        public int Flag { get; set; }
    }
}
