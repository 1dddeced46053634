using ValdeTia.IRepository;
using ValdeTia.Models;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValdeTia.Repository
{
    /// <summary>
    /// Repository for recipes (compositions) with their components, inventory items, cost prices
    /// and cost units.
    /// </summary>
    public class CompositionRepository : EntityBaseRepository, ICompositionRepository
    {
        private readonly SolmerenDbContext _dbContext;

        private CommonResponse _response;

        public CompositionRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;

            _response = new CommonResponse();
        }


        /// <summary>
        /// Returns every composition of the company with the whole component tree loaded, or an
        /// empty list when the company has none.
        /// </summary>
        public CommonResponse GetCompositions(string companyId)
        {
            try
            {
                // NOTE: AsNoTracking() is used to prevent EntityFramework from subsiquently adding the data to the contect to track cahnges 
                // -> else STACKOVERFLOW because of recursive loop when serializing
                // ALSO TAKE NOTE: NOT POSSIBLE TO CHANGE ReferenceHandler TO Preserve BECAUSE PowerBuilder CLIENT CANNOT HANDLE $id TAGS!
                List<Composition> by = _dbContext.TableComposition
                    .Include(o => o.ComponentList)
                    .ThenInclude(c => c.InventoryItem)
                    .ThenInclude(i => i.CostPriceList)
                    .Include(o => o.ComponentList)
                    .ThenInclude(c => c.CostUnits)
                    .Where(o => o.CompanyId == companyId)
                    .AsNoTracking()
                    .ToList();
                _response.Code = 0;
                _response.Data = by;

                return _response;
            }
            catch (Exception ex)
            {
                ApiService._log.Error("Failed to fetch compositions", ex);
                return Error(ex);
            }
        }

        /// <summary>
        /// Seeds the composition table with the given collection, which must not be null.
        /// </summary>
        public void InitCompositions(ICollection<Composition> compositions)
        {
            InitData(_dbContext.TableComposition, compositions.ToArray());
        }

    }
}
