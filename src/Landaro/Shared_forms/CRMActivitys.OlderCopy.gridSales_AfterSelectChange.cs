/*
 * Drives the CRM activity form's grids and buttons. Selecting a sales activity row reloads that
 * activity's actions into the actions grid and its invoice rows into the invoice grid, then sets
 * which action and invoice buttons are enabled. The actions grid layout hides every bound column
 * and shows a fixed set in order, plus an icon column that each row fills by looking up its action
 * type in _dtActionType. Deleting an action goes through a database helper and then the DataSet
 * and BindingSource built by the selection handler. Creating an invoice copies the selected row's
 * contact fields into a sales order form, and other handlers step a gauge value, collapse the menu
 * splitters, merge a time with a date and fill a city from a zip code.
 */
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class CRMActivitys : Form
    {
        #region Grid
        /// <summary>
        /// Every selection change builds a new DataSet and BindingSource for the actions grid, so
        /// _dsActions, _dtActions and _bsActions always describe the activity chosen last. The
        /// delete handler depends on these fields.
        /// </summary>
        private void gridSales_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // One connection serves all loads in this handler, including the reset in the catch
            // block, and is disposed when the handler returns.
            using (var oConn = new Landaro.DAL.db_conn(this.Name))
            {
                try
                {
                    // clear grid
                    if (gridSales.ActiveRow != null && Convert.ToString(gridSales.ActiveRow.Cells["Id"].Value) != "")
                    {
                        // Clearing the bindings and nulling the DataSource before rebinding
                        // detaches the grid from the previous activity's BindingSource.
                        gridHandlinger.DataBindings.Clear();
                        gridHandlinger.DataSource = null;
                        // int.Parse throws if the Id cell is not numeric, and the catch block then
                        // falls back to the empty state.
                        _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(int.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), oConn.da);
                        // The group box caption gets the company name of the selected activity
                        // appended.
                        gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                        _dsActions = new DataSet();
                        _bsActions = new BindingSource();
                        _dsActions.Tables.Add(_dtActions);
                        // AcceptChanges marks every loaded row as unchanged, so later row states
                        // reflect only edits made in the grid.
                        _dtActions.AcceptChanges();
                        _bsActions.DataSource = _dsActions;
                        // DataMember must match the name of the table that get_CRM_actions
                        // returns, and the delete handler looks the table up by the same name
                        // "CRMActions".
                        _bsActions.DataMember = "CRMActions";
                        gridHandlinger.SetDataBinding(_bsActions, "");

                        // Knapper...
                        buActionAdd.Enabled = true;
                        // Edit is switched off on every selection change, whether or not the new
                        // activity has actions.
                        buActionEdit.Enabled = false;
                        // The debtor number gates invoicing: an activity with an empty DebitorNr
                        // cannot create an invoice, and the same string is passed to the invoice
                        // query below.
                        string sDeNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        if (sDeNr != "")
                        {
                            bu_create_invoice.Enabled = true;
                        }
                        else
                        {
                            bu_create_invoice.Enabled = false;
                        }

                        // The count is read after SetDataBinding, so it reflects the actions of
                        // the newly selected activity.
                        if (gridHandlinger.Rows.Count > 0)
                        {
                            buActionDelete.Enabled = true;
                        }
                        else
                        {
                            buActionDelete.Enabled = false;
                        }

                        // Invoice
                        int _crm_activitys_id = 0;
                        // TryParse leaves the id at 0 if the cell is not numeric, which then keeps
                        // the invoice grid empty.
                        int.TryParse(gridSales.ActiveRow.Cells["Id"].Value.ToString(), out _crm_activitys_id);

                        int _crm_contacts_id = 0;
                        int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out _crm_contacts_id);

                        // The invoice grid starts from an empty FAKHVD_TMP table, so it keeps its
                        // column layout when no invoices are loaded. The table is replaced only
                        // when both ids are positive; for example, contact id 0 with activity id 7
                        // leaves it empty.
                        DataTable dt = Landaro.DAL.db_get_empty_tables_func.get_empty_table(oConn.da, "FAKHVD_TMP");
                        if (_crm_contacts_id > 0 && _crm_activitys_id > 0)
                        {
                            dt = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(sDeNr, 1, _crm_contacts_id, _crm_activitys_id, oConn.da);
                        }
                        grid_invoice.DataSource = dt;
                    }
                    else
                    {
                        // Runs when there is no active row or its Id is blank. Loading actions for
                        // id 0 gives the grid the same table structure, and every action button is
                        // disabled.
                        gridHandlinger.DataBindings.Clear();
                        gridHandlinger.DataSource = null;
                        _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(0, oConn.da);
                        gbHandlinger.Text = "Handlinger på denne aktivitet ";
                        _dsActions = new DataSet();
                        _bsActions = new BindingSource();
                        _dsActions.Tables.Add(_dtActions);
                        _dtActions.AcceptChanges();
                        _bsActions.DataSource = _dsActions;
                        _bsActions.DataMember = "CRMActions";
                        gridHandlinger.SetDataBinding(_bsActions, "");
                    
                        DataTable dt = Landaro.DAL.db_get_empty_tables_func.get_empty_table(oConn.da, "FAKHVD_TMP");
                        grid_invoice.DataSource = dt;

                        // Knapper...
                        buActionAdd.Enabled = false;
                        buActionEdit.Enabled = false;
                        buActionDelete.Enabled = false;
                    }
                }
                catch
                {

                    // Shows the same empty state as the branch above and also disables invoicing.
                    // These calls are outside any try block, so an exception raised here leaves
                    // the handler.
                    gridHandlinger.DataBindings.Clear();
                    gridHandlinger.DataSource = null;
                    _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(0, oConn.da);
                    gbHandlinger.Text = "Handlinger på denne aktivitet ";
                    _dsActions = new DataSet();
                    _bsActions = new BindingSource();
                    _dsActions.Tables.Add(_dtActions);
                    _dtActions.AcceptChanges();
                    _bsActions.DataSource = _dsActions;
                    _bsActions.DataMember = "CRMActions";
                    gridHandlinger.SetDataBinding(_bsActions, "");

                    DataTable dt = Landaro.DAL.db_get_empty_tables_func.get_empty_table(oConn.da, "FAKHVD_TMP");
                    grid_invoice.DataSource = dt;
                
                    // Knapper...
                    buActionAdd.Enabled = false;
                    buActionEdit.Enabled = false;
                    buActionDelete.Enabled = false;
                    bu_create_invoice.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Shapes the actions grid. All bound columns are hidden first, then each wanted column is
        /// shown, with iCount giving the order: ImagesIcon 1, CRMActionTypeId 2, Created 3, Text 4,
        /// Notat 5, MedarbejderId 6, Modified 7, ModifiedById 8.
        /// </summary>
        private void gridHandlinger_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int iCount = 0;
            gridHandlinger.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridHandlinger.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridHandlinger.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
            UltraGridBand band = e.Layout.Bands[0];   // band 0

            // Hiding every bound column first means any column the query adds later stays hidden
            // unless it is configured below.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
            }

            iCount = iCount + 1;
            // The icon column is unbound and added after the hiding loop, so it stays visible.
            // InitializeRow fills its cells from the action type table.
            band.Columns.Add("ImagesIcon");
            band.Columns["ImagesIcon"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            band.Columns["ImagesIcon"].DataType = typeof(System.Drawing.Bitmap);
            band.Columns["ImagesIcon"].Hidden = false;
            band.Columns["ImagesIcon"].Header.Caption = "Ikon";
            band.Columns["ImagesIcon"].Header.VisiblePosition = iCount;
            band.Columns["ImagesIcon"].Width = 50;
            band.Columns["ImagesIcon"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            // The cell has the edit-button style, but NoEdit activation stops it from being
            // edited.
            band.Columns["ImagesIcon"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            iCount = iCount + 1;
            band.Columns["CRMActionTypeId"].Header.Caption = "H.type";
            band.Columns["CRMActionTypeId"].Width = 100;
            band.Columns["CRMActionTypeId"].Header.VisiblePosition = iCount;
            band.Columns["CRMActionTypeId"].Hidden = false;
            band.Columns["CRMActionTypeId"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The value list shows the text for each stored action type id, taken from
            // cbActionTypeList.
            band.Columns["CRMActionTypeId"].ValueList = cbActionTypeList;
            band.Columns["CRMActionTypeId"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band.Columns["CRMActionTypeId"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["CRMActionTypeId"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            iCount = iCount + 1;
            band.Columns["Created"].Header.Caption = "Oprettet";
            band.Columns["Created"].Width = 80;
            band.Columns["Created"].Header.VisiblePosition = iCount;
            band.Columns["Created"].Hidden = false;
            band.Columns["Created"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            iCount = iCount + 1;
            band.Columns["Text"].Header.Caption = "Emne";
            band.Columns["Text"].Width = 250;
            band.Columns["Text"].Header.VisiblePosition = iCount;
            band.Columns["Text"].Hidden = false;
            band.Columns["Text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            iCount = iCount + 1;
            band.Columns["Notat"].Header.Caption = "Beskrivelse";
            band.Columns["Notat"].Width = 250;
            band.Columns["Notat"].Header.VisiblePosition = iCount;
            band.Columns["Notat"].Hidden = false;
            band.Columns["Notat"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Notat"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            iCount = iCount + 1;
            band.Columns["MedarbejderId"].Header.Caption = "Medarb.";
            band.Columns["MedarbejderId"].Width = 100;
            band.Columns["MedarbejderId"].Header.VisiblePosition = iCount;
            band.Columns["MedarbejderId"].Hidden = false;
            band.Columns["MedarbejderId"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Both employee columns, MedarbejderId and ModifiedById, resolve their ids to display
            // text through the same cbMedarbejderToDoList.
            band.Columns["MedarbejderId"].ValueList = cbMedarbejderToDoList;
            band.Columns["MedarbejderId"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band.Columns["MedarbejderId"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["MedarbejderId"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;


            iCount = iCount + 1;
            band.Columns["Modified"].Header.Caption = "Ændret";
            band.Columns["Modified"].Width = 80;
            band.Columns["Modified"].Header.VisiblePosition = iCount;
            band.Columns["Modified"].Hidden = false;
            band.Columns["Modified"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Modified may be null, and such cells show the NullText placeholder instead of a
            // date.
            band.Columns["Modified"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            band.Columns["Modified"].NullText = "00-00-0000";

            iCount = iCount + 1;
            band.Columns["ModifiedById"].Header.Caption = "Ændret af";
            band.Columns["ModifiedById"].Width = 100;
            band.Columns["ModifiedById"].Header.VisiblePosition = iCount;
            band.Columns["ModifiedById"].Hidden = false;
            band.Columns["ModifiedById"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ModifiedById"].ValueList = cbMedarbejderToDoList;
            band.Columns["ModifiedById"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            band.Columns["ModifiedById"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Descending;
            band.Columns["ModifiedById"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Single-row selection with click-to-select keeps Selected.Rows at one row, which the
            // delete handler requires.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // The shared grid settings are applied after the column setup above.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridHandlinger, true, true, true, false, null, null);

        }

        /// <summary>
        /// Sets the icon for each action row as the grid initializes it. A null or DBNull type cell
        /// becomes an empty string, TryParse then yields 0 and the icon is left unset.
        /// </summary>
        private void gridHandlinger_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _action_type_id = -1;
            int.TryParse(e.Row.Cells["CRMActionTypeId"].Value.ToString(), out _action_type_id);
            // Only positive type ids are looked up, so non-numeric or zero types get no icon.
            if (_action_type_id > 0)
            {
                e.Row.Cells["ImagesIcon"].Value = get_action_type_icon(_action_type_id);
            }
        }

        /// <summary>
        /// Finds the row in _dtActionType whose id equals the given value and reads that row's
        /// ImagesIcon image. It returns null when no row matches.
        /// </summary>
        Image get_action_type_icon(int _action_id)
        {
            Image img = null;
            int i_item_arr = -1;
            int i_row = -1;
            foreach (DataRow oRow in _dtActionType.Rows)
            {
                // The counter starts at -1 and is raised before the compare, so the first row has
                // index 0. For example, a match in the third row gives index 2.
                i_row += 1;
                // check
                int _compare_action_id = -1;
                int.TryParse(oRow["id"].ToString(), out _compare_action_id);
                if (_compare_action_id == _action_id)
                {
                    i_item_arr = i_row;
                    // The search stops at the first match, so for duplicate ids the earliest row's
                    // icon is used.
                    break;
                }
            }
            if (i_item_arr >= 0)
                img = ToolLib.ToolCase.GetImagesFromDataTable(_dtActionType, i_item_arr, "ImagesIcon");
            return img;
        }
        #endregion
        #region Events
        /// <summary>
        /// Raises the gauge text by one and stops at 100: "99" becomes "100", and "100" stays
        /// unchanged.
        /// </summary>
        private void buUp_Click(object sender, EventArgs e)
        {

            try
            {
                int iTid = Convert.ToInt32(tbGuageValue.Text);
                if (iTid < 100)
                {
                    iTid = iTid + 1;
                    tbGuageValue.Text = iTid.ToString();
                }
            }
            catch
            {
                // Text that cannot be parsed is reset to "0" and then raised, so for example "abc"
                // becomes "1".
                tbGuageValue.Text = "0";
                int iTid = Convert.ToInt32(tbGuageValue.Text);
                if (iTid < 100)
                {
                    iTid = iTid + 1;
                    tbGuageValue.Text = iTid.ToString();
                }
            }
        }

        private void buDown_Click(object sender, EventArgs e)
        {
            try
            {
                tbGuageValue.Text = "50";
                int iTid = Convert.ToInt32(tbGuageValue.Text);
                if (iTid > 0)
                {
                    iTid = iTid - 1;
                    tbGuageValue.Text = iTid.ToString();
                }
            }
            catch
            {
                int iTid = Convert.ToInt32(tbGuageValue.Text);
                if (iTid > 0)
                {
                    iTid = iTid - 1;
                    tbGuageValue.Text = iTid.ToString();
                }
            }
        }

        /// <summary>
        /// Menu items run only when a current employee id is set, and both splitters are collapsed
        /// before the item key is checked. Keys with no case here only collapse the splitters.
        /// </summary>
        private void ExplorerBarLeftActions_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            if (Utilities.GlobalVar._CurrentMedarbejderId > 0)
            {
                Local_menu_splitter.Collapsed = true;
                ultraSplitter2.Collapsed = true;
                switch (e.Item.Key)
                {
                    case "OpenAction":
                        {
                            break;
                        }
                    case "Punkt2":
                        {
                            // This item shows a message about a missing license.
                            Landaro.Utilities.LandaroMessageBox.Show("Mangler licens til dette menupunkt", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        }
                }
            }
            else
            {
                Landaro.Utilities.LandaroMessageBox.Show("Ingen funktioner kan udføres!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Leaving the explorer bar collapses the same two splitters that an item click collapses.
        /// </summary>
        private void ExplorerBarLeftActions_Leave(object sender, EventArgs e)
        {
            Local_menu_splitter.Collapsed = true;
            ultraSplitter2.Collapsed = true;
        }
        /// <summary>
        /// The connection's data adapter is passed to create_action, and the connection is disposed
        /// once that call returns.
        /// </summary>
        private void buActionAdd_Click(object sender, EventArgs e)
        {
            using (var oConn = new Landaro.DAL.db_conn(this.Name))
            {
                create_action(oConn.da);
            }
        }
        #endregion

        /// <summary>
        /// Keeps the time of day from tbTimeStart but moves it onto the date of tbNextkontakt, then
        /// writes the combined value into both controls. For example, a start time of 14:30 and a
        /// next-contact date D give D at 14:30 in each. Nothing changes while tbTimeStart is
        /// read-only.
        /// </summary>
        private void tbTimeStart_Validating(object sender, CancelEventArgs e)
        {
            if (!tbTimeStart.ReadOnly)
            {
                TimeSpan ts = tbTimeStart.DateTime.TimeOfDay;
                DateTime oldDatesonly = tbNextkontakt.DateTime.Date;
                DateTime dtnew = oldDatesonly.Add(ts);
                // set new date
                tbTimeStart.DateTime = dtnew;
                tbNextkontakt.DateTime = dtnew;
            }
        }

        private void buActionDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs an active row and exactly one selected row, and the confirmation
            // shows that row's Id and Text.
            if (gridHandlinger.ActiveRow != null && gridHandlinger.Selected.Rows.Count == 1)
            {
                if (Landaro.Utilities.LandaroMessageBox.Show("Vil du slette handling ( " + gridHandlinger.ActiveRow.Cells["Id"].Value.ToString() + " " + gridHandlinger.ActiveRow.Cells["Text"].Value.ToString() + " ) ?", " www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                {
                    // The row to delete is taken from the BindingSource's current item, so this
                    // relies on the binding position following the grid's active row.
                    DataRow dr = ((DataRowView)_bsActions.Current).Row;
                    int iGridRownum = _dsActions.Tables["CRMActions"].Rows.IndexOf(dr);
                    // The row is removed locally only when DoDelete returns 1 for the row at this
                    // table index, with "Id" as the key column.
                    if (ToolLib.DbFunctionsAll.DoDelete(_dsActions.Tables["CRMActions"], iGridRownum, "Id") == 1)
                    {
                        // The index of the row above is taken before Delete, while the active row
                        // still points at the deleted one. Deleting the first row (ListIndex 0)
                        // gives -1, and no row is activated.
                        int rownum = gridHandlinger.ActiveRow.ListIndex - 1;
                        _dsActions.Tables["CRMActions"].Rows[iGridRownum].Delete();
                        if (rownum >= 0)
                        {
                            gridHandlinger.Rows[rownum].Activate();
                            gridHandlinger.Rows[rownum].Selected = true;
                        }
                        // AcceptChanges removes the deleted row from the table for good, so it is
                        // no longer in the grid or marked as pending.
                        _dsActions.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Opens a sales order form for the selected activity's contact. Both branches of the
        /// SalesOrderflow check carry out the same steps.
        /// </summary>
        private void bu_create_invoice_Click(object sender, EventArgs e)
        {
            if (Landaro.Utilities.LicenseUtils.SalesOrderflow)
            {
                // Requires one selected active sales row that has a debtor number.
                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1 && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                {
                    int iCRMContactsId = 0;
                    // The contact id stays 0 unless the cell holds a number, and only a positive
                    // id continues.
                    if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                    {
                        int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out iCRMContactsId);
                    }
                    if (iCRMContactsId > 0)
                    {
                        string _debitorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        string _firma = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                        if (_debitorNr != "")
                        {
                            
                            bool _boInvoiceDebitor = false;
                            
                            using (var oConn = new Landaro.DAL.db_conn(this.Name))
                            {
                                DataTable dt_tmp = new DataTable();
                                // The contact record decides the order type: exactly one row with
                                // a non-empty DebtorNo gives "D", and any other result gives "E".
                                dt_tmp = Landaro.DAL.db_CRM_func.get_CRM_kartotek(iCRMContactsId, oConn.da);
                                if (dt_tmp.Rows.Count == 1 && dt_tmp.Rows[0]["DebtorNo"].ToString() != "")
                                {
                                    _boInvoiceDebitor = true;
                                }

                            }
                            Landaro.Utilities.Enities.crm_class.crm_to_sales_order to_sales = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                            // The contact and activity ids are read again from the cells by direct
                            // int casts, apart from the parsed iCRMContactsId used above.
                            to_sales.crm_contacts_id = (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0;
                            to_sales.crm_activitys_id = (gridSales.ActiveRow.Cells["id"].Value != null) ? (int)gridSales.ActiveRow.Cells["id"].Value : 0;
                            to_sales.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                            to_sales.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                            to_sales.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                            to_sales.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                            to_sales.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString();
                            to_sales.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                            // Homepage and sales_tmp_bilagsnr are always sent empty and zero;
                            // every other address and contact field comes from the grid row.
                            to_sales.Homepage = "";
                            to_sales.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                            to_sales.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                            to_sales.sales_tmp_bilagsnr = 0;
                            to_sales.crm_type = (_boInvoiceDebitor) ? "D" : "E";
                            // The order form opens modeless as a child of this form's MDI parent,
                            // with a title built from the debtor number and company name.
                            sales_order_form order_form = new sales_order_form("Faktura", _debitorNr, 1, to_sales);
                            order_form.Text = "Ordre (Salg) [" + _debitorNr + "] " + _firma;
                            order_form.MdiParent = MdiParent;
                            order_form.StartPosition = FormStartPosition.CenterScreen;
                            order_form.Top = 0;
                            order_form.Left = 0;
                            order_form.Show();
                        }
                    }
                }
            }
            else
            {
                // The path used without the SalesOrderflow license; it mirrors the branch above.
                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1 && gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                {
                    int iCRMContactsId = 0;
                    if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                    {
                        int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out iCRMContactsId);
                    }
                    if (iCRMContactsId > 0)
                    {
                        string _debitorNr = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        string _firma = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                        if (_debitorNr != "")
                        {

                            bool _boInvoiceDebitor = false;
                            using (var oConn = new Landaro.DAL.db_conn(this.Name))
                            {
                                DataTable dt_tmp = new DataTable();
                                // As above, the order type is "D" only when exactly one contact
                                // record with a non-empty DebtorNo is found.
                                dt_tmp = Landaro.DAL.db_CRM_func.get_CRM_kartotek(iCRMContactsId, oConn.da);
                                if (dt_tmp.Rows.Count == 1 && dt_tmp.Rows[0]["DebtorNo"].ToString() != "")
                                {
                                    _boInvoiceDebitor = true;
                                }

                            }
                            Landaro.Utilities.Enities.crm_class.crm_to_sales_order to_sales = new Landaro.Utilities.Enities.crm_class.crm_to_sales_order();
                            to_sales.crm_contacts_id = (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) ? (int)gridSales.ActiveRow.Cells["CrmContactsId"].Value : 0;
                            to_sales.crm_activitys_id = (gridSales.ActiveRow.Cells["id"].Value != null) ? (int)gridSales.ActiveRow.Cells["id"].Value : 0;
                            to_sales.Name = gridSales.ActiveRow.Cells["Firma"].Value.ToString();
                            to_sales.Address1 = gridSales.ActiveRow.Cells["Adresse1"].Value.ToString();
                            to_sales.Address2 = gridSales.ActiveRow.Cells["Adresse2"].Value.ToString();
                            to_sales.City = gridSales.ActiveRow.Cells["Bynavn"].Value.ToString();
                            to_sales.Contact = gridSales.ActiveRow.Cells["Att"].Value.ToString();
                            to_sales.Email = gridSales.ActiveRow.Cells["Email"].Value.ToString();
                            to_sales.Homepage = "";
                            to_sales.Phone = gridSales.ActiveRow.Cells["Telefon"].Value.ToString();
                            to_sales.ZipCode = gridSales.ActiveRow.Cells["PostNr"].Value.ToString();
                            to_sales.sales_tmp_bilagsnr = 0;
                            to_sales.crm_type = (_boInvoiceDebitor) ? "D" : "E";
                            // Opens the same order form with the same arguments and title as in
                            // the licensed branch.
                            sales_order_form order_form = new sales_order_form("Faktura", _debitorNr, 1, to_sales);
                            order_form.Text = "Ordre (Salg) [" + _debitorNr + "] " + _firma;
                            order_form.MdiParent = MdiParent;
                            order_form.StartPosition = FormStartPosition.CenterScreen;
                            order_form.Top = 0;
                            order_form.Left = 0;
                            order_form.Show();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The city is looked up only for a non-empty zip code. An empty zip code leaves tbBy as it
        /// was.
        /// </summary>
        private void tbPostNr_Leave(object sender, EventArgs e)
        {
            if(tbPostNr.Text !=  string.Empty)
            {
                tbBy.Text = Landaro.Functions.GlobalFunctionsFunc.GetCityByZipCode(tbPostNr.Text);
            }
        }
    }
}
