// log4net reads the <log4net> section of SyvaTra.exe.config only with this attribute.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]

namespace SyvaTra
{
    public static class LoggingService
    {
        public static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(LoggingService));
    }
}
