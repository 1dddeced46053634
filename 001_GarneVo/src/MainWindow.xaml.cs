/*
 * Main window of a desktop helper that carries out maintenance commands, either from its own
 * buttons or from requests that arrive over an app service connection to "GarneVoService" in the
 * current package. Each command has a Task-returning worker that both paths share. A click handler
 * calls the worker directly, while Connection_RequestReceived maps the request's "arg" string to a
 * worker and replies with its result. The static IsButtonEventTriggered flag gates AppendLog, so
 * output reaches the log box only while a click handler is running. Minimizing hides the window,
 * and the tray icon brings it back.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Windows.ApplicationModel.AppService;
using Windows.Foundation.Collections;

namespace GarneVo
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Static handle that AppendLog uses to reach the log box. It is assigned only after
        /// InitializeAppServiceConnection has started.
        /// </summary>
        public static MainWindow MAIN = null;

        /// <summary>
        /// True only between the start and end of a click handler. While it is false, AppendLog
        /// discards its text.
        /// </summary>
        private static bool IsButtonEventTriggered = false;

        private AppServiceConnection Connection;

        public MainWindow()
        {
            InitializeComponent();
            // An async void method runs synchronously up to its first await, so Connection is
            // created and wired before OpenAsync yields. MAIN is still null at that point, but
            // AppendLog skips it because the flag is false.
            InitializeAppServiceConnection();
            MAIN = this;
            
            var notifier = new System.Windows.Forms.NotifyIcon();
            // BaseDirectory is trimmed of backslashes before one is added back, so "C:\App\" gives
            // "C:\App\Assets\star.ico".
            notifier.Icon = new System.Drawing.Icon(string.Format("{0}\\Assets\\{1}", AppContext.BaseDirectory.Trim('\\'), "star.ico"));
            notifier.Visible = true;
            // This is the only way back from the hidden state, because minimizing calls Hide in
            // OnStateChanged.
            notifier.DoubleClick += delegate (object sender, EventArgs args) { this.Show(); this.WindowState = WindowState.Normal; };
        }

        private async void InitializeAppServiceConnection()
        {
            try
            {
                Connection = new AppServiceConnection();
                Connection.AppServiceName = "GarneVoService";
                Connection.PackageFamilyName = Windows.ApplicationModel.Package.Current.Id.FamilyName;
                Connection.RequestReceived += Connection_RequestReceived;
                Connection.ServiceClosed += Connection_ServiceClosed;

                var status = await Connection.OpenAsync();
                if (status != AppServiceConnectionStatus.Success)
                {
                    AppendLog(status.ToString());
                    // A failed connection disables the window's controls, but the window is still
                    // shrunk and minimized below.
                    IsEnabled = false;
                }

                // Setting Minimized triggers OnStateChanged, which hides the window, so the app
                // starts in the tray.
                WindowState = WindowState.Minimized;
                ActionsGrid.Visibility = Visibility.Hidden;
                Width = 150;
                Height = 100;
            }
            catch (Exception e)
            {
                AppendLog(e.ToString());
            }
        }
        
        protected override void OnStateChanged(EventArgs e)
        {
            if (WindowState == WindowState.Minimized)
            {
                Hide();
            }
            base.OnStateChanged(e);
        }

        /// <summary>
        /// The service closing ends the whole application.
        /// </summary>
        private void Connection_ServiceClosed(AppServiceConnection sender, AppServiceClosedEventArgs args)
        {
            // This event is not raised on the UI thread, so Shutdown is posted to the window's
            // dispatcher.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                   new Action(() =>
                   {
                       Application.Current.Shutdown();
                   }));
        }

        private async void Connection_RequestReceived(AppServiceConnection sender, AppServiceRequestReceivedEventArgs args)
        {
            // The deferral keeps the request open across the awaits below until Complete runs in
            // the finally block.
            var deferral = args.GetDeferral();
            bool success = false;

            try
            {
                // If "arg" is not a string, "as" yields null. A null or unknown value matches no
                // case, so success stays false.
                switch (args.Request.Message["arg"] as string)
                {
                    case "VerifyPrinter":
                        success = await VerifyPrinterFileIntegrity();
                        break;

                    case "VerifyPayment":
                        success = await VerifyPaymentFileIntegrity();
                        break;

                    case "SetServer":
                        success = SetService();
                        break;

                    case "UnsetServer":
                        success = await UnsetServiceAsync();
                        break;

                    case "VerifyLocal":
                        success = await VerifyLocalServiceFileIntegrityAsync();
                        break;

                    case "Loopback":
                        // Unlike Loopback_Click, this case uses the caller's own package family
                        // name.
                        success = ProcessManager.AddLoopbackException(sender.PackageFamilyName);
                        break;

                    case "VolumeMax":
                        success = ProcessManager.MaxVolume();
                        break;

                    case "RemoveAll":
                        success = await RemoveServices();
                        break;

                    case "MoveSecondDisplay":
                        ProcessManager.MoveSecondDisplay();
                        // Unlike Second_Click, there is no delay between the move and the
                        // bring-to-front call, and false is passed.
                        ProcessManager.BringMainWindowToFront("POS_NX", false);
                        success = true;
                        break;

                    case "Teamviewer":
                        // This case does no work and always reports success.
                        success = true;
                        break;
                }
            }
            catch (Exception e)
            {
                // Any exception from a worker is logged and leaves the reply as "false".
                AppendLog(e.ToString());
            }

            var toReturn = new ValueSet();
            // The reply carries the result as the string "true" or "false", not as a bool.
            toReturn.Add("result", success ? "true" : "false");
            try
            {
                await args.Request.SendResponseAsync(toReturn);
            }
            finally
            {
                deferral.Complete();
            }
        }

        /// <summary>
        /// The paragraph has zero margin, so each call adds one compact line to the RichTextBox
        /// document.
        /// </summary>
        public static void AppendLog(string text)
        {
            if (IsButtonEventTriggered)
            {
                Paragraph para = new Paragraph();
                para.Margin = new Thickness(0);
                Run run = new Run(text);
                para.Inlines.Add(run);
                MAIN.OutputLog.Document.Blocks.Add(para);
            }
        }

        private async void VerifyLocalServiceFileIntegrity_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            await VerifyLocalServiceFileIntegrityAsync();
            IsButtonEventTriggered = false;
        }

        /// <summary>
        /// First runs CleanUpThatGarbageAsync. If the "LocalService" files check out, the service
        /// is only started. Otherwise the service is stopped, its files are fixed, and it is
        /// restarted. If the stop fails, the method returns false without fixing anything.
        /// </summary>
        private async Task<bool> VerifyLocalServiceFileIntegrityAsync()
        {
            await ProcessManager.CleanUpThatGarbageAsync();

            if (!ServiceManager.IntegrityManager.VerifyFileIntegrity("LocalService"))
            {
                if (await ProcessManager.StopServiceAsync("SOLMERENLocalService"))
                {
                    ServiceManager.IntegrityManager.VerifyAndFixFileIntegrity("LocalService");
                    return await ProcessManager.StartServiceAsync("SOLMERENLocalService");
                }
            }
            else
            {
                return await ProcessManager.StartServiceAsync("SOLMERENLocalService");
            }
            return false;
        }

        private async void VerifyPrinterFileIntegrity_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            DateTime start = DateTime.Now;

            bool success = await VerifyPrinterFileIntegrity();

            // Logs the outcome and the elapsed seconds, measured with DateTime.Now.
            AppendLog(string.Format("{0}, Time: {1}s", success ? "Success" : "Failed", DateTime.Now.Subtract(start).TotalSeconds.ToString()));
            IsButtonEventTriggered = false;
        }

        /// <summary>
        /// Same verify, stop, fix and start sequence as the local service, but it kills and
        /// restarts a process instead of stopping a Windows service.
        /// </summary>
        private async Task<bool> VerifyPrinterFileIntegrity()
        {
            if (!ServiceManager.IntegrityManager.VerifyFileIntegrity("PeripheralService"))
            {
                if (await ProcessManager.KillProcessAsync("PeripheralService"))
                {
                    ServiceManager.IntegrityManager.VerifyAndFixFileIntegrity("PeripheralService");
                    return await ProcessManager.StartProcessAsync("PeripheralService");
                }
            }
            else
            {
                return await ProcessManager.StartProcessAsync("PeripheralService");
            }
            return false;
        }

        private async void VerifyPaymentFileIntegrity_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            await VerifyPaymentFileIntegrity();
            IsButtonEventTriggered = false;
        }

        /// <summary>
        /// The integrity set is named "PaymentService", but the process that is killed and
        /// restarted is "SyvaTra".
        /// </summary>
        private async Task<bool> VerifyPaymentFileIntegrity()
        {
            if (!ServiceManager.IntegrityManager.VerifyFileIntegrity("PaymentService"))
            {
                if (await ProcessManager.KillProcessAsync("SyvaTra"))
                {
                    ServiceManager.IntegrityManager.VerifyAndFixFileIntegrity("PaymentService");
                    return await ProcessManager.StartProcessAsync("SyvaTra");
                }
            }
            else
            {
                return await ProcessManager.StartProcessAsync("SyvaTra");
            }
            return false;
        }

        private void SetService_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            SetService();
            IsButtonEventTriggered = false;
        }

        private bool SetService()
        {
            // Because && short-circuits, installation is attempted only after the "LocalService"
            // files verify.
            if (ServiceManager.IntegrityManager.VerifyFileIntegrity("LocalService") && ProcessManager.InstallService("SOLMERENLocalService"))
            {
                return true;
            }
            return false;
        }

        private async void UnsetService_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            await UnsetServiceAsync();
            IsButtonEventTriggered = false;
        }

        /// <summary>
        /// Kills the "PeripheralService" process before uninstalling the local service. The result
        /// depends only on DeleteService, since UninstallService's return is not used.
        /// </summary>
        private async Task<bool> UnsetServiceAsync()
        {
            if (await ProcessManager.KillProcessAsync("PeripheralService"))
            {
                ProcessManager.UninstallService("SOLMERENLocalService");
                return ServiceManager.IntegrityManager.DeleteService("LocalService");
            }
            else
            {
                return false;
            }
        }

        private void Loopback_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            ProcessManager.AddLoopbackException("ABCPOS-POSNX-Package_f1g6ydah0j4ke");
            IsButtonEventTriggered = false;
        }

        private void Volume_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            ProcessManager.MaxVolume();
            IsButtonEventTriggered = false;
        }

        private void Clear_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            MAIN.OutputLog.Document.Blocks.Clear();
            IsButtonEventTriggered = false;
        }

        private async void Uninstall_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            await RemoveServices();
            IsButtonEventTriggered = false;
        }

        /// <summary>
        /// success starts true, and each component is deleted only if its kill succeeds. Because
        /// &amp;&amp; short-circuits, once one delete fails the later deletes are skipped. For
        /// example, if the first kill and delete succeed, the second kill succeeds but its delete
        /// fails, and the third kill succeeds, then the third DeleteService is never called and the
        /// result is false.
        /// </summary>
        private async Task<bool> RemoveServices()
        {
            bool success = true;

            if (await ProcessManager.KillProcessAsync("SOLMERENLocalService"))
            {
                success = success && ServiceManager.IntegrityManager.DeleteService("LocalService");
            }

            if (await ProcessManager.KillProcessAsync("SyvaTra"))
            {
                success = success && ServiceManager.IntegrityManager.DeleteService("PaymentService");
            }

            if (await ProcessManager.KillProcessAsync("PeripheralService"))
            {
                success = success && ServiceManager.IntegrityManager.DeleteService("PeripheralService");
            }

            return success;
        }

        private async void Kill_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            ValueSet v = new ValueSet();
            v.Add("PARAM", "DIE");
            // Sends a one-entry message, PARAM=DIE, to the service without reading its reply.
            await Connection.SendMessageAsync(v);
            IsButtonEventTriggered = false;
        }

        private async void Second_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                IsButtonEventTriggered = true;
                ProcessManager.MoveSecondDisplay();
                // Gives the display move one second to take effect before the window is raised.
                await Task.Delay(1000);
                ProcessManager.BringMainWindowToFront("POS_NX", true);
            }
            catch (Exception ex)
            {
                AppendLog(ex.ToString());
            }
            finally
            {
                // Resetting the flag in finally keeps AppendLog silent again even after an
                // exception.
                IsButtonEventTriggered = false;
            }
        }

        private void Checksums_Click(object sender, RoutedEventArgs e)
        {
            IsButtonEventTriggered = true;
            // Writes the expected path of the Bread.png asset into the log, built the same way as
            // the tray icon path.
            AppendLog(String.Format("{0}\\Assets\\{1}", AppContext.BaseDirectory.Trim('\\'), "Bread.png"));
            IsButtonEventTriggered = false;
        }
    }
}
