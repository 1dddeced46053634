/*
 * Reads POS settings and seeds them. Each getter queries one settings table through the injected
 * SolmerenDbContext, and each Init method passes its data to the base repository's InitData. The
 * getters catch every exception, log it through ApiService._log and return null, so a null result
 * can mean that no row matched or that the query failed.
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
  public class PosSettingRepository : EntityBaseRepository, IPosSettingRepository
  {
    private readonly SolmerenDbContext _dbContext;

    public PosSettingRepository(SolmerenDbContext dbContext) : base(dbContext)
    {
      this._dbContext = dbContext;
    }

    /// <summary>
    /// Reads one row with its Languages loaded. It is not filtered by branch, and the context
    /// tracks it because AsNoTracking is absent. First throws on an empty table, which ends in the
    /// catch and returns null.
    /// </summary>
    public PosOtherSetting GetOtherSettings()
    {
      try
      {
        var result = _dbContext
          .TablePosOtherSetting
          .Include(o => o.Languages)
          .First();
        return result;
      }
      catch (Exception e)
      {
        ApiService._log.Error("Failed to fetch other settings", e);
      }

      return null;
    }

    /// <summary>
    /// SingleOrDefault returns null when the branch has no row and throws when it has two or more,
    /// so duplicates also end as a logged null. ThenInclude loads each mapping's
    /// OrderDetailDisplayFormat.
    /// </summary>
    public PosDisplaySetting GetDisplaySettings(string branchId)
    {
      try
      {
        var result = _dbContext
          .TablePosDisplaySetting
          .Include(o => o.OrderDetailDisplayFormats)
          .ThenInclude(mapper => mapper.OrderDetailDisplayFormat)
          .Where(o => o.BranchId == branchId)
          .AsNoTracking()
          .SingleOrDefault();
        return result;
      }
      catch (Exception e)
      {
        ApiService._log.Error("Failed to fetch display setting", e);
      }

      return null;
    }

    /// <summary>
    /// An empty list means the branch has no rows, while null means the query threw.
    /// </summary>
    public ICollection<PosHomeSetting> GetHomeSettings(string branchId)
    {
      try
      {
        var result = _dbContext
          .TablePosHomeSetting
          .AsNoTracking()
          .Where(o => o.BranchID == branchId)
          .ToList();
        return result;
      }
      catch (Exception e)
      {
        ApiService._log.Error("Failed to fetch home setting", e);
      }
      return null;
    }

    public PosDeliverySetting GetDeliverySettings(string branchId)
    {
      try
      {
        var result = _dbContext
          .TablePosDeliverySetting
          .AsNoTracking()
          .SingleOrDefault(o => o.BranchID == branchId);
        return result;
      }
      catch (Exception e)
      {
        ApiService._log.Error("Failed to fetch delivery settings", e);
      }

      return null;
    }

    public void InitOtherSettings(PosOtherSetting setting)
    {
      InitData(_dbContext.TablePosOtherSetting, new[] { setting });
    }

    /// <summary>
    /// Both flags are written onto the caller's object before seeding, so they override whatever
    /// values the setting already held.
    /// </summary>
    public void InitDisplaySettings(PosDisplaySetting setting, bool isOnlineOrder, bool isLoyalty)
    {
      setting.IsOnlineOrderBranch = isOnlineOrder;
      setting.IsRewardCompany = isLoyalty;
      InitData(_dbContext.TablePosDisplaySetting, new[] { setting });
    }

    public void InitHomeSettings(ICollection<PosHomeSetting> setting)
    {
      InitData(_dbContext.TablePosHomeSetting, setting.ToArray());
    }

    public void InitDeliverySettings(PosDeliverySetting setting)
    {
      InitData(_dbContext.TablePosDeliverySetting, new[] { setting });
    }
  }
}
