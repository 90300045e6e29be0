/*
 * Handles each toolbar click on the CRM activity form by switching on the lower-cased tool key,
 * and runs no tool but exitform unless a current employee id (_CurrentMedarbejderId) is above
 * zero. Add builds a new row in the shared _dsCRMActivitys table, filling it either from the
 * contact in _ThisCRMContactId or from a contact picked in a search dialog. It then locks the
 * grid, the first tab and the navigator while the edit group boxes are enabled; the save and
 * cancel cases undo that locking. Refresh, showall, showown and showended call GetData with the
 * filter state kept in _This_ansvarlig_id and _show_ended, then put back the grid's earlier sort.
 * ActivateGridRow maps a data row back to the grid row that shows it.
 */
namespace Landaro.CRM
{
    public partial class CRMActivitys : System.Windows.Forms.Form
    {
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Every case runs inside this try and none rethrows, so an unexpected exception in any
            // tool is logged through Error_log_email and the click just ends. The form stays in
            // whatever state the steps before the failure left it.
            try
            {
                // The employee id is the gate for every tool except closing the form; when it is
                // zero or negative, the else branch at the bottom runs instead of the switch.
                if (Landaro.Utilities.GlobalVar._CurrentMedarbejderId > 0)
                {
                    // One connection is opened per click, and the using block disposes it when the
                    // switch ends, including when an exception leaves the block. Its da member is
                    // what the DAL reads below receive.
                    using (Landaro.DAL.db_conn c = new Landaro.DAL.db_conn(this.Name))
                    {
                        // Keys are lower-cased first, so a tool keyed "Add" or "ADD" reaches the
                        // same case as "add".
                        switch (e.Tool.Key.ToLower())
                        {
                            case "add":
                                // The invoice button is switched off before the contact is read,
                                // so it stays off even if reading the contact fails.
                                bu_create_invoice.Enabled = false;
                                // A positive _ThisCRMContactId means the form is already tied to
                                // one contact, and the new activity is built from that contact
                                // without asking; otherwise the else branch lets the user pick
                                // one.
                                if (_ThisCRMContactId > 0)
                                {
                                    System.Data.DataTable dt = new System.Data.DataTable();
                                    // Only the first row of the returned table is read. If no row
                                    // comes back, Rows[0] throws, the outer catch logs it, and no
                                    // activity row is added. The empty table created on the line
                                    // above is replaced here.
                                    dt = Landaro.DAL.db_CRM_func.get_CRM_kartotek(_ThisCRMContactId, c.da);
                                    string nrStr = "";
                                    // The debtor number wins; the member number is used only when
                                    // the debtor number is empty. For example, DebtorNo "" and
                                    // MemberNo "1234" give nrStr "1234", and two empty values
                                    // leave it "".
                                    if (dt.Rows[0]["DebtorNo"].ToString() != "") nrStr = dt.Rows[0]["DebtorNo"].ToString();
                                    if (nrStr == "") if (dt.Rows[0]["MemberNo"].ToString() != "") nrStr = dt.Rows[0]["MemberNo"].ToString();

                                    // NewRow only creates a detached row with the table's schema;
                                    // it stays invisible to the binding source and the grid until
                                    // Rows.Add below.
                                    System.Data.DataRow Row = _dsCRMActivitys.Tables["CRMActivitys"].NewRow();
                                    // Company comes from the global ActiveId, and the contact
                                    // columns are copied as strings from the contact's first row.
                                    Row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    Row["CrmContactsId"] = dt.Rows[0]["id"].ToString();
                                    Row["Firma"] = dt.Rows[0]["Name"].ToString();
                                    Row["Adresse1"] = dt.Rows[0]["Address1"].ToString();
                                    Row["Adresse2"] = dt.Rows[0]["Address2"].ToString();
                                    Row["PostNr"] = dt.Rows[0]["ZipCode"].ToString();
                                    Row["Bynavn"] = dt.Rows[0]["City"].ToString();
                                    Row["Telefon"] = dt.Rows[0]["Phone"].ToString();
                                    Row["Email"] = dt.Rows[0]["Email"].ToString();
                                    Row["Att"] = dt.Rows[0]["Contact"].ToString();
                                    Row["Valuta"] = dt.Rows[0]["Valuta"].ToString();
                                    Row["Beskrivelse"] = "";
                                    Row["Afsluttet"] = false;
                                    // New activities start with zero decimal amounts, Sansynlighed
                                    // 50 and Klasse 0. Followup and AnsSlut are set to today at
                                    // midnight, since DateTime.Today carries no time of day.
                                    Row["AnsIndtaegt"] = 0.00m;
                                    Row["Faktisksalg"] = 0.00m;
                                    Row["Ialt"] = 0.00m;
                                    Row["Fastpris"] = 0.00m;
                                    Row["Sansynlighed"] = 50;
                                    Row["Klasse"] = 0;
                                    Row["Followup"] = System.DateTime.Today;
                                    Row["AnsSlut"] = System.DateTime.Today;
                                    Row["Afsluttet"] = false;
                                    Row["DebitorNr"] = nrStr;
                                    Row["Created"] = System.DateTime.Today;
                                    Row["CreatedBy"] = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                                    if (Landaro.Utilities.GlobalVar._CurrentMedarbejderId > 0)
                                    {
                                        Row["MedarbejderId"] = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                                    }
                                    else
                                    {
                                        Row["MedarbejderId"] = System.DBNull.Value;
                                    }
                                    // The first row of _dtCRMActivityType is the default activity
                                    // type; when that table is empty the column is set to DBNull
                                    // instead.
                                    if (_dtCRMActivityType.Rows.Count > 0)
                                    {
                                        Row["ActivityTypeID"] = _dtCRMActivityType.Rows[0]["Id"];
                                    }
                                    else
                                    {
                                        Row["ActivityTypeID"] = System.DBNull.Value;
                                    }
                                    // Adding the row attaches it to the table, and the binding
                                    // source over _dsCRMActivitys then shows it as a new grid row.
                                    _dsCRMActivitys.Tables["CRMActivitys"].Rows.Add(Row);

                                    // The grid row of the added data row is activated, so a sorted
                                    // grid still puts the edits below on the new activity.
                                    ActivateGridRow(Row);
                                    gridSales.Refresh();

                                    // Both SelectedTab and ActiveTab are moved to tab 1 so the
                                    // edit fields on it are shown, unless that tab is already
                                    // selected.
                                    if (tcSales.SelectedTab.Index != 1)
                                    {
                                        tcSales.SelectedTab = tcSales.Tabs[1];
                                        tcSales.ActiveTab = tcSales.Tabs[1];
                                    }

                                    try
                                    {
                                        // This puts the toolbar into edit mode: save and cancel
                                        // are in the first list and the browse tools are in the
                                        // second. Save and cancel call it again with the two lists
                                        // swapped.
                                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", ultraToolbarsManager1);
                                    }
                                    catch (System.Exception fe)
                                    {
                                        // The second argument is a timestamp made from
                                        // DateTime.Now: slashes and the space become underscores
                                        // and colons are removed. Its exact form depends on the
                                        // current culture's date format.
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#add01)", fe, "");
                                    }

                                    // While a new row is being edited, the grid, the first tab and
                                    // the navigator are disabled, so the current row cannot change
                                    // before save or cancel.
                                    gridSales.Enabled = false;
                                    tcSales.Tabs[0].Enabled = false;
                                    gridNavigator1.Enabled = false;
                                    // The three group boxes are switched on with "enable"; save
                                    // and cancel pass "" to switch them back.
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales1, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales2, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales3, "enable");
                                    buActionAdd.Enabled = false;
                                    buActionEdit.Enabled = false;
                                    buActionDelete.Enabled = false;
                                    bu_create_invoice.Enabled = false;
                                    // tbSID is made read-only and the caret is put at the start of
                                    // tbTekst, so typing goes straight into that field.
                                    tbSID.ReadOnly = true;
                                    tbTekst.Focus();
                                    tbTekst.Select(0, 0);
                                }
                                else
                                { 
                                // With no contact fixed, all contacts are loaded and shown in a
                                // modal search dialog; a new activity is created only if the user
                                // confirms a choice.
                                System.Data.DataTable dt = new System.Data.DataTable();                                
                                dt = Landaro.DAL.db_CRM_func.get_CRM_kartotek(c.da);
                                // The dialog shows five columns, each set by name, title, search
                                // flag and width. Name, Contact, Phone and Address1 can be
                                // searched; City is shown only.
                                GlobalFormLib.SelectSearchFromGridForm_3 f = new GlobalFormLib.SelectSearchFromGridForm_3();
                                f._dtValgFra = dt;
                                f._field1_name = "Name";
                                f._field1_title = "Navn";
                                f._field1_search = true;     //SØG:JA:NEJ
                                f._field1_width = 195;

                                f._field2_name = "Contact";
                                f._field2_title = "Att.";
                                f._field2_search = true;     //SØG:JA:NEJ
                                f._field2_width = 195;

                                f._field3_name = "Phone";
                                f._field3_title = "Telefon";
                                f._field3_search = true;     //SØG:JA:NEJ
                                f._field3_width = 100;

                                f._field4_name = "Address1";
                                f._field4_title = "Adresse";
                                f._field4_search = true;     //SØG:JA:NEJ
                                f._field4_width = 195;

                                f._field5_name = "City";
                                f._field5_title = "By";
                                f._field5_search = false;     //SØG:JA:NEJ
                                f._field5_width = 94;

                                // The search box starts empty and the grid is not empty, and the
                                // search method and single-field option come from
                                // generally_settings. The width of 768 fits the five column
                                // widths, which add up to 779 with the search flags in between.
                                f.tbx_search_col1.Text = "";
                                f.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                                f.empty_grid = false;
                                f.form_width = 768;
                                f.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;

                                // ShowDialog blocks until the dialog closes, so the code below
                                // reads the selection only after the user has finished.
                                System.Windows.Forms.DialogResult dr = f.ShowDialog();

                                if (dr == System.Windows.Forms.DialogResult.OK)
                                {
                                    string nrStr = "";
                                    // The same fallback as in the contact branch applies, but the
                                    // numbers here come from the active row of the dialog's grid
                                    // rather than from a database table.
                                    if (f.gridValgFrom.ActiveRow.Cells["DebtorNo"].Value.ToString() != "") nrStr = f.gridValgFrom.ActiveRow.Cells["DebtorNo"].Value.ToString();
                                    if (nrStr == "") if (f.gridValgFrom.ActiveRow.Cells["MemberNo"].Value.ToString() != "") nrStr = f.gridValgFrom.ActiveRow.Cells["MemberNo"].Value.ToString();

                                    // Apart from where the contact values come from, this row gets
                                    // the same defaults as the one built in the contact branch,
                                    // including Afsluttet, the zero amounts and today's dates.
                                    System.Data.DataRow Row = _dsCRMActivitys.Tables["CRMActivitys"].NewRow();
                                    Row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                    Row["CrmContactsId"] = f.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
                                    Row["Firma"] = f.gridValgFrom.ActiveRow.Cells["Name"].Value.ToString();
                                    Row["Adresse1"] = f.gridValgFrom.ActiveRow.Cells["Address1"].Value.ToString();
                                    Row["Adresse2"] = f.gridValgFrom.ActiveRow.Cells["Address2"].Value.ToString();
                                    Row["PostNr"] = f.gridValgFrom.ActiveRow.Cells["ZipCode"].Value.ToString();
                                    Row["Bynavn"] = f.gridValgFrom.ActiveRow.Cells["City"].Value.ToString();
                                    Row["Telefon"] = f.gridValgFrom.ActiveRow.Cells["Phone"].Value.ToString();
                                    Row["Email"] = f.gridValgFrom.ActiveRow.Cells["Email"].Value.ToString();
                                    Row["Att"] = f.gridValgFrom.ActiveRow.Cells["Contact"].Value.ToString();
                                    Row["Valuta"] = f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                                    Row["Beskrivelse"] = "";
                                    Row["Afsluttet"] = false;
                                    Row["AnsIndtaegt"] = 0.00m;
                                    Row["Faktisksalg"] = 0.00m;
                                    Row["Ialt"] = 0.00m;
                                    Row["Fastpris"] = 0.00m;
                                    Row["Sansynlighed"] = 50;
                                    Row["Klasse"] = 0;
                                    Row["Followup"] = System.DateTime.Today;
                                    Row["AnsSlut"] = System.DateTime.Today;
                                    Row["Afsluttet"] = false;
                                    Row["DebitorNr"] = nrStr;
                                    Row["Created"] = System.DateTime.Today;
                                    Row["CreatedBy"] = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                                    if (Landaro.Utilities.GlobalVar._CurrentMedarbejderId > 0)
                                    {
                                        Row["MedarbejderId"] = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                                    }
                                    else
                                    {
                                        Row["MedarbejderId"] = System.DBNull.Value;
                                    }
                                    if (_dtCRMActivityType.Rows.Count > 0)
                                    {
                                        Row["ActivityTypeID"] = _dtCRMActivityType.Rows[0]["Id"];
                                    }
                                    else
                                    {
                                        Row["ActivityTypeID"] = System.DBNull.Value;
                                    }
                                    _dsCRMActivitys.Tables["CRMActivitys"].Rows.Add(Row);

                                    // The new row is found in the grid and activated, so the edit
                                    // fields show it even when the grid is sorted.
                                    ActivateGridRow(Row);
                                    gridSales.Refresh();

                                    if (tcSales.SelectedTab.Index != 1)
                                    {
                                        tcSales.SelectedTab = tcSales.Tabs[1];
                                        tcSales.ActiveTab = tcSales.Tabs[1];
                                    }

                                    try
                                    {
                                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", ultraToolbarsManager1);
                                    }
                                    catch (System.Exception fe)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#add02)", fe, "");
                                    }

                                    gridSales.Enabled = false;
                                    tcSales.Tabs[0].Enabled = false;
                                    gridNavigator1.Enabled = false;
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales1, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales2, "enable");
                                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales3, "enable");
                                    // Only this branch makes tb_debitor read-only; the contact
                                    // branch above leaves that field as it was.
                                    tb_debitor.ReadOnly = true;
                                    buActionAdd.Enabled = false;
                                    buActionEdit.Enabled = false;
                                    buActionDelete.Enabled = false;
                                    bu_create_invoice.Enabled = false;
                                    tbSID.ReadOnly = true;
                                    tbTekst.Focus();
                                    tbTekst.Select(0, 0);
                                }
                                else MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", ultraToolbarsManager1);
                                // The dialog is disposed after either outcome once its active row
                                // has been read. An exception above skips this call, because the
                                // outer catch takes over.
                                f.Dispose();
                                }
                                break;

