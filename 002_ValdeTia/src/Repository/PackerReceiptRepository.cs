/*
 * Reads and seeds packer receipt rows through the base repository. GetReceipt loads the whole
 * table into a success response and logs and returns an error response on failure, and InitReceipt
 * forwards a collection to InitData as an array.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository {
    public class PackerReceiptRepository : EntityBaseRepository, IPackerReceiptRepository {
        private readonly SolmerenDbContext _dbContext;
        
        public PackerReceiptRepository(SolmerenDbContext dbContext) : base(dbContext) {
            this._dbContext = dbContext;
        }

        public CommonResponse GetReceipt() {
            try {
                // Loads every receipt with no filter, so an empty table gives an empty list.
                var list = _dbContext.TablePackerReceipt.ToList();
                return Success(list);
            }
            catch (Exception ex) {
                ApiService._log.Error("Failed to fetch Sales Receipt", ex);
                return Error(ex);
            }
        }
        public void InitReceipt(ICollection<PackerReceipt> receipt) {
            InitData(_dbContext.TablePackerReceipt, receipt.ToArray());
        }
    }
}
