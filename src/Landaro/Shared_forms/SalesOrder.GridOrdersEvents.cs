/*
 * Handles events for the sales-order grid and a few order-form controls. When each order row is
 * initialised, stored ids (department, dimension, sales person, task type, booking user) are
 * turned into display text from lookup tables the form already holds. The same handler also sets
 * the work-order link flag, the status style and the lock text, then commits the row. Activating a
 * row copies that row's status style onto the grid's highlight appearance and refreshes the
 * currency labels and window title. Toggling the one-line invoice option either validates and
 * opens the one-line fields, or saves the header flag, removes the difference line and rebinds the
 * line grid.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        /// <summary>
        /// Each lookup below sits in its own try block, so a failure in one (for example a missing
        /// lookup row or a bad cell value) is logged and the remaining columns are still filled.
        /// The department and dimension blocks run only when LicenseUtils enables them.
        /// </summary>
        private void GridOrders_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (LicenseUtils.Departments)
            {
                int department_id = 0;
                try
                {
                    // department_id stays 0 when the column is absent or the value does not parse,
                    // and 0 is treated below as "no department", giving an empty display string.
                    if (e.Row.Cells.Exists("department"))
                    {
                        int.TryParse(e.Row.Cells["department"].Value.ToString(), out department_id);
                    }

                    if (e.Row.Cells.Exists("department_str"))
                    {
                        if (department_id != 0)
                        {
                            // Looks up the display name in the department table the form keeps in
                            // _dt_departments; FirstOrDefault yields null when no row has this id.
                            DataRow department_row = _dt_departments.AsEnumerable().Where(data_row => data_row.Field<int>("id") == department_id).FirstOrDefault();

                            if (department_row != null)
                            {
                                e.Row.Cells["department_str"].Value = department_row["name"].ToString();
                            }
                            else
                            {
                                // With no matching department row the raw id is shown instead, so
                                // an id of 12 with no lookup row displays "12" rather than blank.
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
                    // The second argument is the current time as text with slashes, spaces and
                    // colons replaced or removed, passed to the error log together with the
                    // failing id.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridBilag_InitializeRow (#department_str)", ex, "department_id: " + department_id.ToString());
                }
            }

            if (LicenseUtils.Dimensions)
            {
                int Dim_id = 0;
                try
                {
                    if (e.Row.Cells.Exists("Dim"))
                    {
                        // Same pattern as the department block: a missing column or an unparsable
                        // value leaves Dim_id at 0, which later shows as an empty Dim_str.
                        int.TryParse(e.Row.Cells["Dim"].Value.ToString(), out Dim_id);
                    }

                    if (e.Row.Cells.Exists("Dim_str"))
                    {
                        if (Dim_id != 0)
                        {
                            // The dimension display text comes from the "Value" column of
                            // _dt_dimesions, not from a "name" column as the department and
                            // sales-person lookups use.
                            DataRow dim_row = _dt_dimesions.AsEnumerable().Where(data_row => data_row.Field<int>("id") == Dim_id).FirstOrDefault();

                            if (dim_row != null)
                            {
                                e.Row.Cells["Dim_str"].Value = dim_row["Value"].ToString();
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
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridBilag_InitializeRow (#Dim_str)", ex, "Dim_id: " + Dim_id.ToString());
                }
            }

            int sales_person_id = 0;
            try
            {
                if (e.Row.Cells.Exists("sales_person"))
                {
                    // Convert.ToString turns a null cell value into an empty string, which
                    // TryParse rejects, so a null sales person simply leaves the id at 0 instead
                    // of throwing.
                    int.TryParse(Convert.ToString(e.Row.Cells["sales_person"].Value), out sales_person_id);
                }

                if (e.Row.Cells.Exists("sales_person_str"))
                {
                    if (sales_person_id != 0)
                    {
                        // Sales persons are matched by id in _dt_SalesPersons; an unmatched
                        // non-zero id falls through to showing the number itself.
                        DataRow sales_person_row = _dt_SalesPersons.AsEnumerable().Where(data_row => data_row.Field<int>("id") == sales_person_id).FirstOrDefault();

                        if (sales_person_row != null)
                        {
                            e.Row.Cells["sales_person_str"].Value = sales_person_row["name"].ToString();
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
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GridOrders_InitializeRow (#sales_person)", ex, "sales_person_id: " + sales_person_id.ToString());
            }

            int TaskType = 0;
            try
            {
                if (e.Row.Cells.Exists("TaskType"))
                {
                    int.TryParse(e.Row.Cells["TaskType"].Value.ToString(), out TaskType);
                }

                if (e.Row.Cells.Exists("TaskType_str"))
                {
                    if (TaskType != 0)
                    {
                        // Task types come from the _TaskTypes collection, matched on type_id, and
                        // the displayed text is its name property.
                        var data_row = _TaskTypes.Where(w => w.type_id == TaskType).FirstOrDefault();

                        if (data_row != null)
                        {
                            e.Row.Cells["TaskType_str"].Value = data_row.name;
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
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridBilag_InitializeRow (#TaskType_str)", ex, "TastType: " + TaskType.ToString());
            }

            try
            {
                int _BookedBy = 0;

                // In archive mode the booking user is read from m_by; otherwise, or when m_by is
                // absent, c_by is used. If neither column exists the id stays 0.
                if (is_archive && e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(e.Row.Cells["m_by"].Value.ToString(), out _BookedBy);
                }
                else if (e.Row.Cells.Exists("c_by"))
                {
                    int.TryParse(e.Row.Cells["c_by"].Value.ToString(), out _BookedBy);
                }

                // Finds the login name for the booking user id in dt_appusers; when no user has
                // that id the AppUserName cell is left as it was.
                var AppUserName = dt_appusers.AsEnumerable().Where(b => b.Field<int>("id") == _BookedBy).Select(b => new
                {
                    Loginname = b.Field<string>("Loginname"),
                }).ToList().FirstOrDefault();

                if (AppUserName != null && e.Row.Cells.Exists("AppUserName"))
                {
                    e.Row.Cells["AppUserName"].Value = AppUserName.Loginname;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridBilag_InitializeRow (#BookedBy)", ex, "");
            }

            try
            {
                if (e.Row.Cells.Exists("has_workorder_link") && e.Row.Cells.Exists("link_id"))
                {
                    Guid link_id;
                    // When link_id is empty or not a valid Guid, TryParse leaves Guid.Empty, so
                    // the flag is true only if WorkOrderLinkIDList itself contains Guid.Empty.
                    Guid.TryParse(Convert.ToString(e.Row.Cells["link_id"].Value), out link_id);
                    e.Row.Cells["has_workorder_link"].Value = WorkOrderLinkIDList.Any(a => a.Equals(link_id));
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs gridBilag_InitializeRow (#has_workorder_link)", ex, "");
            }

            // Status ids 0 to 4 each map to a named style resource, applied to both the status
            // cell and the row selector. These casts sit outside any try block and require the
            // cell to hold a boxed int.
            if ((int)e.Row.Cells["OrdreStatus_id"].Value == 0)
            {
                // GridOrders_AfterRowActivate reads this cell's style name back to colour the
                // active and selected row, so the style set here also drives the highlight colour.
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName                 = "GridStatus 1";
                e.Row.RowSelectorAppearance.StyleResourceName                           = "GridStatus 1";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 1)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName                 = "GridStatus 4";
                e.Row.RowSelectorAppearance.StyleResourceName                           = "GridStatus 4";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 2)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName                 = "GridStatus 3 Light";
                e.Row.RowSelectorAppearance.StyleResourceName                           = "GridStatus 3 Light";   
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 3)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName                 = "GridStatus 6";
                e.Row.RowSelectorAppearance.StyleResourceName                           = "GridStatus 6";
            }
            else if ((int)e.Row.Cells["OrdreStatus_id"].Value == 4)
            {
                e.Row.Cells["OrdreStatus"].Appearance.StyleResourceName                 = "GridStatus 7";
                e.Row.RowSelectorAppearance.StyleResourceName                           = "GridStatus 7";
            }
            else
            {
                int ordre_status_id = (int)e.Row.Cells["OrdreStatus_id"].Value;
            }

            try
            {
                // The lock text defaults to an empty string when the LockedBy column is absent,
                // and the last-modifier id defaults to 0.
                string LockedBy = "";
                if (e.Row.Cells.Exists("LockedBy"))
                {
                    LockedBy = Convert.ToString(e.Row.Cells["LockedBy"].Value);
                }

                int _BookedBy = 0;
                if (e.Row.Cells.Exists("m_by"))
                {
                    int.TryParse(Convert.ToString(e.Row.Cells["m_by"].Value), out _BookedBy);
                }

                // GetLockedBy builds the final lock display from the stored lock text and the m_by
                // user id, and the result overwrites the LockedBy cell.
                e.Row.Cells["LockedBy"].Value = GetLockedBy(LockedBy, _BookedBy);
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GridOrders_InitializeRow (#LockedBy)", ex, "");
            }

            // Commits the cell values written above to the row's underlying data source.
            e.Row.Update();
        }

        private void GridOrders_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the grid, its display settings and the form name to the shared column-chooser
            // helper before the chooser opens.
            GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display, GridOrders, this.Name, e, this.df_grid_display);
        }

        private void GridOrders_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                // The order is opened only for a real data row; Index -1 is excluded, and nothing
                // happens while main tab 1 is selected.
                if (GridOrders.ActiveRow != null &&
                    GridOrders.ActiveRow.Index != -1 &&
                    mcTabMain.SelectedTab.Index != 1)
                {
                    // The connection is created only for the load and is disposed as soon as
                    // IndlaesBilag returns.
                    using (db_conn conn = new db_conn(Name))
                    {
                        IndlaesBilag(conn);
                    }
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GridOrders_DoubleClickRow (#FULL)", ex, "");
            }
        }

        private void GridOrders_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            try
            {
                if (GridOrders.ActiveRow != null &&
                    GridOrders.ActiveRow.Index != -1 &&
                    mcTabMain.SelectedTab.Index != 1)
                {
                    // Under the same conditions as a row double-click, the double-clicked cell's
                    // row is made active and selected.
                    e.Cell.Row.Activate();
                    e.Cell.Row.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs GridOrders_DoubleClickCell (#FULL)", ex, "");
            }
        }

        private void GridOrders_AfterRowActivate(object sender, EventArgs e)
        {
            // Copies the status style of the newly active row onto the band's selected, active and
            // active-cell appearances, so the highlight keeps the row's status colour instead of a
            // single fixed colour.
            string StyleResourceName                                                    = GridOrders.ActiveRow.Cells["OrdreStatus"].Appearance.StyleResourceName;
            GridOrders.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName  = StyleResourceName;
            GridOrders.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName    = StyleResourceName;
            GridOrders.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName= StyleResourceName;

            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
            {
                int id = 0;
                int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out id);
                int number = 0;
                int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out number);
                // An empty Valuta cell falls back to GlobalVar.ActiveStdValuta, so the total
                // labels below always name a currency.
                _valuta_label = (GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? GridOrders.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);

                lTotalFakInklMoms.Text      = "Total";
                lTotalFakInklMomsFirst.Text = "Valuta  (" + _valuta_label + ")";
                lTotalFakInklMomsLine.Text  = "Total";
                lTotalFakInklMomsFirstLine.Text = "Valuta  (" + _valuta_label + ")";

                // The window title is built from the parsed BilagsNr; a value that does not parse
                // gives 0 in the title.
                this.Text = GetFormTitle(number.ToString());
                CheckContainDocument();
            }
        }

        private void GridOrders_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Delete as handled while a data row is active stops the grid from acting on
            // the key itself.
            if (e.KeyCode == Keys.Delete)
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }
        }

        private void GridOrders_Leave(object sender, EventArgs e)
        {
            // Reactivating and reselecting the active row when focus leaves the grid keeps the
            // current order visibly marked.
            if (GridOrders.ActiveRow != null)
            {
                GridOrders.ActiveRow.Activate();         // holder marker på række
                GridOrders.ActiveRow.Selected = true;    // holder blå markering af row
            }
        }

        private void rbNotDetailInvoice_CheckStateChanged(object sender, EventArgs e)
        {
            // The handler acts only while main tab 1 is active and the line grid has at least one
            // row; with an empty line grid the user is told an invoice needs at least one line.
            if (mcTabMain.ActiveTab.Index == 1)
            {
                if (GridLines.Rows.Count > 0)
                {
                    // Temporary lines are removed first, so the VAT check and the line lookups
                    // below see only real lines.
                    RemoveTmpLine(true);
                    
                    if (rbNotDetailInvoice.Checked)
                    {
                        //// kontrollerer om alle de aktive linjer har den samme moms kode
                        if (Validatecontent.Check_AllLineVatAreTheSame(list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name])))
                        {
                            // An empty or unparsable subtotal or invoice amount reads as 0. When
                            // the amount is 0 it is prefilled from the subtotal, so a subtotal of
                            // 1500 with an empty amount makes the amount 1500.
                            decimal subTotal = 0.00M;
                            decimal.TryParse(tbSubtotal.Text, out subTotal);

                            decimal invoice_amount = 0.00M;
                            decimal.TryParse(tb_invoice_amount.Text, out invoice_amount);

                            if (invoice_amount == 0.00M)
                            {
                                tb_invoice_amount.Value = subTotal;
                            }

                            l_not_detail_invoice.Visible = true;
                            if (l_not_detail_invoice.Visible)
                            {
                                // FindNotDetailDiffLine decides the status text: a found
                                // difference line means the one-line invoice has already been
                                // carried out, none means it is active but not yet carried out.
                                UltraGridRow Row = FindNotDetailDiffLine();
                                if (Row != null)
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
                            
                            // The carry-out button is enabled only in the checked state and is
                            // disabled again in the unchecked branch.
                            buMakeOneLineInvoice.Enabled = true;

                            tb_invoice_amount.Enabled = true;
                            tb_invoice_amount.ReadOnly = false;
                            tb_invoice_amount.Focus();
                            
                            tb_invoice_date.Enabled = true;
                        }
                        else
                        {
                            LandaroMessageBox.Show("For at lave en enkel linje faktura, skal alle linjer have den samme momskode", "Enkel linje faktura ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            
                            // The handler is detached while Checked is reset to false, so that
                            // reset does not re-enter this method and run the unchecked branch,
                            // which saves the header and deletes lines.
                            this.rbNotDetailInvoice.CheckStateChanged -= new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                            rbNotDetailInvoice.Checked = false;
                            this.rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                        }
                    }
                    else
                    {
                        //// ved at rydde ud i rbNotDetailInvoice og aktivere fleksibel fak. der skal slettes en linje i databasen (sales_line)
                        if (rbNotDetailInvoice.Checked == false)
                        {
                            if (GridLines.Rows.Count > 0)
                            {
                                using (db_conn conn = new db_conn(Name))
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

                                    // The index is fixed at 0, so the first header in both
                                    // _head_list and the header table is the one updated and
                                    // saved.
                                    int active_index = 0;
                                    _head_list[active_index].is_not_detail_invoice = false;
                                    _ds_head.Tables[_head_table_name].Rows[active_index]["is_not_detail_invoice"] = false;

                                    _ds_head.EndInit();
                                    // AcceptChanges marks the header table's rows as unchanged
                                    // after the flag is set in both the list and the table, before
                                    // SaveHeader writes header 0 through the open connection.
                                    _ds_head.AcceptChanges();

                                    SaveHeader(conn, active_index);

                                    
                                    UltraGridRow Row = FindNotDetailDiffLine();
                                    if (Row != null)
                                    {
                                        int line_type_more;
                                        // A missing or unparsable line_type_more reads as 0, so
                                        // only a difference line whose line_type_more is exactly 1
                                        // is deleted.
                                        int.TryParse(Convert.ToString(Row.Cells["line_type_more"].Value), out line_type_more);

                                        if (line_type_more == 1)
                                        {
                                            // DeleteKey_Pressed works on GridLines.ActiveRow, so
                                            // the difference line is activated and selected before
                                            // the call.
                                            Row.Activate();
                                            GridLines.ActiveRow.Selected = true;
                                            DeleteKey_Pressed(false, null);
                                        }
                                    }

                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..", 200);

                                    // Clearing DataSource before rebinding to _bs_lines forces the
                                    // line grid to rebuild from the binding source after the
                                    // deletion.
                                    GridLines.DataSource = null;
                                    GridLines.SetDataBinding(this._bs_lines, "");
                                    GridLines.Refresh();
                                    
                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();

                                    // Header totals are recalculated on the same connection after
                                    // the line grid has been rebound.
                                    calc_head_totals(conn.cn, false);
                                }
                            }
                        }
                    }
                    // The button caption is reset in both the checked and unchecked cases.
                    buMakeOneLineInvoice.Text = "Udfør";
                }
                else
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Faktura skal indeholde mindst en linje, for at denne funktion kan udføres");
                }
            }
        }

        /// <summary>
        /// Returns the language suffix of the given report when some file in the system report
        /// folder starting with report_name has the same suffix; otherwise it returns "dk". For
        /// example, report "Faktura_en.frx" with only "Faktura_dk.frx" present returns "dk".
        /// </summary>
        private string rapport_file_exits(string report, string report_name)
        {
            string ret_suffix = get_filename_suffix(report);

            string report_dir = AppDomain.CurrentDomain.BaseDirectory + @"\Reports\frx\_Org\System\";
            string path       = report_name + "*.*";

            // GetFiles throws DirectoryNotFoundException when the Reports folder under the
            // application base directory does not exist.
            DirectoryInfo dirInfo = new DirectoryInfo(report_dir);
            FileInfo[] reporter   = dirInfo.GetFiles(path);

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("filename", typeof(string));
            dt.Columns.Add("display", typeof(string));
            dt.Columns.Add("suffix", typeof(string));

            bool is_found = false;

            foreach (FileInfo file in reporter)
            {
                string filename = file.Name;
                string suffix = get_filename_suffix(filename);

                // Each matching file's name, a display label and its suffix are added to a local
                // table. The loop keeps running after a match so every file is added.
                dt.Rows.Add(new object[] { filename, "Faktura (" + suffix + ")", suffix });

                if ((is_found == false) && (suffix == ret_suffix))
                {
                    is_found = true;
                }
            }

            if (is_found == false)
            {
                ret_suffix = "dk";
            }

            return ret_suffix;
        }

        /// <summary>
        /// Returns the text between the first underscore and the last dot. For "Faktura_dk.frx",
        /// start is 7+1=8 and end is 10, so the result is "dk".
        /// </summary>
        private string get_filename_suffix(string filename)
        {
            string start_tag = "_";
            string end_tag   = ".";

            // With no underscore IndexOf returns -1, so the start becomes 0 and the suffix runs
            // from the beginning. With no dot the length is negative and Substring throws
            // ArgumentOutOfRangeException.
            int start_index = filename.IndexOf(start_tag) + start_tag.Length;
            int end_index   = filename.LastIndexOf(end_tag);

            return filename.Substring(start_index, end_index - start_index);
        }
    }
}
