/*
 * Declares loading payout categories from a collection and reading them as a CommonResponse.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IPayoutCategoryRepository
    {
        void InitCategories(ICollection<PayoutCategory> categories);

        CommonResponse GetCategories();
    }
}
