/*
 * Finds the date of the last real row in the budget grid and stores it in the shared last_row_date
 * field, while remove_tmp_row throws away uncommitted budget edits. The date comes from the
 * period_value cell of the last row, skipping the grid's add or template row. With no rows it
 * falls back to one month before the FromYear date, and if parsing fails it falls back to today.
 */
using System;
using Landaro.Utilities;
using System.Windows.Forms;
using Landaro.GemDocuments;
using Landaro.BusinessLogic;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using System.Data.Common;



namespace NorraRix
{
    public partial class FinansKartotek : Form
    {

        private void get_last_row_date()
        {
            if (grid_budget.Rows.Count >= 1)           {
                // Count is at least 1 here, so this is always the last index.
                int r = grid_budget.Rows.Count - 1 < 0 ? 0 :  grid_budget.Rows.Count - 1;

                UltraGridRow ug = grid_budget.Rows[r];

                if (ug.IsAddRow || ug.IsTemplateAddRow || ug.IsUnmodifiedTemplateAddRow)
                {
                    // Steps back past the add row, which holds no period; with a single row the
                    // index clamps to 0 and rereads that row.
                    r = grid_budget.Rows.Count - 2 < 0 ? 0 : grid_budget.Rows.Count - 2;
                    ug = grid_budget.Rows[r];     
                }

                // A failed parse leaves DateTime.MinValue, which the check below replaces with
                // today.
                DateTime.TryParse(ug.Cells["period_value"].Value.ToString(), out last_row_date);
            }
            else{
                last_row_date = Convert.ToDateTime(GlobalVar.FromYear).Date.AddMonths(-1); 
            }

            // da biz həmişə qeyd edilən tarixdən sonra allara row əlavə edəcəyik

            if(last_row_date == DateTime.MinValue) last_row_date = DateTime.Now.Date;
        }
        private void remove_tmp_row()
        {

            try
            {
                // Ending the edit first pushes any pending cell value into the table, so
                // RejectChanges also reverts it.
                bs_budget.EndEdit();
                ds_budget.Tables["finance_budget"].RejectChanges();
                grid_budget.PerformAction(UltraGridAction.DeactivateActiveCell);
            }
            catch (Exception ex)
            {
                // Slashes, spaces and colons are removed from the timestamp to build the log
                // identifier.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "work_order.cs remove_tmp_row (#remove_tmp_row)", ex, "");
            }

        }

        private void grid_budget_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
    
            
        }


        /// <summary>
        /// verilmiş resursları təmizləyin.
        /// </summary>
        /// <param name="disposing">əgər idarəetmə qaydalar verilmiş resurslar silinməli varsa doğruluq; əks halda, false.</param>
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
