/*
 * Handles the log viewer's two reload buttons and the form's designer Dispose. One reloads log
 * data for the period in the two date pickers. The other sets the pickers to a fixed start through
 * the end of the current year, reloads, unbinds four detail grids and returns every tab control to
 * its first tab. Both keep the form disabled while get_data runs.
 */
#region

using System;
using System.Windows.Forms;
using Landaro.DAL;

using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;


#endregion

namespace Landaro.Functions
{
	public partial class view_log : Form
    {
	   	
		
		#region Button opdater logfile data

		/// <summary>
		/// Reloads the log data for the period in the date pickers; a period that ends before it
		/// starts is refused.
		/// </summary>
		private void bu_update_data_Click(object sender, EventArgs e)
		{
            DateTime fromDateTime = Convert.ToDateTime(cb_from_date.Value);
            DateTime toDateTime = Convert.ToDateTime(cb_to_date.Value);
            // Equal dates pass, so a single-day period is accepted.
            if (fromDateTime <= toDateTime)
            {
                // The form stays disabled while get_data runs on the UI thread, so no further
                // clicks act until the load returns.
                Enabled = false;
                get_data(fromDateTime, toDateTime);
                Enabled = true;
            }
            else
                MessageBoxLandaroUtil.Show("Fejl", "Fejl i periode", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		#endregion

		#region Button opdater ALLE logfile data
		
		private void	 bu_update_data_all_Click(object sender, EventArgs e)
		{		   
		    
            // The period runs from this fixed start to the last day of the current year.
            DateTime fromDateTime = new DateTime(2000, 1, 1);
 
            DateTime toDateTime = new DateTime(DateTime.Today.Year, 12, 31);
            if (fromDateTime <= toDateTime) {
                // Writing the period back into the pickers means a later plain update reloads the
                // same period.
                cb_from_date.Value = fromDateTime;
                cb_to_date.Value = toDateTime;
                Enabled
			        = false;
                get_data(fromDateTime, toDateTime);
                Enabled
			        = true;
            }
            else
            {
                // The fallback period starts on the first of the month six months before the
                // current month and ends on the last day of the current year.
                var date0 = DateTime.Today;
                var date1 = new DateTime(date0.Year, date0.Month, 1);
                var date2 = date1.AddMonths(-6);
		        
                var date12 = new DateTime(DateTime.Today.Year, 12, 31);
                MessageBoxLandaroUtil.Show("Fejl",
                    "Fejl i periode\n\nPeriode sættes til:\n" + date2.ToShortDateString() + " - " +
                    date12.ToShortDateString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                cb_from_date.Value = date2;
                cb_to_date.Value = date12;

                Enabled
                    = false;
                get_data(date2, date12);
                Enabled
                    = true;
            }

			// Unbind data source
            gridLogFilesErrorExport_detail_all.DataSource = null;
            // Each detail grid loses its data source, its data member and its bindings, so it
            // shows no rows left over from before the reload.
            gridLogFilesErrorExport_detail_all.DataMember = null;
            gridLogFilesErrorExport_detail_all.DataBindings.Clear();
            gridLogFilesDoneImport_detail_all.DataSource = null;
            gridLogFilesDoneImport_detail_all.DataMember = null;
            gridLogFilesDoneImport_detail_all.DataBindings.Clear();
                    

            // Unbind data source
            gridLogFilesDoneExport_detail_all.DataSource = null;
            gridLogFilesDoneExport_detail_all.DataMember = null;
            gridLogFilesDoneExport_detail_all.DataBindings.Clear();
            
			gridLogFilesErrorImport_detail_all.DataSource = null;
			gridLogFilesErrorImport_detail_all.DataMember = null;
			gridLogFilesErrorImport_detail_all.DataBindings.Clear();

			// Each tab control goes back to its first tab, so every view opens at its start after
			// the reload.
			tc_log_files.SelectedTab = tc_log_files.Tabs[0];
			tc_log_files_export_error.SelectedTab = tc_log_files_export_error.Tabs[0];
			tc_log_files_import_error.SelectedTab = tc_log_files_import_error.Tabs[0];
			
			tc_log_files_export_done.SelectedTab = tc_log_files_export_done.Tabs[0];
			tc_log_files_import_done.SelectedTab = tc_log_files_import_done.Tabs[0];
			
			tc_log_files_all.SelectedTab = tc_log_files_all.Tabs[0];
		}
	    #endregion

        #region Designer properties  
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and only if the designer
            // created a container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
