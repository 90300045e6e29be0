/*
 * Maintains a list of weekly working-hour templates. load_data reads every template into a
 * DataTable and places it in a fresh DataSet behind one BindingSource. The name grid and the
 * fifteen editors all bind to that source, so moving the grid's active row changes what the
 * editors show. The toolbar handler switches between browse mode and edit mode: add or edit
 * unlocks the editors and leaves only save and cancel enabled, while save or cancel passes the
 * DataSet to the shared DoInsertUpdateCancel helper and restores browse mode. Delete asks for
 * confirmation and removes the row locally only when DoDelete reports success. Refresh reruns
 * load_data, which clears and re-adds the editor bindings so that it can run any number of times.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Landaro.DAL;

namespace Landaro.Functions
{
/// <summary>
/// Screen for weekly working-hour templates. A grid lists the templates by name, and a group box
/// holds the start and end time of each weekday for the current row, both bound to the same
/// BindingSource.
/// </summary>
public class employee_work_hours_tmp : System.Windows.Forms.Form
    {
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Replaced by the table returned from the query on each load_data call. Edits made through
        /// the bindings land in this table's rows.
        /// </summary>
        DataTable dt_work_hours_tmp = new DataTable();
        /// <summary>
        /// Rebuilt by load_data. The toolbar cases look up the template table in it by name.
        /// </summary>
        DataSet ds_work_hours_tmp = new DataSet();
        /// <summary>
        /// Grid and editors share this source's position. The row it reports as Current is the one
        /// the editors show and the one that save and delete act on.
        /// </summary>
        BindingSource bs_work_hours_tmp = new BindingSource();
        
        public employee_work_hours_tmp()
        {
            // InitializeComponent has to run first, because it creates ultraToolbarsManager1 and
            // sets the form Name that CreateTab uses below.
            InitializeComponent();

            // The menu library and the language prefix are set before CreateTab builds the toolbar
            // tabs for this form.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Sets the tabs on the toolbar for the current ultraToolbarsManager1
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        
        /// <summary>
        /// Data is loaded on Load rather than in the constructor, so the controls from
        /// InitializeComponent and the toolbar tabs already exist when the bindings are made.
        /// </summary>
        private void employee_work_hours_tmp_Load(object sender, EventArgs e)
        {
            load_data();
        }

        /// <summary>
        /// Reloads all templates from the database and rebinds the grid and editors. It is called
        /// on form load and again from refresh, so it has to be safe to run more than once.
        /// </summary>
        private void load_data()
        {
            // Only the returned table is kept. The connection object is disposed when the using
            // block ends.
            using (db_conn c_Db = new db_conn())
            {
                dt_work_hours_tmp = db_employees_func.select_all_work_hours_tmp(c_Db.da);
            }

            // Lets the form's KeyDown handler see keys before the focused control does, so the
            // shared shortcuts work anywhere on the screen.
            this.KeyPreview = true;

            // A new source on every load means the grid and editors are rebound without any
            // position or current row left over from the previous load.
            bs_work_hours_tmp = new BindingSource();

            // The old DataSet is dropped and a fresh one is built on every reload, so the bindings
            // below always point at the table just read from the database and never at rows from
            // an earlier load.
            ds_work_hours_tmp.Tables.Clear();
            ds_work_hours_tmp = new DataSet();
            // The table object itself goes into the set, so edits through the bindings also change
            // dt_work_hours_tmp.
            ds_work_hours_tmp.Tables.Add(dt_work_hours_tmp);
            // Marks every loaded row as unchanged, so the later save only sees rows added, edited
            // or deleted on this screen.
            ds_work_hours_tmp.AcceptChanges();

            bs_work_hours_tmp.DataSource = ds_work_hours_tmp;
            // Must match the table name returned by select_all_work_hours_tmp. The toolbar handler
            // uses the same literal to look up the table, so all of these have to change together.
            bs_work_hours_tmp.DataMember = "Medarb_work_hours_tmp";

            // The empty data member binds the grid to the BindingSource's own list. Activating a
            // grid row therefore moves the same position that the editors follow. Binding also
            // raises the grid's InitializeLayout event.
            grid_list.SetDataBinding(bs_work_hours_tmp, "");

            // Existing bindings are removed before the bindings below are added again. Without
            // this, a refresh would add a second "Text" binding to each editor, and Windows Forms
            // rejects a duplicate binding for the same property.
            ToolLib.DbFunctionsAll.ClearBindingInControl(Gb_Workhours);

            // Each editor binds its Text property to one column of the current row. The column
            // names must match those returned by select_all_work_hours_tmp.
            tbx_name.DataBindings.Add("Text", bs_work_hours_tmp, "Name");
            // Editors come in pairs for each day: the f-prefixed editor binds the day's _Start
            // column and the t-prefixed editor binds its _End column.
            fMon.DataBindings.Add("Text", bs_work_hours_tmp, "Mon_Start");
            tMon.DataBindings.Add("Text", bs_work_hours_tmp, "Mon_End");
            fTue.DataBindings.Add("Text", bs_work_hours_tmp, "Tue_Start");
            tTue.DataBindings.Add("Text", bs_work_hours_tmp, "Tue_End");
            fWed.DataBindings.Add("Text", bs_work_hours_tmp, "Wed_Start");
            tWed.DataBindings.Add("Text", bs_work_hours_tmp, "Wed_End");
            fThu.DataBindings.Add("Text", bs_work_hours_tmp, "Thu_Start");
            tThu.DataBindings.Add("Text", bs_work_hours_tmp, "Thu_End");
            fFri.DataBindings.Add("Text", bs_work_hours_tmp, "Fri_Start");
            tFri.DataBindings.Add("Text", bs_work_hours_tmp, "Fri_End");
            fSat.DataBindings.Add("Text", bs_work_hours_tmp, "Sat_Start");
            tSat.DataBindings.Add("Text", bs_work_hours_tmp, "Sat_End");
            fSun.DataBindings.Add("Text", bs_work_hours_tmp, "Sun_Start");
            tSun.DataBindings.Add("Text", bs_work_hours_tmp, "Sun_End");

            // Repaints the grid after rebinding. The column layout was already applied when
            // InitializeLayout ran during SetDataBinding.
            grid_list.Refresh();

            // Only the window caption is set here. The form keeps the designer name that CreateTab
            // used in the constructor, so the keyboard shortcut handler receives the same name.
            this.Text = "Arbejdstider (Skabeloner)";

            // Both panels are the ones the designer adds to statusbar_footer. Panel 1 is blanked,
            // which replaces its designer text.
            statusbar_footer.Panels[0].Text = "Skabeloner for arbejdstider til medarbejder";
            statusbar_footer.Panels[1].Text = "";

        }

        private void employee_work_hours_tmp_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // A new shortcuts object is built for each key press and filled with the form Name and
            // the raw key event before the shared static handler runs.
            Utilities.shortcuts c_shortcuts = new Utilities.shortcuts();
            c_shortcuts.name = this.Name;
            c_shortcuts.keys_pressed = e;
            Utilities.shortcuts.run_general_shortcuts(c_shortcuts);
        }

        /// <summary>
        /// The event arguments are not used. The layout is applied to grid_list.DisplayLayout
        /// directly.
        /// </summary>
        private void grid_list_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            grid_list_reset_displaylayout();
        }

    /// <summary>
    /// Called from InitializeLayout, which runs again whenever the grid is rebound on refresh.
    /// </summary>
    private void grid_list_reset_displaylayout()
    {
        // Pos counts visible columns in display order. It ends at 1, for Name, the only column
        // switched on.
        int Pos = 0;

        // Clicking a cell selects the whole row. The delete case needs a selected row.
        grid_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        // Hide all columns first
        Infragistics.Win.UltraWinGrid.UltraGridBand ug_Major = grid_list.DisplayLayout.Bands[0];

        // Every column is hidden and excluded from the column chooser first, so only the columns
        // switched on below are ever visible.
        for (int a = 0; a <= ug_Major.Columns.Count - 1; a++)
        {
            ug_Major.Columns[a].Hidden = true;
            Utilities.GridFilter.@default = ug_Major.Columns[a];
            ug_Major.Columns[a].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

        }

        // Columns On..
        Pos = Pos + 1;

        // Width and MinWidth are both 150, so the designer's ResizeAllColumns auto-fit cannot
        // shrink Name below 150 pixels inside the 259-pixel-wide grid.
        ug_Major.Columns["Name"].Width = 150;
        ug_Major.Columns["Name"].MinWidth = 150;
        // These settings affect the filter row that the designer enables with
        // FilterUIType.FilterRow: no clear button, and the operator is shown next to the operand.
        ug_Major.Columns["Name"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
        ug_Major.Columns["Name"].FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
        ug_Major.Columns["Name"].Header.VisiblePosition = Pos;
        // Name is the only visible column. It is read-only in the grid, and editing happens in the
        // group box.
        ug_Major.Columns["Name"].Hidden = false;
        ug_Major.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
        ug_Major.Columns["Name"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
        // FullEditing draws cells with their editor elements. NoEdit activation still lets the row
        // be activated and selected, which the delete case relies on, but blocks typing.
        ug_Major.Columns["Name"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditing;
        ug_Major.Columns["Name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
        ug_Major.Columns["Name"].Header.Caption="Navn";

        // The shared override helper runs after the per-column settings, so the settings it
        // applies to the whole grid come last.
        ultragrid.set_grid_override_settings(grid_list, true, true, true, false, null, null);

        }            

        
        /// <summary>
        /// Toolbar dispatcher. Tool keys are compared in lower case. Add and edit switch the screen
        /// into edit mode, and save and cancel switch it back.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // A key that matches no case falls through the switch and does nothing.
            switch (e.Tool.Key.ToLower())
            {
                case ("add"):
                    // While adding or editing, only save and cancel are available. Exit is
                    // disabled too, so the toolbar cannot close the form with a pending row.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    // The day editors are ReadOnly by design and become editable only between add
                    // or edit and save or cancel.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");

                    // A new template defaults to today's date with fixed times. Weekdays run 8:00
                    // to 16:00 and Saturday and Sunday run 8:00 to 12:00. The editors mask only
                    // hh:mm, so only the time part is shown and edited.
                    DataRow NyRaekke = ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"].NewRow();
                    // The row is tied to the active company before it is added to the table.
                    NyRaekke["Company"] = Utilities.GlobalVar.ActiveId;
                    // Name starts as an empty string, so the new grid row appears blank until a
                    // name is typed into tbx_name.
                    NyRaekke["Name"] = "";
                    // Each value is today's midnight plus whole hours. At 14:30 any day, Now.Date
                    // drops the time to 00:00, so AddHours(8) gives 08:00 and AddHours(16) gives
                    // 16:00 of that day.
                    NyRaekke["Mon_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Mon_End"] = DateTime.Now.Date.AddHours(16);
                    NyRaekke["Tue_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Tue_End"] = DateTime.Now.Date.AddHours(16);
                    NyRaekke["Wed_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Wed_End"] = DateTime.Now.Date.AddHours(16);
                    NyRaekke["Thu_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Thu_End"] = DateTime.Now.Date.AddHours(16);
                    NyRaekke["Fri_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Fri_End"] = DateTime.Now.Date.AddHours(16);
                    NyRaekke["Sat_Start"] = DateTime.Now.Date.AddHours(8);
                    // AddHours(12) is noon, so weekend days default to four hours against eight
                    // hours on weekdays.
                    NyRaekke["Sat_End"] = DateTime.Now.Date.AddHours(12);
                    NyRaekke["Sun_Start"] = DateTime.Now.Date.AddHours(8);
                    NyRaekke["Sun_End"] = DateTime.Now.Date.AddHours(12);

                    // The new row's RowState is Added, unlike the rows that load_data accepted.
                    // This is what makes it stand out as new when saved or cancelled.
                    ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"].Rows.Add(NyRaekke);

                    // The newly added row is expected to be the last grid row. Activating it moves
                    // the binding position, so the bound editors show the new row.
                    grid_list.Rows[grid_list.Rows.Count - 1].Activate();
                    // Selecting the row as well as activating it leaves exactly one row selected,
                    // which is the condition the delete case checks.
                    grid_list.Rows[grid_list.Rows.Count - 1].Selected = true;

                    grid_list.Refresh();
                    break;

                // Edit adds no row. It switches the toolbar the same way add does and unlocks the
                // editors over the current row, whose bound changes are later saved or discarded.
                case ("edit"):
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "enable");

                    break;

                case ("save"):
                    // Cursor.Current reverts once the application next processes messages, so the
                    // wait cursor only covers the time spent in this handler.
                    Cursor.Current = Cursors.WaitCursor;

                    // The current row and binding position are read before DoInsertUpdateCancel
                    // runs, while the edited row is still current.
                    DataRow dr = bs_work_hours_tmp.Current == null ? null : ((DataRowView)bs_work_hours_tmp.Current).Row;
                    // IndexOf returns -1 when dr is null or is not in the table's Rows collection.
                    int currentrow = ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"].Rows.IndexOf(dr);
                    // Position is -1 when the binding source has no rows.
                    int bindingsposition = bs_work_hours_tmp.Position;

                    // The fixed arguments name the table and its "Id" key column. They must stay
                    // in step with the cancel call below.
                    int Res = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs_work_hours_tmp, ds_work_hours_tmp, "Medarb_work_hours_tmp", 1, true, "Id");

                    // These flags restore browse mode and are the reverse of those set in the add
                    // and edit cases.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    // This locks the group's editors again until the next add or edit.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");

                    break;

                case ("cancel"):
                    // Cancel discards the pending add or edit through the same helper and table
                    // settings that save uses, then returns the screen to browse mode.
                    ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs_work_hours_tmp, ds_work_hours_tmp, "Medarb_work_hours_tmp", 1, true, "Id");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["refresh"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;

                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Workhours, "disable");
                    break;

                case ("delete"):
                    // Delete acts only when there is an active row and exactly one row is
                    // selected; otherwise the click does nothing.
                    if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1)
                    {
                        DialogResult Dlr = DialogResult.No;
                        // Button1 is Yes, so pressing Enter confirms the delete. The prompt shows
                        // the active row's Name cell value.
                        Dlr = MessageBox.Show("Vil du slette ( " + grid_list.ActiveRow.Cells["Name"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        if (Dlr == DialogResult.Yes)
                        {
                            // The row to delete is taken from the binding source's current row,
                            // and its index in the table is passed on to DoDelete.
                            DataRow dr_delect = ((DataRowView)bs_work_hours_tmp.Current).Row;
                            int Row_Position = ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"].Rows.IndexOf(dr_delect);

                            // The local row is removed only when DoDelete returns 1. Any other
                            // result leaves the grid unchanged.
                            int DoDelete = ToolLib.DbFunctionsAll.DoDelete(ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"], Row_Position, "Id");
                            // The mark-and-accept steps below run only inside this branch.
                            if (DoDelete == 1)
                            {
                                // The index of the previous row is taken before the delete.
                                // Deleting the first row gives -1, and in that case no row is
                                // reactivated.
                                int currow = grid_list.ActiveRow.ListIndex;
                                currow = currow - 1;

                                // Delete only marks the row as Deleted. The AcceptChanges call
                                // further down is what removes it from the table.
                                ds_work_hours_tmp.Tables["Medarb_work_hours_tmp"].Rows[Row_Position].Delete();

                                if (currow >= 0)
                                {
                                    // The index refers to the grid's row collection. For example,
                                    // deleting the row at ListIndex 2 activates and selects
                                    // Rows[1].
                                    grid_list.Rows[currow].Activate();
                                    grid_list.Rows[currow].Selected = true;
                                }

                                // Accepting the changes removes the deleted row from the table, so
                                // it is not sent again by a later save.
                                ds_work_hours_tmp.AcceptChanges();
                            }
                        }
                    }
                    break;

                case ("refresh"):
                    // Refresh rebuilds the DataSet, so any unsaved changes in the grid are lost.
                    load_data();
                
                    break;


                case ("exitform"):
                    // Reaching this case requires exitform to be enabled, which the add and edit
                    // cases turn off.
                    this.Close();
                    break;
            }
        }



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The toolbars manager is created with this.components, so disposing components also
            // releases it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel ultraStatusPanel2 = new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel();
            Infragistics.Shared.DateTimeIncrement MonFrom_Time = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fTue_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fWed_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fThursDateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fFri_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fSat_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement fSun_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tMon_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tTue_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tWed_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tThu_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tFri_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tSat_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Shared.DateTimeIncrement tSun_DateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(employee_work_hours_tmp));
            this.pnl_top_gradient = new Infragistics.Win.Misc.UltraPanel();
            this.grid_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.statusbar_footer = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.Gb_Workhours = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_name = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.tSun = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fSun = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tSat = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fSat = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label11 = new System.Windows.Forms.Label();
            this.tFri = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fFri = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.tThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fThu = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tWed = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fWed = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tTue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fTue = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tMon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.fMon = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this._work_order_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._work_order_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._work_order_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._work_order_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.emplolyee_work_hours_Flow_Pnl = new System.Windows.Forms.FlowLayoutPanel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_top_gradient.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusbar_footer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Workhours)).BeginInit();
            this.Gb_Workhours.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fFri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fThu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fWed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fMon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.emplolyee_work_hours_Flow_Pnl.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_top_gradient
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.Color.Black;
            this.pnl_top_gradient.Appearance = appearance1;
            this.pnl_top_gradient.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_top_gradient.Location = new System.Drawing.Point(8, 55);
            this.pnl_top_gradient.Name = "pnl_top_gradient";
            this.pnl_top_gradient.Size = new System.Drawing.Size(548, 15);
            this.pnl_top_gradient.TabIndex = 571;
            this.pnl_top_gradient.UseAppStyling = false;
            // 
            // grid_list
            // 
            this.grid_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_list.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_list.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.grid_list.DisplayLayout.Override.CellPadding = 0;
            this.grid_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance3.TextHAlignAsString = "Left";
            this.grid_list.DisplayLayout.Override.HeaderAppearance = appearance3;
            this.grid_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_list.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.grid_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grid_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_list.Location = new System.Drawing.Point(10, 0);
            this.grid_list.Margin = new System.Windows.Forms.Padding(10, 0, 5, 10);
            this.grid_list.Name = "grid_list";
            this.grid_list.Size = new System.Drawing.Size(259, 401);
            this.grid_list.TabIndex = 1;
            this.grid_list.Text = "ultraGrid1";
            this.grid_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_list_InitializeLayout);
            // 
            // statusbar_footer
            // 
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(98)))), ((int)(((byte)(98)))));
            appearance6.ForeColor = System.Drawing.Color.White;
            this.statusbar_footer.Appearance = appearance6;
            this.statusbar_footer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusbar_footer.Location = new System.Drawing.Point(0, 0);
            this.statusbar_footer.Name = "statusbar_footer";
            ultraStatusPanel1.Text = "Type";
            ultraStatusPanel1.Width = 285;
            ultraStatusPanel2.Text = "Calc from";
            ultraStatusPanel2.Width = 285;
            this.statusbar_footer.Panels.AddRange(new Infragistics.Win.UltraWinStatusBar.UltraStatusPanel[] {
            ultraStatusPanel1,
            ultraStatusPanel2});
            this.statusbar_footer.Size = new System.Drawing.Size(548, 23);
            this.statusbar_footer.TabIndex = 570;
            this.statusbar_footer.Text = "ultraStatusBar1";
            // 
            // Gb_Workhours
            // 
            this.Gb_Workhours.Controls.Add(this.ultraLabel1);
            this.Gb_Workhours.Controls.Add(this.tbx_name);
            this.Gb_Workhours.Controls.Add(this.label14);
            this.Gb_Workhours.Controls.Add(this.label13);
            this.Gb_Workhours.Controls.Add(this.tSun);
            this.Gb_Workhours.Controls.Add(this.fSun);
            this.Gb_Workhours.Controls.Add(this.label12);
            this.Gb_Workhours.Controls.Add(this.tSat);
            this.Gb_Workhours.Controls.Add(this.fSat);
            this.Gb_Workhours.Controls.Add(this.label11);
            this.Gb_Workhours.Controls.Add(this.tFri);
            this.Gb_Workhours.Controls.Add(this.fFri);
            this.Gb_Workhours.Controls.Add(this.label10);
            this.Gb_Workhours.Controls.Add(this.tThu);
            this.Gb_Workhours.Controls.Add(this.fThu);
            this.Gb_Workhours.Controls.Add(this.label9);
            this.Gb_Workhours.Controls.Add(this.tWed);
            this.Gb_Workhours.Controls.Add(this.fWed);
            this.Gb_Workhours.Controls.Add(this.label8);
            this.Gb_Workhours.Controls.Add(this.tTue);
            this.Gb_Workhours.Controls.Add(this.fTue);
            this.Gb_Workhours.Controls.Add(this.label7);
            this.Gb_Workhours.Controls.Add(this.tMon);
            this.Gb_Workhours.Controls.Add(this.fMon);
            this.Gb_Workhours.Controls.Add(this.label6);
            this.Gb_Workhours.Location = new System.Drawing.Point(279, 0);
            this.Gb_Workhours.Margin = new System.Windows.Forms.Padding(5, 0, 10, 10);
            this.Gb_Workhours.Name = "Gb_Workhours";
            this.Gb_Workhours.Size = new System.Drawing.Size(259, 401);
            this.Gb_Workhours.TabIndex = 21;
            this.Gb_Workhours.Text = "Arbejdstider";
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(15, 37);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(46, 13);
            this.ultraLabel1.TabIndex = 142;
            this.ultraLabel1.Text = "Navn";
            // 
            // tbx_name
            // 
            this.tbx_name.Location = new System.Drawing.Point(94, 33);
            this.tbx_name.Name = "tbx_name";
            this.tbx_name.Size = new System.Drawing.Size(146, 21);
            this.tbx_name.TabIndex = 141;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(183, 71);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(18, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Til";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(107, 71);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 21;
            this.label13.Text = "Fra";
            // 
            // tSun
            // 
            this.tSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tSun.Location = new System.Drawing.Point(170, 228);
            this.tSun.MaskInput = "{LOC}hh:mm";
            this.tSun.Name = "tSun";
            this.tSun.ReadOnly = true;
            this.tSun.Size = new System.Drawing.Size(70, 21);
            this.tSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tSun_DateTimeIncrement.Minutes = 15;
            this.tSun.SpinIncrement = tSun_DateTimeIncrement;
            this.tSun.TabIndex = 140;
            this.tSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fSun
            // 
            this.fSun.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSun.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fSun.Location = new System.Drawing.Point(94, 228);
            this.fSun.MaskInput = "{LOC}hh:mm";
            this.fSun.Name = "fSun";
            this.fSun.ReadOnly = true;
            this.fSun.Size = new System.Drawing.Size(70, 21);
            this.fSun.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fSun_DateTimeIncrement.Minutes = 15;
            this.fSun.SpinIncrement = fSun_DateTimeIncrement;
            this.fSun.TabIndex = 130;
            this.fSun.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 232);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(44, 13);
            this.label12.TabIndex = 107;
            this.label12.Text = "Søndag";
            // 
            // tSat
            // 
            this.tSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tSat.Location = new System.Drawing.Point(170, 204);
            this.tSat.MaskInput = "{LOC}hh:mm";
            this.tSat.Name = "tSat";
            this.tSat.ReadOnly = true;
            this.tSat.Size = new System.Drawing.Size(70, 21);
            this.tSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tSat_DateTimeIncrement.Minutes = 15;
            this.tSat.SpinIncrement = tSat_DateTimeIncrement;
            this.tSat.TabIndex = 120;
            this.tSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fSat
            // 
            this.fSat.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fSat.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fSat.Location = new System.Drawing.Point(94, 204);
            this.fSat.MaskInput = "{LOC}hh:mm";
            this.fSat.Name = "fSat";
            this.fSat.ReadOnly = true;
            this.fSat.Size = new System.Drawing.Size(70, 21);
            this.fSat.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fSat_DateTimeIncrement.Minutes = 15;
            this.fSat.SpinIncrement = fSat_DateTimeIncrement;
            this.fSat.TabIndex = 110;
            this.fSat.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 208);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Lørdag";
            // 
            // tFri
            // 
            this.tFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tFri.Location = new System.Drawing.Point(170, 180);
            this.tFri.MaskInput = "{LOC}hh:mm";
            this.tFri.Name = "tFri";
            this.tFri.ReadOnly = true;
            this.tFri.Size = new System.Drawing.Size(70, 21);
            this.tFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tFri_DateTimeIncrement.Minutes = 15;
            this.tFri.SpinIncrement = tFri_DateTimeIncrement;
            this.tFri.TabIndex = 100;
            this.tFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fFri
            // 
            this.fFri.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fFri.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fFri.Location = new System.Drawing.Point(94, 180);
            this.fFri.MaskInput = "{LOC}hh:mm";
            this.fFri.Name = "fFri";
            this.fFri.ReadOnly = true;
            this.fFri.Size = new System.Drawing.Size(70, 21);
            this.fFri.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fFri_DateTimeIncrement.Minutes = 15;
            this.fFri.SpinIncrement = fFri_DateTimeIncrement;
            this.fFri.TabIndex = 90;
            this.fFri.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(15, 184);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(40, 13);
            this.label10.TabIndex = 105;
            this.label10.Text = "Fredag";
            // 
            // tThu
            // 
            this.tThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tThu.Location = new System.Drawing.Point(170, 156);
            this.tThu.MaskInput = "{LOC}hh:mm";
            this.tThu.Name = "tThu";
            this.tThu.ReadOnly = true;
            this.tThu.Size = new System.Drawing.Size(70, 21);
            this.tThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tThu_DateTimeIncrement.Minutes = 15;
            this.tThu.SpinIncrement = tThu_DateTimeIncrement;
            this.tThu.TabIndex = 80;
            this.tThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fThu
            // 
            this.fThu.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fThu.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fThu.Location = new System.Drawing.Point(94, 156);
            this.fThu.MaskInput = "{LOC}hh:mm";
            this.fThu.Name = "fThu";
            this.fThu.ReadOnly = true;
            this.fThu.Size = new System.Drawing.Size(70, 21);
            this.fThu.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fThursDateTimeIncrement.Minutes = 15;
            this.fThu.SpinIncrement = fThursDateTimeIncrement;
            this.fThu.TabIndex = 70;
            this.fThu.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 160);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 104;
            this.label9.Text = "Torsdag";
            // 
            // tWed
            // 
            this.tWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tWed.Location = new System.Drawing.Point(170, 132);
            this.tWed.MaskInput = "{LOC}hh:mm";
            this.tWed.Name = "tWed";
            this.tWed.ReadOnly = true;
            this.tWed.Size = new System.Drawing.Size(70, 21);
            this.tWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tWed_DateTimeIncrement.Minutes = 15;
            this.tWed.SpinIncrement = tWed_DateTimeIncrement;
            this.tWed.TabIndex = 60;
            this.tWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fWed
            // 
            this.fWed.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fWed.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fWed.Location = new System.Drawing.Point(94, 132);
            this.fWed.MaskInput = "{LOC}hh:mm";
            this.fWed.Name = "fWed";
            this.fWed.ReadOnly = true;
            this.fWed.Size = new System.Drawing.Size(70, 21);
            this.fWed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fWed_DateTimeIncrement.Minutes = 15;
            this.fWed.SpinIncrement = fWed_DateTimeIncrement;
            this.fWed.TabIndex = 50;
            this.fWed.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 103;
            this.label8.Text = "Onsdag";
            // 
            // tTue
            // 
            this.tTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tTue.Location = new System.Drawing.Point(170, 109);
            this.tTue.MaskInput = "{LOC}hh:mm";
            this.tTue.Name = "tTue";
            this.tTue.ReadOnly = true;
            this.tTue.Size = new System.Drawing.Size(70, 21);
            this.tTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tTue_DateTimeIncrement.Minutes = 15;
            this.tTue.SpinIncrement = tTue_DateTimeIncrement;
            this.tTue.TabIndex = 40;
            this.tTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fTue
            // 
            this.fTue.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fTue.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fTue.Location = new System.Drawing.Point(94, 109);
            this.fTue.MaskInput = "{LOC}hh:mm";
            this.fTue.Name = "fTue";
            this.fTue.ReadOnly = true;
            this.fTue.Size = new System.Drawing.Size(70, 21);
            this.fTue.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            fTue_DateTimeIncrement.Minutes = 15;
            this.fTue.SpinIncrement = fTue_DateTimeIncrement;
            this.fTue.TabIndex = 30;
            this.fTue.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 113);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 102;
            this.label7.Text = "Tirsdag";
            // 
            // tMon
            // 
            this.tMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.tMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.tMon.Location = new System.Drawing.Point(170, 86);
            this.tMon.MaskInput = "{LOC}hh:mm";
            this.tMon.Name = "tMon";
            this.tMon.ReadOnly = true;
            this.tMon.Size = new System.Drawing.Size(70, 21);
            this.tMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            tMon_DateTimeIncrement.Minutes = 15;
            this.tMon.SpinIncrement = tMon_DateTimeIncrement;
            this.tMon.TabIndex = 20;
            this.tMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // fMon
            // 
            this.fMon.DateTime = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            this.fMon.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
            this.fMon.Location = new System.Drawing.Point(94, 86);
            this.fMon.MaskInput = "{LOC}hh:mm";
            this.fMon.Name = "fMon";
            this.fMon.ReadOnly = true;
            this.fMon.Size = new System.Drawing.Size(70, 21);
            this.fMon.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnMouseEnter;
            MonFrom_Time.Minutes = 15;
            this.fMon.SpinIncrement = MonFrom_Time;
            this.fMon.TabIndex = 10;
            this.fMon.Value = new System.DateTime(2017, 5, 2, 0, 0, 0, 0);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(46, 13);
            this.label6.TabIndex = 101;
            this.label6.Text = "Mandag";
            // 
            // _work_order_Toolbars_Dock_Area_Top
            // 
            this._work_order_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._work_order_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._work_order_Toolbars_Dock_Area_Top.Name = "_work_order_Toolbars_Dock_Area_Top";
            this._work_order_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(564, 55);
            this._work_order_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _work_order_Toolbars_Dock_Area_Bottom
            // 
            this._work_order_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._work_order_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._work_order_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 614);
            this._work_order_Toolbars_Dock_Area_Bottom.Name = "_work_order_Toolbars_Dock_Area_Bottom";
            this._work_order_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(564, 8);
            this._work_order_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _work_order_Toolbars_Dock_Area_Left
            // 
            this._work_order_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._work_order_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._work_order_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._work_order_Toolbars_Dock_Area_Left.Name = "_work_order_Toolbars_Dock_Area_Left";
            this._work_order_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 559);
            this._work_order_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _work_order_Toolbars_Dock_Area_Right
            // 
            this._work_order_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._work_order_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._work_order_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._work_order_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._work_order_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._work_order_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(556, 55);
            this._work_order_Toolbars_Dock_Area_Right.Name = "_work_order_Toolbars_Dock_Area_Right";
            this._work_order_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 559);
            this._work_order_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // emplolyee_work_hours_Flow_Pnl
            // 
            this.emplolyee_work_hours_Flow_Pnl.BackColor = System.Drawing.Color.White;
            this.emplolyee_work_hours_Flow_Pnl.Controls.Add(this.grid_list);
            this.emplolyee_work_hours_Flow_Pnl.Controls.Add(this.Gb_Workhours);
            this.emplolyee_work_hours_Flow_Pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.emplolyee_work_hours_Flow_Pnl.Location = new System.Drawing.Point(8, 70);
            this.emplolyee_work_hours_Flow_Pnl.Name = "emplolyee_work_hours_Flow_Pnl";
            this.emplolyee_work_hours_Flow_Pnl.Size = new System.Drawing.Size(548, 544);
            this.emplolyee_work_hours_Flow_Pnl.TabIndex = 581;
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.statusbar_footer);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(8, 591);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(548, 23);
            this.ultraPanel1.TabIndex = 582;
            // 
            // employee_work_hours_tmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 622);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.emplolyee_work_hours_Flow_Pnl);
            this.Controls.Add(this.pnl_top_gradient);
            this.Controls.Add(this._work_order_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._work_order_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._work_order_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._work_order_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "employee_work_hours_tmp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sales_overview";
            this.Load += new System.EventHandler(this.employee_work_hours_tmp_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.employee_work_hours_tmp_KeyDown);
            this.pnl_top_gradient.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusbar_footer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gb_Workhours)).EndInit();
            this.Gb_Workhours.ResumeLayout(false);
            this.Gb_Workhours.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fSat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fFri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fThu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fWed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fTue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fMon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.emplolyee_work_hours_Flow_Pnl.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The list side of the screen. Its active row drives the shared BindingSource position.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_list;
        /// <summary>
        /// Both of its designer panels get their text set in load_data.
        /// </summary>
        private Infragistics.Win.UltraWinStatusBar.UltraStatusBar statusbar_footer;
        private Infragistics.Win.Misc.UltraPanel pnl_top_gradient;
        /// <summary>
        /// This is the group whose editors SetMemGroupEnable enables or disables together and whose
        /// bindings ClearBindingInControl removes before rebinding.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox Gb_Workhours;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tSun;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fSun;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tSat;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fSat;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tFri;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fFri;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tThu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fThu;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tWed;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fWed;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tTue;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fTue;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Each f&lt;Day&gt;/t&lt;Day&gt; pair holds a day's start and end. The designer makes
        /// every one ReadOnly, with an hh:mm mask and a 15-minute spin step.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tMon;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fMon;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Raises ToolClick. Its tool keys must match the lower-case case labels and the Tools[...]
        /// lookups in the handler.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Flow panel that places the grid and the group box side by side, each 259 pixels wide.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel emplolyee_work_hours_Flow_Pnl;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Bound to the Name column. It sits inside Gb_Workhours, so it is part of the group passed
        /// to SetMemGroupEnable.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_name;

    }
}
