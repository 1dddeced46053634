// Namespaces that only `using` lines name.
namespace ValdeTia.Constants { }
namespace ValdeTia.Constants.Common { }
namespace ValdeTia.Utilis { }
namespace ValdeTia.Utilities { }
namespace ValdeTia.Security { }
namespace ValdeTia.Interface { }
namespace ValdeTia.SQLServices { }
namespace ValdeTia.Toast.Services { }
namespace ValdeTia.Online.DAL { }
namespace ValdeTia.Models.OfflineModel { }
namespace WebService.Services.WebApi { }
namespace ValdeTia.EF
{
    /// <summary>
    /// Being static and empty, this class cannot be created or inherited and exposes no members;
    /// code can name the type but gets nothing from it.
    /// </summary>
    static class SmartPos_DataContext { }
}
