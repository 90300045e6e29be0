/*
 * Loads template rows from the AppUsers table into a DataSet behind a BindingSource, then binds
 * them to the grid, the name box and both template combos; toolbar tools add, edit, save, cancel,
 * delete and reload those rows. Activating a grid row loads that row's user_settings into
 * change_settings and rebuilds the menu checklist from the licensed module items, ticking the keys
 * those settings already hold. Save writes the row first and then replaces the settings' menu list
 * with the ticked keys, using the returned id when the row was new. The update tab lists the users
 * of role "2" and overwrites each ticked user's menu list and template id with those of the chosen
 * template. change_settings must be set by a row activation before save, cancel or either list
 * rebuild reads it, and loading_checkboxex and _runWaitForm are shared by several handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.DAL;
using GlobalCacheAll;
using ToolLib;
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// Settings form for user templates. Tab 0 lists the templates, tab 1 edits the name and the
    /// ticked main-menu entries, and tab 2 pushes one template's menu set onto the ticked users.
    /// </summary>
    public class UserTemplates : Form
    {
        /// <summary>
        /// Wait dialog for the current load. GetData creates it, and on success closes it and sets
        /// it back to null. The catch blocks in UserTemplates_Load and the refresh case check it
        /// for null to find out whether a failed load left it open.
        /// </summary>
        WaitFormSmall _runWaitForm;

        /// <summary>
        /// Holds the template rows from the last GetData. It is also the DataSource of both
        /// Cb_UserTemplates and Cb_UserUpdate, so those combos show the rows as they were at the
        /// last load or refresh.
        /// </summary>
        DataTable _dtUserTemplates = new DataTable();
        /// <summary>
        /// Container for _dtUserTemplates. The add, save, cancel and delete cases reach the table
        /// through it by the name "AppUsers".
        /// </summary>
        DataSet _dsUserTemplates = new DataSet();
        /// <summary>
        /// Current position of this source decides which row save and delete act on, through
        /// _bsUserTemplates.Current.
        /// </summary>
        BindingSource _bsUserTemplates = new BindingSource();
        /// <summary>
        /// Settings of the template in the active grid row. It stays null until a row is activated.
        /// AfterRowActivate, cancel and a save of a new row each replace it with a freshly loaded
        /// instance.
        /// </summary>
        private Landaro.Parameters.user_settings change_settings;
        /// <summary>
        /// GetLicense is called on this instance each time the menu checklist is rebuilt.
        /// </summary>
        LicensLib.LicenseAbo_WS LicenseAbo = new LicensLib.LicenseAbo_WS();
        /// <summary>
        /// Re-entrancy guard shared by both "all" checkboxes and the item tick handler. Setting
        /// item states from code raises ItemCheckStateChanged, and setting cb_explorer_all raises
        /// CheckedChanged. Without the flag these handlers would keep triggering each other.
        /// </summary>
        bool loading_checkboxex = false;

        #region +++++ LoadForm

        /// <summary>
        /// Builds the controls and toolbar tab. No data is loaded here; that happens in
        /// UserTemplates_Load.
        /// </summary>
        public UserTemplates()
        {
            // Must run first. The layout call below walks Controls, and CreateTab uses this.Name,
            // and both are only set once InitializeComponent has run.
            InitializeComponent();


            // My added code here
            Functions.StyleLayout.InitializeControlsLayout(Controls);

            //Menu Build in Init


            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;   //Form _appPath
            // Set here in the constructor so the menu tab built on the next line already sees this
            // prefix.
            GlobalCache.Instance.LanguagePriFix = "GB";

            // this.Name is "UserTemplates" as set in InitializeComponent. The tools it creates are
            // the ones whose keys ultraToolbarsManager1_ToolClick switches on.
            Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            //Menu Build in Init

        }

        /// <summary>
        /// Loads the template list when the form opens. Any exception during the load is reported,
        /// logged, and closes the form.
        /// </summary>
        private void UserTemplates_Load(object sender, EventArgs e)
        {

            // Key down settings
            this.KeyPreview = true;

            // This is a static property, so the scheme is set for the whole Infragistics color
            // table and not only for this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;
            //Form Settings 


            try
            {
                // Get Data
                GetData(0);

            }
            catch (Exception ex)
            {
                //Close Waitform
                // The wait form is created inside GetData, so it only exists if GetData got that
                // far before it threw.
                if (_runWaitForm != null)
                {
                    // The wait form is given a short error text and closed after a delay before
                    // the message box opens over it.
                    _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]");
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                // Only the exception message is shown to the user. The full exception goes to the
                // log call below.
                LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                //Error Log
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs (#UserTemplates_Load)", ex, "");
                // A failed first load leaves the form without data, so the form closes instead of
                // staying open empty.
                this.Close();
            }
        }
        /// <summary>
        /// Receives keys before the focused control only because UserTemplates_Load sets KeyPreview
        /// to true.
        /// </summary>
        private void UserTemplates_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key press is handed to the shared shortcut handler together with this form's
            // name.
            shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });

        }
        private void UserTemplates_Shown(object sender, EventArgs e)
        {



        }
        #endregion

        #region +++++++++++++++++++++++++++++++++++ Grid AppUsers


        /// <summary>
        /// Every column is hidden first and then only "Name" is shown. Any column the data source
        /// adds later stays hidden unless it is switched on here.
        /// </summary>
        private void gridUserTemplates_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Running position counter for visible columns. With only "Name" shown, it ends at 1.
            int col_placering = 0;

            //Row selectors
            gridUserTemplates.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // The row selector header is drawn transparent over the themed background.
            gridUserTemplates.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;



            // Only band 0 is configured. The template table is flat, so there are no child bands
            // here.
            UltraGridBand band = e.Layout.Bands[0];

            // Goes through every column, whatever the data source returns, so no extra column
            // becomes visible by accident.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // The column stays hidden but still gets a filter set up on the next line.
                band.Columns[i].Hidden = true;
                // Combofilter
                GridFilter.SetColumnFilter(band.Columns[i]);
            }

            // The first visible column gets position 1. Any further visible column should take the
            // next value of col_placering.
            col_placering = col_placering + 1;
            // The column key "Name" must exist in the table from get_user_templates, or this
            // indexer fails and the layout stops here.
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 160;
            // Position 1 follows from col_placering going from 0 to 1 just above.
            band.Columns["Name"].Header.VisiblePosition = col_placering;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;






            // Single row selection is required. The delete case acts only when exactly one row is
            // selected.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // RowSelect at runtime replaces the EditAndSelectText click action set in
            // InitializeComponent, so a click selects the row instead of editing a cell.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // The shared grid override settings are applied last, so they can overwrite any of the
            // settings made above.
            ultragrid.set_grid_override_settings(gridUserTemplates);

        }
        //Doubble Click On Grid = Sektion Tab.ß
        private void gridUserTemplates_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            // Double-clicking a real row switches to tab 1 (settings). Index -1 is checked so that
            // special rows such as the filter row are ignored.
            if (gridUserTemplates.ActiveRow != null)
            {
                // -1 is the index of rows that are not data rows. Only real template rows lead to
                // the settings tab.
                if (gridUserTemplates.ActiveRow.Index != -1)
                {
                    // Switching only when not already on tab 1 avoids raising the tab change again
                    // without need.
                    if (tcUserTemplates.SelectedTab.Index != 1)
                    {
                        // SelectedTab and ActiveTab are both set, so the visible page and the
                        // keyboard focus tab move together.
                        tcUserTemplates.SelectedTab = tcUserTemplates.Tabs[1];
                        tcUserTemplates.ActiveTab = tcUserTemplates.Tabs[1];

                    }
                }

            }


        }


        /// <summary>
        /// Each row activation reloads the menu settings for that template. A missing or unparsable
        /// id gives 0, which save treats as a new template.
        /// </summary>
        private void gridUserTemplates_AfterRowActivate(object sender, EventArgs e)
        {
            // Read directly without a null check, so this handler assumes that an active row
            // exists when it fires.
            UltraGridRow pRow = gridUserTemplates.ActiveRow;
            // Stays 0 when the cell is null or its text is not a number. A DBNull value is not
            // null, but its text is empty, so TryParse fails and id also stays 0.
            int id = 0;

            // The key used here is lowercase "id", while other code uses "Id" for the same column.
            if (pRow.Cells["id"].Value != null)
            {
                // The return value is ignored on purpose here: a failed parse leaves id at 0, the
                // new-template case.
                int.TryParse(pRow.Cells["id"].Value.ToString(), out id);
            }

            // The menu list is built from change_settings, so it must be replaced before the list
            // view is refilled.
            change_settings = new Landaro.Parameters.user_settings(id);
            // Rebuilds every entry from the licensed modules and ticks those in the new
            // change_settings.
            lv_explorer_menu_content();
            // Called after the list is filled, so the "all" box matches the ticks that were just
            // loaded.
            set_cb_explorer_all();
        }
        #endregion

        #region +++++ Get Data

        //Get Data
        private void GetData(int _rowPos)
        {

            // One connection serves the template query and is disposed at the end of this block,
            // after all binding is done.
            using (db_conn conn = new db_conn())
            {
                // The wait form is stored in a field so the catch in UserTemplates_Load can close
                // it if loading fails.
                _runWaitForm = new WaitFormSmall();



                // Shown before the query so it is visible during the database call.
                _runWaitForm.Show();


                // Default Settings
                _runWaitForm.SetLoaderText("Indlæsning.. [ Landaro Brugere ]..");

                Roles roles = default(Roles);
                // Prepare Combobox List with filterst
                using (var table1 = new DataTable())
                {
                    table1.Load(SystemEnums.EnumToDataTable(roles.GetType()).CreateDataReader());
                }

                //Load new values
                gridUserTemplates.DataSource = null;
                // A new DataSet and BindingSource are created on every load. BindingForm must run
                // afterwards so the grid and the text box point at the new objects and not the old
                // ones.
                _dsUserTemplates = new DataSet();
                _bsUserTemplates = new BindingSource();

                // Replaces the field with a new table. The combos below are pointed at this same
                // new table.
                _dtUserTemplates = db_app_users_func.get_user_templates(conn.da);
                // The table joins the new DataSet under its own TableName. DataMember below
                // depends on that name.
                _dsUserTemplates.Tables.Add(_dtUserTemplates);
                // All loaded rows start as Unchanged. Only later adds, edits and deletes show up
                // as changed rows.
                _dsUserTemplates.AcceptChanges();
                _bsUserTemplates.DataSource = _dsUserTemplates;
                // DataMember must match the TableName of the table returned by get_user_templates.
                // The add, save and delete cases also look this table up by the name "AppUsers".
                _bsUserTemplates.DataMember = "AppUsers";

                // Rebinds the grid and the name box to the new _bsUserTemplates created above.
                BindingForm();

                //Clear old
                gridUserTemplates.Selected.Rows.Clear();
                // Clearing the old active row first means the Activate below is a real change, and
                // AfterRowActivate reloads change_settings.
                gridUserTemplates.ActiveRow = null;

                // _rowPos must be a valid index into the reloaded rows. Refresh passes the
                // previous active index, so if rows were removed this index can fall outside the
                // range.
                if (gridUserTemplates.Rows.Count > 0)
                {
                    // Example: with 3 rows and _rowPos 5, _rowPos becomes 2, so the last row is
                    // activated.
                    if (_rowPos >= gridUserTemplates.Rows.Count)
                    {
                        _rowPos = gridUserTemplates.Rows.Count - 1;
                    }
                    // Activation raises AfterRowActivate, which loads the settings and menu list
                    // for this row.
                    gridUserTemplates.Rows[_rowPos].Activate();
                    gridUserTemplates.Rows[_rowPos].Selected = true;
                    try
                    {
                        // Edit is only possible when there is a row to edit. A failed tool lookup
                        // is logged and loading continues.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;

                    }
                    catch (Exception ex)
                    {
                        //Error Log
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs GetData (#EnabledTrue)", ex, "");
                    }
                }
                else
                {
                    try
                    {
                        // With no rows, edit is turned off because there is no row to open.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        //Error Log
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs GetData (#EnabledFalse)", ex, "");

                    }
                }

                // Focus goes back to the grid, so keyboard navigation starts in the list.
                gridUserTemplates.Focus();

                //Update Data
                Cb_UserTemplates.DataSource = _dtUserTemplates;
                // DisplayMember and ValueMember name the table's columns. Btn_UserTemplates_Click
                // reads Value and expects it to be the template id.
                Cb_UserTemplates.DisplayMember = "Name";
                Cb_UserTemplates.ValueMember = "Id";

                // Uses the same table as Cb_UserTemplates, so both combos list the same templates.
                Cb_UserUpdate.DataSource = _dtUserTemplates;
                Cb_UserUpdate.DisplayMember = "Name";
                Cb_UserUpdate.ValueMember = "Id";

                //Close Waitform
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                // Closes after 200 ms, which leaves the success text briefly visible.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                // Set back to null so the catch blocks do not try to close a form that is already
                // disposed.
                _runWaitForm = null;
            }

        }
        #endregion
        #region +++++ Binding form
        // Binding form
        private void BindingForm()
        {
            //Clear binding
            DbFunctionsAll.ClearBindingInControl(gbUserTemplates);
            // Old bindings are removed before new ones are added. WinForms refuses a second
            // binding on the same property, so the Text binding below would fail on a reload.
            gridUserTemplates.DataBindings.Clear();

            //Values
            //Grid
            gridUserTemplates.SetDataBinding(_bsUserTemplates, "");

            ////1.Information
            tbAppUserName.DataBindings.Add("Text", _bsUserTemplates, "Name").ReadValue();

        }

        #endregion
        #region +++++++++++++++ Sektion Toolbars General +++++

        // Toolbars General ************************************
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are compared in lower case. The case labels below must be written in lower
            // case to match.
            string toolClick = e.Tool.Key.ToLower();
            switch (toolClick)
            {
                //ADD + EDIT + DELETE + SAVE + CANCEL 
                #region +++++++++++++++ Add Rec. C
                // Add Record
                case "add":
                    //Row add to Table
                    DataRow drAdd;
                    // New template row. The defaults below fill the remaining columns of the
                    // AppUsers row so the insert has a value for each of them.
                    drAdd = _dsUserTemplates.Tables["AppUsers"].NewRow();

                    // The new row gets empty login and password, an empty name, and fixed defaults
                    // for the other columns. The user fills in the name, which save requires.
                    drAdd["Loginname"] = "";
                    drAdd["Password"] = "";
                    drAdd["Name"] = "";
                    //Nye felter
                    drAdd["InUse"] = false;
                    // The role is stored as the text "-1".
                    drAdd["UserRole"] = "-1";
                    drAdd["DefaultPrinter"] = "";
                    drAdd["AutoPrinter"] = "";

                    drAdd["RunActionsThisUser"] = 0;
                    drAdd["ActiveCompany"] = 1;
                    // LastAccess is set to the local time when add is clicked, not when the row is
                    // saved.
                    drAdd["LastAccess"] = DateTime.Now;
                    drAdd["UseDebitCredit"] = true;
                    drAdd["UseOldForm"] = false;

                    // MedarbejderId starts as DBNull. The save case treats an empty value as no
                    // link.
                    drAdd["MedarbejderId"] = DBNull.Value;
                    
                    // The row is added with state Added, so the save call later inserts it. The
                    // grid row that appears for it is activated below.
                    _dsUserTemplates.Tables["AppUsers"].Rows.Add(drAdd);
                    // Rows.Add appends the row, so the new row is the last grid row and is
                    // activated there for editing.
                    gridUserTemplates.Rows[gridUserTemplates.Rows.Count - 1].Activate();
                    gridUserTemplates.Rows[gridUserTemplates.Rows.Count - 1].Selected = true;
                    // Refresh repaints the grid so the new empty row shows at once.
                    gridUserTemplates.Refresh();

                    // Editing happens on tab 1, so the form moves there if it is not already
                    // shown.
                    if (tcUserTemplates.SelectedTab.Index != 1)
                    {
                        tcUserTemplates.SelectedTab = tcUserTemplates.Tabs[1];
                        tcUserTemplates.ActiveTab = tcUserTemplates.Tabs[1];

                    }
                    //Knapper
                    try
                    {
                        // Only save and cancel are enabled, so the add must be closed by one of
                        // them before anything else.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;



                    }
                    catch { };

                    // While editing, the grid and the list tab are locked. This stops the active
                    // row, and with it change_settings, from changing before save or cancel.
                    gridUserTemplates.Enabled = false;
                    // Tab 0 is disabled, so the list tab cannot be opened during the edit.
                    tcUserTemplates.Tabs[0].Enabled = false;



                    //Enable GroupBox Controls
                    DbFunctionsAll.SetMemGroupEnable(gbUserTemplates, "enable");
                    // After this call the explorer menu group stays disabled unless the role check
                    // below turns it on.
                    DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "enable");
                    // Only a SuperUser gets the menu group box enabled, so only a SuperUser can
                    // change the menu ticks.
                    if (Landaro.Utilities.GlobalVar._CurrentUserRole == (int)Landaro.Utilities.Roles.SuperUser)
                    {
                        // The user role is compared with the integer value of Roles.SuperUser.
                        gb_explorer_menu.Enabled = true;
                    }
                    break;
                #endregion
                #region +++++++++++++++ Edit Rec.
                // Edit record. 
                case "edit":

                    // Edit from tab 0 moves to tab 1. From tab 2 it stays on tab 2, while tab 0 is
                    // still disabled below.
                    if (tcUserTemplates.SelectedTab.Index == 0)
                    {
                        tcUserTemplates.SelectedTab = tcUserTemplates.Tabs[1];
                        tcUserTemplates.ActiveTab = tcUserTemplates.Tabs[1];
                         }

                    // The tool states here match the add case, so save and cancel are the only
                    // ways out.
                    try
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    }
                    catch (Exception ex)
                    {
                        //Error Log
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs ultraToolbarsManager1_ToolClick (#edit)", ex, "");
                    };


                    // Same lock as in add. The active row and with it change_settings stay fixed
                    // until save or cancel.
                    gridUserTemplates.Enabled = false;
                    tcUserTemplates.Tabs[0].Enabled = false;

                    //Enable GroupBox Controls
                    DbFunctionsAll.SetMemGroupEnable(gbUserTemplates, "enable");
                    DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "enable");
                    // Same SuperUser check as in add. Other roles can rename the template but
                    // cannot change its menu ticks.
                    if (Landaro.Utilities.GlobalVar._CurrentUserRole == (int)Landaro.Utilities.Roles.SuperUser)
                    {
                        gb_explorer_menu.Enabled = true;
                    }
                    tbAppUserName.Focus();
                    // Select(0, 0) puts the caret at the start with no text selected.
                    tbAppUserName.Select(0, 0); //Force select to left

                    break;


                #endregion
                #region +++++++++++++++ Save Rec.
                // Save record. Do insert or update, depending state
                case "save":

                    // An empty template name blocks the save completely. Nothing is written, and
                    // the form stays in edit mode.
                    if (!string.IsNullOrEmpty(tbAppUserName.Text))
                    {

                        // The wait cursor stays on through the database calls below until it is
                        // reset at the end of the save.
                        Cursor.Current = Cursors.WaitCursor;

                        // DataRow markering.
                        DataRow currentRow = ((DataRowView)_bsUserTemplates.Current).Row;
                        int rowIndex = _dsUserTemplates.Tables["AppUsers"].Rows.IndexOf(currentRow);
                        int rowPosition = _bsUserTemplates.Position;

                        // The code treats this value as the id of the saved row, and uses it as
                        // the new user_id when the template was new.
                        int returnValInt;
                        //Indsæt eller opdater record
                        returnValInt = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsUserTemplates, _dsUserTemplates, "AppUsers", 1, true, "Id");



                        //Save change settings
                        int user_id = change_settings.user_id;
                        // user_id 0 means the row was new when it was activated. The settings
                        // object is rebuilt with the id from the insert, so the menu list is saved
                        // under the new template and not under 0.
                        if (change_settings.user_id == 0)
                        {
                            // Example: a new template that is inserted and returns 42 gets user_id
                            // 42, and its menu list is saved under 42 instead of 0.
                            user_id = returnValInt;
                            change_settings = new Landaro.Parameters.user_settings(user_id);
                        }
                        #region Save Parameters

                        try
                        {

                            // Starts empty on each save. If nothing is ticked, the saved menu list
                            // is empty.
                            List<string> explorer_menu_list = new List<string>();

                            // Only enabled entry rows have a Tag. Module header rows are added
                            // without one, so the Tag check keeps them out of the saved list even
                            // if they are ticked.
                            foreach (var item in lv_explorer_menu.Items)
                            {
                                // Only fully checked items count. Any other check state is left
                                // out.
                                if (item.CheckState == CheckState.Checked)
                                {
                                    if (item.Tag != null && !string.IsNullOrEmpty(item.Tag.ToString()))
                                    {
                                        explorer_menu_list.Add(item.Tag.ToString());
                                    }
                                }
                            }
                            // The whole list is replaced, not merged. Anything unticked is dropped
                            // from the template.
                            change_settings.explorer_menu = explorer_menu_list;
                            // Failures in building or saving the list are logged only. The row
                            // save above has already happened and is not undone.
                            Landaro.Parameters.user_settings.save_settings(change_settings);
                        }
                        catch (Exception ex)
                        {
                            //Error Log
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs ultraToolbarsManager1_ToolClick (#save change_settings)", ex, "");

                        }
                        #endregion


                        // settings
                        try
                        {
                            // These globals are only changed when the saved row belongs to the
                            // logged-in user. Any failure in this block, for example a null cell,
                            // resets _CurrentMedarbejderId to 0 when the saved row is that user's.
                            if (gridUserTemplates.ActiveRow.Cells["Id"].Value.ToString() == Landaro.Utilities.GlobalVar._CurrentUserId.ToString()
                                && gridUserTemplates.ActiveRow.Cells["MedarbejderId"].Value.ToString() != "")
                            {
                                // Parse throws if the text is not a number. The catch below then
                                // resets _CurrentMedarbejderId to 0.
                                Landaro.Utilities.GlobalVar._CurrentMedarbejderId = Int32.Parse(gridUserTemplates.ActiveRow.Cells["MedarbejderId"].Value.ToString());
                            }

                            // Checked again on its own, so UseDebitCredit updates even when
                            // MedarbejderId is empty.
                            if (gridUserTemplates.ActiveRow.Cells["Id"].Value.ToString() == Landaro.Utilities.GlobalVar._CurrentUserId.ToString())
                            {
                                // The cast throws if the cell holds DBNull. That also goes to the
                                // catch below.
                                Landaro.Utilities.GlobalVar.UseDebitCredit = (Boolean)gridUserTemplates.ActiveRow.Cells["UseDebitCredit"].Value;
                            }
                            // Runs on every save that reaches this point, whichever row was saved.
                            // It is skipped if one of the lines above threw.
                            ultragrid.del_displaylayout("gridFinansLinje", "FinansKassekladde_2_0");

                        }
                        catch
                        {
                            // Convert.ToString is used here because it gives an empty string for
                            // null or DBNull instead of throwing.
                            if (gridUserTemplates.ActiveRow != null && Convert.ToString(gridUserTemplates.ActiveRow.Cells["Id"].Value) == Landaro.Utilities.GlobalVar._CurrentUserId.ToString())
                            {
                                // Only the logged-in user's own row resets the global. Failures on
                                // other rows change nothing.
                                Landaro.Utilities.GlobalVar._CurrentMedarbejderId = 0;
                            }
                        }

                        //Slut settings




                        //Knapper
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;



                        // The grid and list tab are unlocked only after a successful save. The
                        // empty-name branch keeps them locked.
                        gridUserTemplates.Enabled = true;
                        tcUserTemplates.Tabs[0].Enabled = true;

                        //Disable GroupBox Controls
                        DbFunctionsAll.SetMemGroupEnable(gbUserTemplates, "");
                        DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "");
                        // The menu group is disabled directly as well, whatever SetMemGroupEnable
                        // did with its children.
                        gb_explorer_menu.Enabled = false;
                        //Update Grid
                        gridUserTemplates.Refresh();
                        // The cursor is reset only on this branch. The message branch never set
                        // the wait cursor.
                        Cursor.Current = Cursors.Default;


                    }
                    else
                    {
                        // The form stays in edit mode with save and cancel still enabled, so the
                        // user can enter a name or cancel.
                        LandaroMessageBox.Show("Skabelon navn skal være udfydlt!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }

                    break;
                #endregion
                #region +++++++++++++++ Cancel Rec.

                // Undoes the pending row change through the shared helper, then restores the
                // buttons and the lock state.
                case "cancel":

                    //Cencel 
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsUserTemplates, _dsUserTemplates, "AppUsers", 1, true, "Id");

                    //Knapper
                    try
                    {
                        // Restores the same tool states as a finished save.
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;


                    }
                    catch (Exception ex)
                    {
                        //Error Log
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs ultraToolbarsManager1_ToolClick (#cancel)", ex, "");
                    }
                    // Cancel reloads the settings for the same id from storage and rebuilds the
                    // list, which throws away any unsaved ticks.
                    change_settings = new Landaro.Parameters.user_settings(change_settings.user_id);
                    // Rebuilds the ticks from the reloaded settings. Ticks from Btn_UserTemplates
                    // that were not saved are lost here too.
                    lv_explorer_menu_content();
                    // Unlocks the grid and list tab again, as in save.
                    gridUserTemplates.Enabled = true;
                    tcUserTemplates.Tabs[0].Enabled = true;

                    //Disable GroupBox Controls
                    DbFunctionsAll.SetMemGroupEnable(gbUserTemplates, "");
                    DbFunctionsAll.SetMemGroupEnable(gb_explorer_menu, "");
                    // The menu group goes back to its designer state, which is disabled.
                    gb_explorer_menu.Enabled = false;
                    //Update Grid
                    gridUserTemplates.Refresh();


                    break;
                #endregion
                #region +++++++++++++++ Delete Rec.
                //Delete rec.
                case "delete":
                    // Nothing happens unless there is an active row and exactly one selected row.
                    // No message is shown in that case.
                    if (gridUserTemplates.ActiveRow != null && gridUserTemplates.Selected.Rows.Count == 1)
                    {
                        // Delete is refused for the row whose Loginname is "ADMIN" and for rows
                        // marked InUse. Both cases show the warning below instead.
                        if (gridUserTemplates.ActiveRow.Cells["Loginname"].Value.ToString() != "ADMIN" &&
                            gridUserTemplates.ActiveRow.Cells["InUse"].Value.ToString().ToLower() != "true")
                        {
                            // The question names the row's Loginname. Only Yes goes on to the
                            // delete.
                            if (LandaroMessageBox.Show("Vil du slette ( " + gridUserTemplates.ActiveRow.Cells["Loginname"].Value.ToString() + " ) ?", " www.landaro.dk",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                int returnValInt;

                                // DataRow markering.
                                DataRow currentRow = ((DataRowView)_bsUserTemplates.Current).Row;
                                // rowIndex is the position in the DataTable, which can differ from
                                // the grid position when the grid is sorted or filtered.
                                int rowIndex = _dsUserTemplates.Tables["AppUsers"].Rows.IndexOf(currentRow);

                                // Writes the delete to the database through the shared helper. The
                                // local row is only removed when the helper returns 1.
                                returnValInt = DbFunctionsAll.DoDelete(_dsUserTemplates.Tables["AppUsers"], rowIndex, "Id");

                                // Any other return value leaves the row in the grid and the
                                // DataSet as it was.
                                if (returnValInt == 1)
                                {
                                    // The previous row's index is taken before the row is deleted,
                                    // so the selection can move up one row afterwards. When the
                                    // first row is deleted, transdelRow is -1 and nothing is
                                    // reactivated.
                                    int transdelRow = gridUserTemplates.ActiveRow.ListIndex - 1;
                                    // This marks the row as deleted in the DataTable.
                                    // AcceptChanges below then removes it, so no second database
                                    // write happens for it.
                                    _dsUserTemplates.Tables["AppUsers"].Rows[rowIndex].Delete();

                                    // Example: deleting the row at list index 3 reactivates index
                                    // 2. Deleting index 0 gives -1, and no row is reactivated.
                                    if (transdelRow >= 0)
                                    {
                                        // Activation raises AfterRowActivate, which loads that
                                        // row's settings into change_settings.
                                        gridUserTemplates.Rows[transdelRow].Activate();
                                        gridUserTemplates.Rows[transdelRow].Selected = true;

                                    }

                                    //Save Changes..
                                    _dsUserTemplates.AcceptChanges();

                                }

                            }
                        }
                        else
                        {
                            // The same text is shown for both refusal reasons, the ADMIN login and
                            // a row marked InUse.
                            LandaroMessageBox.Show(gridUserTemplates.ActiveRow.Cells["Loginname"].Value.ToString() + " Kan ikke slettes!\n\nADMIN Bruger kan aldrig slettes eller omdøbes!\n" + gridUserTemplates.ActiveRow.Cells["Loginname"].Value.ToString() + " er online nu?", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                    }

                    break;
                #endregion
                #region +++++++++++++++ Refresh Ny Sektion +++++

                //Refresh
                case "refresh":

                    try
                    {
                        // -1 marks that no active row index was found.
                        int activeRow = -1;

                        // The sort state is copied before GetData, because GetData rebinds the
                        // grid and loses the sorted columns. They are added back from this copy
                        // afterwards.
                        Boolean sorted = false; UltraGridLayout layout = new UltraGridLayout();
                        // The layout is only copied when at least one column is sorted. Otherwise
                        // the copy is not used.
                        if (gridUserTemplates.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                        {
                            // The flag decides below whether the sort is restored.
                            sorted = true;
                            // CopyFrom copies the grid's current layout, including its sorted
                            // columns, into the separate layout object.
                            layout.CopyFrom(gridUserTemplates.DisplayLayout);
                        }
                        // Reading ActiveRow.Index throws when there is no active row. The catch
                        // logs it, and activeRow stays -1.
                        try
                        {
                            // activeRow stays -1 if there is no active row, and the row is then
                            // not reselected after the re-sort.
                            activeRow = gridUserTemplates.ActiveRow.Index;
                        }
                        catch (Exception ex)
                        {
                            //Error Log
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs ultraToolbarsManager1_ToolClick (#refresh)", ex, "");

                        }



                        //Get data
                        GetData(activeRow > -1 ? activeRow : 0);

                        // Without a saved sort, GetData has already reactivated the row at the old
                        // index, clamped to the row count.
                        if (sorted == true)
                        {
                            // The loop variable is a column, not a band. Each sorted column is
                            // added again with its direction and its group-by flag.
                            foreach (UltraGridColumn band in layout.Bands[0].SortedColumns)
                            {
                                // SortedColumns.Add takes the key, a descending flag and a
                                // group-by flag, in that order.
                                gridUserTemplates.DisplayLayout.Bands[0].SortedColumns
                                .Add(band.Key, band.SortIndicator == SortIndicator.Descending, band.IsGroupByColumn);
                            }
                            // The row is reactivated by its old index after sorting. If the order
                            // changed, this may be a different template.
                            if (activeRow > -1)
                            {
                                // activeRow comes from the old list. If the reload returned fewer
                                // rows, this index can fall outside the new row range and throw
                                // into the catch below.
                                gridUserTemplates.Rows[activeRow].Activate();
                                gridUserTemplates.Rows[activeRow].Selected = true;
                            }
                        }
                        // RefreshSort applies the restored sort. It runs after the reactivation
                        // above.
                        gridUserTemplates.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);


                    }
                    catch (Exception ex)
                    {
                        // A GetData that failed partway can leave its wait form open. It is closed
                        // and cleared here.
                        if (_runWaitForm != null)
                        {
                            _runWaitForm.CloseWaitForm(1000);
                            _runWaitForm.Dispose();
                            _runWaitForm = null;
                        }
                        // Unlike a failed first load, the form stays open after a failed refresh.
                        LandaroMessageBox.Show("Fejl i load: " + ex.Message);
                    }
                    break;





                #endregion
                //START/EXIT
                #region +++++++++++++++ Closeform Rec. Z
                //Exit Form
                case "exitform":
                    // Closing the form ends any edit that has not been saved.
                    this.Close();
                    break;
                    #endregion




            }
        }

        #endregion

        /// <summary>
        /// Builds one disabled header row per module, followed by the licensed menu entries for
        /// each daily type of that module. An entry is ticked when its key is in
        /// change_settings.explorer_menu.
        /// </summary>
        private void lv_explorer_menu_content()
        {

            // The list is enabled on every rebuild. Whether ticks can be changed depends on the
            // gb_explorer_menu group around it.
            lv_explorer_menu.Enabled = true;
            // Clearing the list fires ItemCheckStateChanged for the removed items only as the
            // control itself decides. The "all" box is recomputed by the caller after the refill.
            lv_explorer_menu.Items.Clear();
            //Check om der er brugeradgang til den enkelte licensnum, og på tværs af moduler.

            LicenseAbo.GetLicense();


            // An instance of the enum is only needed for its type. Its rows become the daily types
            // looped over for each module.
            Landaro.Utilities.MenuDailyTypes type = default(Landaro.Utilities.MenuDailyTypes);
            DataTable menuDaily_dt = Utilities.SystemEnums.EnumToDataTable(type.GetType());

            // Each module is a separate section: one header row, then its licensed entries.
            foreach (DataRow module_row in Landaro.DAL.DBExplorerMenuFunc.get_modules().Rows)
            {
                int module_id = 0;
                // A module id that cannot be parsed stays 0. Its header key and all its entry keys
                // then start with "0".
                int.TryParse(module_row["Module_Id"].ToString(), out module_id);
                // Header rows use the bare module id as their key and get no Tag. Because of that,
                // they never match a saved entry and are never saved.
                lv_explorer_menu.Items.Add(module_id.ToString(), module_row["Module_Caption"].ToString()).Enabled = false;


                // Every daily type is tried for every module. Example: 4 modules and 3 daily types
                // give 12 get_module_items queries per rebuild.
                foreach (DataRow daily_row in menuDaily_dt.Rows)
                {
                    int daily_type = 0;
                    // The daily type is taken from the enum table's ID column, and its Description
                    // is shown in the Undermenu column.
                    int.TryParse(daily_row["ID"].ToString(), out daily_type);


                    // One query per module and daily type pair. An empty result adds no entries
                    // for that pair.
                    foreach (DataRow moduleItem_row in Landaro.DAL.DBExplorerMenuFunc.get_module_items(module_id, daily_type).Rows)
                    {
                        int moduleItem_id = 0;
                        // The item id forms the last part of the entry key.
                        int.TryParse(moduleItem_row["ModuleItem_Id"].ToString(), out moduleItem_id);

                        int mainModule = 0;
                        int.TryParse(moduleItem_row["MainModule"].ToString(), out mainModule);

                        int modulePosition = 0;
                        int.TryParse(moduleItem_row["ModulePosition"].ToString(), out modulePosition);


                        // Entries whose LKey is not licensed are left out of the list entirely. A
                        // saved key for such an entry is then neither shown nor written back on
                        // the next save.
                        if (Utilities.LicenseUtils.InitMainModules(System.Convert.ToString(moduleItem_row["LKey"])) == true)
                        {
                           // The key is "module|dailytype|item". For example, module 3, daily type
                           // 1 and item 12 give "3|1|12". This string is what is stored in
                           // explorer_menu and what Btn_UserTemplates matches against, so its
                           // format must stay stable.
                           string lv_item_key = module_id.ToString() + "|" + daily_type.ToString() + "|" + moduleItem_id.ToString();
                            // The main column repeats the module caption on every entry, so each
                            // row shows its module even in a long list.
                            var lv_item = lv_explorer_menu.Items.Add(lv_item_key, module_row["Module_Caption"].ToString());
                            // SubItems[0] is the "Undermenu" column, and SubItems[1] is the "Menu"
                            // column set up in InitializeComponent.
                            lv_item.SubItems[0].Value = daily_row["Description"].ToString();
                            lv_item.SubItems[1].Value = moduleItem_row["ItemName"].ToString();

                            // The Tag holds the same key string as the item Key. Save reads the
                            // Tag, and Btn_UserTemplates reads the Key.
                            lv_item.Tag = lv_item_key;
                            // Enabled entries count in the "all" box and get set by it, while
                            // disabled headers do not.
                            lv_item.Enabled = true;
                        

                            
                            // IndexOf compares whole strings, so "3|1|1" does not match a saved
                            // "3|1|12".
                            if (change_settings.explorer_menu.IndexOf(lv_item_key) != -1)
                            {
                                // Ticking from code raises ItemCheckStateChanged, which recomputes
                                // the "all" box after each tick.
                                lv_item.CheckState = CheckState.Checked;
                            }
                        }



                    }
                }

            }
        }


        /// <summary>
        /// Ticks cb_explorer_all only when every enabled row is ticked. Disabled header rows count
        /// as satisfied, so for 2 headers, 5 entries and 5 ticks the total is 7 out of 7, which is
        /// checked.
        /// </summary>
        private void set_cb_explorer_all()
        {
            // When the flag is already set, another handler is changing items, and this recount is
            // skipped.
            if (loading_checkboxex==false)
            {
                // Set before cb_explorer_all.Checked is changed below, so the CheckedChanged
                // handler returns at once and does not retick the rows.
                loading_checkboxex = true;

                // Counts checked items. Headers are forced unchecked by the "all" handler, so
                // normally only entries are counted here.
                int all_cb = 0;
                // Disabled header rows are counted apart, so they do not block the "all" state.
                int disabled = 0;
                foreach (var item in lv_explorer_menu.Items)
                {
                    if (item.Enabled == false)
                    {
                        disabled++;
                    }
                    if (item.CheckState == CheckState.Checked)
                    {
                        all_cb++;
                    }
                }

                // An empty list gives 0 == 0 + 0, so the box is checked when no entries are shown.
                if (lv_explorer_menu.Items.Count == (all_cb + disabled))
                {
                    // Changing Checked here raises CheckedChanged, but the flag is still true, so
                    // no item is changed by it.
                    cb_explorer_all.Checked = true;
                }
                else
                {
                    // Both branches set the box to false. A partly ticked list and an untouched
                    // list look the same.
                    if (all_cb == 0)
                    {
                        cb_explorer_all.Checked = false;
                    }
                    else
                    {
                        cb_explorer_all.Checked = false;
                    }

                }
                // The flag is cleared at the end, so later user clicks are handled again.
                loading_checkboxex = false;
            }
        }

        /// <summary>
        /// Applies the "all" box to every row. Disabled header rows are always forced to unchecked,
        /// so they never enter a ticked set.
        /// </summary>
        private void cb_explorer_all_CheckedChanged(object sender, EventArgs e)
        {
            // A change made by set_cb_explorer_all while the flag is set is ignored here, so a
            // recount never turns into a mass retick.
            if (loading_checkboxex == false)
            {
                // Held during the loop, so each item's ItemCheckStateChanged call back into
                // set_cb_explorer_all returns without recounting.
                loading_checkboxex = true;
                foreach (var item in lv_explorer_menu.Items)
                {
                    if (item.Enabled == false)
                    {
                        // Header rows cannot be ticked through the "all" box. This keeps the
                        // recount in set_cb_explorer_all correct.
                        item.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        // Enabled entries follow the box. Example: unchecking "Alle" clears every
                        // entry, and the next save stores an empty menu list.
                        if (cb_explorer_all.Checked == true)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
                // The box is not recounted after the loop. It keeps the state the user clicked.
                loading_checkboxex = false;
            }
        }

        /// <summary>
        /// Any tick change made by the user, or by code while the flag is clear, recounts the "all"
        /// box.
        /// </summary>
        private void lv_explorer_menu_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            set_cb_explorer_all();
        }

        private void tcUserTemplates_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Tab index 2 is the user update tab. Its list is rebuilt each time the tab is
            // selected, so the template names shown are current.
            if (tcUserTemplates.SelectedTab.Index == 2) {
                // Rebuilt on every switch to tab 2, so ticks set on that tab are lost when the
                // user leaves and comes back.
                lv_update_users_content();
            }
        }

        /// <summary>
        /// Lists the users returned for role "2", each with the name of its current template. A
        /// user whose UserTemplate id matches no template shows an empty name.
        /// </summary>
        private void lv_update_users_content()
        {
            try
            {
                // Enabled again on each rebuild, as the explorer list is.
                lv_update_users.Enabled = true;
                // Clearing first means the ticks from the last visit are dropped.
                lv_update_users.Items.Clear();

                // One connection is used for both the user query and the template query.
                using (db_conn conn = new db_conn())
                {
                    //Dialog Fil Opdebat fra role=2
                    DataTable _dt_user = db_app_users_func.get_users_on_role("2", conn.da);

                    // Queried again here instead of reusing _dtUserTemplates, so the names reflect
                    // the database at this moment and not the last GetData.
                    DataTable _dt_template = db_app_users_func.get_user_templates(conn.da);

                    // Reused for each template. TryParse sets it to 0 whenever the id does not
                    // parse.
                    int user_id = 0;

                    // Pairs of template id and name, used as a lookup for each user's UserTemplate
                    // id.
                    List<Tuple<int, string>> user_temp_list = new List<Tuple<int, string>>();

                    foreach (DataRow template_row in _dt_template.Rows)
                    {
                        // Convert.ToString turns DBNull into an empty string, so a missing id
                        // becomes 0 and is skipped below.
                        int.TryParse(System.Convert.ToString(template_row["Id"]), out user_id);
                        // The template name that the update list shows for users of this template.
                        string user_name = System.Convert.ToString(template_row["Name"]);

                        // Templates with id 0, or ids that cannot be parsed, are skipped, so a
                        // user with UserTemplate 0 shows no template name.
                        if (user_id != 0)
                        {
                            user_temp_list.Add(new Tuple<int, string>(user_id, user_name));
                        }
                    }




                    // One list item per user returned for role "2".
                    foreach (DataRow _Dr in _dt_user.Rows)
                    {
                        int UserTemplate_id = 0;

                        // A missing or empty UserTemplate parses to 0 and matches no template,
                        // since templates with id 0 are not in the lookup.
                        int.TryParse(System.Convert.ToString(_Dr["UserTemplate"]), out UserTemplate_id);

                       // FirstOrDefault returns null when nothing matches. With duplicate ids, the
                       // first template in query order wins.
                       var user_temp  = user_temp_list.Where(w => w.Item1 ==UserTemplate_id).FirstOrDefault();

                       // Empty by default, so users without a known template show a blank template
                       // column.
                       string user_temp_name = "";
                        
                        if (user_temp!=null)
                        {
                            user_temp_name = user_temp.Item2;

                        }

                        // The list key is the user id as text. Btn_UserUpdate parses this key back
                        // into an int.
                        string lv_item_key = System.Convert.ToString(_Dr["id"]);

                        // The main column shows the Loginname, and the key holds the id that
                        // Btn_UserUpdate_Click reads.
                        var lv_item = lv_update_users.Items.Add(lv_item_key, _Dr["Loginname"]);
                        // SubItems[0] is the "Name" column, and SubItems[1] is the "Udfyld fra
                        // skabelon" column.
                        lv_item.SubItems[0].Value = System.Convert.ToString(_Dr["Name"]);
                        lv_item.SubItems[1].Value = user_temp_name;

                        lv_item.Tag = lv_item_key;
                        // Every user row is enabled, so cb_update_all ticks or clears every user.
                        lv_item.Enabled = true;

                        
                        if (change_settings.explorer_menu.IndexOf(lv_item_key) != -1)
                        {
                            lv_item.CheckState = CheckState.Checked;
                        }


                    }
                }
            } catch (Exception ex)
            {
                // Any failure is only logged. The list may then be partly filled or empty, and no
                // message is shown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "UserTemplates.cs lv_update_users_content (#FULL)", ex, "");
            }
            

        }

        /// <summary>
        /// Same pattern as cb_explorer_all_CheckedChanged, and it shares the same
        /// loading_checkboxex guard.
        /// </summary>
        private void cb_update_all_CheckedChanged(object sender, EventArgs e)
        {
            // lv_update_users has no check-state handler wired in InitializeComponent, so
            // cb_update_all is not recomputed when users are ticked one at a time.
            if (loading_checkboxex == false)
            {
                // Shares the flag with the explorer list handlers, so this loop cannot start a
                // recount of cb_explorer_all.
                loading_checkboxex = true;
                foreach (var item in lv_update_users.Items)
                {
                    if (item.Enabled == false)
                    {
                        item.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        // Each enabled user follows the box. Example: checking "Alle" ticks every
                        // listed user, and Btn_UserUpdate then updates all of them.
                        if (cb_update_all.Checked == true)
                        {
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
                // Cleared after the loop, so the next click on the box is handled.
                loading_checkboxex = false;
            }
        }

        /// <summary>
        /// Copies the ticks from the chosen template onto the list currently being edited. Entries
        /// not in that template are unticked, so this replaces the ticks rather than adding to
        /// them. The change is only stored when save is pressed.
        /// </summary>
        private void Btn_UserTemplates_Click(object sender, EventArgs e)
        {
            // Stays 0 when the combo has no value, because Convert.ToString gives an empty string
            // for null.
            int template_id = 0;

            // The combo's Value comes from its ValueMember "Id", which GetData set.
            int.TryParse(Convert.ToString(Cb_UserTemplates.Value), out template_id);


            // A template id of 0 means nothing is selected or the value could not be parsed. In
            // that case the ticks are left unchanged.
            if (template_id != 0)
            {
                // Loads the chosen template's saved settings. Changes to that template that are
                // not yet saved are not seen.
                Landaro.Parameters.user_settings template_settings = new Landaro.Parameters.user_settings(template_id);

                if (template_settings!=null)
                {
                    // Header rows are included. Their Key is a bare module id such as "3", which
                    // never matches a "module|dailytype|item" entry, so they are unticked.
                    foreach (var item in lv_explorer_menu.Items)
                    {
                        

                        // This matches on item.Key, which holds the same "module|dailytype|item"
                        // string that is saved from the Tag.
                        if (template_settings.explorer_menu.IndexOf(item.Key) != -1)
                        {
                            // Each change raises ItemCheckStateChanged, so the "all" box is
                            // recounted after every item.
                            item.CheckState = CheckState.Checked;
                        }
                        else
                        {
                            item.CheckState = CheckState.Unchecked;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the chosen template's menu list and template id straight into the settings of
        /// every ticked user with a non-zero id. This takes effect at once, without the save
        /// button.
        /// </summary>
        private void Btn_UserUpdate_Click(object sender, EventArgs e)
        {
            // Same parse as Btn_UserTemplates_Click. An empty or non-numeric combo value leaves 0,
            // and nothing is done.
            int template_id = 0;

            int.TryParse(Convert.ToString(Cb_UserUpdate.Value), out template_id);


            // No user is changed and the list is not reloaded when no template is chosen.
            if (template_id != 0)
            {
                // Read once and reused for every ticked user.
                Landaro.Parameters.user_settings template_settings = new Landaro.Parameters.user_settings(template_id);

                if (template_settings != null)
                {


                    // Only checked users are written. Unticked users keep their own settings.
                    foreach (var item in lv_update_users.Items)
                    {
                        if (item.CheckState == CheckState.Checked)
                        {
                            int user_id = 0;

                            // The key was set from the user's id column in
                            // lv_update_users_content. A key that does not parse gives 0 and is
                            // skipped.
                            int.TryParse(Convert.ToString(item.Key), out user_id);
                            if (user_id!=0)
                            {
                                // Loads the user's current settings, so only the fields assigned
                                // below are changed before saving.
                                Landaro.Parameters.user_settings user_settings = new Landaro.Parameters.user_settings(user_id);

                                // The user's own menu list is overwritten completely with the
                                // template's list. It is not merged.
                                user_settings.explorer_menu = template_settings.explorer_menu;
                                // Records which template the user now follows. The reload below
                                // shows it in the template column.
                                user_settings.UserTemplate = template_id;
                                // Saved at once for each user. If one save throws partway, users
                                // before it are already updated and the rest are not.
                                Landaro.Parameters.user_settings.save_settings(user_settings);
                            }
                           
                        }
                    }
                }
                // The list is reloaded afterwards so the template column shows the newly assigned
                // template. The reload also clears the ticks the user had set.
                lv_update_users_content();
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns ultraToolbarsManager1, which InitializeComponent creates with this container, so
        /// Dispose frees it through this field.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the tools whose keys "add", "edit", "save", "cancel", "delete", "refresh" and
        /// "exitform" the ToolClick handler matches in lower case.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel UserTemplates_Fill_Panel;
        /// <summary>
        /// Its tabs are added in the order Liste, Indstillinger, Opdater brugere, which gives the
        /// indices 0, 1 and 2 used throughout the code.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcUserTemplates;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bound to the "Name" column by BindingForm. Save refuses to run while its text is empty.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        /// <summary>
        /// Bound to _bsUserTemplates with an empty DataMember, so it shows the AppUsers table that
        /// the source points at.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridUserTemplates;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserTemplates_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserTemplates_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserTemplates_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UserTemplates_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Starts disabled. Add and edit enable it only for a SuperUser, and save and cancel
        /// disable it again.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gb_explorer_menu;
        /// <summary>
        /// Each item key is either a bare module id for a header or "module|dailytype|item" for an
        /// entry.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView lv_explorer_menu;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// The "Alle" box of the explorer list. set_cb_explorer_all sets it from code under the
        /// loading_checkboxex guard.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_explorer_all;
        private Infragistics.Win.Misc.UltraGroupBox gbUserTemplates;
        private Infragistics.Win.Misc.UltraButton Btn_UserTemplates;
        /// <summary>
        /// A drop-down list bound to _dtUserTemplates. Its Value gives the template id for
        /// Btn_UserTemplates_Click.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Cb_UserTemplates;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton Btn_UserUpdate;
        /// <summary>
        /// Bound to the same table as Cb_UserTemplates. Its Value selects the template pushed to
        /// the ticked users.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Cb_UserUpdate;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// Item keys are user ids as text. It has no ItemCheckStateChanged handler.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView lv_update_users;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        /// <summary>
        /// The "Alle" box of the user update list, handled by cb_update_all_CheckedChanged.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_update_all;

        /// <summary>
        /// Frees the components container. The controls themselves are disposed by the base Form
        /// through its Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran. The check avoids a
            // NullReferenceException in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base Form disposes its controls even when there is no
            // container.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets the grid's starting layout that InitializeLayout later
        /// changes, wires all the event handlers this class uses, and adds the three tabs whose
        /// order fixes the tab indices.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn1 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn2 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn3 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 0");
            Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn ultraListViewSubItemColumn4 = new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn("SubItemColumn 1");
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTemplates));
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridUserTemplates = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbUserTemplates = new Infragistics.Win.Misc.UltraGroupBox();
            this.Btn_UserTemplates = new Infragistics.Win.Misc.UltraButton();
            this.Cb_UserTemplates = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAppUserName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.gb_explorer_menu = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_explorer_menu = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_explorer_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.Btn_UserUpdate = new Infragistics.Win.Misc.UltraButton();
            this.Cb_UserUpdate = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.lv_update_users = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.cb_update_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.UserTemplates_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcUserTemplates = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._UserTemplates_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UserTemplates_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserTemplates_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UserTemplates_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTemplates)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbUserTemplates)).BeginInit();
            this.gbUserTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_explorer_menu)).BeginInit();
            this.gb_explorer_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_explorer_menu)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_explorer_all)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lv_update_users)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_update_all)).BeginInit();
            this.UserTemplates_Fill_Panel.ClientArea.SuspendLayout();
            this.UserTemplates_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcUserTemplates)).BeginInit();
            this.tcUserTemplates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.gridUserTemplates);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(439, 561);
            // 
            // gridUserTemplates
            // 
            this.gridUserTemplates.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridUserTemplates.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUserTemplates.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridUserTemplates.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridUserTemplates.DisplayLayout.GroupByBox.Hidden = true;
            this.gridUserTemplates.DisplayLayout.MaxColScrollRegions = 1;
            this.gridUserTemplates.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridUserTemplates.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridUserTemplates.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridUserTemplates.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridUserTemplates.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridUserTemplates.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridUserTemplates.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridUserTemplates.DisplayLayout.Override.CellPadding = 0;
            this.gridUserTemplates.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridUserTemplates.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridUserTemplates.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridUserTemplates.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridUserTemplates.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridUserTemplates.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridUserTemplates.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridUserTemplates.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridUserTemplates.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridUserTemplates.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridUserTemplates.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridUserTemplates.DisplayLayout.UseFixedHeaders = true;
            this.gridUserTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridUserTemplates.Location = new System.Drawing.Point(0, 0);
            this.gridUserTemplates.Name = "gridUserTemplates";
            this.gridUserTemplates.Size = new System.Drawing.Size(439, 561);
            this.gridUserTemplates.TabIndex = 7;
            this.gridUserTemplates.Text = "ultraGrid1";
            this.gridUserTemplates.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridUserTemplates_InitializeLayout);
            this.gridUserTemplates.AfterRowActivate += new System.EventHandler(this.gridUserTemplates_AfterRowActivate);
            this.gridUserTemplates.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridUserTemplates_DoubleClickRow);
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.gbUserTemplates);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(439, 561);
            // 
            // gbUserTemplates
            // 
            this.gbUserTemplates.Controls.Add(this.Btn_UserTemplates);
            this.gbUserTemplates.Controls.Add(this.Cb_UserTemplates);
            this.gbUserTemplates.Controls.Add(this.label1);
            this.gbUserTemplates.Controls.Add(this.tbAppUserName);
            this.gbUserTemplates.Controls.Add(this.label3);
            this.gbUserTemplates.Controls.Add(this.gb_explorer_menu);
            this.gbUserTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gbUserTemplates.HeaderAppearance = appearance1;
            this.gbUserTemplates.Location = new System.Drawing.Point(0, 0);
            this.gbUserTemplates.Name = "gbUserTemplates";
            this.gbUserTemplates.Size = new System.Drawing.Size(439, 561);
            this.gbUserTemplates.TabIndex = 648;
            this.gbUserTemplates.Text = "Indstillinger";
            // 
            // Btn_UserTemplates
            // 
            this.Btn_UserTemplates.Location = new System.Drawing.Point(343, 419);
            this.Btn_UserTemplates.Name = "Btn_UserTemplates";
            this.Btn_UserTemplates.Size = new System.Drawing.Size(75, 23);
            this.Btn_UserTemplates.TabIndex = 651;
            this.Btn_UserTemplates.Text = "Udfyld";
            this.Btn_UserTemplates.Click += new System.EventHandler(this.Btn_UserTemplates_Click);
            // 
            // Cb_UserTemplates
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.Cb_UserTemplates.Appearance = appearance2;
            this.Cb_UserTemplates.BackColor = System.Drawing.Color.White;
            this.Cb_UserTemplates.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Cb_UserTemplates.Location = new System.Drawing.Point(134, 420);
            this.Cb_UserTemplates.Name = "Cb_UserTemplates";
            this.Cb_UserTemplates.ReadOnly = true;
            this.Cb_UserTemplates.Size = new System.Drawing.Size(174, 21);
            this.Cb_UserTemplates.TabIndex = 650;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 424);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 649;
            this.label1.Text = "Udfyld fra skabelon";
            // 
            // tbAppUserName
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.tbAppUserName.Appearance = appearance3;
            this.tbAppUserName.BackColor = System.Drawing.Color.White;
            this.tbAppUserName.Location = new System.Drawing.Point(167, 25);
            this.tbAppUserName.Name = "tbAppUserName";
            this.tbAppUserName.ReadOnly = true;
            this.tbAppUserName.Size = new System.Drawing.Size(260, 21);
            this.tbAppUserName.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 58;
            this.label3.Text = "Skabelon navn";
            // 
            // gb_explorer_menu
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            this.gb_explorer_menu.Appearance = appearance4;
            this.gb_explorer_menu.ContentPadding.Bottom = 3;
            this.gb_explorer_menu.ContentPadding.Left = 3;
            this.gb_explorer_menu.ContentPadding.Right = 3;
            this.gb_explorer_menu.ContentPadding.Top = 3;
            this.gb_explorer_menu.Controls.Add(this.lv_explorer_menu);
            this.gb_explorer_menu.Controls.Add(this.ultraPanel2);
            this.gb_explorer_menu.Enabled = false;
            this.gb_explorer_menu.Location = new System.Drawing.Point(10, 52);
            this.gb_explorer_menu.Name = "gb_explorer_menu";
            this.gb_explorer_menu.Size = new System.Drawing.Size(417, 365);
            this.gb_explorer_menu.TabIndex = 645;
            this.gb_explorer_menu.Text = "Hovedemenuer";
            // 
            // lv_explorer_menu
            // 
            this.lv_explorer_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_explorer_menu.Location = new System.Drawing.Point(6, 39);
            this.lv_explorer_menu.MainColumn.DataType = typeof(short);
            this.lv_explorer_menu.MainColumn.Text = "Hovedemenu";
            this.lv_explorer_menu.MainColumn.Width = 120;
            this.lv_explorer_menu.Name = "lv_explorer_menu";
            this.lv_explorer_menu.Size = new System.Drawing.Size(405, 320);
            ultraListViewSubItemColumn1.DataType = typeof(string);
            ultraListViewSubItemColumn1.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn1.Text = "Undermenu";
            ultraListViewSubItemColumn1.Width = 80;
            ultraListViewSubItemColumn2.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn2.Text = "Menu";
            ultraListViewSubItemColumn2.Width = 180;
            this.lv_explorer_menu.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn1,
            ultraListViewSubItemColumn2});
            this.lv_explorer_menu.TabIndex = 646;
            this.lv_explorer_menu.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_explorer_menu.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.lv_explorer_menu.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.lv_explorer_menu_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.cb_explorer_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(405, 20);
            this.ultraPanel2.TabIndex = 645;
            // 
            // cb_explorer_all
            // 
            this.cb_explorer_all.Location = new System.Drawing.Point(3, -1);
            this.cb_explorer_all.Name = "cb_explorer_all";
            this.cb_explorer_all.Size = new System.Drawing.Size(57, 15);
            this.cb_explorer_all.TabIndex = 644;
            this.cb_explorer_all.Text = "Alle";
            this.cb_explorer_all.CheckedChanged += new System.EventHandler(this.cb_explorer_all_CheckedChanged);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.ultraGroupBox1);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(439, 561);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.Btn_UserUpdate);
            this.ultraGroupBox1.Controls.Add(this.Cb_UserUpdate);
            this.ultraGroupBox1.Controls.Add(this.label2);
            this.ultraGroupBox1.Controls.Add(this.ultraGroupBox2);
            this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance5.FontData.SizeInPoints = 10F;
            appearance5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraGroupBox1.HeaderAppearance = appearance5;
            this.ultraGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            this.ultraGroupBox1.Size = new System.Drawing.Size(439, 561);
            this.ultraGroupBox1.TabIndex = 649;
            this.ultraGroupBox1.Text = "Opdater";
            // 
            // Btn_UserUpdate
            // 
            this.Btn_UserUpdate.Location = new System.Drawing.Point(343, 419);
            this.Btn_UserUpdate.Name = "Btn_UserUpdate";
            this.Btn_UserUpdate.Size = new System.Drawing.Size(75, 23);
            this.Btn_UserUpdate.TabIndex = 651;
            this.Btn_UserUpdate.Text = "Opdater";
            this.Btn_UserUpdate.Click += new System.EventHandler(this.Btn_UserUpdate_Click);
            // 
            // Cb_UserUpdate
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.Cb_UserUpdate.Appearance = appearance6;
            this.Cb_UserUpdate.BackColor = System.Drawing.Color.White;
            this.Cb_UserUpdate.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.Cb_UserUpdate.Location = new System.Drawing.Point(152, 420);
            this.Cb_UserUpdate.Name = "Cb_UserUpdate";
            this.Cb_UserUpdate.Size = new System.Drawing.Size(174, 21);
            this.Cb_UserUpdate.TabIndex = 650;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 424);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 649;
            this.label2.Text = "Opdater med  skabelon";
            // 
            // ultraGroupBox2
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            this.ultraGroupBox2.Appearance = appearance7;
            this.ultraGroupBox2.ContentPadding.Bottom = 3;
            this.ultraGroupBox2.ContentPadding.Left = 3;
            this.ultraGroupBox2.ContentPadding.Right = 3;
            this.ultraGroupBox2.ContentPadding.Top = 3;
            this.ultraGroupBox2.Controls.Add(this.lv_update_users);
            this.ultraGroupBox2.Controls.Add(this.ultraPanel1);
            this.ultraGroupBox2.Location = new System.Drawing.Point(10, 22);
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox2.Size = new System.Drawing.Size(417, 395);
            this.ultraGroupBox2.TabIndex = 645;
            this.ultraGroupBox2.Text = "Brugere";
            // 
            // lv_update_users
            // 
            this.lv_update_users.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_update_users.Location = new System.Drawing.Point(6, 39);
            this.lv_update_users.MainColumn.DataType = typeof(string);
            this.lv_update_users.MainColumn.Text = "Bruger";
            this.lv_update_users.MainColumn.Width = 120;
            this.lv_update_users.Name = "lv_update_users";
            this.lv_update_users.Size = new System.Drawing.Size(405, 350);
            ultraListViewSubItemColumn3.DataType = typeof(string);
            ultraListViewSubItemColumn3.Key = "SubItemColumn 0";
            ultraListViewSubItemColumn3.Text = "Name";
            ultraListViewSubItemColumn3.Width = 80;
            ultraListViewSubItemColumn4.Key = "SubItemColumn 1";
            ultraListViewSubItemColumn4.Text = "Udfyld fra skabelon";
            ultraListViewSubItemColumn4.Width = 180;
            this.lv_update_users.SubItemColumns.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewSubItemColumn[] {
            ultraListViewSubItemColumn3,
            ultraListViewSubItemColumn4});
            this.lv_update_users.TabIndex = 646;
            this.lv_update_users.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.Details;
            this.lv_update_users.ViewSettingsDetails.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.cb_update_all);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(405, 20);
            this.ultraPanel1.TabIndex = 645;
            // 
            // cb_update_all
            // 
            this.cb_update_all.Location = new System.Drawing.Point(3, -1);
            this.cb_update_all.Name = "cb_update_all";
            this.cb_update_all.Size = new System.Drawing.Size(57, 15);
            this.cb_update_all.TabIndex = 644;
            this.cb_update_all.Text = "Alle";
            this.cb_update_all.CheckedChanged += new System.EventHandler(this.cb_update_all_CheckedChanged);
            // 
            // UserTemplates_Fill_Panel
            // 
            this.UserTemplates_Fill_Panel.ClientArea.Controls.Add(this.tcUserTemplates);
            this.UserTemplates_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UserTemplates_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserTemplates_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.UserTemplates_Fill_Panel.Name = "UserTemplates_Fill_Panel";
            this.UserTemplates_Fill_Panel.Size = new System.Drawing.Size(443, 587);
            this.UserTemplates_Fill_Panel.TabIndex = 0;
            // 
            // tcUserTemplates
            // 
            this.tcUserTemplates.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcUserTemplates.Controls.Add(this.ultraTabPageControl4);
            this.tcUserTemplates.Controls.Add(this.ultraTabPageControl6);
            this.tcUserTemplates.Controls.Add(this.ultraTabPageControl1);
            this.tcUserTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcUserTemplates.Location = new System.Drawing.Point(0, 0);
            this.tcUserTemplates.Name = "tcUserTemplates";
            this.tcUserTemplates.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcUserTemplates.Size = new System.Drawing.Size(443, 587);
            this.tcUserTemplates.TabIndex = 19;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl4;
            ultraTab2.Text = "Indstillinger";
            ultraTab3.TabPage = this.ultraTabPageControl1;
            ultraTab3.Text = "Opdater brugere";
            this.tcUserTemplates.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
            this.tcUserTemplates.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.tcUserTemplates_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(439, 561);
            // 
            // _UserTemplates_Toolbars_Dock_Area_Left
            // 
            this._UserTemplates_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserTemplates_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UserTemplates_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UserTemplates_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserTemplates_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._UserTemplates_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._UserTemplates_Toolbars_Dock_Area_Left.Name = "_UserTemplates_Toolbars_Dock_Area_Left";
            this._UserTemplates_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 587);
            this._UserTemplates_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _UserTemplates_Toolbars_Dock_Area_Right
            // 
            this._UserTemplates_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserTemplates_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UserTemplates_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UserTemplates_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserTemplates_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._UserTemplates_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(451, 55);
            this._UserTemplates_Toolbars_Dock_Area_Right.Name = "_UserTemplates_Toolbars_Dock_Area_Right";
            this._UserTemplates_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 587);
            this._UserTemplates_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _UserTemplates_Toolbars_Dock_Area_Top
            // 
            this._UserTemplates_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserTemplates_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UserTemplates_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UserTemplates_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserTemplates_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UserTemplates_Toolbars_Dock_Area_Top.Name = "_UserTemplates_Toolbars_Dock_Area_Top";
            this._UserTemplates_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(459, 55);
            this._UserTemplates_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _UserTemplates_Toolbars_Dock_Area_Bottom
            // 
            this._UserTemplates_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UserTemplates_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._UserTemplates_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UserTemplates_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UserTemplates_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._UserTemplates_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 642);
            this._UserTemplates_Toolbars_Dock_Area_Bottom.Name = "_UserTemplates_Toolbars_Dock_Area_Bottom";
            this._UserTemplates_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(459, 8);
            this._UserTemplates_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // UserTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 650);
            this.Controls.Add(this.UserTemplates_Fill_Panel);
            this.Controls.Add(this._UserTemplates_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UserTemplates_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UserTemplates_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UserTemplates_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserTemplates";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "UserTemplates";
            this.Load += new System.EventHandler(this.UserTemplates_Load);
            this.Shown += new System.EventHandler(this.UserTemplates_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserTemplates_KeyDown);
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserTemplates)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbUserTemplates)).EndInit();
            this.gbUserTemplates.ResumeLayout(false);
            this.gbUserTemplates.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAppUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_explorer_menu)).EndInit();
            this.gb_explorer_menu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_explorer_menu)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_explorer_all)).EndInit();
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_UserUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lv_update_users)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cb_update_all)).EndInit();
            this.UserTemplates_Fill_Panel.ClientArea.ResumeLayout(false);
            this.UserTemplates_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcUserTemplates)).EndInit();
            this.tcUserTemplates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }


}
