/*
 * Configures and drives a form that lists CRM actions in one grid, sales rows in a second and
 * invoices in a third, and reacts to its buttons, menu items and editors. The two grid layout
 * handlers hide every bound column, then reveal a chosen set in a fixed order with captions,
 * widths and value lists. The row handler then fills an added image column on each row from the
 * action-type table. Other handlers step a 0–100 gauge value, merge a date with a time of day,
 * delete the selected action after confirmation, and turn a selected sales row into a new sales
 * order form. Database work goes through short-lived db_conn objects, each disposed by a using
 * block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.CRM
{
    public partial class CRMActivitys : Form
    {
        /// <summary>
        /// Runs when gridHandlinger lays out its bound data. It hides all bound columns, adds the
        /// unbound ImagesIcon column, and then unhides eight columns (ImagesIcon, action type,
        /// created, subject, note, employee, modified, modified by) at visible positions 1 to 8.
        /// </summary>
        private void gridHandlinger_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // idx is bumped once before the first visible column, so visible positions start at 1
            // rather than 0, and each block below takes the next position.
            int idx = 0;

            gridHandlinger.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridHandlinger.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridHandlinger.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            // Because every column is hidden first, any column not named below stays invisible but
            // remains readable in code, as the delete handler does with Id.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            idx++;

            // ImagesIcon has no source field. gridHandlinger_InitializeRow writes a bitmap into it
            // for each row, so the column has to exist before rows are initialised.
            band.Columns.Add("ImagesIcon");
            band.Columns["ImagesIcon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            band.Columns["ImagesIcon"].DataType = typeof(System.Drawing.Bitmap);
            band.Columns["ImagesIcon"].Hidden = false;
            band.Columns["ImagesIcon"].Header.Caption = "Ikon";
            band.Columns["ImagesIcon"].Header.VisiblePosition = idx;
            band.Columns["ImagesIcon"].Width = 50;
            band.Columns["ImagesIcon"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["ImagesIcon"].CellActivation = Activation.NoEdit;
            idx++;

            band.Columns["CRMActionTypeId"].Header.Caption = "H.type";
            band.Columns["CRMActionTypeId"].Width = 100;
            band.Columns["CRMActionTypeId"].Header.VisiblePosition = idx;
            band.Columns["CRMActionTypeId"].Hidden = false;
            band.Columns["CRMActionTypeId"].CellAppearance.TextHAlign = HAlign.Left;
            // The value list shows the display text for the stored action-type id instead of the
            // raw number; the cell is read-only, so the list is used only for display.
            band.Columns["CRMActionTypeId"].ValueList = cbActionTypeList;
            band.Columns["CRMActionTypeId"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["CRMActionTypeId"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["CRMActionTypeId"].CellActivation = Activation.NoEdit;
            idx++;

            band.Columns["Created"].Header.Caption = "Oprettet";
            band.Columns["Created"].Width = 80;
            band.Columns["Created"].Header.VisiblePosition = idx;
            band.Columns["Created"].Hidden = false;
            band.Columns["Created"].CellAppearance.TextHAlign = HAlign.Center;
            idx++;

            band.Columns["Text"].Header.Caption = "Emne";
            band.Columns["Text"].Width = 250;
            band.Columns["Text"].Header.VisiblePosition = idx;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Text"].CellActivation = Activation.NoEdit;
            idx++;

            band.Columns["Notat"].Header.Caption = "Beskrivelse";
            band.Columns["Notat"].Width = 250;
            band.Columns["Notat"].Header.VisiblePosition = idx;
            band.Columns["Notat"].Hidden = false;
            band.Columns["Notat"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Notat"].CellActivation = Activation.NoEdit;
            idx++;

            band.Columns["MedarbejderId"].Header.Caption = "Medarb.";
            band.Columns["MedarbejderId"].Width = 100;
            band.Columns["MedarbejderId"].Header.VisiblePosition = idx;
            band.Columns["MedarbejderId"].Hidden = false;
            band.Columns["MedarbejderId"].CellAppearance.TextHAlign = HAlign.Left;
            // MedarbejderId and ModifiedById share the same employee list, so both columns show
            // names resolved from the same source.
            band.Columns["MedarbejderId"].ValueList = cbMedarbejderToDoList;
            band.Columns["MedarbejderId"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["MedarbejderId"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["MedarbejderId"].CellActivation = Activation.NoEdit;
            idx++;

            band.Columns["Modified"].Header.Caption = "Ændret";
            band.Columns["Modified"].Width = 80;
            band.Columns["Modified"].Header.VisiblePosition = idx;
            band.Columns["Modified"].Hidden = false;
            band.Columns["Modified"].CellAppearance.TextHAlign = HAlign.Center;
            // A null Modified value is shown as the placeholder text below instead of a blank
            // cell.
            band.Columns["Modified"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            band.Columns["Modified"].NullText = "00-00-0000";
            idx++;

            band.Columns["ModifiedById"].Header.Caption = "Ændret af";
            band.Columns["ModifiedById"].Width = 100;
            band.Columns["ModifiedById"].Header.VisiblePosition = idx;
            band.Columns["ModifiedById"].Hidden = false;
            band.Columns["ModifiedById"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ModifiedById"].ValueList = cbMedarbejderToDoList;
            band.Columns["ModifiedById"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Automatic;
            band.Columns["ModifiedById"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["ModifiedById"].CellActivation = Activation.NoEdit;

            // Single row selection with click-to-select-row is what lets the delete handler
            // require exactly one selected row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridHandlinger, true, true, true, false);
        }



        /// <summary>
        /// For each row, reads the action-type id and, when it is positive, puts the matching icon
        /// into ImagesIcon. A failed int.TryParse sets action_type_id to 0 and overwrites the -1,
        /// so text such as "" or "abc" leaves the cell empty, as does any id of 0 or below.
        /// </summary>
        private void gridHandlinger_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int action_type_id = -1;
            int.TryParse(e.Row.Cells["CRMActionTypeId"].Value.ToString(), out action_type_id);
            if (action_type_id > 0)
            {
                e.Row.Cells["ImagesIcon"].Value = get_action_type_icon(action_type_id);
            }
        }




        /// <summary>
        /// Finds the icon for an action-type id with a linear scan of _dtActionType, counting rows
        /// to get the position of the match. It then asks GetImagesFromDataTable for that row's
        /// ImagesIcon column. Example: rows with ids 3, 5 and 7 and an _action_id of 5 stop the
        /// scan at position 1. With no match, _loc_idx stays -1 and null is returned.
        /// </summary>
        private Image get_action_type_icon(int _action_id)
        {
            var img_col = "ImagesIcon";
            Image _img = null;
            int _loc_idx = -1;
            int _cell_idx = -1;

            foreach (DataRow _r in _dtActionType.Rows)
            {
                _cell_idx++;
                int _tmpid = -1;
                // A row whose id does not parse counts as 0 but still advances _cell_idx, so the
                // counted position keeps matching the row index in the table.
                int.TryParse(_r["id"].ToString(), out _tmpid);
                if (_tmpid == _action_id)
                {
                    _loc_idx = _cell_idx;
                    break;
                }
            }
            if (_loc_idx >= 0)
                _img = ToolLib.ToolCase.GetImagesFromDataTable(_dtActionType, _loc_idx, img_col);

            return _img;
        }




        /// <summary>
        /// Raises the gauge value by one and stops at 100: "99" becomes "100" and "100" stays
        /// "100". Text that Convert.ToInt32 cannot read (empty, letters or outside Int32 range)
        /// throws, and the catch resets the value to 0 before stepping, which gives "1".
        /// </summary>
        private void buUp_Click(object sender, EventArgs e)
        {
            try
            {
                int _tmpValue = Convert.ToInt32(tbGuageValue.Text);
                if (_tmpValue < 100)
                {
                    _tmpValue = _tmpValue + 1;
                    tbGuageValue.Text = _tmpValue.ToString();
                }
            }
            catch
            {
                tbGuageValue.Text = "0";
                int _tmpValue = Convert.ToInt32(tbGuageValue.Text);
                if (_tmpValue < 100)
                {
                    _tmpValue = _tmpValue + 1;
                    tbGuageValue.Text = _tmpValue.ToString();
                }
            }
        }

        /// <summary>
        /// Lowers the gauge value by one and stops at 0: "1" becomes "0" and "0" stays. For
        /// unreadable text the catch resets the value to 50 and then steps down, which gives "49",
        /// so the up and down buttons recover to different values.
        /// </summary>
        private void buDown_Click(object sender, EventArgs e)
        {
            try
            {
                int _tmpValue = Convert.ToInt32(tbGuageValue.Text);
                if (_tmpValue > 0)
                {
                    _tmpValue = _tmpValue - 1;
                    tbGuageValue.Text = _tmpValue.ToString();
                }
            }
            catch
            {
                tbGuageValue.Text = "50";
                int _tmpValue = Convert.ToInt32(tbGuageValue.Text);
                if (_tmpValue > 0)
                {
                    _tmpValue = _tmpValue - 1;
                    tbGuageValue.Text = _tmpValue.ToString();
                }
            }

        }

        /// <summary>
        /// Menu clicks act only when a current employee id above zero is set; otherwise a message
        /// says no functions can be performed. Both splitters collapse before the key is checked,
        /// so every accepted click closes the side panels, even for OpenAction, which does nothing
        /// else here. Punkt2 only shows a message that the menu item lacks a licence.
        /// </summary>
        private void ExplorerBarLeftActions_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (GlobalVar._CurrentMedarbejderId > 0)
            {
                ultraSplitter1.Collapsed = true;
                ultraSplitter2.Collapsed = true;

                switch (e.Item.Key)
                {
                    case "OpenAction":
                        break;

                    case "Punkt2":
                        MessageBox.Show("Mangler licens til dette menupunkt", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                        break;

                    default:
                        break;
                }
            }
            else
                MessageBox.Show("Ingen funktioner kan udføres!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Puts the splitters into the same collapsed state as an accepted menu click whenever
        /// focus leaves the menu bar.
        /// </summary>
        private void ExplorerBarLeftActions_Leave(object sender, EventArgs e)
        {
            ultraSplitter1.Collapsed = true;
            ultraSplitter2.Collapsed = true;
        }

        /// <summary>
        /// Opens a db_conn named after this form and passes its da member to create_action. The
        /// using block disposes the connection whether create_action returns or throws.
        /// </summary>
        private void buActionAdd_Click(object sender, EventArgs e)
        {
            using (db_conn dbc = new db_conn(this.Name))
            {
                create_action(dbc.da);
            }
        }

        /// <summary>
        /// Combines the date from tbNextkontakt with the time of day in tbTimeStart and writes the
        /// result into both editors, so they hold the same moment. Example: a next contact on some
        /// day at 09:00 and a start time of 14:30 give that day at 14:30 in both. The step is
        /// skipped while tbTimeStart is read-only.
        /// </summary>
        private void tbTimeStart_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly)
            {
                TimeSpan ts = tbTimeStart.DateTime.TimeOfDay;
                DateTime dt = tbNextkontakt.DateTime.Date;
                DateTime newTime = dt.Add(ts);
                tbTimeStart.DateTime = newTime;
                tbNextkontakt.DateTime = newTime;
            }
        }

        /// <summary>
        /// Deletes an action only when there is an active row and exactly one selected row, and
        /// only after a Yes/No prompt that shows its Id and Text.
        /// </summary>
        private void buActionDelete_Click(object sender, EventArgs e)
        {
            if (gridHandlinger.ActiveRow != null)
                if (gridHandlinger.Selected.Rows.Count == 1)
                {
                    DialogResult result = DialogResult.No;
                    result = MessageBox.Show("Vil du slette handling ( " + gridHandlinger.ActiveRow.Cells["Id"].Value.ToString() + " " + gridHandlinger.ActiveRow.Cells["Text"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.Yes)
                    {
                        // The binding source's current item is mapped back to its DataRow and then
                        // to its index in the CRMActions table, because DoDelete takes a table
                        // index together with the key column name.
                        DataRow currentRow = ((DataRowView)_bsActions.Current).Row;
                        int cur_row_inx = _dsActions.Tables["CRMActions"].Rows.IndexOf(currentRow);

                        int res = ToolLib.DbFunctionsAll.DoDelete(_dsActions.Tables["CRMActions"], cur_row_inx, "Id");
                        // Only a result of 1 counts as success; any other result leaves the table
                        // and the grid as they were.
                        if (res == 1)
                        {
                            // This is read before Delete, while ActiveRow is still the row being
                            // removed. The row above it is activated afterwards. When the first
                            // row (ListIndex 0) is deleted, nexrow is -1 and no row is activated.
                            int nexrow = (gridHandlinger.ActiveRow.ListIndex) - 1;
                            _dsActions.Tables["CRMActions"].Rows[cur_row_inx].Delete();
                            if (nexrow >= 0)
                            {
                                gridHandlinger.Rows[nexrow].Activate();
                                gridHandlinger.Rows[nexrow].Selected = true;
                            }
                            // AcceptChanges removes the row marked as deleted from the DataSet and
                            // clears all pending changes, so the removed row is not kept as a
                            // pending delete.
                            _dsActions.AcceptChanges();
                        }
                    }
                }
        }

        /// <summary>
        /// Turns the single selected sales row into a new sales order form. It needs an active row,
        /// exactly one selected row, a non-empty DebitorNr and a CrmContactsId that parses above 0;
        /// otherwise nothing happens. ModDebOrder chooses between two branches that run the same
        /// steps.
        /// </summary>
        private void bu_create_invoice_Click(object sender, EventArgs e)
        {
            // Copy / Link ActivitetsKort > Salg
            // Sælger, Debitor, Aktivitestkort
            if (LicenseUtils.ModDebOrder)
            {
                string _debitorNr = "";
                string _Navn = "";
                if (gridSales.ActiveRow != null)
                    if (gridSales.Selected.Rows.Count == 1)
                    {
                            if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                            {
                                int _conID = 0;
                                if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                                    int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out _conID);
                                if (_conID > 0)
                                {
                                    _debitorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                                    _Navn = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                                    if (_debitorNr != "")
                                    {
                                        // crm_type becomes "D" only when the CRM record lookup for
                                        // the contact returns exactly one row with a non-empty
                                        // DebtorNo. Zero rows, several rows or an empty DebtorNo
                                        // give "E".
                                        bool debitor_lockup = false;
                                        using (db_conn dbc = new db_conn(this.Name))
                                        {
                                            DataTable _dtCrmCustome = new DataTable();
                                            _dtCrmCustome = db_CRM_func.get_CRM_kartotek(_conID, dbc.da);
                                            if (_dtCrmCustome.Rows.Count == 1)
                                                if (_dtCrmCustome.Rows[0]["DebtorNo"].ToString() != "")
                                                    debitor_lockup = true;
                                        }
                                        // The order carries the contact and activity ids plus the
                                        // company name, addresses, city, contact person, email,
                                        // phone and zip code from the grid row. Homepage is left
                                        // blank and sales_tmp_bilagsnr starts at 0.
                                        Landaro.Utilities.Enities.crm_class.crm_to_sales_order _createorder = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                                        _createorder.crm_contacts_id = ((gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0);
                                        _createorder.crm_activitys_id = ((gridSales.ActiveRow.Cells["id"].Value != null) ? (int)gridSales.ActiveRow.Cells["id"].Value : 0);
                                        _createorder.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                                        _createorder.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                                        _createorder.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                                        _createorder.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                                        _createorder.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString(); ;
                                        _createorder.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                                        _createorder.Homepage = "";
                                        _createorder.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                                        _createorder.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                                        _createorder.sales_tmp_bilagsnr = 0;
                                        _createorder.crm_type = debitor_lockup ? "D" : "E";
                                        // The new form gets "Faktura", the debtor number and 1 as
                                        // constructor arguments together with the prepared order.
                                        // It is titled with the debtor number and company name and
                                        // opened as a child of this form's MDI parent.
                                        Shared_forms.SalesOrder _newsalesForm = new Shared_forms.SalesOrder("Faktura", _debitorNr, 1, _createorder);
                                        _newsalesForm.Text = "Ordre (Salg) [" + _debitorNr + "] " + _Navn;

                                            _newsalesForm.MdiParent = this.MdiParent;
                                            _newsalesForm.StartPosition = FormStartPosition.CenterScreen;
                                            // Top and Left are set after StartPosition, so the
                                            // form is placed at 0,0 within its parent.
                                            _newsalesForm.Top = 0;
                                            _newsalesForm.Left = 0;
                                            _newsalesForm.Show();
                                    }
                                }
                            }
                    }
            }
            else
            {
                string _debitorNr = "";
                string _Navn = "";
                if (gridSales.ActiveRow != null)
                    if (gridSales.Selected.Rows.Count == 1)
                    {
                            if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                            {
                                int _conID = 0;
                                if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                                    int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out _conID);
                                if (_conID > 0)
                                {
                                    _debitorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                                    _Navn = gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                                    if (_debitorNr != "")
                                    {
                                        // Same lookup as the other branch: "D" needs exactly one
                                        // CRM record with a non-empty DebtorNo, and anything else
                                        // gives "E".
                                        bool debitor_lockup = false;
                                        using (db_conn dbc = new db_conn(this.Name))
                                        {
                                            DataTable _dtCrmCustome = new DataTable();
                                            _dtCrmCustome = db_CRM_func.get_CRM_kartotek(_conID, dbc.da);
                                            if (_dtCrmCustome.Rows.Count == 1)
                                                if (_dtCrmCustome.Rows[0]["DebtorNo"].ToString() != "")
                                                    debitor_lockup = true;
                                        }

                                        // Builds the same order fields from the selected sales row
                                        // as the other branch, with homepage blank and
                                        // sales_tmp_bilagsnr at 0.
                                        Landaro.Utilities.Enities.crm_class.crm_to_sales_order _createorder = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                                        _createorder.crm_contacts_id = ((gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0);
                                        _createorder.crm_activitys_id = ((gridSales.ActiveRow.Cells["id"].Value != null) ? (int)gridSales.ActiveRow.Cells["id"].Value : 0);
                                        _createorder.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                                        _createorder.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                                        _createorder.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                                        _createorder.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                                        _createorder.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString(); ;
                                        _createorder.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                                        _createorder.Homepage = "";
                                        _createorder.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                                        _createorder.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                                        _createorder.sales_tmp_bilagsnr = 0;
                                        _createorder.crm_type = debitor_lockup ? "D" : "E";
                                        // Opens the order form the same way as the other branch,
                                        // as an MDI child titled with the debtor number and
                                        // company name.
                                        Shared_forms.SalesOrder _newsalesForm = new Shared_forms.SalesOrder("Faktura", _debitorNr, 1, _createorder);

                                            _newsalesForm.Text = "Ordre (Salg) [" + _debitorNr + "] " + _Navn;
                                            _newsalesForm.MdiParent = this.MdiParent;
                                            _newsalesForm.StartPosition = FormStartPosition.CenterScreen;
                                            _newsalesForm.Top = 0;
                                            _newsalesForm.Left = 0;
                                            _newsalesForm.Show();
                                    }
                                }
                            }
                    }
            }
        }

        /// <summary>
        /// When the zip box is non-empty on leave, fills the city box from the zip code and
        /// replaces any city already typed. An empty zip code leaves the city unchanged.
        /// </summary>
        private void tbPostNr_Leave(object sender, EventArgs e)
        {
            if (tbPostNr.Text != string.Empty)
            {
                tbBy.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbPostNr.Text);
            }
        }


        /// <summary>
        /// Uses the same hide-all-then-reveal pattern for the invoice grid. It shows document
        /// number, date and net amount at positions 1, 2 and 3, all read-only with sort indicators
        /// disabled.
        /// </summary>
        private void grid_invoice_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int idx = 0;

            grid_invoice.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_invoice.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            idx++;

            band.Columns["BilagsNr"].Header.Caption = "Dok.nr";
            band.Columns["BilagsNr"].Width = 80;
            band.Columns["BilagsNr"].Header.VisiblePosition = idx;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsNr"].CellActivation = Activation.NoEdit;
            band.Columns["BilagsNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            idx++;

            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 80;
            band.Columns["BilagsDato"].Header.VisiblePosition = idx;
            band.Columns["BilagsDato"].Hidden = false;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BilagsDato"].CellActivation = Activation.NoEdit;
            // TabStop false makes keyboard tabbing skip the date column.
            band.Columns["BilagsDato"].TabStop = false;
            band.Columns["BilagsDato"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            idx++;

            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 80;
            band.Columns["Subtotal"].Header.VisiblePosition = idx;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = HAlign.Right;
            // The format "#,##0.00" groups thousands and keeps two decimals. Example: 1234.5 is
            // shown as 1,234.50 under a culture that uses comma grouping and a point as the
            // decimal mark.
            band.Columns["Subtotal"].Format = "#,##0.00";
            band.Columns["Subtotal"].CellActivation = Activation.NoEdit;
            band.Columns["Subtotal"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;

            // Single row selection with row-select on click, as in the actions grid.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(grid_invoice, true, true, true, false);
        }
    }
}
