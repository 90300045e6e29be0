/*
 * Runs the toolbar actions of a CRM contact form: adding, editing, saving, cancelling and
 * refreshing rows of the CRMContacts table in _dsCRMContacts, which gridCrm and the detail
 * controls show through _bsCRMContacts. Add and edit put the form into an edit state: the grid and
 * the first and third tabs are disabled, the contact, keyword and note groups are enabled, the
 * second tab is shown and the toolbar offers only save and cancel. Save and cancel hand the row
 * work to DbFunctionsAll.DoInsertUpdateCancel and then undo that state, enabling the invoice
 * button and third tab again only for suitable contact types. When _from_activity is set, save,
 * cancel and a dismissed add dialog close the form. Refresh reloads through GetData and restores
 * the grid's sort order and active row afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Printing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Shared;
using LicensLib;
using Landaro.Utilities;
using System.Linq;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using Landaro.Utilities.EF;
using Landaro.DAL;
using ToolLib;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Data.Entity;


using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    public partial class CRMContacts : Form
    {
        /// <summary>
        /// Gets a contact type and then adds a row for it. With no AccountNo, the type is the index
        /// chosen in a CreateCrmContact dialog. Otherwise it comes from CrmContactTypes and the
        /// dialog counts as accepted. Type 0 adds a free row, 1 adds a row linked to a chosen
        /// customer, 2 adds one linked to a chosen supplier, and 3 is refused with a warning.
        /// </summary>
        void ToolClick_add()
        {
            // Save and cancel are enabled at the start; each branch that ends without adding a row
            // switches the toolbar back.
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);

            // -1 means no type. A combo index of -1 also keeps this value, skips every branch
            // below and reaches the toolbar reset after the type checks.
            int CrmType = -1;
            DialogResult dr = DialogResult.None;

            if (string.IsNullOrEmpty(AccountNo))
            {
                CreateCrmContact f = new CreateCrmContact();
                dr = f.ShowDialog();
                // The index is read before Dispose. Its order must match the branches below: 0
                // free row, 1 customer, 2 supplier, 3 member.
                CrmType = f.cbContactType.SelectedIndex;
                f.Dispose();
            }
            else
            {
                dr = DialogResult.OK;
                // The cast value of CrmContactTypes must use the same 0 to 3 numbering as the
                // dialog's combo box, or the wrong branch runs.
                CrmType = (int)CrmContactTypes;
            }
            if (dr == DialogResult.OK)
            {
                if (CrmType >= 0)
                {
                    // The member group list stays disabled while a new row is being filled in.
                    // ToolClick_save, ToolClick_cancel and the type 3 branch enable it again.
                    lbcMemberGroups.Enabled = false;
                    if (CrmType == 0)
                    {
                        // Every text column of the free row is set to an empty string rather than
                        // left null. Company comes from the active id and Valuta from the active
                        // standard currency, while OurSellerID is DBNull. Name gets a fixed
                        // placeholder that the user then types over in TbxName.
                        DataRow drNew = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                        drNew["Company"] = GlobalVar.ActiveId;
                        drNew["Name"] = "NYT CRM EMNE";
                        drNew["Address1"] = "";
                        drNew["Address2"] = "";
                        drNew["ZipCode"] = "";
                        drNew["City"] = "";
                        drNew["Phone"] = "";
                        drNew["Email"] = "";
                        drNew["Homepage"] = "";
                        drNew["Contact"] = "";
                        drNew["Comments"] = "";
                        drNew["Blocked"] = false;
                        drNew["DebtorNo"] = "";
                        drNew["CreditorNo"] = "";
                        drNew["MemberNo"] = "";
                        drNew["OurSellerID"] = System.DBNull.Value;
                        drNew["Valuta"] = GlobalVar.ActiveStdValuta;
                        _dsCRMContacts.Tables["CRMContacts"].Rows.Add(drNew);
                        // The added row is taken to be the grid's last row. It is activated and
                        // selected so it becomes the current row that the second tab's controls
                        // edit.
                        gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                        gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;
                        gridCrm.Refresh();
                        // Both SelectedTab and ActiveTab are set so the second tab is shown and
                        // also takes part in navigation.
                        if (tcCrmContacts.SelectedTab.Index != 1)
                        {
                            tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                            tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
                        }
                        // This is the same locked state that ToolClick_edit sets. With the grid
                        // and the other tabs disabled, the user cannot move to another row until
                        // save or cancel is used.
                        gridCrm.Enabled = false;
                        tcCrmContacts.Tabs[0].Enabled = false;
                        tcCrmContacts.Tabs[2].Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(GbContacts, "enable");
                        DbFunctionsAll.SetMemGroupEnable(GbKeywords, "enable");
                        DbFunctionsAll.SetMemGroupEnable(GbNotes, "enable");
                        bu_create_invoice.Enabled = false;

                        // Id cannot be typed in. DoInsertUpdateCancel is given "Id" as the key
                        // column.
                        TbxId.ReadOnly = true;
                        TbxName.Focus();
                        TbxName.Select(0, 0);

                        // Returning here keeps save and cancel enabled. Falling through would
                        // reach the toolbar reset after the type checks.
                        return;
                    }
                    if (CrmType == 1)
                    {
                        // drV records whether a customer was chosen. dr2 is replaced by the result
                        // of the customer lookup.
                        DialogResult drV = DialogResult.None;
                        Debitor dr2 = new Debitor();
                        if (string.IsNullOrEmpty(AccountNo))
                        {
                            DataTable dt = new DataTable();
                            // Only customers with is_active equal to 1 are offered. The in-memory
                            // list is converted to a DataTable for the picker.
                            dt = ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                            // The picker shows five columns. Their names must match the
                            // DataTable's column names, and DebitorNr is read back from the chosen
                            // row. The first four columns are searchable; the city column is not.
                            SelectSearchFromGridForm_3 f = new SelectSearchFromGridForm_3();
                            f._dtValgFra = dt;
                            f._field1_name = "DebitorNr";
                            f._field1_title = "Debitor Nr";
                            f._field1_search = true;
                            f._field1_width = 100;
                            f._field2_name = "Navn";
                            f._field2_title = "Navn";
                            f._field2_search = true;
                            f._field2_width = 195;
                            f._field3_name = "Telefon";
                            f._field3_title = "Telefon";
                            f._field3_search = true;
                            f._field3_width = 100;
                            f._field4_name = "Adresse1";
                            f._field4_title = "Adresse";
                            f._field4_search = true;
                            f._field4_width = 195;
                            f._field5_name = "Bynavn";
                            f._field5_title = "By";
                            f._field5_search = false;
                            f._field5_width = 94;
                            f.tbx_search_col1.Text = "";
                            // The search method and single-field mode follow the general F5 search
                            // settings.
                            f.searchtext_method.Value = Parameters.generally_settings.F5_searchtext_method;
                            f.empty_grid = false;
                            f.form_width = 768;
                            f.use_single_search_field = Parameters.generally_settings.F5_single_search_field;
                            drV = f.ShowDialog();
                            // ActiveRow is read only when the dialog returned OK.
                            string CustomerNo = drV == DialogResult.OK ? Convert.ToString(f.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value) : "";
                            // The number is looked up in the unfiltered customer list.
                            // FirstOrDefault takes the first match if several customers share a
                            // number.
                            dr2 = InMemoryLists.Customers(false).Where(w => w.DebitorNr == CustomerNo).FirstOrDefault();
                            f.Dispose();
                        }
                        else
                        {
                            drV = DialogResult.OK;
                            // With an account number given, no picker is shown. The row is based
                            // on the customer whose DebitorNr equals AccountNo.
                            dr2 = InMemoryLists.Customers(false).Where(w => w.DebitorNr == AccountNo).FirstOrDefault();
                        }
                        
                        if (drV == DialogResult.OK)
                        {
                            // This row differs from the type 0 row in three columns: Name is
                            // empty, DebtorNo is the customer's number, and Valuta is the
                            // customer's currency.
                            DataRow drNew = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            drNew["Company"] = GlobalVar.ActiveId;
                            drNew["Name"] = "";
                            drNew["Address1"] = "";
                            drNew["Address2"] = "";
                            drNew["ZipCode"] = "";
                            drNew["City"] = "";
                            drNew["Phone"] = "";
                            drNew["Email"] = "";
                            drNew["Homepage"] = "";
                            drNew["Contact"] = "";
                            drNew["Comments"] = "";
                            drNew["Blocked"] = false;
                            drNew["DebtorNo"] = dr2.DebitorNr;
                            drNew["CreditorNo"] = "";
                            drNew["MemberNo"] = "";
                            drNew["OurSellerID"] = System.DBNull.Value;
                            // If the customer's Valuta is null, the active standard currency is
                            // used instead. A customer with Valuta "EUR" gives "EUR".
                            drNew["Valuta"] = dr2.Valuta != null ? dr2.Valuta : GlobalVar.ActiveStdValuta;
                            
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(drNew);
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
                            DbFunctionsAll.SetMemGroupEnable(GbContacts, "enable");
                            DbFunctionsAll.SetMemGroupEnable(GbKeywords, "enable");
                            DbFunctionsAll.SetMemGroupEnable(GbNotes, "enable");
                            bu_create_invoice.Enabled = false;
                            TbxId.ReadOnly = true;
                            TbxName.Focus();
                            TbxName.Select(0, 0);

                            return;
                        }
                        else
                        {
                            // The picker was cancelled, so no row is added and the toolbar returns
                            // to its browse state.
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                            return;
                        }

                    }
                    if (CrmType == 2)
                    {
                        DialogResult drV = DialogResult.None;
                        // Supplier handling mirrors the customer branch. The picker's rows come
                        // from DBKreditor.GetKreditor, but the chosen number is looked up in
                        // InMemoryLists.Suppliers. The number therefore has to be present in both
                        // sources.
                        Kreditor dr2 = new Kreditor();
                        if (string.IsNullOrEmpty(AccountNo))
                        {
                            DBKreditor kreditorRepository = new DBKreditor();
                            DataTable dtValgFra02 = new DataTable();

                            // The picker is filled with the result of GetKreditor without any
                            // active filter here.
                            dtValgFra02 = kreditorRepository.GetKreditor();
                            SelectSearchFromGridForm_3 f = new SelectSearchFromGridForm_3();
                            f._dtValgFra = dtValgFra02;
                            f._field1_name = "KreditorNr";
                            f._field1_title = "Kreditor Nr";
                            f._field1_search = true;
                            f._field1_width = 100;
                            f._field2_name = "Navn";
                            f._field2_title = "Navn";
                            f._field2_search = true;
                            f._field2_width = 195;
                            f._field3_name = "Telefon";
                            f._field3_title = "Telefon";
                            f._field3_search = true;
                            f._field3_width = 100;
                            f._field4_name = "Adresse1";
                            f._field4_title = "Adresse";
                            f._field4_search = true;
                            f._field4_width = 195;
                            f._field5_name = "Bynavn";
                            f._field5_title = "By";
                            f._field5_search = false;
                            f._field5_width = 94;
                            f.tbx_search_col1.Text = "";
                            f.searchtext_method.Value = Parameters.generally_settings.F5_searchtext_method;
                            f.empty_grid = false;
                            f.use_single_search_field = Parameters.generally_settings.F5_single_search_field;
                            drV = f.ShowDialog();
                            // As for customers, ActiveRow is read only when the dialog returned
                            // OK, and the looked-up supplier may be null.
                            string CustomerNo = drV == DialogResult.OK ? Convert.ToString(f.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value) : "";
                            dr2 = InMemoryLists.Suppliers(false).Where(w => w.KreditorNr == CustomerNo).FirstOrDefault();
                            f.Dispose();
                        }
                        else
                        {
                            drV = DialogResult.OK;
                            // With AccountNo given, the supplier is found by matching KreditorNr
                            // directly, and no picker is shown.
                            dr2 = InMemoryLists.Suppliers(false).Where(w => w.KreditorNr == AccountNo).FirstOrDefault();
                        }

                        if (drV == DialogResult.OK)
                        {
                            // The supplier row mirrors the customer row, except that CreditorNo
                            // holds the supplier's number and DebtorNo is empty.
                            DataRow drNew = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            drNew["Company"] = GlobalVar.ActiveId;
                            drNew["Name"] = "";
                            drNew["Address1"] = "";
                            drNew["Address2"] = "";
                            drNew["ZipCode"] = "";
                            drNew["City"] = "";
                            drNew["Phone"] = "";
                            drNew["Email"] = "";
                            drNew["Homepage"] = "";
                            drNew["Contact"] = "";
                            drNew["Comments"] = "";
                            drNew["Blocked"] = false;
                            drNew["DebtorNo"] = "";
                            drNew["CreditorNo"] = dr2.KreditorNr;
                            drNew["MemberNo"] = "";
                            drNew["OurSellerID"] = System.DBNull.Value;
                            // The currency falls back the same way: a supplier whose Valuta is
                            // null gets the active standard currency.
                            drNew["Valuta"] = dr2.Valuta != null ? dr2.Valuta : GlobalVar.ActiveStdValuta;
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(drNew);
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
                            DbFunctionsAll.SetMemGroupEnable(GbContacts, "enable");
                            DbFunctionsAll.SetMemGroupEnable(GbKeywords, "enable");
                            DbFunctionsAll.SetMemGroupEnable(GbNotes, "enable");
                            bu_create_invoice.Enabled = false;
                            TbxId.ReadOnly = true;
                            TbxName.Focus();
                            TbxName.Select(0, 0);

                            return;
                        }
                        else
                        {
                            // The supplier picker was dismissed, so the toolbar returns to browse
                            // mode without adding a row.
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                            return;
                        }

                    }
                    // Type 3 adds no row. The warning is shown, the member group list is enabled
                    // again and the toolbar is reset.
                    if (CrmType == 3)
                    {
                        // Member noget 
                        LandaroMessageBox.Show("Medlemmer kan ikke oprettes som CRM kontakter!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        lbcMemberGroups.Enabled = true;
                        MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                        return;
                    }
                }
                // Reached when CrmType is negative or above 3, so the toolbar does not stay in
                // save and cancel mode with nothing to save.
                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            }
            else
            {
                // The type dialog was dismissed. If the form was opened from an activity, it
                // closes.
                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                if (_from_activity)
                    Close();
            }
        }

        /// <summary>
        /// Edits the current row in place. It sets the same locked edit state and toolbar as
        /// ToolClick_add but adds no row.
        /// </summary>
        private void ToolClick_edit()
        {
            if (tcCrmContacts.SelectedTab.Index != 1)
            {
                tcCrmContacts.SelectedTab = tcCrmContacts.Tabs[1];
                tcCrmContacts.ActiveTab = tcCrmContacts.Tabs[1];
            }
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);
            gridCrm.Enabled = false;
            tcCrmContacts.Tabs[0].Enabled = false;
            tcCrmContacts.Tabs[2].Enabled = false;
            DbFunctionsAll.SetMemGroupEnable(GbContacts, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbKeywords, "enable");
            DbFunctionsAll.SetMemGroupEnable(GbNotes, "enable");
            bu_create_invoice.Enabled = false;
            TbxId.ReadOnly = true;
            TbxName.Focus();
            TbxName.Select(0, 0);
        }

        /// <summary>
        /// Saves the current row through DoInsertUpdateCancel, then releases the edit state. The
        /// invoice button and third tab are disabled first and enabled again only for a suitable
        /// active row.
        /// </summary>
        private void ToolClick_save()
        {
            Cursor.Current = Cursors.WaitCursor;
            DataRow dr = ((DataRowView)_bsCRMContacts.Current).Row;
            int RecIndex = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf(dr);
            int currrow = _bsCRMContacts.Position;
            // "Save" works on the CRMContacts table with "Id" as the key column. The other
            // arguments are passed exactly as in ToolClick_cancel.
            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");
            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            gridCrm.Enabled = true;
            tcCrmContacts.Tabs[0].Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(GbContacts, "");
            DbFunctionsAll.SetMemGroupEnable(GbKeywords, "");
            DbFunctionsAll.SetMemGroupEnable(GbNotes, "");
            gridCrm.Refresh();
            // The invoice button and third tab are switched off here so the check below alone
            // decides whether they come back.
            bu_create_invoice.Enabled = false;
            tcCrmContacts.Tabs[2].Enabled = false;
            // They are enabled for CrmType "D", or for "E" with a non-empty MemberNo. For example,
            // "E" with MemberNo "" leaves both disabled, while "D" enables both whatever MemberNo
            // holds.
            if (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D" || (gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "E" && gridCrm.ActiveRow.Cells["MemberNo"].Value.ToString() != ""))
            {
                bu_create_invoice.Enabled = true;
                tcCrmContacts.Tabs[2].Enabled = true;
            }
            lbcMemberGroups.Enabled = true;

            Cursor.Current = Cursors.Default;
            // If the form was opened from an activity, it closes after a save.
            if (_from_activity)
                Close();
        }

        /// <summary>
        /// Discards pending changes through DoInsertUpdateCancel with "Cancel", then restores the
        /// same browse state as ToolClick_save.
        /// </summary>
        private void ToolClick_cancel()
        {
            DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");

            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            gridCrm.Enabled = true;
            tcCrmContacts.Tabs[0].Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(GbContacts, "");
            DbFunctionsAll.SetMemGroupEnable(GbKeywords, "");
            DbFunctionsAll.SetMemGroupEnable(GbNotes, "");
            bu_create_invoice.Enabled = false;
            tcCrmContacts.Tabs[2].Enabled = false;
            // The CrmType check runs only when the grid has an active row. Without one, the
            // invoice button and third tab stay disabled.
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
            if (_from_activity)
                Close();
        }
        private void ToolClick_delete()
        {
        }


        /// <summary>
        /// Reloads the grid while keeping its sort and position. It first copies the layout if any
        /// column is sorted and notes the active row index. It then calls GetData and adds the
        /// saved sort columns back. Any failure ends in a message box.
        /// </summary>
        void ToolClick_refresh()
        {
            try
            {
                int AciveRow = -1;
                bool hassort = false;

                // The layout is copied only when a sort exists, because GetData can replace the
                // sort columns that are added back afterwards.
                UltraGridLayout layout = new UltraGridLayout();
                if (gridCrm.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                {
                    hassort = true;
                    layout.CopyFrom(gridCrm.DisplayLayout);
                }
                try
                {
                    // With no active row, reading Index throws. The exception is logged and
                    // AciveRow stays -1.
                    AciveRow = gridCrm.ActiveRow.Index;
                }
                catch (Exception ex)
                {
                    // The timestamp is made usable as a file name part: slashes and spaces become
                    // underscores and colons are removed. For example, a time of 10:15:30 becomes
                    // 101530.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#refresh)", ex, "");
                }

                // The saved index is passed on, so with no active row GetData gets the first row;
                // AciveRow also decides which row is reactivated after the sort is restored.
                GetData(AciveRow > -1 ? AciveRow : 0);

                if (hassort)
                {
                    // Each sort column is added back by key, with its descending flag and group-by
                    // flag, so both direction and grouping return.
                    foreach (UltraGridColumn c in layout.Bands[0].SortedColumns)
                    {
                        gridCrm.DisplayLayout.Bands[0].SortedColumns.Add(c.Key, (c.SortIndicator == SortIndicator.Descending), c.IsGroupByColumn);
                    }

                    // Reactivation goes by position. The index saved before the reload is reused
                    // after the sort is restored, so the row at that position is activated.
                    if (AciveRow > -1)
                    {
                        gridCrm.Rows[AciveRow].Activate();
                        gridCrm.Rows[AciveRow].Selected = true;
                    }
                }

                // The sort is refreshed whether or not a saved sort was restored.
                gridCrm.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

            }
            catch (Exception ex)
            {
                // Errors from the reload or from restoring the sort are reported with a "Fejl i
                // load: " prefix and are not thrown further.
                LandaroMessageBox.Show("Fejl i load: " + ex.Message);
            }
        }

        /// <summary>
        /// Toggles the local menu panel. When the panel opens, focus moves to the explorer bar;
        /// when it closes, focus goes back to the grid.
        /// </summary>
        void ToolClick_localmenu()
        {
            if (Local_menu_splitter.Collapsed == true)
            {
                Local_menu_splitter.Collapsed = false;
                ultraExplorerBarLeft.Focus();
            }
            else
            {
                Local_menu_splitter.Collapsed = true;
                gridCrm.Focus();
            }
        }
    }
}
