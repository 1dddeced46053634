/*
 * Declares loading taxes and reading them, extending IEntityBaseRepository.
 */
using System.Collections.Generic;
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ITaxRepository : IEntityBaseRepository
    {
        void InitTaxes(ICollection<Tax> taxes);
        CommonResponse GetTaxes();
    }
}
