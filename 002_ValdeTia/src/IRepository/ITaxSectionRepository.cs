/*
 * Declares storing one tax section and reading it back.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface ITaxSectionRepository
    {
        void InitTaxSection(TaxSection section);
        CommonResponse GetSection();
    }
}
