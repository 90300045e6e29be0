/*
 * Configures the log grid's column layout and, from a button, deletes old queued mail rows in
 * batches while a small wait form shows progress. The layout handler sets filtering, sort
 * indicator, visible position and minimum width on every column of the first band. The delete
 * handler asks for confirmation, then repeatedly loads up to 100 matching rows, removes and saves
 * them, until a query returns none.
 */
using System;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Linq;
using Landaro.Utilities.Loader;
using System.Data.Entity;
using Infragistics.Win.UltraWinGrid;

namespace Landaro
{
    public partial class DataBase_check : System.Windows.Forms.Form
    {
        private void GridLandaroLog_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            var gridLayout = GridLandaroLog.DisplayLayout;
            var gridBand = gridLayout.Bands[0];

            // Positions start after 1000 and follow the current column order, so the first column
            // gets 1001, the second 1002.
            var colCount = 1000;
            for (int i = 0; i <= gridBand.Columns.Count - 1; i++)
            {
                GridFilter.Set(gridBand.Columns[i]);
                gridBand.Columns[i].SortIndicator = SortIndicator.Descending;
                gridBand.Columns[i].Header.VisiblePosition = colCount = colCount + 1;
                gridBand.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                gridBand.Columns[i].MinWidth = 20;
            }

            ultragrid.set_grid_override_settings(GridLandaroLog, showGroupByInfo: true,heightDynAdjust: true, true, false);
        }

        private void ultraButton28_Click(object sender, EventArgs e)
        {
            LblDeleteEmailDone.Visible = false;
            if (LandaroMessageBox.Show("Ønsker du at slette mailfiler i mails der er ældre end 3 måneder og har status sendt ??", "MailService", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();

                _runWaitForm.SetLoaderText("Sletter email i Sendt");

                try
                {
                using (var MailDB = new LandaroGeneralDataEntities(EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                {


                    var limit = 100;
                    var offset = 0;
                    DateTime ToDate = DateTime.Now.AddMonths(-3);
                    // Rows match only for the active company, status 4 and creation at least three
                    // months ago; ToDate is fixed once, so every batch uses the same cutoff.
                    var items = MailDB.MailService_queue.Where(w => w.Company == GlobalVar.ActiveId && w.c_date <= ToDate && w.status == 4).Take(limit).ToList();
                    while (items != null && items.Count > 0)
                    {
                        _runWaitForm.SetLoaderText("Sletter email fra Sendt [" + (offset = offset + items.Count).ToString() + "]");

                        MailDB.MailService_queue.RemoveRange(items);
                        MailDB.SaveChanges();

                        // Re-querying after SaveChanges ends the loop, because deleted rows no
                        // longer match, so each pass takes the next 100 until none are left.
                        items = MailDB.MailService_queue.Where(w => w.Company == GlobalVar.ActiveId && w.c_date <= ToDate && w.status == 4).Take(limit).ToList();
                    }
                }

                LblDeleteEmailDone.Visible = true;
                }
                finally
                {
                    // Runs even if deletion throws, in which case the done label stays hidden.
                    _runWaitForm.CloseWaitForm();
                    _runWaitForm.Dispose();
                }
            }
        }

        private void ultraButton42_Click(object sender, EventArgs e)
        {
        }
    }
}
