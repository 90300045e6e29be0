/*
 * Plain state records for background work: WorkerStatus tracks a worker's running, error,
 * heartbeat and restart state, and BackgroundJob pairs a named async Action with its last run and
 * last error. Neither class has methods, so every field is set from outside.
 */
using System;
using System.Threading.Tasks;
using ToolLib;
using static Landaro.Utilities.LoginClass;
using static Landaro.Utilities.LoginClass.UserList;

namespace Landaro.Utilities
{
    public class BgWorker_class
    {
        public class WorkerStatus
        {
            public bool IsRunning { get; set; }
            public bool HasError { get; set; }
            public string LastError { get; set; }
            public DateTime LastLoop { get; set; }
            public DateTime LastHeartbeat { get; set; }
            public int RestartCount { get; set; }
        }



        // For jobs med intervaller
        public class BackgroundJob
        {
            public string Name { get; set; }
            public Func<Task> Action { get; set; }    // async job function
            /// <summary>
            /// Stays DateTime.MinValue until something assigns it, so a job that has never run has
            /// the earliest possible date.
            /// </summary>
            public DateTime LastRun { get; set; }
            public DateTime LastErrorTime { get; set; }
            public string LastError { get; set; }
            public bool IsRunning { get; set; }
        }




    }
}
