/*
 * Hosts a Windows service that polls a mail queue and manages its own installation from the
 * command line. Main either runs the service under the Service Control Manager (no arguments) or
 * installs, reinstalls, uninstalls or reports status, returning a ServiceError or ServiceStatus
 * value as the exit code. Once running, OnStart creates a QueueRunner and starts a timer whose
 * callback calls Run, then re-arms the timer. The stopped flag is shared between the pause and
 * stop handlers and the timer callback, so a pending or running tick does not restart polling
 * after a pause or stop.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;
using Microsoft.Win32;
using System.Threading;
using System.Collections.Generic;

namespace Landaro.MailService
{
    /// <summary>
    /// Values are cast to int and returned by Main as process exit codes, with OK = 0 and the rest
    /// numbered 1 to 6 in order.
    /// </summary>
    public enum ServiceError
    {
        OK = 0,
        BadArgument,
        AlreadyInstalled,
        AlreadyRunning,
        NotInstalled,
        StartFailed,
        InstallFailed
    }

    /// <summary>
    /// The -s command returns these numbers as its exit code. GetServiceStatus only produces
    /// Running, Stopped or NotInstalled, never Error.
    /// </summary>
    public enum ServiceStatus
    {
        Running = 0,
        Stopped = 1,
        NotInstalled = 2,
        Error = -1
    }

    #region ServiceRunner

    public class ServiceRunner
    {
        public const string ServiceName = "Landaro Queue";

        /// <summary>
        /// Reading Status throws InvalidOperationException when no service of that name exists,
        /// which is mapped to NotInstalled. Every state other than Stopped, including pending and
        /// paused states, is reported as Running.
        /// </summary>
        public static ServiceStatus GetServiceStatus(string serviceName)
        {
            ServiceController sc = null;
            sc = new ServiceController(serviceName);

            ServiceControllerStatus serviceStatus;
            try
            {
                serviceStatus = sc.Status;
            }
            catch (InvalidOperationException)
            {
                return ServiceStatus.NotInstalled;
            }

            if (serviceStatus == ServiceControllerStatus.Stopped)
                return ServiceStatus.Stopped;

            return ServiceStatus.Running;
        }
    }

    #endregion

    #region MessageQueue

    public class MessageQueue : ServiceBase
    {
        /// <summary>
        /// Used both as ServiceName in InitializeComponent and for every ServiceController in Main,
        /// so all of them address the same registered service.
        /// </summary>
        public const string QueueServiceName = "Landaro Queue";

        private string GetServiceFolder()
        {
            return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }
        private System.Timers.Timer timer1;
        private System.Diagnostics.EventLog eventLog1;
        private System.ComponentModel.Container components = null;
        private MailBee.SmtpMail.Smtp mailer;
        /// <summary>
        /// Read by timer1_Elapsed both before and after a queue run. It is set by OnPause and
        /// OnStop, and cleared by OnStart and OnContinue.
        /// </summary>
        private bool stopped = false;

        /// <summary>
        /// Because the callback stops the timer while a run is in progress, this is the gap between
        /// the end of one run and the start of the next, not a fixed period.
        /// </summary>
        private int pollingInterval = 5000; // in milliseconds; 5000 = 5 seconds

        public MessageQueue()
        {
            this.InitializeComponent();
        }

        #region Service Install / Uninstall

        private static void ShowErrorAndWaitAnyKey(string message)
        {
            Console.WriteLine();
            Console.WriteLine("Error: " + message);
            Console.WriteLine();
            Console.WriteLine("Press any key to continue");
            Console.ReadKey(true);
        }

        // The main entry point for the service.
        static int Main(string[] args)
        {
            if (args.Length > 0)
            {
                // Switches are case-insensitive, and '/' is accepted in place of '-'. For example,
                // "/I+" becomes "-i+". Only prefixes and a trailing '+' are tested, so "-install+"
                // also matches.
                string arg = args[0].ToLower().Replace('/', '-');

                // An optional second argument is forwarded as the service's start argument when
                // this command starts it.
                string commandArg = null;
                if (args.Length > 1)
                    commandArg = args[1];

                // Runs the installer components contained in this executable for both install and
                // uninstall.
                AssemblyInstaller installer = new AssemblyInstaller(Assembly.GetExecutingAssembly().Location, new string[0]);

                // -i installs, and -i+ installs then starts. -r uninstalls an existing
                // installation, reinstalls it, and always starts the service afterwards.
                if (arg.StartsWith("-i") || arg.StartsWith("-r"))
                {
                    bool needInstall = false;

                    if (arg.StartsWith("-r"))
                    {
                        // We want to reinstall (uninstall first) if the service is already installed

                        ServiceController sc = null;
                        sc = new ServiceController(MessageQueue.QueueServiceName);

                        // Starts as Stopped so that, when the service is not installed and Status
                        // throws, the stop step below is skipped.
                        ServiceControllerStatus serviceStatus = ServiceControllerStatus.Stopped;
                        try
                        {
                            serviceStatus = sc.Status;
                        }
                        catch (InvalidOperationException)
                        {
                            needInstall = true;
                        }

                        // Only the Running state triggers a stop, and WaitForStatus here has no
                        // timeout. Other states such as Paused go straight to Uninstall.
                        if (serviceStatus == ServiceControllerStatus.Running)
                        {
                            // We want to re-install, but the service was already running.
                            // So, first try to stop it...
                            sc.Stop();
                            sc.WaitForStatus(ServiceControllerStatus.Stopped);
                            sc.Close();
                        }

                        if (!needInstall)
                        {
                            installer.Uninstall(null);
                            needInstall = true;
                        }

                        // Printed on every -r path, including when nothing was running or
                        // installed.
                        Console.WriteLine("The service stopped successfully");
                    }
                    else
                        needInstall = true;

                    if (needInstall)
                    {
                        try
                        {
                            // When Install throws Win32Exception, Status is checked to tell a real
                            // failure (service absent, so InstallFailed) from an existing
                            // installation. With '+' an existing stopped service falls through and
                            // is started; without '+' it returns AlreadyInstalled.
                            installer.Install(new Hashtable());
                        }
                        catch (Win32Exception e)
                        {
                            ServiceController sc = null;
                            sc = new ServiceController(MessageQueue.QueueServiceName);

                            ServiceControllerStatus serviceStatus;
                            try
                            {
                                serviceStatus = sc.Status;
                            }
                            catch (InvalidOperationException)
                            {
                                ShowErrorAndWaitAnyKey(e.Message);
                                return (int)ServiceError.InstallFailed;
                            }

                            if (arg.EndsWith("+"))
                            {
                                if (serviceStatus == ServiceControllerStatus.Running ||
                                    serviceStatus == ServiceControllerStatus.StartPending)
                                {
                                    Console.WriteLine("Error: The service is already running");
                                    return (int)ServiceError.AlreadyRunning;
                                }
                            }
                            else
                            {
                                Console.WriteLine("Error: The service is already installed");
                                return (int)ServiceError.AlreadyInstalled;
                            }
                        }
                    }

                    // Reached by -i+ or any -r. Plain -i returns OK once installed.
                    if (arg.EndsWith("+") || arg.StartsWith("-r"))
                    {
                        // Install/uninstall and then start

                        bool started = false;

                        ServiceController sc = new ServiceController(MessageQueue.QueueServiceName);
                        // Blocks with no timeout until the service reports Stopped before Start is
                        // issued.
                        sc.WaitForStatus(ServiceControllerStatus.Stopped);

                        // File path supplied?
                        if (commandArg == null)
                            sc.Start();
                        else
                            sc.Start(new string[] { commandArg });

                        // Each wait below is limited to 5 seconds.
                        TimeSpan timeout = TimeSpan.FromSeconds(5);
                        // Waits at most one timeout; if the service passes StartPending before
                        // this poll, the loop below still sees it settle.
                        try
                        {
                            sc.WaitForStatus(ServiceControllerStatus.StartPending, timeout);
                        }
                        catch (System.ServiceProcess.TimeoutException)
                        {
                        }
                        // Repeats 5-second waits until the service settles in Running or Stopped.
                        // A service that fails during startup ends in Stopped, which yields
                        // StartFailed. The loop itself has no overall time limit.
                        do
                        {
                            try
                            {
                                sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
                            }
                            catch (System.ServiceProcess.TimeoutException)
                            {
                            }
                            // The wait should already have ended, since StartPending is in effect...
                            // but just make sure it happened.
                        } while (sc.Status != ServiceControllerStatus.Running && sc.Status != ServiceControllerStatus.Stopped);

                        if (sc.Status == ServiceControllerStatus.Running)
                            started = true;

                        sc.Close();

                        if (started)
                            Console.WriteLine("The service started successfully");
                        else
                        {
                            Console.WriteLine();
                            Console.WriteLine("Error: The service could not be started. See Event Viewer / " +
                                "Application log for details.");
                        }

                        return started ? (int)ServiceError.OK : (int)ServiceError.StartFailed;
                    }
                    else
                        return (int)ServiceError.OK;
                }
                else if (arg.StartsWith("-u"))
                {
                    // -u requires an installed service. A running service is sent Stop without
                    // waiting for it to finish before Uninstall runs.
                    ServiceController sc = null;
                    sc = new ServiceController(MessageQueue.QueueServiceName);

                    ServiceControllerStatus serviceStatus;
                    try
                    {
                        serviceStatus = sc.Status;
                    }
                    catch (InvalidOperationException)
                    {
                        Console.WriteLine("Error: The service was not installed");
                        return (int)ServiceError.NotInstalled;
                    }

                    if (serviceStatus == ServiceControllerStatus.Running)
                    {
                        sc.Stop();
                        sc.Close();
                    }

                    installer.Uninstall(null);

                    return (int)ServiceError.OK;
                }
                else if (arg.StartsWith("-s"))
                {
                    // The exit code is the ServiceStatus value: 0 running, 1 stopped, 2 not
                    // installed.
                    return (int)ServiceRunner.GetServiceStatus(MessageQueue.QueueServiceName);
                }
                else
                {
                    Console.WriteLine("Bad command-line arguments");
                    return (int)ServiceError.BadArgument;
                }
            }
            else
            {
                // With no arguments the process is assumed to be launched by the Service Control
                // Manager, and Run blocks until the service ends.
                ServiceBase[] ServicesToRun = new ServiceBase[] { new MessageQueue() };
                ServiceBase.Run(ServicesToRun);

                return (int)ServiceError.OK;
            }
        }

        #endregion

        #region Service Component Designer generated code

        /// <summary>
        /// The timer gets an Interval of 1 ms, but it is not started here; OnStart and OnContinue
        /// start it. CanPauseAndContinue is what lets the OnPause and OnContinue overrides be
        /// called.
        /// </summary>
        private void InitializeComponent()
        {

            this.timer1 = new System.Timers.Timer();
            this.eventLog1 = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            //
            // timer1
            //
            this.timer1.Interval = 1;
            this.timer1.Elapsed += new System.Timers.ElapsedEventHandler(this.timer1_Elapsed);
            //
            // QueueService
            //
            this.CanPauseAndContinue = true;
            this.ServiceName = MessageQueue.QueueServiceName;
            ((System.ComponentModel.ISupportInitialize)(this.timer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region ServiceMethods

        /// <summary>
        /// Set things in motion so your service can do its work.
        /// </summary>
        /// <param name="args">Command line arguments</param>
        protected override void OnStart(string[] args)
        {
            if (args != null && args.Length > 0)
            {
                string filePath = args[0];
            }

            this.stopped = false;
            // A fresh QueueRunner is created on each start, and OnStop and timer1_Elapsed use it
            // through _qr.
            _qr = new QueueRunner(true);
            // A 1 ms interval makes the first queue run fire almost immediately. timer1_Elapsed
            // then switches to pollingInterval for the following runs.
            this.timer1.Interval = 1;
            this.timer1.Start();
        }


        /// <summary>
        /// Runs the service logic in a console process: OnStart begins the timer, and ReadLine
        /// keeps the process alive while ticks run on timer threads.
        /// </summary>
        private void DebugRun()
        {
            this.OnStart(null);
            Console.ReadLine();
        }

        #endregion

        #region Overriden methods/events (ServiceBase)

        /// <summary>
        /// Resume a paused service.
        /// </summary>
        protected override void OnContinue()
        {
            // Reuses the QueueRunner from OnStart, and like OnStart schedules an immediate first
            // run.
            this.stopped = false;
            this.timer1.Interval = 1;
            this.timer1.Start();
        }
        /// <summary>
        /// Pause the service.
        /// </summary>
        protected override void OnPause()
        {
            // The flag is set before the timer is stopped, so a callback already inside Run will
            // not re-arm the timer when it finishes.
            this.stopped = true;
            this.timer1.Stop();
            if (this.mailer != null)
                this.mailer.StopJobs();
        }

        /// <summary>
        /// Quickly stop the service.
        /// </summary>
        protected override void OnStop()
        {
            // Besides stopping future ticks, this aborts a send in progress on the runner's mailer
            // so the stop request does not wait for it.
            this.stopped = true;
            this.timer1.Stop();

            if (_qr != null && _qr.Mailer.IsBusy)
                _qr.Mailer.Abort();
        }

        /// <summary>
        /// Called when a Timer's Interval has elapsed.
        /// </summary>
        /// <param name="sender">Sender of an event.</param>
        /// <param name="e">ElapsedEventArgs arguments.</param>
        QueueRunner _qr;
        /// <summary>
        /// Stops the timer first so runs never overlap, since System.Timers.Timer raises Elapsed on
        /// thread-pool threads. The stopped flag is checked both before and after Run because a
        /// pause or stop can arrive during the run.
        /// </summary>
        private void timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.timer1.Stop();

            // No need to re-enter the timer logic if the service was stopped or paused
            // by the user (performance optimization).
            if (this.stopped)
                return;

            // Restore normal interval if it was changed

            if (this.timer1.Interval != this.pollingInterval)
                this.timer1.Interval = this.pollingInterval;

            // Do your thing...
            _qr.Run();


            // No need to re-start the timer if the service was stopped or paused
            // by the user (performance optimization).
            if (this.stopped)
                return;

            // Re-armed only after Run returns, so the next run starts pollingInterval ms (5
            // seconds) after this one ends.
            this.timer1.Start();
        }

        #endregion
    }
    #endregion
}
