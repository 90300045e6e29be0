/*
 * Lets the user pick employee drafts and reference types, shows the matching rows in a grid, and
 * hands the rows the user marks back to the caller through public fields. Before showing the form
 * the caller sets Date_Start, Date_End and opt_select_output. After DialogResult OK the caller can
 * read list_employees_ids, list_items and rdo_output. Any check change in either list view calls
 * load_data_to_grid, which runs one or more data-access queries for each checked reference type
 * and binds a fresh DataTable. Grid_data_InitializeLayout then adds the unbound MakeThis mark
 * column and arranges the columns. Rows are marked only through Select_row, Enabled_bu_run keeps
 * Run enabled while some row is marked, and buRun_Click copies the result into the public lists
 * and closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using SplashScreen;
using Landaro.Utilities;

using Add_on_forms;

namespace Landaro.Function
{
    public class employee_draft_promt : Form
    {
        /// <summary>
        /// Holds positive employee ids parsed from the checked draft items. Nothing removes
        /// duplicates, so two checked drafts with the same MedarbejderId add that id twice.
        /// </summary>
        public List<int> list_employees_ids= new List<int>();
        /// <summary>
        /// Filled only by buRun_Click, with one entry per marked row that passes the filter. If the
        /// dialog closes any other way, this list is left as it was.
        /// </summary>
        public List<List_of_selected_items> list_items = new List<List_of_selected_items>();

        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Passed unchanged to every query in load_data_to_grid. Until the caller sets them, both
        /// dates hold DateTime.MinValue, the value of new DateTime().
        /// </summary>
        public DateTime Date_Start = new DateTime();
        public DateTime Date_End = new DateTime();
        public bool opt_select_output = false;

        /// <summary>
        /// Built in Load from the MedarbejderInvoceLineTypes enum. Its ID and Description columns
        /// become the keys and texts of the reference list.
        /// </summary>
        DataTable dt_references = new DataTable();
        /// <summary>
        /// Holds the draft rows from GetMedarbKladder. The id, KladdeNavn and MedarbejderId columns
        /// are read to fill the employee list.
        /// </summary>
        DataTable dt_employees = new DataTable();

        /// <summary>
        /// Only its runtime type is used, to turn the enum into a table of reference types.
        /// </summary>
        MedarbejderInvoceLineTypes _medarbejderLineInvoiceTypes = new MedarbejderInvoceLineTypes();

        public employee_draft_promt()
        {
            // Creates the controls and wires each event handler, so it must run before any other
            // member touches a control.
            InitializeComponent();
            // The application path is copied into the menu cache before the form is used.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // Writes to the shared GlobalCache instance, so the "GB" prefix stays in place for
            // other code using that cache after this form closes.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        /// <summary>
        /// Fills both check lists: reference types from the enum table plus the fixed 99 entry,
        /// then employee drafts from the database. Each item starts unchecked, so the grid stays
        /// empty until the user checks at least one of each.
        /// </summary>
        private void employee_draft_promt_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler sees key presses before the focused
            // control does. This is how the shared shortcuts reach the dialog.
            this.KeyPreview = true;

            dt_references = Landaro.Utilities.SystemEnums.EnumToDataTable(_medarbejderLineInvoiceTypes.GetType());

            foreach (DataRow dr in dt_references.Rows)
            {
                Infragistics.Win.UltraWinListView.UltraListViewItem lvItem;
                // The enum ID is both the item key and, as a string, its Tag. The Description
                // becomes the display text that load_data_to_grid switches on.
                lvItem = Lv_references.Items.Add(dr["ID"].ToString(), dr["Description"].ToString());
                lvItem.Tag = dr["ID"].ToString();
                lvItem.CheckState = CheckState.Unchecked;
            }

            Infragistics.Win.UltraWinListView.UltraListViewItem lvItem2;
            // An extra pseudo type with the fixed id 99 lists lines whose reference was removed.
            // Its text must match the case label in load_data_to_grid.
            lvItem2 = Lv_references.Items.Add("99", "Reference fjernet");
            lvItem2.Tag = 99;
            lvItem2.CheckState = CheckState.Unchecked;

            try
            {
                // A failing query is caught below and shown in a message box. The form still
                // opens, with no draft items or only those added before the failure.
                dt_employees = Landaro.DAL.DBMedarbejderFunc.GetMedarbKladder();

                foreach (DataRow dr in dt_employees.Rows)
                {
                    Infragistics.Win.UltraWinListView.UltraListViewItem lvItem;
                    // Shown as "draft id - draft name". The Tag carries the employee id that is
                    // used for the queries.
                    lvItem = Lv_employees.Items.Add(dr["id"].ToString(), dr["id"].ToString()+" - "+ dr["KladdeNavn"] );
                    lvItem.Tag = dr["MedarbejderId"].ToString();
                    lvItem.CheckState = CheckState.Unchecked;
                }

            } catch (Exception exe)
            {
                MessageBox.Show(exe.Message);
            }

            // Set the public flag before the form loads; changing it afterwards has no effect on
            // the visible output choice.
            if (opt_select_output)
                rdo_output.Visible = true;
            else
                rdo_output.Visible = false;
        }

        /// <summary>
        /// Each key press is wrapped with this form's Name and passed to the shared shortcut
        /// routine. The form does no key handling of its own.
        /// </summary>
        private void employee_draft_promt_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;

            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortcuts);
        }

        private void employee_draft_promt_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false instead of throwing on an optimistic concurrency conflict. Any other
        /// exception still propagates.
        /// </summary>
        private bool submit_changes(System.Data.Linq.DataContext DC)
        {
            // Returns true when SubmitChanges completes. Returns false when it throws
            // ChangeConflictException, after the message is written to the console.
            try
            {
                DC.SubmitChanges();
                return true;
            } catch (System.Data.Linq.ChangeConflictException e)
            {
                Console.WriteLine("Optimistic concurrency error.");
                Console.WriteLine(e.Message);
                foreach (System.Data.Linq.ObjectChangeConflict occ in DC.ChangeConflicts)
                {
                }
                return false;
            }
        }

        #region Events

        /// <summary>
        /// Every column is hidden and left out of the column chooser first. The columns below are
        /// then shown one by one, with index giving their left-to-right order.
        /// </summary>
        private void Grid_data_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Running position counter: MakeThis gets 1, item_type_id 2, Id 3, item_type_name 4,
            // No 5, Debtor_No 6, Debtor_Name 7, Title_type 8 and Description 9.
            int index = 0;
            // Only band 0 is arranged. The designer sets ViewStyle to SingleBand.
            Infragistics.Win.UltraWinGrid.UltraGridBand band = Grid_data.DisplayLayout.Bands[0];

            // Work_task_lines_Temp_id is not set up below, so it stays hidden and out of the
            // column chooser. Its value still stays in each row for buRun_Click to read.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            }

            index++;
            // MakeThis is an unbound column added on the first layout. Existing rows get its
            // default value, and the other handlers rely on it being a bool.
            if (!band.Columns.Exists("MakeThis"))
                band.Columns.Add("MakeThis");

            band.Columns["MakeThis"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["MakeThis"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            band.Columns["MakeThis"].Header.Caption = "#";
            // Disabled so the grid never edits the mark by itself. Marking goes only through
            // Select_row.
            band.Columns["MakeThis"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            band.Columns["MakeThis"].DataType = typeof(bool);
            // Equal MinWidth, Width and MaxWidth fix the column at 50 pixels so it cannot be
            // resized. The same pattern fixes the widths of the columns below.
            band.Columns["MakeThis"].MinWidth = 50;
            band.Columns["MakeThis"].Width = 50;
            band.Columns["MakeThis"].MaxWidth = 50;

            band.Columns["MakeThis"].Header.VisiblePosition = index;

            band.Columns["MakeThis"].Hidden = false;
            band.Columns["MakeThis"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            
            index++;
            band.Columns["item_type_id"].Header.Caption = "Type id";
            band.Columns["item_type_id"].MinWidth = 50;
            band.Columns["item_type_id"].Width = 50;
            band.Columns["item_type_id"].MaxWidth = 50;

            band.Columns["item_type_id"].Header.VisiblePosition = index;

            // Type id and Id are positioned but kept hidden; buRun_Click still reads them from the
            // cells.
            band.Columns["item_type_id"].Hidden = true;
            band.Columns["item_type_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].MinWidth = 50;
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].MaxWidth = 50;

            band.Columns["Id"].Header.VisiblePosition = index;

            band.Columns["Id"].Hidden = true;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["item_type_name"].Header.Caption = "Ref. type";
            band.Columns["item_type_name"].MinWidth = 100;
            band.Columns["item_type_name"].Width = 100;
            band.Columns["item_type_name"].MaxWidth = 100;

            band.Columns["item_type_name"].Header.VisiblePosition = index;

            band.Columns["item_type_name"].Hidden = false;
            band.Columns["item_type_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["No"].Header.Caption = "Nr.";
            band.Columns["No"].MinWidth = 50;
            band.Columns["No"].Width = 50;
            band.Columns["No"].MaxWidth = 50;

            band.Columns["No"].Header.VisiblePosition = index;

            band.Columns["No"].Hidden = false;
            band.Columns["No"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            index++;
            band.Columns["Debtor_No"].Header.Caption = "DebitorNr.";
            band.Columns["Debtor_No"].MinWidth = 75;
            band.Columns["Debtor_No"].Width = 75;
            band.Columns["Debtor_No"].MaxWidth = 75;

            band.Columns["Debtor_No"].Header.VisiblePosition = index;

            band.Columns["Debtor_No"].Hidden = false;
            band.Columns["Debtor_No"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["Debtor_Name"].Header.Caption = "DebitorNavn";
            band.Columns["Debtor_Name"].MinWidth = 150;
            band.Columns["Debtor_Name"].Width = 150;
            band.Columns["Debtor_Name"].MaxWidth = 150;

            band.Columns["Debtor_Name"].Header.VisiblePosition = index;

            band.Columns["Debtor_Name"].Hidden = false;
            band.Columns["Debtor_Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            band.Columns["Title_type"].Header.Caption = "Title / Type";
            band.Columns["Title_type"].MinWidth = 150;
            band.Columns["Title_type"].Width = 150;
            band.Columns["Title_type"].MaxWidth = 150;

            band.Columns["Title_type"].Header.VisiblePosition = index;

            band.Columns["Title_type"].Hidden = false;
            band.Columns["Title_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            index++;
            // Description gets no width limits. With the designer's AutoFitStyle of
            // ExtendLastColumn, this last visible column stretches to fill the remaining grid
            // width.
            band.Columns["Description"].Header.Caption = "Beskrivelse";
            band.Columns["Description"].Header.VisiblePosition = index;

            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            Landaro.Functions.ultragrid.set_grid_override_settings(Grid_data, true, true, true, false);
        }

        /// <summary>
        /// Toggles the row that was double-clicked. The ActiveRow test only stops the handler when
        /// no real row is active.
        /// </summary>
        private void Grid_data_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (Grid_data.ActiveRow != null && Grid_data.ActiveRow.Index != -1)
            {
                Select_row(e.Row, true);
                this.Grid_data.Refresh();
            }
        }

        /// <summary>
        /// When the grid re-initialises a row that still carries the green "marked" style but whose
        /// mark is false, the row is restyled yellow so it no longer looks selected.
        /// </summary>
        private void Grid_data_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // The && keeps the bool cast from running on rows that are not green. The MakeThis
            // value is read only on rows already styled as marked.
            if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && !((bool)e.Row.Cells["MakeThis"].Value))
            {
                e.Row.Cells["MakeThis"].Appearance.ResetBackColor();
                e.Row.Cells["MakeThis"].Appearance.ResetForeColor();
                e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                e.Row.Refresh();
            }
        }

        /// <summary>
        /// A click on a check box toggles the row itself. The MakeThis cell is disabled, so the
        /// grid does not change the value on its own; only this handler does.
        /// </summary>
        private void Grid_data_MouseUp(object sender, MouseEventArgs e)
        {
            // Uses the same guard as the double-click handler: nothing happens without an active
            // data row.
            if (Grid_data.ActiveRow != null && Grid_data.ActiveRow.Index != -1)
            {
                Infragistics.Win.UltraWinGrid.UltraGrid grid = (Infragistics.Win.UltraWinGrid.UltraGrid)sender;
                // LastElementEntered is the UI element the mouse was last over, so the test below
                // checks what the button was released on.
                Infragistics.Win.UIElement element = grid.DisplayLayout.UIElement.LastElementEntered;

                if (element is Infragistics.Win.CheckIndicatorUIElement)
                {
                    // The cell only confirms that the check box belongs to a grid cell. The row
                    // that gets toggled is the active row, not the cell's own row.
                    Infragistics.Win.UltraWinGrid.UltraGridCell cell = element.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridCell)) as Infragistics.Win.UltraWinGrid.UltraGridCell;
                    if (cell != null)
                    {
                        Select_row(this.Grid_data.ActiveRow, true);
                        this.Grid_data.Refresh();
                    }
                }
            }
        }

        #endregion

        #region Function

        /// <summary>
        /// Toggles the mark on one row and recolours it: green when marked, default when unmarked.
        /// The return value is always true. Pass false for btn_Enabled_state when calling in a
        /// loop, and update the Run button once afterwards.
        /// </summary>
        private bool Select_row(Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow, bool btn_Enabled_state)
        {
            bool result = true;

            // A MakeThis cell that does not yet hold true, including an unset one, counts as
            // unmarked.
            if (!true.Equals(_thisRow.Cells["MakeThis"].Value))
            {
                // Marking sets the cell to true and gives the whole row the green style that
                // InitializeRow looks for.
                _thisRow.Cells["MakeThis"].Value = true;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                // Unmarking writes false, then paints the mark cell black on white, so no marked
                // colour remains on it.
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                // Unmarking clears the row style entirely. InitializeRow depends on the green
                // style name to tell marked rows apart.
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = System.Drawing.Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }

            if (btn_Enabled_state)
                Enabled_bu_run();
            return result;
        }

        /// <summary>
        /// Run is enabled only while at least one data row is marked. The loop stops at the first
        /// one found.
        /// </summary>
        private void Enabled_bu_run()
        {
            // Set to disabled first, so an empty grid, or one with no marked row, leaves Run off.
            buRun.Enabled = false;

            // GetAllNonGroupByRows also returns rows that a filter hides. A marked row hidden by
            // the filter therefore keeps Run enabled, while buRun_Click collects only rows that
            // pass the filter.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow in Grid_data.Rows.GetAllNonGroupByRows())
            {
                if (_thisRow.IsDataRow && true.Equals(_thisRow.Cells["MakeThis"].Value))
                {
                    buRun.Enabled = true;
                    break;
                }
            }
        }

        #endregion

        /// <summary>
        /// Each filtered-in row is first forced to false so that Select_row, which toggles, always
        /// leaves it marked. Passing false skips the per-row button check; Enabled_bu_run runs once
        /// after the loop instead.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {

            // Only rows that pass the current filter are marked. Rows hidden by the filter keep
            // whatever mark they had.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow in Grid_data.Rows.GetFilteredInNonGroupByRows())
            {
                _thisRow.Cells["MakeThis"].Value = false;
                Select_row(_thisRow, false);
            }

            Enabled_bu_run();
            Grid_data.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// The opposite of mark-all: each row is forced to true so the toggle in Select_row always
        /// leaves it unmarked.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            // As with mark-all, only rows that pass the filter are unmarked. Hidden rows keep
            // their marks.
            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow in Grid_data.Rows.GetFilteredInNonGroupByRows())
            {
                // Must stay true. Select_row inverts this value, so setting false here would mark
                // the row instead of clearing it.
                _thisRow.Cells["MakeThis"].Value = true;
                Select_row(_thisRow, false);
            }
            Enabled_bu_run();
            Grid_data.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Collects the result for the caller: the ids of the checked employees and every marked
        /// row that passes the current filter. Marked rows hidden by a filter are not returned.
        /// Setting DialogResult to OK closes the modal dialog.
        /// </summary>
        private void buRun_Click(object sender, EventArgs e)
        {
            // tmp is reused for each item. A tag that does not parse sets it to 0, and that item
            // is skipped.
            int tmp = 0;
            list_employees_ids.Clear();
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_employees.Items)
            {
                if (lvItem.CheckState == CheckState.Checked)
                {
                    Int32.TryParse(Convert.ToString(lvItem.Tag), out tmp);
                    if (tmp > 0)
                        list_employees_ids.Add(tmp);
                }
            }


            // Cleared first, so pressing Run on a reused instance does not append to an earlier
            // result.
            list_items.Clear();

            foreach (Infragistics.Win.UltraWinGrid.UltraGridRow _thisRow in Grid_data.Rows.GetFilteredInNonGroupByRows())
            {
                object cell = _thisRow.Cells["MakeThis"].Value;
                bool istrue = false;
                // The mark value is read through a string, so a null or DBNull cell counts as
                // unmarked instead of throwing.
                Boolean.TryParse(Convert.ToString(cell), out istrue);
                // Example: a cell holding true converts to "True", which parses as true. A false
                // cell converts to "False" and is skipped.
                if (istrue)
                {
                    List_of_selected_items c = new List_of_selected_items();
                    // Id and item_type_id are unboxed directly as int. The load always fills them
                    // with ints, so a row without a value here would throw.
                    c.Id = (int)_thisRow.Cells["Id"].Value;
                    c.item_type_id = (int)_thisRow.Cells["item_type_id"].Value;
                    // The text columns go through Convert.ToString, so a null or DBNull cell
                    // becomes an empty string instead of throwing.
                    c.item_type_name = Convert.ToString(_thisRow.Cells["item_type_name"].Value);
                    c.No = Convert.ToString(_thisRow.Cells["No"].Value);
                    c.Debtor_No = Convert.ToString(_thisRow.Cells["Debtor_No"].Value);
                    c.Debtor_Name = Convert.ToString(_thisRow.Cells["Debtor_Name"].Value);
                    c.Title_type = Convert.ToString(_thisRow.Cells["Title_type"].Value);
                    c.Description = Convert.ToString(_thisRow.Cells["Description"].Value);
                    // For "Reference fjernet" rows this holds the same value as Id, because the
                    // load puts the temp line id into both columns.
                    c.Work_task_lines_Temp_id= Convert.ToString(_thisRow.Cells["Work_task_lines_Temp_id"].Value);
                    list_items.Add(c);
                }
            }


            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Any check change on a reference item rebuilds the whole grid with fresh rows, which
        /// drops every current mark.
        /// </summary>
        private void Lv_references_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            load_data_to_grid();
        }

        /// <summary>
        /// The same applies to employees. The reload also recomputes list_employees_ids from the
        /// new checks.
        /// </summary>
        private void Lv_employees_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            load_data_to_grid();
        }

        /// <summary>
        /// Rebuilds the grid from the current checks. The grid stays empty unless at least one
        /// employee with a positive id and at least one reference type are checked. Rows from every
        /// checked reference type are appended into one table, in list order.
        /// </summary>
        private void load_data_to_grid()
        {
            // Both lists stay disabled for the whole reload, which runs synchronously on the UI
            // thread, so the checks cannot change between the queries.
            Lv_references.Enabled = false;
            // Handlers are detached while the grid reloads so that check changes made during the
            // load cannot re-enter this method. They are attached again at the end, which must
            // stay after every branch.
            Lv_references.ItemCheckStateChanged -= Lv_references_ItemCheckStateChanged;

            Lv_employees.Enabled = false;
            Lv_employees.ItemCheckStateChanged -= Lv_employees_ItemCheckStateChanged;

            // Fresh rows carry no mark, so Run starts disabled after every reload. It is enabled
            // again only when Enabled_bu_run finds a marked row.
            buRun.Enabled = false;

            bool employee_selected = false;
            bool references_selected = false;

            int tmp = 0;
            // list_employees_ids is shared state. It is rebuilt here on every reload and again in
            // buRun_Click, so the caller only sees the ids that were checked at the moment Run was
            // pressed.
            list_employees_ids.Clear();
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_employees.Items)
            {
                if (lvItem.CheckState == CheckState.Checked)
                {
                    // A tag that fails to parse leaves tmp at 0, and the tmp > 0 test then skips
                    // that employee. The tag holds MedarbejderId, not the draft id shown in the
                    // text.
                    Int32.TryParse(Convert.ToString(lvItem.Tag), out tmp);
                    if (tmp > 0)
                        list_employees_ids.Add(tmp);
                }
            }

            // Example: checking two drafts whose tags are "12" and "0" gives list_employees_ids =
            // [12] and employee_selected true. Checking only the "0" draft leaves the grid empty.
            if (list_employees_ids.Count() > 0)
                employee_selected = true;
            else
                employee_selected = false;


            // Any checked item counts, whether or not its text matches a case below. A checked
            // type with an unmatched text gives a bound but empty table.
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_references.Items)
            {
                if (lvItem.CheckState == CheckState.Checked)
                    references_selected = true;
            }

            // Cleared first, so an incomplete selection leaves an empty grid instead of stale
            // rows.
            Grid_data.DataSource = null;

            if (employee_selected && references_selected)
            {
                // Column order must match the object arrays added below, because Rows.Add assigns
                // values by position.
                DataTable dt_loadMissing = new DataTable();

                // Id and item_type_id are typed int so buRun_Click can unbox them directly. The
                // other columns are strings, and Work_task_lines_Temp_id is kept as text too.
                dt_loadMissing.Columns.Add("Id", typeof(int));
                dt_loadMissing.Columns.Add("item_type_id", typeof(int));
                dt_loadMissing.Columns.Add("item_type_name", typeof(string));
                dt_loadMissing.Columns.Add("No", typeof(string));
                dt_loadMissing.Columns.Add("Debtor_No", typeof(string));
                dt_loadMissing.Columns.Add("Debtor_Name", typeof(string));
                dt_loadMissing.Columns.Add("Title_type", typeof(string));
                dt_loadMissing.Columns.Add("Description", typeof(string));
                dt_loadMissing.Columns.Add("Work_task_lines_Temp_id", typeof(string));


                // Result tables are appended in list order, so every row of an earlier checked
                // item comes before the rows of a later one.
                foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_references.Items)
                {
                    if (lvItem.CheckState == CheckState.Checked)
                    {

                        // The switch matches the item's display text, which is the Description
                        // column from the enum table or the fixed "Reference fjernet" label.
                        // Renaming any of these texts silently drops that reference type from the
                        // grid.
                        switch (lvItem.Value as string)
                        {
                            // Intern rows get item_type_id 0.
                            case "Intern":

                                // The result is copied by column name, so the query must return
                                // id, TypeText and Work_task_lines_Temp_id. A missing column makes
                                // the DataRow indexer throw.
                                DataTable dt = Landaro.DAL.DBMedarbejderFunc.get_MedarbInternType_joinby_Work_task_lines_Temp(Date_Start, Date_End, list_employees_ids);

                                foreach (DataRow dr in dt.Rows)
                                {
                                    // Internal lines have no document number, so the row id is
                                    // repeated in the No column and the debtor fields are left
                                    // empty.
                                    dt_loadMissing.Rows.Add(new object[] { dr["id"], 0, "Intern", dr["id"],
                                        "",
                                        "",
                                        dr["TypeText"],
                                        "",
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                }
                                break;
                            // Both invoice queries tag their rows with item_type_id 1.
                            case "Faktura/Ordre":

                                DataTable dt_fak = Landaro.DAL.DBSalgsbilagFunc.get_FAKHVD_TMP_joinby_Work_task_lines_Temp(4, Date_Start, Date_End, list_employees_ids);

                                foreach (DataRow dr in dt_fak.Rows)
                                {
                                    // BilagsNr fills No, and FakKundeNr and FakKundeNavn fill the
                                    // debtor columns. Title_type and Description stay empty for
                                    // invoices.
                                    dt_loadMissing.Rows.Add(new object[] { dr["id"], 1, "Faktura", dr["BilagsNr"],
                                        dr["FakKundeNr"],
                                        dr["FakKundeNavn"],
                                        "",
                                        "",
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                }

                                // The second query adds the (B) variant of the same reference
                                // type. Both result sets share item_type_id 1 and differ only in
                                // the type name shown.
                                DataTable dt_fak_b = Landaro.DAL.DBSalgsbilagFunc.get_FAKHVD_joinby_Work_task_lines_Temp(4, Date_Start, Date_End, list_employees_ids);

                                foreach (DataRow dr in dt_fak_b.Rows)
                                {
                                    dt_loadMissing.Rows.Add(new object[] { dr["id"], 1, "Faktura (B)", dr["BilagsNr"],
                                        dr["FakKundeNr"],
                                        dr["FakKundeNavn"],
                                        "",
                                        "",
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                }
                                break;
                            // Work order rows get item_type_id 2. They are the only rows that fill
                            // Description from the source data.
                            case "Arbejdsordre":
                                
                                // With data shared between companies, work orders are looked up in
                                // the configured set of companies. Otherwise only the active
                                // company is searched.
                                List<int> LicenseCompaniesIds = new List<int>();
                                if (LicenseUtils.ModDataBetweenCompanies)
                                    LicenseCompaniesIds = Landaro.Parameters.workorder_settings.wo_emp_book_to_companies;
                                else
                                    LicenseCompaniesIds.Add(Landaro.Utilities.GlobalVar.ActiveId);

                                DataTable dt_opg = Landaro.DAL.DBOpgavebilagFunc.get_OPGHVD_TMP_joinby_Work_task_lines_Temp(0, Date_Start, Date_End, list_employees_ids, LicenseCompaniesIds);

                                foreach (DataRow dr in dt_opg.Rows)
                                {
                                    dt_loadMissing.Rows.Add(new object[] { dr["id"], 2, "Arbejdsordre", dr["BilagsNr"],
                                        dr["FakKundeNr"],
                                        dr["FakKundeNavn"],
                                        dr["OpgTitle"],
                                        dr["OpgBeskrivelse"],
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                }

                                // Gets the same company list, dates and employee ids as the first
                                // work order query, so the plain and (B) rows cover the same
                                // companies.
                                DataTable dt_opg_b = Landaro.DAL.DBOpgavebilagFunc.get_OPGHVD_joinby_Work_task_lines_Temp(0, Date_Start, Date_End, list_employees_ids, LicenseCompaniesIds);

                                foreach (DataRow dr in dt_opg_b.Rows)
                                {
                                    dt_loadMissing.Rows.Add(new object[] { dr["id"], 2, "Arbejdsordre (B)", dr["BilagsNr"],
                                        dr["FakKundeNr"],
                                        dr["FakKundeNavn"],
                                        dr["OpgTitle"],
                                        dr["OpgBeskrivelse"],
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                }
                                break;

                            case "Reference fjernet":

                                // The connection is opened only for this query and is disposed
                                // when the block ends.
                                using (db_conn conn = new db_conn())
                                {
                                    // Unlike the other cases, this query gets its data access
                                    // object from the connection opened just above.
                                    DataTable dt_fak_b2 = Landaro.DAL.db_work_order_func.Get_Work_task_lines_no_reference(Date_Start, Date_End, list_employees_ids, conn.da);

                                    foreach (DataRow dr in dt_fak_b2.Rows)
                                    {
                                        int invoiceLineType = 0;
                                        // A missing or non-numeric value parses to 0 and is shown
                                        // as "Intern". A type other than 0, 1 or 2 gives an empty
                                        // prefix, so the text starts with ": ".
                                        Int32.TryParse(Convert.ToString(dr["line_invoiceType"]), out invoiceLineType);
                                        string temp_text = "";
                                        // Example: line_invoiceType 1 with description "Rep" gives
                                        // Title_type "Faktura: Rep", and the row still gets
                                        // item_type_id 2.
                                        if (invoiceLineType == 0)
                                            temp_text = "Intern";
                                        else if (invoiceLineType == 2)
                                            temp_text = "Arbejdsordre";
                                        else if (invoiceLineType == 1)
                                            temp_text = "Faktura";

                                        // Here the temp line id fills both Id and
                                        // Work_task_lines_Temp_id, and the work order id goes in
                                        // No. The original line type is kept only as a text prefix
                                        // in Title_type.
                                        dt_loadMissing.Rows.Add(new object[] { dr["Work_task_lines_Temp_id"], 2, "Reference fjernet", dr["work_order_id"],
                                        "",
                                        "",
                                        temp_text + ": " + dr["description"],
                                        "",
                                        dr["Work_task_lines_Temp_id"]
                                    });
                                    }
                                }

                                break;
                        }
                    }
                }

                // Binding the table raises the grid's InitializeLayout, which adds the MakeThis
                // column and arranges the columns.
                Grid_data.DataSource = dt_loadMissing;
            }

            // Re-attach exactly once. Each += adds another subscription, and a doubled handler
            // would reload the grid twice per click.
            Lv_employees.Enabled = true;
            Lv_employees.ItemCheckStateChanged += Lv_employees_ItemCheckStateChanged;

            Lv_references.Enabled = true;
            Lv_references.ItemCheckStateChanged += Lv_references_ItemCheckStateChanged;
        }

        private void Cb_refrence_sel_all_CheckedChanged(object sender, EventArgs e)
        {
            // Detached so that setting every item's check state does not trigger one full reload
            // per item. A single reload follows after the loop.
            Lv_references.ItemCheckStateChanged -= Lv_references_ItemCheckStateChanged;

            // Each item takes the state of the "Alle" box, so unchecking that box clears every
            // reference check.
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_references.Items)
            {
                if (Cb_reference_sel_all.Checked)
                    lvItem.CheckState = CheckState.Checked;
                else
                    lvItem.CheckState = CheckState.Unchecked;
            }

            // Re-attached before the reload so later user clicks reach the handler again.
            Lv_references.ItemCheckStateChanged += Lv_references_ItemCheckStateChanged;
            // A single reload covers all the items just changed.
            load_data_to_grid();
        }

        private void Cb_employee_sel_all_CheckedChanged(object sender, EventArgs e)
        {
            // Detached so that checking every employee does not trigger a full reload for each
            // item.
            Lv_employees.ItemCheckStateChanged -= Lv_employees_ItemCheckStateChanged;

            // Each employee item takes the state of the "Alle" box.
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem lvItem in Lv_employees.Items)
            {
                if (Cb_employee_sel_all.Checked)
                    lvItem.CheckState = CheckState.Checked;
                else
                    lvItem.CheckState = CheckState.Unchecked;
            }
            // The handler is attached again at the end of load_data_to_grid, which finishes with a
            // += for both lists.
            Lv_employees.ItemCheckStateChanged -= Lv_employees_ItemCheckStateChanged;

            // A single reload builds the grid for the new set of checked employees.
            load_data_to_grid();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When called with disposing true, disposes the designer components container if it
        /// exists, then lets the Form base class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the layout as a table with a fixed 199-pixel left column and a stretching right
        /// column, over rows of flexible height, 150 pixels and 80 pixels. Employee drafts sit top
        /// left with reference types below them. The grid and its two mark buttons span both upper
        /// rows on the right, and the Run bar spans the bottom. The grid gets a filter row, which
        /// the mark-all buttons act on, and multi-column sorting. Run starts disabled, the output
        /// choice offers "printer" and "excel" with the first selected, and each event handler of
        /// this form is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(employee_draft_promt));
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.pnl_main = new Infragistics.Win.Misc.UltraPanel();
            this.tbl_layout_main = new System.Windows.Forms.TableLayoutPanel();
            this.pnl_buttom = new Infragistics.Win.Misc.UltraPanel();
            this.rdo_output = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.buRun = new Infragistics.Win.Misc.UltraButton();
            this.pnl_top_left = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_top_left = new Infragistics.Win.Misc.UltraGroupBox();
            this.Lv_employees = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.Cb_employee_sel_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pnl_top_right = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_top_right = new Infragistics.Win.Misc.UltraGroupBox();
            this.Grid_data = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pnl_debitor_top = new Infragistics.Win.Misc.UltraPanel();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ugb_mid_left = new Infragistics.Win.Misc.UltraGroupBox();
            this.Lv_references = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.Cb_reference_sel_all = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.InvenRegCalculate_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.pnl_main.ClientArea.SuspendLayout();
            this.pnl_main.SuspendLayout();
            this.tbl_layout_main.SuspendLayout();
            this.pnl_buttom.ClientArea.SuspendLayout();
            this.pnl_buttom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_output)).BeginInit();
            this.pnl_top_left.ClientArea.SuspendLayout();
            this.pnl_top_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_top_left)).BeginInit();
            this.ugb_top_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lv_employees)).BeginInit();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_employee_sel_all)).BeginInit();
            this.pnl_top_right.ClientArea.SuspendLayout();
            this.pnl_top_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_top_right)).BeginInit();
            this.ugb_top_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Grid_data)).BeginInit();
            this.pnl_debitor_top.ClientArea.SuspendLayout();
            this.pnl_debitor_top.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugb_mid_left)).BeginInit();
            this.ugb_mid_left.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Lv_references)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Cb_reference_sel_all)).BeginInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenRegCalculate_Fill_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_main
            // 
            this.pnl_main.ClientArea.Controls.Add(this.tbl_layout_main);
            this.pnl_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_main.Location = new System.Drawing.Point(0, 0);
            this.pnl_main.Name = "pnl_main";
            this.pnl_main.Size = new System.Drawing.Size(1059, 524);
            this.pnl_main.TabIndex = 560;
            // 
            // tbl_layout_main
            // 
            this.tbl_layout_main.BackColor = System.Drawing.Color.White;
            this.tbl_layout_main.ColumnCount = 2;
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 199F));
            this.tbl_layout_main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.Controls.Add(this.pnl_buttom, 0, 2);
            this.tbl_layout_main.Controls.Add(this.pnl_top_left, 0, 0);
            this.tbl_layout_main.Controls.Add(this.pnl_top_right, 1, 0);
            this.tbl_layout_main.Controls.Add(this.ultraPanel1, 0, 1);
            this.tbl_layout_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbl_layout_main.Location = new System.Drawing.Point(0, 0);
            this.tbl_layout_main.Name = "tbl_layout_main";
            this.tbl_layout_main.RowCount = 3;
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tbl_layout_main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbl_layout_main.Size = new System.Drawing.Size(1059, 524);
            this.tbl_layout_main.TabIndex = 762;
            // 
            // pnl_buttom
            // 
            this.pnl_buttom.ClientArea.Controls.Add(this.rdo_output);
            this.pnl_buttom.ClientArea.Controls.Add(this.buRun);
            this.tbl_layout_main.SetColumnSpan(this.pnl_buttom, 2);
            this.pnl_buttom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_buttom.Location = new System.Drawing.Point(3, 447);
            this.pnl_buttom.Name = "pnl_buttom";
            this.pnl_buttom.Size = new System.Drawing.Size(1053, 74);
            this.pnl_buttom.TabIndex = 2;
            // 
            // rdo_output
            // 
            this.rdo_output.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rdo_output.CheckedIndex = 0;
            valueListItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            valueListItem1.DataValue = "printer";
            valueListItem1.DisplayText = "Printer";
            valueListItem2.DataValue = "excel";
            valueListItem2.DisplayText = "Excel";
            this.rdo_output.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.rdo_output.Location = new System.Drawing.Point(22, 20);
            this.rdo_output.Name = "rdo_output";
            this.rdo_output.Size = new System.Drawing.Size(147, 40);
            this.rdo_output.TabIndex = 739;
            this.rdo_output.Text = "Printer";
            // 
            // buRun
            // 
            this.buRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            appearance1.StyleLibraryName = "LandaroStyle";
            appearance1.StyleResourceName = "btn_blue_120_40";
            this.buRun.Appearance = appearance1;
            this.buRun.Enabled = false;
            this.buRun.Location = new System.Drawing.Point(913, 20);
            this.buRun.Name = "buRun";
            this.buRun.Padding = new System.Drawing.Size(3, 0);
            this.buRun.ShowOutline = false;
            this.buRun.Size = new System.Drawing.Size(120, 40);
            this.buRun.TabIndex = 738;
            this.buRun.Text = "Kør";
            this.buRun.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buRun.Click += new System.EventHandler(this.buRun_Click);
            // 
            // pnl_top_left
            // 
            this.pnl_top_left.ClientArea.Controls.Add(this.ugb_top_left);
            this.pnl_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_left.Location = new System.Drawing.Point(3, 3);
            this.pnl_top_left.Name = "pnl_top_left";
            this.pnl_top_left.Size = new System.Drawing.Size(193, 288);
            this.pnl_top_left.TabIndex = 0;
            // 
            // ugb_top_left
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.ugb_top_left.Appearance = appearance2;
            this.ugb_top_left.ContentPadding.Bottom = 3;
            this.ugb_top_left.ContentPadding.Left = 3;
            this.ugb_top_left.ContentPadding.Right = 3;
            this.ugb_top_left.ContentPadding.Top = 3;
            this.ugb_top_left.Controls.Add(this.Lv_employees);
            this.ugb_top_left.Controls.Add(this.ultraPanel3);
            this.ugb_top_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_top_left.Location = new System.Drawing.Point(0, 0);
            this.ugb_top_left.Name = "ugb_top_left";
            this.ugb_top_left.Size = new System.Drawing.Size(193, 288);
            this.ugb_top_left.TabIndex = 649;
            this.ugb_top_left.Text = "Medarbejderkladder";
            // 
            // Lv_employees
            // 
            this.Lv_employees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_employees.Location = new System.Drawing.Point(6, 39);
            this.Lv_employees.Name = "Lv_employees";
            this.Lv_employees.Size = new System.Drawing.Size(181, 243);
            this.Lv_employees.TabIndex = 647;
            this.Lv_employees.Text = "ultraListView1";
            this.Lv_employees.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.Lv_employees.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_employees.ViewSettingsList.MultiColumn = false;
            this.Lv_employees.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_employees_ItemCheckStateChanged);
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.Cb_employee_sel_all);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel3.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(181, 20);
            this.ultraPanel3.TabIndex = 648;
            // 
            // Cb_employee_sel_all
            // 
            this.Cb_employee_sel_all.Location = new System.Drawing.Point(2, 2);
            this.Cb_employee_sel_all.Name = "Cb_employee_sel_all";
            this.Cb_employee_sel_all.Size = new System.Drawing.Size(120, 15);
            this.Cb_employee_sel_all.TabIndex = 644;
            this.Cb_employee_sel_all.Text = "Alle";
            this.Cb_employee_sel_all.CheckedChanged += new System.EventHandler(this.Cb_employee_sel_all_CheckedChanged);
            // 
            // pnl_top_right
            // 
            this.pnl_top_right.ClientArea.Controls.Add(this.ugb_top_right);
            this.pnl_top_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_top_right.Location = new System.Drawing.Point(202, 3);
            this.pnl_top_right.Name = "pnl_top_right";
            this.tbl_layout_main.SetRowSpan(this.pnl_top_right, 2);
            this.pnl_top_right.Size = new System.Drawing.Size(854, 438);
            this.pnl_top_right.TabIndex = 1;
            // 
            // ugb_top_right
            // 
            this.ugb_top_right.ContentPadding.Bottom = 3;
            this.ugb_top_right.ContentPadding.Left = 3;
            this.ugb_top_right.ContentPadding.Right = 3;
            this.ugb_top_right.ContentPadding.Top = 3;
            this.ugb_top_right.Controls.Add(this.Grid_data);
            this.ugb_top_right.Controls.Add(this.pnl_debitor_top);
            this.ugb_top_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_top_right.Location = new System.Drawing.Point(0, 0);
            this.ugb_top_right.Name = "ugb_top_right";
            this.ugb_top_right.Size = new System.Drawing.Size(854, 438);
            this.ugb_top_right.TabIndex = 648;
            // 
            // Grid_data
            // 
            this.Grid_data.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.Grid_data.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_data.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_data.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.Grid_data.DisplayLayout.GroupByBox.Hidden = true;
            this.Grid_data.DisplayLayout.MaxColScrollRegions = 1;
            this.Grid_data.DisplayLayout.MaxRowScrollRegions = 1;
            this.Grid_data.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.Grid_data.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_data.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_data.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_data.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_data.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.Grid_data.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.Grid_data.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.Grid_data.DisplayLayout.Override.CellPadding = 0;
            this.Grid_data.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.Grid_data.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.Grid_data.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.Grid_data.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.Grid_data.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.Grid_data.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.Grid_data.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.Grid_data.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.Grid_data.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.Grid_data.DisplayLayout.UseFixedHeaders = true;
            this.Grid_data.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.Grid_data.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.Grid_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grid_data.Location = new System.Drawing.Point(6, 41);
            this.Grid_data.Name = "Grid_data";
            this.Grid_data.Size = new System.Drawing.Size(842, 391);
            this.Grid_data.TabIndex = 30;
            this.Grid_data.Text = "ultraGrid1";
            this.Grid_data.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.Grid_data.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Grid_data_InitializeLayout);
            this.Grid_data.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.Grid_data_InitializeRow);
            this.Grid_data.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.Grid_data_DoubleClickRow);
            this.Grid_data.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Grid_data_MouseUp);
            // 
            // pnl_debitor_top
            // 
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buUnmarkAllFrom);
            this.pnl_debitor_top.ClientArea.Controls.Add(this.buMarkAllFrom);
            this.pnl_debitor_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_debitor_top.Location = new System.Drawing.Point(6, 6);
            this.pnl_debitor_top.Name = "pnl_debitor_top";
            this.pnl_debitor_top.Size = new System.Drawing.Size(842, 35);
            this.pnl_debitor_top.TabIndex = 31;
            // 
            // buUnmarkAllFrom
            // 
            appearance8.Image = resources.GetObject("appearance8.Image");
            this.buUnmarkAllFrom.Appearance = appearance8;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(39, 3);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance9.Image = resources.GetObject("appearance9.Image");
            this.buMarkAllFrom.Appearance = appearance9;
            this.buMarkAllFrom.Location = new System.Drawing.Point(3, 3);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ugb_mid_left);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(3, 297);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(193, 144);
            this.ultraPanel1.TabIndex = 3;
            // 
            // ugb_mid_left
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            this.ugb_mid_left.Appearance = appearance3;
            this.ugb_mid_left.ContentPadding.Bottom = 3;
            this.ugb_mid_left.ContentPadding.Left = 3;
            this.ugb_mid_left.ContentPadding.Right = 3;
            this.ugb_mid_left.ContentPadding.Top = 3;
            this.ugb_mid_left.Controls.Add(this.Lv_references);
            this.ugb_mid_left.Controls.Add(this.ultraPanel2);
            this.ugb_mid_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugb_mid_left.Location = new System.Drawing.Point(0, 0);
            this.ugb_mid_left.Name = "ugb_mid_left";
            this.ugb_mid_left.Size = new System.Drawing.Size(193, 144);
            this.ugb_mid_left.TabIndex = 649;
            this.ugb_mid_left.Text = "Referencer";
            // 
            // Lv_references
            // 
            this.Lv_references.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lv_references.Location = new System.Drawing.Point(6, 39);
            this.Lv_references.Name = "Lv_references";
            this.Lv_references.Size = new System.Drawing.Size(181, 99);
            this.Lv_references.TabIndex = 647;
            this.Lv_references.Text = "ultraListView1";
            this.Lv_references.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
            this.Lv_references.ViewSettingsList.CheckBoxStyle = Infragistics.Win.UltraWinListView.CheckBoxStyle.CheckBox;
            this.Lv_references.ViewSettingsList.MultiColumn = false;
            this.Lv_references.ItemCheckStateChanged += new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler(this.Lv_references_ItemCheckStateChanged);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.Cb_reference_sel_all);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(6, 19);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(181, 20);
            this.ultraPanel2.TabIndex = 648;
            // 
            // Cb_reference_sel_all
            // 
            this.Cb_reference_sel_all.Location = new System.Drawing.Point(2, 2);
            this.Cb_reference_sel_all.Name = "Cb_reference_sel_all";
            this.Cb_reference_sel_all.Size = new System.Drawing.Size(120, 15);
            this.Cb_reference_sel_all.TabIndex = 644;
            this.Cb_reference_sel_all.Text = "Alle";
            this.Cb_reference_sel_all.CheckedChanged += new System.EventHandler(this.Cb_refrence_sel_all_CheckedChanged);
            // 
            // InvenRegCalculate_Fill_Panel
            // 
            this.InvenRegCalculate_Fill_Panel.ClientArea.Controls.Add(this.pnl_main);
            this.InvenRegCalculate_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenRegCalculate_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenRegCalculate_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.InvenRegCalculate_Fill_Panel.Name = "InvenRegCalculate_Fill_Panel";
            this.InvenRegCalculate_Fill_Panel.Size = new System.Drawing.Size(1059, 524);
            this.InvenRegCalculate_Fill_Panel.TabIndex = 8;
            // 
            // employee_draft_promt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 524);
            this.Controls.Add(this.InvenRegCalculate_Fill_Panel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "employee_draft_promt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Medarbejder oversigt";
            this.Load += new System.EventHandler(this.employee_draft_promt_Load);
            this.Shown += new System.EventHandler(this.employee_draft_promt_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.employee_draft_promt_KeyDown);
            this.pnl_main.ClientArea.ResumeLayout(false);
            this.pnl_main.ResumeLayout(false);
            this.tbl_layout_main.ResumeLayout(false);
            this.pnl_buttom.ClientArea.ResumeLayout(false);
            this.pnl_buttom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rdo_output)).EndInit();
            this.pnl_top_left.ClientArea.ResumeLayout(false);
            this.pnl_top_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_top_left)).EndInit();
            this.ugb_top_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Lv_employees)).EndInit();
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Cb_employee_sel_all)).EndInit();
            this.pnl_top_right.ClientArea.ResumeLayout(false);
            this.pnl_top_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_top_right)).EndInit();
            this.ugb_top_right.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Grid_data)).EndInit();
            this.pnl_debitor_top.ClientArea.ResumeLayout(false);
            this.pnl_debitor_top.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugb_mid_left)).EndInit();
            this.ugb_mid_left.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Lv_references)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Cb_reference_sel_all)).EndInit();
            this.InvenRegCalculate_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenRegCalculate_Fill_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel InvenRegCalculate_Fill_Panel;
        /// <summary>
        /// Enabled only by Enabled_bu_run. The designer and load_data_to_grid both set it to
        /// disabled.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton buRun;
        private Infragistics.Win.Misc.UltraPanel pnl_main;
        private Infragistics.Win.Misc.UltraGroupBox ugb_top_right;
        /// <summary>
        /// Bound to the table built in load_data_to_grid, or to nothing while the selection is
        /// incomplete.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid Grid_data;
        private Infragistics.Win.Misc.UltraPanel pnl_debitor_top;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private System.Windows.Forms.TableLayoutPanel tbl_layout_main;
        private Infragistics.Win.Misc.UltraPanel pnl_top_left;
        private Infragistics.Win.Misc.UltraPanel pnl_top_right;
        private Infragistics.Win.Misc.UltraPanel pnl_buttom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox ugb_top_left;
        /// <summary>
        /// Employee draft list. Each item's Tag holds the employee id as a string.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView Lv_employees;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_employee_sel_all;
        private Infragistics.Win.Misc.UltraGroupBox ugb_mid_left;
        /// <summary>
        /// Reference type list. The Tag of the fixed 99 entry is an int, while the other entries
        /// hold strings.
        /// </summary>
        private Infragistics.Win.UltraWinListView.UltraListView Lv_references;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_reference_sel_all;
        /// <summary>
        /// Public, unlike the other controls. Its items hold the values "printer" and "excel", and
        /// it is shown only when opt_select_output was true at load.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraOptionSet rdo_output;
    }
}
