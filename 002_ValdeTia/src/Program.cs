/*
 * Loads settings, then runs the ApiService directly when started from a console, waiting for Enter
 * before exit, or under the Windows service controller otherwise; any exception is logged.
 */
using System;
using System.ServiceProcess;

namespace ValdeTia
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            try
            {

                // Settings load first so the service is built with configured values.
                Globals.InitFlags();

                if (Environment.UserInteractive)
                {
                    ApiService MyService = new ApiService(args);
                    MyService.DoStart(args);
                }
                else
                {
                    ServiceBase.Run(new ApiService(args));
                }
                if (Environment.UserInteractive) Console.ReadLine();
            }
            catch (Exception ex)
            {
                ApiService._log.Error($"Unhandled - ", ex);
            }
        }
    }
}
