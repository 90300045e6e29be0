/*
 * Handles the main window's user commands: toolbar tool clicks, status bar panel clicks, Enter in
 * the global search box, tab selection, the messages panel toggle and the start of the background
 * big-task loop. Toolbar clicks are dispatched on the lowercased tool key, and the longest path
 * switches the active accounting company. That path closes all MDI child windows, loads and
 * filters the company list, lets the user pick one, then rewrites the static GlobalVar state (id,
 * name, financial year, employee link, colour) before reloading in-memory lists and refreshing the
 * window. The other branches mostly open modal dialogs or MDI child forms. State is shared through
 * the static GlobalVar and Parameters members rather than passed between methods, so the order in
 * which those values are assigned matters to everything read after them.
 */
using GlobalFormLib.Functions;
using Infragistics.Win.Printing;
using MainMenuLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Reflection;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Shared_forms;
using Landaro.Utilities;
using MenuFormToolLib;

using Loader = Landaro.Utilities.Loader;
namespace Landaro
{
    public partial class MainformLandaro : Form
    {

        /// <summary>
        /// The tool key is lowercased before matching, so every case label must be written in
        /// lowercase to be reachable. A key that matches no case does nothing, because there is no
        /// default section.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            switch ((e.Tool.Key).ToLower())
            {
                case ("exitform"):

                    this.Close();

                    break;
                // The Reault variable declared in this section is also used by the "opretregnskab"
                // and "sletregnskab" sections, because all sections of a C# switch share one
                // scope; each of them assigns it before reading it.
                case ("vælgregnskab"):


                    DialogResult Reault;
                    // The warning is only shown when MDI child windows are open; with none open
                    // the answer is taken as Yes and the switch goes ahead without asking.
                    if (this.MdiChildren.Length > 0)
                    { Reault = LandaroMessageBox.Show("Alle åbne vinduer vil blive lukket ved regnskabs skift\n Ønsker du at fortsætte", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning); }
                    else
                    { Reault = DialogResult.Yes; }

                    if (Reault == DialogResult.Yes)
                    {

                        // The child array is read once before the loop, so closing children inside
                        // the loop does not change the set of windows being walked.
                        Form[] childs = this.MdiChildren;

                        for (int i = 0; i < childs.Length; i++)
                        {

                            Form child = childs[i];
                            child.Close();


                        }

                        // A small wait form is shown while the company list is read, and it is
                        // closed again before the selection dialog appears.
                        Loader.WaitFormSmall _WaitFormSmall = new Loader.WaitFormSmall();
                        _WaitFormSmall.Show();
                        _WaitFormSmall.SetLoaderText("Indlæser.. [ Regnskaber ]..", 500);

                        var companyDAL = new CompanyDAL();
                        // The returned table must contain an "id" column (parsed as the company id
                        // here and matched against the selection below) and a "NAME" column (used
                        // as the display name).
                        var dt = companyDAL.GetCompanyList();

                        #region Remove companies not in user role defined

                        // For users with user_role 2, a row is removed unless its id is in the
                        // user's accounts list or equals the current ActiveId. Walking from the
                        // last row to the first keeps the indexes of unvisited rows stable while
                        // rows are removed. Example: ids 3, 5 and 7, accounts containing only 5,
                        // and ActiveId 7 leave rows 5 and 7. An id that fails to parse counts as
                        // 0.
                        if (Parameters.current_user.user_role == 2)
                        {
                            //tilknyttede til aktuelle regnskab
                            for (int i = dt.Rows.Count - 1; i >= 0; i--)
                            {
                                int thisID = 0; //firma_id
                                Int32.TryParse(dt.Rows[i]["id"].ToString(), out thisID);
                                if ((Parameters.current_user.accounts.IndexOf(thisID) == -1) &&
                                (GlobalVar.ActiveId != thisID)) //tilknyttede til bruger rolle og aktuelle regnskab
                                    dt.Rows.Remove(dt.Rows[i]); //Fjern
                            }
                        }
                        #endregion

                        // The wait form is closed and disposed here, before the modal search
                        // dialog opens, so the dialog is not covered by it.
                        _WaitFormSmall.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _WaitFormSmall.CloseWaitForm(200);
                        _WaitFormSmall.Dispose();


                        DialogResult choice = DialogResult.None;
                        // The dialog receives the filtered table and reports the user's action
                        // through choice. The returned string is later matched against the "id"
                        // column and parsed as the new company id.
                        string selectString = F5_search.search_of_financial_accounting(dt, "", ref choice, "id");

                        // Only OK with a non-empty selection continues. Cancelling leaves the
                        // current company active, although the child windows have already been
                        // closed above.
                        if (choice == DialogResult.OK)
                        {

                            if (!string.IsNullOrEmpty(selectString))
                            {
                                // Every step of the switch runs inside this try. An exception is
                                // written to the error log and shown as one generic message, and
                                // GlobalVar values assigned before the failure keep their new
                                // values.
                                try
                                {

                                    int selectId = 0;
                                    // A selection that does not parse leaves selectId at 0.
                                    // Picking the company that is already active skips the whole
                                    // switch.
                                    Int32.TryParse(selectString, out selectId);

                                    if (selectId != GlobalVar.ActiveId)
                                    {
                                        // A new wait form instance is created because the earlier
                                        // one was disposed.
                                        _WaitFormSmall = new Loader.WaitFormSmall();
                                        _WaitFormSmall.Show();
                                        _WaitFormSmall.SetLoaderText("Skifter.. [ Regnskab ]..", 500);

                                        using (db_conn conn = new db_conn()) //ny regnskab
                                        {

                                            // The name is found by comparing the "id" text exactly
                                            // with the selected string. The loop stops at the
                                            // first match that has a non-empty name. If no row
                                            // matches, the name stays empty.
                                            string selectName = "";
                                            foreach (DataRow dr in dt.Rows)
                                            {
                                                if (dr["id"].ToString() == selectString)
                                                {
                                                    selectName = dr["NAME"].ToString();
                                                }

                                                if (selectName != "") { break; }
                                            }

                                            // The company name and ActiveId are updated first, so
                                            // everything read from here on works with the new
                                            // company.
                                            GlobalVar.ActiveCompanyName = selectName;
                                            GlobalVar.ActiveId = selectId;

                                            DataTable dt_dates = new DataTable();
                                            // Only the first row of the account year table is
                                            // used.
                                            dt_dates = db_account_year_func.get_account_year(conn.da);

                                            // If the table has no rows or the columns are not
                                            // DateTime values, the error is shown and FromYear,
                                            // ToYear and LastActiveFinancialYearId keep their
                                            // previous values. The switch still continues.
                                            try
                                            {
                                                // Convert.ToString formats the dates with the
                                                // current culture, so the stored text depends on the
                                                // machine's regional settings.
                                                GlobalVar.FromYear = Convert.ToString((DateTime)dt_dates.Rows[0]["StartDate"]);
                                                GlobalVar.ToYear = Convert.ToString((DateTime)dt_dates.Rows[0]["EndDate"]);
                                                // The financial year id is just the year part of
                                                // StartDate; for example, a year that starts in 2024
                                                // gives 2024.
                                                GlobalVar.LastActiveFinancialYearId = ((DateTime)dt_dates.Rows[0]["StartDate"]).Year;

                                            }
                                            catch (System.Exception ex)
                                            {
                                                LandaroMessageBox.Show("Fejl: " + ex.Message);
                                            }

                                            _WaitFormSmall.SetLoaderText("Regnskab skift.. Succesfuldt..  [ 'ok' ]", 200);
                                            _WaitFormSmall.CloseWaitForm(200);
                                            _WaitFormSmall.Dispose();
                                        }

                                        using (var CONN = new db_conn(this.Name))
                                        {
                                            // The employee id for the current user in the new
                                            // company is looked up. A result of 0 means the user
                                            // has no linked employee, and the user is then
                                            // prompted to pick or create one.
                                            GlobalVar._CurrentMedarbejderId = GlobalFunctionsFunc.GetMedarbejderId();
                                            // opretter medarbejder hvis user id ikke findes
                                            if (GlobalVar._CurrentMedarbejderId == 0)
                                            {
                                                var F5_prompt_select_employee = new Prompt_select_employee();
                                                F5_prompt_select_employee.head_description = "Brugeren " + GlobalVar._CurrentUser + " er ikke tilknyttet nogen medarbejder i dette regnskab" + Environment.NewLine;

                                                // If the prompt is not confirmed with OK,
                                                // _CurrentMedarbejderId stays 0 for this company.
                                                var result = F5_prompt_select_employee.ShowDialog();

                                                if (result == DialogResult.OK)
                                                {
                                                    using (var efdata = new Utilities.EF.LandaroGeneralDataEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroGeneralDataEntities")))
                                                    {
                                                        int employee_id = 0;
                                                        // When auto-create is checked, a new employee row is
                                                        // built from the current user's AppUsers record and
                                                        // assigned to the new ActiveId. Its Id is read after
                                                        // SaveChanges so that it holds the stored key. If no
                                                        // AppUsers record is found, employee_id stays 0.
                                                        if (F5_prompt_select_employee.cbx_auto_create_employee.CheckState == CheckState.Checked)
                                                        {
                                                            var auuser = efdata.AppUsers.Where(w => w.Id == GlobalVar._CurrentUserId).FirstOrDefault();
                                                            if (auuser != null)
                                                            {
                                                                Utilities.EF.Medarbejder med = new Utilities.EF.Medarbejder();
                                                                med.Company = GlobalVar.ActiveId;
                                                                med.Username = auuser.Loginname;
                                                                med.Name = auuser.Name;
                                                                med.IsActive = true;
                                                                med.user_id = auuser.Id;
                                                                efdata.Medarbejder.Add(med);
                                                                efdata.SaveChanges();

                                                                employee_id = med.Id;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Otherwise the selected combo value is parsed as an
                                                            // existing employee id, and that employee is linked
                                                            // to the current user. If no employee has that id,
                                                            // nothing is changed, but the parsed id is still
                                                            // stored below.
                                                            Int32.TryParse(F5_prompt_select_employee.cb_landaro_user.Value.ToString(), out employee_id);
                                                            var medarbejder = efdata.Medarbejder.Where(w => w.Id == employee_id).FirstOrDefault();
                                                            if (medarbejder != null)
                                                                medarbejder.user_id = GlobalVar._CurrentUserId;
                                                            efdata.SaveChanges();
                                                        }
                                                        GlobalVar._CurrentMedarbejderId = employee_id;
                                                    }
                                                }
                                            }
                                        }

                                        // The cached product list is cleared so it is not reused
                                        // for the new company.
                                        GlobalVar.ProductList = null;

                                        // The in-memory lists and the global values are reloaded
                                        // before CompanyInfo is read on the next lines.
                                        Set_InMemory(true);
                                        using (var CONN = new db_conn(this.Name))
                                            run_globale_value(CONN.da);

                                        GlobalVar.ActiveStdValuta = Convert.ToString(InMemoryLists.CompanyInfo().Valuta);
                                        int vals;
                                        // The company colour is stored as an ARGB integer. A value
                                        // that fails to parse gives 0, which Color.FromArgb turns
                                        // into a colour whose Name is "0".
                                        Int32.TryParse(Convert.ToString(InMemoryLists.CompanyInfo().color), out vals);
                                        GlobalVar.ActiveColor = Color.FromArgb(vals);

                                        // The CompanyInfo list is refreshed only after its
                                        // currency and colour have been copied into GlobalVar.
                                        UpdInMemoryLists.upd_CompanyInfo(true);

                                        // The "Company" status bar panel shows the new company
                                        // name.
                                        statusbar1.Panels["Company"].Text = "Regnskab: " + GlobalVar.ActiveCompanyName;
                                        statusbar1.Refresh();

                                        SetMainFormData();
                                        LoadStyleFiles();

                                        // Color.Name of an unnamed colour is its ARGB value in
                                        // hexadecimal, so this test skips the background change
                                        // only when the stored value is 0. Example: 0 gives "0"
                                        // and the background stays as it is; 0xFF0000FF gives
                                        // "ff0000ff" and is applied.
                                        if (GlobalVar.ActiveColor.Name != "0")
                                        {
                                            // The MdiClient control is the area that hosts the
                                            // child windows, so setting its BackColor colours the
                                            // empty workspace. The mdiclient field is reassigned
                                            // for every control visited.
                                            foreach (Control ctl in this.Controls)
                                            {
                                                mdiclient = ctl as MdiClient;
                                                if (mdiclient != null)
                                                    mdiclient.BackColor = GlobalVar.ActiveColor;
                                            }
                                        }

                                        // The account sum check, the startup forms and the mail
                                        // service run last, after all company state has been set.
                                        _temp_code.check_account_sum();

                                        OpenSetStartUpForms();

                                        StartMailService();
                                    }
                                }

                                catch (System.Exception ex)
                                {
                                    string HelpErrorClass = "TryCatch";
                                    DateTime HelpErrorTime = DateTime.Now;

                                    // The timestamp is turned into text fit for a file name: "/"
                                    // and spaces become "_" and ":" is removed, so "d/m/y h:m:s"
                                    // becomes "d_m_y_hms".
                                    Utilities.Log_files.Error_log_email(HelpErrorClass, HelpErrorTime.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "MainFormLandaro.cs search_of_financial_accounting (#search_of_financial_accounting)", ex, "");

                                    LandaroMessageBox.Show("Fejl i det valgte regnskab!\nkontakt din LANDARO administrator",
                                        "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }

                            }

                        }


                    }



                    break;
                // Creating a company uses the same confirmation and child-closing steps as
                // switching company.
                case ("opretregnskab"):


                    if (this.MdiChildren.Length > 0)
                        Reault = LandaroMessageBox.Show("Alle åbne vinduer vil blive lukket ved regnskabs skift\n Ønsker du at fortsætte", "ADVARSEL", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    else
                        Reault = DialogResult.Yes;

                    if (Reault == DialogResult.Yes)
                    {


                        Form[] childs = this.MdiChildren;

                        for (int i = 0; i < childs.Length; i++)
                        {

                            Form child = childs[i];
                            child.Close();


                        }


                        // HasAccess fills the four static permission flags by reference for the
                        // "Opretregnskab" right. Only the access flag is needed to open the
                        // creation dialog.
                        GlobalFunctionsFunc.HasAccess(Utilities.GlobalVar._CurrentUserId, Utilities.GlobalVar._UserRole.ToString(), "Opretregnskab",
                            ref Utilities.GlobalVar.access, ref Utilities.GlobalVar.create, ref Utilities.GlobalVar.change, ref Utilities.GlobalVar.delete);

                        if (Utilities.GlobalVar.access)
                        {
                            var OpretRegnskab = new Functions.OpretRegnskab();
                            var Result = OpretRegnskab.ShowDialog();
                            // A new company is not switched to automatically; the message tells
                            // the user to select it through the system menu.
                            if (Result == DialogResult.OK)
                            { //New account was created

                                LandaroMessageBox.Show("Regnskab er oprettet!\n"
                                + "- Vælg regnskab via systemmenu [Regnskab/Vælg regnskab]", "Nyt regnskab");
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Utilstrækkelig rettighedder");
                        }
                    }


                    break;
                case ("sletregnskab"):

                    if (this.MdiChildren.Length > 0)
                        Reault = LandaroMessageBox.Show("Alle åbne vinduer vil blive lukket ved regnskabs skift\n Ønsker du at fortsætte", "ADVARSEL", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    else
                        Reault = DialogResult.Yes;

                    if (Reault == DialogResult.Yes)
                    {


                        Form[] childs = this.MdiChildren;

                        for (int i = 0; i < childs.Length; i++)
                        {

                            Form child = childs[i];
                            child.Close();


                        }


                        // Deleting uses the same "Opretregnskab" right but needs both the access
                        // flag and the delete flag.
                        GlobalFunctionsFunc.HasAccess(Utilities.GlobalVar._CurrentUserId, Utilities.GlobalVar._UserRole.ToString(), "Opretregnskab",
                            ref Utilities.GlobalVar.access, ref Utilities.GlobalVar.create, ref Utilities.GlobalVar.change, ref Utilities.GlobalVar.delete);

                        if (Utilities.GlobalVar.access && Utilities.GlobalVar.delete)
                        {
                            // This loop closes any MDI children that are still open before the
                            // delete dialog is shown.
                            foreach (var child in this.MdiChildren)
                            {
                                child.Close();
                            }

                            var SletRegnskab = new Functions.SletRegnskab();
                            // The delete dialog is shown as a fixed, centred, topmost modal window
                            // without minimize or maximize buttons.
                            SletRegnskab.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                            SletRegnskab.MaximizeBox = false;
                            SletRegnskab.MinimizeBox = false;
                            SletRegnskab.ShowInTaskbar = false;
                            SletRegnskab.StartPosition = FormStartPosition.CenterParent;
                            SletRegnskab.TopMost = true;

                            if (SletRegnskab.ShowDialog() == DialogResult.OK)
                            {
                                //Result
                                int _CurrentRegnskub = SletRegnskab._thisRegnskab;
                                // The chosen company id and name are read from the dialog before
                                // it is disposed. The companies are deleted only if DeleteRegnskab
                                // reports success.
                                string _CurrentRegnskubName = SletRegnskab._thisRegnskabName; //Name/description
                                SletRegnskab.Dispose();
                                if (GlobalFunctionsFunc.DeleteRegnskab(_CurrentRegnskub))
                                {
                                    GlobalFunctionsFunc.DeleteCompanies(_CurrentRegnskub);
                                    LandaroMessageBox.Show("Regnskab " + _CurrentRegnskubName + " er nu slettet!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Det valgte regnskab fejlede ved sletning!\nkontakt din LANDARO administrator", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                }
                            }
                            else
                            {
                                // The dialog is disposed on the cancel path as well.
                                SletRegnskab.Dispose();
                            }
                        }
                        else
                        {
                            LandaroMessageBox.Show("Utilstrækkelig rettighedder", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }



                    }


                    break;
                case ("licensoplysninger"):

                    // After the license dialog closes, the dealer info, main form data, mail
                    // service and main menu are rebuilt, so changes to the license take effect
                    // without a restart.
                    LicenseAboInfo LicenseAboInfo = new LicenseAboInfo(false);
                    LicenseAboInfo.ShowDialog();

                    getdealer = new Functions.DealerInfo();
                    SetMainFormData();
                    StartMailService();

                    CreateMainMenu(true);

                    // The status bar is updated through Invoke when this runs on a thread other
                    // than the one that owns the control, and directly otherwise.
                    if (statusbar1.InvokeRequired)
                    {
                        statusbar1.Invoke(new MethodInvoker(delegate
                        {
                            SetStatusBarInfos();
                        }));
                    }
                    else
                    {
                        SetStatusBarInfos();
                    }
                    break;
                case ("forhandler"):
                    Dealer_detail Dealer_detail = new Dealer_detail();
                    Dealer_detail.ShowDialog();
                    break;


                case ("tabbedmdi"):

                    // The checked state of the state button turns the tabbed MDI manager on or
                    // off.
                    bool bTabbedMdiOn = GetStateButtonTool(e.Tool).Checked;
                    this.ultraTabbedMdiManager1.Enabled = bTabbedMdiOn;

                    // The arrange-icons command is hidden from the window list tool after this
                    // toggle.
                    Infragistics.Win.UltraWinToolbars.MdiWindowListTool windowListTool = this.ultraToolbarsManager1.Tools["MDIWindowListTool1"] as Infragistics.Win.UltraWinToolbars.MdiWindowListTool;
                    windowListTool.DisplayArrangeIconsCommand = Infragistics.Win.UltraWinToolbars.MdiWindowListCommandDisplayStyle.None;

                    this.UpdateMoveButtonState();
                    break;
                case ("new horizontal tab group"):
                    Infragistics.Win.UltraWinTabbedMdi.MdiTab activeTab = ultraTabbedMdiManager1.ActiveTab;

                    // The orientation is set before the active tab moves to a new last group, so
                    // the new group is laid out in that direction.
                    ultraTabbedMdiManager1.Orientation = Orientation.Horizontal;

                    activeTab.MoveToNewGroup(Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupPosition.Last);

                    break;
                case ("new vertical tab group"):


                    Infragistics.Win.UltraWinTabbedMdi.MdiTab activeTab2 = ultraTabbedMdiManager1.ActiveTab;


                    ultraTabbedMdiManager1.Orientation = Orientation.Vertical;


                    activeTab2.MoveToNewGroup(Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupPosition.Last);
                    break;
                case ("move to previous tab group"):


                    Infragistics.Win.UltraWinTabbedMdi.MdiTab activeTab3 = ultraTabbedMdiManager1.ActiveTab;


                    // The active tab moves to the next or previous tab group relative to its
                    // current one.
                    activeTab3.MoveToGroup(Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupPosition.Previous);
                    break;
                case ("move to next tab group"):


                    Infragistics.Win.UltraWinTabbedMdi.MdiTab activeTab4 = ultraTabbedMdiManager1.ActiveTab;


                    activeTab4.MoveToGroup(Infragistics.Win.UltraWinTabbedMdi.MdiTabGroupPosition.Next);
                    break;
                case ("show hidden forms"):
                    ShowHiddenForms();
                    break;
                case ("gdpr"):
                    AcceptGDPR AcceptGDPR = new AcceptGDPR();
                    AcceptGDPR.ShowDialog();
                    break;
                case ("nemhandelsignup"):
                    NemHandelSignUp NHS = new NemHandelSignUp(false);
                    NHS.ShowDialog();
                    break;

            }
        }


        /// <summary>
        /// Panel keys are matched exactly, with case, unlike the lowercased toolbar keys; unknown
        /// keys do nothing.
        /// </summary>
        private void statusbar1_ButtonClick(object sender, Infragistics.Win.UltraWinStatusBar.PanelEventArgs e)
        {
            string key = e.Panel.Key;

            switch (key)
            {
                case "Dashboard":
                    FormCollection fc = Application.OpenForms;

                    Form frmSendToBack = new Form();
                    bool isNotToBeSendToBack = true;
                    bool isDashboardExists = false;

                    // The first pass over the open forms only checks whether a dashboard form
                    // exists.
                    foreach (Form item in fc)
                    {
                        // An open dashboard is brought forward; when none is found, one is
                        // created.
                        if (item.GetType().Equals(typeof(Landaro.Dashboard.DashBoardWin8)))
                        {
                            isDashboardExists = true; //contains 
                        }
                    }

                    if (isDashboardExists)
                    {
                        // The second pass records the dashboard form and, if another form is the
                        // active tab, stores that form in _BeforeDachboard. When the dashboard
                        // itself is the active tab, _BeforeDachboard keeps the form stored on an
                        // earlier click.
                        foreach (Form item in fc)
                        {
                            if (item.GetType().Equals(typeof(Landaro.Dashboard.DashBoardWin8)))
                            {
                                frmSendToBack = item;
                                if ((Form)ultraTabbedMdiManager1.ActiveTab.Form == item)
                                    isNotToBeSendToBack = false;

                            }
                            else if ((Form)ultraTabbedMdiManager1.ActiveTab.Form == item)
                                _BeforeDachboard = item;
                        }

                        // Clicking while the dashboard is the active tab sends it back and focuses
                        // the form that was active before it; otherwise the dashboard is brought
                        // to the front.
                        if (isNotToBeSendToBack)
                            frmSendToBack.BringToFront();
                        else
                        {
                            frmSendToBack.SendToBack();
                            _BeforeDachboard.Focus();
                        }
                    }
                    else
                    {
                        // A new dashboard fills the MDI area from the top-left corner.
                        Landaro.Dashboard.DashBoardWin8 dashboard = new Landaro.Dashboard.DashBoardWin8();
                        dashboard.MdiParent = this;
                        dashboard.Text = "Dashboard";
                        dashboard.StartPosition = FormStartPosition.Manual;
                        dashboard.Top = 0;
                        dashboard.Left = 0;
                        dashboard.Dock = DockStyle.Fill;
                        dashboard.Show();
                        // The tab settings are applied to whichever tab is active right after
                        // Show, and they remove that tab's close button and stop it from being
                        // dragged.
                        ultraTabbedMdiManager1.ActiveTab.Settings.CloseButtonVisibility = Infragistics.Win.UltraWinTabs.TabCloseButtonVisibility.Never;
                        //Prevent the user from changing the current tab group position
                        ultraTabbedMdiManager1.ActiveTab.Settings.AllowDrag = Infragistics.Win.UltraWinTabbedMdi.MdiTabDragStyle.None;
                    }
                    break;
                case "MailService_on_off":
                    // The switch receives the current mail service flag.
                    MailService_on_off_switch(GlobalVar.use_landaro_mail_service);
                    break;
                case "MailBox":
                    // Every click opens a new mailbox window as an MDI child.
                    Landaro.MailService.MailBox MailService = new Landaro.MailService.MailBox();

                    MailService.Text = "Mailbox";
                    MailService.MdiParent = this;
                    MailService.StartPosition = FormStartPosition.Manual;
                    MailService.Top = 0;
                    MailService.Left = 0;

                    MailService.Show();
                    break;
                default:
                    break;
            }
        }

        private void TbxLandaroGlobalSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Return key triggers a search, and empty search text is ignored.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(TbxGlobalSearch.Text))
                {
                    // The unique stamp is stored in Tag so that several search result windows can
                    // be told apart.
                    string UnikID = Utilities.tools.UnikFormStamp();

                    LandaroGlobalSearch LandaroGlobalSearch = new LandaroGlobalSearch()
                    { Text = "Landaro Søgeresultat", Tag = UnikID };

                    LandaroGlobalSearch.MdiParent = this;
                    LandaroGlobalSearch.StartPosition = FormStartPosition.Manual;
                    LandaroGlobalSearch.Top = 0;
                    LandaroGlobalSearch.Left = 0;
                    // The search text is handed to the result form before the box is cleared.
                    LandaroGlobalSearch._searchText = TbxGlobalSearch.Text;
                    TbxGlobalSearch.Text = "";

                    LandaroGlobalSearch.Show();

                }
            }

        }

        private void ultraTabbedMdiManager1_TabSelected(object sender, Infragistics.Win.UltraWinTabbedMdi.MdiTabEventArgs e)
        {
            // The display text of the selected tab is stored in GlobalVar.
            GlobalVar.LastSelectedMdiTab = ultraTabbedMdiManager1.ActiveTab.TextResolved;
        }

        private void btn_show_messages_Click(object sender, EventArgs e)
        {
            // The button toggles the panel; each time it is shown, its content is rebuilt from the
            // database.
            if (pnl_messages.Visible)
                pnl_messages.Visible = false;
            else
            {
                using (var conn = new db_conn(this.Name))
                {
                    pnl_messages.Visible = true;
                    pnl_messages.ClientArea.Controls.Clear();
                    // The 10 newest messages of the logged-in user are read.
                    DataTable dialog_popup = db_dialog_popup_func.get_dialog_popup_by_user_id(10, conn.da);

                    // The single full-width column grows by two rows per message: an auto-sized
                    // row for the message and a 10-pixel spacer row. Example: two messages give
                    // rows message, spacer, message, spacer, so RowCount ends at 4.
                    TableLayoutPanel tlp = new TableLayoutPanel() { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 0 };
                    tlp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));

                    pnl_messages.ClientArea.Controls.Add(tlp);

                    // One light-grey appearance object is shared by all message panels.
                    Infragistics.Win.Appearance trap = new Infragistics.Win.Appearance();
                    trap.BackColor = Color.LightGray;


                    foreach (DataRow dr in dialog_popup.Rows)
                    {
                        tlp.RowCount += 1;
                        tlp.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.AutoSize));

                        Infragistics.Win.Misc.UltraPanel uc_message = new Infragistics.Win.Misc.UltraPanel() { Appearance = trap, UseAppStyling = false, Dock = DockStyle.Fill };

                        uc_message.ClientArea.Controls.Add(new Infragistics.Win.Misc.UltraLabel() { Text = dr["footer"].ToString(), Dock = DockStyle.Bottom, Font = new Font("Microsoft Sans Serif", 8F), UseAppStyling = false });
                        uc_message.ClientArea.Controls.Add(new Infragistics.Win.Misc.UltraLabel() { Text = dr["text"].ToString(), Dock = DockStyle.Fill, Font = new Font("Microsoft Sans Serif", 10F), UseAppStyling = false });
                        uc_message.ClientArea.Controls.Add(new Infragistics.Win.Misc.UltraLabel() { Text = dr["caption"].ToString(), Dock = DockStyle.Top, Font = new Font("Microsoft Sans Serif", 14F), UseAppStyling = false });

                        // The message goes into the row just added, because RowCount was increased
                        // before this call.
                        tlp.Controls.Add(uc_message, 0, tlp.RowCount - 1);

                        tlp.RowCount += 1;
                        tlp.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));


                    }



                }
            }
        }