                            case "edit":
                                edit_function();
                                break;

                            case "save":
                                // The wait cursor is shown during the save and set back to Default
                                // near the end of this case.
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                                // Moving focus to the tab control takes it off the edit controls,
                                // so their data bindings can validate and push any pending value
                                // into the row before it is saved.
                                tcSales.Focus();
                                // The current item of _bsCRMActivitys is a DataRowView, and its
                                // Row is looked up in the table. datarow and rowindex are declared
                                // in this case but share the switch block's scope, so the delete
                                // case reuses them.
                                System.Data.DataRow datarow = ((System.Data.DataRowView)_bsCRMActivitys.Current).Row;
                                int rowindex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(datarow);
                                int bindingindex = _bsCRMActivitys.Position;

                                // The row is saved through the shared insert/update/cancel helper
                                // on the "CRMActivitys" table, with "Id" as the key column.
                                int returncode = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys", 1, true, "Id");

                                try
                                {
                                    // The toolbar goes back to browse mode whatever the save
                                    // helper returned.
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", ultraToolbarsManager1);
                                }
                                catch (System.Exception fe)
                                {
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#save)", fe, "");
                                }

                                // reload actions
                                try
                                {
                                    // The actions grid is bound only while it has no DataSource
                                    // yet. Once it is bound, later saves leave the binding as it
                                    // is.
                                    if (gridHandlinger.DataSource == null)  // Det sker ved første RECORD
                                    {
                                        // Clearing the bindings and the data source first makes
                                        // sure the grid has nothing attached before
                                        // SetDataBinding.
                                        gridHandlinger.DataBindings.Clear();
                                        gridHandlinger.DataSource = null;

                                        // Id must be a whole number by now; a row still without Id
                                        // fails here, and the catch below logs it, leaving
                                        // the actions grid unbound.
                                        _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(int.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), c.da);
                                        // The group box caption ends with the Firma value of the
                                        // active activity, so it shows which activity the actions
                                        // belong to.
                                        gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                                        // The actions table is put into a new DataSet and the
                                        // binding source uses DataMember "CRMActions", so the
                                        // table from get_CRM_actions has to be named that.
                                        // AcceptChanges marks its loaded rows as Unchanged before
                                        // they are bound.
                                        _dsActions = new System.Data.DataSet();
                                        _bsActions = new System.Windows.Forms.BindingSource();
                                        _dsActions.Tables.Add(_dtActions);
                                        _dtActions.AcceptChanges();
                                        _bsActions.DataSource = _dsActions;
                                        _bsActions.DataMember = "CRMActions";
                                        gridHandlinger.SetDataBinding(_bsActions, "");
                                    }
                                }
                                catch (System.Exception fe)
                                {
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#save actions)", fe, "");
                                }

