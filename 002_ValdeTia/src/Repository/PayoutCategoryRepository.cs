/*
 * Reads and seeds payout categories. GetCategories returns the whole table read without tracking,
 * and InitCategories forwards a collection to the base InitData as an array.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository {
    public class PayoutCategoryRepository : EntityBaseRepository, IPayoutCategoryRepository {
        private readonly SolmerenDbContext _dbContext;
        /// <summary>
        /// Built in the constructor and reused. Each successful GetCategories call overwrites its
        /// Code and Data and returns this same object.
        /// </summary>
        private CommonResponse _response;

        public PayoutCategoryRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetCategories() {
            try {
                var list = _dbContext.TablePayoutCategory.AsNoTracking().ToList();
                _response.Code = 0;
                _response.Data = list;
                return _response;
            }
            catch (Exception ex) {
                return Error(ex);
            }
        }

        public void InitCategories(ICollection<PayoutCategory> categories) {
            InitData(_dbContext.TablePayoutCategory, categories.ToArray());
        }
    }
}
