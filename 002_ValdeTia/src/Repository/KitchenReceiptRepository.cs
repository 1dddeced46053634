/*
 * Reads and seeds kitchen receipt records in the TableKitchenReceipt set of the shared database
 * context. GetReceipt loads the whole set and wraps it with the base Success helper, logging any
 * exception before passing it to Error. InitReceipt copies a caller's collection to an array and
 * hands it, with the same set, to the base InitData.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    public class KitchenReceiptRepository : EntityBaseRepository, IKitchenReceiptRepository
    {
        private readonly SolmerenDbContext _dbContext;
        private CommonResponse _response;
        public KitchenReceiptRepository(SolmerenDbContext dbContext)
           : base(dbContext)
        {
            _dbContext = dbContext;
            _response = new CommonResponse();
        }

        public CommonResponse GetReceipt()
        {
          
            try
            {
                
                // ToList runs the query inside the try, so database failures reach the catch
                // below.
                var receipt = _dbContext.TableKitchenReceipt.ToList();
                

                return Success(receipt, "");
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to fetch Kitchen Format", ex);
                return Error(ex);
            }
        }

        public void InitReceipt(ICollection<KitchenReceipt> receipt)
        {
            InitData(_dbContext.TableKitchenReceipt, receipt.ToArray());
           
        }
    }
}
