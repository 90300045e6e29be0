/*
 * Handles events for the sales order form's orders grid, plus the single-line invoice toggle and
 * report-suffix helpers. As each orders row is initialised, ids are turned into display text by
 * looking them up in in-memory tables (departments, dimensions, sales persons, task types, app
 * users). The handler also styles the status cell and row selector by OrdreStatus_id and rewrites
 * LockedBy through GetLockedBy. When a row is activated, that status style is copied onto band 0's
 * highlight appearances, and the currency labels and form title are refreshed. Double-clicking a
 * row loads it through IndlaesBilag on a fresh connection unless the tab at index 1 is selected.
 * On that tab, rbNotDetailInvoice switches single-line invoice mode on or off, and helper methods
 * pick a report suffix from file names on disk.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        #region GRID EVENTS

        /// <summary>
        /// Runs once per orders row as the grid binds or refreshes. Each lookup block has its own
        /// try, so a failure is logged and the other columns are still filled. A nonzero id with no
        /// match is written as the bare number, and zero or unparsable gives an empty string. For
        /// example, department 7 missing from _dt_departments shows 7 in department_str.
        /// </summary>
        private void GridOrders_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            //#department_str
            if (LicenseUtils.Departments == true)
            {
                int department_id = 0;
                try
                {
                    // A null department value makes ToString throw here. The catch then logs it
                    // and leaves department_str as it was.
                    if (e.Row.Cells.Exists("department")) { int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id); }
                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            // Linear scan per row: Field<Int32>("id") needs a non-null int id
                            // column, and FirstOrDefault yields null when nothing matches.
                            DataRow result = _dt_departments.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == department_id).FirstOrDefault();
                            if (result != null)
                            {
                                e.Row.Cells["department_str"].Value = result["name"].ToString();
                            }
                            else
                            {
                                e.Row.Cells["department_str"].Value = department_id;
                            }
                        }
                        else
                        {
                            e.Row.Cells["department_str"].Value = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The final argument carries the id that was being resolved, so the log shows
                    // which value failed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#department_str)", ex, "department_id: " + department_id.ToString());
                }
            }
            if (LicenseUtils.Dimensions == true)
            {
                int Dim_id = 0;
                try
                {
                    if (e.Row.Cells.Exists("Dim")) { int.TryParse(e.Row.Cells["Dim"].Value.ToString(), out Dim_id); }
                    if (e.Row.Cells.Exists("Dim_str"))
                    {
                        if (Dim_id != 0)
                        {
                            // Dimension rows keep their display text in the "Value" column rather
                            // than "name".
                            DataRow result = _dt_dimesions.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == Dim_id).FirstOrDefault();
                            if (result != null)
                            {
                                e.Row.Cells["Dim_str"].Value = result["Value"].ToString();
                            }
                            else
                            {
                                e.Row.Cells["Dim_str"].Value = Dim_id;
                            }
                        }
                        else
                        {
                            e.Row.Cells["Dim_str"].Value = "";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#Dim_str)", ex, "Dim_id: " + Dim_id.ToString());
                }
            }
            //#sales_person_str
            int sales_person_id = 0;
            try
            {
                // Convert.ToString turns a null cell into an empty string, so TryParse fails,
                // sales_person_id stays 0 and sales_person_str becomes empty instead of the block
                // throwing.
                if (e.Row.Cells.Exists("sales_person")) { int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id); }
                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        DataRow result = _dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<Int32>("id") == sales_person_id).FirstOrDefault();
                        if (result != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = result["name"].ToString();
                        }
                        else
                        {
                            e.Row.Cells["sales_person_str"].Value = sales_person_id;
                        }
                    }
                    else
                    {
                        e.Row.Cells["sales_person_str"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridOrders_InitializeRow (#sales_person)", ex, "sales_person_id: " + sales_person_id.ToString());
            }
            //#TaskType_str
            int TaskType = 0;
            try
            {
                if (e.Row.Cells.Exists("TaskType")) { int.TryParse(e.Row.Cells["TaskType"].Value.ToString(), out TaskType); }
                if (e.Row.Cells.Exists("TaskType_str"))
                {
                    if (TaskType != 0)
                    {
                        // Task types come from the _TaskTypes collection of ProjTaskTypes and are
                        // matched on type_id, not on a DataTable id column.
                        ProjTaskTypes result = _TaskTypes.Where(w => w.type_id == TaskType).FirstOrDefault();
                        if (result != null)
                        {
                            e.Row.Cells["TaskType_str"].Value = result.name;
                        }
                        else
                        {
                            e.Row.Cells["TaskType_str"].Value = TaskType;
                        }
                    }
                    else
                    {
                        e.Row.Cells["TaskType_str"].Value = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#TaskType_str)", ex, "TastType: " + TaskType.ToString());
            }
            //#AppUserName
            try
            {
                // In archive mode the modifier (m_by) is shown, otherwise the creator (c_by). If
                // archive mode is on but m_by is absent, the c_by branch is tried instead. With
                // neither column the id stays 0.
                int _BookedBy = 0;
                if (this.is_archive == true && e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);
                }
                else if (e.Row.Cells.Exists("c_by"))
                {
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);
                }

                // When no app user has this id, career is null and AppUserName keeps its existing
                // value.
                var career = (from b in dt_appusers.AsEnumerable() where b.Field<Int32>("id") == _BookedBy select new { Loginname = b.Field<string>("Loginname") }).ToList().FirstOrDefault();
                if (career != null)
                {
                    if (e.Row.Cells.Exists("AppUserName")) { e.Row.Cells["AppUserName"].Value = career.Loginname; }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }
            //#OrdreStatus
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                // Status ids 0 to 4 each map to a style resource, applied to both the status cell
                // and the row selector. This block sits outside any try, so a missing or non-int
                // OrdreStatus_id makes the cast throw out of the handler.
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 1";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 1";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 4";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 4";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 3 Light";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 3 Light";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 6";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 6";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName = "GridStatus 7";
                e.Row.RowSelectorAppearance.StyleResourceName = "GridStatus 7";
            }
            else
            {
                // Any other status id leaves both styles untouched; the cast still requires the
                // value to be an int.
                _ = (int)e.Row.Cells["OrdreStatus_id"].Value;
            }

            try
            {
                //#LockedBy
                string LockedBy = "";
                // The current LockedBy text and the m_by id are both handed to GetLockedBy, whose
                // result replaces the cell value.
                if (e.Row.Cells.Exists("LockedBy")) LockedBy = Convert.ToString(e.Row.Cells["LockedBy"].Value);
                int m_by = 0;
                if (e.Row.Cells.Exists("m_by")) int.TryParse(Convert.ToString(e.Row.Cells["m_by"].Value), out m_by);
                // This assignment is not guarded by Exists, so a grid without LockedBy throws here
                // and the catch logs it.
                e.Row.Cells["LockedBy"].Value = GetLockedBy(LockedBy, m_by);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridOrders_InitializeRow (#LockedBy)", ex, "");
            }

            // Commits the cell values written above to the row's underlying data.
            e.Row.Update();
        }

        /// <summary>
        /// A new db_conn named after the form is created for each load and disposed as soon as
        /// IndlaesBilag returns. Rows with index -1 are ignored.
        /// </summary>
        private void GridOrders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1 && mcTabMain.SelectedTab.Index != 1)
                {
                    using (db_conn conn = new db_conn(Name))
                    {
                        IndlaesBilag(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridOrders_DoubleClickRow (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Makes the double-clicked row the active and selected row, under the same conditions as
        /// the row double-click handler.
        /// </summary>
        private void GridOrders_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1 && mcTabMain.SelectedTab.Index != 1)
                {
                    e.Cell.Row.Activate();
                    e.Cell.Row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs GridOrders_DoubleClickCell (#FULL)", ex, "");
            }
        }

        private void GridOrders_AfterRowActivate(object sender, EventArgs e)
        {
            // The status style set in InitializeRow is copied onto band 0's selected row, active
            // row and active cell appearances. This keeps the highlighted row in its status
            // colour.
            string line_color_style = GridOrders.ActiveRow.Cells["OrdreStatus"].Appearance.StyleResourceName;
            GridOrders.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = line_color_style;
            GridOrders.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = line_color_style;
            GridOrders.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = line_color_style;
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
            {
                int id = 0;
                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out id);
                int BilagsNr = 0;
                int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                // An empty Valuta falls back to GlobalVar.ActiveStdValuta, and both label pairs
                // show it. For example, "EUR" gives "Valuta  (EUR)".
                _valuta_label = GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                this.lTotalFakInklMoms.Text = "Total";
                this.lTotalFakInklMomsFirst.Text = "Valuta  (" + _valuta_label + ")";

                this.lTotalFakInklMomsLine.Text = "Total";
                this.lTotalFakInklMomsFirstLine.Text = "Valuta  (" + _valuta_label + ")";

                // An unparsable BilagsNr stays 0, so the title is built from "0".
                this.Text = GetFormTitle(BilagsNr.ToString());
                CheckContainDocument();
            }
        }

        /// <summary>
        /// Delete is marked handled only when a real row is active, so that key press does not
        /// reach the grid's own handling.
        /// </summary>
        private void GridOrders_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Re-activates and re-selects the active row when focus leaves the grid, so it stays
        /// highlighted.
        /// </summary>
        private void GridOrders_Leave(object sender, EventArgs e)
        {
            if (GridOrders.ActiveRow != null)
            {
                GridOrders.ActiveRow.Activate();
                GridOrders.ActiveRow.Selected = true;
            }
        }

        #endregion GRID EVENTS

        /// <summary>
        /// Acts only on the tab at index 1 and only when GridLines has rows. Checking the box
        /// enables single-line invoice mode; unchecking it clears the flag on the header, saves it
        /// and rebinds the lines.
        /// </summary>
        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            if(mcTabMain.ActiveTab.Index == 1)
            {
                if (GridLines.Rows.Count > 0)
                {
                    // Called before either branch, with or without the box checked.
                    RemoveTmpLine(true);
                    if (rbNotDetailInvoice.Checked == true)
                    {

                        // Single-line mode requires every line to share one VAT code. This is
                        // checked on a list built from the current lines table.
                        if (Validatecontent.Check_AllLineVatAreTheSame(list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name])))
                        {
                            decimal subTotal = new decimal(0.00);
                            _ = decimal.TryParse(tbSubtotal.Text, out subTotal);
                            decimal Invoice_amount = new decimal(0.00);
                            _ = decimal.TryParse(tb_invoice_amount.Text, out Invoice_amount);
                            // The subtotal is copied into the invoice amount only when that amount
                            // is zero or unparsable, so an amount already entered is kept. For
                            // example, subtotal 1250.00 and an empty amount give 1250.00.
                            if (Invoice_amount == new decimal(0.00))
                            {
                                this.tb_invoice_amount.Value = subTotal;
                            }
                            l_not_detail_invoice.Visible = true;
                            if (l_not_detail_invoice.Visible)
                            {
                                // The label's text depends on whether FindNotDetailDiffLine
                                // returns a row or null.
                                UltraGridRow line = FindNotDetailDiffLine();
                                if (line != null)
                                {
                                    l_not_detail_invoice.Text = "AKTIV og udført";
                                }
                                else
                                {
                                    l_not_detail_invoice.Text = "AKTIV, men ikke udført";
                                }
                            }
                            tb_invoice_text.Enabled = true;
                            tb_invoice_text.ReadOnly = false;
                            btn_name_popup.Enabled = tb_invoice_text.Enabled;
                            buMakeOneLineInvoice.Enabled = true;
                            tb_invoice_amount.Enabled = true;
                            tb_invoice_amount.ReadOnly = false;
                            tb_invoice_amount.Focus();
                            tb_invoice_date.Enabled = true;
                        }
                        else
                        {
                            LandaroMessageBox.Show("For at lave en enkel linje faktura, skal alle linjer have den samme momskode", "Enkel linje faktura ", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            // The handler is detached while the box is reset. Otherwise setting
                            // Checked to false would re-enter this method and run the unchecked
                            // branch, which saves the header and may delete a line.
                            rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                            rbNotDetailInvoice.Checked = false;
                            rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;
                        }
                    }
                    else if (rbNotDetailInvoice.Checked == false && GridLines.Rows.Count > 0)
                    {
                        // One connection is used for the header save, the line delete and the
                        // total recalculation below.
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            tb_invoice_text.Enabled = true;
                            tb_invoice_text.ReadOnly = false;
                            btn_name_popup.Enabled = tb_invoice_text.Enabled;
                            tb_invoice_amount.Enabled = true;
                            tb_invoice_amount.ReadOnly = false;
                            buMakeOneLineInvoice.Enabled = false;
                            l_not_detail_invoice.Visible = false;
                            l_not_detail_invoice.Text = "";
                            tb_invoice_date.Enabled = true;

                            // The flag is cleared in both _head_list[0] and row 0 of the head
                            // table, so the list and the table agree before SaveHeader reads row
                            // 0.
                            int head_row = 0;
                            _head_list[0].is_not_detail_invoice = false;
                            _ds_head.Tables[_head_table_name].Rows[head_row]["is_not_detail_invoice"] = false;
                            // AcceptChanges marks the head row as unchanged after the flag is
                            // written.
                            _ds_head.EndInit();
                            _ds_head.AcceptChanges();

                            SaveHeader(conn, head_row);

                            // Only a found line whose line_type_more is 1 is removed. It is made
                            // the active, selected row first, because DeleteKey_Pressed works on
                            // the grid's active row.
                            UltraGridRow line = FindNotDetailDiffLine();
                            if (line != null)
                            {
                                int _line_type = 0;
                                int.TryParse(Convert.ToString(line.Cells["line_type_more"].Value), out _line_type);
                                if (_line_type == 1)
                                {
                                    line.Activate();
                                    GridLines.ActiveRow.Selected = true;
                                    DeleteKey_Pressed(false, null);
                                }
                            }
                            // A small wait form is shown while GridLines is unbound and rebound to
                            // _bs_lines. Setting DataSource to null first forces a full rebind
                            // rather than an incremental refresh.
                            _runWaitForm = new WaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);
                            GridLines.DataSource = null;
                            GridLines.SetDataBinding(_bs_lines, "");
                            GridLines.Refresh();
                            _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();

                            // Header totals are recalculated after the rebind, using the
                            // connection opened above.
                            calc_head_totals(conn.cn);
                        }
                    }
                    // The button text is reset in both branches, including after a failed VAT
                    // check.
                    buMakeOneLineInvoice.Text = "Udfør";
                }
                else
                {
                    // With no lines the function cannot run, so the user is told and nothing
                    // changes.
                    LandaroMessageBox.Show("Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }
            }
        }

        /// <summary>
        /// Returns the suffix of the given report file name if a file with that suffix and the
        /// report_name prefix exists under Reports\frx\_Org\System in the application base
        /// directory; otherwise it returns "dk". For example, report "Invoice_en.frx" with files
        /// Invoice_dk.frx and Invoice_en.frx returns "en". With only Invoice_dk.frx present, it
        /// returns "dk".
        /// </summary>
        private string rapport_file_exits(string report , string report_name)
        {
            string current_ext = get_filename_suffix(report);

            string path = AppDomain.CurrentDomain.BaseDirectory + "\\Reports\\frx\\_Org\\System\\";

            // The pattern matches by prefix, so any file starting with report_name is included.
            string search_str = report_name+"*.*"; 
            DirectoryInfo dir = new DirectoryInfo(path);
            FileInfo[] files = dir.GetFiles(search_str);

            DataTable result = new DataTable();
            // Create Column of data type string
            result.Columns.Add("filename", typeof(string));
            result.Columns.Add("display", typeof(string));
            result.Columns.Add("suffix", typeof(string));

            bool has_current = false;

            // The first file whose suffix equals the requested one sets has_current; later files
            // do not change the outcome.
            foreach (FileInfo file in files)
            {
                string filename = file.Name;
                string suffix = get_filename_suffix(filename);
                result.Rows.Add(new object[] { filename, "Faktura (" + suffix + ")", suffix });
                if (has_current == false && suffix == current_ext)
                {
                    has_current = true;
                }
            }
            if(has_current == false)
            {
                current_ext = "dk";
            }           
            

            return current_ext;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot. For example,
        /// "Invoice_en.frx" has "_" at 7 and "." at 10, giving Substring(8, 2) = "en". "a_b_c.frx"
        /// gives "b_c".
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string a_word = "_";
            string b_word = ".";
            // With no underscore, IndexOf returns -1 and s_index becomes 0, so the whole name up
            // to the last dot is returned.
            int s_index = filename.IndexOf(a_word) + a_word.Length;
            int l_index = filename.LastIndexOf(b_word);
            // With no dot, or with the last dot before the first underscore, the length is
            // negative and Substring throws ArgumentOutOfRangeException.
            string s = filename.Substring(s_index, l_index - s_index);
            return s;
        }

    }
}
