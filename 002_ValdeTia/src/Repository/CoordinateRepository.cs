/*
 * Keeps one database row per point-of-sale terminal and drives everything that depends on it:
 * naming terminals on first contact or on request, recording each terminal's last IP and
 * refreshing the broadcast client list, locking and unlocking orders against a terminal, and
 * returning image files as base64. Each writing method opens its own transaction on the shared
 * _dbContext and commits only after SaveChanges succeeds, so an early return or an exception
 * leaves the transaction uncommitted when it is disposed. Results go back through the base class
 * helpers Success, Alert and Error.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ValdeTia.Repository
{
    public class CoordinateRepository : EntityBaseRepository, ICoordinateRepository
    {
        private readonly SolmerenDbContext _dbContext;

        private CommonResponse _response;

        public CoordinateRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;

            _response = new CommonResponse();
        }

        public CommonResponse GetTerminalName(string terminal_id, string ip)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    string name = "";
                    if (string.IsNullOrWhiteSpace(terminal_id)) { return Alert("Bad ID", null); }

                    // The whole table is loaded once because the same list serves both the ID
                    // lookup and the search for the highest numeric name.
                    List<Terminal> All = _dbContext.TableTerminal.AsNoTracking().ToList();

                    Terminal T = All.SingleOrDefault(x => x.ID == terminal_id);

                    if (T == null)
                    {
                        string usable_name = "1"; // Lowest POS number, overwritten later if a higher number is already in use
                        // Only names made entirely of digits count. For example, with names "1",
                        // "3" and "Bar", Ids is {1, 3} and the new terminal is named "4".
                        IEnumerable<int> Ids = All.Where(x => x.Name.All(char.IsDigit)).Select(x => int.Parse(x.Name));

                        if (Ids.Count() > 0) { usable_name = (Ids.Max() + 1).ToString(); }

                        Terminal newT = new Terminal(terminal_id, usable_name, ip);

                        name = newT.Name;
                        _dbContext.TableTerminal.Add(newT);
                        _dbContext.SaveChanges();
                        trans.Commit();
                        // Runs after the commit so the refreshed IP list is read from rows that
                        // already include the new terminal.
                        LoadUDPClientList();
                    }
                    else { name = T.Name; }

                    return Success(name, "");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to get terminal name for " + terminal_id, ex);
                    return Error(ex);
                }
            }
        }

        public CommonResponse GetTerminals()
        {
            try
            {
                // NOTE: AsNoTracking() is used to prevent EntityFramework from subsiquently adding the data to the contect to track cahnges 
                // -> else STACKOVERFLOW because of recursive loop when serializing
                // ALSO TAKE NOTE: NOT POSSIBLE TO CHANGE ReferenceHandler TO Preserve BECAUSE PowerBuilder CLIENT CANNOT HANDLE $id TAGS!
                List<Terminal> Terminals = _dbContext.TableTerminal.AsNoTracking().ToList();

                // Only the names are returned, not the IDs or IPs.
                return Success(Terminals.Select(x => x.Name), "");
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to get terminals", ex);
                return Error(ex);
            }
        }

        public CommonResponse SetTerminalName(string terminalID, string name)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    string s = "";
                    // The name check ignores case, so "Till1" and "till1" count as the same name.
                    Terminal T = _dbContext.TableTerminal.AsNoTracking().SingleOrDefault(x => x.Name.ToLower().Equals(name.ToLower()));

                    if (string.IsNullOrEmpty(name)) { return Alert("Invalid Terminal Name", null); }

                    if (T == null) // No name is in use
                    {
                        // This query is tracked, unlike the one above, so the change to Same.Name
                        // is picked up by SaveChanges.
                        Terminal Same = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID);

                        if (Same == null) { ApiService._log.Error($"SetTerminalName - Unknown TerminalID {terminalID}"); return Alert("Unknown TerminalID", null); }

                        Same.Name = name; 
                        _dbContext.SaveChanges();
                        trans.Commit();

                    }
                    else
                    {
                        // If the name already belongs to this same terminal, nothing is written
                        // and the call still succeeds.
                        if (terminalID != T.ID) { return Alert("Duplicate Terminal Name", null); } // Another terminal has the same Name (not allowed)
                    }

                    return Success(s, "");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to set terminal name (" + name + ") for " + terminalID, ex);
                    return Error(ex);
                }
            }
        }


        public bool UpdateIP(string posID, string ip)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // The ID match ignores case here, unlike the exact match used by the other
                    // terminal lookups.
                    Terminal t = _dbContext.TableTerminal.SingleOrDefault(x => x.ID.ToLower().Equals(posID.ToLower()));
                    
                    if (t != null)
                    {
                        t.LastKnownIP = ip;
                        t.LastSeen = DateTime.Now;
                        _dbContext.SaveChanges();
                        trans.Commit();
                        LoadUDPClientList();
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to update terminal ip (" + ip + ") for " + posID, ex);
                }

                // Reached both for an unknown posID and after a logged exception, so callers only
                // see false either way.
                return false;
            }
        }

        public void LoadUDPClientList()
        {
            try
            {
                // Every terminal with a recorded IP is passed to Broadcasting, whatever its
                // LastSeen time.
                Broadcasting.AddUDPClients(_dbContext.TableTerminal.AsNoTracking().Select(x => x.LastKnownIP).Where(x => !string.IsNullOrEmpty(x)).ToList());
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed Load UDP Client List", ex);
            }
        }

        public CommonResponse ReleaseOwnershipOfOrder(string terminalID)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    Terminal Unlock = _dbContext.TableTerminal.SingleOrDefault(x => x.ID == terminalID);

                    if (Unlock == null) { ApiService._log.Error($"Order Unlock - Unknown TerminalID {terminalID}"); return Alert("Unknown Terminal", null); }

                    // Clears whatever order this terminal held, without checking which order it
                    // was.
                    Unlock.OrderID = null;
                    _dbContext.SaveChanges();
                    trans.Commit();

                    return Success(null, "");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to release order for " + terminalID, ex);
                    return Error(ex);
                }
            }
        }

        public CommonResponse TakeOwnershipOfOrder(string terminalID, string orderID)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    // Matches the calling terminal plus any terminal already holding orderID. This
                    // is a deferred query, so Count, FirstOrDefault and First each run it again.
                    var Lock = _dbContext.TableTerminal.Where(x => x.ID == terminalID || x.OrderID == orderID);
                    // Any match with a different ID is another terminal holding the order. For
                    // example, if terminal A asks for order 7 while B holds it, the query returns
                    // A and B, IsLocked is B, and the alert names B.
                    Terminal IsLocked = Lock.FirstOrDefault(x => x.ID != terminalID);
                    // Zero rows means the terminal ID is unknown and nobody holds the order. If
                    // the ID is unknown but another terminal holds the order, the row count is 1
                    // and the "in use" alert below is returned instead.
                    if (Lock.Count() < 1) { ApiService._log.Error($"Order Lock - Unknown TerminalID {terminalID}"); return Alert("Unknown Terminal", null); }
                    if (IsLocked != null) { return Alert($"Order in use by terminal: {IsLocked.Name}", null); }
                    // Once IsLocked is null, every remaining row has the caller's ID, so First is
                    // the caller's own tracked terminal.
                    Lock.First().OrderID = orderID; // This is a nested query so here change is saved to DB context, but not the actual DB yet. (i.e. Don't mix and match)
                    _dbContext.SaveChanges();
                    trans.Commit();

                    return Success(null, "");
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to release order for " + terminalID, ex);
                    return Error(ex);
                }
            }
        }

        public CommonResponse ReleaseOwnershipOfOrder(string orderid, int staffid)
        {
            using (var trans = _dbContext.Database.BeginTransaction())
            {
                try
                {
                    Staff S = _dbContext.TableStaff.Include(x => x.PermissionsList).ThenInclude(x => x.StaffType).SingleOrDefault(x => x.ID == staffid);
                    if (S != null)
                    {
                        // The staff member needs at least one permission whose StaffType allows
                        // RemoveLocks. An unknown staff ID or missing permission ends in the "You
                        // cannot do that" alert.
                        if (S.PermissionsList.FirstOrDefault(x => x.StaffType.RemoveLocks) != null)
                        {
                            // SingleOrDefault throws if more than one terminal holds this order,
                            // and the catch turns that into an Error response.
                            Terminal Unlock = _dbContext.TableTerminal.SingleOrDefault(x => x.OrderID == orderid);
                            if (Unlock == null) { ApiService._log.Error($"Order Unlock - No Terminal has order {orderid}"); return Alert("Unknown Terminal", null); }

                            Unlock.OrderID = null;
                            _dbContext.SaveChanges();
                            trans.Commit();

                            // Sent after the commit so the terminal whose lock was removed is told
                            // only once the change is stored.
                            Broadcasting.DoBroadcast("ORDER_KICKED", Unlock.ID);

                            return Success(null, "");
                        }
                    }

                    return Alert("You cannot do that", null);
                }
                catch (Exception ex)
                {
                    ApiService._log.Error("Failed to release order " + orderid, ex);
                    return Error(ex);
                }
            }
        }

        public CommonResponse GetImageBase64(string image_name)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Packages\ABCPOS-POSNX-Package_f1g6ydah0j4ke\LocalState\IMAGES";
            // image_name is appended as given, so a name like "..\x.png" would point outside the
            // folder. The IsInsideFolder check below rejects such paths.
            string usePath = $@"{path}\{image_name}";

            // A missing folder and a missing file produce different alerts.
            if (Directory.Exists(path))
            {
                if (IsInsideFolder(path, usePath) && System.IO.File.Exists(usePath))
                {
                    return Success(Convert.ToBase64String(System.IO.File.ReadAllBytes(usePath)), "");
                }
                else
                {
                    return Alert($"{image_name}Does not exist", null);
                }
            }
            else
            {
                return Alert($"{path} cannot be located", null);
            }
        }

        private static bool IsInsideFolder(string folder, string file)
        {
            try
            {
                // A trailing separator is added so that a folder "IMAGES" does not also match a
                // sibling path starting with "IMAGES2".
                string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullFile = Path.GetFullPath(file);
                // The prefix comparison ignores case.
                return fullFile.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any exception from resolving the paths, such as invalid characters, is treated
                // as "not inside".
                return false;
            }
        }
    }
}
