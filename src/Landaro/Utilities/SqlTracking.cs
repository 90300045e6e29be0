/*
 * Thin wrappers around the tracked connection calls on GlobalVar that write any failure to an
 * error log under the application's base directory. The two start methods and rollback only log
 * exceptions and swallow them. Commit logs the failure and then rethrows it, so the caller can
 * react to a failed commit.
 */
using System;

namespace Landaro.Utilities
{
    public class SqlTracking
    {

        public static void StartTracking()
        {
            LogFile log = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                GlobalVar.ConnectWithTracking();
            }
            catch (Exception ex)
            {
                    log.WriteToErrorFile("Start Transaction Tracking: " + ex.Message);
            }
        }

        public static void StartTrackingOpen()
        {
            LogFile log = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                GlobalVar.ConnectWithTrackingOpen();
            }
            catch (Exception ex)
            {
                log.WriteToErrorFile("Start Transaction Tracking: " + ex.Message);
            }
        }

        public static void CommitTransAction()
        {
            LogFile log = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                // False here means commit, and RollBackTracking passes true. A failed commit
                // returns false, which is passed on as an exception.
                if (!GlobalVar.disConnectTracking(false))
                    throw new Exception("Commit failed");
            }
            catch (Exception ex)
            {

                log.WriteToErrorFile("Commit Transactions: " + ex.Message);
                // throw; rethrows the original exception with its stack trace kept, including the
                // "Commit failed" one raised above.
                throw;
            }
        }

        public static void RollBackTracking()
        {
            LogFile log = new LogFile(System.AppDomain.CurrentDomain.BaseDirectory);

            try
            {
                // The boolean result is ignored, so a rollback that reports failure is neither
                // logged nor raised.
                GlobalVar.disConnectTracking(true);
            }
            catch (Exception ex)
            {

                log.WriteToErrorFile("Rollback Transactions : " + ex.Message);
            }

        }

    }
}
