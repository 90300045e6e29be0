/*
 * Runs the CRM contact form's toolbar commands and its add flow. Each toolbar click opens a
 * db_conn for the length of one switch on the lower-cased tool key, and "add" passes that
 * connection's adapter to click_add. click_add asks for a contact type and builds a new row in the
 * CRMContacts table of _dsCRMContacts, either blank or copied from a chosen debtor or creditor. It
 * then puts the form into edit mode: only save and cancel stay active on the toolbar, the grid and
 * the other tabs are locked, and the detail groups are enabled. "save" and "cancel" hand the
 * binding source's current row to DbFunctionsAll.DoInsertUpdateCancel and return to browse mode,
 * and the form closes after either when _from_activity is set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using MenuToolLib;
using ToolLib;
using Landaro.DAL;
using Landaro.Parameters;

namespace Landaro.CRM
{
	public partial class CRMContacts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts adding a contact. The adapter is used only to load debtors for type 1. The
        /// toolbar is switched to save/cancel before any dialog opens, so the paths that end
        /// without a new row (type dialog or picker cancelled) switch it back themselves.
        /// </summary>
        private void click_add(System.Data.SqlClient.SqlDataAdapter da)
        {
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);
            
            // Receives the selected index of cbContactType. A value of -1 means no type was
            // chosen, and the valg >= 0 test then skips every branch.
            int valg = -1;

            CreateCrmContact dialog = new CreateCrmContact();
            DialogResult result = dialog.ShowDialog();
            // The combo index is read here, before the dialog is disposed on the next line, and
            // only then is the dialog result acted on.
            valg = dialog.cbContactType.SelectedIndex;
            dialog.Dispose();

            if (result == DialogResult.OK)
            {
                if (valg >= 0)
                {
                    // The member group list stays disabled while the new row is edited. The save
                    // and cancel cases enable it again.
                    lbcMemberGroups.Enabled = false;

                    // Type 0 creates a blank contact. Every text column is set to an empty string
                    // rather than left null, OurSellerID is DBNull, Company is the active company
                    // id and Valuta is the active default currency. The name is a fixed
                    // placeholder for the user to overwrite.
                    if (valg == 0)
                    {
                        DataRow newRow = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["Name"] = "NYT CRM EMNE";
                        newRow["Address1"] = "";
                        newRow["Address2"] = "";
                        newRow["ZipCode"] = "";
                        newRow["City"] = "";
                        newRow["Phone"] = "";
                        newRow["Email"] = "";
                        newRow["Homepage"] = "";
                        newRow["Contact"] = "";
                        newRow["Comments"] = "";
                        newRow["Blocked"] = false;
                        newRow["DebtorNo"] = "";
                        newRow["CreditorNo"] = "";
                        newRow["MemberNo"] = "";
                        newRow["OurSellerID"] = System.DBNull.Value;
                        newRow["Valuta"] = GlobalVar.ActiveStdValuta;
                        // Adding the row to the bound table is what makes it appear in gridCrm.
                        // The next two lines activate the grid's last row, taking it to be the one
                        // just added: a grid of 12 rows grows to 13, and row index 12 is
                        // activated.
                        _dsCRMContacts.Tables["CRMContacts"].Rows.Add(newRow);

                        gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                        gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;

                        gridCrm.Refresh();
                        // Switches to tab 1, the tab holding the detail fields, only when another
                        // tab is showing.
                        if (tcCrmContacts.SelectedTab.Index != 1)
                        {
                            tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                            tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                        }
                        // Locking the grid, the navigator and tabs 0 and 2 keeps the binding
                        // source's current row on the new record until save or cancel. The save
                        // case reads _bsCRMContacts.Current to find the row to store.
                        gridCrm.Enabled = false;
                        tcCrmContacts.Tabs[0].Enabled = false;
                        tcCrmContacts.Tabs[2].Enabled = false;
                        gridNavigator1.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                        bu_create_invoice.Enabled = false;

                        // The contact number box is read-only in edit mode. Focus goes to the name
                        // box with the caret at position 0 and no text selected.
                        tbCrmNr.ReadOnly = true;
                        tbNavn.Focus();
                        tbNavn.Select(0, 0);
                    }

                    // Type 1 copies a contact from an active debtor. The debtor list is loaded
                    // through the adapter handed in from the toolbar click.
                    if (valg == 1)
                    {
                        DataTable dt_debitors = new DataTable();
                        dt_debitors = db_debitor_func.get_all_debitor(active_status.AKTIV, null, da);

                        // The picker shows five columns. Columns 1 to 4 are searchable and column
                        // 5 (city) is not, and the widths set the column sizes in pixels.
                        GlobalFormLib.SelectSearchFromGridForm_3 frm = new GlobalFormLib.SelectSearchFromGridForm_3();
                        frm._dtValgFra = dt_debitors;
                        frm._field1_name = "DebitorNr";
                        frm._field1_title = "Debitor Nr";
                        frm._field1_search = true;
                        frm._field1_width = 100;
                        frm._field2_name = "Navn";
                        frm._field2_title = "Navn";
                        frm._field2_search = true;
                        frm._field2_width = 195;
                        frm._field3_name = "Telefon";
                        frm._field3_title = "Telefon";
                        frm._field3_search = true;
                        frm._field3_width = 100; 
                        frm._field4_name = "Adresse1";
                        frm._field4_title = "Adresse";
                        frm._field4_search = true;
                        frm._field4_width = 195;
                        frm._field5_name = "Bynavn";
                        frm._field5_title = "By";
                        frm._field5_search = false;
                        frm._field5_width = 94; 
                        frm.tbx_search_col1.Text = "";
                        // The search method and the single-search-field option come from
                        // generally_settings, so this picker behaves like the other F5 lookups
                        // that use the same settings.
                        frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                        frm.empty_grid = false;
                        frm.form_width = 768;
                        frm.use_single_search_field = generally_settings.F5_single_search_field;
                        DialogResult test = frm.ShowDialog();
                        // On OK the new row is filled from the picker's active row. Cells such as
                        // Adresse2, PostNr, Email, Homepage, Kontakt and Valuta are read even
                        // though they are not among the displayed columns, so the debtor table
                        // must contain them. DebtorNo takes the debtor number and CreditorNo stays
                        // empty.
                        if (test == DialogResult.OK)
                        {
                            DataRow newRow = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            newRow["Company"] = GlobalVar.ActiveId;
                            newRow["Name"] = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                            newRow["Address1"] = frm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                            newRow["Address2"] = frm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                            newRow["ZipCode"] = frm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                            newRow["City"] = frm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                            newRow["Phone"] = frm.gridValgFrom.ActiveRow.Cells["Telefon"].Value.ToString();
                            newRow["Email"] = frm.gridValgFrom.ActiveRow.Cells["Email"].Value.ToString();
                            newRow["Homepage"] = frm.gridValgFrom.ActiveRow.Cells["Homepage"].Value.ToString();
                            newRow["Contact"] = frm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                            newRow["Comments"] = "";
                            newRow["Blocked"] = false;
                            newRow["DebtorNo"] = frm.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            newRow["CreditorNo"] = "";
                            newRow["MemberNo"] = "";
                            newRow["OurSellerID"] = System.DBNull.Value;
                            // Only a null cell value falls back to the default currency. Any other
                            // value, DBNull included, goes through ToString.
                            newRow["Valuta"] = (frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value != null ? frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(newRow);

                            gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                            gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;

                            gridCrm.Refresh();
                            if (tcCrmContacts.SelectedTab.Index != 1)
                            {
                                tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                                tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                            }
                            gridCrm.Enabled = false;
                            tcCrmContacts.Tabs[0].Enabled = false;
                            tcCrmContacts.Tabs[2].Enabled = false;
                            gridNavigator1.Enabled = false;
                            DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "enable");
                            DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                            bu_create_invoice.Enabled = false;

                            tbCrmNr.ReadOnly = true;
                            tbNavn.Focus();
                            tbNavn.Select(0, 0);
                        }
                        else
                        {
                            // Picker cancelled: no row is added, so the toolbar goes back to
                            // browse mode.
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                        }
                        // The picker is disposed only after its active row has been read.
                        frm.Dispose();
                    }

                    // Type 2 mirrors the debtor branch but loads creditors through
                    // DBKreditor.GetKreditor, without the passed adapter. It fills CreditorNo from
                    // KreditorNr and leaves DebtorNo empty.
                    if (valg == 2)
                    {
                        DataTable dt_crediors = new DataTable();
                        DBKreditor db_crediors = new DBKreditor();
                        dt_crediors = db_crediors.GetKreditor();

                        GlobalFormLib.SelectSearchFromGridForm_3 frm = new GlobalFormLib.SelectSearchFromGridForm_3();
                        frm._dtValgFra = dt_crediors;
                        frm._field1_name = "KreditorNr";
                        frm._field1_title = "Kreditor Nr";
                        frm._field1_search = true;
                        frm._field1_width = 100;
                        frm._field2_name = "Navn";
                        frm._field2_title = "Navn";
                        frm._field2_search = true;
                        frm._field2_width = 195;
                        frm._field3_name = "Telefon";
                        frm._field3_title = "Telefon";
                        frm._field3_search = true;
                        frm._field3_width = 100; 
                        frm._field4_name = "Adresse1";
                        frm._field4_title = "Adresse";
                        frm._field4_search = true;
                        frm._field4_width = 195;
                        frm._field5_name = "Bynavn";
                        frm._field5_title = "By";
                        frm._field5_search = false;
                        frm._field5_width = 94; 
                        frm.tbx_search_col1.Text = "";
                        frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                        frm.empty_grid = false;
                        frm.use_single_search_field = generally_settings.F5_single_search_field;
                        DialogResult test = frm.ShowDialog();
                        if (test == DialogResult.OK)
                        {
                            DataRow newRow = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            newRow["Company"] = GlobalVar.ActiveId;
                            newRow["Name"] = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                            newRow["Address1"] = frm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                            newRow["Address2"] = frm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                            newRow["ZipCode"] = frm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                            newRow["City"] = frm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                            newRow["Phone"] = frm.gridValgFrom.ActiveRow.Cells["Telefon"].Value.ToString();
                            newRow["Email"] = frm.gridValgFrom.ActiveRow.Cells["Email"].Value.ToString();
                            newRow["Homepage"] = frm.gridValgFrom.ActiveRow.Cells["Homepage"].Value.ToString();
                            newRow["Contact"] = frm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                            newRow["Comments"] = "";
                            newRow["Blocked"] = false;
                            newRow["DebtorNo"] = "";
                            // Here the creditor number is stored, and the Valuta fallback on the
                            // next lines follows the same null-only rule as the debtor branch.
                            newRow["CreditorNo"] = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            newRow["MemberNo"] = "";
                            newRow["OurSellerID"] = System.DBNull.Value;
                            newRow["Valuta"] = (frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value != null ? frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(newRow);

                            gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                            gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;

                            gridCrm.Refresh();
                            if (tcCrmContacts.SelectedTab.Index != 1)
                            {
                                tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                                tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                            }
                            gridCrm.Enabled = false;
                            tcCrmContacts.Tabs[0].Enabled = false;
                            tcCrmContacts.Tabs[2].Enabled = false;
                            gridNavigator1.Enabled = false;
                            DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "enable");
                            DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                            bu_create_invoice.Enabled = false;

                            tbCrmNr.ReadOnly = true;
                            tbNavn.Focus();
                            tbNavn.Select(0, 0);
                        }
                        else
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                        }
                        frm.Dispose();
                    }

                    // Type 3 (members) only shows a warning. No row is created.
                    if (valg == 3)
                    {
                        MessageBox.Show("Medlemmer kan ikke oprettes som CRM kontakter!", GlobalVar.ActiveCompanyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
            else
            {
                // Type dialog cancelled: browse mode is restored, and a form opened from an
                // activity closes instead of staying open.
                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                if (_from_activity) this.Close();
            }
        }

        //
        // Private void - Toolbar
        //
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
            // A connection wrapper is created for every click and disposed when the switch ends.
            // Only the "add" case uses its adapter.
            using (db_conn conn_db = new db_conn())
            {
                // Tool keys are lower-cased, so the case labels below must stay lower case.
                switch (e.Tool.Key.ToLower())
                {
                    case "add":
                        click_add(conn_db.da);
                        break;

                    // Edit puts the current row into the same edit mode as add, with tab 1 shown
                    // and navigation locked. Unlike add, it leaves the member group list enabled.
                    case "edit":
                        if (tcCrmContacts.SelectedTab.Index != 1)
                        {
                            tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                            tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                        }
                        MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);
                        gridCrm.Enabled = false;
                        tcCrmContacts.Tabs[0].Enabled = false;
                        tcCrmContacts.Tabs[2].Enabled = false;
                        gridNavigator1.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gbNotat, "enable");
                        bu_create_invoice.Enabled = false;

                        tbCrmNr.ReadOnly = true;
                        tbNavn.Focus();
                        tbNavn.Select(0, 0);
                        break;

                    case "save":
                        Cursor.Current = Cursors.WaitCursor;

                        // The current binding-source row is the record being edited. The locked
                        // grid keeps it from moving during editing.
                        DataRow dr;
                        dr = ((DataRowView)_bsCRMContacts.Current).Row;
                        int dr_pos = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf(dr);
                        int pos = _bsCRMContacts.Position;
                        // Saves through DbFunctionsAll.DoInsertUpdateCancel with mode "Save",
                        // table "CRMContacts" and key column "Id". The returned value is stored in
                        // rollback.
                        int rollback = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");


                        // Back to browse mode: toolbar, grid, tab 0 and navigator are enabled
                        // again and the detail groups get the "" state, the opposite of "enable".
                        MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                        gridCrm.Enabled = true;
                        tcCrmContacts.Tabs[0].Enabled = true;
                        gridNavigator1.Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "");
                        DbFunctionsAll.SetMemGroupEnable(gbNotat, "");
                        gridCrm.Refresh();

                        // The invoice button and tab 2 are first disabled and then enabled only
                        // for CrmType "D", or for "E" with a non-empty MemberNo. For example, type
                        // "E" with MemberNo "" stays disabled.
                        bu_create_invoice.Enabled = false;
                        tcCrmContacts.Tabs[2].Enabled = false;
                        if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                        {
                            bu_create_invoice.Enabled = true;
                            tcCrmContacts.Tabs[2].Enabled = true;
                        }

                        lbcMemberGroups.Enabled = true;
                        Cursor.Current = Cursors.Default;

                        // When the form was opened from an activity, saving finishes the job and
                        // closes the form.
                        if (_from_activity) this.Close();
                        break;

                    case "cancel":
                        // Cancel passes the same arguments as save but with mode "Cancel", then
                        // restores browse mode the same way.
                        DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");
                        MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                        gridCrm.Enabled = true;
                        tcCrmContacts.Tabs[0].Enabled = true;
                        gridNavigator1.Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(gbCrmStamdata, "");
                        DbFunctionsAll.SetMemGroupEnable(gbNotat, "");
                        bu_create_invoice.Enabled = false;
                        tcCrmContacts.Tabs[2].Enabled = false;
                        // Here the active row is checked for null before its cells are read, so an
                        // empty grid leaves the invoice button and tab 2 disabled.
                        if (gridCrm.ActiveRow != null)
                        {
                            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
                            {
                                bu_create_invoice.Enabled = true;
                                tcCrmContacts.Tabs[2].Enabled = true;
                            }
                        }
                        gridCrm.Refresh();
                        lbcMemberGroups.Enabled = true;

                        if (_from_activity) this.Close();
                        break;

                    // Delete is accepted as a key but does nothing.
                    case "delete":
                        break;

                    // Refresh reloads the data while keeping the user's view. The sort layout and
                    // active row index are saved, GetData reloads, and then the sorts are
                    // reapplied and the row is selected again by index.
                    case "refresh":
                        try
                        {
                            int gridActiveRow = -1;
                            bool restoreSorting = false;
                            UltraGridLayout layout = new UltraGridLayout();
                            // The layout is copied only when band 0 has sorted columns. Otherwise
                            // restoreSorting stays false and nothing is reapplied after the
                            // reload.
                            if (gridCrm.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                            {
                                restoreSorting = true;
                                layout.CopyFrom(gridCrm.DisplayLayout);
                            }
                            // Reading ActiveRow.Index throws when there is no active row. The
                            // error is logged with a timestamp made file-name friendly by
                            // stripping slashes, spaces and colons, and gridActiveRow stays -1.
                            try
                            {
                                gridActiveRow = gridCrm.ActiveRow.Index;
                            }
                            catch (Exception ex)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#refresh)", ex, "");
                            }
                            GetData(gridCrm.ActiveRow.Index);

                            if (restoreSorting)
                            {
                                // Each saved sort column is added back by key, keeping its
                                // descending direction and group-by flag from the copied layout.
                                foreach (UltraGridColumn column in layout.Bands[0].SortedColumns)
                                {
                                    gridCrm.DisplayLayout.Bands[0].SortedColumns.Add(column.Key, column.SortIndicator == SortIndicator.Descending, column.IsGroupByColumn);
                                }
                                // The row is selected again only when sorting was restored, and by
                                // its old position. If row 5 was active, row 5 of the re-sorted
                                // grid is activated, which can be a different record when the data
                                // changed.
                                if (gridActiveRow > -1)
                                {
                                    gridCrm.Rows[gridActiveRow].Activate();
                                    gridCrm.Rows[gridActiveRow].Selected = true;
                                }
                            }

                            // Re-sorts band 0 with the columns just restored.
                            gridCrm.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception ex)
                        {
                            // Any failure during refresh is shown in a message box instead of
                            // being thrown.
                            MessageBox.Show("Fejl i load: " + ex.Message);
                        }
                        break;

                    case "exitform":
                        this.Close();
                        break;

                    // Toggles the left menu panel. Focus goes to the explorer bar when the panel
                    // opens and back to the grid when it closes.
                    case "localmenu":
                        if (ultraSplitter1.Collapsed)
                        {
                            ultraSplitter1.Collapsed = false;
                            ultraExplorerBarLeft.Focus();
                        }
                        else
                        {
                            ultraSplitter1.Collapsed = true;
                            gridCrm.Focus();
                        }
                        break;
                }
            }
		}
	}
}
