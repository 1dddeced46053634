/*
 * Declares reading the version and updating it from a string number.
 */
using ValdeTia.Controllers;
using ValdeTia.Models;

namespace ValdeTia.IRepository
{
    public interface IVersionRepository : IEntityBaseRepository
    {
        CommonResponse GetVersion();

        CommonResponse UpdateVersion(string number);
    }
}