        /// <summary>
        /// Nothing runs when RunBg is false, and the loop is only started while the worker is not
        /// already busy.
        /// </summary>
        private void Run_bw_BigTasksLoop()
        {
            if (RunBg == false)
                return;

            // Start bigtaskloop in background
            if (!bw_BigTasksLoop.IsBusy)
            {
                bw_BigTasksLoop.WorkerReportsProgress = true;
                bw_BigTasksLoop.WorkerSupportsCancellation = true;

                // The work and completion handlers are subscribed before RunWorkerAsync so that
                // both are in place when the worker starts.
                bw_BigTasksLoop.DoWork += bw_BigTasksLoop_DoWork;
                bw_BigTasksLoop.RunWorkerCompleted += bw_BigTasksLoop_RunWorkerCompleted;

                bw_BigTasksLoop.RunWorkerAsync();
                // The running flag and the heartbeat time are set as the loop starts, giving the
                // monitor timer a starting point to check later heartbeats against.
                BigTasksStatus.IsRunning = true;
                BigTasksStatus.LastHeartbeat = DateTime.Now;

                // Timer for heartbeat monitoring
                StatusMonitorTimer.Interval = 10000; // 10 seconds
                StatusMonitorTimer.Tick += StatusMonitorTimer_Tick;
                StatusMonitorTimer.Start();
            }
        }
    }
}