                                // This turns the edit mode from add or edit back to browse mode:
                                // grid, first tab and navigator are enabled again and the group
                                // boxes get "".
                                gridSales.Enabled = true;
                                tcSales.Tabs[0].Enabled = true;
                                gridNavigator1.Enabled = true;
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales1, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales2, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales3, "");
                                buActionAdd.Enabled = true;
                                // Action editing always starts off. The invoice button follows the
                                // active row: it is enabled only when that row's DebitorNr is not
                                // empty.
                                buActionEdit.Enabled = false;
                                if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") bu_create_invoice.Enabled = true;
                                else bu_create_invoice.Enabled = false;
                                // The action delete button is turned on only when the actions grid
                                // has rows; with no rows it keeps the state it already had.
                                if (gridHandlinger.Rows.Count > 0)
                                {
                                    buActionDelete.Enabled = true;
                                }
                                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                                break;

                            case "cancel":
                                // The table name given here matches the "CRMActivitys" name
                                // used on save.
                                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys", 1, true, "Id");

                                // Cancel runs the same helper with "Cancel" and then restores
                                // browse mode exactly as save does, but it does not reload the
                                // actions grid.
                                try
                                {
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", ultraToolbarsManager1);
                                }
                                catch (System.Exception fe)
                                {
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#cancel)", fe, "");
                                }

                                // These restore steps match the save case, so a change to one
                                // should usually be made in the other as well.
                                gridSales.Enabled = true;
                                tcSales.Tabs[0].Enabled = true;
                                gridNavigator1.Enabled = true;
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales1, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales2, "");
                                ToolLib.DbFunctionsAll.SetMemGroupEnable(gbSales3, "");
                                buActionAdd.Enabled = true;
                                buActionEdit.Enabled = false;
                                // The invoice button again depends on whether the active row has a
                                // DebitorNr.
                                if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") bu_create_invoice.Enabled = true;
                                else bu_create_invoice.Enabled = false;
                                if (gridHandlinger.Rows.Count > 0)
                                {
                                    buActionDelete.Enabled = true;
                                }
                                break;

                            case "delete":
                                // Delete works only with an active row and exactly one selected
                                // row; when several rows or none are selected, nothing happens.
                                if (gridSales.ActiveRow != null && gridSales.Selected.Rows.Count == 1)
                                {
                                    System.Windows.Forms.DialogResult res = System.Windows.Forms.DialogResult.No;
                                    // The Yes/No question names the activity by its Id and Firma.
                                    // MessageBoxDefaultButton.Button1 makes Yes the button
                                    // selected when the box opens.
                                    res = System.Windows.Forms.MessageBox.Show(("Vil du slette aktivitet ( " + gridSales.ActiveRow.Cells["Id"].Value.ToString() + " " + gridSales.ActiveRow.Cells["Firma"].Value.ToString() + " ) ?"), " www.landaro.dk", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);

                                    if (res == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        // An activity can be deleted only while _dtActions has no
                                        // rows, that is, no actions are loaded for it; otherwise
                                        // an error box is shown and nothing is deleted.
                                        if (_dtActions.Rows.Count == 0)
                                        {
                                            // The target row is taken again from the binding
                                            // source, not from the grid, so rowindex is its
                                            // position in the DataTable's Rows collection.
                                            datarow = ((System.Data.DataRowView)_bsCRMActivitys.Current).Row;
                                            rowindex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(datarow);

                                            // The row is removed from the local table only when
                                            // DoDelete returns 1; any other return value leaves
                                            // the table and the grid as they are.
                                            int returnCode2 = ToolLib.DbFunctionsAll.DoDelete(_dsCRMActivitys.Tables["CRMActivitys"], rowindex, "Id");
                                            if (returnCode2 == 1)
                                            {
                                                // The row above the deleted one becomes active;
                                                // deleting the first row (index 0) gives -1 and
                                                // leaves activation to the grid.
                                                int newactiverow = gridSales.ActiveRow.Index - 1;
                                                // newactiverow is computed before Delete because the
                                                // grid row goes away with the data row. For example,
                                                // deleting the row at grid index 3 activates index
                                                // 2.
                                                _dsCRMActivitys.Tables["CRMActivitys"].Rows[rowindex].Delete();
                                                if (newactiverow >= 0)
                                                {
                                                    gridSales.Rows[newactiverow].Activate();
                                                    gridSales.Rows[newactiverow].Selected = true;
                                                }
                                                // AcceptChanges removes the deleted row from the
                                                // table for good, and it also commits every other
                                                // pending change in _dsCRMActivitys.
                                                _dsCRMActivitys.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show("Kan ikke slettes!\nDer findes handlinger på denne aktivitet.", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                        }
                                    }
                                }
                                break;

                            case "refresh":
                                try
                                {
                                    // A copy of the layout is taken only when the grid has sorted
                                    // columns; flag_del records that, so the sort can be put back
                                    // after the reload.
                                    int ActiveRow_beforeRefresh = -1;
                                    bool flag_del = false;
                                    Infragistics.Win.UltraWinGrid.UltraGridLayout GridLayouttCopy = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                                    if (gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        flag_del = true;
                                        GridLayouttCopy.CopyFrom(gridSales.DisplayLayout);
                                    }
                                    try
                                    {
                                        // With no active row this line throws, the catch logs it,
                                        // and ActiveRow_beforeRefresh stays -1, so no row is
                                        // activated after the reload.
                                        ActiveRow_beforeRefresh = gridSales.ActiveRow.Index;
                                    }
                                    catch (System.Exception fe)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#refresh)", fe, "");
                                    }
                                    // GetData receives the active row's index, or 0 when there is
                                    // none, together with the stored employee filter and the ended
                                    // flag.
                                    if (gridSales.ActiveRow != null) GetData(gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);
                                    if (flag_del)
                                    {
                                        // Each saved sorted column is added back by key, with
                                        // descending order when its sort indicator was Descending
                                        // and with its group-by flag, so the earlier sort returns.
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in GridLayouttCopy.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(ugc.Key, ugc.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, ugc.IsGroupByColumn);
                                        }

                                        // The old index is activated again only if it is still
                                        // inside the reloaded rows. For example, index 7 is
                                        // skipped when only 5 rows come back.
                                        if (ActiveRow_beforeRefresh > -1 && ActiveRow_beforeRefresh < gridSales.Rows.Count)
                                        {
                                            gridSales.Rows[ActiveRow_beforeRefresh].Activate();
                                            gridSales.Rows[ActiveRow_beforeRefresh].Selected = true;
                                        }
                                    }
                                    gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (System.Exception fe)
                                {
                                    System.Windows.Forms.MessageBox.Show("Fejl i load: " + fe.Message);
                                }
                                break;

                            case "showall":
                                try
                                {
                                    // showall sets the stored filter id to 0 and showown sets it
                                    // to the current employee id. The value stays in
                                    // _This_ansvarlig_id, so later refresh clicks reload with the
                                    // same filter.
                                    _This_ansvarlig_id = 0;
                                    // The rest of this case repeats the refresh steps: it saves
                                    // the sort and the active index, calls GetData, then restores
                                    // the sort and the row.
                                    int ActiveRow_beforeRefresh1 = -1;
                                    bool flag_del = false;
                                    Infragistics.Win.UltraWinGrid.UltraGridLayout GridLayouttCopy = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                                    if (gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        flag_del = true;
                                        GridLayouttCopy.CopyFrom(gridSales.DisplayLayout);
                                    }
                                    try
                                    {
                                        ActiveRow_beforeRefresh1 = gridSales.ActiveRow.Index;
                                    }
                                    catch (System.Exception fe)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showall)", fe, "");
                                    }
                                    if (gridSales.ActiveRow != null) GetData(gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);
                                    if (flag_del)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in GridLayouttCopy.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(ugc.Key, ugc.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, ugc.IsGroupByColumn);
                                        }
                                        if (ActiveRow_beforeRefresh1 > -1 && ActiveRow_beforeRefresh1 < gridSales.Rows.Count)
                                        {
                                            gridSales.Rows[ActiveRow_beforeRefresh1].Activate();
                                            gridSales.Rows[ActiveRow_beforeRefresh1].Selected = true;
                                        }
                                    }
                                    gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (System.Exception fe)
                                {
                                    System.Windows.Forms.MessageBox.Show("Fejl i load: " + fe.Message);
                                }
                                break;
                            case "showown":
                                try
                                {
                                    // The current employee id is always above zero here, because
                                    // the outer gate has already checked it.
                                    _This_ansvarlig_id = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;
                                    int ActiveRow_beforeRefresh2 = -1;
                                    bool flag_del = false;
                                    Infragistics.Win.UltraWinGrid.UltraGridLayout GridLayouttCopy = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                                    if (gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        flag_del = true;
                                        GridLayouttCopy.CopyFrom(gridSales.DisplayLayout);
                                    }
                                    try
                                    {
                                        ActiveRow_beforeRefresh2 = gridSales.ActiveRow.Index;
                                    }
                                    catch (System.Exception fe)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showown)", fe, "");
                                    }
                                    if (gridSales.ActiveRow != null) GetData(gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);
                                    if (flag_del)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in GridLayouttCopy.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(ugc.Key, ugc.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, ugc.IsGroupByColumn);
                                        }
                                        if (ActiveRow_beforeRefresh2 > -1 && ActiveRow_beforeRefresh2 < gridSales.Rows.Count)
                                        {
                                            gridSales.Rows[ActiveRow_beforeRefresh2].Activate();
                                            gridSales.Rows[ActiveRow_beforeRefresh2].Selected = true;
                                        }
                                    }
                                    gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (System.Exception fe)
                                {
                                    System.Windows.Forms.MessageBox.Show("Fejl i load: " + fe.Message);
                                }
                                break;

                            case "showended":
                                try
                                {
                                    // _show_ended is flipped on each click: true becomes false and
                                    // false becomes true. The reload below then uses the new
                                    // value.
                                    if (_show_ended)
                                        _show_ended = false;
                                    else if (!_show_ended)
                                        _show_ended = true;
                                    // As in refresh, the sort and the active row are saved before
                                    // GetData and put back after it.
                                    int ActiveRow_beforeRefresh3 = -1;
                                    bool flag_del = false;
                                    Infragistics.Win.UltraWinGrid.UltraGridLayout GridLayouttCopy = new Infragistics.Win.UltraWinGrid.UltraGridLayout();
                                    if (gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        flag_del = true;
                                        GridLayouttCopy.CopyFrom(gridSales.DisplayLayout);
                                    }
                                    try
                                    {
                                        ActiveRow_beforeRefresh3 = gridSales.ActiveRow.Index;
                                    }
                                    catch (System.Exception fe)
                                    {
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showended)", fe, "");
                                    }
                                    if (gridSales.ActiveRow != null) GetData(gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);
                                    if (flag_del)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn ugc in GridLayouttCopy.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(ugc.Key, ugc.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, ugc.IsGroupByColumn);
                                        }
                                        if (ActiveRow_beforeRefresh3 > -1 && ActiveRow_beforeRefresh3 < gridSales.Rows.Count)
                                        {
                                            gridSales.Rows[ActiveRow_beforeRefresh3].Activate();
                                            gridSales.Rows[ActiveRow_beforeRefresh3].Selected = true;
                                        }
                                    }
                                    gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (System.Exception fe)
                                {
                                    // Reload errors in these cases are shown to the user with the
                                    // exception message instead of being logged.
                                    System.Windows.Forms.MessageBox.Show("Fejl i load: " + fe.Message);
                                }
                                break;

                            case "exitform":
                                Close();
                                break;

                            case "localmenu":
                                // localmenu toggles the splitter. Opening the side panel first
                                // closes any open desktop alert windows and then focuses the
                                // explorer bar; collapsing it gives focus back to the sales grid.
                                if (ultraSplitter1.Collapsed)
                                {
                                    if (ultraDesktopAlert1.HasOpenWindows)
                                    {
                                        ultraDesktopAlert1.CloseAll();
                                    }
                                    ultraSplitter1.Collapsed = false;
                                    ultraExplorerBarLeft.Focus();
                                }
                                else
                                {
                                    ultraSplitter1.Collapsed = true;
                                    gridSales.Focus();
                                }
                                break;
                        } // switch
                        
                    } // using (Landaro.DAL.db_conn c = new Landaro.DAL.db_conn(this.Name))
                } // if (Landaro.Utilities.GlobalVar._CurrentMedarbejderId > 0)
                else
                {
                    // Without a current employee id, only exitform is allowed, and any other key
                    // shows an error box saying no functions can be run.
                    if (e.Tool.Key.ToLower() == "exitform")
                    {
                        switch (e.Tool.Key.ToLower())
                        {
                            case "exitform":
                                Close();
                                break;
                        }
                        
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Ingen funktioner kan udføres!", "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                }
            }
            catch (System.Exception fe)
            {
                // The log entry is tagged "#FULL" so it can be told apart from the tags of the
                // inner catches.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#FULL)", fe, "");
            }
        } // ultraToolbarsManager1_ToolClick

        /// <summary>
        /// Activates and selects the grid row that shows the given data row.
        /// </summary>
        private void ActivateGridRow(System.Data.DataRow row)
        {
            // Only the grid's Rows collection is scanned, and rows are matched by the reference of
            // their DataRowView's Row. Grid rows whose ListObject is not a DataRowView are
            // skipped. The first match is activated and selected; with no match the current row
            // stays as it was.
            for (int i = 0; i < gridSales.Rows.Count; i++)
            {
                if (gridSales.Rows[i].ListObject is System.Data.DataRowView rowView && rowView.Row == row)
                {
                    gridSales.Rows[i].Activate();
                    gridSales.Rows[i].Selected = true;
                    break;
                }
            }
        }

    }
}
