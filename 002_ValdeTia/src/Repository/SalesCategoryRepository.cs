/*
 * Reads a company's sales categories and seeds them through the base InitData.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
  public class SalesCategoryRepository : EntityBaseRepository, ISalesCategoryRepository
  {
    private readonly SolmerenDbContext _dbContext;
    /// <summary>
    /// Created once per repository. Every successful GetSalesCategory call refills and returns this
    /// same instance, so a later call replaces the Data an earlier caller received.
    /// </summary>
    private CommonResponse _response;
    public SalesCategoryRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      _dbContext = dbContext;
      _response = new CommonResponse();
    }

    public CommonResponse GetSalesCategory(string companyID)
    {
      try
      {
        var result = _dbContext
          .TableSalesCategory
          .Where(o => o.CompanyID == companyID)
          .ToList();
        _response.Code = 0;
        _response.Data = result;
        return _response;
      }
      catch (Exception e)
      {
        return Error(e);
      }
    }

    public void InitSalesCategory(ICollection<SalesCategory> salesCategory)
    {
      // A null collection is skipped silently, while an empty one still goes to InitData.
      if (salesCategory != null)
      {
        InitData(_dbContext.TableSalesCategory, salesCategory.ToArray());
      }
    }
  }
}
