/*
 * Event handlers and helpers for the work order form. Price boxes write material, service and
 * fixed price back into the active row of grid_list and then call CalcAndUpdateFakTotal. Tab
 * changes switch the search tool and F5 shortcut on or off, and deativate_for_archive puts the
 * form into a read-only archive state. The planned start and end pickers are kept so the end is
 * never before the start, and send_to_reeft saves the header and pushes the order through the
 * mobile sync export. Most handlers act on grid_list.ActiveRow, and several do nothing when it is
 * null.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Shared_forms
{
    partial class work_order
    {
        /// <summary>
        /// Manual recalculation button: reruns the total calculation for whichever grid_list row is
        /// active, then always shows a confirmation box, even if nothing was recalculated.
        /// </summary>
        private void buGenberegn_Click(object sender, EventArgs e)
        {
            CalcAndUpdateFakTotal(grid_list.ActiveRow);
            Landaro.Utilities.LandaroMessageBox.Show("Genberegning udført!", "Information!",
              MessageBoxButtons.OK,
              MessageBoxIcon.Information);
        }
        /// <summary>
        /// Commits the material price box into the active row when focus leaves it. It compares the
        /// box with the row's material_price cell and writes only when they differ, so tabbing
        /// through without editing changes nothing. TryParse leaves 0 for text it cannot read.
        /// Example: cell 80, box 100, service box 50 gives material_price 100, ydelser_price 50 and
        /// fixed_price 150, and then a recalculation.
        /// </summary>
        private void tb_material_price_Leave(object sender, EventArgs e)
        {
            if (grid_list.ActiveRow != null)
            {
                decimal number_material = 0.00M;
                decimal.TryParse(this.grid_list.ActiveRow.Cells["material_price"].Value.ToString(), out number_material);

                decimal new_number_material = 0.00M;
                decimal.TryParse(this.tb_material_price.Value.ToString(), out new_number_material);

                decimal number_ydelser = 0.00M;
                decimal.TryParse(this.tb_ydelser_price.Value.ToString(), out number_ydelser);

                if (new_number_material != number_material)
                {
                    grid_list.ActiveRow.Cells["material_price"].Value = new_number_material;
                    // The service price is written back from its box too, so the row also picks up
                    // a service edit that has not yet been committed by its own Leave handler.
                    grid_list.ActiveRow.Cells["ydelser_price"].Value = number_ydelser;
                    // fixed_price is always the sum of the two boxes, so it stays consistent with
                    // the two cells just written.
                    grid_list.ActiveRow.Cells["fixed_price"].Value = new_number_material + number_ydelser;
                    CalcAndUpdateFakTotal(grid_list.ActiveRow);
                    // The totals were just recalculated, but the user is still reminded to
                    // recalculate on the overview tab when budget figures changed.
                    Landaro.Utilities.LandaroMessageBox.Show(
                      "Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Mirror of tb_material_price_Leave for the service price. It writes only when the box
        /// differs from the row's ydelser_price cell, and it then sets all three price cells and
        /// recalculates. Example: material 100 and service changed from 50 to 70 give fixed_price
        /// 170.
        /// </summary>
        private void tb_ydelser_price_Leave(object sender, EventArgs e)
        {
            if (grid_list.ActiveRow != null)
            {
                decimal number_ydelser = 0.00M;
                decimal.TryParse(this.grid_list.ActiveRow.Cells["ydelser_price"].Value.ToString(), out number_ydelser);

                decimal new_number_ydelser = 0.00M;
                decimal.TryParse(this.tb_ydelser_price.Value.ToString(), out new_number_ydelser);

                decimal number_material = 0.00M;
                decimal.TryParse(this.tb_material_price.Value.ToString(), out number_material);

                if (new_number_ydelser != number_ydelser)
                {
                    grid_list.ActiveRow.Cells["material_price"].Value = number_material;
                    grid_list.ActiveRow.Cells["ydelser_price"].Value = new_number_ydelser;
                    grid_list.ActiveRow.Cells["fixed_price"].Value = number_material + new_number_ydelser;
                    CalcAndUpdateFakTotal(grid_list.ActiveRow);
                    Landaro.Utilities.LandaroMessageBox.Show(
                      "Hvis budget tal er ændret/oprettet, bør du foretage en genberegning på fanen [Oversigt (Opgave)]", "Information!",
                      MessageBoxButtons.OK,
                      MessageBoxIcon.Information);
                }
            }
        }
        private void move_line_to_another_wo_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs after the tab switch. Tab 0 re-reads the grid, but only when a row is active. The
        /// search tool and its F5 shortcut work only on tabs 0 and 1.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (mcTab.SelectedTab != null)
            {
                if (mcTab.SelectedTab.Index == 0)
                {
                    if (grid_list.ActiveRow != null)
                    {
                        // The third argument names the caller. The two true flags are passed
                        // through to refresh_grid unchanged.
                        refresh_grid(true, true, "mcTab_SelectedTabChanged");
                    }
                }
            }

            if (mcTab.SelectedTab != null)
            {
                if (mcTab.SelectedTab.Index == 0 ||
                    mcTab.SelectedTab.Index == 1
                    )
                {
                    ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
                }
                else
                {
                    // The shortcut is cleared as well as the tool disabled, so F5 does nothing on
                    // other tabs instead of firing a disabled tool.
                    ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
                }
            }
            else
            {
                // With no tab selected, search is turned off in the same way as on tabs other than
                // 0 and 1.
                ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }
        }
        private void mcTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
            {
                int index = mcTab.SelectedTab.Index;
            }
        }
        /// <summary>
        /// Switches the form to archive mode. Only "movetoopen" stays visible on the toolbar, while
        /// the add, delete-line, book and archive tools are hidden. Line editing, the line context
        /// menu and the employee list are turned off.
        /// </summary>
        private void deativate_for_archive()
        {
            // The flag is cleared before the refetch so that the rows re-read from the data source
            // see the new value.
            _show_noshow_invoiced_lines = false;
            grid_lines.Rows.Refresh(RefreshRow.RefetchFromDataSource);
            ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = true;
            ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
            ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = false;
            setcontrols(false);
            grid_lines.ContextMenuStrip = null;
            lbcMedarbejder.Enabled = false;
            // Any open desktop alert windows are closed so no popup from the open-order state
            // stays on screen.
            if (ultraDesktopAlert1.HasOpenWindows)
            {
                ultraDesktopAlert1.CloseAll();
            }
            // Active row and selection are cleared last, so no line stays focused or selected once
            // the lines can no longer be edited.
            grid_lines.ActiveRow = null;
            this.grid_lines.Selected.Rows.Clear();
        }
        /// <summary>
        /// Swallows the Delete key on grid_list when a row with an index other than -1 is active,
        /// so the grid does not run its own delete on that row.
        /// </summary>
        private void grid_list_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && grid_list.ActiveRow != null && grid_list.ActiveRow.Index != -1)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Sets up the drop-down list of storage locations. Every column is first hidden, made
        /// read-only, given the default filter and stripped of its sort indicator. Only
        /// LocationName is then shown, sorted ascending, with no header row and single whole-row
        /// selection.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand uGridBand = e.Layout.Bands[0];
            // set default settings
            for (int ib = 0; ib <= uGridBand.Columns.Count - 1; ib++)
            {
                uGridBand.Columns[ib].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                uGridBand.Columns[ib].Hidden = true;
                Utilities.GridFilter.@default = uGridBand.Columns[ib];
                uGridBand.Columns[ib].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            // i goes from 0 to 1, so LocationName gets visible position 1.
            i++;
            uGridBand.Columns["LocationName"].Header.Caption = "Lagersted";
            uGridBand.Columns["LocationName"].Width = 150;
            uGridBand.Columns["LocationName"].Header.VisiblePosition = i;
            uGridBand.Columns["LocationName"].Hidden = false;
            uGridBand.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Nulls are treated as empty strings and drawn as a space, so an empty location name
            // still shows as a blank row instead of null text.
            uGridBand.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            uGridBand.Columns["LocationName"].NullText = " ";
            uGridBand.Columns["LocationName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        private void grid_lines_AfterEnterEditMode(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Returns the key of the visible, tab-stop column in grid_lines band 0 that sits at or to
        /// the left of the named column. The named column must exist, or the first indexer lookup
        /// throws. Each pass looks up the column at the current visible position, tests it, then
        /// steps one position left. Example: the start column at position 7 is hidden, and position
        /// 6 holds "qty", which is visible with TabStop, so "qty" is returned.
        /// </summary>
        private string find_last_line_column(string last_col_start)
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand uGridBand = grid_lines.DisplayLayout.Bands[0];
            string checkcol = last_col_start;
            int colindex = uGridBand.Columns[checkcol].Index;
            int vispos = uGridBand.Columns[checkcol].Header.VisiblePosition;
            bool found = false;
            while (!found)
            {
                // If no column has this visible position, checkcol keeps the previous key, and
                // that column is tested again on this pass.
                foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in uGridBand.Columns)
                {
                    if (col.Header.VisiblePosition == vispos)
                    {
                        colindex = col.Index;
                        checkcol = uGridBand.Columns[colindex].Key.ToString();
                        break;
                    }
                }
                // A column qualifies only when all three tests pass, so hidden columns and columns
                // skipped by Tab are passed over.
                if (
                    uGridBand.Columns.Exists(checkcol)
                    && !uGridBand.Columns[checkcol].Hidden
                    && uGridBand.Columns[checkcol].TabStop
                   )
                {
                    found = true;
                }
                vispos--;
            }
            return checkcol;
        }
        /// <summary>
        /// Saves the current order and exports it for the mobile app. It returns true only when the
        /// export step succeeded and the sync flag was written. It does nothing and warns when the
        /// mobile sync box is unchecked. The caller may pass an adapter and connection; if either
        /// is null, a db_conn named after the form is opened and disposed for this call.
        /// </summary>
        private bool send_to_reeft(SqlDataAdapter da, SqlConnection cn, Utilities.mobile_work_order_action _action, bool _only_lines, bool _show_message_box)
        {
            bool status = false;
            if (cb_sync_to_mobil.Checked)
            {
                // The order of these steps matters. The temporary row is removed and the header
                // saved before the export reads the order back from the database. Otherwise
                // unsaved edits would not be part of what is sent.
                remove_tmp_row();
                tcThisBilag.Focus();
                // Only the header row under bs_headers.Current is written. DoUpdate gets its index
                // within the headers table.
                DataRow arow = ((DataRowView)bs_headers.Current).Row;
                int idx = ds_headers.Tables[header_tbl_name].Rows.IndexOf(arow);
                ToolLib.DbFunctionsAll.DoUpdate(ds_headers.Tables[header_tbl_name], idx, 1, true, "id");
                // Totals are recalculated only when exactly one grid_list row is selected and
                // active.
                if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                {
                    CalcAndUpdateFakTotal(grid_list.ActiveRow);
                }

                int BilagNr = 0;
                try
                {
                    int val = cbBilagsType.SelectedIndex;
                    // A voucher number that cannot be converted throws here, lands in the catch
                    // and leaves status false.
                    BilagNr = Convert.ToInt32(tbBilagsNr.Text);
                    if (da != null && cn != null)
                    {
                        // Order header data for the voucher number. The export goes ahead only
                        // when exactly one row comes back, and 0 or several rows return false
                        // without a message.
                        System.Data.DataTable Invoice_table = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(0, BilagNr, da);
                        if (Invoice_table.Rows.Count == 1)
                        {
                            // An empty connector folder setting stops the export with a warning
                            // box instead of calling wo_head.
                            if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                            {
                                if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(Invoice_table, _only_lines))
                                {
                                    // cb_sync_to_mobil.Checked is necessarily true in this branch,
                                    // so the order is always marked as synced here.
                                    Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(
                                    BilagNr,
                                    cb_sync_to_mobil.Checked,
                                    da,
                                    cn);
                                    status = true;

                                    // A message is shown only for append_new_line and update_line.
                                    // Any other action value returns true silently.
                                    if (_show_message_box)
                                    {
                                        if (_action == Utilities.mobile_work_order_action.append_new_line)
                                        {
                                            Utilities.LandaroMessageBox.Show("Arbejdsordre " + BilagNr +
                                              " er sendt til Reeft!", "Information!",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Information);
                                        }
                                        else if (_action == Utilities.mobile_work_order_action.update_line)
                                        {
                                            Utilities.LandaroMessageBox.Show("Arbejdsordre " + BilagNr +
                                              " er sendt/opdateret til Reeft!", "Information!",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Information);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Landaro.Utilities.LandaroMessageBox.Show(
                                  "Landaro2Reeft mangler opsætting af mappe til reeft connector!\n" +
                                  "Handling: gå til Landaro systemopsætning/arbejdsordre, og udfør\n" +
                                  "den nødvendige opsætning!", "Advarsel!",
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Stop);
                            }
                        }
                    }
                    else
                    {
                        // Same sequence as the branch above, but on a connection opened just for
                        // this call. The using block disposes it even when an exception is thrown.
                        using (Landaro.DAL.db_conn dallib = new Landaro.DAL.db_conn(this.Name))
                        {
                            System.Data.DataTable Invoice_table = Landaro.DAL.db_work_order_func.get_OPGHVD_TMP(0, BilagNr, dallib.da);
                            if (Invoice_table.Rows.Count == 1)
                            {
                                if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                {
                                    if (Landaro.ThirdParty.Reeft.landaro_2_reeft.wo_head(Invoice_table, _only_lines))
                                    {
                                        Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(
                                        BilagNr,
                                        cb_sync_to_mobil.Checked,
                                        dallib.da,
                                        dallib.cn);
                                        status = true;

                                        if (_show_message_box)
                                        {
                                            if (_action == Utilities.mobile_work_order_action.append_new_line)
                                            {
                                                Utilities.LandaroMessageBox.Show("Arbejdsordre " + BilagNr +
                                                  " er sendt til Reeft!", "Information!",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Information);
                                            }
                                            else if (_action == Utilities.mobile_work_order_action.update_line)
                                            {
                                                Utilities.LandaroMessageBox.Show("Arbejdsordre " + BilagNr +
                                                  " er sendt/opdateret til Reeft!", "Information!",
                                                  MessageBoxButtons.OK,
                                                  MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(
                                      "Landaro2Reeft mangler opsætting af mappe til reeft connector!\n" +
                                      "Handling: gå til Landaro systemopsætning/arbejdsordre, og udfør\n" +
                                      "den nødvendige opsætning!", "Advarsel!",
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Stop);
                                }
                            }
                        }
                    }
                }
                catch
                {
                    int val = cbBilagsType.SelectedIndex;
                    BilagNr = 0;
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show(
                "Mobil app synkronisering mangler markering", "Information!",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
            }
            return status;
        }
        private void cb_sync_to_mobil_CheckedChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Same layout as cb_inven_locations: every column hidden, read-only, filtered and
        /// unsorted, with only Value shown under the caption "Dim" at position 1, sorted ascending,
        /// with no header row.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand uGridBand = e.Layout.Bands[0];
            // set default settings

            for (int ib = 0; ib <= uGridBand.Columns.Count - 1; ib++)
            {
                uGridBand.Columns[ib].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
                uGridBand.Columns[ib].Hidden = true;
                Utilities.GridFilter.@default = uGridBand.Columns[ib];
                uGridBand.Columns[ib].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            }

            i++;
            uGridBand.Columns["Value"].Header.Caption = "Dim";
            uGridBand.Columns["Value"].Width = 80;
            uGridBand.Columns["Value"].Header.VisiblePosition = i;
            uGridBand.Columns["Value"].Hidden = false;
            uGridBand.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            uGridBand.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            uGridBand.Columns["Value"].NullText = " ";
            uGridBand.Columns["Value"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        /// <summary>
        /// Lighter setup for the dimension list. Columns are only hidden, not made read-only or
        /// filtered, and cells draw as plain text. The header row stays visible, and Value is the
        /// only column shown, at position 1 and 180 pixels wide.
        /// </summary>
        private void cbDimension_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int i = 0;

            cbDimension.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDimension.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            cbDimension.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            Infragistics.Win.UltraWinGrid.UltraGridBand uGridBand = e.Layout.Bands[0];
            // set default settings
            for (int ib = 0; ib <= uGridBand.Columns.Count - 1; ib++)
            {
                uGridBand.Columns[ib].Hidden = true;
            }

            i++;
            uGridBand.Columns["Value"].Header.Caption = "Dimension";
            uGridBand.Columns["Value"].Width = 180;
            uGridBand.Columns["Value"].Header.VisiblePosition = i;
            uGridBand.Columns["Value"].Hidden = false;
            uGridBand.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }
        /// <summary>
        /// After the type list closes, fills the department from the chosen type's "department"
        /// cell. This happens only when departments are licensed and no department is set yet, so a
        /// department the user already chose is kept. Exceptions, such as a missing "department"
        /// column, are ignored.
        /// </summary>
        private void cbType_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                if (Landaro.Utilities.LicenseUtils.Departments)
                {
                    if (cbDepartments.Text == "" && cbType.ActiveRow != null)
                    {
                        cbDepartments.Value = cbType.ActiveRow.Cells["department"].Value;
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// These two handlers mirror the customer reference between the two text boxes, so editing
        /// either one updates the other.
        /// </summary>
        private void tbKundeRef_fp_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef.Text = tbKundeRef_fp.Text;
        }
        private void tbKundeRef_ValueChanged(object sender, EventArgs e)
        {
            tbKundeRef_fp.Text = tbKundeRef.Text;
        }
        /// <summary>
        /// Looks up the city for the entered postcode when focus leaves the field. An empty
        /// postcode leaves the city unchanged.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(tbLevPostNr.Text);
            }
        }
        /// <summary>
        /// The change-location command only shows a notice that lines cannot be changed in the
        /// archive. No data is touched.
        /// </summary>
        private void change_location_Click(object sender, EventArgs e)
        {
            Landaro.Utilities.LandaroMessageBox.Show("Linjer kan ikke ændres i arbejdsordre arkiv!", "Information!",
            MessageBoxButtons.OK,
            MessageBoxIcon.Information);
        }
        /// <summary>
        /// Runs when the planned start date changes. It builds full start and end times from the
        /// date and time pickers, using today and midnight for any picker without a date, and
        /// pushes the end to one hour after the start when it would be earlier. Example: start
        /// 10:00 and end 09:00 on the same day give an end of 11:00. Both pickers of each pair get
        /// the same full DateTime.
        /// </summary>
        private void cbPlanlagtStart_date_ValueChanged(object sender, EventArgs e)
        {
            string tt_val1 = cbPlanlagtStart_date.Value.ToString();
            string tt_val2 = cbPlanlagtSlut_date.Value.ToString();

            DateTime start_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_date.Value))
            {
                DateTime.TryParse(cbPlanlagtStart_date.Value.ToString(), out start_date);
            }
            TimeSpan start_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_time.Value))
            {
                start_time = ((DateTime)cbPlanlagtStart_time.Value).TimeOfDay;
            }

            DateTime stop_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_date.Value))
            {
                DateTime.TryParse(cbPlanlagtSlut_date.Value.ToString(), out stop_date);
            }
            TimeSpan stop_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_time.Value))
            {
                stop_time = ((DateTime)cbPlanlagtSlut_time.Value).TimeOfDay;
            }

            start_date = start_date.Date + start_time;
            stop_date = stop_date.Date + stop_time;

            if (stop_date < start_date)
            {
                stop_date = start_date.AddHours(1);
            }

            cbPlanlagtStart_date.Value = start_date;
            cbPlanlagtStart_time.Value = start_date;
            // The end pickers' handlers are detached while their values are set, so writing the
            // end does not run those handlers and adjust the start in return. They are attached
            // again right afterwards.
            this.cbPlanlagtSlut_date.ValueChanged -= new System.EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
            this.cbPlanlagtSlut_time.ValueChanged -= new System.EventHandler(this.start_stop_date_ValueChanged);
            cbPlanlagtSlut_date.Value = stop_date;
            cbPlanlagtSlut_time.Value = stop_date;
            this.cbPlanlagtSlut_date.ValueChanged += new System.EventHandler(this.cbPlanlagtSlut_date_ValueChanged);
            this.cbPlanlagtSlut_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);
        }
        /// <summary>
        /// Runs when the planned end date changes. Unlike the start handler, an end earlier than
        /// the start moves the start instead. Example: start 10:00 and end changed to 08:00 give
        /// start 08:00 and end 09:00.
        /// </summary>
        private void cbPlanlagtSlut_date_ValueChanged(object sender, EventArgs e)
        {
            string tt_val1 = cbPlanlagtStart_date.Value.ToString();
            string tt_val2 = cbPlanlagtSlut_date.Value.ToString();

            DateTime start_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_date.Value))
            {
                DateTime.TryParse(cbPlanlagtStart_date.Value.ToString(), out start_date);
            }
            TimeSpan start_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_time.Value))
            {
                start_time = ((DateTime)cbPlanlagtStart_time.Value).TimeOfDay;
            }

            DateTime stop_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_date.Value))
            {
                DateTime.TryParse(cbPlanlagtSlut_date.Value.ToString(), out stop_date);
            }
            TimeSpan stop_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_time.Value))
            {
                stop_time = ((DateTime)cbPlanlagtSlut_time.Value).TimeOfDay;
            }

            start_date = start_date.Date + start_time;
            stop_date = stop_date.Date + stop_time;

            if (stop_date < start_date)
            {
                start_date = stop_date;
                stop_date = start_date.AddHours(1);
            }
            // The start pickers' handlers are detached only while the start is written, so moving
            // the start does not start a recalculation from the start side.
            cbPlanlagtStart_date.ValueChanged -= new System.EventHandler(this.cbPlanlagtStart_date_ValueChanged);
            cbPlanlagtStart_time.ValueChanged -= new System.EventHandler(this.start_stop_date_ValueChanged);

            cbPlanlagtStart_date.Value = start_date;
            cbPlanlagtStart_time.Value = start_date;

            cbPlanlagtStart_date.ValueChanged += new System.EventHandler(this.cbPlanlagtStart_date_ValueChanged);
            cbPlanlagtStart_time.ValueChanged += new System.EventHandler(this.start_stop_date_ValueChanged);

            // The end pickers are written with their handlers still attached.
            cbPlanlagtSlut_date.Value = stop_date;
            cbPlanlagtSlut_time.Value = stop_date;
        }
        /// <summary>
        /// Shared time-change handler for the time pickers. It uses the same combine-and-clamp rule
        /// as the start date handler: an end before the start becomes start plus one hour. All four
        /// pickers are written with no handlers detached.
        /// </summary>
        private void start_stop_date_ValueChanged(object sender, EventArgs e)
        {
            string tt_val1 = cbPlanlagtStart_date.Value.ToString();
            string tt_val2 = cbPlanlagtSlut_date.Value.ToString();

            DateTime start_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_date.Value))
            {
                DateTime.TryParse(cbPlanlagtStart_date.Value.ToString(), out start_date);
            }
            TimeSpan start_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtStart_time.Value))
            {
                start_time = ((DateTime)cbPlanlagtStart_time.Value).TimeOfDay;
            }

            DateTime stop_date = DateTime.Now.Date;
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_date.Value))
            {
                DateTime.TryParse(cbPlanlagtSlut_date.Value.ToString(), out stop_date);
            }
            TimeSpan stop_time = new TimeSpan();
            if (Landaro.Utilities.tools.IsDate(cbPlanlagtSlut_time.Value))
            {
                stop_time = ((DateTime)cbPlanlagtSlut_time.Value).TimeOfDay;
            }

            // Only the date part of each date picker is kept, and the time picker supplies the
            // time of day. Example: date 12 at 00:00 plus time 14:30 gives 14:30 on the 12th.
            start_date = start_date.Date + start_time;
            stop_date = stop_date.Date + stop_time;

            if (stop_date < start_date)
            {
                stop_date = start_date.AddHours(1);
            }

            cbPlanlagtStart_date.Value = start_date;
            cbPlanlagtStart_time.Value = start_date;
            cbPlanlagtSlut_date.Value = stop_date;
            cbPlanlagtSlut_time.Value = stop_date;
        }
        /// <summary>
        /// When the responsible employee changes, copies that employee's dimension into
        /// cbDimension. A value that is not a number looks up employee 0. An empty result leaves
        /// the current dimension unchanged.
        /// </summary>
        private void cbResponsible_ValueChanged(object sender, EventArgs e)
        {
            string dimension = "";
            int responsible = 0;
            int.TryParse(Convert.ToString(cbResponsible.Value), out responsible);
            dimension = Landaro.Functions.@global.get_dim_from_employee(responsible);
            if (!string.IsNullOrEmpty(dimension))
            {
                cbDimension.Value = dimension;
            }
        }
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            Landaro.Utilities.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktura bogørt", "blaa blaa blaa blaa blaa blaa", "footer", "fak", new System.Drawing.Size(300, 200));
        }
        /// <summary>
        /// Opens the booked sales form as an MDI child in the top-left corner for the invoice
        /// customer and the active invoice's voucher number. A voucher that cannot be parsed opens
        /// with number 0, and nothing happens when no invoice row is active.
        /// </summary>
        private void Goto_invoice_Click(object sender, EventArgs e)
        {
            if (gridInvoices.ActiveRow != null)
            {
                int BilagNr = 0;
                int.TryParse(Convert.ToString(gridInvoices.ActiveRow.Cells["invBilagNr"].Value), out BilagNr);
                Sales.BookedSales f = new Shared_forms.Sales.BookedSales(cbFakKundeNr.Text, BilagNr);
                f.Text = "(SALG) Bogførte Salgsbilag";
                f.MdiParent = this.MdiParent;
                f.StartPosition = FormStartPosition.Manual;
                f.Top = 0;
                f.Left = 0;
                f.Show();
            }
        }
        /// <summary>
        /// On right-click, selects the data row under the pointer and activates it unless it is
        /// disabled. Goto_invoice_Click reads ActiveRow, so it then acts on the row that was
        /// clicked and not on an earlier one. Clicks outside data rows, such as on headers, change
        /// nothing.
        /// </summary>
        private void gridInvoices_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Infragistics.Win.UIElement elem = (Infragistics.Win.UIElement)gridInvoices.DisplayLayout.UIElement;
                // The UI element under the click point is asked for its row context, and the cast
                // gives null when the point is not inside a row.
                Infragistics.Win.UltraWinGrid.UltraGridRow row = (elem.ElementFromPoint(e.Location).GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow))) as Infragistics.Win.UltraWinGrid.UltraGridRow;
                if (row != null && row.IsDataRow)
                {
                    row.Selected = true;
                    if (row.Activation != Infragistics.Win.UltraWinGrid.Activation.Disabled)
                    {
                        row.Activated = true;
                    }
                }
            }
        }
        /// <summary>
        /// Ctrl+F in the task description box. The key press is suppressed so no character is
        /// typed, and a non-empty string from Ctrl_F replaces the whole box. An empty result leaves
        /// the text as it was.
        /// </summary>
        private void tbOpgBeskrivelse_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string find_text = Ctrl_F();
                if (!string.IsNullOrEmpty(find_text))
                {
                    tbOpgBeskrivelse.Value = find_text;
                }
            }
        }
        /// <summary>
        /// Same Ctrl+F handling as for the description box, applied to the solution text box.
        /// </summary>
        private void tbOpgLoesning_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                e.SuppressKeyPress = true;
                string find_text = Ctrl_F();
                if (!string.IsNullOrEmpty(find_text))
                {
                    tbOpgLoesning.Value = find_text;
                }
            }
        }
    }
}
