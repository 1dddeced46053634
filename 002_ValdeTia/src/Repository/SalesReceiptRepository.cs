/*
 * Reads every sales receipt and seeds receipts through the base InitData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
  public class SalesReceiptRepository : EntityBaseRepository, ISalesReceiptRepository
  {
    private readonly SolmerenDbContext _dbContext;

    public SalesReceiptRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      this._dbContext = dbContext;
    }
    /// <summary>
    /// The query has no filter, and the context keeps tracking the rows. A failure is logged
    /// through ApiService._log and then wrapped by Error, whereas PrinterRepository only wraps it.
    /// </summary>
    public CommonResponse GetReceipt()
    {
      try
      {
        var result = _dbContext.TableSalesReceipt.ToList();
        return Success(result);
      }
      catch (Exception e)
      {
        ApiService._log.Error("Failed to fetch Sales Receipt", e);
        return Error(e);
      }
    }

    public void InitReceipt(ICollection<SalesReceipt>receipt)
    {
      InitData(_dbContext.TableSalesReceipt, receipt.ToArray());
    }

  }
}
