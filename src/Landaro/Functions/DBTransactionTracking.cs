/*
 * Wraps the tracked database connection held by GlobalVar in three static calls: StartTracking
 * opens it, then either CommitTransAction or RollBackTracking ends it. Each call writes its own
 * errors to a log file in the application base directory. Only a failed commit is passed back to
 * the caller; start and rollback failures are only logged.
 */
using System;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public class DBTransactionTracking
    {
        public DBTransactionTracking()
        {
        }

        public static void StartTracking()
        {
            // A new LogFile is created on every call, so no log state is shared between the three
            // methods.
            LogFile mLog = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
         
            try
            {
                Landaro.Utilities.GlobalVar.ConnectWithTracking();
            }
            catch (Exception ex)
            {
                // The error is swallowed here, so callers are not told that tracking failed to
                // start.
                mLog.WriteToErrorFile("Start Transaction Tracking: " + ex.Message);
            }

        }

        public static void CommitTransAction()
        {
            LogFile mLog = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                // Passing false ends tracking without rollback; this is the commit path. It reports a
                // failed commit as false, which is passed on as an exception.
                if (!Landaro.Utilities.GlobalVar.disConnectTracking(false))
                    throw new Exception("Commit failed");
            }
            catch (Exception ex)
            {
                mLog.WriteToErrorFile("Commit Transactions: " + ex.Message);
                // Rethrowing keeps the original stack, so the caller can react to a failed commit
                // after it has been logged.
                throw;
            }
        }

        public static void RollBackTracking()
        {
            LogFile mLog = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                // Passing true ends tracking with rollback; its return value is not checked, so
                // only an exception is logged.
                Landaro.Utilities.GlobalVar.disConnectTracking(true);
            }
            catch (Exception ex)
            {
                mLog.WriteToErrorFile("Rollback Transactions : " + ex.Message);
            }
        }

    }
}
