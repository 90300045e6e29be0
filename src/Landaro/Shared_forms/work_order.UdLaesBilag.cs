/*
 * Releases bilag locks held by the current user and resets the form's editing view.
 * FindCloseLockedAnnex refreshes the list grid, walks its data rows and, for each row locked to
 * the current user, asks whether to unlock it. On yes it activates that row, clears Locked and
 * LockedBy in the grid and calls UdLaesBilag. UdLaesBilag disables the lines grid, clears its
 * selection, forces both tab controls back to their first tab, leaves only the first main tab
 * enabled and calls setcontrols(false).
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms {
    public partial class work_order : Form {

        /// <summary>
        /// Returns true on both the normal and the exception path, because done_Readout starts true
        /// and is never set false here.
        /// </summary>
        private bool UdLaesBilag(bool Validate) {
            bool done_Readout = true;

            try {
                if (done_Readout) {
                    grid_lines.Enabled = false;
                    this.grid_lines.ActiveRow = null;
                    this.grid_lines.Selected.Rows.Clear();

                    // Both SelectedTab and ActiveTab are set, and only when the first tab is not
                    // already selected.
                    if (this.mcTab.SelectedTab.Index != 0) {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }
                    this.mcTab.Tabs[0].Enabled = true;
                    this.mcTab.Tabs[1].Enabled = false;
                    this.mcTab.Tabs[2].Enabled = false;
                    this.mcTab.Tabs[3].Enabled = false;

                    if (this.tcThisBilag.SelectedTab.Index != 0) {
                        this.tcThisBilag.SelectedTab = this.tcThisBilag.Tabs[0];
                        this.tcThisBilag.ActiveTab = this.tcThisBilag.Tabs[0];
                    }

                    setcontrols(false);
                }
            } catch (Exception z) {
                // The second argument is the current time as text, with slashes and spaces turned
                // into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs UdLaesBilag (#UdLaesBilag)", z, "is_archive: " + is_archive.ToString() + Environment.NewLine +
                    "done_Readout: " + done_Readout.ToString()
                    );

                return done_Readout;
            }

            return done_Readout;
        }

        private void FindCloseLockedAnnex() {
            try {
                refresh_grid(false, false, "FindCloseLockedAnnex");

                if (this.grid_list.Rows.Count != 0) {
                    // Only data rows are enumerated, so group-by and other non-data rows are never
                    // checked for locks.
                    foreach (UltraGridRow row in grid_list.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow)) {
                        bool Locked = false;

                        // A value that doesn't parse as a boolean leaves Locked false, so the row
                        // is skipped.
                        bool.TryParse(row.Cells["Locked"].Value.ToString(), out Locked);

                        // A row counts only when LockedBy exactly matches the current user's
                        // string.
                        if (Locked && (row.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)) {
                            if (LandaroMessageBox.Show("Bilaget " + row.Cells["BilagsNr"].Value + " - " + row.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!\n" +
                        "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst\n\n" +
                        "Skal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
                                this.grid_list.ActiveRow = null;
                                this.grid_list.Selected.Rows.Clear();

                                form_tools.DoFormExist(this.Text);

                                string bilagnr = "";

                                if (grid_list.ActiveRow != null)
                                    bilagnr = this.grid_list.ActiveRow.Cells["BilagsNr"].Value.ToString().Trim();

                                // The row is activated by its index so that the cell writes below
                                // target this locked row.
                                grid_list.Rows[row.Index].Activate();

                                grid_list.ActiveRow.Cells["Locked"].Value = false;
                                grid_list.ActiveRow.Cells["LockedBy"].Value = "";

                                // UdLaesBilag runs once per row the user unlocks, and its result
                                // is ignored.
                                this.UdLaesBilag(false);
                            }
                        }
                    }
                }
            } catch (Exception ez) {
                // Exceptions are logged and swallowed, which ends the loop for any remaining rows.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs FindCloseLockedAnnex (#FindCloseLockedAnnex)", ez, "");
            }
        }
    }
}
