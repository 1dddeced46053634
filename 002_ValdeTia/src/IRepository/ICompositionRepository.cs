/*
 * Declares loading a collection of compositions and reading a company's compositions as a
 * CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ICompositionRepository
    {
        void InitCompositions(ICollection<Composition> compositions);
        CommonResponse GetCompositions(string companyId);
    }
}
