/*
 * Reads a company's promotions and merges incoming promotions into the stored ones by ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using ValdeTia.Models;
using ValdeTia.IRepository;

namespace ValdeTia.Repository
{
  public class PromotionRepository : EntityBaseRepository, IPromotionRepository
  {
    private readonly SolmerenDbContext _dbContext;

    public PromotionRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      this._dbContext = dbContext;
    }
    /// <summary>
    /// Soft-deleted promotions are excluded, and NameList and DayList are loaded with each
    /// promotion.
    /// </summary>
    public CommonResponse GetPromotionsOnly(string companyId)
    {
      try
      {
        var result = _dbContext
          .TablePromotion
          .Include(p => p.NameList)
          .Include(p => p.DayList)
          .Where(p => p.CompanyID == companyId && !p.IsDeleted)
          .AsNoTracking()
          .ToList();
        return Success(result);
      }
      catch (Exception e)
      {
        return Error(e);
      }
    }

    /// <summary>
    /// oldPromotions is a query, not a list, so the foreach and each Any call run it against the
    /// database. newPromotions is also lazy and is evaluated only at AddData, where it keeps the
    /// incoming IDs that have no stored match. Stored promotions missing from the input are left as
    /// they are.
    /// </summary>
    public void InitPromotions(ICollection<Promotion> promotions)
    {
      var oldPromotions = _dbContext.TablePromotion
        .Include(p => p.NameList)
        .Include(p => p.DayList);

      var newPromotions = promotions.Where(p => !oldPromotions.Any(x => x.ID == p.ID));

      foreach (var p in oldPromotions)
      {
        // If two incoming promotions share an ID, SingleOrDefault throws.
        var newP = promotions.SingleOrDefault(x => x.ID == p.ID);
        if (newP != null)
        {
          _dbContext.Entry(p).CurrentValues.SetValues(newP); // update Promotion
          // remove DayList and NameList
          foreach (var d in p.DayList)
          {
            _dbContext.Remove(d);
          }

          foreach (var d in p.NameList)
          {
            _dbContext.Remove(d);
          }

          // add new DayList and NameList
          foreach (var d in newP.DayList)
          {
            // Each incoming day's values are copied onto a fresh PromotionDay, so the incoming
            // object itself is never the one added to the collection.
            var newD = new PromotionDay();
            _dbContext.Entry(newD).CurrentValues.SetValues(d);
            p.DayList.Add(newD);
          }

          foreach (var d in newP.NameList)
          {
            var newD = new PromotionName();
            _dbContext.Entry(newD).CurrentValues.SetValues(d);
            p.NameList.Add(newD);
          }
        }
      }

      AddData(newPromotions.ToList());
    }
  }
}
