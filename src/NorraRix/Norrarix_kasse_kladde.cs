/*
 * Maintains the line rows of a grid: adds a new row prefilled from the last one, deletes the
 * active row after a prompt and renumbers what remains, and opens a dropdown for some cells on
 * entering edit mode. The rows live in the _dsKasseKladde table named by lines_tbl_name, which
 * grid_kladde_linjer displays and _bsKladdeLinjer tracks as its current item. Both editing methods
 * call remove_tmp_row before anything else, and then keep DataSet changes committed with
 * AcceptChanges around each edit. kk_settings.annex_current carries the BilagsNr value from one
 * new row to the next.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using ToolLib;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Win;

namespace NorraRix
{
    public partial class Norrarix_kasse_kladde : Form
    {
        /// <summary>
        /// ----------------------------------------------------------------------
        /// Procedure : InsertNewRowIntoGrid
        /// Purpose   : 
        /// Arguments : 
        /// Notes     : 
        /// ----------------------------------------------------------------------
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            // Runs before the grid is inspected, so the last row read below is whatever remains
            // after it.
            remove_tmp_row();
            // --------------------------------------------
            DateTime last_date = new DateTime(2000, 1, 1);
            // Stays 0 for an empty grid, so the first row gets line_no 0.
            int last_line_number = 0;
            // --------------------------------------------
            DataRow dr;
            if (grid_kladde_linjer.Rows.Count > 0)
            {
                // TryParse leaves 0 when line_no does not parse, so the new line then gets number
                // 1.
                int.TryParse(this.grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Cells["line_no"].Value.ToString(), out last_line_number);
                last_line_number = last_line_number + 1;
                // annex_current is only ever raised, never lowered: with a last BilagsNr of 7 and
                // annex_current 5 it becomes 8, but with annex_current 10 it stays 10 and the new
                // row reuses 10.
                int last_BilagsNr = 0;
                int.TryParse(this.grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Cells["BilagsNr"].Value.ToString(), out last_BilagsNr);
                // --------------------------------------------
                if (kk_settings.annex_current < last_BilagsNr + 1)
                    kk_settings.annex_current = last_BilagsNr + 1;
                // --------------------------------------------
                DateTime parsed_date;
                // Copies the last row's date so consecutive lines default to the same date.
                if (DateTime.TryParse(this.grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Cells["Dato"].Value.ToString(), out parsed_date))
                    last_date = parsed_date;
            }
            else
            {
                // With no rows, the date is today and annex_current always advances by one.
                last_date = System.DateTime.Today;
                kk_settings.annex_current = kk_settings.annex_current + 1;
            }
            // --------------------------------------------
            _dsKasseKladde.AcceptChanges();
            // --------------------------------------------
            dr = _dsKasseKladde.Tables[lines_tbl_name].NewRow();
            // --------------------------------------------
            dr["Company"] = GlobalVar.ActiveId;
            // current_id ties the row to the open record along with the active company.
            dr["KladdeId"] = current_id;
            // --------------------------------------------
            dr["dato"] = last_date;
            // The BilagsNr chosen above becomes the new row's number.
            dr["BilagsNr"] = kk_settings.annex_current;
            dr["DType"] = 0;
            dr["DKontoNr"] = "";
            dr["Tekst"] = "";
            dr["MomsKode"] = "";
            dr["Belob"] = 0.00m;

            dr["MType"] = "";
            dr["Mkonto"] = "";
            dr["Dim"] = "";
            dr["Valuta"] = GlobalVar.ActiveStdValuta;

            // New rows start in the standard currency with Kurs 100 and every amount at zero.
            dr["Kurs"] = 100.00m;
            dr["Moms"] = 0.00m;
            dr["Netto"] = 0.00m;

            dr["Eksternt_BilagsNr"] = "";

            // Continues numbering from the last grid row, e.g. a last line_no of 4 gives 5.
            dr["line_no"] = last_line_number;


            dr["post_type"] = "";
            dr["due_date"] = DBNull.Value;

            dr["proj_hvd_id"] = DBNull.Value;
            dr["art_id"] = DBNull.Value;
            // The current employee id is stamped on every new row.
            dr["employee_id"] = GlobalVar._CurrentMedarbejderId;
            dr["BelobRV"] = 0.00m;
            dr["NettoRV"] = 0.00m;

            dr["line_note"] = "";
            // --------------------------------------------
            _dsKasseKladde.Tables[lines_tbl_name].Rows.Add(dr);
            // --------------------------------------------

            int rows_cnt = this.grid_kladde_linjer.Rows.Count;
            // The count now includes the added row; the grid's last row is activated and edit mode
            // starts in its Dato cell, so typing begins at the date.
            if (rows_cnt > 0)
            {
                UltraGridRow ugr = grid_kladde_linjer.Rows.Last();
                ugr.Activate();
                ugr.Selected = true;

                if (ugr != null)
                {

                    ugr.Cells["Dato"].Activate();
                    ugr.Cells["Dato"].Selected = true;
                }
                grid_kladde_linjer.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// ----------------------------------------------------------------------
        /// Procedure : DeleteKey_Pressed
        /// Purpose   : 
        /// Arguments : 
        /// Notes     : 
        /// ----------------------------------------------------------------------
        /// </summary>
        private void DeleteKey_Pressed()
        {
            remove_tmp_row();
            // --------------------------------------------
            bool BActiveRowIsNotInUse = true;
            if (grid_kladde_linjer.ActiveRow != null)
            {
                // Nothing happens unless the user answers Yes; the prompt shows the row's line_no
                // and BilagsNr.
                DialogResult result = MessageBox.Show("Ønsker du at slette linjen" + System.Environment.NewLine + "[ " + grid_kladde_linjer.ActiveRow.Cells["line_no"].Value.ToString() + " ] med bilagsnummer: " + grid_kladde_linjer.ActiveRow.Cells["BilagsNr"].Value.ToString(), "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // --------------------------------------------
                if (result == DialogResult.Yes)
                {
                    // Relies on _bsKladdeLinjer.Current being the same row as the grid's
                    // ActiveRow, since values are taken from both.
                    DataRow dr = ((DataRowView)_bsKladdeLinjer.Current).Row;

                    // The table position, not the grid position, is what DoDelete receives with
                    // "Id" as key column.
                    int active_row_index = _dsKasseKladde.Tables[lines_tbl_name].Rows.IndexOf(dr);
                    // The grid position is kept to choose which row to activate once the deletion
                    // is done.
                    int active_grid_index = grid_kladde_linjer.ActiveRow.ListIndex;
                    int active_id;
                    int.TryParse(dr["id"].ToString(), out active_id);
                    string active_item_no = "";
                    active_item_no = grid_kladde_linjer.ActiveRow.Cells["BilagsNr"].Value.ToString();
                    if (BActiveRowIsNotInUse)
                    {
                        grid_kladde_linjer.Refresh();
                        //Parameters: table, current_row, pk column
                        int status = ToolLib.DbFunctionsAll.DoDelete(_dsKasseKladde.Tables[lines_tbl_name], active_row_index, "Id");
                        // Only a status of 1 removes the row from the grid; any other value leaves
                        // grid and table as they were.
                        if (status == 1)
                        {
                            // Passing false deletes without the grid's own confirmation prompt,
                            // since one was already shown.
                            grid_kladde_linjer.ActiveRow.Delete(false);
                            //handle rows shift in grid
                            // --------------------------------------------
                            _dsKasseKladde.AcceptChanges();
                            // --------------------------------------------
                            try
                            {
                                if (grid_kladde_linjer.Rows.Count > 0)
                                {
                                    foreach (UltraGridRow row in grid_kladde_linjer.Rows)
                                    {
                                        DataRow row_value = (row.ListObject as DataRowView).Row;
                                        int location = _dsKasseKladde.Tables[lines_tbl_name].Rows.IndexOf(row_value);
                                        _dsKasseKladde.Tables[lines_tbl_name].Rows[location]["line_no"] = row.Index + 1;
                                        // The update result is not checked, so a failed write
                                        // still leaves the new number in memory.
                                        int result_ = ToolLib.DbFunctionsAll.DoUpdate(_dsKasseKladde.Tables[lines_tbl_name], location, 1, true, "Id");
                                    }
                                    // Marks the renumbered rows unchanged so they are not treated
                                    // as pending edits later.
                                    _dsKasseKladde.Tables[lines_tbl_name].AcceptChanges();
                                    grid_kladde_linjer.Refresh();
                                    // Activates the row just above the deleted one; deleting the
                                    // first row activates the new first row instead.
                                    if (active_grid_index > 0)
                                    {
                                        grid_kladde_linjer.Rows[active_grid_index - 1].Activate();
                                        grid_kladde_linjer.Rows[active_grid_index - 1].Selected = true;
                                    }
                                    else
                                    {
                                        grid_kladde_linjer.Rows[0].Activate();
                                        grid_kladde_linjer.Rows[0].Selected = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception while renumbering or activating is logged with the
                                // current time, its slashes, spaces and colons replaced, as part
                                // of the name.
                                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                            }

                            if (grid_kladde_linjer.Rows.Count == 0)
                            {
                            }
                            // --------------------------------------------
                        }
                        // --------------------------------------------
                    }
                    else
                    {
                        MessageBox.Show("Linje: [ " + grid_kladde_linjer.ActiveRow.Cells["line_number"].Value.ToString() + " ] med varenummer: " + grid_kladde_linjer.ActiveRow.Cells["item_number"].Value.ToString() + " kunne ikke slettes!" + '\n' + "Prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// ----------------------------------------------------------------------
        /// Procedure : ShowActiveCellValueList
        /// Purpose   : Called from beforeEnterEditmode, displays the editmode list directly for some columns
        /// Arguments : 
        /// Notes     : 
        /// ----------------------------------------------------------------------
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string sProcName = "";
            string ActiveColumnName = "";
            if (grid_kladde_linjer.ActiveRow != null)
            {
                if (grid_kladde_linjer.ActiveCell != null)
                {
                    // --------------------------------------------
                    Infragistics.Win.UltraWinGrid.UltraGridCell cell = grid_kladde_linjer.ActiveCell;
                    // DKontoNr is tested first so it never reaches the dropdown toggle below.
                    if (cell.Column.Key == "DKontoNr")
                    {
                    }
                    else if (cell.Column.Key == "DType" || cell.Column.Key == "location_id" || cell.Column.Key == "location_to_id")
                    {
                        // Opens the value list at once for DType, location_id and location_to_id,
                        // so no extra click is needed.
                        grid_kladde_linjer.PerformAction(UltraGridAction.ToggleDropdown);
                    }
                }
            }
        }

       
    }
}
