/*
 * Handles clicks on the form's toolbar by switching on the lower-cased tool key. Adding an
 * activity builds a new row in the CRMActivitys table of _dsCRMActivitys, filled either from the
 * contact the form was opened for or from a contact picked in a search dialog. It then locks the
 * activity grid and opens the three group boxes for editing. Save and cancel pass the row to
 * DbFunctionsAll.DoInsertUpdateCancel and restore browse mode. Refresh, showall, showown and
 * showended reload through GetData and keep the sort order and the active row; the reminder key
 * shows desktop alerts for activities that are due. ListIndexOfRow maps a DataRow to its position
 * in _bsCRMActivitys so the add paths can find the matching grid row.
 */
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    using System;
    using System.Drawing;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing.Design;

    using ToolLib;

    using Landaro.Utilities;
    using Landaro.Parameters;
    using Landaro.DAL;
    using Landaro.Reports;
    using Landaro.Functions;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;

    public partial class CRMActivitys : System.Windows.Forms.Form
    {



        /// funktion til toolbar
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // Any exception that escapes the switch is caught at the bottom and reported through
            // Error_log_email under the tag (#FULL), so a failing tool click does not propagate
            // out of the event handler.
            try
            {
                // Tools work only when _CurrentMedarbejderId is positive. With zero or a negative
                // id the else branch at the end lets exitform close the form and shows a stop
                // message for any other key.
                if (GlobalVar._CurrentMedarbejderId > 0)
                {
                    // One db_conn named after the form is created for each click and disposed when
                    // the using block ends, including on the early returns in the delete case. Its
                    // da member is what the db_CRM_func lookups below receive.
                    using (var det_db_conn = new db_conn(this.Name))
                    {
                        // Lower-casing the key lets the case labels match however the tool keys
                        // are cased in the toolbar. Keys that match no label fall out of the
                        // switch without doing anything.
                        string ToolKey = e.Tool.Key.ToLower();

                        switch (ToolKey)
                        {

                            // Add has two paths. When _ThisCRMContactId is positive the row is
                            // prefilled from that contact and the case ends at the inner break.
                            // Otherwise a search dialog lets the user choose the contact.
                            case "add":
                                //control aktiv
                                this.bu_create_invoice.Enabled = false;

                                // kom vi ind på en kartotekskonto ??
                            if (_ThisCRMContactId > 0) {

                                     // The empty DataTable is replaced at once by the result of
                                     // get_CRM_kartotek. Every read below uses Rows[0] without a
                                     // count check, so the lookup must return at least one row for
                                     // the contact id.
                                     DataTable _dtCRM = new DataTable();
                                     _dtCRM = db_CRM_func.get_CRM_kartotek(_ThisCRMContactId, det_db_conn.da);

                                     // DebitorNrAdd stays the empty string when the contact has
                                     // neither a DebtorNo nor a MemberNo.
                                     string DebitorNrAdd = "";

                                    // DebtorNo takes precedence over MemberNo. DebtorNo "1042"
                                    // with MemberNo "77" gives 1042. An empty DebtorNo with
                                    // MemberNo "77" gives 77.
                                    if (_dtCRM.Rows[0]["DebtorNo"].ToString() != "") DebitorNrAdd = _dtCRM.Rows[0]["DebtorNo"].ToString();
                                    if (DebitorNrAdd == "" && _dtCRM.Rows[0]["MemberNo"].ToString() != "") DebitorNrAdd = _dtCRM.Rows[0]["MemberNo"].ToString();

                                     DataRow newRow;
                                     // NewRow only creates a detached row with the table's schema.
                                     // The row joins the table, and so the binding source, at the
                                     // Rows.Add call further down.
                                     newRow = _dsCRMActivitys.Tables["CRMActivitys"].NewRow();

                                     // Company comes from GlobalVar.ActiveId. The contact fields
                                     // below are copied with ToString, so a DBNull value in the
                                     // contact row becomes an empty string in the activity.
                                     newRow["Company"] = GlobalVar.ActiveId;
                                     newRow["CrmContactsId"] = _dtCRM.Rows[0]["id"].ToString();
                                     newRow["Firma"] = _dtCRM.Rows[0]["Name"].ToString();
                                     newRow["Adresse1"] = _dtCRM.Rows[0]["Address1"].ToString();
                                     newRow["Adresse2"] = _dtCRM.Rows[0]["Address2"].ToString();
                                     newRow["PostNr"] = _dtCRM.Rows[0]["ZipCode"].ToString();
                                     newRow["Bynavn"] = _dtCRM.Rows[0]["City"].ToString();
                                     newRow["Telefon"] = _dtCRM.Rows[0]["Phone"].ToString();
                                     newRow["Email"] = _dtCRM.Rows[0]["Email"].ToString();
                                     newRow["Att"] = _dtCRM.Rows[0]["Contact"].ToString();
                                     newRow["Valuta"] = _dtCRM.Rows[0]["Valuta"].ToString();

                                         // These are the defaults for a new activity: an empty
                                         // Beskrivelse, Afsluttet false, the four money columns at
                                         // 0.00m, Sansynlighed 50 and Klasse 0.
                                         newRow["Beskrivelse"] = "";
                                         newRow["Afsluttet"] = false;
                                         newRow["AnsIndtaegt"] = 0.00m;
                                         newRow["Faktisksalg"] = 0.00m;
                                         newRow["Ialt"] = 0.00m;
                                         newRow["Fastpris"] = 0.00m;
                                         newRow["Sansynlighed"] = 50;
                                         newRow["Klasse"] = 0;

                                         // DateTime.Today is midnight of the current day. Because
                                         // of that, the reminder test Followup <= DateTime.Now
                                         // already counts a freshly added activity as due.
                                         newRow["Followup"] = DateTime.Today;
                                         newRow["AnsSlut"] = DateTime.Today;
                                         newRow["Afsluttet"] = false;
                                         // DebitorNr receives the number chosen above and may be
                                         // empty. After save or cancel, an empty DebitorNr keeps
                                         // bu_create_invoice disabled.
                                         newRow["DebitorNr"] = DebitorNrAdd;
                                         newRow["Created"] = DateTime.Today;
                                         newRow["CreatedBy"] = GlobalVar._CurrentMedarbejderId;

                                         // MedarbejderId gets the current employee id when it is
                                         // positive and DBNull otherwise, never 0.
                                         if (GlobalVar._CurrentMedarbejderId > 0) newRow["MedarbejderId"] = GlobalVar._CurrentMedarbejderId;
                                         else newRow["MedarbejderId"] = System.DBNull.Value;

                                         // The first row of _dtCRMActivityType supplies the
                                         // default activity type. When the type table is empty the
                                         // column gets DBNull instead of Rows[0] throwing.
                                         if (_dtCRMActivityType.Rows.Count > 0) newRow["ActivityTypeID"] = _dtCRMActivityType.Rows[0]["Id"];
                                         else newRow["ActivityTypeID"] = System.DBNull.Value;

                                     // The new row becomes visible to _bsCRMActivitys only after
                                     // Rows.Add, so ListIndexOfRow must be called after this line.
                                     // Before it, the lookup would return -1.
                                     _dsCRMActivitys.Tables["CRMActivitys"].Rows.Add(newRow);

                                     // The grid row is looked up from the list index of the new
                                     // row, so sorting or grouping does not change which activity
                                     // is activated.
                                     UltraGridRow newGridRow = this.gridSales.Rows.GetRowWithListIndex(ListIndexOfRow(newRow));
                                     // A null grid row, for example when ListIndexOfRow returned
                                     // -1, just skips activating and selecting the row.
                                     if (newGridRow != null)
                                     {
                                         newGridRow.Activate();
                                         newGridRow.Selected = true;
                                     }
                                     // The refresh repaints the grid so the new row and its
                                     // selection show at once.
                                     this.gridSales.Refresh();

                                     // The tab control is moved to Tabs[1], setting both
                                     // SelectedTab and ActiveTab, unless index 1 is already
                                     // selected.
                                     if (this.tcSales.SelectedTab.Index != 1)
                                     {
                                         this.tcSales.SelectedTab = this.tcSales.Tabs[1];
                                         this.tcSales.ActiveTab = tcSales.Tabs[1];
                                     }

                            try
                            {
                                // During the add, the pipe-separated keys save and cancel form the
                                // first list, and the browse tools add, edit, delete, localmenu,
                                // refresh, showall, showown, showended and exitform form the
                                // second. The save and cancel cases call the method with the two
                                // lists swapped.
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", this.ultraToolbarsManager1);
                            }
                                    catch (Exception exiii)
                            {
                                // A failure while setting the toolbar is logged under the tag
                                // (#add01), and the add continues, so the form still enters edit
                                // mode.
                                string type = "TryCatch";
                                DateTime erroracure = System.DateTime.Now;
                                // dtt is the current time's ToString with slashes and spaces
                                // turned into underscores and colons removed. Its exact form
                                // depends on the current culture's date format.
                                string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs tbGuageValue_TextChanged (#add01)", exiii, "");
                            }

                            // The grid and the first tab stay disabled while the new row is
                            // unsaved, so no other activity can be chosen. Save and cancel enable
                            // them again.
                            this.gridSales.Enabled = false;
                                this.tcSales.Tabs[0].Enabled = false;

                                     // The three group boxes get "enable" here. Save and cancel
                                     // pass an empty string to the same method, and that pair of
                                     // calls switches between edit mode and browse mode.
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales1, "enable");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales2, "enable");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales3, "enable");
                                     // The action buttons and the invoice button stay disabled
                                     // until save or cancel sets them again.
                                     this.buActionAdd.Enabled = false;
                                     this.buActionEdit.Enabled = false;
                                     this.buActionDelete.Enabled = false;
                                     this.bu_create_invoice.Enabled = false;

                                     this.tbSID.ReadOnly = true;

                                     // Focus goes to tbTekst, and Select(0, 0) puts the caret at
                                     // the start with nothing selected.
                                     this.tbTekst.Focus();
                                     this.tbTekst.Select(0, 0);

                             // This break leaves the switch, so the dialog path below runs only
                             // when no contact was preset.
                             break;
                     }


                                //opslaa vaerdier
                                DataTable dt_kunder = new DataTable();
                                // When no contact is preset, the overload without a contact id
                                // fills dt_kunder, and that table becomes the dialog's choice
                                // list.
                                dt_kunder = db_CRM_func.get_CRM_kartotek(det_db_conn.da);

                                // The dialog is set up through public fields: five columns, each
                                // with a source column name, a title, a search flag and a width.
                                // City is the only column with searching turned off.
                                SelectSearchFromGridForm_3 f = new SelectSearchFromGridForm_3();

                                f._dtValgFra = dt_kunder;

                                f._field1_name = "Name"; f._field1_title = "Navn"; f._field1_search = true; f._field1_width = 195;
                                f._field2_name = "Contact"; f._field2_title = "Att."; f._field2_search = true; f._field2_width = 195;
                                f._field3_name = "Phone"; f._field3_title = "Telefon"; f._field3_search = true; f._field3_width = 100;
                                f._field4_name = "Address1"; f._field4_title = "Adresse"; f._field4_search = true; f._field4_width = 195;
                                f._field5_name = "City"; f._field5_title = "By"; f._field5_search = false; f._field5_width = 94;

                                f.tbx_search_col1.Text = "";
                                // The search method and the single-search-field switch come from
                                // generally_settings, so they follow the program-wide settings
                                // rather than anything set on this form.
                                f.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                                f.empty_grid = false;

                                f.form_width = 768;

                                f.use_single_search_field =  Landaro.Parameters.generally_settings.F5_single_search_field;

                                // A row is created only when the dialog returns OK. The cells of
                                // gridValgFrom.ActiveRow are read next, so an OK result must leave
                                // an active row in that grid.
                                if (f.ShowDialog() == DialogResult.OK)
                                {
                                    string DebitorNr = "";

                                    // The precedence rule is the same as in the preset branch: a
                                    // non-empty DebtorNo wins, then MemberNo, otherwise an empty
                                    // string.
                                    if (f.gridValgFrom.ActiveRow.Cells["DebtorNo"].Value.ToString() != "") DebitorNr = f.gridValgFrom.ActiveRow.Cells["DebtorNo"].Value.ToString();
                                    if (DebitorNr == "" && f.gridValgFrom.ActiveRow.Cells["MemberNo"].Value.ToString() != "") DebitorNr = f.gridValgFrom.ActiveRow.Cells["MemberNo"].Value.ToString();

                                     DataRow newRow;
                                     newRow = _dsCRMActivitys.Tables["CRMActivitys"].NewRow();

                                     newRow["Company"] = GlobalVar.ActiveId;
                                     // In this path the values come from the dialog grid's cells
                                     // instead of the contact table, but the same source columns
                                     // map onto the same activity columns.
                                     newRow["CrmContactsId"] = f.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
                                     newRow["Firma"] = f.gridValgFrom.ActiveRow.Cells["Name"].Value.ToString();
                                     newRow["Adresse1"] = f.gridValgFrom.ActiveRow.Cells["Address1"].Value.ToString();
                                     newRow["Adresse2"] = f.gridValgFrom.ActiveRow.Cells["Address2"].Value.ToString();
                                     newRow["PostNr"] = f.gridValgFrom.ActiveRow.Cells["ZipCode"].Value.ToString();
                                     newRow["Bynavn"] = f.gridValgFrom.ActiveRow.Cells["City"].Value.ToString();
                                     newRow["Telefon"] = f.gridValgFrom.ActiveRow.Cells["Phone"].Value.ToString();
                                     newRow["Email"] = f.gridValgFrom.ActiveRow.Cells["Email"].Value.ToString();
                                     newRow["Att"] = f.gridValgFrom.ActiveRow.Cells["Contact"].Value.ToString();
                                     newRow["Valuta"] = f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();


                                     // These are the same defaults as in the preset-contact
                                     // branch. A change to one set has to be repeated in the other
                                     // for both add paths to create identical activities.
                                     newRow["Beskrivelse"] = "";
                                     newRow["Afsluttet"] = false;
                                     newRow["AnsIndtaegt"] = 0.00m;
                                     newRow["Faktisksalg"] = 0.00m;
                                     newRow["Ialt"] = 0.00m;
                                     newRow["Fastpris"] = 0.00m;
                                     newRow["Sansynlighed"] = 50;
                                     newRow["Klasse"] = 0;

                                     newRow["Followup"] = DateTime.Today;
                                     newRow["AnsSlut"] = DateTime.Today;
                                     newRow["Afsluttet"] = false;
                                     newRow["DebitorNr"] = DebitorNr;
                                     newRow["Created"] = DateTime.Today;
                                     newRow["CreatedBy"] = GlobalVar._CurrentMedarbejderId;

                                     if (GlobalVar._CurrentMedarbejderId > 0) newRow["MedarbejderId"] = GlobalVar._CurrentMedarbejderId;
                                     else newRow["MedarbejderId"] = System.DBNull.Value;

                                     if (_dtCRMActivityType.Rows.Count > 0) newRow["ActivityTypeID"] = _dtCRMActivityType.Rows[0]["Id"];
                                     else newRow["ActivityTypeID"] = System.DBNull.Value;

                                     _dsCRMActivitys.Tables["CRMActivitys"].Rows.Add(newRow);

                                     // The grid row is found through the list index, as in the
                                     // preset branch, so sorting or grouping the grid does not
                                     // change which row is activated.
                                     UltraGridRow newGridRow = this.gridSales.Rows.GetRowWithListIndex(ListIndexOfRow(newRow));
                                     if (newGridRow != null)
                                     {
                                         newGridRow.Activate();
                                         newGridRow.Selected = true;
                                     }
                                     this.gridSales.Refresh();

                                     if (this.tcSales.SelectedTab.Index != 1)
                                     {
                                         this.tcSales.SelectedTab = this.tcSales.Tabs[1];
                                         this.tcSales.ActiveTab = tcSales.Tabs[1];
                                     }


                            try
                            {
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", this.ultraToolbarsManager1);
                            }
                                    catch (Exception exiii)
                            {
                                string type = "TryCatch";
                                DateTime erroracure = System.DateTime.Now;
                                string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                // The toolbar failure for this path is logged under the tag
                                // (#add02) instead of (#add01), which tells the two add paths
                                // apart in the log.
                                Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs tbGuageValue_TextChanged (#add02)", exiii, "");
                            }

                            this.gridSales.Enabled = false;
                                this.tcSales.Tabs[0].Enabled = false;

                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales1, "enable");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales2, "enable");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales3, "enable");

                                     // Only this path also makes tb_debitor read-only. The preset
                                     // branch leaves it as it was.
                                     this.tb_debitor.ReadOnly = true;
                                     this.buActionAdd.Enabled = false;
                                     this.buActionEdit.Enabled = false;
                                     this.buActionDelete.Enabled = false;

                                     this.bu_create_invoice.Enabled = false;

                                     this.tbSID.ReadOnly = true;

                                     this.tbTekst.Focus();
                                     this.tbTekst.Select(0, 0);

                                }
                                else
                                {
                                     // When the dialog is not confirmed, no row is added. The
                                     // browse tools are enabled and save/cancel disabled, the same
                                     // toolbar state that save produces.
                                     Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", this.ultraToolbarsManager1);
                                }
                                // The dialog is disposed only after its ActiveRow cells have been
                                // read, and on both the OK and the other path.
                                f.Dispose();

                                break;

                            case "edit":

                                // Edit is handled entirely by edit_function.
                                edit_function();
                                break;

                            case "save":
                                // The wait cursor stays until the end of this case, where it is
                                // set back to Default.
                                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                                // Moving focus to tcSales lets the control being edited give up
                                // focus, and with it push its value into the bound row, before the
                                // save reads the data.
                                this.tcSales.Focus();

                                DataRow SelectedRow;
                                int SelectedIndex;
                                int gridIndex;

                                // SelectedRow is the row behind the BindingSource's Current view,
                                // which is the row being edited. SelectedIndex is its index in the
                                // CRMActivitys table, and gridIndex is the binding position.
                                SelectedRow = ((DataRowView)this._bsCRMActivitys.Current).Row;
                                SelectedIndex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(SelectedRow);
                                gridIndex = _bsCRMActivitys.Position;

                                // The save goes through DoInsertUpdateCancel with the action
                                // "Save", the binding source, the data set, the table name
                                // CRMActivitys and the key column Id.
                                DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsCRMActivitys, _dsCRMActivitys, "CRMActivitys", 1, true, "Id");

                            try
                            {
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", this.ultraToolbarsManager1);
                            }
                            catch (Exception exiii)
                            {
                                string type = "TryCatch";
                                DateTime erroracure = System.DateTime.Now;
                                string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                // The toolbar failure in save is logged under the tag (#save), and
                                // the case still goes on to restore browse mode below.
                                Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs tbGuageValue_TextChanged (#save)", exiii, "");
                            }

                            // opdater actionsgrid hvis det ikke er initialiseret
                            try  
                                {

                                     // The actions grid is bound only when it has no data source
                                     // yet. It then gets the actions of the grid's active
                                     // activity, looked up by that activity's Id.
                                     if (this.gridHandlinger.DataSource == null)
                                     {
                                         this.gridHandlinger.DataBindings.Clear();
                                         this.gridHandlinger.DataSource = null;

                                         // int.Parse throws on an empty or non-numeric Id, and so
                                         // does a missing ActiveRow. Either ends in the empty
                                         // catch below, which leaves the actions grid unbound
                                         // while the save itself has already happened.
                                         _dtActions = db_CRM_func.get_CRM_actions(int.Parse(this.gridSales.ActiveRow.Cells["Id"].Value.ToString()), det_db_conn.da);

                                         this.gbHandlinger.Text = "Handlinger på denne aktivitet " + this.gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                                         _dsActions = new DataSet();
                                         _bsActions = new BindingSource();

                                         // The actions table is put into a new DataSet, and
                                         // AcceptChanges marks its rows Unchanged. DataMember
                                         // "CRMActions" must equal the name of the table that
                                         // get_CRM_actions returns, or the binding finds no list.
                                         _dsActions.Tables.Add(_dtActions);
                                         _dtActions.AcceptChanges();

                                         _bsActions.DataSource = _dsActions;
                                         _bsActions.DataMember = "CRMActions";

                                         this.gridHandlinger.SetDataBinding(_bsActions, "");
                                     }
                            }
                            catch { }


                            // Browse mode is restored: the grid and the first tab are enabled, the
                            // group boxes get an empty string, adding actions is enabled and
                            // editing actions is disabled.
                            this.gridSales.Enabled = true;
                                this.tcSales.Tabs[0].Enabled = true;

                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales1, "");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales2, "");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales3, "");

                                     this.buActionAdd.Enabled = true;
                                     this.buActionEdit.Enabled = false;
                            
                                // åbn for fakturaknap
                                if (this.gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                                {
                                    // The invoice button is enabled only when the active
                                    // activity's DebitorNr is non-empty. An activity whose contact
                                    // had neither DebtorNo nor MemberNo keeps it disabled.
                                    this.bu_create_invoice.Enabled = true;
                                }
                                else
                                {
                                    this.bu_create_invoice.Enabled = false;
                                }


                                //en slet altid enabled
                                if (this.gridHandlinger.Rows.Count > 0)
                                {
                                    // Deleting actions is enabled when the actions grid shows
                                    // rows; otherwise the button keeps its earlier state, which
                                    // after an add is disabled.
                                    this.buActionDelete.Enabled = true;
                                }

                                System.Windows.Forms.Cursor.Current = Cursors.Default;
                            break;

                            case "cancel":
                                // Cancel passes "Cancel" to DoInsertUpdateCancel and then restores
                                // the same browse state as save.
                                DbFunctionsAll.DoInsertUpdateCancel("Cancel", this._bsCRMActivitys, _dsCRMActivitys, "CRMActivityType", 1, true, "Id");

                            try
                            {
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|edit|delete|localmenu|refresh|showall|showown|showended|exitform", "save|cancel", this.ultraToolbarsManager1);
                            }
                            catch (Exception exiii)
                            {
                                string type = "TryCatch";
                                DateTime erroracure = System.DateTime.Now;
                                string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                // The toolbar failure in cancel is logged under the tag (#cancel).
                                Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs tbGuageValue_TextChanged (#cancel)", exiii, "");
                            }

                            this.gridSales.Enabled = true;
                                this.tcSales.Tabs[0].Enabled = true;

                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales1, "");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales2, "");
                                     DbFunctionsAll.SetMemGroupEnable(this.gbSales3, "");

                                     this.buActionAdd.Enabled = true;
                                     this.buActionEdit.Enabled = false;

                                // åbn for fakturaknap
                                if (this.gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                                {
                                    // The same rule as after save applies: the invoice button
                                    // depends only on a non-empty DebitorNr in the active grid
                                    // row.
                                    this.bu_create_invoice.Enabled = true;
                                }
                                else
                                {
                                    this.bu_create_invoice.Enabled = false;
                                }

                                //en slet altid enabled
                                if (this.gridHandlinger.Rows.Count > 0)
                                {
                                    this.buActionDelete.Enabled = true;
                                }

                                break;

                            case "delete":

                                    // Delete needs an active row and exactly one selected row.
                                    // With none or several selected, the handler returns at once,
                                    // and the using block still disposes det_db_conn.
                                    if (this.gridSales.ActiveRow == null || this.gridSales.Selected.Rows.Count != 1) return;

                                    // The confirmation names the activity by its Id and Firma. Any
                                    // answer other than Yes ends the handler.
                                    if (LandaroMessageBox.Show("Vil du slette aktivitet ( " + this.gridSales.ActiveRow.Cells["Id"].Value.ToString() + " " + this.gridSales.ActiveRow.Cells["Firma"].Value.ToString() +  " ) ?", " www.crm-support.example",
                                       MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                       MessageBoxDefaultButton.Button1) != DialogResult.Yes) return;
                               
                                    // An activity is deleted only while _dtActions has no rows.
                                    // Otherwise a stop message is shown and nothing is deleted.
                                    if(_dtActions.Rows.Count == 0)
                                    {


                                        SelectedRow = ((DataRowView)this._bsCRMActivitys.Current).Row;
                                         // SelectedIndex is the row's index in the table, not its
                                         // position in the grid, because Rows[SelectedIndex] below
                                         // must address the same DataRow that DoDelete was given.
                                         SelectedIndex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(SelectedRow);

                                         // DoDelete must return 1. Any other result breaks out
                                         // before the local row is touched, so the grid keeps the
                                         // activity.
                                         if (DbFunctionsAll.DoDelete(_dsCRMActivitys.Tables["CRMActivitys"], SelectedIndex, "Id") != 1) break;
                                         // The row above the deleted one is chosen now, because
                                         // its index cannot be read once the row has been deleted.
                                         int NewGridIndex = this.gridSales.ActiveRow.Index - 1;


                                         // Delete only marks the local row. AcceptChanges further
                                         // down removes it from the table and does not write to
                                         // the database.
                                         _dsCRMActivitys.Tables["CRMActivitys"].Rows[SelectedIndex].Delete();

                                         // Deleting grid row 3 activates row 2, because rows 0 to
                                         // 2 keep their indexes. Deleting row 0 gives -1, and then
                                         // no row is activated.
                                         if (NewGridIndex >= 0)
                                         {
                                             this.gridSales.Rows[NewGridIndex].Activate();
                                             this.gridSales.Rows[NewGridIndex].Selected = true;
                                         }
                                         _dsCRMActivitys.AcceptChanges();
                                    
                                    }
                                    else Landaro.Utilities.LandaroMessageBox.Show("Kan ikke slettes!\nDer findes handlinger på denne aktivitet.", "www.crm-support.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                break;

                            case "refresh":
                                // Refresh, showall, showown and showended follow the same steps:
                                // remember the sorted columns and the active row index, reload
                                // with GetData, then put back the sorting and reactivate the row.
                                try
                                {
                                    int Aidx = -1;
                                    bool sorte = false;

                                    // The layout is copied only when some column is sorted. The
                                    // copy keeps the SortedColumns so they can be added again
                                    // after GetData has refilled the grid.
                                    UltraGridLayout aggridLayout = new UltraGridLayout();
                                    if (this.gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        sorte = true;
                                        aggridLayout.CopyFrom(this.gridSales.DisplayLayout);
                                    }

                                    try
                                    {
                                        // With no active row this line throws. The exception is
                                        // logged under the tag (#refresh), and Aidx stays -1.
                                        Aidx = gridSales.ActiveRow.Index;
                                    }
                                    catch (Exception ex)
                                    {
                                        string type = "TryCatch";
                                        DateTime erroracure = System.DateTime.Now;
                                        string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                        Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");
                                    }


                                    // GetData receives the active row index, or 0 when no row is
                                    // active, together with the current _This_ansvarlig_id and
                                    // _show_ended values.
                                    if (this.gridSales.ActiveRow != null) GetData(this.gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);

                                    if (sorte)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn gridcoll in aggridLayout.Bands[0].SortedColumns)
                                        {
                                            // Each saved sorted column is added again by key with
                                            // its direction, true for Descending, and with its
                                            // group-by flag.
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(gridcoll.Key, gridcoll.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, gridcoll.IsGroupByColumn);
                                        }

                                        // The old index is reused only while it is still in range.
                                        // With Aidx 12 and 10 rows after the reload, no row is
                                        // activated.
                                        if (Aidx > -1 && Aidx < gridSales.Rows.Count)
                                        {
                                            this.gridSales.Rows[Aidx].Activate();
                                            this.gridSales.Rows[Aidx].Selected = true;
                                        }
                                    }
                                    // RefreshSort runs whether or not any sort was restored, so
                                    // the reloaded rows follow the band's current SortedColumns.
                                    this.gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (Exception ex)
                                {
                                    // A failure during the reload is shown to the user as a
                                    // message. It is not sent to the error log.
                                    LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                                }
                            break;

                            case "showall":
                                try
                                {
                                    // Setting _This_ansvarlig_id to 0 is what showall passes to
                                    // GetData. The value stays in the field, so later refresh and
                                    // showended reloads use the same filter.
                                    _This_ansvarlig_id = 0;
                                    int Aidx = -1;
                                    bool sorte = false;

                                    UltraGridLayout aggridLayout = new UltraGridLayout();
                                    if (this.gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        sorte = true;
                                        aggridLayout.CopyFrom(this.gridSales.DisplayLayout);
                                    }


                                    try
                                    {
                                        Aidx = gridSales.ActiveRow.Index;
                                    }
                                    catch(Exception ex)
                                    {
                                        string type = "TryCatch";
                                        DateTime erroracure = System.DateTime.Now;
                                        string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                        // A missing active row is logged under the tag (#showall)
                                        // and leaves Aidx at -1, as in refresh.
                                        Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showall)", ex, "");
                                    }



                                    if (this.gridSales.ActiveRow != null) GetData(this.gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);


                                    if (sorte)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn gridcoll in aggridLayout.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(gridcoll.Key, gridcoll.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, gridcoll.IsGroupByColumn);
                                        }

                                        if (Aidx > -1 && Aidx < gridSales.Rows.Count)
                                        {
                                            this.gridSales.Rows[Aidx].Activate();
                                            this.gridSales.Rows[Aidx].Selected = true;
                                        }
                                    }
                                    this.gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (Exception ex)
                                {
                                    LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                                }
                            break;


                            case "showown":
                                try
                                {
                                    // showown sets the filter to the current employee id. Later
                                    // refresh and showended reloads reuse that id until showall
                                    // sets the field back to 0.
                                    _This_ansvarlig_id = GlobalVar._CurrentMedarbejderId;
                                    int Aidx = -1;
                                    bool sorte = false;

                                    UltraGridLayout aggridLayout = new UltraGridLayout();
                                    if (this.gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        sorte = true;
                                        aggridLayout.CopyFrom(this.gridSales.DisplayLayout);
                                    }

                                    try
                                    {
                                        Aidx = gridSales.ActiveRow.Index;
                                    }
                                    catch (Exception ex)
                                    {
                                        string type = "TryCatch";
                                        DateTime erroracure = System.DateTime.Now;
                                        string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                        // A missing active row is logged under the tag (#showown),
                                        // and the reload still goes on.
                                        Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showown)", ex, "");
                                    }



                                    if (this.gridSales.ActiveRow != null) GetData(this.gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);



                                    if (sorte)
                                    {

                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn gridcoll in aggridLayout.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(gridcoll.Key, gridcoll.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, gridcoll.IsGroupByColumn);
                                        }

                                        if (Aidx > -1 && Aidx < gridSales.Rows.Count)
                                        {
                                            this.gridSales.Rows[Aidx].Activate();
                                            this.gridSales.Rows[Aidx].Selected = true;
                                        }
                                    }

                                    this.gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (Exception ex)
                                {
                                    LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                                }
                            break;


                            case "showended":
                                try
                                {
                                    // Each showended click flips _show_ended. The new value is
                                    // used for this reload and kept for later ones, so two clicks
                                    // return to the starting state.
                                    if (_show_ended)
                                    {
                                        _show_ended = false;
                                    }
                                    else if (!_show_ended)
                                    {
                                        _show_ended = true;
                                    }


                                    int Aidx = -1;
                                    bool sorte = false;

                                    UltraGridLayout aggridLayout = new UltraGridLayout();
                                    if (this.gridSales.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                                    {
                                        sorte = true;
                                        aggridLayout.CopyFrom(this.gridSales.DisplayLayout);
                                    }

                                    try
                                    {
                                        Aidx = gridSales.ActiveRow.Index;
                                    }
                                    catch (Exception ex)
                                    {
                                        string type = "TryCatch";
                                        DateTime erroracure = System.DateTime.Now;
                                        string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                                        // A missing active row is logged under the tag
                                        // (#showended), and Aidx stays -1.
                                        Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#showended)", ex, "");
                                    }


                                    if (this.gridSales.ActiveRow != null) GetData(this.gridSales.ActiveRow.Index, _This_ansvarlig_id, _show_ended);
                                    else GetData(0, _This_ansvarlig_id, _show_ended);


                                    if (sorte)
                                    {
                                        foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn gridcoll in aggridLayout.Bands[0].SortedColumns)
                                        {
                                            gridSales.DisplayLayout.Bands[0].SortedColumns.Add(gridcoll.Key, gridcoll.SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending, gridcoll.IsGroupByColumn);
                                        }

                                        if (Aidx > -1 && Aidx < gridSales.Rows.Count)
                                        {
                                            this.gridSales.Rows[Aidx].Activate();
                                            this.gridSales.Rows[Aidx].Selected = true;
                                        }
                                    }

                                    this.gridSales.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                                }
                                catch (Exception ex)
                                {
                                    LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                                }
                                break;

                            case "exitform":
                                 // Closing from here runs the form's normal close handling; no
                                 // unsaved-row check is made first.
                                 this.Close();
                            break;

                            case "localmenu":
                            // localmenu toggles Local_menu_splitter. Expanding it first closes any
                            // open desktop alert windows and then focuses ultraExplorerBarLeft.
                            // Collapsing it returns focus to gridSales.
                            if (Local_menu_splitter.Collapsed == true)
                            {
                                if (ultraDesktopAlert1.HasOpenWindows == true)
                                {
                                    ultraDesktopAlert1.CloseAll();
                                }

                                Local_menu_splitter.Collapsed = false;
                                this.ultraExplorerBarLeft.Focus();
                            }
                            else
                            {
                                Local_menu_splitter.Collapsed = true;
                                this.gridSales.Focus();
                            }
                            break;


                            case "reminder_show_or_not":

                                // The link handler is removed first and added back only when
                                // reminders were found or closed, so repeated clicks do not attach
                                // OnDesktopAlertLinkClicked several times.
                                this.ultraDesktopAlert1.DesktopAlertLinkClicked -= new Infragistics.Win.Misc.DesktopAlertLinkClickedHandler(this.OnDesktopAlertLinkClicked);

                                // Number_Of_Remindes decides the outcome at the end: 0 shows the
                                // no-reminders message, and any other value reattaches the link
                                // handler. An empty CRMActivitys table leaves it at 0.
                                int Number_Of_Remindes = 0;

                                // alder kun hvis der reelt er påmindelser i dsettet
                                if (_dsCRMActivitys.Tables["CRMActivitys"].Rows.Count > 0)
                                {
                                     // luk hvis alder er åbent og alerten er synlig
                                     if (ultraDesktopAlert1.HasOpenWindows == true)
                                     {

                                        // When alerts are already open, the click only closes
                                        // them. Raising the counter keeps the no-reminders message
                                        // away and reattaches the link handler.
                                        Number_Of_Remindes = Number_Of_Remindes + 1;

                                        ultraDesktopAlert1.CloseAll();

                                     }
                                     else
                                     {
                                         //vis hvis der findes noget
                                        foreach (var Datarow in _dsCRMActivitys.Tables["CRMActivitys"].Rows)
                                        {

                                            // An alert is shown for each row whose Followup is at
                                            // or before now, whose Afsluttet is not true and whose
                                            // MedarbejderId text equals the current employee id. A
                                            // DBNull Followup becomes "" and makes DateTime.Parse
                                            // throw, which the outer catch logs as (#FULL).
                                            if(DateTime.Parse(((DataRow) Datarow)["Followup"].ToString()) <= DateTime.Now && ((DataRow) Datarow)["Afsluttet"].ToString().ToLower() != "true" && ((DataRow) Datarow)["MedarbejderId"].ToString() == Landaro.Utilities.GlobalVar._CurrentMedarbejderId.ToString())
                                            {

                                                Number_Of_Remindes = Number_Of_Remindes + 1;

                                                Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo ai_messageInfo = new Infragistics.Win.Misc.UltraDesktopAlertShowWindowInfo(); //Create a new window

                                                // The cascade style and the appearance settings
                                                // below apply to the whole ultraDesktopAlert1
                                                // component and are set again for each due row. Only
                                                // ai_messageInfo differs from one alert to the next.
                                                this.ultraDesktopAlert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Cascaded;

                                                ai_messageInfo.Caption = ((DataRow)Datarow)["Firma"].ToString();
                                                ai_messageInfo.Text = ((DataRow)Datarow)["Tekst"].ToString();

                                                ai_messageInfo.FooterText = "Opfølgningsdato: " + DateTime.Parse(((DataRow)Datarow)["Followup"].ToString()).ToShortDateString();

                                                // Key holds the activity Id as text, which ties each
                                                // alert window to its activity row.
                                                ai_messageInfo.Key = ((DataRow)Datarow)["Id"].ToString();

                                                 // hvis settingfil er sat over 0 sx så vis i antal sekunder
                                                if(Landaro.Parameters.crm_settings.seconds_reminder_show > 0)
                                                {
                                                    // seconds_reminder_show is turned into milliseconds
                                                    // for AutoCloseDelay: 8 seconds gives 8000. At 0 or
                                                    // below, AutoClose and the delay keep their previous
                                                    // values.
                                                    int reminder_secs = Landaro.Parameters.crm_settings.seconds_reminder_show;

                                                    reminder_secs = Landaro.Parameters.crm_settings.seconds_reminder_show * 1000;

                                                    ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.True;
                                                    ultraDesktopAlert1.AutoCloseDelay = reminder_secs;
                                                }


                                                // The Office2007 style gets a gray grip area. Any
                                                // other resolved style gets an AliceBlue caption
                                                // area with 12 by 12 caption images.
                                                if (ultraDesktopAlert1.StyleResolved == Infragistics.Win.Misc.DesktopAlertStyle.Office2007)
                                                {
                                                    Infragistics.Win.Appearance gripAreaAppearance = new Infragistics.Win.Appearance();
                                                        gripAreaAppearance.BackColor = Color.Gray;
                                                        ultraDesktopAlert1.GripAreaAppearance = gripAreaAppearance;
                                                }
                                                else
                                                {
                                                    Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
                                                    appearance.BackColor = Color.AliceBlue;
                                                    ultraDesktopAlert1.CaptionAreaAppearance = appearance;
                                                    ultraDesktopAlert1.CaptionAreaImageSize = new Size(12, 12);
                                                }

                                                // Every alert window has a fixed size of 340 by 80
                                                // pixels, and that size is also used for the
                                                // position below.
                                                Size window_size = new Size(340, 80);

                                                ultraDesktopAlert1.FixedSize = window_size;

                                                    ai_messageInfo.ScreenPosition = Infragistics.Win.Misc.ScreenPosition.Manual;
                                                    // The window is placed near the main form's
                                                    // bottom-right corner. With MainForm.Right 1280 and
                                                    // Bottom 1000, its top-left is (1280-340-15,
                                                    // 1000-80-50) = (925, 870).
                                                    ai_messageInfo.ScreenLocation = new Point(GlobalVar.MainForm.Right - ultraDesktopAlert1.FixedSize.Width - 15  , GlobalVar.MainForm.Bottom - ultraDesktopAlert1.FixedSize.Height - 50);

                                                ultraDesktopAlert1.Show(ai_messageInfo);

                                            }
                                        }

                                    }
                                }

                                    //vis ingen påmindelsebesked
                                    if (Number_Of_Remindes == 0)
                                    {
                                        // This message is shown when nothing was due and no alert
                                        // was open, including when the activity table is empty.
                                        Landaro.Utilities.LandaroMessageBox.Show("Der findes ingen påmindelser!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // The link handler is added back only here, so it is
                                        // attached exactly when this click either showed alerts or
                                        // closed open ones.
                                        this.ultraDesktopAlert1.DesktopAlertLinkClicked += new Infragistics.Win.Misc.DesktopAlertLinkClickedHandler(this.OnDesktopAlertLinkClicked);
                                    }

                            break;

                        }
                    }
                }
                else
                {
                     if (e.Tool.Key.ToLower() == "exitform")
                     {
                         // Without a valid employee id, exitform is the only key that still acts,
                         // so the form can always be closed.
                         if (e.Tool.Key.ToLower() == "exitform") this.Close();
                     }
                     else
                     {
                         // Every other key shows this stop message, because no tool may run
                         // without a positive _CurrentMedarbejderId.
                         Landaro.Utilities.LandaroMessageBox.Show("Ingen funktioner kan udføres!", "www.crm-support.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                     }
                }
            }
            catch (Exception ex)
            {
                string type = "TryCatch";
                DateTime erroracure = System.DateTime.Now;
                string dtt = erroracure.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");


                // Errors from any case end up here under the tag (#FULL), apart from the reload
                // failures that the show and refresh cases report themselves.
                Landaro.Utilities.Log_files.Error_log_email(type, dtt, "CRMActivitys.cs ultraToolbarsManager1_ToolClick (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Returns the position of row within _bsCRMActivitys by scanning its items in order and
        /// comparing each DataRowView's underlying Row by reference. Items that are not DataRowView
        /// are skipped. The result is -1 when the row is not in the binding's current list, for
        /// example before Rows.Add. The scan grows linearly with the number of bound rows.
        /// </summary>
        private int ListIndexOfRow(DataRow row)
        {
            for (int i = 0; i < this._bsCRMActivitys.Count; i++)
            {
                DataRowView view = this._bsCRMActivitys[i] as DataRowView;
                if (view != null && view.Row == row) return i;
            }
            return -1;
        }
    }
}
