using Microsoft.Owin.Hosting;
using System;
using System.Threading;

namespace SyvaTra
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            var port = System.Configuration.ConfigurationManager.AppSettings["port"] ?? "5002";
            var options = new StartOptions { ServerFactory = "Microsoft.Owin.Host.HttpListener" };
            options.Urls.Add(string.Format("http://*:{0}", port));
            options.Urls.Add(string.Format("http://{0}:{1}", Environment.MachineName, port));

            using (WebApp.Start<Startup>(options))
            {
                LoggingService.log.Debug(string.Format("Listening on port {0}", port));
                Console.WriteLine("Listening on port {0}", port);
                // Runs until the process is killed (the tray helper stops it by name).
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
