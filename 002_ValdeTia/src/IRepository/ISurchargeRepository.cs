/*
 * Declares reading surcharge settings and loading them from a collection, extending
 * IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ISurchargeRepository : IEntityBaseRepository
    {
        CommonResponse GetSurcharges();

        void InitSurcharges(ICollection<SurchargeSetting> surcharges);
    }
}
