/*
 * Reads and seeds the printer setting for a branch, wrapping results with the base Success and
 * Error helpers.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
  public class PrinterSettingRepository : EntityBaseRepository, IPrinterSettingRepository
  {
    private readonly SolmerenDbContext _dbContext;

    public PrinterSettingRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      this._dbContext = dbContext;
    }
    /// <summary>
    /// When no row matches the branch, null is passed to Success rather than an error. Two rows for
    /// the branch make SingleOrDefault throw, which becomes Error(e).
    /// </summary>
    public CommonResponse GetSetting(string branchId)
    {
      try
      {
        var result = _dbContext
          .TablePrinterSetting
          .SingleOrDefault(o => o.BranchID == branchId);
        
        return Success(result);
      }
      catch (Exception e)
      {
        return Error(e);
      }
    }

    public void InitSetting(PrinterSetting setting)
    {
      InitData(_dbContext.TablePrinterSetting, new[] { setting });
    }

  }
}
