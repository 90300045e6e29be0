/*
 * Saves pending work order changes with retries, and orders grid cells by their row's StatusSort
 * value. SaveWorkOrderContext first checks the audit log and may update work order lines, then
 * saves only if tracked entries changed. A concurrency failure or an unexpected error triggers
 * another attempt, up to ten in all. A validation error is logged and rethrown to the method's
 * outer handler, which logs it and returns. StatusSortComparer_wo_2024 is independent of the save
 * logic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Math = System.Math;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Describes the targeted cell range for searching.
        /// </summary>
        public enum SearchDirectionEnum
        {
            Down,
            Up,
            All
        }

        /// <summary>
        /// Describes the targeted cell content for a search operation.
        /// </summary>
        public enum SearchContentEnum
        {
            AnyPartOfField,
            WholeField,
            StartOfField
        }

        /// <summary>
        /// Returns the row count from the last successful SaveChanges, or 0 when nothing was
        /// pending or no attempt succeeded; exceptions never escape.
        /// </summary>
        public int SaveWorkOrderContext()
        {
            int result = 0;
            int countUpdate = 0;
            try
            {
                bool isConcurrencyException = false;
                do
                {
                    // Counts attempts so the loop condition can stop after the tenth.
                    countUpdate++;
                    isConcurrencyException = false;

                    try
                    {
                        // The line update runs only for a header with a positive ParentId whose
                        // audit data lists the OPGHVD_TMP or OPGLIN_TMP tables, and it runs before
                        // the save on every attempt.
                        if ((CurrentWo_TmpHeader != null) && CurrentWo_TmpHeader.ParentId > 0)
                        {
                            var auditLogs = work_order_overview.GetAuditLogData(WorkOrdersContext);
                            if (auditLogs.Any(w => w.TableName == "OPGHVD_TMP" || w.TableName == "OPGLIN_TMP"))
                            {
                                WoFunctions.UpdWorkorderLine(CurrentWo_TmpHeader);
                            }
                        }

                        if (WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State == EntityState.Modified || x.State == EntityState.Added || x.State == EntityState.Deleted).ToList().Any())
                        {
                            // SaveChanges only runs when an entry is Added, Modified or Deleted.
                            result = WorkOrdersContext.SaveChanges();
                        }
                    }
                    catch (DbUpdateConcurrencyException ex)
                    {
                        isConcurrencyException = true;
                        // Single expects exactly one conflicting entry and throws otherwise, which
                        // the outer handler catches and logs. Reload refreshes that entity from
                        // the database before the next attempt.
                        var dbEntry = ex.Entries.Single();
                        dbEntry.Reload();
                        Log_files.Error_log_email("Concurrency Error", DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss"), "Concurrency Exception during Save",
                               ex, "");
                    }
                    catch (DbEntityValidationException ex)
                    {
                        // Retrieve the error messages as a single string.
                        var errorMessages = string.Join(Environment.NewLine,
                            ex.EntityValidationErrors
                                .Select(eve => $"{eve.Entry.Entity.GetType().Name} ({eve.Entry.State}):" +
                                                string.Join(", ", eve.ValidationErrors
                                                    .Select(ve => $"Property: {ve.PropertyName}, Error: {ve.ErrorMessage}"))));

                        Log_files.Error_log_email("Validation Error", DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss"), "Entity Validation Errors during Save",
                            ex, errorMessages);
                        // Rethrowing skips the retry loop; the outer catch logs again and returns
                        // the current result.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("General Error", DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss"), "Unexpected error during Save",
                            ex, "");

                        // Any other exception is also retried: a failure that persists is logged
                        // on each of ten attempts before the loop ends and the method returns.
                        isConcurrencyException = true;
                    }

                } while (isConcurrencyException && countUpdate < 10);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString("yyyy-MM-dd_HH:mm:ss"),
                    "Work_order_2024.cs SaveWorkOrderContext (#FULL)", ex, "");
            }

            return result;
        }
    }

    /// <summary>
    /// Compares two grid cells by the StatusSort cell of each cell's row rather than by the cells'
    /// own values.
    /// </summary>
    internal class StatusSortComparer_wo_2024 : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            // Parse the two objects passed as a parameter as a UltraGridCell object.
            var cell1 = (Infragistics.Win.UltraWinGrid.UltraGridCell)x;
            var cell2 = (Infragistics.Win.UltraWinGrid.UltraGridCell)y;

            var row1 = cell1.Row;
            var row2 = cell2.Row;
            object StatusSort1 = row1.Cells["StatusSort"].Value;
            object StatusSort2 = row2.Cells["StatusSort"].Value;

            // A failed parse leaves 0, so a null or non-numeric StatusSort sorts as 0; for example
            // "3" against null compares 3 with 0 and returns 1.
            int.TryParse(Convert.ToString(StatusSort1), out var intStatusSort1);
            int.TryParse(Convert.ToString(StatusSort2), out var intStatusSort2);

            return intStatusSort1.CompareTo(intStatusSort2);
        }
    }
}
