/*
 * Reads void reasons from the database and seeds the void reason table, adding the reason with ID
 * -1 when the input lacks it.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class VoidReasonRepository : EntityBaseRepository, IVoidReasonRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;

        public VoidReasonRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetReasons(string branchId)
        {
            try
            {
                // This loads the whole table, and branchId does not filter the result. The same
                // response object is reused across calls, with Code 0 meaning success.
                var data = _dbContext.TableVoidReason.ToList();
                _response.Code = 0;
                _response.Data = data;
                return _response;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to fetch Void Reasons", ex);
                return Error(ex);
            }
        }

        public void InitVoidReasons(ICollection<VoidReason> reasons)
        {
            // When ID -1 is absent, "Order Combined" is added to the caller's own collection, so
            // the seeded data always contains it.
            if (reasons.FirstOrDefault(x => x.ID == -1) == null)
            {
                reasons.Add(new VoidReason(-1, "Order Combined"));
            }

            InitData(_dbContext.TableVoidReason, reasons.ToArray());
        }
    }
}
