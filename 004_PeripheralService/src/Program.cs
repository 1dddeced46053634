using System;
using System.Windows.Forms;

[assembly: log4net.Config.XmlConfigurator(Watch = true)]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("PeripheralService.Tests")]

namespace PeripheralService
{
    static class Program
    {
        /// <summary>
        /// Opens the service window, which hosts the printing API until it is closed.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
