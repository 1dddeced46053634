/*
 * Starts the program's own window service once per test class and talks to its Web API over HTTP.
 * One test reads the version endpoint. The other posts the store data file and reads it back,
 * checking that menu names and each printer's format survive the round trip.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text;
using Xunit;

namespace PeripheralService.Tests
{
    /// <summary>The program's own start: the window brings up the Web API on the configured port.</summary>
    public class HostFixture : IDisposable
    {
        public readonly MainForm Form = new MainForm();
        public readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:5001/") };

        public HostFixture()
        {
            // The service has to be running before any test in the class sends a request.
            Form.StartService();
        }

        public void Dispose()
        {
            // Stops the service before disposing the form that owns it.
            Form.StopService();
            Form.Dispose();
        }
    }

    public class StartTests : IClassFixture<HostFixture>
    {
        private readonly HttpClient client;

        public StartTests(HostFixture host)
        {
            client = host.Client;
        }

        [Fact]
        public void Start_AnswersVersion()
        {
            var body = JObject.Parse(client.GetStringAsync("api/version").Result);
            Assert.Equal(0, (int)body["Code"]);
            Assert.Equal("2.4.30", (string)body["Data"]);
        }

        [Fact]
        public void StoreData_PostedThenReadBack_GivesEachPrinterItsFormat()
        {
            var post = client.PostAsync("api/datas", new StringContent(Support.Data("storedata.json"), Encoding.UTF8, "application/json")).Result;
            // A Code of 0 in the JSON reply marks success; the HTTP status itself is not checked.
            Assert.Equal(0, (int)JObject.Parse(post.Content.ReadAsStringAsync().Result)["Code"]);

            var data = JObject.Parse(client.GetStringAsync("api/datas").Result)["Data"];
            Assert.Equal("Kung Pao Chicken", (string)data["MenuItems"][0]["NameList"][0]["LocalName"]);
            // Printers come back in the file's order, so indexes 0, 1 and 4 pick fixed entries,
            // and the fifth carries the close-out summary flag.
            var printers = (JArray)data["Printers"];
            Assert.Equal("SR1", (string)printers[0]["Format"]["ID"]);
            Assert.Equal("KR1", (string)printers[1]["Format"]["Id"]);
            Assert.Equal("CO1", (string)printers[4]["Format"]["ID"]);
            Assert.True((bool)printers[4]["Format"]["CloseOutSummary"]);
        }
    }
}
