/*
 * Declares separate discount and surcharge suggestion stores, each loaded and read as a single
 * Suggestions object.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISuggestionsRepository
    {
        void InitDiscountSuggestions(Suggestions suggestions);

        void InitSurchargeSuggestions(Suggestions suggestions);

        Suggestions GetSurchargesSuggestions();

        Suggestions GetDiscountsSuggestions();
    }
}
