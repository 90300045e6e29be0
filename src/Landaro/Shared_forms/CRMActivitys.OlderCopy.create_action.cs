/*
 * Handles row double-clicks, the probability gauges, follow-up reminder pop-ups, the creation and
 * editing of actions on an activity, the left menu and form closing for the CRM activity form. A
 * timer scans the loaded activities and raises a desktop alert for each overdue, unfinished
 * follow-up that belongs to the current employee. Clicking an alert finds the matching grid row
 * and opens it for editing. Creating or editing an action opens a CRMActionNew dialog primed with
 * the contact's debtor/creditor type, writes the result to the database, and reloads the actions
 * grid from the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class CRMActivitys : Form
    {
        /// <summary>
        /// Opens the active row for editing unless the tab at index 1 is already showing; Index -1
        /// guards against non-data rows such as a new-row template.
        /// </summary>
        private void gridSales_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            if (gridSales.ActiveRow != null && gridSales.ActiveRow.Index != -1) {
                if (tcSales.SelectedTab.Index != 1) {
                    edit_function();
                }
            }
        }

        /// <summary>
        /// Mirrors the text box value on the form's two gauges: the marker of the linear gauge
        /// (index 0) and the text of the segmented digital gauge (index 1).
        /// </summary>
        private void tbGuageValue_TextChanged(object sender, EventArgs e) {
            // ---(#Sansynlighed)------------------------------------------
            try {
                var myLinearGauge = new Infragistics.UltraGauge.Resources.LinearGauge();
                myLinearGauge = tgSansynlighed.Gauges[0] as Infragistics.UltraGauge.Resources.LinearGauge;
                // Convert.ToInt32 throws on empty or non-numeric text, so the catch below logs it
                // and the digital gauge is not updated either. If either gauge slot holds another
                // gauge type, the "as" cast yields null and the resulting exception is logged the
                // same way.
                myLinearGauge.Scales[0].Markers[0].Value = Convert.ToInt32(tbGuageValue.Text);
                tgSansynlighed.Gauges[0] = myLinearGauge;

                var mySegmentedDigitalGauge = new Infragistics.UltraGauge.Resources.SegmentedDigitalGauge();
                mySegmentedDigitalGauge = tgSansynlighed.Gauges[1] as Infragistics.UltraGauge.Resources.SegmentedDigitalGauge;
                mySegmentedDigitalGauge.Text = tbGuageValue.Text;
                tgSansynlighed.Gauges[1] = mySegmentedDigitalGauge;
            } catch (Exception err) {
                // The second argument is the current time as text with slashes removed, spaces
                // turned into underscores and colons dropped, so it can be used in a file or
                // subject name; its exact form depends on the machine's culture.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs tbGuageValue_TextChanged (#Sansynlighed)", err);
            }
        }

        /// <summary>
        /// Raises reminder alerts from the loaded activity rows. When alerts are already open it
        /// returns before the last line, so the timer stays enabled and tries again on the next
        /// tick. Otherwise it disables itself after one scan.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // Detaching first means the handler is attached at most once below, however many ticks
            // run.
            ultraDesktopAlert1.DesktopAlertLinkClicked -= OnDesktopAlertLinkClicked;
            // ---(#RemindMe)------------------------------------------
            if (_dsCRMActivitys.Tables["CRMActivitys"].Rows.Count > 0) {
                if (ultraDesktopAlert1.HasOpenWindows) { return; }
                foreach (DataRow dr in _dsCRMActivitys.Tables["CRMActivitys"].Rows) {
                    // A row qualifies when its follow-up time has passed, Afsluttet is not true
                    // (ToLower also matches a boolean's "True"), and it belongs to the logged-in
                    // employee. Every qualifying row gets its own alert window, tiled.
                    if (DateTime.Parse(dr["Followup"].ToString()) <= DateTime.Now &&
                        dr["Afsluttet"].ToString().ToLower() != "true" && dr["MedarbejderId"].ToString() == GlobalVar._CurrentMedarbejderId.ToString()) {

                        UltraDesktopAlertShowWindowInfo dw = new UltraDesktopAlertShowWindowInfo();
                        ultraDesktopAlert1.MultipleWindowDisplayStyle = MultipleWindowDisplayStyle.Tiled;
                        dw.Caption = dr["Firma"].ToString();
                        dw.Text = dr["Tekst"].ToString();
                        dw.FooterText = "Opfølgningsdato: " + (DateTime.Parse(dr["Followup"].ToString()).ToShortDateString());
                        // The activity Id travels in the alert key; OnDesktopAlertLinkClicked uses
                        // it to find the grid row again.
                        dw.Key = dr["Id"].ToString();

                        // The setting is in seconds but AutoCloseDelay is in milliseconds, so 8
                        // becomes 8000. At zero or below, the auto-close settings are left as they
                        // were.
                        if (crm_settings.seconds_reminder_show > 0) {
                            var timerSec = crm_settings.seconds_reminder_show;
                            timerSec = (crm_settings.seconds_reminder_show * 1000);
                            ultraDesktopAlert1.AutoClose = Infragistics.Win.DefaultableBoolean.True;
                            ultraDesktopAlert1.AutoCloseDelay = timerSec;
                        }

                        if (ultraDesktopAlert1.StyleResolved == DesktopAlertStyle.Office2013) {
                            Infragistics.Win.Appearance officePopupAppearance = new Infragistics.Win.Appearance();
                            officePopupAppearance.BackColor = Color.Gray;
                            ultraDesktopAlert1.GripAreaAppearance = officePopupAppearance;
                        } else {
                            Infragistics.Win.Appearance appearanceAlert = new Infragistics.Win.Appearance();
                            appearanceAlert.BackColor = Color.AliceBlue;
                            ultraDesktopAlert1.CaptionAreaAppearance = appearanceAlert;
                            ultraDesktopAlert1.CaptionAreaImageSize = new Size(12, 12);
                        }

                        Size fixed_size = new Size(340, 80);
                        ultraDesktopAlert1.FixedSize = fixed_size;

                        dw.ScreenPosition = ScreenPosition.AboveTaskbar;
                        // Places the alert near the main form's lower right corner, for example a
                        // Right of 1920 and a Bottom of 1040 give X = 1920 - 340 - 15 = 1565 and Y
                        // = 1040 - 80 - 50 = 910.
                        dw.ScreenLocation = new Point(GlobalVar.MainForm.Right - ultraDesktopAlert1.FixedSize.Width - 15, GlobalVar.MainForm.Bottom - ultraDesktopAlert1.FixedSize.Height - 50);

                        ultraDesktopAlert1.Show(dw);
                    }
                }

                // The click handler is attached only while at least one alert is showing.
                if (ultraDesktopAlert1.HasOpenWindows) {
                    ultraDesktopAlert1.DesktopAlertLinkClicked += OnDesktopAlertLinkClicked;
                }
            }

            timer1.Enabled = false;
        }

        /// <summary>
        /// Reacts to clicks in a reminder alert. The handler detaches itself for the duration and
        /// reattaches at the end, so the edit_function call cannot run again from the same event.
        /// </summary>
        private void OnDesktopAlertLinkClicked(object sender, DesktopAlertLinkClickedEventArgs e) {
            var newone = true;
            ultraDesktopAlert1.DesktopAlertLinkClicked -= OnDesktopAlertLinkClicked;
            // An editable name box on a tab at index 1 or higher means an activity is already
            // being edited. The alert is then pinned and kept open, and no row is switched.
            if (tcSales.SelectedTab.Index >= 1 && !tbNavn.ReadOnly) {
                newone = false;

                LandaroMessageBox.Show("Du må kun rette en aktivitet af gangen, gem eller fortryd igangværende rettelse!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.LinkClickedArgs.OpenLink = true;
                e.CloseWindow = false;
                e.WindowInfo.Pinned = true;
            }

            if (newone) {
                switch (e.LinkType) {
                    case DesktopAlertLinkType.ClickFooter:
                    case DesktopAlertLinkType.ClickBody: {
                        var actid = e.WindowInfo.Key;
                        // An empty key means the alert has no activity to open, so only the window
                        // is closed.
                        if (actid != "") {
                            // Clearing the selection and active row first ensures that, if no row
                            // matches the key, ActiveRow stays null and edit_function is skipped
                            // below.
                            gridSales.Selected.Rows.Clear();
                            gridSales.ActiveRow = null;
                            foreach (UltraGridRow row in gridSales.Rows) {
                                // Matches by comparing the Id cell as text against the key, which
                                // was also stored as text. The loop stops at the first match.
                                if (row.Cells["Id"].Value.ToString() == actid) {
                                    row.Selected = true;
                                    row.Activate();

                                    if (tcSales.SelectedTab.Index != 1) {
                                        tcSales.SelectedTab = tcSales.Tabs[1];
                                        tcSales.ActiveTab = tcSales.Tabs[1];
                                    }

                                    break;
                                }
                            }
                            if (gridSales.ActiveRow != null) {
                                edit_function();
                            }
                        }
                        // Body and footer clicks are handled here, so the link is not opened and
                        // the alert closes.
                        e.LinkClickedArgs.OpenLink = false;
                        e.CloseWindow = true;
                    }
                        break;
                    // Real links are opened, and the alert stays pinned so the reminder is not
                    // lost.
                    case DesktopAlertLinkType.LaunchURL: {
                        e.LinkClickedArgs.OpenLink = true;
                        e.CloseWindow = false;
                        e.WindowInfo.Pinned = true;
                    }
                        break;
                }
            }
            ultraDesktopAlert1.DesktopAlertLinkClicked += OnDesktopAlertLinkClicked;
        }
        /// <summary>
        /// Adds a new action to the activity in tbSID. It needs an active sales row and a non-empty
        /// tbSID, which must parse as an int. The adapter passed in is used to reload the actions
        /// and look up action types.
        /// </summary>
        private void create_action(SqlDataAdapter da) {
            if (gridSales.ActiveRow != null && tbSID.Text != "") {
                string deb_no = "";
                var debitkontaktid = 0;
                var debicontact = false;
                var creicontact = false;
                CRMActionNew f = new CRMActionNew(int.Parse(tbSID.Text), GlobalVar._CurrentMedarbejderId);
                // The dialog receives a copy of the employee table, so changes it makes do not
                // reach this form's table.
                f._dtMedarbejder = _dtMedarbejder.Copy();
                f.Text = "Handling [" + gridSales.ActiveRow.Cells["Firma"].Value + "]";
                f.StartPosition = FormStartPosition.CenterParent;
                f.cbSetNextFollowup.Checked = false;
                // The dialog starts with this form's start and next-contact times; the follow-up
                // box starts unchecked, so nothing here changes unless the user ticks it.
                f.tbTimeStart.DateTime = tbTimeStart.DateTime;
                f.tbNextkontakt.DateTime = tbNextkontakt.DateTime;
                // Contact classification runs only for rows with a DebitorNr and a CrmContactsId
                // that parses to a positive number. TryParse leaves 0 on failure, so the contact
                // then stays type E and deb_no stays empty.
                if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") {
                    debitkontaktid = 0;
                    if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) {
                        int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out debitkontaktid);
                    }

                    if (debitkontaktid > 0) {
                        deb_no = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        if (deb_no != "") {
                            debicontact = false;
                            using (db_conn conn = new db_conn(Name)) {
                                DataTable dtdno = new DataTable();
                                // Looks up the contact card on a separate connection that is
                                // disposed when the using block ends.
                                dtdno = db_CRM_func.get_CRM_kartotek(debitkontaktid, conn.da);
                                // The contact counts as a debtor only if exactly one card row
                                // exists and it carries a DebtorNo.
                                if (dtdno.Rows.Count == 1 && dtdno.Rows[0]["DebtorNo"].ToString() != "") {
                                    debicontact = true;
                                }
                                // This reads Rows[0] only when the lookup returned at least one
                                // row. It is reached whenever the debtor check above did
                                // not succeed.
                                if ((!debicontact) && dtdno.Rows.Count > 0 && dtdno.Rows[0]["CreditorNo"].ToString() != "") {
                                    creicontact = true;
                                    debicontact = false;
                                }
                            }
                        }
                    }
                }
                // Example: DebitorNr "1042", CrmContactsId "17", and one card row with an empty
                // DebtorNo and a CreditorNo give id 17, type "K" and deb_no "1042".
                f._CrmContactsId = debitkontaktid;

                //DebitorType: E = ej aftale, D = debitor, K = kreditor
                f._CrmContactType = debicontact ? "D" : creicontact ? "K" : "E";
                f._CrmDebitorNo = deb_no;

                var dres = f.ShowDialog();

                if (dres == DialogResult.OK) {
                    // The new row takes its company and employee from the global session, and its
                    // activity from tbSID. Modified and ModifiedById are null because the row has
                    // never been edited.
                    DataRow dr = _dsActions.Tables["CRMActions"].NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["MedarbejderId"] = GlobalVar._CurrentMedarbejderId;
                    dr["CRMActivitysId"] = int.Parse(tbSID.Text);
                    dr["CRMActionTypeId"] = f.cbActionType.Value;
                    dr["Text"] = f.tbTekst.Text;
                    dr["Notat"] = f.tbBeskrivelse.Text;
                    dr["Created"] = f.tbCreatedDate.Value;
                    dr["Modified"] = DBNull.Value;
                    dr["ModifiedById"] = DBNull.Value;
                    dr["addresse_id"] = f._adresse_id;
                    _dsActions.Tables["CRMActions"].Rows.Add(dr);
                    // AcceptChanges marks the row unchanged, so the dataset does not keep it as a
                    // pending insert. The insert is done explicitly through DoInsert on the last
                    // row index of _dtActions.
                    _dsActions.Tables["CRMActions"].AcceptChanges();

                    // A result above zero counts as success. The grid is then rebuilt from the
                    // database rather than from the local row, so it shows the values as stored.
                    if (DbFunctionsAll.DoInsert(_dtActions, _dtActions.Rows.Count - 1) > 0) {
                        // Bindings are cleared and the source nulled before new objects are
                        // attached, so the grid does not keep a link to the old BindingSource.
                        gridHandlinger.DataBindings.Clear();
                        gridHandlinger.DataSource = null;
                        _dtActions = db_CRM_func.get_CRM_actions(int.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), da);
                        gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value;
                        _dsActions = new DataSet();
                        _bsActions = new BindingSource();
                        // The reloaded table must be named CRMActions for the DataMember below to
                        // resolve.
                        _dsActions.Tables.Add(_dtActions);
                        _dtActions.AcceptChanges();
                        _bsActions.DataSource = _dsActions;
                        _bsActions.DataMember = "CRMActions";
                        gridHandlinger.SetDataBinding(_bsActions, "");

                        // The document prompt appears only when the user asked for a document and
                        // the chosen action type is found as exactly one row.
                        if (f.cbDocYesNo.Checked && db_CRM_func.get_CRM_action_types(int.Parse(f.cbActionType.Value.ToString()), da).Rows.Count == 1) {
                            LandaroMessageBox.Show("Så er vi klar til at oprette dokumentet!");
                        }
                        buActionEdit.Enabled = false;
                        buActionDelete.Enabled = true;

                        // The new follow-up takes its date from the dialog's next-contact field
                        // and its time from the dialog's start field. For example, next contact on
                        // some day at 00:00 with a start of 09:30 gives that day at 09:30, which
                        // fills both fields here.
                        if (f.cbSetNextFollowup.Checked) {
                            // In an editable form only the fields change, and they are saved with
                            // the rest of the edit.
                            if (tbTimeStart.ReadOnly == false) {
                                var ftime = f.tbTimeStart.DateTime.TimeOfDay;
                                var fnext = f.tbNextkontakt.DateTime.Date;
                                var fnewdate = fnext.Add(ftime);
                                tbTimeStart.DateTime = fnewdate;
                                tbNextkontakt.DateTime = fnewdate;
                            } else if (tbTimeStart.ReadOnly) {
                                var ftime = f.tbTimeStart.DateTime.TimeOfDay;
                                var fnext = f.tbNextkontakt.DateTime.Date;
                                var fnewdate = fnext.Add(ftime);
                                tbTimeStart.DateTime = fnewdate;
                                tbNextkontakt.DateTime = fnewdate;

                                var row = ((DataRowView)_bsCRMActivitys.Current).Row;
                                var rowindex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(row);
                                var curpos = _bsCRMActivitys.Position;

                                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys");
                            }
                        }
                    }

                }
                // A form shown with ShowDialog is not disposed on close, so it is disposed here
                // whether or not OK was pressed.
                f.Dispose();
            }
        }
        /// <summary>
        /// Edits the action selected in gridHandlinger. Its Id must parse to a positive number,
        /// otherwise nothing happens. The dialog setup and contact classification match
        /// create_action, but the dialog is built with the action Id so it loads that action.
        /// </summary>
        private void modify_action(SqlDataAdapter da) {
            if (gridSales.ActiveRow != null && tbSID.Text != "" && gridHandlinger.ActiveRow != null) {
                var taid = 0;
                if (gridHandlinger.ActiveRow.Cells["Id"].Value != null) {
                    int.TryParse(gridHandlinger.ActiveRow.Cells["Id"].Value.ToString(), out taid);
                }
                if (taid > 0) {
                    string deb_no = "";
                    var debitkontaktid = 0;
                    var debicontact = false;
                    var creicontact = false;

                    CRMActionNew f = new CRMActionNew(int.Parse(tbSID.Text), GlobalVar._CurrentMedarbejderId, taid);
                    f._dtMedarbejder = _dtMedarbejder.Copy();
                    f.Text = "Handling [" + gridSales.ActiveRow.Cells["Firma"].Value + "]";
                    f.StartPosition = FormStartPosition.CenterParent;
                    f.cbSetNextFollowup.Checked = false;
                    f.tbTimeStart.DateTime = tbTimeStart.DateTime;
                    f.tbNextkontakt.DateTime = tbNextkontakt.DateTime;
                    if (gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString() != "") {
                        debitkontaktid = 0;
                        if (gridSales.ActiveRow.Cells["CrmContactsId"].Value != null) {
                            int.TryParse(gridSales.ActiveRow.Cells["CrmContactsId"].Value.ToString(), out debitkontaktid);
                        }

                        if (debitkontaktid > 0) {
                            deb_no = gridSales.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            if (deb_no != "") {
                                debicontact = false;
                                using (db_conn conn = new db_conn(Name)) {
                                    DataTable dtdno = new DataTable();
                                    dtdno = db_CRM_func.get_CRM_kartotek(debitkontaktid, conn.da);
                                    if (dtdno.Rows.Count == 1 && dtdno.Rows[0]["DebtorNo"].ToString() != "") {
                                        debicontact = true;
                                    }
                                    if ((!debicontact) && dtdno.Rows.Count > 0 && dtdno.Rows[0]["CreditorNo"].ToString() != "") {
                                        creicontact = true;
                                        debicontact = false;
                                    }
                                }
                            }
                        }
                    }
                    f._CrmContactsId = debitkontaktid;

                    //DebitorType: E = ej aftale, D = debitor, K = kreditor
                    f._CrmContactType = debicontact ? "D" : creicontact ? "K" : "E";
                    f._CrmDebitorNo = deb_no;

                    var dres = f.ShowDialog();

                    if (dres == DialogResult.OK) {
                        var res = 0;
                        // The update runs only if the dialog loaded exactly one action row;
                        // otherwise res stays 0 and the grid is not refreshed.
                        if (f._dtActions.Rows.Count == 1) {
                            f._dtActions.Rows[0]["CRMActionTypeId"] = f.cbActionType.Value;
                            f._dtActions.Rows[0]["Text"] = f.tbTekst.Text;
                            f._dtActions.Rows[0]["Notat"] = f.tbBeskrivelse.Text;
                            f._dtActions.Rows[0]["Modified"] = f.tbModifiedDate.Value;
                            f._dtActions.Rows[0]["ModifiedById"] = f.cbModifiedBy.Value;
                            f._dtActions.Rows[0]["addresse_id"] = f._adresse_id;
                            // The row is marked unchanged before DoUpdate receives the table, so
                            // the dataset holds no pending edit afterwards.
                            f._dtActions.AcceptChanges();
                            res = DbFunctionsAll.DoUpdate(f._dtActions);
                        }
                        if (res > 0) {
                            // Remembers the selected action's position so that it can be selected
                            // again after the reload; -1 means none was active.
                            var cp = -1;
                            if (gridHandlinger.ActiveRow != null) {
                                cp = gridHandlinger.ActiveRow.Index;
                            }
                            gridHandlinger.DataBindings.Clear();
                            gridHandlinger.DataSource = null;
                            _dtActions = db_CRM_func.get_CRM_actions(int.Parse(gridSales.ActiveRow.Cells["Id"].Value.ToString()), da);
                            gbHandlinger.Text = "Handlinger på denne aktivitet " + gridSales.ActiveRow.Cells["Firma"].Value;
                            _dsActions = new DataSet();
                            _bsActions = new BindingSource();
                            _dsActions.Tables.Add(_dtActions);
                            _dtActions.AcceptChanges();
                            _bsActions.DataSource = _dsActions;
                            _bsActions.DataMember = "CRMActions";
                            gridHandlinger.SetDataBinding(_bsActions, "");

                            if (f.cbDocYesNo.Checked && db_CRM_func.get_CRM_action_types(int.Parse(f.cbActionType.Value.ToString()), da).Rows.Count == 1) {
                                LandaroMessageBox.Show("Så er vi klar til at oprette dokumentet!");
                            }
                            // After an edit the action stays selected, so editing and deleting are
                            // both enabled.
                            buActionEdit.Enabled = true;
                            buActionDelete.Enabled = true;

                            if (f.cbSetNextFollowup.Checked) {
                                if (tbTimeStart.ReadOnly == false) {
                                    var ftime = f.tbTimeStart.DateTime.TimeOfDay;
                                    var fnext = f.tbNextkontakt.DateTime.Date;
                                    var fnewdate = fnext.Add(ftime);
                                    tbTimeStart.DateTime = fnewdate;
                                    tbNextkontakt.DateTime = fnewdate;
                                } else if (tbTimeStart.ReadOnly) {
                                    var ftime = f.tbTimeStart.DateTime.TimeOfDay;
                                    var fnext = f.tbNextkontakt.DateTime.Date;
                                    var fnewdate = fnext.Add(ftime);
                                    tbTimeStart.DateTime = fnewdate;
                                    tbNextkontakt.DateTime = fnewdate;

                                    var row = ((DataRowView)_bsCRMActivitys.Current).Row;
                                    var rowindex = _dsCRMActivitys.Tables["CRMActivitys"].Rows.IndexOf(row);
                                    var curpos = _bsCRMActivitys.Position;

                                    DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMActivitys, _dsCRMActivitys, "CRMActivitys");
                                }
                            }
                            // The selection is restored by position, not by Id, so it lands on
                            // whatever row sits at that index in the reloaded grid.
                            if (cp >= 0) {
                                gridHandlinger.Rows[cp].Activate();
                                gridHandlinger.Rows[cp].Selected = true;
                            }
                        }

                    }
                    f.Dispose();
                }
            }
        }
        /// <summary>
        /// Runs left menu commands only for a logged-in employee (id above zero). The connection
        /// stays open for the whole command, and its adapter is the one create_action uses for its
        /// reloads.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e) {
            using (db_conn conn = new db_conn(Name)) {
                if (GlobalVar._CurrentMedarbejderId > 0) {
                    // Both splitters collapse before any command runs, hiding the menu panels
                    // while the command's dialog is shown.
                    Local_menu_splitter.Collapsed = true;
                    ultraSplitter2.Collapsed = true;
                    switch (e.Item.Key) {
                        case "ThisAcvityDo":
                            create_action(conn.da);
                            break;
                        // This menu entry only shows a licence message. Keys not listed here do
                        // nothing.
                        case "Punkt2":
                            LandaroMessageBox.Show("Mangler licens til dette menupunkt", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                    }
                } else {
                    LandaroMessageBox.Show("Ingen funktioner kan udføres!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Hides the menu panel once focus leaves the explorer bar.
        /// </summary>
        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e) {
            ultraSplitter2.Collapsed = true;
        }

        /// <summary>
        /// Closing is only questioned while reminder alerts are open. Answering Yes closes every
        /// alert and lets the form close, answering No cancels the close, and with no alerts the
        /// form closes without a prompt.
        /// </summary>
        private void CRMActivitys_FormClosing(object sender, FormClosingEventArgs e) {
            if (ultraDesktopAlert1.HasOpenWindows) {
                if (LandaroMessageBox.Show("Du har påmindelser åbne!\n\nVil du lukke alligevel?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes) {
                    ultraDesktopAlert1.CloseAll();
                    e.Cancel = false;
                } else {
                    e.Cancel = true;
                }
            }
        }
    }//class
}//namespace
