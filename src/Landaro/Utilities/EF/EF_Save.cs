/*
 * Saves the pending changes of three context types, each with the same retry loop: SaveChanges
 * runs, a DbUpdateConcurrencyException reloads the conflicting entry and the loop tries again, and
 * any other exception ends the call and is logged through Log_files.Error_log_email. The
 * synchronous methods return the saved row count, while the async method returns no count.
 * RollBack works on any DbContext and undoes pending edits in memory without contacting the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using EntityState = System.Data.Entity.EntityState;
using System.Threading.Tasks;

namespace Landaro.Utilities.EF
{
    /// <summary>
    /// Save wrappers that return the SaveChanges count, or 0 on failure after logging, so
    /// exceptions never reach callers.
    /// </summary>
    public static class EF_Save
    {
        #region Function(s)
        /// <summary>
        /// On a concurrency conflict the entity is reloaded from the database and saving is
        /// retried, up to 10 attempts in total.
        /// </summary>
        public static int LandaroFinanceContext(LandaroFinanceEntities DataContext)
        {
            // The count stays 0 unless a SaveChanges call completes; a failed or conflicting
            // attempt never overwrites it.
            int RetValSaveData = 0;
            try
            {
                bool saveFailed;
                // The counter goes up before each attempt, so passes 1 to 10 call SaveChanges and
                // the 11th pass throws, giving at most 10 saves.
                int AtemptCounter = 0;
                do
                {
                    // After 10 failures the exception thrown here is caught and logged below,
                    // and 0 is returned.
                    if (++AtemptCounter > 10) { throw new InvalidOperationException("Save failed after 10 attempts."); }
                    // The flag is reset on every pass, so one successful save ends the loop.
                    saveFailed = false;
                    try
                    {
                        // https://msdn.microsoft.com/en-us/library/jj713040(v=vs.113).aspx
                        RetValSaveData = DataContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        // Single() expects exactly one conflicting entry; if the exception lists
                        // none or several, Single throws InvalidOperationException, which escapes
                        // this catch and ends in the outer catch with 0 returned.
                        saveFailed = true;
                        // Reload overwrites the local values with the database values, so the
                        // other user's change wins and this edit is lost for that entity.
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (Exception ex_log)
            {
                RetValSaveData = 0;
                // In the timestamp string, '/' and spaces become '_' and ':' is removed before it
                // is passed to the logger.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EF_Tools.cs EF_Save (#FULL)", ex_log, "");
            }
            return RetValSaveData;
        }

        /// <summary>
        /// Uses the same loop and limits as the finance method, for the directories context.
        /// </summary>
        public static int LandaroStdDirectoriesContext(LandaroStdDirectoriesEntities DataContext)
        {
            int RetValSaveData = 0;
            try
            {
                bool saveFailed;
                int AtemptCounter = 0;
                do
                {
                    if (++AtemptCounter > 10) { throw new InvalidOperationException("Save failed after 10 attempts."); }
                    saveFailed = false;
                    try
                    {
                        // https://msdn.microsoft.com/en-us/library/jj713040(v=vs.113).aspx
                        RetValSaveData = DataContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        saveFailed = true;
                        // As in the finance method, reloading keeps the database values and drops
                        // this context's edit for that entity.
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (Exception ex_log)
            {
                RetValSaveData = 0;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EF_Tools.cs EF_Save (#FULL)", ex_log, "");
            }
            return RetValSaveData;
        }

        // Async
        // https://code.msdn.microsoft.com/Explore-the-Asynchronous-74154683/sourcecode
        public static async Task LandaroFinanceContextAsync(LandaroFinanceEntities DataContext)
        {
            // Failures are logged and swallowed here, so an awaiting caller completes normally
            // whether or not the save succeeded.
            try
            {
                bool saveFailed;
                int AtemptCounter = 0;
                do
                {
                    if (++AtemptCounter > 10) { throw new InvalidOperationException("Save failed after 10 attempts."); }
                    saveFailed = false;
                    try
                    {
                        // https://msdn.microsoft.com/en-us/library/jj713040(v=vs.113).aspx
                        Task ReturnTask = DataContext.SaveChangesAsync();
                        // Awaits the single save task; the row count is not returned, so async
                        // callers cannot see whether anything was saved.
                        await Task.WhenAll(ReturnTask);
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        // The await sits inside the try, so a concurrency exception raised by the
                        // awaited task lands here just as in the synchronous versions.
                        saveFailed = true;
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (Exception ex_log)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EF_Tools.cs EF_Save (#FULL)", ex_log, "");
            }
        }

        /// <summary>
        /// Uses the same retry loop for the POS context; only the label passed to the logger
        /// differs.
        /// </summary>
        public static int LandaroPOSContext(LandaroPOSEntities DataContext)
        {
            int RetValSaveData = 0;
            try
            {
                bool saveFailed;
                int AtemptCounter = 0;
                do
                {
                    if (++AtemptCounter > 10) { throw new InvalidOperationException("Save failed after 10 attempts."); }
                    saveFailed = false;
                    try
                    {
                        // https://msdn.microsoft.com/en-us/library/jj713040(v=vs.113).aspx
                        RetValSaveData = DataContext.SaveChanges();
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        saveFailed = true;
                        ex.Entries.Single().Reload();
                    }
                } while (saveFailed);
            }
            catch (Exception ex_log)
            {
                RetValSaveData = 0;
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "EF_Tools.cs LandaroPOSContext (#FULL)", ex_log, "");
            }
            return RetValSaveData;
        }

        /// <summary>
        /// Same logic as EF_Tools.RollBack.
        /// </summary>
        public static void RollBack(DbContext DataContext)
        {
            // The non-Unchanged entries are copied into a list before any state is changed, so the
            // loop runs over a fixed set of entries.
            List<DbEntityEntry> entries = DataContext.ChangeTracker
                .Entries()
                .Where(x => x.State != EntityState.Unchanged)
                .ToList();

            foreach (var entry in entries)
            {
                switch (entry.State)
                {
                    // The original values are copied over the current ones before marking the
                    // entry Unchanged; for example, a field edited from 10 to 12 goes back to 10.
                    case EntityState.Modified:
                        entry.CurrentValues.SetValues(entry.OriginalValues);
                        entry.State = EntityState.Unchanged;
                        break;
                    // A new entity is removed from tracking, so a later SaveChanges will not
                    // insert it.
                    case EntityState.Added:
                        entry.State = EntityState.Detached;
                        break;
                    // The pending delete is cancelled and the entity stays tracked with its
                    // current values.
                    case EntityState.Deleted:
                        entry.State = EntityState.Unchanged;
                        break;
                }
            }
        }
        #endregion Function(s)
    }
}
