/*
 * Declares loading sales categories from a collection and reading them for a company ID.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISalesCategoryRepository
    {
        void InitSalesCategory(ICollection<SalesCategory> salesCategory);

        CommonResponse GetSalesCategory(string companyID);
    }
}
