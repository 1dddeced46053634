/*
 * Declares reading discount settings and loading them from a collection whose parameter is named
 * surcharges.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IDiscountRepository
    {
        CommonResponse GetDiscounts();

        void InitDiscounts(ICollection<DiscountSetting> surcharges);
    }
}
