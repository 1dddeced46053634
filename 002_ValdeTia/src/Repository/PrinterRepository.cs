/*
 * Loads every printer with its VirtualReceipt, Languages and OrderTypes, and seeds printers and
 * virtual receipts through the base InitData. Results and failures come back wrapped by the base
 * Success and Error helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
  public class PrinterRepository : EntityBaseRepository, IPrinterRepository, IEntityBaseRepository
  {
    private readonly SolmerenDbContext _dbContext;

    public PrinterRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      this._dbContext = dbContext;
    }
    /// <summary>
    /// The list is untracked and not filtered by branch. Unlike the POS settings getters, this
    /// method does not log a failure; the exception goes straight to Error.
    /// </summary>
    public CommonResponse GetPrinters()
    {
      try
      {
        var result = _dbContext
          .TablePrinter
          .Include(o => o.VirtualReceipt)
          .Include(o => o.Languages)
          .Include(o => o.OrderTypes)
          .AsNoTracking()
          .ToList();
        return Success(result);
      }
      catch (Exception e)
      {
        return Error(e);
      }
    }

    public void InitPrinter(ICollection<Printer>printers)
    {
      InitData(_dbContext.TablePrinter, printers.ToArray());
    }

    public void InitVirtualReceipt(ICollection<VirtualReceipt> virtualReceipt)
    {
      InitData(_dbContext.TableVirtualReceipt, virtualReceipt.ToArray());
    }

  }
}
