/*
 * Declares a single parameterless send operation that returns nothing to callers.
 */
using ValdeTia.Constants;
using ValdeTia.Controllers;
using ValdeTia.Online.DAL;
using ValdeTia.Security;
using ValdeTia.Services;
using WebService.Services.WebApi;

namespace ValdeTia.Online.Services {
    public interface ISendService {
        void DoSend();
    }
}
