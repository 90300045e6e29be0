/*
 * Drives the CRM activity form's action list, follow-up alerts and closing check. Selecting an
 * activity in gridSales makes gridSales_AfterSelectChange reload that activity's actions into
 * gridHandlinger and its invoice rows into grid_invoice. create_action and modify_action open a
 * CRMActionNew dialog, write the result to the database, then rebuild the action binding the same
 * way. The fields _dtActions, _dsActions and _bsActions are shared: each reload builds a fresh
 * table, puts it in a new DataSet as "CRMActions" and binds it through a new BindingSource. A
 * timer pass raises desktop alerts for overdue follow-ups, and clicking an alert jumps back to the
 * matching gridSales row.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.UltraGauge.Resources;
using System.Windows;
using System;
using System.Drawing;

using Landaro.Utilities;
using Landaro.DAL;
using Size = System.Drawing.Size;
using CRMActionNew = Landaro.Shared_forms.CRMActionNew;


namespace Landaro.CRM
{
    public partial class CRMActivitys : Form
    {

        /// <summary>
        /// Grid's DoubleClickRow's
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridSales_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Only an active data row opens edit_function: ActiveRow may be null, Index -1 is not
            // a data row, and a double-click while the tab at index 1 is selected does nothing.
            if (gridSales.ActiveRow != null)
            {
                if (gridSales.ActiveRow.Index != -1)
                {
                    if (tcSales.SelectedTab.Index != 1)
                    {
                        edit_function();
                    }                
                }
            }
        }


        /// <summary>
        /// Mirrors tbGuageValue's text onto both gauges of tgSansynlighed: the marker of the linear
        /// gauge gets the parsed number and the digital gauge shows the raw text.
        /// </summary>
        private void tbGuageValue_TextChanged(object sender, EventArgs e)
        {
            // For text "75" the marker is set to 75 and the digital gauge shows "75"; for "abc" or
            // "" Convert.ToInt32 throws before either gauge changes, so the digital gauge keeps
            // its old text.
            try
            {
                LinearGauge tempGauge = new LinearGauge();

                // Gauges[0] must be a LinearGauge whose first scale's first marker is a
                // GaugeMarker, and Gauges[1] a SegmentedDigitalGauge; any other layout throws
                // InvalidCastException into the catch.
                tempGauge = (LinearGauge)tgSansynlighed.Gauges[0];
                ((GaugeMarker)tempGauge.Scales[0].Markers[0]).Value = Convert.ToInt32(tbGuageValue.Text);
                tgSansynlighed.Gauges[0] = tempGauge;

                SegmentedDigitalGauge tempDigitalGauge = new SegmentedDigitalGauge();

                tempDigitalGauge = (SegmentedDigitalGauge)tgSansynlighed.Gauges[1];
                tempDigitalGauge.Text = tbGuageValue.Text;
                tgSansynlighed.Gauges[1] = tempDigitalGauge;
            }
            catch (Exception ex)
            {
                // The log name is built from the current time with slashes and spaces turned into
                // underscores and colons removed, so a time part 13:45:10 becomes 134510.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#Sansynlighed)", ex, "");
            }
        }

        

        /// <summary>
        /// Raises one desktop alert per open, overdue activity of the current employee, then
        /// disables the timer so the scan runs once rather than on every tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // With no activity rows nothing is shown, but the timer is still disabled at the end.
            if (_dsCRMActivitys.Tables["CRMActivitys"].Rows.Count > 0)
            {
                // While any alert from an earlier pass is still open the method returns before
                // timer1.Enabled is cleared, so the timer keeps firing and the scan is retried
                // once every alert is closed.
                if (ultraDesktopAlert1.HasOpenWindows)
                    return;
                
                foreach (DataRow row in _dsCRMActivitys.Tables["CRMActivitys"].Rows)
                {
                    // Every row needs a Followup value DateTime.Parse can read, because it is
                    // parsed before the other checks. Afsluttet counts as done only when its text
                    // is "true" in any case; a DBNull gives "" and the row is treated as open.
                    if (DateTime.Parse(row["Followup"].ToString()) <= DateTime.Now && row["Afsluttet"].ToString().ToLower() != "true")
                    {
                        // Ids are compared as strings, so an activity with MedarbejderId 7 matches
                        // only when _CurrentMedarbejderId is 7.
                        if (row["MedarbejderId"].ToString() == GlobalVar._CurrentMedarbejderId.ToString())
                        {
                            // Removing the handler before adding it keeps a single subscription,
                            // even though this runs once for every alert shown.
                            ultraDesktopAlert1.DesktopAlertLinkClicked -= new DesktopAlertLinkClickedHandler(OnDesktopAlertLinkClicked);
                            ultraDesktopAlert1.DesktopAlertLinkClicked += new DesktopAlertLinkClickedHandler(OnDesktopAlertLinkClicked);

                            UltraDesktopAlertShowWindowInfo mywindow = new UltraDesktopAlertShowWindowInfo();

                            // Tiled display lets several overdue alerts from one pass appear side
                            // by side.
                            ultraDesktopAlert1.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.Tiled;

                            mywindow.Caption = row["Firma"].ToString();
                            mywindow.Text = row["Tekst"].ToString();
                            mywindow.FooterText = "Opfølgningsdato: " + DateTime.Parse(row["Followup"].ToString()).ToShortDateString();
                            // The activity Id travels as the window key; OnDesktopAlertLinkClicked
                            // compares it with each gridSales row's Id cell to find the activity
                            // again.
                            mywindow.Key = row["Id"].ToString();

                            // The appearance is set according to the alert's resolved style: plain
                            // alerts get a gray grip area, the other styles get a light caption
                            // area with 12x12 caption images.
                            if (ultraDesktopAlert1.StyleResolved == DesktopAlertStyle.Plain)
                            {
                                Infragistics.Win.Appearance appea_gripArea = new Infragistics.Win.Appearance();
                                appea_gripArea.BackColor = Color.Gray;
                                ultraDesktopAlert1.GripAreaAppearance = appea_gripArea;
                            }
                            else //Chiacgo style initialize and Office2007 style initialize
                            {
                                Infragistics.Win.Appearance appea_captionArea = new Infragistics.Win.Appearance();
                                appea_captionArea.BackColor = Color.AliceBlue;
                                ultraDesktopAlert1.CaptionAreaAppearance = appea_captionArea;
                                ultraDesktopAlert1.CaptionAreaImageSize = new Size(12, 12);
                            }
                            //Where to show the notification
                            ultraDesktopAlert1.Show(mywindow);
                        }
                    }
                }
            }
            // Reached after a full pass, including when the table is empty, so alerts appear once
            // per enabling of timer1.
            timer1.Enabled = false;
        }

      

       

        /// <summary>
        /// Clicking an alert's caption or text selects its activity in gridSales and closes the
        /// alert; clicking the footer leaves the alert open and pins it.
        /// </summary>
        private void OnDesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e)
        {
            switch (e.LinkType)
            {
                case DesktopAlertLinkType.Caption:
                case DesktopAlertLinkType.Text:
                    // The key is the activity Id set in timer1_Tick; an empty key skips the
                    // search, but the alert is still closed.
                    string findKey = e.WindowInfo.Key;
                    if (findKey != "")
                    {
                        // Selection and the active row are cleared first so that only the matching
                        // row ends up selected; if no row matches, the grid is left with nothing
                        // selected.
                        gridSales.Selected.Rows.Clear();
                        gridSales.ActiveRow = null;
                        foreach (UltraGridRow row in gridSales.Rows)
                        {

                            if (row.Cells["Id"].Value.ToString() == findKey)
                            {
                                row.Selected = true;
                                row.Activate();
                                // Brings the tab at index 1 forward, setting both SelectedTab and
                                // ActiveTab, unless it is already showing.
                                if (tcSales.SelectedTab.Index != 1)
                                {
                                    tcSales.SelectedTab = tcSales.Tabs[1];
                                    tcSales.ActiveTab = tcSales.Tabs[1];
                                }
                                // Stops at the first row whose Id matches, since Ids identify one
                                // activity each.
                                break;
                            }
                        }
                    }
                    // The alert's own link is not followed for caption or text clicks; navigation
                    // happens in the grid instead.
                    e.LinkClickedArgs.OpenLink = false;
                    e.CloseWindow = true;
                    break;
                // A footer click lets the link open and pins the window, so the alert stays on
                // screen until closed by hand.
                case DesktopAlertLinkType.Footer:
                    e.LinkClickedArgs.OpenLink = true;
                    e.CloseWindow = false;
                    e.WindowInfo.Pinned = true;
                    break;
            }
        }


        /// <summary>
        /// Adds a new action to the selected activity through a CRMActionNew dialog, inserts it,
        /// reloads gridHandlinger and, if asked, moves the activity's next follow-up; da is used
        /// for the reload and the action-type lookup.
        /// </summary>
        private void create_action(SqlDataAdapter da)
        {
            if (gridSales.ActiveRow != null)
            {
                // tbSID must hold the activity id as an integer; it is parsed with Int32.Parse
                // both for the dialog and for the new row.
                if (tbSID.Text != "")
                {
                    String kontonummer = "";
                    Int32 CrmContactsId = 0;
                    bool kunde = false;
                    bool leverandoer = false;

                    // The dialog works on a copy of _dtMedarbejder and starts from the form's
                    // current start time and next-contact date, with the follow-up checkbox
                    // cleared.
                    CRMActionNew hent = new CRMActionNew(Int32.Parse(tbSID.Text), GlobalVar._CurrentMedarbejderId);
                    hent._dtMedarbejder = _dtMedarbejder.Copy();
                    hent.Text = "Handling [" + gridSales.ActiveRow.Cells["Firma"].Value.ToString() + "]";
                    hent.StartPosition = FormStartPosition.CenterParent;

                    
                    hent.cbSetNextFollowup.Checked = false;
                    hent.tbTimeStart.DateTime = tbTimeStart.DateTime;
                    hent.tbNextkontakt.DateTime = tbNextkontakt.DateTime;

                    DialogResult dr;

                    // The contact is classified only when the activity has a DebitorNr and a
                    // CrmContactsId above 0; otherwise CrmContactsId stays 0, kontonummer stays ""
                    // and the type becomes "E".
                    if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                    {
                        CrmContactsId = 0;
                        // A DBNull cell turns into "", TryParse fails and CrmContactsId stays 0,
                        // which skips the lookup.
                        if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                            Int32.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out CrmContactsId);

                        if (CrmContactsId > 0)
                        {
                            kontonummer = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();

                            if (kontonummer != "")
                            {
                                kunde = false;
                                using (var myConn = new db_conn(this.Name))
                                {
                                    DataTable myDt = new DataTable();
                                    myDt = db_CRM_func.get_CRM_kartotek(CrmContactsId, myConn.da);

                                    // kunde is set only when the lookup returns exactly one row
                                    // with a DebtorNo; failing that, leverandoer is set when the
                                    // first row has a CreditorNo.
                                    if (myDt.Rows.Count == 1)
                                        if (myDt.Rows[0]["DebtorNo"].ToString() != "")
                                            kunde = true;
                                    if (!kunde && myDt.Rows.Count > 0)
                                        if (myDt.Rows[0]["CreditorNo"].ToString() != "")
                                        {
                                            leverandoer = true;
                                            kunde = false;
                                        }
                                }
                            }
                        }
                    }

                    hent._CrmContactsId = CrmContactsId;
                    // Example: DebitorNr "1001" and CrmContactsId 42, with a lookup row whose
                    // DebtorNo is empty and CreditorNo is "500", give kunde false, leverandoer
                    // true and type "K"; a filled DebtorNo gives "D"; neither gives "E".
                    hent._CrmContactType = kunde ? "D" : leverandoer ? "K" : "E";
                    hent._CrmDebitorNo = kontonummer;

                    // ShowDialog blocks until the dialog closes; only DialogResult.OK writes
                    // anything.
                    dr = hent.ShowDialog();
                    if (dr == DialogResult.OK)
                    {

                        // Tilføj
                        DataRow thisRow = _dsActions.Tables["CRMActions"].NewRow();
                        // The new row is built from the dialog's fields for the current company,
                        // employee and the activity in tbSID; Modified and ModifiedById stay null
                        // because the action has not been edited yet.
                        thisRow["Company"] = GlobalVar.ActiveId;
                        thisRow["MedarbejderId"] = GlobalVar._CurrentMedarbejderId;
                        thisRow["CRMActivitysId"] = Int32.Parse(tbSID.Text);
                        thisRow["CRMActionTypeId"] = hent.cbActionType.Value;
                        thisRow["Text"] = hent.tbTekst.Text;
                        thisRow["Notat"] = hent.tbBeskrivelse.Text;
                        thisRow["Created"] = hent.tbCreatedDate.Value;
                        thisRow["Modified"] = System.DBNull.Value;
                        thisRow["ModifiedById"] = System.DBNull.Value;
                        thisRow["addresse_id"] = hent._adresse_id;
                        _dsActions.Tables["CRMActions"].Rows.Add(thisRow);
                        // AcceptChanges marks the added row unchanged before the insert; DoInsert
                        // is then pointed at the row explicitly, by position, in _dtActions.
                        _dsActions.Tables["CRMActions"].AcceptChanges();
                        // Rows.Count - 1 is the row just added, which holds only when _dtActions
                        // is the very table stored as "CRMActions" in _dsActions, as every reload
                        // in this class sets it up.
                        int result = ToolLib.DbFunctionsAll.DoInsert(_dtActions, _dtActions.Rows.Count - 1, 1, true);
                        if (result > 0)
                        {
                            // After a successful insert the grid is unbound and the actions are
                            // fetched again for the activity's Id, so gridHandlinger shows the
                            // stored rows.
                            gridHandlinger.DataBindings.Clear();
                            gridHandlinger.DataSource = null;

                            _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(Int32.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), da);

                            gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                            // A new DataSet is needed because the old one already holds a table
                            // named "CRMActions" and a DataSet rejects a second table with the
                            // same name; the BindingSource's DataMember must match that name.
                            _dsActions = new DataSet();
                            _bsActions = new BindingSource();

                            _dsActions.Tables.Add(_dtActions);

                            _dtActions.AcceptChanges();
                            _bsActions.DataSource = _dsActions;
                            _bsActions.DataMember = "CRMActions";

                            gridHandlinger.SetDataBinding(_bsActions, "");

                            // When the dialog asked for a document, a message is shown only if the
                            // chosen action type is found as exactly one row.
                            if (hent.cbDocYesNo.Checked)
                            {
                                DataTable dtTemp = Landaro.DAL.db_CRM_func.get_CRM_action_types(Int32.Parse(hent.cbActionType.Value.ToString()), da);
                                if (dtTemp.Rows.Count == 1)
                                {
                                    System.Windows.Forms.MessageBox.Show("Så er vi klar til at oprette dokumentet!");
                                }
                            }

                            // After adding, no action is treated as selected for editing, while
                            // delete becomes available because the activity now has at least one
                            // action.
                            buActionEdit.Enabled = false;
                            buActionDelete.Enabled = true;

                            //Sæt opfølgningsdato

                            if (hent.cbSetNextFollowup.Checked)
                            {
                                // The new follow-up is the dialog's next-contact date at the
                                // dialog's start time, copied into both form fields.
                                if (!tbTimeStart.ReadOnly)
                                {
                                    // Example: next contact on some day at 00:00 and start time
                                    // 09:30 give that day at 09:30 in both tbTimeStart and
                                    // tbNextkontakt.
                                    TimeSpan NyTid = hent.tbTimeStart.DateTime.TimeOfDay;
                                    DateTime NyDato = hent.tbNextkontakt.DateTime.Date;

                                    DateTime NyDatoTid = NyDato.Add(NyTid);

                                    tbTimeStart.DateTime = NyDatoTid;
                                    tbNextkontakt.DateTime = NyDatoTid;
                                }
                                else if (tbTimeStart.ReadOnly)
                                {
                                    TimeSpan NyTid = hent.tbTimeStart.DateTime.TimeOfDay;
                                    DateTime NyDato = hent.tbNextkontakt.DateTime.Date;

                                    DateTime NyDatoTid = NyDato.Add(NyTid);

                                    tbTimeStart.DateTime = NyDatoTid;
                                    tbNextkontakt.DateTime = NyDatoTid;

                                    // When the date fields are read-only they are not saved by the
                                    // user, so the current activity row is saved at once through
                                    // _bsCRMActivitys with "Id" as key.
                                    DataRow thisNewRow = ((DataRowView)_bsCRMActivitys.Current).Row;
                                    int index = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(thisNewRow);
                                    int ipos = _bsCRMActivitys.Position;
                                    int Update_Result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys", 1, true, "Id");
                                }

                            }
                        }
                    }
                    else
                    {
                    }
                    // A form shown with ShowDialog is hidden, not disposed, when it closes, so it
                    // is disposed here after its values have been read.
                    hent.Dispose();
                }
            }
        }


        /// <summary>
        /// Edits the action selected in gridHandlinger through a CRMActionNew dialog opened with
        /// the action's id, updates it, reloads the grid and puts the selection back.
        /// </summary>
        private void modify_action(SqlDataAdapter da)
        {
            if (gridSales.ActiveRow != null)
            {
                if (tbSID.Text != "")
                {
                    // An action must be active in gridHandlinger with an Id above 0; a DBNull Id
                    // leaves SelectedCRMActionsId at 0 and nothing opens.
                    if (gridHandlinger.ActiveRow != null)
                    {
                        Int32 SelectedCRMActionsId = 0;
                        if (gridHandlinger.ActiveRow.Cells["Id"].Value != null)
                            Int32.TryParse(gridHandlinger.ActiveRow.Cells["Id"].Value.ToString(), out SelectedCRMActionsId);

                        if (SelectedCRMActionsId > 0)
                        {
                            String kontonummer = "";
                            Int32 CrmContactsId = 0;
                            bool kunde = false;
                            bool leverandoer = false;

                            
                            // The extra action id makes the dialog work on that action; its
                            // _dtActions table is what gets updated below.
                            CRMActionNew hent = new CRMActionNew(Int32.Parse(tbSID.Text), GlobalVar._CurrentMedarbejderId, SelectedCRMActionsId);
                            hent._dtMedarbejder = _dtMedarbejder.Copy();
                            hent.Text = "Handling [" + gridSales.ActiveRow.Cells["Firma"].Value.ToString() + "]";
                            hent.StartPosition = FormStartPosition.CenterParent;
                            
                            hent.cbSetNextFollowup.Checked = false;
                            hent.tbTimeStart.DateTime = tbTimeStart.DateTime;
                            hent.tbNextkontakt.DateTime = tbNextkontakt.DateTime;

                            DialogResult dr;

                            // Same classification as in create_action: "D" when the one lookup row
                            // has a DebtorNo, "K" when the first row has a CreditorNo, otherwise
                            // "E".
                            if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "")
                            {
                                CrmContactsId = 0;
                                if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null)
                                    Int32.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out CrmContactsId);

                                if (CrmContactsId > 0)
                                {
                                    kontonummer = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();

                                    if (kontonummer != "")
                                    {
                                        kunde = false;
                                        using (var myConn = new db_conn(this.Name))
                                        {
                                            DataTable myDt = new DataTable();
                                            myDt = db_CRM_func.get_CRM_kartotek(CrmContactsId, myConn.da);

                                            if (myDt.Rows.Count == 1)
                                                if (myDt.Rows[0]["DebtorNo"].ToString() != "")
                                                    kunde = true;
                                            if (!kunde && myDt.Rows.Count > 0)
                                                if (myDt.Rows[0]["CreditorNo"].ToString() != "")
                                                {
                                                    leverandoer = true;
                                                    kunde = false;
                                                }
                                        }
                                    }
                                }
                            }

                            hent._CrmContactsId = CrmContactsId;
                            hent._CrmContactType = kunde ? "D" : leverandoer ? "K" : "E";
                            hent._CrmDebitorNo = kontonummer;


                            dr = hent.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                // The update runs only when the dialog's _dtActions holds exactly
                                // one row; otherwise result stays 0 and the grid is neither
                                // reloaded nor reselected.
                                int result = 0;

                                //Redigere
                                if (hent._dtActions.Rows.Count == 1)
                                {  
                                    hent._dtActions.Rows[0]["CRMActionTypeId"] = hent.cbActionType.Value;
                                    hent._dtActions.Rows[0]["Text"] = hent.tbTekst.Text;
                                    hent._dtActions.Rows[0]["Notat"] = hent.tbBeskrivelse.Text;
                                    // Modified and ModifiedById come from the dialog's own fields,
                                    // and AcceptChanges marks the row unchanged before DoUpdate
                                    // writes row 0 keyed on "id".
                                    hent._dtActions.Rows[0]["Modified"] = hent.tbModifiedDate.Value;
                                    hent._dtActions.Rows[0]["ModifiedById"] = hent.cbModifiedBy.Value;
                                    hent._dtActions.Rows[0]["addresse_id"] = hent._adresse_id;     
                                    hent._dtActions.AcceptChanges();
                                    result = ToolLib.DbFunctionsAll.DoUpdate(hent._dtActions, 0, 1, true, "id");//Redigere
                                }

                                if (result > 0)
                                {
                                    // The active row's position is remembered before the grid is
                                    // rebuilt, because rebinding drops the selection.
                                    int indexpos = -1;
                                    if (gridHandlinger.ActiveRow != null)
                                        indexpos = gridHandlinger.ActiveRow.Index;
                                    gridHandlinger.DataBindings.Clear();
                                    gridHandlinger.DataSource = null;

                                    _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(Int32.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), da);

                                    gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value.ToString();

                                    _dsActions = new DataSet();
                                    _bsActions = new BindingSource();

                                    _dsActions.Tables.Add(_dtActions);

                                    _dtActions.AcceptChanges();
                                    _bsActions.DataSource = _dsActions;
                                    _bsActions.DataMember = "CRMActions";

                                    gridHandlinger.SetDataBinding(_bsActions, "");

                                    if (hent.cbDocYesNo.Checked)
                                    {
                                        DataTable dtTemp = Landaro.DAL.db_CRM_func.get_CRM_action_types(Int32.Parse(hent.cbActionType.Value.ToString()), da);
                                        if (dtTemp.Rows.Count == 1)
                                        {
                                            System.Windows.Forms.MessageBox.Show("Så er vi klar til at oprette dokumentet!");
                                        }
                                    }


                                    // Unlike after an insert, edit stays enabled because the
                                    // edited action is reselected below.
                                    buActionEdit.Enabled = true;
                                    buActionDelete.Enabled = true;

                                    // Sæt opfølgningsdato

                                    if (hent.cbSetNextFollowup.Checked)
                                    {
                                        // Same follow-up handling as in create_action: date from
                                        // the dialog's next contact, time from its start time,
                                        // saved at once only when the date fields are read-only.
                                        if (!tbTimeStart.ReadOnly)
                                        {
                                            TimeSpan NyTid = hent.tbTimeStart.DateTime.TimeOfDay;
                                            DateTime NyDato = hent.tbNextkontakt.DateTime.Date;

                                            DateTime NyDatoTid = NyDato.Add(NyTid);

                                            tbTimeStart.DateTime = NyDatoTid;
                                            tbNextkontakt.DateTime = NyDatoTid;
                                        }
                                        else if (tbTimeStart.ReadOnly)
                                        {
                                            TimeSpan NyTid = hent.tbTimeStart.DateTime.TimeOfDay;
                                            DateTime NyDato = hent.tbNextkontakt.DateTime.Date;

                                            DateTime NyDatoTid = NyDato.Add(NyTid);

                                            tbTimeStart.DateTime = NyDatoTid;
                                            tbNextkontakt.DateTime = NyDatoTid;

                                            DataRow thisNewRow = ((DataRowView)_bsCRMActivitys.Current).Row;
                                            int index = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(thisNewRow);
                                            int ipos = _bsCRMActivitys.Position;
                                            int Update_Result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys", 1, true, "Id");
                                        }
                                    }

                                    // Reactivates and reselects the row at the old position; with
                                    // index 2 before the reload, the third row of the reloaded
                                    // list becomes active.
                                    if (indexpos >= 0)
                                    {
                                        gridHandlinger.Rows[indexpos].Activate();
                                        gridHandlinger.Rows[indexpos].Selected = true;
                                    }

                                }
                            }

                            // Disposed after its values have been read, as with the create dialog.
                            hent.Dispose();
                        }
                    }
                }
            }
        }

       

        /// <summary>
        /// Handles the left explorer bar: a connection is opened for the click and disposed when
        /// the click has been handled, and with no current employee (id 0 or less) only an error
        /// message is shown.
        /// </summary>
        void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            using (var myConn = new db_conn(this.Name))
            {
                if (GlobalVar._CurrentMedarbejderId > 0)
                {

                    // Both splitters collapse on every click by a valid employee, whichever item
                    // was clicked.
                    ultraSplitter1.Collapsed = true;
                    ultraSplitter2.Collapsed = true;

                    // "ThisAcvityDo" adds an action through create_action using the connection's
                    // adapter, "Punkt2" only shows a notice, and other keys do nothing more.
                    switch (e.Item.Key)
                    {
                        case "ThisAcvityDo":
                            create_action(myConn.da);
                            break;
                        case "Punkt2":
                            MessageBox.Show("Mangler licens til dette menupunkt", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                }
                else
                {
                    MessageBox.Show("Ingen funktioner kan udføres!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Leaving the explorer bar collapses both splitters, as a click on one of its items does.
        /// </summary>
        void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
            ultraSplitter1.Collapsed = true;
            ultraSplitter2.Collapsed = true;
        }

        /// <summary>
        /// Asks before closing only while reminder alerts are open; with none open e.Cancel is left
        /// untouched and the form closes.
        /// </summary>
        private void CRMActivitys_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (ultraDesktopAlert1.HasOpenWindows)
            {
                if (MessageBox.Show("Du har påmindelser åbne!\n\nVil du lukke alligevel?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    ultraDesktopAlert1.CloseAll();
                    // Yes closes every open alert and lets the form close; No cancels the close
                    // and keeps the alerts.
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the action list, invoice grid and button states for the newly active gridSales
        /// row, using one connection for all lookups.
        /// </summary>
        private void gridSales_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            using (var myConn = new db_conn(this.Name))
            {
                try
                {
                    // A row with an empty Id takes the reset path below; an Id that is not an
                    // integer makes Int32.Parse throw into the catch, which resets as well.
                    if ((gridSales.ActiveRow != null) && (gridSales.ActiveRow.Cells["Id"].Value.ToString() != ""))
                    {
                        gridHandlinger.DataBindings.Clear();
                        gridHandlinger.DataSource = null;

                        // The fetched table is later added to _dsActions under the name
                        // "CRMActions", which the BindingSource's DataMember and create_action
                        // rely on.
                        _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(Int32.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), myConn.da);

                        gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value.ToString();


                        _dsActions = new DataSet();
                        _bsActions = new BindingSource();

                        _dsActions.Tables.Add(_dtActions);

                        _dtActions.AcceptChanges();
                        _bsActions.DataSource = _dsActions;
                        _bsActions.DataMember = "CRMActions";

                        gridHandlinger.SetDataBinding(_bsActions, "");

                        // Add is enabled for a selected activity, and edit stays off until an
                        // action is chosen.
                        buActionAdd.Enabled = true;
                        buActionEdit.Enabled = false;



                        // Invoicing is offered only when the activity has a DebitorNr.
                        String Kontonummer = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        if (Kontonummer != "")
                            bu_create_invoice.Enabled = true;
                        else
                            bu_create_invoice.Enabled = false;

                        // Delete is enabled only when the activity has at least one action.
                        if (gridHandlinger.Rows.Count > 0)
                        {
                            buActionDelete.Enabled = true;
                        }
                        else
                        {
                            buActionDelete.Enabled = false;
                        }

                        // TryParse leaves 0 for an empty or DBNull cell, which keeps the invoice
                        // lookup below from running.
                        int crmactivity_id = 0;
                        Int32.TryParse(gridSales.ActiveRow.Cells["Id"].Value.ToString(), out crmactivity_id);

                        int crmcontact_id = 0;
                        Int32.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out crmcontact_id);


                        // The invoice grid starts from an empty FAKHVD_TMP table and is filled
                        // from the lookup only when both the contact id and the activity id are
                        // above 0.
                        DataTable grid_edit_empty = Landaro.DAL.db_get_empty_tables_func.get_empty_table(myConn.da, "FAKHVD_TMP");
                        if (crmcontact_id > 0 && crmactivity_id >0)
                            grid_edit_empty = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_debitor_no_less_or_eqal(Kontonummer, 1,crmcontact_id, crmactivity_id, myConn.da);
                        grid_invoice.DataSource = grid_edit_empty;
                    }
                    else
                    {
                        // With no usable row, the actions are loaded for id 0, the header is left
                        // without a company name and the action buttons are switched off.
                        gridHandlinger.DataBindings.Clear();
                        gridHandlinger.DataSource = null;

                        _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(0, myConn.da);

                        gbHandlinger.Text = "Handlinger på denne aktivitet " ;


                        _dsActions = new DataSet();
                        _bsActions = new BindingSource();

                        _dsActions.Tables.Add(_dtActions);

                        _dtActions.AcceptChanges();
                        _bsActions.DataSource = _dsActions;
                        _bsActions.DataMember = "CRMActions";

                        gridHandlinger.SetDataBinding(_bsActions, "");

                        DataTable grid_edit_empty = Landaro.DAL.db_get_empty_tables_func.get_empty_table(myConn.da, "FAKHVD_TMP");
                        grid_invoice.DataSource = grid_edit_empty;

                        buActionAdd.Enabled = false;
                        buActionEdit.Enabled = false;
                        buActionDelete.Enabled = false;
                    }
                }
                catch
                {
                    // Any exception in the code above lands here and resets the form the same way
                    // as the no-row case, with the invoice button also switched off.
                    gridHandlinger.DataBindings.Clear();
                    gridHandlinger.DataSource = null;

                    _dtActions = Landaro.DAL.db_CRM_func.get_CRM_actions(0, myConn.da);

                    gbHandlinger.Text = "Handlinger på denne aktivitet ";


                    _dsActions = new DataSet();
                    _bsActions = new BindingSource();

                    _dsActions.Tables.Add(_dtActions);

                    _dtActions.AcceptChanges();
                    _bsActions.DataSource = _dsActions;
                    _bsActions.DataMember = "CRMActions";

                    gridHandlinger.SetDataBinding(_bsActions, "");

                    DataTable grid_edit_empty = Landaro.DAL.db_get_empty_tables_func.get_empty_table(myConn.da, "FAKHVD_TMP");
                    grid_invoice.DataSource = grid_edit_empty;



                    buActionAdd.Enabled = false;
                    buActionEdit.Enabled = false;
                    buActionDelete.Enabled = false;

                    bu_create_invoice.Enabled = false;

                }
            }
        }

      

    }
}
