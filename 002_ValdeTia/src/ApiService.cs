/*
 * Runs as a Windows service that stops early if another copy of the same executable is running,
 * optionally applies pending Entity Framework migrations, then hosts an OWIN web API on the
 * configured port. If migration succeeded or was disabled, it also starts a sync timer and a send
 * timer. Each tick builds its own Unity container, resolves the matching service, runs it and
 * disposes the container, so no service instance outlives one tick.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ValdeTia.Models;
using ValdeTia.Online.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Owin.Hosting;
using Unity;

namespace ValdeTia
{
    using System.ServiceProcess;

    public partial class ApiService : ServiceBase
    {
        public static readonly log4net.ILog _log = log4net.LogManager.GetLogger("file");

        /// <summary>
        /// Held in fields so the timers stay referenced; an unreferenced System.Threading.Timer can
        /// be garbage-collected and stop firing.
        /// </summary>
        private Timer SendTimer;
        private Timer SyncTimer;

        public ApiService(string[] args)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lets other code in the assembly run the protected start sequence without the service
        /// control manager.
        /// </summary>
        internal void DoStart(string[] args)
        {
            OnStart(args);
        }

        protected override void OnStart(string[] args)
        {
            var migrationError = false;

            // The result includes the current process, so a count above one means another process
            // with this name is running, and the method returns before migrating or listening.
            var otherInstances = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location));
            if (otherInstances.Count() > 1)
            {
                _log.Warn("Another instance of this program is running");
                return;
            }

            using (var context = new SolmerenDbContext())
            {
                try
                {
                    if (Globals.Migration)
                    {
                        Console.WriteLine("Migration start...");
                        _log.Debug("Migration start...");
                        context.Database.Migrate();
                        _log.Debug("Migration completed...");
                        Console.WriteLine("Migration complete...");
                    }
                    else
                    {
                        _log.Warn("Migration disabled");
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("Migration failed - {0}", e.Message);
                    _log.Error("Migration failed - ", e);
                    // The web API still starts after this, but neither timer is scheduled.
                    migrationError = true;
                }
            }


            var options = new StartOptions { ServerFactory = "Microsoft.Owin.Host.HttpListener" };
            options.Urls.Add(string.Format("http://*:{0}", Globals.Port));
            options.Urls.Add(string.Format("http://{0}:{1}", Environment.MachineName, Globals.Port));

            try
            {
                WebApp.Start<Startup>(options);

                _log.Debug(string.Format("Listening on port {0}", Globals.Port));
                Console.WriteLine("Listening on port {0}", Globals.Port);
                
                Globals.CanReachGoogle();

                if (!migrationError)
                {
                    // First tick after 10 seconds; the period is MongoSyncSpeed seconds with a
                    // floor of 5, e.g. a setting of 2 gives 5000 ms and 30 gives 30000 ms.
                    SyncTimer = new Timer(DoSync, null, 10000, Math.Max(Globals.MongoSyncSpeed, 5) * 1000);

                    SendTimer = new Timer(DoSend, null, 10000, 60000);
                    Console.WriteLine("SyncTimer Started");
                }

            }
            catch (TargetInvocationException e)
            {
                // Only TargetInvocationException is caught and logged as a possible port conflict;
                // other exceptions leave OnStart.
                _log.Fatal(string.Format("Verify no other application is using port {0}", Globals.Port), e);
            }
        }

        private void DoSync(object state)
        {
            // Exceptions are logged and swallowed because an unhandled exception in a timer
            // callback would end the process; the next tick runs again.
            try
            {
                using (var container = Registry.BuildSyncContainer())
                {
                    container.Resolve<ISyncService>().DoSync();
                }
            }
            catch (Exception e)
            {
                _log.Error("Sync failed - ", e);
            }
        }

        private void DoSend(object state)
        {
            try
            {
                using (var container = Registry.BuildSendContainer())
                {
                    container.Resolve<ISendService>().DoSend();
                }
            }
            catch (Exception e)
            {
                _log.Error("Send failed - ", e);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
