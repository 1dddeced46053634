/*
 * Resolves staff for point-of-sale login and lists all staff ordered by first name. GetStaff loads
 * the staff behind a PIN with permissions, staff types and payment permissions. Staff flagged as
 * needing clock-in must also have an open attendance row. InitStaffs clears each permission's
 * staff type before handing the staff to InitData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Driver;
using Newtonsoft.Json;
using Attendance = ValdeTia.Models.Attendance;
using Microsoft.EntityFrameworkCore;
using Staff = ValdeTia.Models.Staff;

namespace ValdeTia.Repository
{
    public class StaffRepository : EntityBaseRepository,IStaffRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;
        

        public StaffRepository(SolmerenDbContext dbContext):base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();

        }


        public CommonResponse GetStaffs()
        {
            try
            {
                var staffs  = _dbContext
                    .TableStaff
                    .OrderBy(s=>s.FirstName)
                    .AsNoTracking()
                    .ToList();
                _response.Code = 0;
                _response.Data = staffs;

                return _response;
            }
            catch(Exception e)
            {
                ApiService._log.Error("Failed to fetch Staffs",e);
                return Error(e);
            }
        }

        public CommonResponse GetStaff(string pin)
        {
            try
            {
                // PosPin must be unique: two matching staff make SingleOrDefault throw, which is
                // logged and returned through Error.
                var staff = _dbContext.TableStaff
                    .Include(o=>o.PermissionsList)
                    .ThenInclude(p=>p.StaffType)
                    .ThenInclude(x=>x.PaymentPermissions)
                    .SingleOrDefault(o => o.PosPin == pin);
                if (staff == null)
                {
                    // An unknown PIN is still a success response, with null data and the
                    // staff_not_exist message.
                    return Success(null,"staff_not_exist");
                }

                if (staff.IsNeedClockIn)
                {
                    // An open attendance has no End; two open rows for one staff also throw and
                    // end in Error.
                    var attendance= _dbContext.TableAttendance.SingleOrDefault(o => o.StaffID == staff.ID && o.End == null);
                    if (attendance == null)
                    {
                        return Alert(null, "not_clock_in");
                    }
                }
                return Success(staff,"");
                
            }
            catch(Exception e)
            {
                ApiService._log.Error("Failed to fetch Staff",e);
                return Error(e);
            }
        }

        public void InitStaffs(ICollection<Staff> staffs)
        {
            foreach (var staff in staffs)
            {
                // Every staff needs a non-null PermissionsList, or this loop throws.
                foreach (var ps in staff.PermissionsList)
                {
                    // The StaffType objects are cleared so that InitData does not get them with
                    // each staff; StaffTypeRepository.InitStaffTypes fills that table.
                    ps.StaffType = null;
                }
            }
            InitData(_dbContext.TableStaff, staffs.ToArray());
        }
        
    }
}
