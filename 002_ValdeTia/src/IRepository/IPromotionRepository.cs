/*
 * Declares loading promotions from a collection and reading a company's promotions as a
 * CommonResponse.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;
using System.Collections.Generic;

namespace ValdeTia.IRepository
{
    public interface IPromotionRepository
    {
        CommonResponse GetPromotionsOnly(string companyId);

        void InitPromotions(ICollection<Promotion> promotions);
    }
}
