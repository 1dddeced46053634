/*
 * Reads and edits floor plans and their tables. UpdateFloor merges a submitted plan into the
 * stored one inside a transaction: it deletes tables the plan leaves out, inserts new ones and
 * moves or renames existing ones. It then saves, writes a sync record, commits and broadcasts a
 * floor-plan update. The read methods wrap their results in responses, and initialization goes
 * through the base class's delete-then-insert helper.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using ValdeTia.Utilis;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace ValdeTia.Repository
{
    public class FloorSectionRespository : EntityBaseRepository, IFloorSectionRepository
    {
        private readonly SolmerenDbContext _dbContext;
        
        public FloorSectionRespository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }
        
        /// <summary>
        /// Loads the floor with tracking on, together with its tables, their orders and its
        /// decorations; an unknown id still gives a success response with null data.
        /// </summary>
        public CommonResponse GetFloor(string id)
        {
            try
            {
                var floor = _dbContext.TableFloorSection
                    .Include(x => x.TableList)
                    .ThenInclude(x => x.OrderList)
                    .Include(x => x.DecorationList)
                    .SingleOrDefault(o => o.Id == id);

                return Success(floor, "");
            }
            catch (Exception ex)
            {

                return Error(ex);
            }
        }

        public CommonResponse GetTables()
        {
            try
            {
                var floors = _dbContext.TableFloorSectionTable.AsNoTracking().ToList();

                return Success(floors, "");
            }
            catch (Exception ex)
            {

                return Error(ex);
            }
        }

        public CommonResponse GetFloors()
        {
            try
            {
                var floorSections = _dbContext.TableFloorSection
                    .AsNoTracking()
                    .AsQueryable();
                return Success(floorSections.ToList(), msg: "");
            }
            catch (Exception ex)
            {

                return Error(ex);
            }
        }

        public CommonResponse UpdateFloor(string id, FloorSection newFloorPlan)
        {
           
            using (var transaction = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    var floor = _dbContext.TableFloorSection
                        .Include(x => x.TableList)
                        .Include(x => x.DecorationList)
                        .Where(o => o.Id == id)
                        .SingleOrDefault();

                    if (floor == null)
                    {
                        return Alert("Floor plan not found");
                    }

                    // The lists are copied before any change, so removals from the context do not
                    // disturb the loops.
                    var originalTables = floor.TableList.ToList();
                    var originalDecorations = floor.DecorationList.ToList();

                    // delete removed tables
                    foreach (var table in originalTables)
                    {
                        // A table missing from the submitted plan is deleted only when it is
                        // Available. Any other status returns an alert before SaveChanges, so no
                        // part of the update is saved and the transaction is dropped uncommitted.
                        if (!newFloorPlan.TableList.Any(table1 => table1.Id == table.Id))
                        {
                            // can delete tables
                            if (table.TableStatus == (int)TableStatus.Available)
                            {
                                _dbContext.Remove(table);
                            }
                            else
                            {
                                //Eat In order, table still under used. show alert
                                return Alert("Unable To Delete - Table In Use");

                            }
                        }
                    }

                    foreach (var table in newFloorPlan.TableList)
                    {
                        var originalTable =
                            originalTables.SingleOrDefault(_ => _.Id == table.Id);
                        if (originalTable == null) //if it is a new table
                        {
                            var newTable = new FloorSectionTable();
                            // Copies the properties of the submitted table that match by name,
                            // including its Id, onto the new entity.
                            _dbContext.Entry(newTable).CurrentValues.SetValues(table);
                            floor.TableList.Add(newTable);
                            // A new table that already carries its Id is inserted, not updated.
                            _dbContext.Add(newTable);
                        }
                        else
                        {
                            // For an existing table, only position, type, rotation and name are
                            // taken from the plan; its other fields keep their stored values.
                            originalTable.X = table.X;
                            originalTable.Y = table.Y;
                            originalTable.TableTypeId = table.TableTypeId;
                            originalTable.Rotation = table.Rotation;
                            originalTable.Name = table.Name;
                        }
                    }

                   
                    
                    _dbContext.SaveChanges();

                    // The sync record is saved within the same transaction, so it commits or rolls
                    // back together with the floor changes.
                    CreateSyncData(UPDATE_FLOOR_SECTION, newFloorPlan);

                    transaction.Commit();

                    // The broadcast is sent only after the commit, so listeners never see
                    // uncommitted data.
                    Broadcasting.DoBroadcast("FLOOR_PLAN_UPDATE", null);

                    return Success();
                }
                catch (Exception ex)
                {
                    // The transaction is disposed without commit, which rolls back anything
                    // already saved in it.
                    return Error(ex);
                }

            }


        }

        public bool AreTablesInUse()
        {
            try
            {
                var allOpenOrdersWithTable = _dbContext.TableMapperFloorTable_Order.AsNoTracking().ToList();

                // Any row in the table-to-order mapping counts as a table in use.
                return allOpenOrdersWithTable.Count > 0;
            }
            catch (Exception ex)
            {

            }
            // A failed query also answers true, so callers treat the tables as busy.
            return true;
        }

        public void InitFloorSections(ICollection<FloorSection> floorSections)
            => base.InitData(_dbContext.TableFloorSection, floorSections.ToArray());
    }
}
