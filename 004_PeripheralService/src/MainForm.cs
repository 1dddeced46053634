using log4net;
using Microsoft.Owin.Hosting;
using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace PeripheralService
{
    /// <summary>
    /// The service window: it starts the Web API on the configured port when it loads and stops it
    /// when it closes. Log and fonts are shared by the controllers and the receipt builders.
    /// </summary>
    public class MainForm : Form
    {
        public static readonly ILog Log = LogManager.GetLogger(typeof(MainForm));

        /// <summary>
        /// Holds the font file named by the "font" setting; the receipt builders print Chinese
        /// text with its first family.
        /// </summary>
        public static readonly PrivateFontCollection fonts = LoadFonts();

        private IDisposable webApp;
        private readonly TextBox status;

        public MainForm()
        {
            Text = "Peripheral Service";
            ClientSize = new Size(480, 200);
            status = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical };
            Controls.Add(status);
            Load += (sender, e) => StartService();
            FormClosed += (sender, e) => StopService();
        }

        private static PrivateFontCollection LoadFonts()
        {
            var collection = new PrivateFontCollection();
            collection.AddFontFile(ConfigurationManager.AppSettings["font"]);
            return collection;
        }

        /// <summary>
        /// Listens on localhost and 127.0.0.1 at the "port" setting.
        /// </summary>
        internal void StartService()
        {
            string port = ConfigurationManager.AppSettings["port"];
            var options = new StartOptions();
            options.Urls.Add($"http://localhost:{port}/");
            options.Urls.Add($"http://127.0.0.1:{port}/");
            try
            {
                webApp = WebApp.Start<Startup>(options);
                ShowStatus($"Peripheral Service listening on http://localhost:{port}/");
                ShowStatus($"Font: {fonts.Families[0].Name}");
            }
            catch (Exception ex)
            {
                Log.Error("Failed to start the web service", ex);
                ShowStatus($"Failed to start on port {port}: {ex.GetBaseException().Message}");
            }
        }

        internal void StopService()
        {
            webApp?.Dispose();
            webApp = null;
        }

        private void ShowStatus(string line)
        {
            Log.Info(line);
            status.AppendText(line + Environment.NewLine);
        }
    }
}
