/*
 * Keeps one discount and one surcharge suggestion record in a shared table, told apart by
 * IsDiscount. Each Init method removes the existing rows of its kind before adding the new record.
 * None of the methods catch exceptions.
 */
using System.Collections.Generic;
using System.Linq;
using ValdeTia.IRepository;
using ValdeTia.Models;

namespace ValdeTia.Repository
{
    public class SuggestionsRepository:EntityBaseRepository,ISuggestionsRepository
    {
        private readonly SolmerenDbContext _dbContext;

        public SuggestionsRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }
        public Suggestions GetDiscountsSuggestions()
        {
            // Returns null when no discount row exists.
            return _dbContext.TableSuggestions.FirstOrDefault(x => x.IsDiscount == true);
        }

        public Suggestions GetSurchargesSuggestions()
        {
            return _dbContext.TableSuggestions.FirstOrDefault(x => x.IsDiscount == false);
        }

        public void InitDiscountSuggestions(Suggestions suggestions)
        {
            RemoveData(_dbContext.TableSuggestions.Where(x=>x.IsDiscount == true));
            // Setting the flag makes the added row the one GetDiscountsSuggestions finds; a null
            // argument throws here.
            suggestions.IsDiscount = true;
            AddData(new List<Suggestions>(){suggestions});
        }

        public void InitSurchargeSuggestions(Suggestions suggestions)
        {
            RemoveData(_dbContext.TableSuggestions.Where(x => x.IsDiscount == false));
            AddData(new List<Suggestions>(){suggestions});
        }
    }
}
