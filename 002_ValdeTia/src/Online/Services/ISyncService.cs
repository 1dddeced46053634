/*
 * Declares one parameterless sync operation that returns nothing to callers.
 */
using ValdeTia.Constants;
using ValdeTia.Controllers;
using ValdeTia.Models;
using ValdeTia.Security;
using ValdeTia.Services;

namespace ValdeTia.Online.Services {
    public interface ISyncService {
        void DoSync();
    }
}
