/*
 * Reads and seeds the company-to-order-type mapping table. GetOrderTypes returns every row, read
 * without change tracking, inside a CommonResponse, and InitOrderTypes passes a collection to the
 * base class InitData as an array.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository {
    public class OrderTypeRepository : EntityBaseRepository, IOrderTypeRepository {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// Created once per repository. Each successful GetOrderTypes call writes Code 0 and the
        /// row list into this same instance, while failures go through Error instead.
        /// </summary>
        private CommonResponse _response;

        public OrderTypeRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetOrderTypes() {
            try {
                var list = _dbContext.TableMapperCompany_OrderType.AsNoTracking().ToList();
                _response.Code = 0;
                _response.Data = list;
                return _response;
            }
            catch (Exception ex) {
                ApiService._log.Error("Failed to fetch Order Types", ex);
                return Error(ex);
            }
        }
        public void InitOrderTypes(ICollection<MapperCompany_OrderType> orderTypes) {
            InitData(_dbContext.TableMapperCompany_OrderType, orderTypes.ToArray());
        }
    }
}
