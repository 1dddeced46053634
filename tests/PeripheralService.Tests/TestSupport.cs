using Newtonsoft.Json;
using PeripheralService.Controller;
using PeripheralService.Models;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PeripheralService.Tests
{
    /// <summary>
    /// Test data and what reached the CUPS queue. The queue is the cups-pdf queue "Receipt" of the
    /// daemon at CUPS_SERVER (stubs/cups/start-cups.sh): its PDFs are in cups-pdf beside the
    /// daemon's folder.
    /// </summary>
    static class Support
    {
        public static string Data(string name) => File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name));

        public static T Json<T>(string json) => JsonConvert.DeserializeObject<T>(json);

        public static void LoadStore(Action<InitData> change = null)
        {
            // The store prints dollars whatever the machine's locale.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            var data = Json<InitData>(Data("storedata.json"));
            change?.Invoke(data);
            new DataController().SetData(data);
        }

        public static string Order => Data("order.json");

        /// <summary>The order as a to-go order without a table.</summary>
        public static string TogoOrder => Order.Replace("\"OrderTypeID\": 5", "\"OrderTypeID\": 3").Replace("\"TableID\": \"T5\", \"TableName\": \"Table 5\",", "");

        static string PdfDir
        {
            get
            {
                var socket = Environment.GetEnvironmentVariable("CUPS_SERVER");
                Assert.False(string.IsNullOrEmpty(socket), "CUPS_SERVER must name the test CUPS daemon's socket");
                return Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(socket)), "cups-pdf");
            }
        }

        /// <summary>
        /// Runs the action and returns the text of the PDFs it printed, oldest first, waiting for
        /// at least the expected number of jobs.
        /// </summary>
        public static List<string> Printed(Action action, int expected)
        {
            var before = new HashSet<string>(Directory.GetFiles(PdfDir, "*.pdf"));
            action();
            var deadline = DateTime.Now.AddSeconds(40);
            List<string> added;
            do
            {
                Thread.Sleep(300);
                added = Directory.GetFiles(PdfDir, "*.pdf").Where(f => !before.Contains(f)).ToList();
            }
            while (added.Count < expected && DateTime.Now < deadline);
            Thread.Sleep(expected == 0 ? 3000 : 1000);
            added = Directory.GetFiles(PdfDir, "*.pdf").Where(f => !before.Contains(f)).OrderBy(f => File.GetLastWriteTime(f)).ThenBy(f => f).ToList();
            return added.Select(Text).ToList();
        }

        static string Text(string pdf)
        {
            var info = new ProcessStartInfo("pdftotext", $"-layout \"{pdf}\" -") { RedirectStandardOutput = true, UseShellExecute = false, StandardOutputEncoding = Encoding.UTF8 };
            using (var p = Process.Start(info))
            {
                var text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
