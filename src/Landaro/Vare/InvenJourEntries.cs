/*
 * Edits and posts the lines of one inventory journal in a bound grid. The constructor loads the
 * journal settings. Load reads the inventory settings, then GetData loads the lines, the locations
 * and the journal kind, builds the line-type list and binds the grid, which InitializeLayout then
 * arranges. While lines are edited, the KeyDown handler validates cells through
 * ValidateDataCellInGrid, BeforeRowUpdate normalises the row, AfterRowUpdate saves it and
 * calc_total_of_journal refreshes the header totals. remove_tmp_row rejects every change not yet
 * saved, and most structural steps call it first. Posting prints, books inside a tracked
 * transaction, updates stock sums and deletes the lines; closing releases the journal lock and
 * stores the voucher counter.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Nullable = Infragistics.Win.UltraWinGrid.Nullable;

namespace Landaro.Vare
{
    /// <summary>
    /// One instance serves the journal whose id is passed to the constructor. current_id keys every
    /// database call made here, and the grid, binding source and dataset are rebuilt together by
    /// GetData.
    /// </summary>
    public class InvenJourEntries : System.Windows.Forms.Form
    {
        /// <summary>
        /// Date of the last saved row. set_last_row_values writes it and puts today's date in place
        /// of DateTime.MinValue.
        /// </summary>
        DateTime last_row_date;
        /// <summary>
        /// Id of the journal being edited. It is used for the lock check, the line queries, the
        /// voucher counter write and posting.
        /// </summary>
        public int current_id;
        /// <summary>
        /// Only the type of this field is used: GetData calls GetType on it to build the line-type
        /// table, so its value does not matter.
        /// </summary>
        private Landaro.Utilities.Inven_jour_entries_line_action _Inven_jour_entries_line_action = Landaro.Utilities.Inven_jour_entries_line_action.Lager_til_lager;
        /// <summary>
        /// Line types built from the enum, with columns ID and Description. GetData filters it down
        /// to the types this journal kind may use and binds it to
        /// cb_inven_jour_entries_line_action.
        /// </summary>
        DataTable _dt_inven_jour_entries_line_action = new DataTable();
        /// <summary>
        /// Passed to every product lookup as its second argument. Load sets it from the inventory
        /// settings.
        /// </summary>
        private bool _product_active_if_not_active = false;
        int Posteringslistenr = 0;
        /// <summary>
        /// Journal settings loaded once in the constructor. annex_current is raised in memory by
        /// InsertNewRowIntoGrid, and Keep and Auto_F5 steer posting and the automatic product
        /// search.
        /// </summary>
        inventory_journal IJ_settings;
        /// <summary>
        /// Recreated each time a wait form is needed and disposed when that step ends, so it never
        /// holds a live form between steps.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;
        #region Constructors and initializes
        /// <summary>
        /// Loads the journal settings for the given journal id. Data is loaded later, in Load.
        /// </summary>
        public InvenJourEntries(int _invenJourParm_id)
        {
            // Must run first, because the next lines and the grid alias below use controls that
            // InitializeComponent creates.
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This writes the shared global cache, so every other reader of LanguagePriFix sees
            // "GB" from here on.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Gives the shared menu builder this form's name and toolbar manager. The tool keys it
            // produces are handled in ultraToolbarsManager1_ToolClick.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            // Every handler uses the grid field, so it must be set here, before Load binds data
            // and the grid starts raising events.
            grid = gridInvenJourEntries;
            current_id = _invenJourParm_id;
            // Loaded once per form. annex_current then only changes in memory until it is written
            // back on closing or after posting with Keep.
            IJ_settings = new inventory_journal(current_id);
        }




        #endregion

        #region LoadData

        /// <summary>
        /// GetData replaces _dsInvenJourName and _bsInvenJourName with fresh instances, but no
        /// table is loaded into them here.
        /// </summary>
        DataTable _dtInvenJourName = new DataTable();
        DataSet _dsInvenJourName = new DataSet();
        BindingSource _bsInvenJourName = new BindingSource();


        /// <summary>
        /// Replaced by GetData with the table read from the database. That table is then added to
        /// _dsInvenJourEntries under the name the rest of the form looks up.
        /// </summary>
        DataTable _dtInvenJourEntries = new DataTable();
        DataSet _dsInvenJourEntries = new DataSet();
        BindingSource _bsInvenJourEntries = new BindingSource();
        /// <summary>
        /// Locations bound to cb_inven_locations, which serves as the value list for both location
        /// columns.
        /// </summary>
        DataTable _dtInvenLocation = new DataTable();
        /// <summary>
        /// Product list cache. ShowActiveCellValueList fills it on first use while it is still
        /// empty.
        /// </summary>
        DataTable _dtVare = new DataTable();
        DataTable _dtNummerSerie = new DataTable();







        #endregion

        #region LoadFormMainMenu
        /// <summary>
        /// Settings are read before GetData because the product flag and default_location are used
        /// during binding and editing. set_last_row_values(true, false) then seeds the next voucher
        /// as the stored counter plus one.
        /// </summary>
        private void InvenJourEntries_Load(System.Object sender, System.EventArgs e)
        {
            // KeyPreview makes the form's KeyDown handler see keys before the grid does, so the
            // general shortcuts run first.
            this.KeyPreview = true;
            // Fills the static inventory_settings that later code reads, such as default_location
            // and product_active_if_not_active.
            Landaro.Parameters.inventory_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
            _product_active_if_not_active = false;
            // The setting is read through its text form. A value that cannot be parsed leaves
            // false.
            bool.TryParse(Landaro.Parameters.inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);
            // GetData sets this again from the database. The reset keeps it false if GetData
            // throws before that read.
            _is_counting_jornal = false;
            GetData();
            set_last_row_values(true, false);

        }
        /// <summary>
        /// Shown runs after Load, so the grid is already bound when its rows are counted here.
        /// </summary>
        private void InvenJourEntries_Shown(object sender, EventArgs e)
        {
            try
            {
                // A counting journal needs the counting module licence. Without it the form closes
                // before any editing.
                if (_is_counting_jornal && !Landaro.Utilities.LicenseUtils.ModCount)
                {
                    Utilities.MessageBoxLandaroUtil.Show("Licens tjek!", "Denne version af Landaro mangler licens til lageroptælling" + "\n" + "Kontakt din forhandler for yderligere information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Close still raises FormClosing, so the lock release and the counter write
                    // also run on this path.
                    this.Close();
                }
                else
                {
                    // Puts the user on the last line, which is the highest line_number because the
                    // grid sorts on that column.
                    if (grid.Rows.Count > 0)
                    {
                        grid.Rows[grid.Rows.Count - 1].Activate();
                        grid.Rows[grid.Rows.Count - 1].Selected = true;
                        grid.Focus();
                    }
                    // An empty journal opens with one blank line ready for input.
                    if (grid.Rows.Count == 0)
                    {
                        InsertNewRowIntoGrid();
                    }
                }
            }
            catch (Exception ex)
            {
                // The second argument is the current time as culture-dependent text, with slashes
                // and spaces turned into underscores and colons removed. The same pattern is used
                // by every error log call in this form.
                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs InvenJourEntries_Shown (#InvenJourEntries_Shown)", ex, "");
            }
        }
        private void InvenJourEntries_KeyDown(object sender, KeyEventArgs e)
        {
            // Packs the form name and the key event into a shortcut request for the shared
            // handler. Because KeyPreview is on, this runs before the grid's own KeyDown.
            Utilities.shortcuts sc = new Utilities.shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(sc);
        }
        /// <summary>
        /// Before closing, releases the journal lock when the current user holds it and saves the
        /// voucher counter.
        /// </summary>
        private void InvenJourEntries_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region Events
            // Row and cell update events are switched off so the clean-up below does not start
            // saves or validation.
            grid.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
            // Both events stay disabled after this, because the form is closing.
            grid.EventManager.SetEnabled(GridEventIds.AfterCellUpdate, false);
            #endregion
            // One connection serves the lock check, the lock release and the counter write.
            using (Landaro.DAL.db_conn cn = new DAL.db_conn())
            {
                // The journal header row carries the name of the user who holds the lock.
                DataTable dt = Landaro.DAL.db_inven_journal_func.get_inven_journal_name_by_id(cn.da, current_id);
                // The lock is only released when exactly one header row comes back. With none or
                // several, it is left alone.
                if (dt.Rows.Count == 1)
                {
                    // User names are compared without regard to case. A lock held by another user
                    // is left in place.
                    if (dt.Rows[0]["UserName"].ToString().ToUpper() == Landaro.Utilities.GlobalVar._CurrentUser.ToUpper())
                    {
                        // Passing false releases the lock on journal current_id.
                        Landaro.DAL.db_inven_journal_func.lock_on_inven_jour(false, current_id, cn.cn);
                    }
                }
                // With on_load false, the voucher is taken from the last saved row and not from
                // the stored counter. Any unsaved edit is rejected first, through remove_tmp_row.
                set_last_row_values(false, true);
                // Stores the last used voucher as the journal's current counter. For example, if
                // the last saved row has voucher 12, the stored 12 makes the next Load start at
                // 13.
                Landaro.DAL.db_inven_journal_func.upd_annex_no_current(current_id, last_row_annex_no, cn.da, cn.cn);
            }
        }

        #endregion
        #region GetData
        /// <summary>
        /// Alias of gridInvenJourEntries, set in the constructor.
        /// </summary>
        UltraGrid grid = null;
        /// <summary>
        /// Voucher number written back as the journal's counter on closing and after a Keep
        /// posting.
        /// </summary>
        int last_row_annex_no = 0;
        /// <summary>
        /// Chooses which line types are offered in GetData and whether Shown needs the counting
        /// licence.
        /// </summary>
        bool _is_counting_jornal = false;
        /// <summary>
        /// Called from Load. It builds fresh binding sources and datasets, reads the data in one
        /// connection scope, filters the line types, binds the combos and the grid and then
        /// computes the totals.
        /// </summary>
        private void GetData()
        {
            _is_counting_jornal = false;
            _bsInvenJourName = new BindingSource();
            _bsInvenJourEntries = new BindingSource();
            // A DataTable can belong to only one DataSet at a time, so a fresh DataSet is made
            // before the newly read table is added to it.
            _dsInvenJourName = new DataSet();
            _dsInvenJourEntries = new DataSet();
            using (Landaro.DAL.db_conn cn = new DAL.db_conn())
            {
                // All lines of journal current_id.
                _dtInvenJourEntries = Landaro.DAL.db_inven_jour_entries_func.get_inven_jour_entries_by_id(cn.da, current_id);
                _dtInvenLocation = Landaro.DAL.db_inven_locations_func.get_all_inven_locations(cn.da);
                // Reports whether the journal's lines make it a counting journal. The result
                // chooses the line-type filter below.
                _is_counting_jornal = Landaro.DAL.db_inven_jour_entries_func.is_counting_inventory_journal_lines(current_id, cn.da);
            }
            // Builds the line-type list from the enum. The ID column holds each member's numeric
            // value, and the text shown is its Description.
            _dt_inven_jour_entries_line_action = Landaro.Utilities.SystemEnums.EnumToDataTable(_Inven_jour_entries_line_action.GetType());
            // A counting journal offers only line type 2. Every other journal offers types 0 and 1,
            // the other types Bogfør posts, so the two kinds of line never mix in one journal.
            if (_is_counting_jornal)
            {
                for (int i = 0; i < _dt_inven_jour_entries_line_action.Rows.Count; i++)
                {
                    int opt_lin = -1;
                    // int.TryParse sets 0 when it fails, not the -1 set above. An ID that cannot
                    // be parsed is therefore removed in this loop but kept in the other one.
                    int.TryParse(_dt_inven_jour_entries_line_action.Rows[i]["ID"].ToString(), out opt_lin);
                    if (opt_lin != 2)
                    {
                        _dt_inven_jour_entries_line_action.Rows[i].Delete();
                        // The i-- expects Delete to take the row out of the table at once, which
                        // DataRow.Delete does for rows still in the Added state. The next row then
                        // moves into index i and must be checked too.
                        i--;
                    }
                }
            }
            else
            {
                for (int i = 0; i < _dt_inven_jour_entries_line_action.Rows.Count; i++)
                {
                    int opt_lin = -1;
                    int.TryParse(_dt_inven_jour_entries_line_action.Rows[i]["ID"].ToString(), out opt_lin);
                    // For example, ID 2 is removed here while IDs 0 and 1 stay.
                    if (opt_lin > 1)
                    {
                        _dt_inven_jour_entries_line_action.Rows[i].Delete();
                        i--;
                    }
                }
            }
            // Commits the deletions so the combo only sees the remaining rows.
            _dt_inven_jour_entries_line_action.AcceptChanges();
            // DataSource is set before DisplayMember and ValueMember so both names refer to
            // columns of the filtered table.
            cb_inven_jour_entries_line_action.DataSource = _dt_inven_jour_entries_line_action;
            cb_inven_jour_entries_line_action.DisplayMember = "Description";
            cb_inven_jour_entries_line_action.ValueMember = "ID";
            // Location rows are shown by LocationName, and the id is what the location cells
            // store.
            cb_inven_locations.DataSource = _dtInvenLocation;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";
            // The entries table must be named "InvenJourEntries". The binding source's DataMember
            // and the lines_tbl_name lookups both find it by that name.
            _dsInvenJourEntries.Tables.Add(_dtInvenJourEntries);
            // Marks the loaded rows as Unchanged. Later HasChanges and RejectChanges calls then
            // see only edits made in this form.
            _dsInvenJourEntries.AcceptChanges();
            _bsInvenJourEntries.DataSource = _dsInvenJourEntries;
            _bsInvenJourEntries.DataMember = "InvenJourEntries";
            // Binding gives the grid its columns, and gridInvenJourEntries_InitializeLayout then
            // arranges them.
            grid.SetDataBinding(_bsInvenJourEntries, "");
            // Fills the header totals from the rows just loaded.
            calc_total_of_journal();
            BindingData();
        }

        #endregion
        #region BindningData

        private void BindingData()
        {
        }
        #endregion
        #region Print_journal
        /// <summary>
        /// Shows the print prompt and prints the journal with the current header totals. Cancelling
        /// the prompt prints nothing.
        /// </summary>
        private bool print_journal()
        {
            bool rtnvalue = true;
            // The prompt dialog is disposed at the end of the method, after both the OK and the
            // cancel path.
            Landaro.Functions.PromptPrint sp = new Functions.PromptPrint(false);
            // The prompt opens with one copy preset.
            sp.tbNumberOfCopies.Value = 1;
            DialogResult dr = sp.ShowDialog();
            if (dr == DialogResult.OK)
            {
                // Output target and copy count are stored in shared globals that the report code
                // can read.
                Utilities.GlobalVar.PrintOutputTo = sp.cbPrintTypeOutput.SelectedIndex;
                Utilities.GlobalVar.PrintCopies = (int)sp.tbNumberOfCopies.Value;
                Landaro.Reports.ReportEditor rp = new Landaro.Reports.ReportEditor(false, true, 2, false, "", "");
                decimal tbQuantityAdd = 0;
                // The totals come from the header boxes and are not recomputed, so they match the
                // last calc_total_of_journal run.
                decimal.TryParse(this.tbQuantityAdd.Value.ToString(), out tbQuantityAdd);
                decimal tbQuantitySub = 0;
                decimal.TryParse(this.tbQuantitySub.Value.ToString(), out tbQuantitySub);
                decimal tbQuantityTotal = 0;
                decimal.TryParse(this.tbQuantityTotal.Value.ToString(), out tbQuantityTotal);
                decimal tbAmountAdd = 0;
                decimal.TryParse(this.tbAmountAdd.Value.ToString(), out tbAmountAdd);
                decimal tbAmountSub = 0;
                decimal.TryParse(this.tbAmountSub.Value.ToString(), out tbAmountSub);
                decimal tbAmountTotal = 0;
                decimal.TryParse(this.tbAmountTotal.Value.ToString(), out tbAmountTotal);

                // Prints from the lines table itself, with the six header totals, the copy count
                // from the prompt and the journal id.
                rp.Print_inventory_jounal(_dsInvenJourEntries.Tables["InvenJourEntries"], tbQuantityAdd, tbQuantitySub, tbQuantityTotal,
                                                               tbAmountAdd, tbAmountSub, tbAmountTotal, (int)sp.tbNumberOfCopies.Value, current_id);
            }
            sp.Dispose();
            return rtnvalue;
        }
        #endregion
        #region set_last_row_values
        /// <summary>
        /// Reads the date and voucher number of the last saved row so a new row can continue from
        /// them. RejectChanges runs first, so an unsaved add row is dropped and never supplies
        /// these values.
        /// </summary>
        private void set_last_row_values(bool on_load, bool on_close)
        {
            // Saved rows are what remain after this call, so the values below come from saved data
            // only.
            remove_tmp_row();
            // With no rows, last_row_date and last_row_annex_no keep whatever they held before
            // this call.
            if (grid.Rows.Count > 0)
            {
                int act_row = grid.Rows.Count - 1 < 0 ? 0 : grid.Rows.Count - 1;
                UltraGridRow ugr = grid.Rows[act_row];
                // If the last row is still the add row, the row above it is used. With a single
                // row the index falls back to 0.
                if (ugr.IsAddRow || ugr.IsTemplateAddRow || ugr.IsUnmodifiedTemplateAddRow)
                {
                    act_row = grid.Rows.Count - 2 < 0 ? 0 : grid.Rows.Count - 2;
                    ugr = grid.Rows[act_row];
                }
                DateTime.TryParse(ugr.Cells["Dato"].Value.ToString(), out last_row_date);
                // A voucher that cannot be parsed gives 0. On load this is overwritten with the
                // stored counter plus one anyway.
                int.TryParse(ugr.Cells["annex_no"].Value.ToString(), out last_row_annex_no);
            }
            // An empty or unparsable date leaves MinValue, so today's date is used instead.
            if (last_row_date == DateTime.MinValue) last_row_date = DateTime.Now.Date;
            // On load the next voucher is one past the journal's stored counter. For example, a
            // stored counter of 41 gives 42.
            if (on_load) last_row_annex_no = IJ_settings.annex_current + 1;
            // When closing with at most one row, the number is stepped back by one. This stops an
            // unused voucher number from being written back as the current one.
            if (grid.Rows.Count <= 1 & on_close) last_row_annex_no--;
        }
        #endregion
        #region gridInvenJourEntries

        #region InitializeLayout
        /// <summary>
        /// Hides every column and then shows only the chosen columns, in a fixed order. Any new
        /// column in the data stays hidden.
        /// </summary>
        private void gridInvenJourEntries_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The grid's columns come from the bound lines table, so this runs after binding in
            // GetData.
            UltraGridLayout layout = e.Layout;
            int columnpos = 0;
            grid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            grid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // With NextCell, Tab moves cell by cell through the row. KeyDown relies on this by
            // sending Tab only for Return.
            grid.DisplayLayout.TabNavigation = TabNavigation.NextCell;
            UltraGridBand bandinit = layout.Bands[0];
            // Every data column is hidden and unsortable first. Only the columns named below are
            // shown again.
            for (int i = 0; i <= bandinit.Columns.Count - 1; i++)
            {
                bandinit.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = bandinit.Columns[i];
                bandinit.Columns[i].SortIndicator = SortIndicator.Disabled;

            }
            // The column is only added when it is missing, so a later layout pass does not try to
            // add a duplicate key.
            if (!bandinit.Columns.Exists("DeleteButton"))
            {
                // Unbound button column. gridInvenJourEntries_ClickCellButton reacts to its key by
                // deleting the row.
                UltraGridColumn Del = bandinit.Columns.Add("DeleteButton");
                Del.Width = 20;
                Del.Header.Caption = "";
                Del.CellAppearance.Image = global::Landaro.Vare.Properties.Resources.DeleteRed;
                Del.CellButtonAppearance.ImageBackground = global::Landaro.Vare.Properties.Resources.DeleteRed;
                Del.Style = ColumnStyle.Button;

            }
            if (!bandinit.Columns.Exists("DragButton"))
            {
                // Clicking this column selects the whole row, which is what SelectionDrag drags.
                UltraGridColumn Drag = bandinit.Columns.Add("DragButton");
                // The two button columns are added after the hide loop, so they stay visible
                // without an explicit Hidden = false.
                Drag.Width = 20;
                Drag.Header.Caption = "";
                Drag.CellClickAction = CellClickAction.RowSelect;
                Drag.CellAppearance.Image = global::Landaro.Vare.Properties.Resources.Move_16bit;
            }
            // Visible positions count up from 1: dato 1, line_type 2, item_number 3, posting_text
            // 4, quantity 5, location_id 6, amount 7, amount_total 8, annex_no 9, location_to_id
            // 10 and the hidden line_number 11.
            columnpos++;
            bandinit.Columns["dato"].Header.Caption = "Dato";
            bandinit.Columns["dato"].Width = 90;
            bandinit.Columns["dato"].Header.VisiblePosition = columnpos;
            bandinit.Columns["dato"].Hidden = false;
            bandinit.Columns["dato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // A date cell with a mask and no calendar dropdown. Partly typed dates are completed
            // in ValidateDataCellInGrid.
            bandinit.Columns["dato"].Style = ColumnStyle.DateWithoutDropDown;
            bandinit.Columns["dato"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["dato"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["line_type"].Header.Caption = "Linietype";
            bandinit.Columns["line_type"].Width = 90;
            bandinit.Columns["line_type"].Header.VisiblePosition = columnpos;
            bandinit.Columns["line_type"].Hidden = false;
            bandinit.Columns["line_type"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The cell stores the enum ID and shows its Description, so Validate_InvoiceCell reads
            // the Text to get the enum back.
            bandinit.Columns["line_type"].ValueList = cb_inven_jour_entries_line_action;
            // An empty cell is stored as an empty string and shown as a single space.
            bandinit.Columns["line_type"].Nullable = Nullable.EmptyString;
            bandinit.Columns["line_type"].NullText = " ";
            bandinit.Columns["line_type"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["line_type"].Style = ColumnStyle.DropDownList;
            bandinit.Columns["line_type"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["item_number"].Header.Caption = "Varenummer";
            bandinit.Columns["item_number"].Width = 150;
            bandinit.Columns["item_number"].Header.VisiblePosition = columnpos;
            bandinit.Columns["item_number"].Hidden = false;
            bandinit.Columns["item_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Item numbers are free text. They are checked against products when the cell is
            // validated and again before the row is saved.
            bandinit.Columns["item_number"].ValueList = null;
            bandinit.Columns["item_number"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["item_number"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["posting_text"].Header.Caption = "Tekst";
            bandinit.Columns["posting_text"].Width = 250;
            bandinit.Columns["posting_text"].Header.VisiblePosition = columnpos;
            bandinit.Columns["posting_text"].Hidden = false;
            bandinit.Columns["posting_text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandinit.Columns["posting_text"].CellAppearance.TextVAlign = Infragistics.Win.VAlign.Middle;
            bandinit.Columns["posting_text"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bandinit.Columns["posting_text"].CellActivation = Activation.AllowEdit;
            bandinit.Columns["posting_text"].SortIndicator = SortIndicator.Disabled;
            columnpos++;

            bandinit.Columns["quantity"].Header.Caption = "Antal";
            bandinit.Columns["quantity"].Width = 100;
            bandinit.Columns["quantity"].Header.VisiblePosition = columnpos;
            bandinit.Columns["quantity"].Hidden = false;
            // The shared decimal column setup is also used for amount below.
            Landaro.Utilities.GridValues.amount_decimal_column(bandinit.Columns["quantity"], false);
            bandinit.Columns["quantity"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["quantity"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["location_id"].Header.Caption = "Lagersted";
            bandinit.Columns["location_id"].Width = 100;
            bandinit.Columns["location_id"].Header.VisiblePosition = columnpos;
            bandinit.Columns["location_id"].Hidden = false;
            bandinit.Columns["location_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // Both location columns share this one combo, so its AfterCloseUp handler must check
            // the active column to know which cell to write.
            bandinit.Columns["location_id"].ValueList = cb_inven_locations;
            bandinit.Columns["location_id"].Nullable = Nullable.EmptyString;
            bandinit.Columns["location_id"].NullText = " ";
            bandinit.Columns["location_id"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["location_id"].TabStop = true;
            bandinit.Columns["location_id"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["amount"].Header.Caption = "Kostpris";
            bandinit.Columns["amount"].Width = 100;
            bandinit.Columns["amount"].Header.VisiblePosition = columnpos;
            bandinit.Columns["amount"].Hidden = false;
            bandinit.Columns["amount"].TabStop = true;
            Landaro.Utilities.GridValues.amount_decimal_column(bandinit.Columns["amount"], false);
            bandinit.Columns["amount"].CellActivation = Activation.AllowEdit;
            columnpos++;

            // Computed as quantity × cost by the handlers. The cell is disabled and has no tab
            // stop, so the user cannot type into it.
            bandinit.Columns["amount_total"].Header.Caption = "Beløb";
            bandinit.Columns["amount_total"].Width = 100;
            bandinit.Columns["amount_total"].Header.VisiblePosition = columnpos;
            bandinit.Columns["amount_total"].Hidden = false;
            bandinit.Columns["amount_total"].TabStop = true;
            bandinit.Columns["amount_total"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // For example, 1234.5 shows as 1,234.50, with separators taken from the current
            // culture.
            bandinit.Columns["amount_total"].Format = "#,##0.00";
            bandinit.Columns["amount_total"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bandinit.Columns["amount_total"].CellActivation = Activation.Disabled;
            bandinit.Columns["amount_total"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["amount_total"].TabStop = false;
            bandinit.Columns["amount_total"].CellActivation = Activation.Disabled;
            columnpos++;

            // The voucher number is editable. InsertNewRowIntoGrid and the closing code read it
            // from the last row.
            bandinit.Columns["annex_no"].Header.Caption = "Bilag";
            bandinit.Columns["annex_no"].Width = 120;
            bandinit.Columns["annex_no"].Header.VisiblePosition = columnpos;
            bandinit.Columns["annex_no"].Hidden = false;
            bandinit.Columns["annex_no"].TabStop = true;
            bandinit.Columns["annex_no"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandinit.Columns["annex_no"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            bandinit.Columns["annex_no"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["annex_no"].CellActivation = Activation.AllowEdit;
            columnpos++;

            bandinit.Columns["location_to_id"].Header.Caption = "2.Lagersted";
            bandinit.Columns["location_to_id"].Width = 100;
            bandinit.Columns["location_to_id"].Header.VisiblePosition = columnpos;
            bandinit.Columns["location_to_id"].Hidden = false;
            bandinit.Columns["location_to_id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            bandinit.Columns["location_to_id"].ValueList = cb_inven_locations;
            bandinit.Columns["location_to_id"].Nullable = Nullable.EmptyString;
            bandinit.Columns["location_to_id"].NullText = " ";
            bandinit.Columns["location_to_id"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["location_to_id"].CellActivation = Activation.AllowEdit;

            // The button columns are left out of the Tab order, so Tab stays within the data
            // cells.
            bandinit.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["DeleteButton"].TabStop = false;
            bandinit.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            bandinit.Columns["DragButton"].TabStop = false;

            columnpos++;
            bandinit.Columns["line_number"].Header.Caption = "LinieNr";
            bandinit.Columns["line_number"].Width = 120;
            bandinit.Columns["line_number"].Header.VisiblePosition = columnpos;
            // line_number is hidden and set only by InsertNewRowIntoGrid, by the renumbering after
            // a delete and by drag-and-drop.
            bandinit.Columns["line_number"].Hidden = true;
            bandinit.Columns["line_number"].TabStop = false;
            bandinit.Columns["line_number"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            bandinit.Columns["line_number"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Sorting by line_number keeps the grid in the order saved by renumbering and
            // drag-and-drop.
            bandinit.Columns["line_number"].SortIndicator = SortIndicator.Ascending;


            // Single row selection matters to the Delete key, which needs exactly one selected
            // row.
            layout.Override.SelectTypeRow = SelectType.Single;
            Landaro.Functions.ultragrid.set_grid_override_settings(grid, true, true, true, false);
            Landaro.Functions.ultragrid.set_grid_override_settings(grid, true, true, true, false, Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn);
        }

        #endregion
        #region Validate_InvoiceCell
        /// <summary>
        /// Rejects an empty item number when the line type is Lager_til_lager or Lager_justering.
        /// On failure the cell gets back its original value and focus stays on it.
        /// </summary>
        private bool Validate_InvoiceCell(UltraGridCell current_Cell)
        {
            bool retValue = true;
            // Only the item_number column is checked below. Every other column passes.
            string colKey = current_Cell.Column.Key;
            // Rows without a line type are not checked here.
            if (grid.ActiveRow.Cells["line_type"].Text.TrimEnd() != "")
            {
                Landaro.Utilities.Inven_jour_entries_line_action pst_type = Landaro.Utilities.Inven_jour_entries_line_action.Lager_til_lager;
                // The cell's Text is the Description shown by the line-type combo, and it is
                // mapped back to the enum here.
                pst_type = Landaro.Utilities.SystemEnums.GetEnumFromDescription<Landaro.Utilities.Inven_jour_entries_line_action>(grid.ActiveRow.Cells["line_type"].Text);
                if (pst_type == Landaro.Utilities.Inven_jour_entries_line_action.Lager_til_lager)
                {
                    if (colKey == "item_number" && current_Cell.Text == "")
                    {
                        // The message names the column key and not its caption.
                        System.Windows.Forms.MessageBox.Show(colKey + " skal udfyldes");
                        retValue = false;
                    }
                }
                else if (pst_type == Landaro.Utilities.Inven_jour_entries_line_action.Lager_justering)
                {
                    if (colKey == "item_number" && current_Cell.Text == "")
                    {
                        System.Windows.Forms.MessageBox.Show(colKey + " skal udfyldes");
                        retValue = false;
                    }
                }
            }
            if (!retValue)
            {
                // The cell is activated before the old value is restored, so the user stays on the
                // field that failed.
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }
            return retValue;
        }


        #endregion
        #region CellValidate
        /// <summary>
        /// Checks and completes one cell of the active row according to its column key, and
        /// recomputes amount_total where needed. It returns false with errormessage set when the
        /// value is refused, and the callers show that message. All reads and writes go through
        /// grid.ActiveRow, so callers pass grid.ActiveCell. With no active row or cell it returns
        /// true and does nothing.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            bool Validate = true;
            if (grid.ActiveRow != null && grid.ActiveCell != null)
            {
                string GridMsg = "";
                string msg = "";
                if (_cell.Column.Key == "dato")
                {
                    // Fills blanks in a partly typed date from Addrow_date. The year is filled
                    // first, then the month, then the day. For example, "05-__-____" becomes
                    // "05-<month>-<year>".
                    try
                    {
                        // dtold is the stored value. strDate is the masked text as typed, which
                        // may still contain underscores.
                        DateTime dtold = new DateTime();
                        DateTime.TryParse(grid.ActiveRow.Cells["dato"].Value.ToString(), out dtold);
                        string strDate = grid.ActiveRow.Cells["dato"].Text;

                        DateTime ValidateDate;
                        if (!DateTime.TryParse(strDate, out ValidateDate))
                        {
                            strDate = strDate.Replace("-____", "-" + Addrow_date.Year);
                            strDate = strDate.Replace("-__-", "-" + Addrow_date.Month + "-");
                            // The day replacement runs last, after "-__-" has already been
                            // replaced, so "__-" can only match an empty day at the start.
                            strDate = strDate.Replace("__-", Addrow_date.Day + "-");
                        }
                        // Text that still fails to parse falls back to Addrow_date, so the date
                        // cell never stays invalid.
                        if (!DateTime.TryParse(strDate, out ValidateDate)) ValidateDate = Addrow_date;
                        // The cell is only written when the date really changed. This avoids
                        // marking the row as modified for nothing.
                        if (dtold != ValidateDate) grid.ActiveRow.Cells["dato"].Value = ValidateDate;
                    }
                    catch
                    {
                        // Any exception while reading or writing the date refuses the value with a
                        // fixed message.
                        Validate = false;
                        errormessage = "Den tastede dato er ikke lovlig!";
                    }
                }
                else if (_cell.Column.Key == "item_number")
                {
                    if (Validate)
                    {
                        if (!string.IsNullOrEmpty(grid.ActiveRow.Cells["item_number"].Text))
                        {
                            // The product lookup runs only when the item number was edited in this
                            // cell, so tabbing through an unchanged row does not query the
                            // database.
                            if (grid.ActiveCell.DataChanged)
                            {
                                DataTable prod_dt = new DataTable();
                                using (Landaro.DAL.db_conn cn = new DAL.db_conn())
                                {
                                    // Finds the product by the typed number. The flag read in Load
                                    // is passed along with it.
                                    prod_dt = Landaro.DAL.db_products_func.get_product_by_no(grid.ActiveRow.Cells["item_number"].Text, _product_active_if_not_active, cn.da, cn.cn);
                                }
                                if (prod_dt.Rows.Count != 0)
                                {
                                    int locActiveRow = -1;
                                    // A location that cannot be parsed gives 0, which the fallback
                                    // below treats as unset.
                                    int.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out locActiveRow);
                                    int locActiveRow_to = -1;
                                    int.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out locActiveRow_to);
                                    int locBase = -1;
                                    int.TryParse(prod_dt.Rows[0]["Lokation"].ToString(), out locBase);
                                    // Location falls back in this order: the row's own value, then
                                    // the product's Lokation, then the default location from the
                                    // inventory settings. Zero or negative counts as unset.
                                    if (!(locBase > 0)) locBase = Landaro.Parameters.inventory_settings.default_location;
                                    if (!(locActiveRow > 0)) locActiveRow = locBase;
                                    if (!(locActiveRow_to > 0)) locActiveRow_to = locBase;
                                    decimal Qty = new decimal();
                                    decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out Qty);
                                    decimal Amt = new decimal(0.00);
                                    decimal AmtBase = new decimal(0.00);
                                    decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out Amt);
                                    // Replaces the typed text with the product's stored item
                                    // number. A lookup can match on a different form of the
                                    // number.
                                    grid.ActiveRow.Cells["item_number"].Value = prod_dt.Rows[0]["VareNr"].ToString();
                                    // The cells are only written when the result is positive, so a
                                    // default_location of 0 leaves them as they were.
                                    if (locActiveRow > 0) grid.ActiveRow.Cells["location_id"].Value = locActiveRow;
                                    if (locActiveRow_to > 0) grid.ActiveRow.Cells["location_to_id"].Value = locActiveRow_to;
                                    // A cost of 0 is taken as unset and is filled from the
                                    // product's StdKost. An empty StdKost gives 0.
                                    if (Amt == new decimal(0.00))
                                    {
                                        // A non-null StdKost is cast straight to decimal. For
                                        // example, StdKost 12.50 on a line with cost 0 sets the
                                        // cost to 12.50.
                                        AmtBase = prod_dt.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)prod_dt.Rows[0]["StdKost"] : 0.00M;
                                        grid.ActiveRow.Cells["amount"].Value = AmtBase;
                                        Amt = AmtBase;
                                    }
                                    // Line amount is quantity times unit cost. For example, 3 ×
                                    // 12.50 = 37.50.
                                    grid.ActiveRow.Cells["amount_total"].Value = Qty * Amt;
                                }
                                else
                                {
                                    // A number that matches no product keeps its text, and the
                                    // caller shows the message.
                                    Validate = false;
                                    errormessage = "Vare findes ikke!";
                                }
                            }
                        }
                        // An empty item number always fails validation, whether or not the cell
                        // changed.
                        if (string.IsNullOrEmpty(grid.ActiveRow.Cells["item_number"].Text))
                        {
                            Validate = false;
                            errormessage = "Vare findes ikke!";
                        }
                    }
                }
                else if (_cell.Column.Key == "quantity")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                            decimal Qty = new decimal(0.00);
                            // Quantity edits recompute the line from the stored values. For
                            // example, 4 × 2.50 = 10.00.
                            decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out Qty);
                            decimal Amt = new decimal(0.00);
                            decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out Amt);
                            grid.ActiveRow.Cells["amount_total"].Value = Qty * Amt;
                        }
                    }


                }
                else if (_cell.Column.Key == "amount")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                            decimal Qty = new decimal(0.00);
                            decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out Qty);
                            decimal Amt = new decimal(0.00);
                            decimal.TryParse(grid.ActiveRow.Cells["amount"].Value.ToString(), out Amt);
                            grid.ActiveRow.Cells["amount_total"].Value = Qty * Amt;
                        }
                        // UpdateData commits the active row to the data source, so the row update
                        // handlers run and AfterRowUpdate saves it.
                        grid.UpdateData();
                    }


                }
                else if (_cell.Column.Key == "location_id")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                            int locActive = 0;
                            // The new location is read from the shared location combo, because the
                            // location cells use that combo as their value list.
                            int.TryParse(this.cb_inven_locations.Value.ToString(), out locActive);
                            int locActiveRow = -1;
                            int.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out locActiveRow);
                            // Written only when the combo's choice differs, so a value that did
                            // not change does not dirty the row again.
                            if (locActive != locActiveRow) grid.ActiveRow.Cells["location_id"].Value = locActive;
                        }
                    }


                }
                else if (_cell.Column.Key == "location_to_id")
                {
                    if (!string.IsNullOrEmpty(_cell.Text))
                    {
                        if (_cell.DataChanged)
                        {
                            int locActive = 0;
                            // Same steps as for location_id, applied to the target location.
                            int.TryParse(this.cb_inven_locations.Value.ToString(), out locActive);
                            int locActiveRow = -1;
                            int.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out locActiveRow);
                            if (locActive != locActiveRow) grid.ActiveRow.Cells["location_to_id"].Value = locActive;

                        }
                    }

                }
                else
                {
                    Validate = true;
                }

                // Totals are only recomputed after a successful validation, so a rejected value
                // does not show in them.
                if (Validate)
                {
                    // The header totals are read from the lines table, so they follow any
                    // amount_total written above.
                    calc_total_of_journal();
                }
            }
            else
            {
                // Nothing is active, so there is nothing to check.
                Validate = true;
            }
            return Validate;
        }
        #endregion
        #region DeleteActiveRowInGrid
        /// <summary>
        /// Ends any pending edit and then rejects every uncommitted change in the lines table, not
        /// just the add row. Edits must already be saved through AfterRowUpdate, or they are lost
        /// here.
        /// </summary>
        private void remove_tmp_row()
        {
            // EndEdit first turns a pending edit into a row change, so RejectChanges below rolls
            // it back as well. A row that was only added is removed from the table entirely.
            _bsInvenJourEntries.EndEdit();
            _dsInvenJourEntries.Tables[lines_tbl_name].RejectChanges();
            // Cancels the grid's own edit state so that the grid and the table agree again after
            // the reject.
            grid.PerformAction(UltraGridAction.RedoLastEditEscape);
        }
        /// <summary>
        /// Must equal the name of the lines table, because every lookup in this form finds the
        /// table by this name.
        /// </summary>
        string lines_tbl_name = "InvenJourEntries";
        bool RowMoved = false;
        /// <summary>
        /// Keeps the return value of the shared save call in AfterRowUpdate.
        /// </summary>
        int _currentrecord = 0;
        /// <summary>
        /// Set once when the form is created. The partial-date completion in ValidateDataCellInGrid
        /// takes its day, month and year from it.
        /// </summary>
        DateTime Addrow_date = DateTime.Now;
        /// <summary>
        /// Appends a blank line that continues from the last row: the next line number, the same
        /// date and a voucher number at least one past the last.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {

            // A half-entered add row is discarded first, so the new row's values are taken from a
            // saved row.
            remove_tmp_row();
            // DateTime.TryParse below replaces this initial value. It gives DateTime.MinValue when
            // the last row's date cannot be parsed.
            DateTime dtRow = new DateTime(2000, 01, 01);
            int lnr = 0;
            if (grid.Rows.Count > 0)
            {
                // The grid is sorted by line_number, so the last row holds the highest number. For
                // example, a last line of 7 gives 8. An empty grid starts at 0.
                int.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["line_number"].Value.ToString(), out lnr);
                lnr++;
                int bilag = 0;
                int.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["annex_no"].Value.ToString(), out bilag);

                // The voucher counter only moves forward. For example, if the last row has voucher
                // 7 and the counter is 5, the counter becomes 8. A counter already at 9 stays 9.
                if (IJ_settings.annex_current < bilag + 1)
                    IJ_settings.annex_current = bilag + 1;


                // The new row takes the same date as the last row.
                DateTime.TryParse(grid.Rows[grid.Rows.Count - 1].Cells["dato"].Value.ToString(), out dtRow);
            }
            else
            {
                // An empty journal starts at today's date and the next voucher after the stored
                // counter.
                dtRow = System.DateTime.Today;
                // For example, a stored counter of 0 gives the first line voucher 1.
                IJ_settings.annex_current = IJ_settings.annex_current + 1;
            }
            int loc_default = Landaro.Parameters.inventory_settings.default_location;
            // Accepting first leaves the new row as the only Added row. A later remove_tmp_row
            // then rejects just this row.
            _dsInvenJourEntries.AcceptChanges();
            // NewRow takes the column layout of the lines table. The row only joins the table at
            // Rows.Add below.
            DataRow newRow = _dsInvenJourEntries.Tables[lines_tbl_name].NewRow();

            // The company and journal ids tie the line to the active company and to this journal.
            newRow["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
            newRow["inven_jour_id"] = current_id;
            newRow["dato"] = dtRow;
            newRow["annex_no"] = IJ_settings.annex_current;
            newRow["line_number"] = lnr;
            // New lines start as line type 0, quantity 1, cost 0 and the default location for both
            // source and target location.
            newRow["line_type"] = 0;
            newRow["quantity"] = 1;
            newRow["location_id"] = loc_default;
            newRow["amount"] = new decimal(0.00);
            // Currency and VAT code come from the active company's standard values.
            newRow["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
            newRow["exchange_rate"] = new decimal(10000.00);
            newRow["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;
            newRow["vat_amount"] = new decimal(0.00);
            newRow["amount_total"] = new decimal(0.00);
            newRow["location_to_id"] = loc_default;
            newRow["force_location"] = false;
            // Adding the row to the bound table makes it appear as the last grid row, since its
            // line_number is the highest.
            _dsInvenJourEntries.Tables[lines_tbl_name].Rows.Add(newRow);

            // Puts focus in the date cell of the new last row in edit mode, so typing can start at
            // once.
            int RowsCount = grid.Rows.Count;
            if (RowsCount > 0)
            {
                UltraGridRow LastRow = grid.Rows.Last();
                LastRow.Activate();
                LastRow.Selected = true;
                if (LastRow != null)
                {
                    LastRow.Cells["dato"].Activate();
                    LastRow.Cells["dato"].Selected = true;
                }
                grid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }
        /// <summary>
        /// Deletes the active line from the database after the user confirms. The remaining lines
        /// are then renumbered 1..n in grid order.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            // Unsaved changes and any add row are dropped first, so the row to delete is a saved
            // row and the table indexes below match the database.
            remove_tmp_row();
            bool delete = true;
            if (grid.ActiveRow != null)
            {
                // The prompt shows the line number and item number of the active row so the user
                // can confirm the right line.
                DialogResult res = MessageBox.Show("Ønsker du at slette linjen" + Environment.NewLine + "[ " + grid.ActiveRow.Cells["line_number"].Value.ToString() + " ] med varenummer: " + grid.ActiveRow.Cells["item_number"].Value.ToString(), "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // The table index of the bound row is what DoDelete and DoUpdate expect. The
                    // grid index can differ from it.
                    DataRow current = ((DataRowView)_bsInvenJourEntries.Current).Row;
                    int j = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(current);
                    // The row's position in the list, kept to choose the row that gets focus after
                    // the delete.
                    int last_row_deleted = grid.ActiveRow.ListIndex;
                    int getIdfromrow3 = 0;
                    int.TryParse(current["id"].ToString(), out getIdfromrow3);
                    string get_product = "";
                    get_product = grid.ActiveRow.Cells["item_number"].Value.ToString();

                    if (delete)
                    {
                        grid.Refresh();
                        // Deletes the table row at index j from the database, keyed on the "Id"
                        // column.
                        int retValDel = ToolLib.DbFunctionsAll.DoDelete(_dsInvenJourEntries.Tables[lines_tbl_name], j, "Id");
                        // The grid row and the table are only changed when DoDelete reports 1.
                        if (retValDel == 1)
                        {
                            // Passing false removes the grid row without the grid's own
                            // confirmation prompt.
                            grid.ActiveRow.Delete(false);
                            // AcceptChanges makes the deletion final in the dataset, so a later
                            // RejectChanges in remove_tmp_row cannot bring the row back.
                            _dsInvenJourEntries.AcceptChanges();
                            try
                            {
                                if (grid.Rows.Count > 0)
                                {

                                    foreach (UltraGridRow row in grid.Rows)
                                    {
                                        DataRow rowv = (row.ListObject as DataRowView).Row;
                                        int jl = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(rowv);
                                        // Line numbers are rewritten from the grid position and
                                        // saved row by row. For example, deleting line 2 of 4
                                        // turns lines 3 and 4 into 2 and 3.
                                        _dsInvenJourEntries.Tables[lines_tbl_name].Rows[jl]["line_number"] = row.Index + 1;
                                        #region Update
                                        // Each row is saved on its own, and the return value is
                                        // not checked.
                                        int retvalupd = ToolLib.DbFunctionsAll.DoUpdate(_dsInvenJourEntries.Tables[lines_tbl_name], jl, 1, true, "Id");
                                        #endregion

                                    }


                                    // The renumbered values become the new baseline, so
                                    // remove_tmp_row does not roll them back.
                                    _dsInvenJourEntries.Tables[lines_tbl_name].AcceptChanges();
                                    grid.Refresh();
                                    // Selects the row above the deleted one, or the first row if
                                    // the top row was deleted.
                                    if (last_row_deleted > 0)
                                    {
                                        // For example, deleting the row at index 3 selects index
                                        // 2.
                                        grid.Rows[(last_row_deleted - 1)].Activate();
                                        grid.Rows[(last_row_deleted - 1)].Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[0].Activate();
                                        grid.Rows[0].Selected = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs DeleteKey_Pressed (#ActivateRow)", ex, "");
                            }

                            #region ** update totals **
                            // The totals are recomputed without the deleted line.
                            calc_total_of_journal();
                            #endregion

                        }

                    }
                    else
                    {
                        MessageBox.Show("Linje: [ " + grid.ActiveRow.Cells["line_number"].Value.ToString() + " ] med varenummer: " + grid.ActiveRow.Cells["item_number"].Value.ToString() + " kunne ikke slettes!" +
                                        "\n" + "Prøv igen!",
                                        "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }

        }
        #endregion
        #region ShowActiveCellValueList
        /// <summary>
        /// F5 handler. On the item cell it opens the product search and fills the row from the
        /// chosen product. On the line type or location cells it toggles the dropdown.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string produkt_no_search_gt = "";
            string GridMsg = "";
            if (grid.ActiveRow != null && grid.ActiveCell != null)
            {
                UltraGridCell dgc = grid.ActiveCell;
                if (dgc.Column.Key == "item_number")
                {
                    // The wait form is only shown while the product list may have to be loaded. It
                    // is disposed before the search dialog opens.
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Vare ].." + "", 500);
                    // The product list is loaded only once and then reused while the form is open.
                    if (_dtVare.Rows.Count == 0) _dtVare = Landaro.DAL.DBVareFunc.GetVareNewList(Landaro.Utilities.active_status.Alle);
                    _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    System.Windows.Forms.DialogResult yesnoresult = System.Windows.Forms.DialogResult.None;
                    // The search starts from the text in the cell and reports through yesnoresult
                    // whether the user confirmed a product.
                    produkt_no_search_gt = Landaro.Functions.F5_search.search_of_products(grid.ActiveRow.Cells["item_number"].Text, ref yesnoresult, this.Name);
                    if (yesnoresult == System.Windows.Forms.DialogResult.OK)
                    {
                        // A cancelled search leaves GridMsg empty, and the row is not changed.
                        GridMsg = produkt_no_search_gt;
                    }
                    if (GridMsg != "")
                    {
                        DataTable dt_vali = new DataTable();
                        {
                            using (Landaro.DAL.db_conn cn = new DAL.db_conn())
                            {
                                // The chosen product is read again to get its location and
                                // standard cost.
                                dt_vali = Landaro.DAL.db_products_func.get_product_by_no(GridMsg, _product_active_if_not_active, cn.da, cn.cn);
                            }
                        }
                        int loc = -1;
                        // A Lokation that cannot be parsed gives 0 and falls back to the default
                        // location on the next line.
                        int.TryParse(dt_vali.Rows[0]["Lokation"].ToString(), out loc);
                        if (!(loc > 0)) loc = Landaro.Parameters.inventory_settings.default_location;
                        // Unlike the Tab path, which keeps a location the row already has, both
                        // location cells are overwritten with the product's location here.
                        grid.ActiveRow.Cells["location_id"].Value = loc;
                        grid.ActiveRow.Cells["location_to_id"].Value = loc;
                        decimal Qty = new decimal(0.00);
                        decimal.TryParse(grid.ActiveRow.Cells["quantity"].Value.ToString(), out Qty);
                        // A quantity of 0 counts as 1 for the amount only. The quantity cell
                        // itself is not changed. For example, 0 × cost 20.00 shows an amount of
                        // 20.00.
                        if (Qty == 0) Qty = 1.00M;
                        decimal PrisAg = new decimal(0.00);
                        // StdKost is parsed from text here, so a null value gives 0 instead of
                        // being cast.
                        decimal.TryParse(dt_vali.Rows[0]["StdKost"].ToString(), out PrisAg);

                        // The cost is always replaced by the product's standard cost, even when
                        // the row already had one.
                        grid.ActiveRow.Cells["amount"].Value = PrisAg;
                        grid.ActiveRow.Cells["amount_total"].Value = Qty * PrisAg;
                        grid.ActiveRow.Cells["item_number"].Activate();
                        // The item number is set last, after location and cost are in place.
                        grid.ActiveRow.Cells["item_number"].Value = GridMsg;
                    }
                }
                else if (dgc.Column.Key == "line_type" || dgc.Column.Key == "location_id" || dgc.Column.Key == "location_to_id")
                {
                    // F5 on a column with a value list opens or closes that list.
                    grid.PerformAction(UltraGridAction.ToggleDropdown);
                }
            }
        }
        #endregion
        #region MouseClick
        private void gridInvenJourEntries_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Double-clicking an empty grid creates the first line, just as a single click does.
            if (grid.Rows.Count == 0)
                InsertNewRowIntoGrid();
        }
        private void gridInvenJourEntries_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking an empty grid creates the first line.
            if (grid.Rows.Count == 0)
                InsertNewRowIntoGrid();
        }
        #endregion
        #region Drag_Drop
        /// <summary>
        /// Starts dragging the selected rows so they can be reordered.
        /// </summary>
        private void gridInvenJourEntries_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The selected rows travel as a SelectedRowsCollection, and DragDrop reads them back
            // by that type.
            grid.DoDragDrop(grid.Selected.Rows, DragDropEffects.Move);
        }
        private void gridInvenJourEntries_DragOver(object sender, DragEventArgs e)
        {
            // Scrolls while dragging within 20 pixels of the grid's top or bottom edge.
            e.Effect = DragDropEffects.Move;
            // The local grid is the sender and is used for size and coordinates. Scrolling goes
            // through the field, which points to the same grid.
            UltraGrid grid = sender as UltraGrid;
            // DragEventArgs gives screen coordinates, so they are converted to the grid's client
            // area before the edge test.
            Point p = grid.PointToClient(new Point(e.X, e.Y));
            if (p.Y < 20)
                this.grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > grid.Height - 20)
                this.grid.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }
        /// <summary>
        /// Moves the dragged rows to the drop position, then renumbers and saves line_number for
        /// every row so that the stored order follows the grid.
        /// </summary>
        private void gridInvenJourEntries_DragDrop(object sender, DragEventArgs e)
        {
            int nRowIndex;
            // Finds the UI element under the drop point and walks up to the row that contains it.
            Infragistics.Win.UIElement oElement = grid.DisplayLayout.UIElement.ElementFromPoint(grid.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow dropRow = oElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            // A drop outside any row does nothing.
            if (dropRow != null)
            {
                nRowIndex = dropRow.Index;
                // The data placed by SelectionDrag. With single row selection it holds one row.
                SelectedRowsCollection rows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                foreach (UltraGridRow row in rows)
                {
                    RowMoved = true;
                    // Moves the row in the grid only. The stored order changes through the
                    // line_number rewrite that follows.
                    grid.Rows.Move(row, nRowIndex);
                    foreach (UltraGridRow gridRow in grid.Rows)
                    {
                        DataRow rowv = (gridRow.ListObject as DataRowView).Row;
                        int jl = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(rowv);
                        _dsInvenJourEntries.Tables[lines_tbl_name].Rows[jl]["line_number"] = gridRow.Index + 1;
                        #region Update
                        int retvalupd = ToolLib.DbFunctionsAll.DoUpdate(_dsInvenJourEntries.Tables[lines_tbl_name], jl, 1, true, "Id");
                        #endregion

                    }
                    // The saved numbers become the baseline, so a later remove_tmp_row keeps them.
                    _dsInvenJourEntries.Tables[lines_tbl_name].AcceptChanges();
                    grid.Refresh();

                }
            }
        }
        #endregion
        #region Clicks
        private void gridInvenJourEntries_Leave(object sender, EventArgs e)
        {
            // Leaving the grid, for example to click the toolbar, discards any change that
            // AfterRowUpdate has not saved yet.
            remove_tmp_row();
        }
        private void gridInvenJourEntries_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click selects the data row under the pointer. The row is only activated when
            // it allows editing.
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow item = null;
                Infragistics.Win.UIElement oElement = grid.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                item = oElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
                if (item != null && item.IsDataRow)
                {
                    item.Selected = true;
                    if (item.Activation != Activation.NoEdit)
                        item.Activated = true;
                }
            }
        }
        #endregion
        #region BeforeCellDeactivate
        /// <summary>
        /// Runs the required-field check before focus leaves a cell. The event is never cancelled,
        /// so a failure only restores the old value.
        /// </summary>
        private void gridInvenJourEntries_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            if (grid.ActiveCell != null)
            {
                // The return value is not used here. Validate_InvoiceCell restores the cell itself
                // on failure.
                Validate_InvoiceCell(grid.ActiveCell);
            }
        }
        #endregion
        #region gridInvenJourEntries_BeforeRowUpdate
        private void gridInvenJourEntries_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // e.Cancel is never set, so the row is committed after RowValuesUpdate whatever it
            // found.
            RowValuesUpdate();
        }
        #endregion
        #region RowValuesUpdate
        /// <summary>
        /// Runs before a row is committed. It looks the item number up again, normalises it, fills
        /// in any unset locations and recomputes the amount from the displayed quantity and cost.
        /// </summary>
        private void RowValuesUpdate()
        {
            if (grid.ActiveRow != null)
            {
                #region Vare
                // The stored item number, which may differ from the displayed text.
                string csvname = grid.ActiveRow.Cells["item_number"].Value.ToString();
                try
                {
                    // Rows without an item number skip the lookup and are committed as they are.
                    if (!string.IsNullOrEmpty(csvname))
                    {
                        DataTable ds = new DataTable();
                        using (Landaro.DAL.db_conn cn = new DAL.db_conn())
                        {
                            ds = Landaro.DAL.db_products_func.get_product_by_no(csvname, _product_active_if_not_active, cn.da, cn.cn);
                            if (ds.Rows.Count != 0)
                            {
                                // Writes the stored item number back only when it differs, so the
                                // row is not dirtied by an equal value.
                                if (ds.Rows[0]["VareNr"].ToString() != csvname) csvname = ds.Rows[0]["VareNr"].ToString();
                                // Written back only when it differs, so an equal value does not
                                // dirty the row.
                                if (grid.ActiveRow.Cells["item_number"].Value.ToString() != csvname) grid.ActiveRow.Cells["item_number"].Value = csvname;

                                decimal csaldo_ekspvaluta_decimalvaerdi = 0.00m;
                                int locActiveRow = -1;
                                int.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out locActiveRow);
                                int locActiveRow_to = -1;
                                int.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out locActiveRow_to);
                                int locBase = -1;
                                int.TryParse(ds.Rows[0]["Lokation"].ToString(), out locBase);
                                if (!(locBase > 0)) locBase = Landaro.Parameters.inventory_settings.default_location;
                                if (!(locActiveRow > 0)) locActiveRow = locBase;
                                if (!(locActiveRow_to > 0)) locActiveRow_to = locBase;
                                // Unlike the cell validation, both location cells are always
                                // written here, even with the same value.
                                grid.ActiveRow.Cells["location_id"].Value = locActiveRow;
                                grid.ActiveRow.Cells["location_to_id"].Value = locActiveRow_to;

                                csaldo_ekspvaluta_decimalvaerdi = 0.00m;
                                // The cost and quantity are parsed from the displayed text. Text
                                // that cannot be parsed counts as 0, which makes the amount 0.
                                decimal.TryParse(grid.ActiveRow.Cells["amount"].Text, out csaldo_ekspvaluta_decimalvaerdi);
                                decimal Qty = new decimal();
                                decimal.TryParse(grid.ActiveRow.Cells["quantity"].Text, out Qty);
                                grid.ActiveRow.Cells["amount_total"].Value = Qty * csaldo_ekspvaluta_decimalvaerdi;

                            }
                            else
                            {
                                // Only a message is shown. RowValuesUpdate has no way to cancel
                                // the update, so the commit still goes on.
                                Utilities.MessageBoxLandaro.Show("Fejl!", "Varenummer findes ikke!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The log entry carries the item number that was being looked up.
                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_BeforeRowUpdate (#Vare)", ex, "gridvarenr: " + csvname);
                }
                #endregion
            }
        }
        #endregion
        #region AfterCellCancelUpdate
        /// <summary>
        /// After a cell edit is cancelled, this drops the add row, cancels the pending change in
        /// the data layer and puts the focus back on a valid row.
        /// </summary>
        private void gridInvenJourEntries_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int current_row = -1;
            // Drops the add row and every change not yet saved before the shared cancel runs.
            remove_tmp_row();
            // The "cancel" action of the shared routine, for the same binding source, dataset and
            // table that the save uses.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsInvenJourEntries, _dsInvenJourEntries, lines_tbl_name, 1, true, "Id");
            grid.PerformAction(UltraGridAction.RedoLastEditEscape);
            // The grid always keeps at least one line to type into.
            if (grid.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
            }
            if (grid.ActiveRow != null)
            {
                // The index is taken after the reject, so it refers to the rows that remain.
                current_row = grid.ActiveRow.Index;
            }
            // Clearing the active row and the selection before reactivating forces the grid to
            // fire its activation events again for that row.
            grid.ActiveRow = null;
            grid.Selected.Rows.Clear();
            try
            {
                // current_row may point past the end after rows were removed. The catch logs that
                // case instead of letting it escape.
                if (current_row != -1)
                {
                    grid.Rows[current_row].Activate();
                    grid.ActiveRow.Selected = true;
                }
                else if (grid.Rows.Count > 0)
                {
                    // With no active row, the last row gets focus.
                    grid.Rows[grid.Rows.Count - 1].Activate();
                    grid.ActiveRow.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridInvenJourEntries_AfterCellCancelUpdate (#AfterCellCancelUpdate)", ex, "");
            }
        }
        #endregion
        #region Totals
        /// <summary>
        /// Fills the header totals from the lines table. Stock in counts lines with quantity &gt;
        /// 0, stock out counts lines with quantity &lt; 0, and the totals count all lines. For
        /// example, lines of +5 and −2 give 5, −2 and 3. Lines with quantity 0 only count in the
        /// totals.
        /// </summary>
        void calc_total_of_journal()
        {
            try
            {
                decimal tbAmountAdd = 0.00m;
                decimal tbQuantityAdd = 0.00m;
                decimal tbAmountSub = 0.00m;
                decimal tbQuantitySub = 0.00m;
                decimal tbAmountTotal = 0.00m;
                decimal tbQuantityTotal = 0.00m;

                // The filters use DataTable expression syntax. Amounts are split by the sign of
                // the quantity, so a line with quantity −2 and cost 10 puts −20 into the stock-out
                // amount.
                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity>0").ToString(), out tbQuantityAdd);
                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity>0").ToString(), out tbAmountAdd);

                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity<0").ToString(), out tbQuantitySub);
                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTableWhere("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"], "quantity<0").ToString(), out tbAmountSub);

                // The totals have no filter, so they equal stock in plus stock out. For example,
                // amounts 50 and −20 give 30.
                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTable("quantity", _dsInvenJourEntries.Tables["InvenJourEntries"]).ToString(), out tbQuantityTotal);
                decimal.TryParse(Landaro.Functions.GlobalFunctionsFunc.SumCollunmInDataTable("amount_total", _dsInvenJourEntries.Tables["InvenJourEntries"]).ToString(), out tbAmountTotal);


                // The header boxes are only written once every sum has been parsed.
                this.tbQuantityAdd.Value = tbQuantityAdd;
                this.tbAmountAdd.Value = tbAmountAdd;
                this.tbQuantitySub.Value = tbQuantitySub;
                this.tbAmountSub.Value = tbAmountSub;
                this.tbQuantityTotal.Value = tbQuantityTotal;
                this.tbAmountTotal.Value = tbAmountTotal;



            }
            catch { }
        }
        #endregion
        #region AfterRowUpdate
        /// <summary>
        /// Saves the updated row through the shared insert/update routine and then refreshes the
        /// totals.
        /// </summary>
        private void gridInvenJourEntries_AfterRowUpdate(object sender, RowEventArgs e)
        {
            string csvname = "";
            // The active row is used and not e.Row. The bound current record is what gets saved.
            UltraGridRow ugr = grid.ActiveRow;
            if (ugr != null)
            {
                csvname = "";
                csvname = ugr.Cells["item_number"].Value.ToString();
                // The row behind the binding source's current position, located in the lines
                // table.
                System.Data.DataRow current = ((DataRowView)_bsInvenJourEntries.Current).Row;
                int j = _dsInvenJourEntries.Tables[lines_tbl_name].Rows.IndexOf(current);
                int last_row_selected = _bsInvenJourEntries.Position;
                bool Modifay = _dsInvenJourEntries.HasChanges(DataRowState.Modified);
                bool Addet = _dsInvenJourEntries.HasChanges(DataRowState.Added);

                // The "save" action of the shared routine inserts or updates the pending rows of
                // the lines table, keyed on "Id".
                _currentrecord = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsInvenJourEntries, _dsInvenJourEntries, lines_tbl_name, 1, true, "Id");
                // The totals then match the saved row.
                calc_total_of_journal();

            }
        }
        #endregion
        #region GridFakLin KeyDown
        /// <summary>
        /// Keyboard handling for the lines grid. Delete removes a whole selected line, Tab/Return
        /// validate and move on, Down/F3 on the last row add a line, Up on the last row escapes it,
        /// and F5 opens the lookup.
        /// </summary>
        private void gridInvenJourEntries_KeyDown(object sender, KeyEventArgs e)
        {
            string errormsg = "";
            // Delete only removes a line when no cell is being edited and exactly one row is fully
            // selected.
            if (e.KeyCode == Keys.Delete)
            {
                // While a cell is being edited, Delete edits the text and does not remove the
                // line.
                if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else if (grid.ActiveRow != null && grid.Selected.Rows.Count == 1)
                {
                    e.Handled = true;
                    // Handled is set first, so the grid does not act on Delete as well.
                    DeleteKey_Pressed();
                }
                else
                {
                    // Any other state gets a hint to select the whole line first.
                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
            {
                if (grid.ActiveRow != null)
                {
                    if (grid.ActiveCell != null)
                    {
                        // location_to_id is the last input column. Leaving it finishes the line:
                        // on the last visible row a new line is added, otherwise focus stays on
                        // the current row.
                        string col_up = "location_to_id";
                        bool upd_col = false;
                        if (grid.ActiveCell.Column.Key == col_up) upd_col = true;

                        // A date that fails keeps the focus, and its text is selected for
                        // retyping.
                        if (grid.ActiveCell.Column.Key == "dato")
                        {
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                            {
                                MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (grid.ActiveCell != null) grid.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            else
                            {
                                // Sending Tab moves to the next cell after a Return. A real Tab is
                                // left to the grid.
                                if (e.KeyCode != Keys.Tab)
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                            }
                        }
                        else if (upd_col)
                        {
                            // An unchanged row at the last column only needs the cell checked
                            // before focus moves.
                            if (!grid.ActiveRow.DataChanged)
                            {
                                // The last visible row is the one where VisibleIndex equals
                                // VisibleRowCount − 1. For example, with 5 visible rows that is
                                // index 4.
                                if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                                    {
                                        MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        // The row has no changes, so the remove_tmp_row inside
                                        // InsertNewRowIntoGrid loses nothing.
                                        InsertNewRowIntoGrid();
                                    }
                                }
                                else
                                {
                                    if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                                    {
                                        MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        int current_row = -1;
                                        if (grid.ActiveRow != null)
                                        {
                                            current_row = grid.ActiveRow.Index;
                                        }
                                        try
                                        {
                                            // The move ends the current edit, and reactivating
                                            // current_row right after puts focus back on the same
                                            // row.
                                            grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRowByFilter);
                                            if (current_row != -1)
                                            {
                                                grid.Rows[current_row].Activate();
                                                grid.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                grid.Rows[grid.Rows.Count - 1].Activate();
                                                grid.ActiveRow.Selected = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                        }
                                    }
                                }
                            }
                            else if (grid.ActiveRow.DataChanged)
                            {
                                // A changed row is validated, committed and then either extended
                                // with a new line or kept in focus.
                                if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                                {
                                    MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;
                                }
                                else
                                {
                                    int current_row = -1;
                                    if (grid.ActiveRow != null) current_row = grid.ActiveRow.Index;
                                    // Commits the changed row before deciding whether to append a
                                    // line. Otherwise InsertNewRowIntoGrid would reject the edit
                                    // through remove_tmp_row.
                                    grid.UpdateData();
                                    if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        InsertNewRowIntoGrid();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (current_row != -1)
                                            {
                                                grid.Rows[current_row].Activate();
                                                grid.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                grid.Rows[grid.Rows.Count - 1].Activate();
                                                grid.ActiveRow.Selected = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                        }
                                    }
                                }
                            }




                        }
                        else if (grid.ActiveCell.Column.Key == "line_type")
                        {
                            // An item number cell has no value list after a line type is chosen,
                            // so it takes free text for the lookup.
                            grid.ActiveRow.Cells["item_number"].ValueList = null;
                            if (e.KeyCode != Keys.Tab)
                                System.Windows.Forms.SendKeys.Send("{TAB}");
                        }
                        else if (grid.ActiveCell.Column.Key == "item_number")
                        {
                            // An unknown or empty item number keeps the focus, and the text is
                            // selected for retyping.
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                            {
                                MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                if (grid.ActiveCell != null) grid.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            else
                            {
                                if (e.KeyCode != Keys.Tab)
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                            }


                        }
                        else if (grid.ActiveCell.Column.Key == "amount")
                        {
                            bool validate = true;
                            // Text that is not numeric is refused with a message, and the key is
                            // handled so focus stays.
                            if (ToolLib.ToolCase.IsNumeric(grid.ActiveCell.Text))
                            {
                                // A negative cost is refused. A cost of 0 needs the user's
                                // confirmation, and a text that is not numeric is refused.
                                if (Convert.ToDecimal(grid.ActiveCell.Text) < 0.00M)
                                {
                                    validate = false;
                                    MessageBox.Show(grid.ActiveCell.Column.Key + " skal være et positivt tal");
                                }
                                else if (Convert.ToDecimal(grid.ActiveCell.Text) == 0.00M)
                                {
                                    // Yes keeps the zero cost and moves on. No keeps the focus on
                                    // the cell.
                                    if (MessageBox.Show(grid.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                        validate = true;
                                    else
                                    {
                                        validate = false;
                                        e.Handled = true;
                                    }
                                }
                                else if (Convert.ToDecimal(grid.ActiveCell.Text) > 0.00M)
                                {
                                    validate = true;
                                    // The amount is only recomputed when the cost was edited. For
                                    // example, 2 × 7.25 = 14.50.
                                    if (grid.ActiveCell.DataChanged)
                                    {
                                        decimal Qty = new decimal(0.00);
                                        decimal.TryParse(grid.ActiveRow.Cells["quantity"].Text, out Qty);
                                        decimal Amt = new decimal(0.00);
                                        decimal.TryParse(grid.ActiveRow.Cells["amount"].Text, out Amt);
                                        grid.ActiveRow.Cells["amount_total"].Value = Qty * Amt;
                                    }
                                }
                            }
                            else
                            {
                                validate = false;
                                e.Handled = true;
                                MessageBox.Show(grid.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                            }
                            // The Tab and the totals refresh only follow an accepted cost. A
                            // negative cost shows its message and sends no Tab.
                            if (validate)
                                if (e.KeyCode != Keys.Tab)
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                            if (validate)
                                calc_total_of_journal();

                        }
                        else if (grid.ActiveCell.Column.Key == "quantity")
                        {
                            bool validate = true;
                            // The line is only recomputed when the quantity was edited in this
                            // cell.
                            if (grid.ActiveCell.DataChanged)
                            {
                                decimal Qty = new decimal(0.00);
                                decimal.TryParse(grid.ActiveRow.Cells["quantity"].Text, out Qty);
                                decimal Amt = new decimal(0.00);
                                decimal.TryParse(grid.ActiveRow.Cells["amount"].Text, out Amt);
                                // Writes the parsed quantity and cost back, so the cells hold the
                                // same decimals that the amount is computed from.
                                grid.ActiveRow.Cells["amount"].Value = Amt;
                                grid.ActiveRow.Cells["quantity"].Value = Qty;
                                grid.ActiveRow.Cells["amount_total"].Value = Qty * Amt;
                            }
                            // The quantity always moves on. There is no refusal path for it.
                            if (e.KeyCode != Keys.Tab)
                                System.Windows.Forms.SendKeys.Send("{TAB}");
                            if (validate)
                                calc_total_of_journal();
                        }


                        else
                        {
                            // Every other column just moves to the next cell on Return.
                            if (e.KeyCode != Keys.Tab)
                                System.Windows.Forms.SendKeys.Send("{TAB}");
                        }
                    }
                    else
                    {
                        // A row is active but no cell is, so editing starts again at the date
                        // cell.
                        if (grid.ActiveRow != null)
                        {
                            grid.ActiveRow.Cells["dato"].Activate();
                            grid.PerformAction(UltraGridAction.EnterEditMode);
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                try
                {
                    // Down adds a line only from a whole selected last row, with no active cell. A
                    // missing active row throws and is logged.
                    if (grid.ActiveCell == null && grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                    {
                        InsertNewRowIntoGrid();
                        e.Handled = true;
                    }
                }
                catch (Exception ex)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_KeyDown (#Down)", ex, "");
                }

            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up inside a cell is only turned into Escape when no dropdown is open on it.
                if (grid.ActiveCell != null)
                {
                    if (!grid.ActiveCell.DroppedDown)
                    {
                        // Up on the last visible row sends Escape, which cancels a new row that
                        // was never filled in. An open dropdown keeps Up for its list.
                        if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                            System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                    }
                }
                else
                {
                    if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                        System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Handled stops the grid from acting on F5 itself.
                if (grid.ActiveRow != null && grid.ActiveCell != null)
                {
                    e.Handled = true;
                    ShowActiveCellValueList();
                }
                else
                {
                    // F5 with no active cell shows this warning and opens no lookup.
                    Landaro.Utilities.MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura," + "\n" + "kan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                // Shift+Tab is left to the grid.
                return;
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 runs the same steps as leaving location_to_id, but from any column.
                if (grid.ActiveRow != null)
                {
                    if (!grid.ActiveRow.DataChanged)
                    {
                        if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                            {
                                MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                InsertNewRowIntoGrid();
                            }
                        }
                        else
                        {
                            if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                            {
                                MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // The row is reactivated after a passed check so the selection
                                // shows it again.
                                int current_row = -1;
                                if (grid.ActiveRow != null)
                                {
                                    current_row = grid.ActiveRow.Index;
                                }
                                try
                                {
                                    if (current_row != -1)
                                    {
                                        grid.Rows[current_row].Activate();
                                        grid.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[grid.Rows.Count - 1].Activate();
                                        grid.ActiveRow.Selected = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_KeyDown (#F3)", ex, "");
                                }
                            }
                        }





                    }
                    else if (grid.ActiveRow.DataChanged)
                    {
                        if (!ValidateDataCellInGrid(grid.ActiveCell, ref errormsg))
                        {
                            MessageBox.Show(errormsg + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            e.Handled = true;
                        }
                        else
                        {
                            int current_row = -1;
                            if (grid.ActiveRow != null) current_row = grid.ActiveRow.Index;
                            // The row is committed before the last-row check, so
                            // InsertNewRowIntoGrid does not reject its edit.
                            grid.UpdateData();
                            if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                InsertNewRowIntoGrid();
                            }
                            else
                            {
                                try
                                {
                                    if (current_row != -1)
                                    {
                                        grid.Rows[current_row].Activate();
                                        grid.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        grid.Rows[grid.Rows.Count - 1].Activate();
                                        grid.ActiveRow.Selected = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridFakLin_KeyDown (#F3)", ex, "");
                                }
                            }
                        }
                    }

                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape discards every change not yet saved in the lines table.
                remove_tmp_row();
            }
        }
        #endregion
        #region AfterRowInsert
        private void gridInvenJourEntries_AfterRowInsert(object sender, RowEventArgs e)
        {
            // The totals follow a row added through the grid.
            calc_total_of_journal();
        }
        #endregion
        #region gridFakLin ClickCellButton
        private void gridInvenJourEntries_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                // The clicked row is activated first, because DeleteKey_Pressed acts on the active
                // row and on the binding source's current record.
                grid.Rows[e.Cell.Row.Index].Activate();
                grid.ActiveRow.Selected = true;
                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed();
            }
        }
        #endregion
        #region ToolbarsManager
        /// <summary>
        /// Toolbar commands: post, print, delete (which does nothing) and close.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys are compared in lower case, so the key's case in the toolbar setup does
            // not matter.
            switch (e.Tool.Key.ToLower())
            {
                case "bookjournal":
                    {
                        // Unsaved edits are dropped before posting, so only saved lines are
                        // posted.
                        this.remove_tmp_row();
                        bool Vali = true;
                        string strBookMessages = "";
                        string strBookMessagesisSalesBooked = "";
                        #region SysKladdeIsAllowedPost

                        // One connection serves the whole posting: the check, the booking, the
                        // stock update and the deletes.
                        using (Landaro.DAL.db_conn cn = new DAL.db_conn())
                        {
                            // Posting is refused up front if the system journal check fails.
                            if (!Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowedSales(true, cn.da))
                            { Vali = false; strBookMessages += "Fejl i systemkladde, kontakt forhandler!"; }
                            // Title, message and icon start with default values that the steps
                            // below change. UpdateInvendone turns false on any failure and keeps
                            // the form open.
                            string Msgbb_0 = "Lagerkladde";
                            string Msgbb_1 = "Kladden er bogført";
                            System.Windows.Forms.MessageBoxIcon MsgbIco = MessageBoxIcon.None;
                            bool UpdateInvendone = true;
                            #endregion
                            // An empty journal is not posted. The user gets an information message
                            // instead.
                            if (Vali && grid.Rows.Count > 0)
                            {
                                try
                                {

                                    // The journal is printed before posting, and posting only goes
                                    // ahead when print_journal returns true.
                                    if (print_journal())
                                    {
                                        // A new booking object is used for each posting. The
                                        // message strings are cleared before booking fills them.
                                        Landaro.BusinessLogic.BookingFuncs SB = new Landaro.BusinessLogic.BookingFuncs();
                                        strBookMessages = "";
                                        strBookMessagesisSalesBooked = "";
                                        // Tracking starts before booking. Later steps end it with
                                        // a commit, or with a rollback when booking fails, reports
                                        // messages or throws.
                                        Landaro.BusinessLogic.BookingFuncs.StartTracking();
                                        // Booking that returns true with messages set is still
                                        // rolled back and treated as an error.
                                        if (SB.inven_entries_book(current_id, ref strBookMessages, ref strBookMessagesisSalesBooked, cn.da))
                                        {
                                            if (strBookMessages == "")
                                            {
                                                #region Update inven_sum
                                                try
                                                {
                                                    // The wait form shows progress while stock sums are
                                                    // updated.
                                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                                    _runWaitForm.settext1("Opdatere Lagerbeholdning", 200);

                                                    // The booking is committed before stock sums are
                                                    // updated, so the update reads the posted
                                                    // transactions.
                                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                                    if (_dsInvenJourEntries.Tables["InvenJourEntries"].Rows.Count > 0)
                                                    {
                                                        int i_counter = 0;
                                                        foreach (DataRow dr in _dsInvenJourEntries.Tables["InvenJourEntries"].Rows)
                                                        {
                                                            // Shows the position of the current line out of all
                                                            // lines.
                                                            Utilities.wait_form.set_counter(i_counter + 1, _dsInvenJourEntries.Tables["InvenJourEntries"].Rows.Count, ref _runWaitForm, "Opdatere (", ")");
                                                            i_counter++;
                                                            string VareNr = dr["item_number"].ToString();
                                                            // Recomputes stock sums per line. An item that
                                                            // appears on several lines is recomputed once for
                                                            // each of them.
                                                            Functions.module_functions.update_invensum_from_inven_transactions_one_product(VareNr, cn.da, false);
                                                            int opt_lin = 0;
                                                            int.TryParse(dr["line_type"].ToString(), out opt_lin);
                                                            Landaro.Utilities.Inven_jour_entries_line_action inven_linie_type = Landaro.Utilities.Inven_jour_entries_line_action.Lager_til_lager;
                                                            // The stored integer is cast straight to the enum,
                                                            // so line types are compared by their enum value.
                                                            inven_linie_type = (Landaro.Utilities.Inven_jour_entries_line_action)opt_lin;
                                                            // Counting lines also store the counted date and
                                                            // quantity on the product.
                                                            if (inven_linie_type == Utilities.Inven_jour_entries_line_action.Lager_optælling)
                                                            {
                                                                DateTime dato_Today = new DateTime(2000, 01, 01);
                                                                // The counted date is the line's own date, not the
                                                                // date of posting.
                                                                DateTime.TryParse(dr["dato"].ToString(), out dato_Today);
                                                                decimal Qty = new decimal();
                                                                decimal.TryParse(dr["quantity"].ToString(), out Qty);
                                                                DataTable dt_prod = Landaro.DAL.db_products_func.get_product_by_product_no(VareNr, true, cn.da);
                                                                // The product is only updated when exactly one
                                                                // product matches.
                                                                if (dt_prod.Rows.Count == 1)
                                                                {
                                                                    dt_prod.Rows[0]["OptaltDato"] = dato_Today;
                                                                    dt_prod.Rows[0]["OptaltAntal"] = Qty;
                                                                    dt_prod.AcceptChanges();
                                                                    int retvalupd = ToolLib.DbFunctionsAll.DoUpdate(dt_prod, 0, 1, true, "id");
                                                                }
                                                            }
                                                        }
                                                    }
                                                    bool SB_retvalue = Landaro.BusinessLogic.BookingFuncs.SysKladdeBookAllowedSales(true, cn.da);
                                                    // A sales posting note changes the title and is
                                                    // added under the success message.
                                                    if (strBookMessagesisSalesBooked != "")
                                                    {
                                                        Msgbb_0 = "Lagerkladde (tjek opsætning!)";
                                                        Msgbb_1 = "Lagerkladde er bogført!" + "\n\n" + strBookMessagesisSalesBooked;
                                                    }
                                                    else
                                                    {
                                                        Msgbb_1 = "Lagerkladde er bogført!";
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs ultraToolbarsManager1_ToolClick (#Update inven_sum)", ex, "");
                                                    // The booking is already committed at this point.
                                                    // Only the stock update failed, and the message says
                                                    // so.
                                                    Msgbb_1 = "Lagerkladde er bogført, men lagerbeholdning kunne ikke opdateres!";
                                                    MsgbIco = MessageBoxIcon.Hand;
                                                    _runWaitForm.settext1("Opdatere Lagerbeholdning [Fejl]", 200);
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();
                                                }
                                                finally
                                                {
                                                    // The finally block runs after the try and after the
                                                    // catch, so this closing step runs on both paths.
                                                    _runWaitForm.settext1("Opdatere Lagerbeholdning [ok]", 200);
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();
                                                }
                                                #endregion

                                            }
                                            else if (strBookMessages != "")
                                            {
                                                // Messages after a booking that returned true still
                                                // roll back, and the form stays open.
                                                UpdateInvendone = false;
                                                Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                Msgbb_1 = strBookMessages + "Bogføring afbrydes!";
                                                MsgbIco = MessageBoxIcon.Hand;
                                            }
                                            if (UpdateInvendone)
                                            {
                                                // With Keep set, the journal stays and only its
                                                // lines are deleted. The voucher counter is saved
                                                // first so numbering goes on from there.
                                                if (IJ_settings.Keep)
                                                {
                                                    // With on_load true, the voucher becomes
                                                    // annex_current + 1, and on_close steps it back when
                                                    // at most one row remains. For example, a counter of
                                                    // 8 with one row gives 9 and then 8.
                                                    set_last_row_values(true, true);
                                                    // The counter is saved before the lines are deleted,
                                                    // so the next entries continue from it.
                                                    Landaro.DAL.db_inven_journal_func.upd_annex_no_current(current_id, last_row_annex_no, cn.da, cn.cn);
                                                    if (!DAL.db_inven_jour_entries_func.delete_inventory_journal_lines(current_id, cn.da, cn.cn))
                                                    {
                                                        UpdateInvendone = false;
                                                        Msgbb_1 += "Der opstod en fejl under sletning af bogførte poster" + "\n" + " Slet poster manuelt!";
                                                        MsgbIco = MessageBoxIcon.Hand;
                                                    }
                                                }
                                                else
                                                {
                                                    DAL.DBKassekladderFunc IesS = new DAL.DBKassekladderFunc();
                                                    // Without Keep, the journal is deleted only after
                                                    // its lines were deleted. A failure keeps both, and
                                                    // the user is asked to delete them by hand.
                                                    if (Landaro.DAL.db_inven_jour_entries_func.delete_inventory_journal_lines(current_id, cn.da, cn.cn)) Landaro.DAL.db_inven_journal_func.delete_inventory_journal(current_id, cn.da, cn.cn);
                                                    else
                                                    {
                                                        UpdateInvendone = false;
                                                        Msgbb_1 = "Der opstod en fejl under sletning af bogførte poster og kladde" + "\n" + " Slet poster og kladde manuelt!";
                                                        MsgbIco = MessageBoxIcon.Hand;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A booking that returned false rolls back and shows
                                            // any messages it produced.
                                            Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                            Msgbb_1 = strBookMessages + "Bogføring afbrydes!";
                                            MsgbIco = MessageBoxIcon.Hand;
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any exception during printing or booking rolls the tracking
                                    // back and shows a generic stop message.
                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                    Msgbb_1 = "Bogføring afbrydes!";
                                    MsgbIco = MessageBoxIcon.Hand;
                                }
                            }
                            else
                            {
                                // Without a booking, the message shows either the system journal
                                // error or that the journal has no lines.
                                if (strBookMessages != "")
                                {
                                    Msgbb_1 = strBookMessages + "Bogføring afbrydes!";
                                    MsgbIco = MessageBoxIcon.Hand;
                                }
                                else
                                {
                                    Msgbb_1 = "Ingen linjer i kladde. Bogføring afbrydes!";
                                    MsgbIco = MessageBoxIcon.Information;
                                }
                            }
                            // The result appears in a desktop alert captioned with the journal id,
                            // 300 by 200 pixels.
                            Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, Msgbb_0, Msgbb_1, "Lagerkladde " + current_id, "Nr." + current_id, new Size(300, 200));
                            // The form only closes when the clean-up succeeded. After a failure it
                            // stays open so the user can act on the message.
                            if (UpdateInvendone)
                                this.Close();
                        }
                    }
                    break;
                case "print_journal":
                    {
                        // Printing from the toolbar does not post anything.
                        print_journal();
                    }
                    break;
                case "deletejournal":
                    {
                    }
                    break;
                case "exitform":
                    {
                        // FormClosing still runs the lock release and the counter write.
                        this.Close();
                        break;
                    }
            }
        }
        #endregion
        #region Cb_jour_name_selected_after_changed
        /// <summary>
        /// Copies the chosen location into whichever location column is active, and only when it
        /// changed.
        /// </summary>
        private void cb_inven_locations_AfterCloseUp(object sender, EventArgs e)
        {
            // The combo is the value list for both location columns, so the active column decides
            // which cell gets the chosen value.
            string call_col = grid.ActiveCell.Column.Key.ToString();
            if (call_col == "location_id")
            {
                int locActive = 0;
                int.TryParse(this.cb_inven_locations.Value.ToString(), out locActive);
                int locActiveRow = -1;
                int.TryParse(grid.ActiveRow.Cells["location_id"].Value.ToString(), out locActiveRow);
                // Written only when the chosen id differs, so reopening the list without a change
                // does not dirty the row.
                if (locActive != locActiveRow) grid.ActiveRow.Cells["location_id"].Value = locActive;
            }
            else if (call_col == "location_to_id")
            {
                int locActive = 0;
                int.TryParse(this.cb_inven_locations.Value.ToString(), out locActive);
                int locActiveRow = -1;
                int.TryParse(grid.ActiveRow.Cells["location_to_id"].Value.ToString(), out locActiveRow);
                // Same steps for the target location.
                if (locActive != locActiveRow) grid.ActiveRow.Cells["location_to_id"].Value = locActive;
            }
        }
        #endregion
        #region cb_inven_locations_InitializeLayout
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int columnpos = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Disabled cells with the row-select click below make a click pick a row instead
                // of editing the combo's grid.
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            columnpos++;
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = columnpos;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            // Locations are listed by name in ascending order. Only the name column is visible.
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // With one visible column, the header is hidden.
            e.Layout.Bands[0].ColHeadersVisible = false;
        }
        #endregion

        #region cb_Inven_jour_entries_line_action

        private void cb_inven_jour_entries_line_action_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int columnpos = 0;
            cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Same setup as the location combo: every column hidden and disabled, and then
                // Description shown.
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }
            columnpos++;
            band.Columns["Description"].Header.Caption = "Linietype";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = columnpos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].Nullable = Nullable.EmptyString;
            band.Columns["Description"].NullText = " ";
            // Line types are listed by their description in ascending order.
            band.Columns["Description"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Copies the chosen line type into the active row, and only when it changed. Errors, such
        /// as having no active cell, are ignored.
        /// </summary>
        private void cb_inven_jour_entries_line_action_AfterCloseUp(object sender, EventArgs e)
        {
            try
            {
                // With no active cell this throws, and the empty catch below ignores it.
                string call_col = grid.ActiveCell.Column.Key.ToString();
                if (call_col == "line_type")
                {
                    int line_type = 0;
                    // A combo value that cannot be parsed gives 0.
                    int.TryParse(this.cb_inven_jour_entries_line_action.Value.ToString(), out line_type);
                    int line_typeActiveRow = -1;
                    int.TryParse(grid.ActiveRow.Cells["line_type"].Value.ToString(), out line_typeActiveRow);
                    // Written only when the type changed, so the row is not dirtied by an equal
                    // value.
                    if (line_type != line_typeActiveRow) grid.ActiveRow.Cells["line_type"].Value = line_type;
                }
            }
            catch
            {

            }
        }

        #endregion
        #region gridInvenJourEntries_BeforeRowActivate
        /// <summary>
        /// Entering the add row refreshes the last-row date and voucher so the new row can carry
        /// them on.
        /// </summary>
        private void gridInvenJourEntries_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Only the add row triggers the refresh, and ordinary rows are left alone.
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                // This also rejects any unsaved change through remove_tmp_row, because
                // set_last_row_values calls it first.
                set_last_row_values(false, false);
            }
        }
        #endregion
        #region gridInvenJourEntries_AfterCellActivate
        /// <summary>
        /// With Auto_F5 set, entering an empty item number cell opens the product search straight
        /// away.
        /// </summary>
        private void gridInvenJourEntries_AfterCellActivate(object sender, EventArgs e)
        {
            // Runs for every cell activation. Only the item_number column goes further.
            string call_col = grid.ActiveCell.Column.Key;
            if (call_col != "item_number") return;
            // Only an empty item number opens the search, so moving through a filled line does not
            // reopen it.
            if (IJ_settings.Auto_F5 && string.IsNullOrEmpty(grid.ActiveRow.Cells["item_number"].Value.ToString()))
                ShowActiveCellValueList();

        }
        #endregion

        #region gbKassekladder
        private void gbIvenJornalEntries_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// A row with an empty id has never been saved. If it is the last visible row, it is thrown
        /// away when the user leaves it.
        /// </summary>
        private void gridInvenJourEntries_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // remove_tmp_row rejects every unsaved change in the table, not only this row's.
            if (grid.ActiveRow != null)
                if (grid.ActiveRow.Cells["id"].Value.ToString() == "")
                    if (grid.DisplayLayout.ActiveRow.VisibleIndex == grid.DisplayLayout.Rows.VisibleRowCount - 1)
                        remove_tmp_row();
        }


        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// The ribbon whose tools ultraToolbarsManager1_ToolClick handles. It is created in the
        /// components container, so Dispose releases it.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel InvenJourEntries_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _KladdeOpretVaelg_Toolbars_Dock_Area_Top;
        /// <summary>
        /// The first tab holds the grid and the totals. The second tab is hidden and only holds the
        /// two combos used as value lists.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcInvenJourEntries;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// The designer sets AllowDrop on the grid, which the drag handlers need. The constructor
        /// copies it into the grid field.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridInvenJourEntries;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Sits on the hidden tab, because it is only used as the value list of the two location
        /// columns.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        /// <summary>
        /// Sits on the hidden tab, because it is only used as the value list of the line_type
        /// column.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_jour_entries_line_action;
        private Infragistics.Win.Misc.UltraGroupBox gbIvenJornalEntries;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The six total boxes are read-only and have no tab stop. Only calc_total_of_journal
        /// writes them, and print_journal reads them.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAmountTotal;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQuantityTotal;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAmountSub;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQuantitySub;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAmountAdd;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbQuantityAdd;
        /// <summary>
        /// Shows the result of posting. It is created in the components container.
        /// </summary>
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        /// <summary>
        /// Holds the components that need disposing, such as the toolbar manager and the desktop
        /// alert.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container. The base call disposes the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that builds the controls, sets their layout and wires every event handler
        /// of this form, including the grid, combo, toolbar and form events. Handlers not wired
        /// here never run, so a new handler needs a line here as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridInvenJourEntries = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbIvenJornalEntries = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbAmountAdd = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbQuantityAdd = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbAmountTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbQuantityTotal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbAmountSub = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbQuantitySub = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.cb_inven_jour_entries_line_action = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.InvenJourEntries_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcInvenJourEntries = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridInvenJourEntries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIvenJornalEntries)).BeginInit();
            this.gbIvenJornalEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantitySub)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.InvenJourEntries_Fill_Panel.ClientArea.SuspendLayout();
            this.InvenJourEntries_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).BeginInit();
            this.tcInvenJourEntries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridInvenJourEntries);
            this.ultraTabPageControl1.Controls.Add(this.gbIvenJornalEntries);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(909, 421);
            // 
            // gridInvenJourEntries
            // 
            this.gridInvenJourEntries.AllowDrop = true;
            this.gridInvenJourEntries.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridInvenJourEntries.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvenJourEntries.DisplayLayout.DefaultSelectedBackColor = System.Drawing.Color.Empty;
            this.gridInvenJourEntries.DisplayLayout.DefaultSelectedForeColor = System.Drawing.Color.Empty;
            this.gridInvenJourEntries.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridInvenJourEntries.DisplayLayout.GroupByBox.Hidden = true;
            this.gridInvenJourEntries.DisplayLayout.MaxColScrollRegions = 1;
            this.gridInvenJourEntries.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridInvenJourEntries.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.gridInvenJourEntries.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.None;
            this.gridInvenJourEntries.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.gridInvenJourEntries.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridInvenJourEntries.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvenJourEntries.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridInvenJourEntries.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridInvenJourEntries.DisplayLayout.Override.CellPadding = 0;
            this.gridInvenJourEntries.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridInvenJourEntries.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridInvenJourEntries.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridInvenJourEntries.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridInvenJourEntries.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.gridInvenJourEntries.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridInvenJourEntries.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridInvenJourEntries.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridInvenJourEntries.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridInvenJourEntries.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridInvenJourEntries.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridInvenJourEntries.DisplayLayout.UseFixedHeaders = true;
            this.gridInvenJourEntries.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridInvenJourEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInvenJourEntries.Location = new System.Drawing.Point(0, 93);
            this.gridInvenJourEntries.Name = "gridInvenJourEntries";
            this.gridInvenJourEntries.Size = new System.Drawing.Size(909, 328);
            this.gridInvenJourEntries.TabIndex = 7;
            this.gridInvenJourEntries.Text = "InvenJourNameGrid";
            this.gridInvenJourEntries.AfterCellActivate += new System.EventHandler(this.gridInvenJourEntries_AfterCellActivate);
            this.gridInvenJourEntries.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridInvenJourEntries_InitializeLayout);
            this.gridInvenJourEntries.AfterRowInsert += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridInvenJourEntries_AfterRowInsert);
            this.gridInvenJourEntries.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridInvenJourEntries_AfterRowUpdate);
            this.gridInvenJourEntries.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.gridInvenJourEntries_BeforeRowActivate);
            this.gridInvenJourEntries.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.gridInvenJourEntries_BeforeRowUpdate);
            this.gridInvenJourEntries.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridInvenJourEntries_AfterCellCancelUpdate);
            this.gridInvenJourEntries.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridInvenJourEntries_ClickCellButton);
            this.gridInvenJourEntries.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.gridInvenJourEntries_BeforeCellDeactivate);
            this.gridInvenJourEntries.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridInvenJourEntries_BeforeRowDeactivate);
            this.gridInvenJourEntries.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridInvenJourEntries_SelectionDrag);
            this.gridInvenJourEntries.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridInvenJourEntries_DoubleClickRow);
            this.gridInvenJourEntries.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridInvenJourEntries_DragDrop);
            this.gridInvenJourEntries.DragOver += new System.Windows.Forms.DragEventHandler(this.gridInvenJourEntries_DragOver);
            this.gridInvenJourEntries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridInvenJourEntries_KeyDown);
            this.gridInvenJourEntries.Leave += new System.EventHandler(this.gridInvenJourEntries_Leave);
            this.gridInvenJourEntries.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridInvenJourEntries_MouseClick);
            this.gridInvenJourEntries.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridInvenJourEntries_MouseDown);
            // 
            // gbIvenJornalEntries
            // 
            this.gbIvenJornalEntries.Controls.Add(this.tbAmountAdd);
            this.gbIvenJornalEntries.Controls.Add(this.tbQuantityAdd);
            this.gbIvenJornalEntries.Controls.Add(this.tbAmountTotal);
            this.gbIvenJornalEntries.Controls.Add(this.tbQuantityTotal);
            this.gbIvenJornalEntries.Controls.Add(this.tbAmountSub);
            this.gbIvenJornalEntries.Controls.Add(this.tbQuantitySub);
            this.gbIvenJornalEntries.Controls.Add(this.label4);
            this.gbIvenJornalEntries.Controls.Add(this.label5);
            this.gbIvenJornalEntries.Controls.Add(this.label2);
            this.gbIvenJornalEntries.Controls.Add(this.label3);
            this.gbIvenJornalEntries.Controls.Add(this.label1);
            this.gbIvenJornalEntries.Controls.Add(this.label9);
            this.gbIvenJornalEntries.Dock = System.Windows.Forms.DockStyle.Top;
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gbIvenJornalEntries.HeaderAppearance = appearance1;
            this.gbIvenJornalEntries.Location = new System.Drawing.Point(0, 0);
            this.gbIvenJornalEntries.Name = "gbIvenJornalEntries";
            this.gbIvenJornalEntries.Size = new System.Drawing.Size(909, 93);
            this.gbIvenJornalEntries.TabIndex = 567;
            this.gbIvenJornalEntries.Text = "Lagerkladde totaler";
            this.gbIvenJornalEntries.Click += new System.EventHandler(this.gbIvenJornalEntries_Click);
            // 
            // tbAmountAdd
            // 
            this.tbAmountAdd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbAmountAdd.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAmountAdd.Location = new System.Drawing.Point(92, 59);
            this.tbAmountAdd.MaskInput = "{double:-8.2}";
            this.tbAmountAdd.Name = "tbAmountAdd";
            this.tbAmountAdd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbAmountAdd.PromptChar = ' ';
            this.tbAmountAdd.ReadOnly = true;
            this.tbAmountAdd.Size = new System.Drawing.Size(112, 23);
            this.tbAmountAdd.TabIndex = 598;
            this.tbAmountAdd.TabStop = false;
            this.tbAmountAdd.UseAppStyling = false;
            // 
            // tbQuantityAdd
            // 
            this.tbQuantityAdd.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbQuantityAdd.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbQuantityAdd.Location = new System.Drawing.Point(92, 30);
            this.tbQuantityAdd.MaskInput = "{double:-8.2}";
            this.tbQuantityAdd.Name = "tbQuantityAdd";
            this.tbQuantityAdd.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbQuantityAdd.PromptChar = ' ';
            this.tbQuantityAdd.ReadOnly = true;
            this.tbQuantityAdd.Size = new System.Drawing.Size(112, 23);
            this.tbQuantityAdd.TabIndex = 597;
            this.tbQuantityAdd.TabStop = false;
            this.tbQuantityAdd.UseAppStyling = false;
            // 
            // tbAmountTotal
            // 
            this.tbAmountTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbAmountTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAmountTotal.Location = new System.Drawing.Point(487, 59);
            this.tbAmountTotal.MaskInput = "{double:-8.2}";
            this.tbAmountTotal.Name = "tbAmountTotal";
            this.tbAmountTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbAmountTotal.PromptChar = ' ';
            this.tbAmountTotal.ReadOnly = true;
            this.tbAmountTotal.Size = new System.Drawing.Size(112, 23);
            this.tbAmountTotal.TabIndex = 596;
            this.tbAmountTotal.TabStop = false;
            this.tbAmountTotal.UseAppStyling = false;
            // 
            // tbQuantityTotal
            // 
            this.tbQuantityTotal.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbQuantityTotal.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbQuantityTotal.Location = new System.Drawing.Point(487, 30);
            this.tbQuantityTotal.MaskInput = "{double:-8.2}";
            this.tbQuantityTotal.Name = "tbQuantityTotal";
            this.tbQuantityTotal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbQuantityTotal.PromptChar = ' ';
            this.tbQuantityTotal.ReadOnly = true;
            this.tbQuantityTotal.Size = new System.Drawing.Size(112, 23);
            this.tbQuantityTotal.TabIndex = 595;
            this.tbQuantityTotal.TabStop = false;
            this.tbQuantityTotal.UseAppStyling = false;
            // 
            // tbAmountSub
            // 
            this.tbAmountSub.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbAmountSub.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbAmountSub.Location = new System.Drawing.Point(297, 59);
            this.tbAmountSub.MaskInput = "{double:-8.2}";
            this.tbAmountSub.Name = "tbAmountSub";
            this.tbAmountSub.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbAmountSub.PromptChar = ' ';
            this.tbAmountSub.ReadOnly = true;
            this.tbAmountSub.Size = new System.Drawing.Size(112, 23);
            this.tbAmountSub.TabIndex = 594;
            this.tbAmountSub.TabStop = false;
            this.tbAmountSub.UseAppStyling = false;
            // 
            // tbQuantitySub
            // 
            this.tbQuantitySub.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tbQuantitySub.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Office2013;
            this.tbQuantitySub.Location = new System.Drawing.Point(297, 30);
            this.tbQuantitySub.MaskInput = "{double:-8.2}";
            this.tbQuantitySub.Name = "tbQuantitySub";
            this.tbQuantitySub.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tbQuantitySub.PromptChar = ' ';
            this.tbQuantitySub.ReadOnly = true;
            this.tbQuantitySub.Size = new System.Drawing.Size(112, 23);
            this.tbQuantitySub.TabIndex = 593;
            this.tbQuantitySub.TabStop = false;
            this.tbQuantitySub.UseAppStyling = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(431, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 592;
            this.label4.Text = "I alt beløb";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(431, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 591;
            this.label5.Text = "I alt antal";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(221, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 590;
            this.label2.Text = "Afgang beløb";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(221, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 589;
            this.label3.Text = "Afgang antal";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(15, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 588;
            this.label1.Text = "Tilgang beløb";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(15, 35);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 13);
            this.label9.TabIndex = 587;
            this.label9.Text = "Tilgang antal";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.cb_inven_jour_entries_line_action);
            this.ultraTabPageControl2.Controls.Add(this.cb_inven_locations);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(909, 421);
            // 
            // cb_inven_jour_entries_line_action
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Center";
            this.cb_inven_jour_entries_line_action.Appearance = appearance2;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Appearance = appearance3;
            this.cb_inven_jour_entries_line_action.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_jour_entries_line_action.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_jour_entries_line_action.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellAppearance = appearance10;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowAppearance = appearance13;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_jour_entries_line_action.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_jour_entries_line_action.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_jour_entries_line_action.LimitToList = true;
            this.cb_inven_jour_entries_line_action.Location = new System.Drawing.Point(27, 50);
            this.cb_inven_jour_entries_line_action.Name = "cb_inven_jour_entries_line_action";
            this.cb_inven_jour_entries_line_action.Size = new System.Drawing.Size(110, 22);
            this.cb_inven_jour_entries_line_action.TabIndex = 1030;
            this.cb_inven_jour_entries_line_action.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_jour_entries_line_action_InitializeLayout);
            this.cb_inven_jour_entries_line_action.AfterCloseUp += new System.EventHandler(this.cb_inven_jour_entries_line_action_AfterCloseUp);
            // 
            // cb_inven_locations
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.BackColorDisabled = System.Drawing.Color.White;
            appearance15.ForeColor = System.Drawing.Color.Black;
            appearance15.ForeColorDisabled = System.Drawing.Color.Black;
            appearance15.TextHAlignAsString = "Center";
            this.cb_inven_locations.Appearance = appearance15;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_inven_locations.DisplayLayout.Appearance = appearance16;
            this.cb_inven_locations.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_inven_locations.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance17.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance17.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.GroupByBox.Appearance = appearance17;
            appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BandLabelAppearance = appearance18;
            this.cb_inven_locations.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance19.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance19.BackColor2 = System.Drawing.SystemColors.Control;
            appearance19.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_inven_locations.DisplayLayout.GroupByBox.PromptAppearance = appearance19;
            this.cb_inven_locations.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_inven_locations.DisplayLayout.MaxRowScrollRegions = 1;
            appearance20.BackColor = System.Drawing.SystemColors.Window;
            appearance20.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveCellAppearance = appearance20;
            appearance21.BackColor = System.Drawing.SystemColors.Highlight;
            appearance21.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_inven_locations.DisplayLayout.Override.ActiveRowAppearance = appearance21;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_inven_locations.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.CardAreaAppearance = appearance22;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            appearance23.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_inven_locations.DisplayLayout.Override.CellAppearance = appearance23;
            this.cb_inven_locations.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_inven_locations.DisplayLayout.Override.CellPadding = 0;
            appearance24.BackColor = System.Drawing.SystemColors.Control;
            appearance24.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance24.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance24.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance24.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_inven_locations.DisplayLayout.Override.GroupByRowAppearance = appearance24;
            appearance25.TextHAlignAsString = "Left";
            this.cb_inven_locations.DisplayLayout.Override.HeaderAppearance = appearance25;
            this.cb_inven_locations.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_inven_locations.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            this.cb_inven_locations.DisplayLayout.Override.RowAppearance = appearance26;
            this.cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_inven_locations.DisplayLayout.Override.TemplateAddRowAppearance = appearance27;
            this.cb_inven_locations.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_inven_locations.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_inven_locations.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_inven_locations.Location = new System.Drawing.Point(27, 22);
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.cb_inven_locations.Size = new System.Drawing.Size(110, 22);
            this.cb_inven_locations.TabIndex = 1029;
            this.cb_inven_locations.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_inven_locations_InitializeLayout);
            this.cb_inven_locations.AfterCloseUp += new System.EventHandler(this.cb_inven_locations_AfterCloseUp);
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
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Top
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Top";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(929, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Bottom
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 502);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Bottom";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(929, 8);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Left
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Left";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 447);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _KladdeOpretVaelg_Toolbars_Dock_Area_Right
            // 
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(921, 55);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Name = "_KladdeOpretVaelg_Toolbars_Dock_Area_Right";
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 447);
            this._KladdeOpretVaelg_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // InvenJourEntries_Fill_Panel
            // 
            this.InvenJourEntries_Fill_Panel.ClientArea.Controls.Add(this.tcInvenJourEntries);
            this.InvenJourEntries_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.InvenJourEntries_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InvenJourEntries_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.InvenJourEntries_Fill_Panel.Name = "InvenJourEntries_Fill_Panel";
            this.InvenJourEntries_Fill_Panel.Size = new System.Drawing.Size(913, 447);
            this.InvenJourEntries_Fill_Panel.TabIndex = 8;
            // 
            // tcInvenJourEntries
            // 
            this.tcInvenJourEntries.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl1);
            this.tcInvenJourEntries.Controls.Add(this.ultraTabPageControl2);
            this.tcInvenJourEntries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcInvenJourEntries.Location = new System.Drawing.Point(0, 0);
            this.tcInvenJourEntries.Name = "tcInvenJourEntries";
            this.tcInvenJourEntries.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcInvenJourEntries.Size = new System.Drawing.Size(913, 447);
            this.tcInvenJourEntries.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Vis ikke denne";
            ultraTab2.Visible = false;
            this.tcInvenJourEntries.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(909, 421);
            // 
            // InvenJourEntries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 510);
            this.Controls.Add(this.InvenJourEntries_Fill_Panel);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._KladdeOpretVaelg_Toolbars_Dock_Area_Top);
            this.Name = "InvenJourEntries";
            this.Text = "InvenJourEntries";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InvenJourEntries_FormClosing);
            this.Load += new System.EventHandler(this.InvenJourEntries_Load);
            this.Shown += new System.EventHandler(this.InvenJourEntries_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.InvenJourEntries_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridInvenJourEntries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbIvenJornalEntries)).EndInit();
            this.gbIvenJornalEntries.ResumeLayout(false);
            this.gbIvenJornalEntries.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantityTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAmountSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbQuantitySub)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_jour_entries_line_action)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.InvenJourEntries_Fill_Panel.ClientArea.ResumeLayout(false);
            this.InvenJourEntries_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcInvenJourEntries)).EndInit();
            this.tcInvenJourEntries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
