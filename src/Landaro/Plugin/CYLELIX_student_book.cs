/*
 * Lets a user browse student rows in a grid, edit one row at a time in a bound detail panel, and
 * print several FastReport lists filtered through parameter dialogs. The grid and every detail
 * control bind to the one BindingSource bs_students, so moving the grid's active row changes what
 * the panel shows, and typing in the panel writes into that row. Toolbar clicks drive a small
 * state machine: add, copy or edit set editmode and edit_type and lock the list tab, cancel rolls
 * the DataTable back, and save hands the data set to DbFunctionsAll.DoInsertUpdateCancel. Printing
 * runs in a fixed order: a PromptPrint dialog writes GlobalVar.PrintOutputTo and
 * GlobalVar.PrintCopies, a parameter form collects the filters as strings, and a print_ method
 * parses them, builds the report through its build_ partner and sends it out through OutPutReport.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using MenuToolLib;
using ToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using FastReport;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Plugin {
    public partial class CYLELIX_student_book : Form {
        /// <summary>
        /// Created anew for each F5 search to show progress while the student table loads, and
        /// disposed once loading ends, so no instance is kept between searches.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Holds the last progress value reported by ReportENV_Progress, and nothing else in the
        /// form writes it.
        /// </summary>
        int Progress;
        /// <summary>
        /// Holds the student rows returned by DB_CYLELIX_Func.select_student_book. reload_data
        /// replaces this table together with ds_students, and add or add_copy append their new rows
        /// here.
        /// </summary>
        private DataTable dt_students = new DataTable();
        /// <summary>
        /// Shared by grid_students and all detail controls. The same instance is kept across
        /// reloads and only its DataSource and DataMember are reassigned, so Position and Current
        /// always describe the row the panel shows.
        /// </summary>
        private BindingSource bs_students = new BindingSource();
        /// <summary>
        /// Wraps dt_students so the binding source can select it by the member name
        /// CYLELIX_student_book, and so cancel and save can reach that table by name.
        /// </summary>
        private DataSet ds_students = new DataSet();

        /// <summary>
        /// Course team list that feeds cb_course_team. It is reloaded in reload_data and again each
        /// time the detail tab is selected.
        /// </summary>
        private DataTable dt_course_teams = new DataTable();
        private BindingSource bs_course_teams = new BindingSource();
        private DataSet ds_course_teams = new DataSet();

        /// <summary>
        /// Grid layout captured when the form is first shown. The column chooser receives it
        /// together with df_grid_display.
        /// </summary>
        byte[] grid_display = new byte[] { };
        /// <summary>
        /// Layout captured at the end of grid_students_reset_displaylayout, before any saved layout
        /// is applied, so it holds the column setup that method builds.
        /// </summary>
        byte[] df_grid_display = new byte[] { };

        /// <summary>
        /// True from an add, copy or edit click until the next save or cancel. The teacher,
        /// instructor and student number Leave handlers do their lookups only while it is set.
        /// </summary>
        bool editmode = false;
        /// <summary>
        /// Records which kind of edit is in progress. tbx_student_no_Leave checks for duplicate
        /// numbers only for add and add_copy, and save and cancel reset this to empty.
        /// </summary>
        edit_types edit_type = edit_types.add;

        /// <summary>
        /// Edit kinds chosen by toolbar keys: add and add_copy create a row, edit changes the
        /// current one, and empty means no edit is pending.
        /// </summary>
        public enum edit_types
        {
            [Description("opret")]add,
            [Description("opret kopi")]add_copy,
            [Description("ret")]edit,
            [Description("")]empty
        }    
        /// <summary>
        /// InitializeComponent must run first because MenuClass.CreateTab receives
        /// ultraToolbarsManager1, which InitializeComponent creates. The menu cache gets the
        /// application path, and the language prefix is set to GB before the tab is built under the
        /// form's Name.
        /// </summary>
        public CYLELIX_student_book()
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

        }
        /// <summary>
        /// Order matters on load: settings for the active id and current user are read and the
        /// detail group is disabled before reload_data loads the rows and binds the controls, so
        /// the bound controls start out locked.
        /// </summary>
        private void CYLELIX_student_book_Load(object sender, EventArgs e)
        {
            // setup global & generally settings
            generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            // Disable mem-controls
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_student_detail, "");
            this.reload_data();
        }
        /// <summary>
        /// Runs after Load, when the grid already has rows and its InitializeLayout has run. Only a
        /// master user gets the four report design buttons, which the designer leaves hidden.
        /// </summary>
        private void CYLELIX_student_book_Shown(object sender, EventArgs e)
        {
    
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                ultraButton1.Visible = true;
                ultraButton2.Visible = true;
                ultraButton3.Visible = true;
                ultraButton4.Visible = true;
            }

            // The layout is captured after binding and column setup, so grid_display reflects what
            // the user first sees, and the column chooser later compares against it.
            grid_display = ultragrid.get_displaylayout(grid_students);
            ultragrid.set_filter_focus(grid_students, "FakKundeNavn");
            // Any selection left over from binding is cleared. The first row, if there is one,
            // then becomes active and selected; with zero rows the grid keeps no active row.
            grid_students.Selected.Rows.Clear();
            grid_students.ActiveRow = null;
            if (grid_students.Rows.Count > 0)
            {
                grid_students.Rows[0].Activate();
                grid_students.Rows[0].Selected = true;
            }
        }
        /// <summary>
        /// KeyPreview is set on the form, so this handler sees keys before the focused control
        /// does.
        /// </summary>
        private void CYLELIX_student_book_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 opens the search dialog from anywhere on the form, whatever control has focus.
            if (e.KeyCode == Keys.F5)
                students_search();

            // KeyData must equal Enter exactly, so Shift+Enter and Ctrl+Enter do not count.
            // SuppressKeyPress stops the focused control from also handling the key, and
            // SelectNextControl moves forward in tab order into nested containers and wraps at the
            // end. It honours tab stops only, so the teacher, instructor and city text boxes,
            // whose TabStop is false, are skipped.
            if (e.KeyData == Keys.Enter) {
                e.SuppressKeyPress = true;
                SelectNextControl(ActiveControl, true, true, true, true); // select next control on the form 
            }
            // Global key detection
            shortcuts shortcuts = new shortcuts();
            // The general shortcut handler runs for every key, including F5 and Enter after they
            // were handled above, and it receives the form name and the raw key event.
            shortcuts.name = Name;
            shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(shortcuts);
        }
        /// <summary>
        /// This form raises the event, so sender is the form itself. A close with no Tag yet leaves
        /// Tag set to CloseFormNow, and an existing Tag is kept.
        /// </summary>
        private void CYLELIX_student_book_FormClosing(object sender, FormClosingEventArgs e)
        {
            Form activeform = (Form)sender;
            if (activeform.Tag == null) Tag = "CloseFormNow";
        }
        /// <summary>
        /// Rebuilds the student data and every detail binding from the database. Load calls it
        /// once, after the detail controls have been disabled.
        /// </summary>
        private void reload_data()
        {
            // The grid is detached first so it does not react to the old data set while the new
            // one is built.
            grid_students.DataSource = null;
            ds_students = new DataSet();
            // The returned table must be named CYLELIX_student_book, because the binding source
            // below, remove_tmp_row and save all select it by that name.
            dt_students = DB_CYLELIX_Func.select_student_book("student_no", "");
            ds_students.Tables.Add(dt_students);
            // AcceptChanges marks every loaded row as unchanged, so a later RejectChanges drops or
            // restores only rows that were added or edited after this point.
            ds_students.AcceptChanges();

            bs_students.DataSource = ds_students;
            bs_students.DataMember = "CYLELIX_student_book";

            // Binding the grid raises InitializeLayout, which rebuilds the column setup in
            // grid_students_reset_displaylayout.
            grid_students.SetDataBinding(bs_students, "");

            dt_course_teams = DB_CYLELIX_Func.select_all_course_teams("no","");

            // With zero course teams the combo gets no team list, but its Value binding below is
            // still added.
            if (dt_course_teams.Rows.Count != 0)
            {
                bs_course_teams.DataMember = "CYLELIX_course_teams";

                // The combo shows each team's Name and stores its No, which is the value the
                // student's course_teams column holds.
                cb_course_team.DataSource = dt_course_teams;
                cb_course_team.DisplayMember = "Name";
                cb_course_team.ValueMember = "No";
            }
            // Existing bindings must be removed first, because adding a second binding to the same
            // control property makes WinForms throw, which would happen on any repeated call.
            DbFunctionsAll.ClearBindingInControl(gb_student_detail);

            // Each field binds to one column of the current student row. ReadValue pushes the
            // current row's value into the control at once instead of waiting for a position
            // change. Text boxes bind Text, and combos bind Value, so the stored code and not the
            // display text goes into the row.
            tbx_student_no.DataBindings.Add("Text", bs_students, "student_no").ReadValue();
            tbx_student_name.DataBindings.Add("Text", bs_students, "name").ReadValue();

            tbx_student_adr.DataBindings.Add("Text", bs_students, "address").ReadValue();
            tbx_student_zip.DataBindings.Add("Text", bs_students, "zip_code").ReadValue();
            tbx_student_city.DataBindings.Add("Text", bs_students, "city").ReadValue();

            cb_category.DataBindings.Add("Value", bs_students, "category").ReadValue();

            tbx_teacher_no.DataBindings.Add("Text", bs_students, "teacher_no").ReadValue();
            tbx_teacher_text.DataBindings.Add("Text", bs_students, "teacher_text").ReadValue();

            tbx_instructor_no.DataBindings.Add("Text", bs_students, "instructor_no").ReadValue();
            tbx_instructor_text.DataBindings.Add("Text", bs_students, "instructor_text").ReadValue();

            cb_instructor_type.DataBindings.Add("Value", bs_students, "instructor_type").ReadValue();
            cb_course_group.DataBindings.Add("Value", bs_students, "course_group").ReadValue();


            // Both dates bind through Text, so the editor's formatted string is what is read from
            // and written to the row.
            cal_created_date.DataBindings.Add("Text", bs_students, "created_date").ReadValue();
            cal_course_date.DataBindings.Add("Text", bs_students, "course_date").ReadValue();
            cb_course_team.DataBindings.Add("Value", bs_students, "course_teams").ReadValue();
        }
        /// <summary>
        /// Used by cancel to discard whatever the current edit added to or changed in the table.
        /// </summary>
        private void remove_tmp_row()
        {
            // EndEdit first commits any pending edit of the current item into the table, so
            // RejectChanges below sees that edit and rolls it back as well.
            bs_students.EndEdit();
            // RejectChanges undoes every change since the last AcceptChanges: a row added by add
            // or add_copy is removed, and an edited row gets its original values back.
            ds_students.Tables["CYLELIX_student_book"].RejectChanges();
            // Puts the grid back into edit mode on its active cell after the rows have changed.
            grid_students.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
        }
        /// <summary>
        /// When edit is true, the form is locked into detail editing and sel_tab_list is not read.
        /// When edit is false, the form is unlocked and sel_tab_list decides whether to jump back
        /// to the list tab.
        /// </summary>
        private void editmode_switch(bool edit, bool sel_tab_list)
        {
            if (edit)
            {
                editmode = true;
                // The first list names the tools to enable and the second the tools to disable, so
                // during an edit only cancel and save can be clicked and a second add or edit
                // cannot start.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("cancel|save", "add|add_copy|edit", ultraToolbarsManager1);
                // The list tab is disabled so the user cannot move to another row in the grid
                // while the current one is being edited.
                tc_CYLELIX_students.Tabs[0].Enabled = false;//list
                tc_CYLELIX_students.Tabs[1].Enabled = true;//detail
                // Both the selected tab and the active tab are moved to the detail page.
                tc_CYLELIX_students.SelectedTab = tc_CYLELIX_students.Tabs[1];//goto detail
                tc_CYLELIX_students.ActiveTab = tc_CYLELIX_students.Tabs[1];//goto detail
                // Enables the detail controls, then puts focus on the name field, so typing starts
                // past the student number.
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_student_detail, "enable");
                tbx_student_name.Focus();
            }
            else
            {
                editmode = false;
                // Reverses the toolbar state: add, copy and edit come back, and cancel and save
                // are disabled.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|add_copy|edit", "cancel|save", ultraToolbarsManager1);
                tc_CYLELIX_students.Tabs[0].Enabled = true;
                tc_CYLELIX_students.Tabs[1].Enabled = true;
                // Save passes false here to stay on the detail page with the saved row, and cancel
                // passes true to return to the list.
                if (sel_tab_list)
                {
                    tc_CYLELIX_students.SelectedTab = tc_CYLELIX_students.Tabs[0];//goto list
                    tc_CYLELIX_students.ActiveTab = tc_CYLELIX_students.Tabs[0];//goto list
                }
                ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_student_detail, "");
            }
        }
        /// <summary>
        /// For a copy only the student number is blanked, so the other fields still show the
        /// current student and are copied into the new row. For a plain add every field is blanked
        /// and both dates are set to the current time.
        /// </summary>
        private void clear_detail_ctrls(bool is_copy)
        {
            tbx_student_no.Clear();
            if (!is_copy)
            {
                tbx_student_name.Clear();
                tbx_student_adr.Clear();
                tbx_student_zip.Clear();
                tbx_student_city.Clear();
                cb_category.Clear();
                tbx_teacher_no.Clear();
                tbx_teacher_text.Clear();
                tbx_instructor_no.Clear();
                tbx_instructor_text.Clear();
                cb_instructor_type.Clear();
                cb_course_group.Clear();
                cal_created_date.Value = DateTime.Now;
                cal_course_date.Value = DateTime.Now;
                cb_course_team.Clear();
            }
        }
        /// <summary>
        /// Opens the F5 search dialog over a fresh query of all students, then moves the grid to
        /// the row the user picked.
        /// </summary>
        private void students_search()
        {
            string Id = "";
            SelectSearchFromGridForm_3 selPrompt = new SelectSearchFromGridForm_3();

            // The wait form is shown only while the search table loads, and it is closed and
            // disposed before the dialog opens.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Elever ]..", 500);
            // The dialog gets its own table rather than the grid's, so searching cannot disturb
            // the grid's rows or an edit in progress. The arguments name course_date with DESC.
            DataTable dt_search = DB_CYLELIX_Func.select_student_book("course_date", "DESC");
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            // Six columns are configured by name, title, searchability and width, and each name
            // must exist in dt_search. Every column except course_date is searchable.
            selPrompt._dtValgFra = dt_search;

            selPrompt._field1_name = "student_no";
            selPrompt._field1_title = "Elev Nr";
            selPrompt._field1_search = true;
            selPrompt._field1_width = 80;

            selPrompt._field2_name = "name";
            selPrompt._field2_title = "Navn";
            selPrompt._field2_search = true;
            selPrompt._field2_width = 160;

            selPrompt._field3_name = "address";
            selPrompt._field3_title = "Adresse";
            selPrompt._field3_search = true;
            selPrompt._field3_width = 160;

            selPrompt._field4_name = "city";
            selPrompt._field4_title = "By";
            selPrompt._field4_search = true;
            selPrompt._field4_width = 100;

            selPrompt._field5_name = "category";
            selPrompt._field5_title = "Kategori";
            selPrompt._field5_search = true;
            selPrompt._field5_width = 80;

            selPrompt._field6_name = "course_date";
            selPrompt._field6_title = "Kursus dato";
            selPrompt._field6_search = false;
            selPrompt._field6_width = 100;

            selPrompt.tbx_search_col1.Text = "";
            // The search method and single-field mode come from the settings that Load reads, so
            // they follow generally_settings.
            selPrompt.searchtext_method.Value = generally_settings.F5_searchtext_method;
            selPrompt.empty_grid = false;
            selPrompt.form_width = 600;
            selPrompt.use_single_search_field = generally_settings.F5_single_search_field;
            DialogResult res = selPrompt.ShowDialog();

            // Only OK reads the chosen row's id. Any other result leaves Id empty, and the grid is
            // not touched.
            if (res == DialogResult.OK)
            {
                Id = (selPrompt.gridValgFrom.ActiveRow.Cells["id"].Value).ToString(); ;
            }
            if (Id != "")
            {
                // Grid rows are matched on the id column compared as strings. The first match is
                // activated and selected and the loop stops; if no row has that id, the grid keeps
                // its current row.
                foreach (UltraGridRow r in grid_students.Rows)
                {
                    if (Convert.ToString(r.Cells["id"].Value) == Id)
                    {
                        grid_students.Selected.Rows.Clear();
                        r.Activate();
                        r.Selected = true;
                        break;
                    }
                }
            }

            // The dialog is disposed whether or not a row was picked.
            selPrompt.Dispose();
        }

        /// <summary>
        /// Dispatches toolbar tools by key, compared in lower case, so keys that differ only in
        /// case reach the same branch.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add" :
                case "add_copy" :
                    // add and add_copy share one branch. They differ only in the edit_type they
                    // set and in how much of the panel is cleared.
                    if (e.Tool.Key.ToLower() == "add_copy")
                    {
                        edit_type = edit_types.add_copy;
                        clear_detail_ctrls(true);
                    }
                    else
                    {
                        edit_type = edit_types.add;
                        clear_detail_ctrls(false);
                    }
                    // The new row takes its values from the detail controls after clearing. For
                    // add_copy it therefore copies the current student's fields, for add it gets
                    // blanks, and both get a fresh student number from get_next_student_no.
                    DataRow NewRow = dt_students.NewRow();
                    // company, c_by and m_by all receive GlobalVar.ActiveId.
                    NewRow["company"] = GlobalVar.ActiveId;
                    NewRow["student_no"] = DB_CYLELIX_Func.get_next_student_no();
                    NewRow["name"] = tbx_student_name.Text;
                    NewRow["address"] = tbx_student_adr.Text;
                    NewRow["zip_code"] = tbx_student_zip.Text;
                    NewRow["city"] = tbx_student_city.Text;
                    NewRow["category"] = cb_category.Value;
                    NewRow["teacher_no"] = tbx_teacher_no.Text;
                    NewRow["teacher_text"] = tbx_teacher_text.Text;
                    NewRow["instructor_no"] = tbx_instructor_no.Text;
                    NewRow["instructor_text"] = tbx_instructor_text.Text;
                    NewRow["instructor_type"] = cb_instructor_type.Value;
                    NewRow["course_group"] = cb_course_group.Value;
                    NewRow["created_date"] = DateTime.Now;

                    // course_date starts at the current time and is replaced by the editor value
                    // when that parses, and only the date part is stored. A non-null value that
                    // fails to parse leaves DateTime.MinValue, because TryParse writes the default
                    // on failure.
                    DateTime course_date = DateTime.Now;
                    if (cal_course_date.Value != null) DateTime.TryParse(cal_course_date.Value.ToString(), out course_date);
                    NewRow["course_date"] = course_date.Date;

                    // Example: a combo value of 3 gives course_teams 3, and a null combo keeps the
                    // default 1. A non-null value that does not parse gives 0, since TryParse sets
                    // the out value to 0 on failure.
                    int course_teams = 1;
                    if (cb_course_team.Value != null) int.TryParse(cb_course_team.Value.ToString(), out course_teams);
                    NewRow["course_teams"] = course_teams;

                    //GET START AND END TIMES BY COURSE_TEAM
                    int teamno = 0;
                    // The same combo value is parsed again into teamno, which defaults to 0 this
                    // time, and used to fetch that team's start and end times.
                    if (cb_course_team.Value != null) int.TryParse(cb_course_team.Value.ToString(), out teamno);
                    DataTable dt_team = DB_CYLELIX_Func.select_course_team_by_no(teamno);
                    // With a matching team, the first row's starttime and endtime are copied. With
                    // none, for example team 0, both columns are set to DBNull.
                    if (dt_team.Rows.Count != 0)
                    {
                        NewRow["course_starttime"] = dt_team.Rows[0]["starttime"];
                        NewRow["course_endtime"] = dt_team.Rows[0]["endtime"];
                    }
                    else
                    {
                        NewRow["course_starttime"] = DBNull.Value;
                        NewRow["course_endtime"] = DBNull.Value;
                    }

                    // New rows are marked has_driven true and stamped with creation and
                    // modification times at once.
                    NewRow["has_driven"] = true;
                    NewRow["c_date"] = DateTime.Now;
                    NewRow["c_by"] = GlobalVar.ActiveId;

                    NewRow["m_date"] = DateTime.Now;
                    NewRow["m_by"] = GlobalVar.ActiveId;

                    // Adding to dt_students makes the unsaved row appear in the grid through
                    // bs_students. Cancel removes it again through RejectChanges.
                    dt_students.Rows.Add(NewRow);

                    // The grid's last row is taken as the new row and made active, which also
                    // moves bs_students to it so the detail panel shows it. This relies on the new
                    // row being placed last in the grid's row order.
                    UltraGridRow ugr = grid_students.Rows.Last();
                    ugr.Activate();
                    ugr.Selected = true;
                    editmode_switch(true, true);

                break;
                // edit keeps the current row and only unlocks the panel, and no row is added.
                case "edit" :
                    edit_type = edit_types.edit;
                    editmode_switch(true, true);
                break;
                // Undo reverts uncommitted text in each editor. remove_tmp_row then rolls the
                // table back, dropping a row added by add or add_copy, and the form returns to the
                // list tab.
                case "cancel" :
                    edit_type = edit_types.empty;

                    tbx_student_no.Undo();
                    tbx_student_name.Undo();
                    tbx_student_adr.Undo();
                    tbx_student_zip.Undo();
                    tbx_student_city.Undo();
                    cb_category.Undo();
                    tbx_teacher_no.Undo();
                    tbx_teacher_text.Undo();
                    tbx_instructor_no.Undo();
                    tbx_instructor_text.Undo();
                    cb_instructor_type.Undo();
                    cb_course_group.Undo();
                    cb_course_team.Undo();

                    remove_tmp_row();
                    editmode_switch(false,true);
                break;
                // Save works on the row behind bs_students.Current, which is the row the panel
                // shows.
                case "save":
                    edit_type = edit_types.empty;
                    // Row is the DataRow behind the current binding item, so values written to it
                    // appear in both the panel and the grid.
                    DataRow Row = ((DataRowView)bs_students.Current).Row;
                    int index = ds_students.Tables["CYLELIX_student_book"].Rows.IndexOf(Row);
                    int position = bs_students.Position;

                    // The team's start and end times are looked up again from the combo, so a team
                    // changed during editing gets its new times before saving. Team 0 or an
                    // unknown team stores DBNull in both columns.
                    int save_teamno = 0;
                    if (cb_course_team.Value != null) int.TryParse(cb_course_team.Value.ToString(), out save_teamno);
                    DataTable dt_save_team = DB_CYLELIX_Func.select_course_team_by_no(save_teamno);
                    if (dt_save_team.Rows.Count != 0)
                    {
                        Row["course_starttime"] = dt_save_team.Rows[0]["starttime"];
                        Row["course_endtime"] = dt_save_team.Rows[0]["endtime"];
                    }
                    else
                    {
                        Row["course_starttime"] = DBNull.Value;
                        Row["course_endtime"] = DBNull.Value;
                    }
                    string old_teacher_text = Row["teacher_text"].ToString();
                    string old_instructor_text = Row["instructor_text"].ToString();

                    // DoInsertUpdateCancel saves the "CYLELIX_student_book" table of ds_students,
                    // with "id" as the key column.
                    int ResultReturn = DbFunctionsAll.DoInsertUpdateCancel("save", bs_students, ds_students, "CYLELIX_student_book", 1, true, "id");

                    // After saving, the form leaves edit mode but stays on the detail page, with
                    // focus back on the name field.
                    editmode_switch(false, false);
                    tbx_student_name.Focus();
                    break;
                    case "delete":
                break;
                case "refresh":
                break;
                // Closing goes through FormClosing, which sets Tag when none is set yet.
                case "exitform":
                    this.Close();
                break;
                // Toggles the splitter that shows or hides the side panel with the explorer bar,
                // and moves focus to whichever part is now in use.
                case "localmenu":
                    if (ultraSplitter1.Collapsed)
                    {
                        ultraSplitter1.Collapsed = false;
                        ultraExplorerBarLeft.Focus();
                    }
                    else
                    {
                        ultraSplitter1.Collapsed = true;
                        grid_students.Focus();              
                    }
                break;
            }
        }

        /// <summary>
        /// Fills in the teacher name from the debitor table when the teacher number field loses
        /// focus during an edit.
        /// </summary>
        private void tbx_teacher_no_Leave(object sender, EventArgs e)
        {
            // A connection is opened on every Leave, before the edit check, and its data adapter
            // db.da is handed to the lookup.
            using (db_conn db = new db_conn())
            {
                // Outside edit mode, or with an empty number, nothing changes.
                if (editmode && !String.IsNullOrEmpty(tbx_teacher_no.Text))
                {
                    // The number is looked up with get_debitor_by_debitor_no. The first matching
                    // row's Navn column becomes the teacher text; with no match, the text says the
                    // teacher cannot be found and shows the number in brackets.
                    DataTable dt_this = db_debitor_func.get_debitor_by_debitor_no(tbx_teacher_no.Text, db.da);
                    if (dt_this.Rows.Count > 0)
                        tbx_teacher_text.Value = dt_this.Rows[0]["Navn"].ToString();
                    else
                        tbx_teacher_text.Value = "Kan ikke finde kørelære (" + tbx_teacher_no.Text + ")";;
                    // The text is also written straight into the grid's active row, so the grid
                    // cell and the panel show the same name. The active row is the one being
                    // edited, because the list tab is locked during edits.
                    grid_students.ActiveRow.Cells["teacher_text"].Value = tbx_teacher_text.Value;
                }
            }
        }

        /// <summary>
        /// Same lookup as for the teacher number, applied to the instructor fields and the
        /// instructor_text column.
        /// </summary>
        private void tbx_instructor_no_Leave(object sender, EventArgs e)
        {
            using (db_conn db = new db_conn())
            {
                if (editmode && !String.IsNullOrEmpty(tbx_instructor_no.Text))
                {
                    DataTable dt_this = db_debitor_func.get_debitor_by_debitor_no(tbx_instructor_no.Text, db.da);
                    if (dt_this.Rows.Count > 0)
                        tbx_instructor_text.Value = dt_this.Rows[0]["Navn"].ToString();
                    else
                        tbx_instructor_text.Value = "Kan ikke finde instruktør (" + tbx_instructor_no.Text + ")";;
                    grid_students.ActiveRow.Cells["instructor_text"].Value = tbx_instructor_text.Value;
                }
            }
        }

        /// <summary>
        /// When a zip code is present, the city field is set from get_zity_by_zip_code, and an
        /// empty zip leaves the city as it is. Unlike the teacher and instructor lookups, this one
        /// does not check editmode.
        /// </summary>
        private void tbx_student_zip_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(tbx_student_zip.Text))
                tbx_student_city.Text = GlobalFunctionsFunc.get_zity_by_zip_code(tbx_student_zip.Text);
        }

        /// <summary>
        /// Rebuilds the grid's column setup. Every column is hidden first, and then a fixed set of
        /// columns gets captions, widths and positions.
        /// </summary>
        private void grid_students_reset_displaylayout()
        {
            int n = 0;
            UltraGridBand band_debitor = grid_students.DisplayLayout.Bands[0];
            // Only columns named in arr stay available in the column chooser. Any other column the
            // query returns is hidden and excluded from the chooser, and key matching is exact and
            // case-sensitive.
            string[] arr = { "student_no", "name", "address", "zip_code", "city", "category", "teacher_no", "teacher_text", "instructor_no", "instructor_text","instructor_type", "course_group", "created_date", "course_date","course_teams"};

            // This pass hides every column, so a column shows only if a later block sets Hidden to
            // false.
            for (int i = 0; i <= band_debitor.Columns.Count - 1; i++)
            {
                band_debitor.Columns[i].Hidden = true;
                band_debitor.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

                if (arr.Any(band_debitor.Columns[i].Key.Equals))
                {
                    band_debitor.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
                GridFilter.@default = band_debitor.Columns[i];
            }
            // n counts up from 1 and gives these visible positions: student_no 1, name 2, address
            // 3, zip_code 4, city 5, category 6, teacher_no 7, course_group 8, course_date 9,
            // instructor_no 10, instructor_type 11, course_teams 12.
            n++;//student_no
            band_debitor.Columns["student_no"].Header.Caption = "Elevnr.";
            band_debitor.Columns["student_no"].Width = 80;
            band_debitor.Columns["student_no"].MinWidth = 80;
            band_debitor.Columns["student_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["student_no"].Header.VisiblePosition = n;
            band_debitor.Columns["student_no"].Hidden = false;
            band_debitor.Columns["student_no"].CellAppearance.TextHAlign = HAlign.Right;

            n++;//name
            band_debitor.Columns["name"].Header.Caption = "Navn";
            band_debitor.Columns["name"].Width = 150;
            band_debitor.Columns["name"].MinWidth = 150;
            band_debitor.Columns["name"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["name"].Header.VisiblePosition = n;
            band_debitor.Columns["name"].Hidden = false;

            // address, zip_code, city and category get positions and sizes but stay hidden, so the
            // user can show them from the column chooser.
            n++;//address
            band_debitor.Columns["address"].Header.Caption = "Adresse.";
            band_debitor.Columns["address"].Width = 150;
            band_debitor.Columns["address"].MinWidth = 150;
            band_debitor.Columns["address"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["address"].Header.VisiblePosition = n;
            band_debitor.Columns["address"].Hidden = true;

            n++;//zip_code
            band_debitor.Columns["zip_code"].Header.Caption = "Postnr.";
            band_debitor.Columns["zip_code"].Width = 80;
            band_debitor.Columns["zip_code"].MinWidth = 80;
            band_debitor.Columns["zip_code"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["zip_code"].Header.VisiblePosition = n;
            band_debitor.Columns["zip_code"].Hidden = true;

            n++;//city
            band_debitor.Columns["city"].Header.Caption = "By";
            band_debitor.Columns["city"].Width = 80;
            band_debitor.Columns["city"].MinWidth = 80;
            band_debitor.Columns["city"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["city"].Header.VisiblePosition = n;
            band_debitor.Columns["city"].Hidden = true;

            n++;//category
            band_debitor.Columns["category"].Header.Caption = "Kategori";
            band_debitor.Columns["category"].Width = 80;
            band_debitor.Columns["category"].MinWidth = 80;
            band_debitor.Columns["category"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["category"].Header.VisiblePosition = n;
            band_debitor.Columns["category"].Hidden = true;

            n++;//teacher_no
            band_debitor.Columns["teacher_no"].Header.Caption = "Kørelærer nr.";
            band_debitor.Columns["teacher_no"].Width = 100;
            band_debitor.Columns["teacher_no"].MinWidth = 50;
            band_debitor.Columns["teacher_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["teacher_no"].Header.VisiblePosition = n;
            band_debitor.Columns["teacher_no"].Hidden = false;
            band_debitor.Columns["teacher_no"].CellAppearance.TextHAlign = HAlign.Right;

            n++;//course_group
            band_debitor.Columns["course_group"].Header.Caption = "Gruppe";
            band_debitor.Columns["course_group"].Width = 50;
            band_debitor.Columns["course_group"].MinWidth = 50;
            band_debitor.Columns["course_group"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["course_group"].Header.VisiblePosition = n;
            band_debitor.Columns["course_group"].Hidden = false;

            n++;//course_date
            band_debitor.Columns["course_date"].Header.Caption = "Køredato";
            band_debitor.Columns["course_date"].Width = 80;
            band_debitor.Columns["course_date"].MinWidth = 80;
            band_debitor.Columns["course_date"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["course_date"].Header.VisiblePosition = n;
            band_debitor.Columns["course_date"].Hidden = false;

            n++;//instructor_no
            band_debitor.Columns["instructor_no"].Header.Caption = "Instruktør nr.";
            band_debitor.Columns["instructor_no"].Width = 100;
            band_debitor.Columns["instructor_no"].MinWidth = 50;
            band_debitor.Columns["instructor_no"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["instructor_no"].Header.VisiblePosition = n;
            band_debitor.Columns["instructor_no"].Hidden = false;
            band_debitor.Columns["instructor_no"].CellAppearance.TextHAlign = HAlign.Right;

            n++;//instructor_type
            band_debitor.Columns["instructor_type"].Header.Caption = "Type";
            band_debitor.Columns["instructor_type"].Width = 50;
            band_debitor.Columns["instructor_type"].MinWidth = 50;
            band_debitor.Columns["instructor_type"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["instructor_type"].Header.VisiblePosition = n;
            band_debitor.Columns["instructor_type"].Hidden = false;

            // teacher_text, instructor_text and created_date are in arr but get no block here, so
            // they stay hidden, with no position set, and can be shown only from the column
            // chooser.
            n++;//course_teams
            band_debitor.Columns["course_teams"].Header.Caption = "Hold";
            band_debitor.Columns["course_teams"].Width = 50;
            band_debitor.Columns["course_teams"].MinWidth = 50;
            band_debitor.Columns["course_teams"].FilterClearButtonVisible = DefaultableBoolean.False;
            band_debitor.Columns["course_teams"].Header.VisiblePosition = n;
            band_debitor.Columns["course_teams"].Hidden = false;

            // The default layout is captured after the override settings and before
            // sel_displaylayout is called with the form name, so df_grid_display keeps the setup
            // built here rather than whatever that call applies.
            ultragrid.set_grid_override_settings(grid_students, true, true, true, true, null, null);
            df_grid_display = ultragrid.get_displaylayout(grid_students);
            ultragrid.sel_displaylayout(grid_students, this.Name);
        }
        /// <summary>
        /// Runs whenever the grid's layout is initialized, which includes each data binding made in
        /// reload_data.
        /// </summary>
        private void grid_students_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            grid_students_reset_displaylayout();
        }        
        /// <summary>
        /// Completes a partly typed date when the editor it is attached to, cal_created_date, loses
        /// focus.
        /// </summary>
        private void Fill_rest_date(object sender, EventArgs e)
        {
            UltraDateTimeEditor deb_borrowstart_date = (UltraDateTimeEditor)sender;
            string k_undinvoicedate = deb_borrowstart_date.Text;
            DateTime date_u;

            // A text that already parses is kept as parsed, and only a failed parse triggers
            // filling the blanks.
            if (DateTime.TryParse(k_undinvoicedate, out date_u) == false)
            {
                // Blank parts of the dd-mm-yyyy mask are filled from today, year first, then
                // month, then day. Example: with the day typed as 07 and the rest blank,
                // 07-__-____ becomes 07-__-Y for the current year Y, then 07-M-Y for the current
                // month M, written without a leading zero. All blank gives D-M-Y, and the null
                // text 00-00-0000 becomes today's date string.
                k_undinvoicedate = k_undinvoicedate.Replace("-____", "-" + DateTime.Now.Year);
                k_undinvoicedate = k_undinvoicedate.Replace(@"-__-", @"-" + DateTime.Now.Month + "-");
                k_undinvoicedate = k_undinvoicedate.Replace(@"__-", DateTime.Now.Day + "-");
                k_undinvoicedate = k_undinvoicedate.Replace(@"00-00-0000", DateTime.Now.Date.ToString());

                // If the filled text still fails to parse, date_u is DateTime.MinValue, because
                // TryParse assigns the default on failure, and the editor receives that value.
                DateTime.TryParse(k_undinvoicedate, out date_u);
            }
            deb_borrowstart_date.Value = date_u;
        }

        /// <summary>
        /// A double click opens the detail page for the clicked row, and both tabs are enabled
        /// first.
        /// </summary>
        private void grid_students_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            tc_CYLELIX_students.Tabs[0].Enabled = true;//list
            tc_CYLELIX_students.Tabs[1].Enabled = true;//detail
            tc_CYLELIX_students.SelectedTab = tc_CYLELIX_students.Tabs[1];//goto detail
            tc_CYLELIX_students.ActiveTab = tc_CYLELIX_students.Tabs[1];//goto detail
        }

        /// <summary>
        /// Handles the side panel's items: the team setup dialog and five reports. Each report goes
        /// through a print prompt and then a parameter form.
        /// </summary>
        private void ultraExplorerBarLeft_ItemClick(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {

            // The side panel collapses before any item runs.
            ultraSplitter1.Collapsed = true;
            DialogResult res;

            switch (e.Item.Key)
            {
                // The dialog's result is not acted on. The team combo picks up changes the next
                // time the detail tab is selected, because that reloads the team list.
                case "course_teams":
                    CYLELIX_course_teams frm_course_teams = new CYLELIX_course_teams();
                    DialogResult dialogResult = frm_course_teams.ShowDialog();
                    if (dialogResult == DialogResult.OK)
                    {
                    }

                    break;
                case "attendance_list":
                    // Every report branch first shows PromptPrint. OK stores the chosen output
                    // index and copy count in GlobalVar, Cancel stores -1 in both so nothing is
                    // printed, and any other result falls back to index 0 and one copy. The print_
                    // method and OutPutReport read these globals later.
                    PromptPrint prmpt_print = new PromptPrint(false);
                    prmpt_print.tbNumberOfCopies.Value = 1;
                    res = prmpt_print.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prmpt_print.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prmpt_print.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prmpt_print.Dispose();

                    
                    // Only a non-negative output index goes on to the parameter form.
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        print_attendance_list frm_print_attendance_list = new print_attendance_list();
                        // The parameter form opens with both number ranges at 0 and both dates at
                        // today.
                        frm_print_attendance_list.tb_student_no_from.Value = 0;
                        frm_print_attendance_list.tb_student_no_to.Value = 0;
                        frm_print_attendance_list.cal_date_from.Value = DateTime.Now.Date;
                        frm_print_attendance_list.cal_date_to.Value = DateTime.Now.Date;
                        frm_print_attendance_list.tb_course_team_from.Value = 0;
                        frm_print_attendance_list.tb_course_team_to.Value = 0;
                        res = frm_print_attendance_list.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            // Each control value becomes a string, with 0 for a null number and
                            // the current time for a null date, and print_attendance_list parses
                            // them back. It returns false both when no rows match and after a
                            // caught exception, and either way the no-records message is shown.
                            string student_no_from = "0";
                            if (frm_print_attendance_list.tb_student_no_from.Value != null) student_no_from = frm_print_attendance_list.tb_student_no_from.Value.ToString();

                            string student_no_to = "0";
                            if (frm_print_attendance_list.tb_student_no_to.Value != null) student_no_to = frm_print_attendance_list.tb_student_no_to.Value.ToString();

                            string date_from = DateTime.Now.ToString();
                            if (frm_print_attendance_list.cal_date_from.Value != null) date_from = frm_print_attendance_list.cal_date_from.Value.ToString();
                            
                            string date_to = DateTime.Now.ToString();
                            if (frm_print_attendance_list.cal_date_to.Value != null) date_to = frm_print_attendance_list.cal_date_to.Value.ToString();

                            string course_team_from = "0";
                            if (frm_print_attendance_list.tb_course_team_from.Value != null) course_team_from = frm_print_attendance_list.tb_course_team_from.Value.ToString();

                            string course_team_to = "0";
                            if (frm_print_attendance_list.tb_course_team_to.Value != null) course_team_to = frm_print_attendance_list.tb_course_team_to.Value.ToString();

                            if (!print_attendance_list(student_no_from,student_no_to,date_from,date_to,course_team_from,course_team_to)) MessageBox.Show("Der blev ikke fundet nogen poster ud fra de valgte indstillinger");
                        }
                    }
                    
                    break;
                case "students_pr_teacher":
                    // Same prompt flow, with a parameter form that asks for one teacher number and
                    // a date range.
                    PromptPrint prmpt_print_students_pr_teacher = new PromptPrint(false);
                    prmpt_print_students_pr_teacher.tbNumberOfCopies.Value = 1;
                    res = prmpt_print_students_pr_teacher.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prmpt_print_students_pr_teacher.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prmpt_print_students_pr_teacher.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prmpt_print_students_pr_teacher.Dispose();

                    
                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        print_students_pr_teacher_list frm_print_students_pr_teacher_list = new print_students_pr_teacher_list();
                        frm_print_students_pr_teacher_list.tb_teacher_no.Value = 0;
                        frm_print_students_pr_teacher_list.cal_date_from.Value = DateTime.Now.Date;
                        frm_print_students_pr_teacher_list.cal_date_to.Value = DateTime.Now.Date;
                        res = frm_print_students_pr_teacher_list.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            string teacher_no = "0";
                            if (frm_print_students_pr_teacher_list.tb_teacher_no.Value != null) teacher_no = frm_print_students_pr_teacher_list.tb_teacher_no.Value.ToString();
                            string date_from = DateTime.Now.ToString();
                            if (frm_print_students_pr_teacher_list.cal_date_from.Value != null) date_from = frm_print_students_pr_teacher_list.cal_date_from.Value.ToString();
                            string date_to = DateTime.Now.ToString();
                            if (frm_print_students_pr_teacher_list.cal_date_to.Value != null) date_to = frm_print_students_pr_teacher_list.cal_date_to.Value.ToString();

                            if (!print_students_pr_teacher(teacher_no, date_from, date_to)) MessageBox.Show("Der blev ikke fundet nogen poster ud fra de valgte indstillinger");
                        }
                    }

                    break;
                case "attendance_list_pr_instructor":
                    // Same prompt flow. Instructor types and course teams travel as
                    // comma-separated text and are prefilled with H,S,K and with an empty string.
                    PromptPrint prmpt_print_attendance_list_pr_instructor = new PromptPrint(false);
                    prmpt_print_attendance_list_pr_instructor.tbNumberOfCopies.Value = 1;
                    res = prmpt_print_attendance_list_pr_instructor.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prmpt_print_attendance_list_pr_instructor.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prmpt_print_attendance_list_pr_instructor.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prmpt_print_attendance_list_pr_instructor.Dispose();


                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        print_attendance_list_pr_instructor frm_print_attendance_list_pr_instructor = new print_attendance_list_pr_instructor();
                        frm_print_attendance_list_pr_instructor.tb_student_no_from.Value = 0;
                        frm_print_attendance_list_pr_instructor.tb_student_no_to.Value = 0;
                        frm_print_attendance_list_pr_instructor.tb_instructor_no_from.Value = 0;
                        frm_print_attendance_list_pr_instructor.tb_instructor_no_to.Value = 0;
                        frm_print_attendance_list_pr_instructor.tb_instructor_types.Value = "H,S,K";
                        frm_print_attendance_list_pr_instructor.cal_date_from.Value = DateTime.Now.Date;
                        frm_print_attendance_list_pr_instructor.cal_date_to.Value = DateTime.Now.Date;
                        frm_print_attendance_list_pr_instructor.tb_course_teams.Value = "";
                        res = frm_print_attendance_list_pr_instructor.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            string student_no_from = "0";
                            if (frm_print_attendance_list_pr_instructor.tb_student_no_from.Value != null) student_no_from = frm_print_attendance_list_pr_instructor.tb_student_no_from.Value.ToString();

                            string student_no_to = "0";
                            if (frm_print_attendance_list_pr_instructor.tb_student_no_to.Value != null) student_no_to = frm_print_attendance_list_pr_instructor.tb_student_no_to.Value.ToString();

                            string instructor_no_from = "0";
                            if (frm_print_attendance_list_pr_instructor.tb_instructor_no_from.Value != null) instructor_no_from = frm_print_attendance_list_pr_instructor.tb_instructor_no_from.Value.ToString();

                            string instructor_no_to = "0";
                            if (frm_print_attendance_list_pr_instructor.tb_instructor_no_to.Value != null) instructor_no_to = frm_print_attendance_list_pr_instructor.tb_instructor_no_to.Value.ToString();

                            // A null instructor type or team field becomes an empty string, which
                            // the print method later splits into one empty element, not zero
                            // elements.
                            string instructor_types = "";
                            if (frm_print_attendance_list_pr_instructor.tb_instructor_types.Value != null) instructor_types = frm_print_attendance_list_pr_instructor.tb_instructor_types.Value.ToString();

                            string date_from = DateTime.Now.ToString();
                            if (frm_print_attendance_list_pr_instructor.cal_date_from.Value != null) date_from = frm_print_attendance_list_pr_instructor.cal_date_from.Value.ToString();

                            string date_to = DateTime.Now.ToString();
                            if (frm_print_attendance_list_pr_instructor.cal_date_to.Value != null) date_to = frm_print_attendance_list_pr_instructor.cal_date_to.Value.ToString();

                            string course_teams = "";
                            if (frm_print_attendance_list_pr_instructor.tb_course_teams.Value != null) course_teams = frm_print_attendance_list_pr_instructor.tb_course_teams.Value.ToString();

                            if (!print_attendance_list_pr_instructor(student_no_from, student_no_to, instructor_no_from, instructor_no_to, instructor_types, date_from, date_to, course_teams)) MessageBox.Show("Der blev ikke fundet nogen poster ud fra de valgte indstillinger");
                        }
                    }

                    break;
                case "monthly_settlement":
                    // Same prompt flow. Categories, systems and instructor types are prefilled
                    // with values equal to every code in the category, group and instructor type
                    // combos.
                    PromptPrint prmpt_print_monthly_settlement = new PromptPrint(false);
                    prmpt_print_monthly_settlement.tbNumberOfCopies.Value = 1;
                    res = prmpt_print_monthly_settlement.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prmpt_print_monthly_settlement.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prmpt_print_monthly_settlement.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prmpt_print_monthly_settlement.Dispose();


                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        print_monthly_settlement_list frm_print_monthly_settlement_list = new print_monthly_settlement_list();
                        frm_print_monthly_settlement_list.tb_student_no_from.Value = 0;
                        frm_print_monthly_settlement_list.tb_student_no_to.Value = 0;
                        frm_print_monthly_settlement_list.tb_categories.Value = "A,B,C,D,E";
                        frm_print_monthly_settlement_list.tb_teacher_no_from.Value = 0;
                        frm_print_monthly_settlement_list.tb_teacher_no_to.Value = 0;
                        frm_print_monthly_settlement_list.tb_systems.Value = "1,2,3,4";
                        frm_print_monthly_settlement_list.cal_date_from.Value = DateTime.Now.Date;
                        frm_print_monthly_settlement_list.cal_date_to.Value = DateTime.Now.Date;
                        frm_print_monthly_settlement_list.tb_instructor_types.Value = "H,S,K";
                        res = frm_print_monthly_settlement_list.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            string student_no_from = "0";
                            if (frm_print_monthly_settlement_list.tb_student_no_from.Value != null) student_no_from = frm_print_monthly_settlement_list.tb_student_no_from.Value.ToString();

                            string student_no_to = "0";
                            if (frm_print_monthly_settlement_list.tb_student_no_to.Value != null) student_no_to = frm_print_monthly_settlement_list.tb_student_no_to.Value.ToString();

                            string categories = "";
                            if (frm_print_monthly_settlement_list.tb_categories.Value != null) categories = frm_print_monthly_settlement_list.tb_categories.Value.ToString();

                            string teacher_no_from = "0";
                            if (frm_print_monthly_settlement_list.tb_teacher_no_from.Value != null) teacher_no_from = frm_print_monthly_settlement_list.tb_teacher_no_from.Value.ToString();

                            string teacher_no_to = "0";
                            if (frm_print_monthly_settlement_list.tb_teacher_no_to.Value != null) teacher_no_to = frm_print_monthly_settlement_list.tb_teacher_no_to.Value.ToString();

                            // systems falls back to 0 when its field is null, while categories and
                            // instructor types fall back to an empty string.
                            string systems = "0";
                            if (frm_print_monthly_settlement_list.tb_systems.Value != null) systems = frm_print_monthly_settlement_list.tb_systems.Value.ToString();

                            string date_from = DateTime.Now.ToString();
                            if (frm_print_monthly_settlement_list.cal_date_from.Value != null) date_from = frm_print_monthly_settlement_list.cal_date_from.Value.ToString();

                            string date_to = DateTime.Now.ToString();
                            if (frm_print_monthly_settlement_list.cal_date_to.Value != null) date_to = frm_print_monthly_settlement_list.cal_date_to.Value.ToString();

                            string instructor_types = "";
                            if (frm_print_monthly_settlement_list.tb_instructor_types.Value != null) instructor_types = frm_print_monthly_settlement_list.tb_instructor_types.Value.ToString();

                            if (!print_monthly_settlement_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types)) MessageBox.Show("Der blev ikke fundet nogen poster ud fra de valgte indstillinger");
                        }
                    }

                    break;
                // Reuses the monthly settlement parameter form, since this report takes the same
                // nine filters, but prints through print_pr_teacher_pr_category_list.
                case "PrTeacherPrCategory":
                    PromptPrint prmpt_print_PrTeacherPrCategory = new PromptPrint(false);
                    prmpt_print_PrTeacherPrCategory.tbNumberOfCopies.Value = 1;
                    res = prmpt_print_PrTeacherPrCategory.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = prmpt_print_PrTeacherPrCategory.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)prmpt_print_PrTeacherPrCategory.tbNumberOfCopies.Value;
                    }
                    else if (res == DialogResult.Cancel)
                    {
                        GlobalVar.PrintOutputTo = -1;
                        GlobalVar.PrintCopies = -1;
                    }
                    else
                    {
                        GlobalVar.PrintOutputTo = 0;
                        GlobalVar.PrintCopies = 1;
                    }
                    prmpt_print_PrTeacherPrCategory.Dispose();


                    if (GlobalVar.PrintOutputTo > -1)
                    {
                        print_monthly_settlement_list frm_print_pr_teacher_pr_category_list = new print_monthly_settlement_list();
                        frm_print_pr_teacher_pr_category_list.tb_student_no_from.Value = 0;
                        frm_print_pr_teacher_pr_category_list.tb_student_no_to.Value = 0;
                        frm_print_pr_teacher_pr_category_list.tb_categories.Value = "A,B,C,D,E";
                        frm_print_pr_teacher_pr_category_list.tb_teacher_no_from.Value = 0;
                        frm_print_pr_teacher_pr_category_list.tb_teacher_no_to.Value = 0;
                        frm_print_pr_teacher_pr_category_list.tb_systems.Value = "1,2,3,4";
                        frm_print_pr_teacher_pr_category_list.cal_date_from.Value = DateTime.Now.Date;
                        frm_print_pr_teacher_pr_category_list.cal_date_to.Value = DateTime.Now.Date;
                        frm_print_pr_teacher_pr_category_list.tb_instructor_types.Value = "H,S,K";
                        res = frm_print_pr_teacher_pr_category_list.ShowDialog();
                        if (res == DialogResult.OK)
                        {
                            string student_no_from = "0";
                            if (frm_print_pr_teacher_pr_category_list.tb_student_no_from.Value != null) student_no_from = frm_print_pr_teacher_pr_category_list.tb_student_no_from.Value.ToString();

                            string student_no_to = "0";
                            if (frm_print_pr_teacher_pr_category_list.tb_student_no_to.Value != null) student_no_to = frm_print_pr_teacher_pr_category_list.tb_student_no_to.Value.ToString();

                            string categories = "";
                            if (frm_print_pr_teacher_pr_category_list.tb_categories.Value != null) categories = frm_print_pr_teacher_pr_category_list.tb_categories.Value.ToString();

                            string teacher_no_from = "0";
                            if (frm_print_pr_teacher_pr_category_list.tb_teacher_no_from.Value != null) teacher_no_from = frm_print_pr_teacher_pr_category_list.tb_teacher_no_from.Value.ToString();

                            string teacher_no_to = "0";
                            if (frm_print_pr_teacher_pr_category_list.tb_teacher_no_to.Value != null) teacher_no_to = frm_print_pr_teacher_pr_category_list.tb_teacher_no_to.Value.ToString();

                            string systems = "0";
                            if (frm_print_pr_teacher_pr_category_list.tb_systems.Value != null) systems = frm_print_pr_teacher_pr_category_list.tb_systems.Value.ToString();

                            string date_from = DateTime.Now.ToString();
                            if (frm_print_pr_teacher_pr_category_list.cal_date_from.Value != null) date_from = frm_print_pr_teacher_pr_category_list.cal_date_from.Value.ToString();

                            string date_to = DateTime.Now.ToString();
                            if (frm_print_pr_teacher_pr_category_list.cal_date_to.Value != null) date_to = frm_print_pr_teacher_pr_category_list.cal_date_to.Value.ToString();

                            string instructor_types = "";
                            if (frm_print_pr_teacher_pr_category_list.tb_instructor_types.Value != null) instructor_types = frm_print_pr_teacher_pr_category_list.tb_instructor_types.Value.ToString();

                            if (!print_pr_teacher_pr_category_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types)) MessageBox.Show("Der blev ikke fundet nogen poster ud fra de valgte indstillinger");
                        }
                    }
                    
                    break;
            }
        }

        /// <summary>
        /// Selecting the detail tab reloads the team list so that teams added in the setup dialog
        /// appear. The combo's value is saved before the list is replaced and restored afterwards,
        /// so the selected team survives the reload.
        /// </summary>
        private void tc_CYLELIX_students_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            if (tc_CYLELIX_students.SelectedTab == tc_CYLELIX_students.Tabs[1])
            {
                Object tmp = this.cb_course_team.Value;

                dt_course_teams = DB_CYLELIX_Func.select_all_course_teams("no","");
                if (dt_course_teams.Rows.Count != 0)
                {
                    bs_course_teams.DataMember = "CYLELIX_course_teams";
                    cb_course_team.DataSource = dt_course_teams;
                    cb_course_team.DisplayMember = "Name";
                    cb_course_team.ValueMember = "No";
                }
                this.cb_course_team.Value = tmp;
            }
                
        }

        /// <summary>
        /// Sends a built report to the screen or the printer according to the output type, using
        /// the copy count from GlobalVar.PrintCopies. PDF_Email and any other type do nothing, a
        /// null report is ignored, and the caller disposes the report.
        /// </summary>
        public void OutPutReport(FastReport.Report ThisReport, RepOutputType _typeOutput)
        {
            if (ThisReport != null)
            {
                switch (_typeOutput)
                {
                    case RepOutputType.Skaerm:
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        ThisReport.Show();
                        break;
                    case RepOutputType.Printer:
                        ThisReport.PrintSettings.Copies = GlobalVar.PrintCopies;
                        ThisReport.Print();
                        break;
                    case RepOutputType.PDF_Email:
                        break;
                }
            }
        }

        /// <summary>
        /// Parses the string filters and prints the attendance list. It returns true after output,
        /// and false when the builder returns null or an exception is caught.
        /// </summary>
        public bool print_attendance_list(string student_no_from, string student_no_to, string date_from, string date_to, string course_team_from, string course_team_to)
        {
            try
            {
                int _student_no_from = 0;
                // Example: a student_no_from of 12 gives 12, while an empty or non-numeric text
                // gives 0.
                int.TryParse(student_no_from, out _student_no_from);

                int _student_no_to = 0;
                int.TryParse(student_no_to, out _student_no_to);

                DateTime _date_from = new DateTime();
                // A date string that fails to parse leaves _date_from at DateTime.MinValue.
                DateTime.TryParse(date_from, out _date_from);

                DateTime _date_to = new DateTime();
                DateTime.TryParse(date_to, out _date_to);

                int _course_team_from = 0;
                int.TryParse(course_team_from, out _course_team_from);

                int _course_team_to = 0;
                int.TryParse(course_team_to, out _course_team_to);

                // The output index chosen in PromptPrint is cast straight to RepOutputType, so
                // each combo index must equal the underlying value of the matching enum member.
                RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                FastReport.Report ThisReport = build_attendance_list(_student_no_from, _student_no_to, _date_from, _date_to, _course_team_from, _course_team_to, false);

                if (ThisReport != null)
                {
                    OutPutReport(ThisReport, _typeOutput);
                    ThisReport.Dispose();
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the attendance .frx from the Reports folder under the application base directory,
        /// registers company info and the query result, sets the parameters and returns the report.
        /// allow_null_settings true is design mode: the report is returned even with zero rows, and
        /// after an exception the loaded report is returned instead of null.
        /// </summary>
        public FastReport.Report build_attendance_list(int student_no_from, int student_no_to, DateTime date_from, DateTime date_to, int course_team_from, int course_team_to, bool allow_null_settings)
        {
            FastReport.Report ThisReport = new FastReport.Report();

            try
            {
                string Sprog_Id = "1";
                string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
                String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Deltagerliste.frx";
                ThisReport.Load(FileName);

                // A designer control is attached to the report so its layout can be refreshed once
                // the data and parameters are set.
                FastReport.Design.StandardDesigner.DesignerControl frd = new FastReport.Design.StandardDesigner.DesignerControl();
                frd.Report = ThisReport;

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable attendance_list_report = DB_CYLELIX_Func.attendance_list(student_no_from, student_no_to, date_from, date_to, course_team_from, course_team_to);

                // The single | evaluates both sides, and the report goes ahead when rows were
                // found or in design mode. Example: zero rows with allow_null_settings false gives
                // null, which the print method turns into false.
                if (attendance_list_report.Rows.Count != 0 | allow_null_settings)
                {
                    // The names Firmaoplysninger and Elever must match the data sources the .frx
                    // file uses, and each source is enabled so the report can use it.
                    ThisReport.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ThisReport.RegisterData(attendance_list_report, "Elever");


                    ThisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    ThisReport.GetDataSource("Elever").Enabled = true;

                    
                    // Parameter names must match those defined in the .frx file, and the
                    // connection string is passed along with the filter range.
                    ThisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    ThisReport.SetParameterValue("From_date", date_from);
                    ThisReport.SetParameterValue("To_date", date_to);
                    ThisReport.SetParameterValue("From_Team", course_team_from);
                    ThisReport.SetParameterValue("To_Team", course_team_to);

                    frd.RefreshLayout();
                }
                else ThisReport = null;
            }
            catch (Exception ex)
            {
                // The error is shown here. In print mode the caller then receives null and returns
                // false.
                MessageBox.Show("Fejl: " + ex.Message);
                if (!allow_null_settings) ThisReport = null;
            }
            return ThisReport;
        }

        /// <summary>
        /// Opens the report designer on the attendance list built in design mode with empty
        /// filters. The designer gets the same MDI parent, sits at the top left, and is shown only
        /// if EditReport reports that the report exists.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
            String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Deltagerliste.frx";
           
            EditReport frm_dokumenter = new EditReport(build_attendance_list(0,0,DateTime.Now,DateTime.Now,0, 0, true));
            frm_dokumenter.Text = "Rapport designer - Deltagerliste.frx";
            frm_dokumenter.MdiParent = this.MdiParent;
            frm_dokumenter.StartPosition = FormStartPosition.Manual;
            frm_dokumenter.Top = 0;
            frm_dokumenter.Left = 0;
            if (frm_dokumenter.ReportExist)
                frm_dokumenter.Show();
        }

        /// <summary>
        /// Works like print_attendance_list but for one teacher, and first fetches the teacher's
        /// email address from teacher_no.
        /// </summary>
        public bool print_students_pr_teacher(string teacher_no, string date_from, string date_to)
        {
            try
            {
                DateTime _date_from = new DateTime();
                DateTime.TryParse(date_from, out _date_from);

                DateTime _date_to = new DateTime();
                DateTime.TryParse(date_to, out _date_to);

                // The address lookup runs before building, so it happens even when no rows match.
                String teacher_email = DB_CYLELIX_Func.get_teacher_email(teacher_no);

                RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                FastReport.Report ThisReport = build_students_pr_teacher_list(teacher_no, _date_from, _date_to, false);

                if (ThisReport != null)
                {
                    FastReport.EnvironmentSettings _ENV = new FastReport.EnvironmentSettings();

                    // For screen output only, the report's email settings get the teacher's
                    // address, a subject and a message.
                    if (_typeOutput == RepOutputType.Skaerm)
                    {
                        // Sender info
                        _ENV.EmailSettings.Host = "asmtp.mail.dk";
                        _ENV.EmailSettings.Address = "school@drivingschool.example";
                        _ENV.EmailSettings.Port = 587;
                        _ENV.EmailSettings.UserName = "school@drivingschool.example";
                        _ENV.EmailSettings.Password = "<SMTP_PASSWORD>";
                        _ENV.EmailSettings.Name = "CYLELIX Ralvodor ApS";

                        // recipient info
                        ThisReport.EmailSettings.Recipients = new string[] { teacher_email };
                        ThisReport.EmailSettings.Subject = "Elever på CYLELIX";
                        ThisReport.EmailSettings.Message = "Hej. " + Environment.NewLine +
                            "Vedhæftet sendes liste over elever på CYLELIX." + Environment.NewLine + "Mvh" + Environment.NewLine +
                            "Lise";

                    }

                    OutPutReport(ThisReport, _typeOutput);

                    // Recipients, subject and message are reset after output and before the report
                    // is disposed.
                    ThisReport.EmailSettings.Recipients = null;
                    ThisReport.EmailSettings.Subject = "";
                    ThisReport.EmailSettings.Message = "";
                    ThisReport.Dispose();
                    
                    _ENV.EmailSettings.Host = "";
                    _ENV.EmailSettings.Address = "";
                    _ENV.EmailSettings.Port = 8080;
                    _ENV.EmailSettings.UserName = "";
                    _ENV.EmailSettings.Password = "";
                    _ENV.EmailSettings.Name = "";
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Follows the same build steps as build_attendance_list for the students per teacher
        /// report, using teacher_no and the date range as filters and parameters.
        /// </summary>
        public FastReport.Report build_students_pr_teacher_list(string teacher_no, DateTime date_from, DateTime date_to, bool allow_null_settings)
        {
            FastReport.Report ThisReport = new FastReport.Report();

            try
            {
                String Sprog_Id = "1";
                string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
                String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Elever_kørt_pr_kørelærer.frx";
                ThisReport.Load(FileName);

                FastReport.Design.StandardDesigner.DesignerControl frd = new FastReport.Design.StandardDesigner.DesignerControl();
                frd.Report = ThisReport;

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable students_pr_teacher_list_report = DB_CYLELIX_Func.students_pr_teacher_list(teacher_no, date_from, date_to);

                if (students_pr_teacher_list_report.Rows.Count != 0 | allow_null_settings)
                {
                    ThisReport.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ThisReport.RegisterData(students_pr_teacher_list_report, "Elever");

                    ThisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    ThisReport.GetDataSource("Elever").Enabled = true;


                    ThisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    // teacher_no stays a string in both the query and the parameter, and design
                    // mode passes null here.
                    ThisReport.SetParameterValue("teacher_no", teacher_no);
                    ThisReport.SetParameterValue("From_date", date_from);
                    ThisReport.SetParameterValue("To_date", date_to);

                    frd.RefreshLayout();
                }
                else ThisReport = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                if (!allow_null_settings) ThisReport = null;
            }
            return ThisReport;
        }

        /// <summary>
        /// Builds the report in design mode with a null teacher number and today's dates, then
        /// opens it in the report designer.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
            String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Elever_kørt_pr_kørelærer.frx";

            EditReport frm_dokumenter = new EditReport(build_students_pr_teacher_list(null, DateTime.Now, DateTime.Now, true));
            frm_dokumenter.Text = "Rapport designer - Elever_kørt_pr_kørelærer.frx";
            frm_dokumenter.MdiParent = this.MdiParent;
            frm_dokumenter.StartPosition = FormStartPosition.Manual;
            frm_dokumenter.Top = 0;
            frm_dokumenter.Left = 0;
            if (frm_dokumenter.ReportExist)
                frm_dokumenter.Show();
        }
    
        /// <summary>
        /// Instructor types and course teams arrive comma-separated and are split into arrays.
        /// Example: H,S,K gives three codes, and an empty string gives one empty element.
        /// </summary>
        public bool print_attendance_list_pr_instructor(string student_no_from, string student_no_to, string instructor_no_from, string instructor_no_to, string intructor_types, string date_from, string date_to, string course_teams)
        {
            try
            {
                int _student_no_from = 0;
                int.TryParse(student_no_from, out _student_no_from);

                int _student_no_to = 0;
                int.TryParse(student_no_to, out _student_no_to);

                string[] _intructor_types = intructor_types.Split(',');

                DateTime _date_from = new DateTime();
                DateTime.TryParse(date_from, out _date_from);

                DateTime _date_to = new DateTime();
                DateTime.TryParse(date_to, out _date_to);

                string[] _course_teams = course_teams.Split(',');

                RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                FastReport.Report ThisReport = build_attendance_list_pr_instructor(_student_no_from, _student_no_to, instructor_no_from, instructor_no_to, _intructor_types, _date_from, _date_to, _course_teams, false);

                if (ThisReport != null)
                {
                    OutPutReport(ThisReport, _typeOutput);
                    ThisReport.Dispose();
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the attendance list per instructor. The string arrays go to the query and,
        /// unchanged, to the Instructor_Types and Teams parameters.
        /// </summary>
        public FastReport.Report build_attendance_list_pr_instructor(int student_no_from, int student_no_to, string instructor_no_from, string instructor_no_to, string[] intructor_types, DateTime date_from, DateTime date_to, string[] course_teams, bool allow_null_settings)
        {
            FastReport.Report ThisReport = new FastReport.Report();

            try
            {
                String Sprog_Id = "1";
                string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
                String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Deltagerliste_pr_instruktør.frx";
                ThisReport.Load(FileName);

                FastReport.Design.StandardDesigner.DesignerControl frd = new FastReport.Design.StandardDesigner.DesignerControl();
                frd.Report = ThisReport;

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable attendance_list_pr_instructor_report = DB_CYLELIX_Func.attendance_list_pr_instructor(student_no_from, student_no_to, instructor_no_from, instructor_no_to, intructor_types, date_from, date_to, course_teams);

                if (attendance_list_pr_instructor_report.Rows.Count != 0 | allow_null_settings)
                {
                    ThisReport.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ThisReport.RegisterData(attendance_list_pr_instructor_report, "Elever");


                    ThisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    ThisReport.GetDataSource("Elever").Enabled = true;


                    ThisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    ThisReport.SetParameterValue("From_instructor", instructor_no_from);
                    ThisReport.SetParameterValue("To_instructor", instructor_no_to);
                    ThisReport.SetParameterValue("Instructor_Types", intructor_types);
                    ThisReport.SetParameterValue("From_date", date_from);
                    ThisReport.SetParameterValue("To_date", date_to);
                    ThisReport.SetParameterValue("Teams", course_teams);

                    frd.RefreshLayout();
                }
                else ThisReport = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                if (!allow_null_settings) ThisReport = null;
            }
            return ThisReport;
        }

        /// <summary>
        /// Builds the report in design mode with sample instructor types and teams, so every filter
        /// has a value when the designer opens.
        /// </summary>
        private void ultraButton3_Click(object sender, EventArgs e)
        {
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
            String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Deltagerliste_pr_instruktør.frx";
            string[] intructor_types = {"H", "K", "S"};
            string[] course_teams = { "1", "2", "3" };

            EditReport frm_dokumenter = new EditReport(build_attendance_list_pr_instructor(0, 0, null, null, intructor_types, DateTime.Now, DateTime.Now, course_teams, true));
            frm_dokumenter.Text = "Rapport designer - Deltagerliste_pr_instruktør.frx";
            frm_dokumenter.MdiParent = this.MdiParent;
            frm_dokumenter.StartPosition = FormStartPosition.Manual;
            frm_dokumenter.Top = 0;
            frm_dokumenter.Left = 0;
            if (frm_dokumenter.ReportExist)
                frm_dokumenter.Show();
        }

        /// <summary>
        /// Parses the filters the same way as print_pr_teacher_pr_category_list and adds an email
        /// lookup. The address comes from teacher_no_from, the first teacher of the range, and is
        /// used as the recipient on screen output.
        /// </summary>
        public bool print_monthly_settlement_list(string student_no_from, string student_no_to, string categories, string teacher_no_from, string teacher_no_to, string systems, string date_from, string date_to, string instructor_types)
        {
            try
            {
                int _student_no_from = 0;
                int.TryParse(student_no_from, out _student_no_from);

                int _student_no_to = 0;
                int.TryParse(student_no_to, out _student_no_to);

                string[] _categories = categories.Split(',');

                string[] _systems = systems.Split(',');

                DateTime _date_from = new DateTime();
                DateTime.TryParse(date_from, out _date_from);

                DateTime _date_to = new DateTime();
                DateTime.TryParse(date_to, out _date_to);

                string[] _instructor_types = instructor_types.Split(',');

                String teacher_email = DB_CYLELIX_Func.get_teacher_email(teacher_no_from);

                RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                FastReport.Report ThisReport = build_monthly_settlement_list(_student_no_from, _student_no_to, _categories, teacher_no_from, teacher_no_to, _systems, _date_from, _date_to, _instructor_types, false);

                if (ThisReport != null)
                {
                    FastReport.EnvironmentSettings _ENV = new FastReport.EnvironmentSettings();

                    if (_typeOutput == RepOutputType.Skaerm)
                    {
                        // Sender info
                        _ENV.EmailSettings.Host = "asmtp.mail.dk";
                        _ENV.EmailSettings.Address = "school@drivingschool.example";
                        _ENV.EmailSettings.Port = 587;
                        _ENV.EmailSettings.UserName = "school@drivingschool.example";
                        _ENV.EmailSettings.Password = "<SMTP_PASSWORD>";
                        _ENV.EmailSettings.Name = "CYLELIX Ralvodor ApS";

                        // recipient info
                        ThisReport.EmailSettings.Recipients = new string[] { teacher_email };
                        ThisReport.EmailSettings.Subject = "Deltagerliste";
                        ThisReport.EmailSettings.Message = "Hej. " + Environment.NewLine +
                            "Vedhæftet sendes deltagerliste." + Environment.NewLine + "Mvh" + Environment.NewLine +
                            "Lise";

                    }

                    OutPutReport(ThisReport, _typeOutput);

                    ThisReport.EmailSettings.Recipients = null;
                    ThisReport.EmailSettings.Subject = "";
                    ThisReport.EmailSettings.Message = "";
                    ThisReport.Dispose();

                    _ENV.EmailSettings.Host = "";
                    _ENV.EmailSettings.Address = "";
                    _ENV.EmailSettings.Port = 8080;
                    _ENV.EmailSettings.UserName = "";
                    _ENV.EmailSettings.Password = "";
                    _ENV.EmailSettings.Name = "";
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Builds the monthly settlement report from the nine filters. The array filters are passed
        /// as they are to both the query and the parameters.
        /// </summary>
        public FastReport.Report build_monthly_settlement_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to, string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types, bool allow_null_settings)
        {   
            FastReport.Report ThisReport = new FastReport.Report();

            try
            {
                String Sprog_Id = "1";
                string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
                String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Månedlig_afregning.frx";
                ThisReport.Load(FileName);

                FastReport.Design.StandardDesigner.DesignerControl frd = new FastReport.Design.StandardDesigner.DesignerControl();
                frd.Report = ThisReport;

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable monthly_settlement_list_report = DB_CYLELIX_Func.monthly_settlement_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types);

                if (monthly_settlement_list_report.Rows.Count != 0 | allow_null_settings)
                {
                    ThisReport.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ThisReport.RegisterData(monthly_settlement_list_report, "Elever");

                    ThisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    ThisReport.GetDataSource("Elever").Enabled = true;

                    ThisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    ThisReport.SetParameterValue("From_teacher", teacher_no_from);
                    ThisReport.SetParameterValue("To_teacher", teacher_no_to);
                    ThisReport.SetParameterValue("From_date", date_from);
                    ThisReport.SetParameterValue("To_date", date_to);
                    ThisReport.SetParameterValue("categories", categories);
                    ThisReport.SetParameterValue("systems", systems);
                    ThisReport.SetParameterValue("instructor_types", instructor_types);

                    frd.RefreshLayout();
                }
                else ThisReport = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                if (!allow_null_settings) ThisReport = null;
            }
            return ThisReport;
        }

        /// <summary>
        /// Builds the report in design mode with all categories, systems 1 and 2 and all instructor
        /// types, then opens it in the designer.
        /// </summary>
        private void ultraButton4_Click(object sender, EventArgs e)
        {
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
            String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Månedlig_afregning.frx";

            string[] categories = { "A", "B", "C", "D", "E" };
            string[] systems = { "1", "2" };
            string[] instructor_types = { "H", "K", "S" };

            EditReport frm_dokumenter = new EditReport(build_monthly_settlement_list(0, 0, categories, null, null, systems, DateTime.Now, DateTime.Now, instructor_types, true));
            frm_dokumenter.Text = "Rapport designer - Månedlig_afregning.frx";
            frm_dokumenter.MdiParent = this.MdiParent;
            frm_dokumenter.StartPosition = FormStartPosition.Manual;
            frm_dokumenter.Top = 0;
            frm_dokumenter.Left = 0;
            if (frm_dokumenter.ReportExist)
                frm_dokumenter.Show();
        }

        /// <summary>
        /// Parses nine string filters and prints the per teacher per category report. Categories,
        /// systems and instructor types are split on commas, numbers that fail to parse become 0,
        /// and dates that fail become DateTime.MinValue.
        /// </summary>
        public bool print_pr_teacher_pr_category_list(string student_no_from, string student_no_to, string categories, string teacher_no_from, string teacher_no_to, string systems, string date_from, string date_to, string instructor_types)
        {
            try
            {
                int _student_no_from = 0;
                int.TryParse(student_no_from, out _student_no_from);

                int _student_no_to = 0;
                int.TryParse(student_no_to, out _student_no_to);

                string[] _categories = categories.Split(',');

                string[] _systems = systems.Split(',');

                DateTime _date_from = new DateTime();
                DateTime.TryParse(date_from, out _date_from);

                DateTime _date_to = new DateTime();
                DateTime.TryParse(date_to, out _date_to);

                string[] _instructor_types = instructor_types.Split(',');


                RepOutputType _typeOutput = (RepOutputType)GlobalVar.PrintOutputTo;
                FastReport.Report ThisReport = build_pr_teacher_pr_category_list(_student_no_from, _student_no_to, _categories, teacher_no_from, teacher_no_to, _systems, _date_from, _date_to, _instructor_types, false);

                if (ThisReport != null)
                {
                    OutPutReport(ThisReport, _typeOutput);
                    ThisReport.Dispose();
                    return true;
                }
                else return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Follows the same build steps as the monthly settlement report, with the
        /// Pr_kørelærer_pr_kategori.frx file and the same parameters.
        /// </summary>
        public FastReport.Report build_pr_teacher_pr_category_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to, string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types, bool allow_null_settings)
        {
            FastReport.Report ThisReport = new FastReport.Report();

            try
            {
                String Sprog_Id = "1";
                string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
                String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Pr_kørelærer_pr_kategori.frx";
                ThisReport.Load(FileName);

                FastReport.Design.StandardDesigner.DesignerControl frd = new FastReport.Design.StandardDesigner.DesignerControl();
                frd.Report = ThisReport;

                DataTable dtFirminfo = new DataTable("FIRMINFO");
                dtFirminfo = DBFirminfoFunc.GetFirmInfo();
                DataTable pr_teacher_pr_category_list_report = DB_CYLELIX_Func.pr_teacher_pr_category_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types);

                if (pr_teacher_pr_category_list_report.Rows.Count != 0 | allow_null_settings)
                {
                    ThisReport.RegisterData(dtFirminfo, "Firmaoplysninger");
                    ThisReport.RegisterData(pr_teacher_pr_category_list_report, "Elever");

                    ThisReport.GetDataSource("Firmaoplysninger").Enabled = true;
                    ThisReport.GetDataSource("Elever").Enabled = true;

                    ThisReport.SetParameterValue("DataConnection", GlobalVar.ConnectionString);
                    ThisReport.SetParameterValue("From_teacher", teacher_no_from);
                    ThisReport.SetParameterValue("To_teacher", teacher_no_to);
                    ThisReport.SetParameterValue("From_date", date_from);
                    ThisReport.SetParameterValue("To_date", date_to);
                    ThisReport.SetParameterValue("categories", categories);
                    ThisReport.SetParameterValue("systems", systems);
                    ThisReport.SetParameterValue("instructor_types", instructor_types);

                    frd.RefreshLayout();
                }
                else ThisReport = null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fejl: " + ex.Message);
                if (!allow_null_settings) ThisReport = null;
            }
            return ThisReport;
        }

        private void ultraButton5_Click(object sender, EventArgs e)
        {
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;
            String FileName = StartUpPath + "\\CYLELIX_Ralvodor\\Reports\\Pr_kørelærer_pr_kategori.frx";

            string[] categories = { "A", "B", "C", "D", "E" };
            string[] systems = { "1", "2" };
            string[] instructor_types = { "H", "K", "S" };

            EditReport frm_dokumenter = new EditReport(build_pr_teacher_pr_category_list(0, 0, categories, null, null, systems, DateTime.Now, DateTime.Now, instructor_types, true));
            frm_dokumenter.Text = "Rapport designer - Pr_kørelærer_pr_kategori.frx";
            frm_dokumenter.MdiParent = this.MdiParent;
            frm_dokumenter.StartPosition = FormStartPosition.Manual;
            frm_dokumenter.Top = 0;
            frm_dokumenter.Left = 0;
            if (frm_dokumenter.ReportExist)
                frm_dokumenter.Show();
        }

        private void tbx_student_no_Leave(object sender, EventArgs e)
        {
            // Only a Leave to another control of this form checks: under Mono the main form, activated again as a
            // dialog (this warning) closes, raises Leave on the field that keeps the focus.
            if (editmode && (edit_type == edit_types.add || edit_type == edit_types.add_copy) && ActiveControl != tbx_student_no && DB_CYLELIX_Func.exist_student_no(tbx_student_no.Text))
            {
                // On a duplicate number the warning is shown and focus goes back to the number
                // field, so the user is asked to change it before moving on.
                MessageBox.Show("Der findes allerede en elev med dette nummer!!", "Elevnummer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbx_student_no.Focus();
            }
        }

        /// <summary>
        /// Passes the layout captured on Shown and the default layout from the column reset to the
        /// shared chooser handler, keyed by the form name.
        /// </summary>
        private void grid_students_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, grid_students, this.Name, e, df_grid_display);
        }

        private void tbx_student_adr_Enter(object sender, EventArgs e)
        {
            tbx_student_adr.Focus();
        }

        private void tbx_student_zip_Enter(object sender, EventArgs e)
        {
            tbx_student_zip.Focus();
        }

        private void tbx_teacher_no_Enter(object sender, EventArgs e)
        {
            tbx_teacher_no.Focus();
        }

        private void tbx_instructor_no_Enter(object sender, EventArgs e)
        {
            tbx_instructor_no.Focus();
        }

        /// <summary>
        /// Stores each progress value FastReport reports into Progress.
        /// </summary>
        private void ReportENV_Progress(object sender, FastReport.ProgressEventArgs e)
        {
            Progress = e.Progress;
        }

        /// <summary>
        /// Opens a file dialog for an .frx file and loads the chosen file into the report,
        /// accepting only files that sit directly in the expected folder.
        /// </summary>
        private void ReportENV_CustomOpenReport(object sender, FastReport.Design.OpenSaveReportEventArgs e) // report open
        {
            OpenFileDialog dlg1 = new OpenFileDialog();
            dlg1.AddExtension = false;
            dlg1.Multiselect = false;
            dlg1.Title = "Indlæs rapport";
            dlg1.DefaultExt = "frx";
            DialogResult res;
            string StartUpPath = AppDomain.CurrentDomain.BaseDirectory;

            // The constant 1 always selects the System folder under Reports\frx.
            switch (1)
            {
                case 0: // balance
                    dlg1.InitialDirectory = StartUpPath + "\\Reports\\frx\\Balance\\";
                    break;
                case 1: // system
                    dlg1.InitialDirectory = StartUpPath + "\\Reports\\frx\\System\\";
                    break;
                case 2:
                    dlg1.InitialDirectory = StartUpPath + "\\Reports\\frx\\User\\";
                    break;
            }
            res = dlg1.ShowDialog();
            if (res == DialogResult.OK)
            {
                // Both directories are made absolute, stripped of trailing backslashes and
                // compared ignoring case. Example: a file in Reports\frx\System loads, while a
                // file in Reports\frx\System\Old is refused with a message naming the folder to
                // use.
                if (string.Equals(System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(dlg1.FileName)).TrimEnd('\\'), System.IO.Path.GetFullPath(dlg1.InitialDirectory).TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
                {
                    e.Report.Load(dlg1.FileName);
                }
                else
                {
                    MessageBox.Show("Mappen " + dlg1.InitialDirectory + " skal benyttes til denne rapporttype");
                }
            }
        }

        private void ReportENV_CustomSaveReport(object sender, FastReport.Design.OpenSaveReportEventArgs e) // report save
        {
        }
    }
}
