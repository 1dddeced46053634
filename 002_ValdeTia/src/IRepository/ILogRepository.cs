/*
 * Declares five logging levels, info through fatal, each taking one string and returning nothing.
 */
using ValdeTia.DTO;

namespace ValdeTia.IRepository
{
    public interface ILogRepository
    {
        void LogInfo(string data);

        void LogDebug(string data);

        void LogWarn(string data);

        void LogError(string data);

        void LogFatal(string data);
    }
}
