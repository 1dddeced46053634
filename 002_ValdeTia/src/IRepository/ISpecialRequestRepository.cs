/*
 * Declares loading special request prefixes and reading them back as a plain collection, not a
 * CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.DTO;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISpecialRequestRepository
    {
        ICollection<SpecialRequestPrefix> GetPrefixes();

        void InitPrefixes(ICollection<SpecialRequestPrefix> prefixes);
    }
}
