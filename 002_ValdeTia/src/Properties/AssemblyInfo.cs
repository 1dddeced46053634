// log4net reads the <log4net> section of ValdeTia.exe.config, and again whenever it changes.
[assembly: log4net.Config.XmlConfigurator(Watch = true)]

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ValdeTia.Tests")]
