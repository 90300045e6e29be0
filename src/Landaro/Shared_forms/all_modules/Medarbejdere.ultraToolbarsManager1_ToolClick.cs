/*
 * Runs the employee form's edit cycle from its toolbar. Add and edit unlock the data groups and
 * switch to the detail tab. Save validates the current employee row, saves it with its department
 * settings, and can send the employee to the configured mobile-app provider. Cancel rolls the
 * changes back and locks the form again. The add, edit, save and cancel cases switch the same four
 * tools and the same four field groups in opposite directions, so the form is either in view mode
 * (add and edit clickable) or in edit mode (save and cancel clickable). All cases share the
 * binding source _bsMedarbejder and the dataset _dsMedarbejder. The F5 product-search handlers
 * also read the row that is current in that binding source. The remaining handlers toggle the
 * local menu, reload work-hour templates, lay out the price grid, and stop one mobile-app user
 * from being linked to two employees.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.ImportDef;
using ToolLib;
using Apacta = Landaro.ThirdParty.Apacta;

namespace Landaro.Shared_forms.all_modules
{
    public partial class Medarbejdere : Form
    {
        /// <summary>
        /// Handles the ToolClick event of the ultraToolbarsManager1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Infragistics.Win.UltraWinToolbars.ToolClickEventArgs" /> instance containing the event data.</param>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are lowercased before matching, so "Save" and "save" reach the same case;
            // a key with no matching case passes through the switch and does nothing.
            string key = e.Tool.Key.ToLower();
            switch (key)
            {
                case "add":
                    #region

                    // Enters edit mode: only save and cancel stay clickable, so a second add or an
                    // edit cannot start while this row is pending.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    // SetMemGroupEnable takes the literal strings "enable" or "disable"; these
                    // four groups and the department menu are unlocked here and locked again by
                    // save and cancel.
                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "enable");
                    gb_departments_menu.Enabled = true;

                    // The employee id box stays read-only even in edit mode; this code never
                    // assigns the new row's id column.
                    TbxEmployeeId.ReadOnly = true;
                    // Editing happens on tab 1; when tab 0 is showing, both SelectedTab and
                    // ActiveTab are moved so the shown tab and the active tab agree.
                    if (TabControl.SelectedTab.Index == 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[1];
                        TabControl.ActiveTab = TabControl.Tabs[1];
                    }

                    // The new row gets blank strings, zero prices and false flags before it is
                    // added; Company is set to GlobalVar.ActiveId and LastLogin to the current
                    // local time.
                    DataRow nyrow = _dsMedarbejder.Tables["Medarbejder"].NewRow();
                    nyrow["Company"] = GlobalVar.ActiveId;
                    nyrow["Username"] = "";
                    nyrow["Password"] = "";
                    nyrow["Name"] = "";
                    nyrow["IsActive"] = false;
                    nyrow["LastLogin"] = DateTime.Now;
                    nyrow["Product_no"] = "";
                    nyrow["Sales_Price"] = 0.00m;
                    nyrow["Cost_Price"] = 0.00m;
                    // The fourteen start and end cells for Monday to Sunday all start as DBNull,
                    // so a new employee has no working hours set.
                    nyrow["Mon_Start"] = DBNull.Value;
                    nyrow["Mon_End"] = DBNull.Value;
                    nyrow["Tue_Start"] = DBNull.Value;
                    nyrow["Tue_End"] = DBNull.Value;
                    nyrow["Wed_Start"] = DBNull.Value;
                    nyrow["Wed_End"] = DBNull.Value;
                    nyrow["Thu_Start"] = DBNull.Value;
                    nyrow["Thu_End"] = DBNull.Value;
                    nyrow["Fri_Start"] = DBNull.Value;
                    nyrow["Fri_End"] = DBNull.Value;
                    nyrow["Sat_Start"] = DBNull.Value;
                    nyrow["Sat_End"] = DBNull.Value;
                    nyrow["Sun_Start"] = DBNull.Value;
                    nyrow["Sun_End"] = DBNull.Value;
                    nyrow["IsPosUser"] = false;
                    nyrow["PosUserId"] = DBNull.Value;
                    nyrow["PosUserName"] = "";
                    nyrow["user_id"] = 0;
                    nyrow["Initials"] = "";
                    nyrow["mobil_id"] = "";
                    nyrow["email"] = "";
                    nyrow["mobile"] = "";
                    nyrow["show_on_mobilapp"] = false;
                    nyrow["last_name"] = "";
                    nyrow["Product_no_appendix"] = "";
                    nyrow["color"] = 0;
                    nyrow["settings"] = "";
                    nyrow["department"] = 0;
                    nyrow["Lokation"] = "";
                    nyrow["Dim"] = "";
                    nyrow["Type"] = "";
                    // New employees are shown on work orders and on the calendar by default, while
                    // user_id, color and department start at 0.
                    nyrow["ShowOnWorkorder"] = true;
                    nyrow["ShowOnCalendar"] = true;
                    // A new employee starts with the all-departments box checked and the other
                    // department box cleared.
                    cbx_all_departments.CheckState = System.Windows.Forms.CheckState.Checked;
                    cb_departments_all.CheckState = CheckState.Unchecked;

                    // The row is added only after every default is set. The grid's last row is
                    // then activated and selected, so the new employee becomes the current row.
                    _dsMedarbejder.Tables["Medarbejder"].Rows.Add(nyrow);
                    GridEmployees.Rows[GridEmployees.Rows.Count - 1].Activate();
                    GridEmployees.Rows[GridEmployees.Rows.Count - 1].Selected = true;
                    GridEmployees.Refresh();
                    break;

                #endregion 

                case "edit":
                    #region

                    // Same switch to edit mode as for add, but no row is created: the current row
                    // is edited in place.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "enable");
        
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "enable");
                    gb_departments_menu.Enabled = true;

                    TbxEmployeeId.ReadOnly = true;
                    // The department list can only be changed when "all departments" is unchecked;
                    // the current employee's checkbox state decides which.
                    if (cbx_all_departments.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        this.lv_departments.Enabled = false;
                    } else
                    {
                        this.lv_departments.Enabled = true;
                    }

                    if (TabControl.SelectedTab.Index == 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[1];
                        TabControl.ActiveTab = TabControl.Tabs[1];
                    }

                    break;

                #endregion 

                case "save":
                    #region

                    // Validate(true, true) must report the form valid. If it does not, nothing is
                    // saved, no tools change and the form stays in edit mode.
                    if (val_employee.Validate(true, true).IsValid)
                    {
                        // The picked colour is written as its ARGB integer into tbColorInt before
                        // the row is saved; for example, opaque red gives -65536.
                        int colorInteger = this.cp_employee_color.Color.ToArgb();
                        this.tbColorInt.Text = colorInteger.ToString();
                        System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                        // The current row's position in the table is captured before the save. All
                        // later reads of the saved employee, such as id, mobil_id and names, go
                        // through this index.
                        DataRow currRow = ((DataRowView)_bsMedarbejder.Current).Row;
                        int cur_index = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(currRow);
                        int curr_emp_no = _bsMedarbejder.Position;
                        // DoInsertUpdateCancel is called with "save" here and with "Cancel" in the
                        // cancel case; both calls pass 1 as the last argument.
                        DbFunctionsAll.DoInsertUpdateCancel("save", _bsMedarbejder, _dsMedarbejder, "Medarbejder", 1);
                        try
                        {
                            //  Gem default calendar indst.
                            List<int> departments = new List<int> { };
                            // The Tag of each checked list item is parsed as a department id, and
                            // Tags that are not numbers or are 0 or less are skipped. For example,
                            // checked Tags "3", "x" and "0" give the list [3]. A null Tag throws,
                            // and the catch below handles it.
                            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in lv_departments.Items)
                            {
                                if (lvItem.CheckState == CheckState.Checked)
                                {
                                    int dep_id = 0;
                                    int.TryParse(lvItem.Tag.ToString(), out dep_id);
                                    if (dep_id > 0)
                                        departments.Add(dep_id);
                                }
                            }
                            // The all-departments flag and the list are both stored, even when the
                            // flag is set, and saved together in one save_settings call.
                            this.change_settings.all_departments = cbx_all_departments.Checked;
                            this.change_settings.departments = departments;
                            employee_settings.save_settings(this.change_settings);
                        }
                        catch (Exception exc2)
                        {
                            // A failure here is logged and shown; the employee row is already saved
                            // and the form still returns to view mode. The log name is the current
                            // time with slashes, spaces and colons removed, so it can be used as a
                            // file name.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Medarbejdere.cs ultraToolbarsManager1_ToolClick (#save change_settings)", exc2, "");
                            Utilities.LandaroMessageBox.Show("Afdelingsindstillingerne kunne ikke gemmes" + Environment.NewLine + exc2.Message, "Medarbejder", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        // Back to view mode, the mirror of the add and edit cases; this runs
                        // whether or not the department settings were saved.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                        DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "disable");
                        DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");
                        DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "disable");
                        DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "disable");
                        gb_departments_menu.Enabled = false;

                        // View mode always shows tab 0 again, the reverse of the switch to tab 1
                        // when editing starts.
                        if (TabControl.SelectedTab.Index != 0)
                        {
                            TabControl.SelectedTab = TabControl.Tabs[0];
                            TabControl.ActiveTab = TabControl.Tabs[0];
                        }

                        // Opret bruger til Mobil hvis det er valgt.
                        string mobil_id = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["mobil_id"].ToString();
                        // The id is read from the saved row with int.Parse, so it must hold a
                        // number here; an empty or non-numeric value throws.
                        int emp_no = int.Parse(_dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["id"].ToString());
                        // The mobile-app push runs only when the employee is marked for the app,
                        // the company has the app switched on and a provider name is set. The
                        // provider name is compared in lowercase, and the user is then asked to
                        // confirm. Answering No skips the push, but the local save still stands.
                        if (cb_show_on_mobilapp.Checked && company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                // Opdatere Apacta bruger
                                if (Utilities.LandaroMessageBox.Show("Ønsker du at opdatere medarbejderen ud til Apacta??", "Apacta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    // Reached only after the user answers Yes. The connection is
                                    // used for the product price lookup, and its adapter and
                                    // connection are passed to the update call.
                                    using (db_conn conn = new db_conn())
                                    {
                                        // The provider is searched first by the stored mobil_id,
                                        // then by the employee number as ERP id, so an employee
                                        // with no mobil_id can still be matched. The result
                                        // decides between POST for a new user and PUT for an
                                        // existing one.
                                        bool user_exist = false;
                                        if (!string.IsNullOrEmpty(mobil_id))
                                            user_exist = Apacta.toolbox.check_user_exist_by_mobil_id(mobil_id);
                                        if (!user_exist)
                                            user_exist = Apacta.toolbox.check_user_exist_by_erp_id(emp_no.ToString(), emp_no);

                                        // Only the first_name column goes into full_name; it alone
                                        // must be non-empty before anything is sent.
                                        string full_name = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["first_name"].ToString(); // Medarbejderens fornavn.
                                        string last_name = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["last_name"].ToString(); // Medarbejderens efternavn.
                                        string email = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["email"].ToString(); // Medarbejderens primære email
                                        string apacta_password = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["Password"].ToString(); // Det password som er aftalt
                                        string mobile_number = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["mobile"].ToString(); // Medarbejderens telefon nummer
                                        string product_no = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["Product_no"].ToString(); // Medarbejder timetype

                                        // Without a valid email nothing is sent, and the message
                                        // below is shown instead.
                                        if (GlobalFunctionsFunc.IsValidEmailAdresse(email))
                                        {
                                            // Find salgspris/kostpris på default produktet for medarbejderen.
                                            decimal sale = 0;
                                            decimal cost = 0;
                                            // Prices come from the employee's default product in
                                            // Product_no, using its StdSalg and StdKost fields.
                                            // They stay 0 when there is no product number, no
                                            // matching product or a value that will not parse. A
                                            // product with StdSalg "450" and StdKost "300" sends
                                            // sale 450 and cost 300.
                                            if (!string.IsNullOrEmpty(product_no))
                                            {
                                                DataTable dt = db_products_func.get_product_by_product_no(product_no, true, conn.da); // Henter timetype i forh. til priser.
                                                if (dt.Rows.Count > 0)
                                                {
                                                    decimal.TryParse(dt.Rows[0]["StdSalg"].ToString(), out sale);
                                                    decimal.TryParse(dt.Rows[0]["StdKost"].ToString(), out cost);
                                                }
                                            }

                                            // The body carries the email, password, names, mobile
                                            // number, both prices and the employee number as ERP
                                            // id.
                                            string posted_data = Apacta.toolbox.build_employee_json_str(email, apacta_password, full_name, last_name, mobile_number, sale, cost, emp_no.ToString());
                                            string posted_method = "";
                                            if (!user_exist)
                                                posted_method = "POST";
                                            else
                                                posted_method = "PUT";

                                            try
                                            {
                                                // An employee without a first name is not sent; a
                                                // message naming the employee id is shown instead.
                                                if (!string.IsNullOrEmpty(full_name))
                                                {
                                                    // mobil_id is passed by ref. After a POST, the id
                                                    // returned for the created user is written into the
                                                    // row. AcceptChanges then marks the whole dataset
                                                    // unchanged, so this write-back is not left as a
                                                    // pending edit.
                                                    Apacta.runs.add_upd_employee(emp_no, posted_data, posted_method, ref mobil_id, conn.da, conn.cn);
                                                    // returnere mobil_id som medarbejderen er oprette med, her skrives den tilbage til datasættet
                                                    if (posted_method == "POST")
                                                    {
                                                        _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["mobil_id"] = mobil_id;
                                                        _dsMedarbejder.AcceptChanges();
                                                    }
                                                } else
                                                {
                                                    Utilities.LandaroMessageBox.Show("Medarbejder med id  " + emp_no + " mangler et navn for at den kan blive opdateret til Apacta", "Apacta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                }
                                                // Leaves the handler after the attempt; nothing else
                                                // follows in the save case, so this works the same
                                                // as the break.
                                                return;
                                            }
                                            catch (System.Net.WebException webException)
                                            {
                                                // The server's response body is shown to the user
                                                // as-is. With no response, for example when the
                                                // connection fails, the error's message is shown.
                                                if (webException.Response != null)
                                                {
                                                    // The response and its stream reader are disposed
                                                    // once the body text has been read for the message.
                                                    using (System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)webException.Response)
                                                    {
                                                        using (System.IO.StreamReader reader = new
                                                        System.IO.StreamReader(resp.GetResponseStream()))
                                                        {
                                                            string output = reader.ReadToEnd();
                                                            // 422 er medarbejder/bruger eksistere....
                                                            Utilities.LandaroMessageBox.Show("code_1" + Environment.NewLine + output, "Apacta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }
                                                else
                                                    Utilities.LandaroMessageBox.Show("code_1" + Environment.NewLine + webException.Message, "Apacta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                // After a failed call the method returns, and
                                                // mobil_id in the row stays as it was before.
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            Utilities.LandaroMessageBox.Show("For at kunne opdatere medarbejder til Apacta, skal der være indtastet en valid email-adr??", "Apacta", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    break;

                #endregion 

                case "cancel":
                    #region

                    // The rollback runs first; then the tools return to view mode, just as after a
                    // successful save.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsMedarbejder, _dsMedarbejder, "Medarbejder", 1);
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    // The in-memory department settings that edit mode changed are replaced by a
                    // new employee_settings object for the same employee id. departmens_content
                    // then runs, so department edits that were never saved are not kept.
                    this.change_settings = new employee_settings(this.change_settings.employee_id);
                    departmens_content();

                    DbFunctionsAll.SetMemGroupEnable(Gb_BasicData, "disable");
                    DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");
                    DbFunctionsAll.SetMemGroupEnable(Pnl_Generelt_Priser, "disable");
                    DbFunctionsAll.SetMemGroupEnable(gbPosMedarbejder, "disable");
                    gb_departments_menu.Enabled = false;

                    // As after a save, the form goes back to tab 0 when another tab is showing.
                    if (TabControl.SelectedTab.Index != 0)
                    {
                        TabControl.SelectedTab = TabControl.Tabs[0];
                        TabControl.ActiveTab = TabControl.Tabs[0];
                    }

                    // The validator runs once more with both flags false after the values have
                    // been rolled back.
                    val_employee.Validate(false, false);
                    break;

                #endregion 

                case "exitform":
                    #region

                    // Closes the form; the edit state is not checked first, so any unsaved edit is
                    // left as it is.
                    Close();
                    break;

                #endregion 

                case "delete":
                    #region

                    break;

                #endregion 

                case "refresh":
                    #region

                    break;

                #endregion 

                case "localmenu":
                    #region

                    // Toggles the local menu. Focus goes to whichever side becomes visible: the
                    // menu when it opens, the employee grid when it closes.
                    if (this.local_menu_splitter.Collapsed == true)
                    {
                        this.local_menu_splitter.Collapsed = false;
                        this.local_menu.Focus();
                    }
                    else
                    {
                        this.local_menu_splitter.Collapsed = true;
                        this.GridEmployees.Focus();
                    }

                    break;

                    #endregion 
            }
        }

        private void local_menu_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // Every item click collapses the local menu first, including keys that have no case
            // below.
            this.local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "work_hours_tmp":
                    // ShowDialog blocks until the template editor closes. The templates are then
                    // reloaded and rebound, so changes made in the editor show up. SelectedIndex
                    // -1 leaves no template chosen.
                    employee_work_hours_tmp new_work_hours_tmp = new employee_work_hours_tmp();
                    new_work_hours_tmp.ShowDialog();
                    using (db_conn conn = new db_conn())
                    {
                        dt_work_hours_tmp = db_employees_func.select_all_work_hours_tmp(conn.da);
                        this.cb_work_hours_tmp.Clear();
                        this.cb_work_hours_tmp.DataSource = dt_work_hours_tmp;
                        this.cb_work_hours_tmp.DisplayMember = "Name";
                        this.cb_work_hours_tmp.ValueMember = "id";
                        this.cb_work_hours_tmp.SelectedIndex = -1;
                    }

                    break;

                case "to_excel":
                    break;
            }
        }

        /// <summary>
        /// Applies the shared grid override settings from Functions.ultragrid to gridmedpris.
        /// </summary>
        private void gridmedpris_InitializeLayout_1(object sender, InitializeLayoutEventArgs e)
        {
            Functions.ultragrid.set_grid_override_settings(gridmedpris);
        }

        /// <summary>
        /// Sets single-row selection with row selectors on the price grid, where a click selects
        /// the whole row. Every column is hidden first, then the five known columns are set up one
        /// by one.
        /// </summary>
        private void gridmedpris_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int hideIdx = 0;

            gridmedpris.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridmedpris.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            for (int i = 0; i <= e.Layout.Bands[0].Columns.Count - 1; i++)
            {
                e.Layout.Bands[0].Columns[i].Hidden = true;
                // Each column is also handed to Utilities.GridFilter.@default in the same pass
                // that hides it.
                Utilities.GridFilter.@default = e.Layout.Bands[0].Columns[i];
            }

            //  Medarbejder
            hideIdx = hideIdx + 1;
            // hideIdx counts up from 1, so Med_Id, Priskode, BogfTekst, Salgspris and Kostpris get
            // visible positions 1 to 5 in that order. Med_Id gets a position but stays hidden, so
            // four columns are shown.
            e.Layout.Bands[0].Columns["Med_Id"].Header.Caption = "Bruger";
            e.Layout.Bands[0].Columns["Med_Id"].Width = 60;
            e.Layout.Bands[0].Columns["Med_Id"].Header.VisiblePosition = hideIdx;
            e.Layout.Bands[0].Columns["Med_Id"].Hidden = true;
            e.Layout.Bands[0].Columns["Med_Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            //  Timetype
            hideIdx = hideIdx + 1;
            e.Layout.Bands[0].Columns["Priskode"].Header.Caption = "Timetype";
            e.Layout.Bands[0].Columns["Priskode"].Width = 60;
            e.Layout.Bands[0].Columns["Priskode"].Header.VisiblePosition = hideIdx;
            e.Layout.Bands[0].Columns["Priskode"].Hidden = false;
            // Timetype is right-aligned like the two price columns, while the text column is
            // left-aligned.
            e.Layout.Bands[0].Columns["Priskode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            //  Tekst
            hideIdx = hideIdx + 1;
            e.Layout.Bands[0].Columns["BogfTekst"].Header.Caption = "Tekst";
            e.Layout.Bands[0].Columns["BogfTekst"].Width = 160;
            e.Layout.Bands[0].Columns["BogfTekst"].Header.VisiblePosition = hideIdx;
            e.Layout.Bands[0].Columns["BogfTekst"].Hidden = false;
            e.Layout.Bands[0].Columns["BogfTekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            hideIdx = hideIdx + 1;
            e.Layout.Bands[0].Columns["Salgspris"].Header.Caption = "Salgspris";
            e.Layout.Bands[0].Columns["Salgspris"].Width = 60;
            e.Layout.Bands[0].Columns["Salgspris"].Header.VisiblePosition = hideIdx;
            e.Layout.Bands[0].Columns["Salgspris"].Hidden = false;
            // Sales and cost prices are both 60 wide and right-aligned, so their amounts line up.
            e.Layout.Bands[0].Columns["Salgspris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Kostpris
            hideIdx = hideIdx + 1;
            e.Layout.Bands[0].Columns["Kostpris"].Header.Caption = "Kostpris";
            e.Layout.Bands[0].Columns["Kostpris"].Width = 60;
            e.Layout.Bands[0].Columns["Kostpris"].Header.VisiblePosition = hideIdx;
            e.Layout.Bands[0].Columns["Kostpris"].Hidden = false;
            e.Layout.Bands[0].Columns["Kostpris"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
        }

        /// <summary>
        /// Stops one mobile-app user from being linked to two employees. If CbAppId's value already
        /// belongs to an employee whose id differs from the one in TbxEmployeeId, a message is
        /// shown and the sender is reset to old_value. A non-numeric id box counts as id 0.
        /// </summary>
        private void cb_app_user_ValueChanged(object sender, System.EventArgs e)
        {
            UltraComboEditor grd = (UltraComboEditor)sender;
            using (db_conn conn = new db_conn())
            {
                // Tjek for dobelt bruger - bruger skal kun være på en medarbejder
                int curid = 0;
                int.TryParse((this.TbxEmployeeId.Text), out curid);
                if (this.CbAppId.Value != null && db_employees_func.exist_employee_with_mobil_id(this.CbAppId.Value.ToString(), curid, conn.da) == true)
                {
                    Landaro.Utilities.LandaroMessageBox.Show("Der findes allerede en medarbejder der er linket sammet med denne Apacta bruger", "Apacta bruger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    grd.Value = old_value;
                }
            }
        }

        /// <summary>
        /// Captures the value before the list opens so ValueChanged can restore it: the value as a
        /// string, or "" when it is null.
        /// </summary>
        private void cb_app_user_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UltraComboEditor grd = (UltraComboEditor)sender;
            if (grd.Value == null)
                old_value = "";
            else
                old_value = grd.Value.ToString();
        }

        /// <summary>
        /// F5 opens the product search, seeded with the box's current text, and replaces the text
        /// only when the search ends with OK. e.Handled stops F5 from being processed further. A
        /// current row must exist, because its row is read first.
        /// </summary>
        private void cbDefaultVareNr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                using (db_conn conn = new db_conn())
                {
                    DataRow currRow = ((DataRowView)_bsMedarbejder.Current).Row;
                    int cur_index = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(currRow);
                    string productNr = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["Product_no"].ToString();
                    int id = 0;
                    int.TryParse(_dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["id"].ToString(), out id);
                    e.Handled = true;
                    DialogResult dr = DialogResult.None;
                    string returns = Landaro.Functions.F5_search.search_of_products(this.cbDefaultVareNr.Text, ref dr, this.Name);
                    if (dr == DialogResult.OK)
                        this.cbDefaultVareNr.Text = returns;
                }
            }
        }

        /// <summary>
        /// Same F5 product search as for the default product number, but it fills the appendix box.
        /// </summary>
        private void cbDefaultVareNr_appendix_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                using (db_conn conn = new db_conn())
                {
                    DataRow currRow = ((DataRowView)_bsMedarbejder.Current).Row;
                    int cur_index = _dsMedarbejder.Tables["Medarbejder"].Rows.IndexOf(currRow);
                    string productNr = _dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["Product_no"].ToString();
                    int id = 0;
                    int.TryParse(_dsMedarbejder.Tables["Medarbejder"].Rows[cur_index]["id"].ToString(), out id);
                    e.Handled = true;
                    DialogResult dr = DialogResult.None;
                    string returns = Landaro.Functions.F5_search.search_of_products(this.cbDefaultVareNr_appendix.Text, ref dr, this.Name);
                    if (dr == DialogResult.OK)
                        this.cbDefaultVareNr_appendix.Text = returns;
                }
            }
        }

        private void cbDefaultVareNr_ValueChanged(object sender, EventArgs e)
        {
        }

        private void cbDefaultVareNr_appendix_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Selects the whole time on entering an editable editor; read-only editors in view mode
        /// are left untouched.
        /// </summary>
        private void SelectAll_Time_OnEnter(object sender, EventArgs e)
        {
            UltraDateTimeEditor txt = (UltraDateTimeEditor)sender;
            if (!txt.ReadOnly)
            {
                txt.SelectAll();
            }
        }
    }
}
