/*
 * Handles clicks on the CRM contact form's left explorer bar by switching on the clicked item's
 * key and running one action per key. The actions are: showing the active contact's activities,
 * mass-mailing the unblocked contacts in the grid that have valid addresses, mailing the active
 * contact through an OUTLOOK process or SendEmailForm, bulk-creating CRM contacts from active
 * debtors or creditors picked in a QueryForm, opening the address register for the active row, and
 * exporting the grid. The branches share the form's gridCrm, its _bsCRMContacts binding source and
 * _dsCRMContacts dataset, and the static mail settings objects, which must be loaded before their
 * fields are read. GetRunningOutlookPath supplies the executable path of a running OUTLOOK process
 * and disposes the process handles it looked up. The alias fixes which of the imported
 * ItemEventArgs types the handler signature uses.
 */
using ItemEventArgs = Infragistics.Win.UltraWinExplorerBar.ItemEventArgs;
using System;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win.UltraWinExplorerBar;
using LicensLib;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using GlobalFormLib;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Reports;
using FastReport;
using Landaro.Parameters;
using Z.BulkOperations;
using Landaro.Utilities.Loader;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class CRMContacts : Form
    {
        /// <summary>
        /// Any click first collapses Local_menu_splitter; a key that matches no case does nothing
        /// more, since the switch has no default.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, ItemEventArgs e)
        {
            Local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "ThisAcvity":
                    // Both an active grid row and a non-empty TbxId are required; TbxId is parsed
                    // with Int32.Parse, so text that is not an integer throws here instead of
                    // being skipped.
                    if (gridCrm.ActiveRow != null && TbxId.Text != "")
                    {
                        CRMActivitys _CRMActivity = new CRMActivitys(Int32.Parse(TbxId.Text), 0, false);
                        // The modal activity window's title is built from the active row's Name
                        // cell.
                        _CRMActivity.Text = "Aktiviteter for [" + gridCrm.ActiveRow.Cells["Name"].Value.ToString() + "]";
                        _CRMActivity.StartPosition = FormStartPosition.CenterParent;
                        _CRMActivity.ShowDialog();
                    }
                    break;
                case "MasseMails":
                    {
                        // get_settings fills the static mailservice_settings for the active
                        // company and current user with 0 as the second argument, so
                        // mail_send_from can only be read after this call.
                        mailservice_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                        string _mail_send_from = mailservice_settings.mail_send_from;
                        // Mass mail proceeds only with a non-empty, valid sender address; the two
                        // else branches below tell an empty sender apart from an invalid one.
                        if (_mail_send_from != "" && Landaro.Functions.GlobalFunctionsFunc.IsValidEmailAdresse(_mail_send_from))
                        {
                            gridCrm.Focus();
                            // The grid is focused before its rows are exported into a DataTable,
                            // passing true as GridToDataTable's flag.
                            DataTable _dt_result = grid_tools.GridToDataTable(gridCrm, true);
                            // The copy keeps every exported row for the loop to inspect, while
                            // Clear empties the original but keeps its columns so it can be
                            // refilled with recipients only; for example 10 rows with 2 blocked
                            // and 1 bad address leave 7 rows in _dt_result.
                            DataTable _dt_result_new = _dt_result.Copy();
                            _dt_result.Clear();
                            int _blocked = 0;
                            int _email_error = 0;
                            for (int i = 0; i <= _dt_result_new.Rows.Count - 1; i++)
                            {
                                bool _spaerret = false;
                                // A DBNull Blocked cell counts as not blocked; any other value
                                // goes through TryParse, which leaves the flag false unless the
                                // text reads as a boolean.
                                if (_dt_result_new.Rows[i]["Blocked"] != System.DBNull.Value)
                                {
                                    Boolean.TryParse(_dt_result_new.Rows[i]["Blocked"].ToString(), out _spaerret);
                                }
                                if (_spaerret)
                                {
                                    _blocked++;
                                }
                                // Blocked rows are only counted and never checked for an address,
                                // so each row adds to at most one of the two counters.
                                if (_spaerret == false)
                                {
                                    if (Landaro.Functions.GlobalFunctionsFunc.IsValidEmailAdresse(_dt_result_new.Rows[i]["Email"].ToString()))
                                    {
                                        // ImportRow copies the row with its values into the
                                        // emptied table, which shares the copy's columns.
                                        _dt_result.ImportRow(_dt_result_new.Rows[i]);
                                    }
                                    else
                                    {
                                        _email_error++;
                                    }
                                }
                            }
                            // AcceptChanges marks the imported rows as unchanged before the table
                            // is handed to the mail form.
                            _dt_result.AcceptChanges();
                            DialogResult _res = DialogResult.Yes;
                            // The Yes/No prompt appears only when some rows were left out; with
                            // none dropped _res stays Yes and sending goes ahead without asking.
                            // In the example above it reports 7 of 10, with 2 blocked and 1
                            // address error.
                            if (_blocked > 0 || _email_error > 0)
                            {
                                _res = LandaroMessageBox.Show("Ikke alle på listen modtager denne mail! ( " + _dt_result.Rows.Count + " af " + _dt_result_new.Rows.Count + " sendes! )" + "\n\nAntal spærret: " + _blocked + "\nAntal Email fejl: " + _email_error + "\n\nVil du fortsætte?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                            }
                            if (_res == DialogResult.Yes)
                            {
                                // Answering Yes after every row was filtered out, or when the grid
                                // was empty, ends in the no-contacts message rather than an empty
                                // mail form.
                                if (_dt_result.Rows.Count > 0)
                                {
                                    // The filtered table becomes the recipient list with an empty
                                    // single address and MailSendBy.Mail, and the group box
                                    // caption shows the module, the sender address and the
                                    // recipient count.
                                    Landaro.MailService.SendEmailForm _frm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.CRM, "", _dt_result, MailSendBy.Mail);
                                    _frm.Text = "Sendemail";
                                    _frm.gbMailFrom.Text = "Afsend email fra modul: [ " + SystemEnums.GetDescription(MailCreatedFrom.CRM) + " ] - via emailadresse: [ " + Landaro.Parameters.mailservice_settings.mail_send_from + " ] -- ( Mail sendes til " + _dt_result.Rows.Count + " kontakter )";
                                    _frm.StartPosition = FormStartPosition.CenterScreen;
                                    _frm.ShowDialog();
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Ingen kontakter valgt", "Masse mail", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        else if (_mail_send_from == "")
                        {
                            // Only an empty sender reaches this branch; a non-empty but invalid
                            // sender falls through to the else below, whose message includes the
                            // address itself.
                            LandaroMessageBox.Show("Ingen afsender email-adresse er angivet" + "\n" + "\n" + "Tjek Landaro CRM opsætning!", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            LandaroMessageBox.Show("Fejl i afsender email-adresse " + _mail_send_from + "\n" + "\n" + "Tjek Landaro CRM opsætning!", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;
                case "Mail":
                    // Single mail needs an active row; nothing happens without one.
                    if (gridCrm.ActiveRow != null)
                    {
                        string _recipients = "";
                        bool checkMail = true;
                        // Email and Name are read from the active row before any check, and this
                        // Email text is the address later handed to OUTLOOK or the mail form.
                        string _tmp_summary = gridCrm.ActiveRow.Cells["Email"].Value.ToString();
                        string _contact_name = gridCrm.ActiveRow.Cells["Name"].Value.ToString();
                        // An invalid address and an exception from the validator are treated
                        // alike: checkMail becomes false and the text to show is appended to
                        // _recipients.
                        try
                        {
                            checkMail = true;
                            if (Landaro.Functions.GlobalFunctionsFunc.IsValidEmailAdresse(_tmp_summary) == false)
                            {
                                checkMail = false;
                                _recipients += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                            }
                        }
                        catch
                        {
                            checkMail = false;
                            _recipients += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                        }
                        bool _spaerret = false;
                        // The Blocked value becomes a flag through TryParse, so any text other
                        // than a boolean leaves the contact unblocked.
                        if (gridCrm.ActiveRow.Cells["Blocked"].Value != null)
                        {
                            Boolean.TryParse(gridCrm.ActiveRow.Cells["Blocked"].Value.ToString(), out _spaerret);
                        }
                        // Blocked is checked before the address result, so a blocked contact with
                        // a bad address gets the blocked message, not the address error.
                        if (_spaerret == false)
                        {
                            if (checkMail)
                            {
                                // _user_mail_type chooses between launching OUTLOOK as an external
                                // process and opening the built-in SendEmailForm.
                                if (_user_mail_type == user_mail_type.outlook)
                                {
                                    // ##### Outlook #####
                                    bool _outlook = false;
                                    // With no stored path the user is asked to start OUTLOOK and
                                    // then press OK, because the path is taken from the running
                                    // process right after the prompt closes.
                                    if (user_mail_settings.outlook_path == "" && _outlook == false)
                                    {
                                        LandaroMessageBox.Show("Da det er første gang du bruger denne funktion, så skal Landaro Business+ vide" + "\n" + "hvordan OUTLOOK er installeret på denne computer!" + "\n" + "\n" + "Start OUTLOOK, og tryk på OK", "Opsætning af OUTLOOK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    // The flag reflects whether a process named OUTLOOK is running
                                    // at this moment, checked after the prompt has been dismissed.
                                    if (Process.GetProcessesByName("OUTLOOK").Length > 0)
                                    {
                                        _outlook = true;
                                    }
                                    else
                                    {
                                        _outlook = false;
                                    }
                                    if (_outlook && user_mail_settings.outlook_path == "")
                                    {
                                        // The running process's main module path is stored;
                                        // _load_default chooses whether the save passes 0 or the
                                        // current user as its second argument, with the company
                                        // first and the current user third in both cases.
                                        user_mail_settings.outlook_path = string.Format("{0}", Process.GetProcessesByName("OUTLOOK")[0].Modules[0].FileName);
                                        if (_load_default)
                                        {
                                            user_mail_settings.save_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                        }
                                        else if (_load_default == false)
                                        {
                                            user_mail_settings.save_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId);
                                        }
                                        _outlook = true;
                                    }
                                    // A launch is tried when OUTLOOK is running or a path was
                                    // stored earlier; with neither, the failure message asks the
                                    // user to retry.
                                    if (_outlook || user_mail_settings.outlook_path != "")
                                    {
                                        try
                                        {
                                            using (Process _proc = new Process())
                                            {
                                                // A running instance supplies its path again through
                                                // GetRunningOutlookPath; otherwise the stored path
                                                // starts a new OUTLOOK process.
                                                if (_outlook)
                                                {
                                                    _proc.StartInfo.FileName = string.Format("{0}", GetRunningOutlookPath());
                                                }
                                                else
                                                {
                                                    _proc.StartInfo.FileName = string.Format("{0}", Landaro.Parameters.user_mail_settings.outlook_path);
                                                }
                                                _proc.StartInfo.Arguments = string.Format(" /c ipm.note /m \"{0}\"", _tmp_summary);
                                                // Leaving the using block disposes only the Process
                                                // object, and the started program keeps running; a
                                                // failed start is caught below and shown with its
                                                // message.
                                                _proc.Start();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LandaroMessageBox.Show("Fejlbeskrivelse: " + ex.Message + "\n\nKontakt din Landaro Business+ administrator eller forhandler!", "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        LandaroMessageBox.Show("Afsendelse af mail fejlede, kunne ikke starte OUTLOOK" + "\n" + "Prøv igen!" + "\n", "Afsendelse af mail", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    // ##### Outlook #####
                                }
                                else if (_user_mail_type != user_mail_type.outlook)
                                {
                                    // The built-in form gets the single address and
                                    // MailSendBy.None, unlike the mass mail path, which passes a
                                    // recipient table and MailSendBy.Mail.
                                    Landaro.MailService.SendEmailForm _frm = new Landaro.MailService.SendEmailForm(MailCreatedFrom.CRM, _tmp_summary, MailSendBy.None);
                                    _frm.Text = "Sendemail";
                                    _frm.gbMailFrom.Text = "Afsend email fra " + SystemEnums.GetDescription(MailCreatedFrom.CRM) + " ( Mail sendes til " + _contact_name + " )";
                                    _frm.StartPosition = FormStartPosition.CenterScreen;
                                    _frm.ShowDialog();
                                }
                            }
                            else
                            {
                                // Shows the text collected in _recipients during the address
                                // check.
                                LandaroMessageBox.Show(_recipients, "Fejl i email", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (_spaerret)
                        {
                            // A blocked contact only gets this notice, whatever its address or
                            // mail type.
                            LandaroMessageBox.Show("CRM Kontakt " + _contact_name + " er spærret!" + "\n\n" + "Der kan ikke udsendes mail til denne kontakt!", "Spærret!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case "CreateAll":
                    // SelectedIndex is read after the dialog closes but before Dispose, while the
                    // combo box still exists; an index of -1 skips the whole block even after OK.
                    int _crttype = -1;
                    CreateCrmContact _frm1 = new CreateCrmContact();
                    DialogResult result = _frm1.ShowDialog();
                    _crttype = _frm1.cbContactType.SelectedIndex;
                    _frm1.Dispose();
                    if (result == DialogResult.OK && _crttype >= 0)
                    {
                        // CRM Type
                        // 0 = Emner
                        // 1 = Debitor
                        // 2 = Kreditor
                        // 3 = Medlemmer
                        lbcMemberGroups.Enabled = false;
                        // Types 0 and 3 only show a message; types 1 and 2 import rows through a
                        // QueryForm and save each new contact.
                        if (_crttype == 0)
                        {
                            // Emner
                            LandaroMessageBox.Show("Emner kan kun oprettes enkeltvis", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (_crttype == 1)
                        {
                            // Debitor
                            DataTable _debitors = new DataTable();
                            System.Data.DataTable _dt_result = new System.Data.DataTable();

                            // Only customers with is_active equal to 1 are converted into a table
                            // named Debitor, which becomes the QueryForm source.
                            _debitors = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

                            // _dt_result starts as an empty table with the debtor columns and is
                            // replaced by the selection if the query is confirmed.
                            _dt_result = _debitors.Copy();
                            _dt_result.Clear();

                            int _count1 = 0;
                            int _count2 = 0;
                            // QueryForm gets a copy of the debtors and DebitorNr as its key
                            // column; after OK its _dtTo holds the picked rows.
                            QueryForm _query = new QueryForm("DebitorNr");
                            _query._dtFrom = _debitors.Copy();
                            if (_query.ShowDialog() == DialogResult.OK)
                            {
                                _dt_result = _query._dtTo.Copy();
                                // _count1 counts the picked rows and _count2 the created ones, so
                                // their difference is the number skipped as existing contacts; for
                                // example 5 picked with 2 already present gives 5 and 3, and the
                                // message reports 2 existing.
                                _count1 = _dt_result.Rows.Count;
                                // The query form is disposed on both outcomes: here after its
                                // result is copied, and in the else branch when the dialog is
                                // cancelled.
                                _query.Dispose();
                                if (_dt_result.Rows.Count > 0)
                                {
                                    foreach (DataRow _row in _dt_result.Rows)
                                    {
                                        string _debitornr = _row["DebitorNr"].ToString();
                                        // A contact is created only when SearchCrmContact, given
                                        // the number, the kind "debitor" and the contacts table,
                                        // returns false, so numbers already found in the table are
                                        // skipped.
                                        if (SearchCrmContact(_debitornr, "debitor", _dsCRMContacts.Tables["CRMContacts"]) == false)
                                        {
                                            // The new row maps the Danish debtor columns onto the
                                            // CRM columns, sets empty creditor and member numbers
                                            // and comments, marks the contact unblocked and leaves
                                            // OurSellerID as DBNull.
                                            DataRow _dr = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                                            _dr["Company"] = GlobalVar.ActiveId;
                                            _dr["Name"] = _row["Navn"].ToString();
                                            _dr["Address1"] = _row["Adresse1"].ToString();
                                            _dr["Address2"] = _row["Adresse2"].ToString();
                                            _dr["ZipCode"] = _row["PostNr"].ToString();
                                            _dr["City"] = _row["Bynavn"].ToString();
                                            _dr["Phone"] = _row["Telefon"].ToString();
                                            _dr["Email"] = _row["Email"].ToString();
                                            _dr["Homepage"] = _row["Homepage"].ToString();
                                            _dr["Contact"] = _row["Kontakt"].ToString();
                                            _dr["Comments"] = "";
                                            _dr["Blocked"] = false;
                                            _dr["DebtorNo"] = _row["DebitorNr"].ToString();
                                            _dr["CreditorNo"] = "";
                                            _dr["MemberNo"] = "";
                                            _dr["OurSellerID"] = System.DBNull.Value;
                                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(_dr);
                                            // After the row is added, the last grid row is
                                            // activated, selected and repainted before the binding
                                            // source's Current row is read.
                                            gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                                            gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;
                                            gridCrm.Refresh();
                                            DataRow _drmodswr = ((DataRowView)_bsCRMContacts.Current).Row;
                                            int _icurrForm = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf(_drmodswr);
                                            int _recPosition = _bsCRMContacts.Position;
                                            // The save runs once per created contact, through
                                            // DoInsertUpdateCancel on the CRMContacts table with
                                            // Id as key, so rows are stored one by one while the
                                            // loop continues.
                                            DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");
                                            _count2++;
                                        }
                                    }
                                    // Korrektion
                                    if (_count1 != _count2)
                                    {
                                        // This message appears only when some picked rows already
                                        // existed and reports their number.
                                        LandaroMessageBox.Show(_count1.ToString() + " valgt og " + _count2.ToString() + " oprettet!" + "\n" + (_count1 - _count2).ToString() + " var oprettet i forvejen!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // Ingen fejl
                                        LandaroMessageBox.Show(_count1.ToString() + " valgt og " + _count2.ToString() + " oprettet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    // Confirming the query with no rows picked ends here without
                                    // creating anything.
                                    LandaroMessageBox.Show("Ingen poster valgt!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                _query.Dispose();
                            }
                        }
                        else if (_crttype == 2)
                        {
                            // Kreditor
                            DataTable _creditors = new DataTable();
                            System.Data.DataTable _dt_result = new System.Data.DataTable();

                            // Mirrors the debtor branch using active suppliers, the KreditorNr key
                            // and the kind "kreditor"; the created row fills CreditorNo and leaves
                            // DebtorNo empty.
                            _creditors = Landaro.Utilities.ListConverter.ListConverter_ToDataTable<Kreditor>(InMemoryLists.Suppliers(false).Where(w => w.is_active == 1).ToList(), "Kreditor");

                            _dt_result = _creditors.Copy();
                            _dt_result.Clear();

                            int _count1 = 0;
                            int _count2 = 0;
                            QueryForm _query = new QueryForm("KreditorNr");
                            _query._dtFrom = _creditors.Copy();
                            if (_query.ShowDialog() == DialogResult.OK)
                            {
                                _dt_result = _query._dtTo.Copy();
                                _count1 = _dt_result.Rows.Count;
                                _query.Dispose();
                                if (_dt_result.Rows.Count > 0)
                                {
                                    foreach (DataRow _row in _dt_result.Rows)
                                    {
                                        string _creditornr = _row["KreditorNr"].ToString();
                                        {
                                            if (SearchCrmContact(_creditornr, "kreditor", _dsCRMContacts.Tables["CRMContacts"]) == false)
                                            {
                                                DataRow _dr = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                                                _dr["Company"] = GlobalVar.ActiveId;
                                                _dr["Name"] = _row["Navn"].ToString();
                                                _dr["Address1"] = _row["Adresse1"].ToString();
                                                _dr["Address2"] = _row["Adresse2"].ToString();
                                                _dr["ZipCode"] = _row["PostNr"].ToString();
                                                _dr["City"] = _row["Bynavn"].ToString();
                                                _dr["Phone"] = _row["Telefon"].ToString();
                                                _dr["Email"] = _row["Email"].ToString();
                                                _dr["Homepage"] = _row["Homepage"].ToString();
                                                _dr["Contact"] = _row["Kontakt"].ToString();
                                                _dr["Comments"] = "";
                                                _dr["Blocked"] = false;
                                                _dr["DebtorNo"] = "";
                                                _dr["CreditorNo"] = _row["KreditorNr"].ToString();
                                                _dr["MemberNo"] = "";
                                                _dr["OurSellerID"] = System.DBNull.Value;
                                                _dsCRMContacts.Tables["CRMContacts"].Rows.Add(_dr);
                                                gridCrm.Rows[gridCrm.Rows.Count - 1].Activate();
                                                gridCrm.Rows[gridCrm.Rows.Count - 1].Selected = true;
                                                gridCrm.Refresh();
                                                DataRow _drmodswr = ((DataRowView)_bsCRMContacts.Current).Row;
                                                int _icurrForm = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf(_drmodswr);
                                                int _recPosition = _bsCRMContacts.Position;
                                                DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");
                                                _count2++;
                                            }
                                        }
                                    }
                                    // Korrektion
                                    if (_count1 != _count2)
                                    {
                                        LandaroMessageBox.Show(_count1.ToString() + " valgt og " + _count2.ToString() + " oprettet!" + "\n" + (_count1 - _count2).ToString() + " var oprettet i forvejen!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        // Ingen fejl
                                        LandaroMessageBox.Show(_count1.ToString() + " valgt og " + _count2.ToString() + " oprettet!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Ingen poster valgt!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                            else
                            {
                                _query.Dispose();
                            }
                        }
                        else if (_crttype == 3)
                        {
                            // Medlemmer
                            LandaroMessageBox.Show("Medlemmer kan ikke oprettes som CRM kontakter!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    break;
                case "Adresses":
                    {
                        // CrmType D takes the number from CbDebtorNo and K from CbCreditorNo; any
                        // other type, or no active row, falls back to the contact id in TbxId with
                        // the kind "crm".
                        string _find = "";
                        string _nr = "";

                        // CrmType
                        // D: Debitor
                        // K: Kreditor
                        // C: CRM

                        if (gridCrm.ActiveRow != null && gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "D")
                        {
                            _find = "debitor";
                            _nr = CbDebtorNo.Text;
                        }
                        else if (gridCrm.ActiveRow != null && gridCrm.ActiveRow.Cells["CrmType"].Value.ToString() == "K")
                        {
                            _find = "kreditor";
                            _nr = CbCreditorNo.Text;
                        }
                        else
                        {
                            _find = "crm";
                            _nr = TbxId.Text;
                        }
                        // Every branch above sets _find, so the message that the register can't be
                        // shown in practice follows only from an empty number.
                        if (_nr != "" && _find != "")
                        {
                            // The address register opens modally for the number and kind, with -1
                            // passed as its third argument.
                            AddressesForm _frm = new AddressesForm(_nr, _find, -1);
                            _frm.ShowDialog();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Adressekartotek kan ikke vises", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                    }
                case "grid_to_excel":
                    // / ##### excel ##### /
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                    string _xlsfile = "";
                    // Grid_export.excel returns whether the export succeeded and fills _xlsfile by
                    // reference with the written file's path, which Process.Start opens only if
                    // the user answers Yes.
                    if (Landaro.Utilities.Grid_export.excel(gridCrm, ref _xlsfile))
                    {
                        _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                        if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        {
                            Process.Start(_xlsfile);
                        }
                    }
                    else
                    {
                        _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                    }
                    _runWaitForm.CloseWaitForm(100);
                    _runWaitForm.Dispose();
                    // / ##### excel ##### /
                    break;
            }
        }

        /// <summary>
        /// The Leave handler has an empty body, so leaving the explorer bar triggers nothing.
        /// </summary>
        private void ultraExplorerBarLeft_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the main module path of the first OUTLOOK process; with none running the index
        /// throws, which the caller's catch turns into an error message, and the finally disposes
        /// every looked-up Process whether the return succeeds or throws.
        /// </summary>
        private static string GetRunningOutlookPath()
        {
            Process[] _procs = Process.GetProcessesByName("OUTLOOK");
            try
            {
                return _procs[0].Modules[0].FileName;
            }
            finally
            {
                foreach (Process _p in _procs)
                {
                    _p.Dispose();
                }
            }
        }
    }
}
