using Xunit;

namespace ValdeTia.Tests
{
    /// <summary>
    /// ValdeTia.exe runs as a service under mono-service (Program.Main → ApiService.OnStart:
    /// settings from ValdeTia.exe.config, migration on the MariaDB they name, Web API on the
    /// configured port) and answers api/version. The service is the one ServiceFixture starts.
    /// </summary>
    [Collection("service")]
    public class StartTests
    {
        private readonly ServiceFixture _service;

        public StartTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void Service_Starts_AndAnswersVersion()
        {
            var json = _service.Get("api/version");

            Assert.Equal(0, (int)json["code"]);
            Assert.Equal(Globals.Version, (double)json["data"]);
            Assert.Contains("Migration completed", _service.StartLog);
            Assert.Contains("Listening on port " + _service.Port, _service.StartLog);
        }
    }
}
