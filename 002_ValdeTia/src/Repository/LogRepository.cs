/*
 * Writes free-text messages at five log4net severity levels through one shared logger named
 * "sofile". The database context passed in is stored, but none of these logging methods use it.
 */
using ValdeTia.IRepository;
using ValdeTia.Models;
using log4net;

namespace ValdeTia.Repository
{
    public class LogRepository : EntityBaseRepository, ILogRepository
    {
        SolmerenDbContext _dbContext;

        public LogRepository(SolmerenDbContext dbContext) : base(dbContext)
        {
            _dbContext = dbContext;
        }

        /// <summary>
        /// The logger is static, so every instance, however many the container creates, writes
        /// through the same logger. Its level filtering and appenders come from log4net
        /// configuration for this logger name.
        /// </summary>
        private static readonly ILog SELFORDERLOG = LogManager.GetLogger("sofile");

        public void LogDebug(string data)
        {
            SELFORDERLOG.Debug(data);
        }
        public void LogError(string data)
        {
            SELFORDERLOG.Error(data);
        }
        public void LogFatal(string data)
        {
            SELFORDERLOG.Fatal(data);
        }
        public void LogInfo(string data)
        {
            SELFORDERLOG.Info(data);
        }
        public void LogWarn(string data)
        {
            SELFORDERLOG.Warn(data);
        }
    }
}
