/*
 * Loads VAT codes and finance accounts from the database, shows the codes in a grid and binds the
 * detail editors to the same BindingSource, so the current grid row is the row being edited.
 * get_data runs on load and again on refresh: it rebuilds the dataset and binding source, clears
 * and re-creates the control bindings, and reselects a row by position. Four account combos share
 * one accounts table and work in number/name pairs. The RowSelected and Leave handlers find each
 * combo's partner by its control name. The toolbar handler switches the form between viewing and
 * editing, checks the short code before saving, and rebuilds the global tax code list after a
 * save. The grid's InitializeLayout and InitializeRow events choose the visible columns and fill
 * the unbound type text column.
 */
namespace Landaro.Functions {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Linq;

    using ToolLib;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinToolbars;
    using Landaro.DAL;

    /// <summary>
    /// Form for maintaining VAT codes: a list tab (index 0) with the grid and a detail tab (index
    /// 1) whose fields are bound to the same BindingSource, so moving in the grid changes what the
    /// detail fields show.
    /// </summary>
    public class tax_code : System.Windows.Forms.Form {
        #region -- Global Veribles -- 

        //------------------------------------------------------------------------
        public SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Finance accounts shared by all four account combos and by the F5 search; the F5 handlers
        /// load it only when it has no rows.
        /// </summary>
        private DataTable _dt_finance_acconts = new DataTable();
        /// <summary>
        /// Rows built from the vat_types enum for the type combo, replaced on every get_data.
        /// </summary>
        private DataTable _dt_vat_type = new DataTable();
        /// <summary>
        /// Only its runtime type is used, to pass the enum type to SystemEnums.EnumToDataTable.
        /// </summary>
        private vat_types _vat_types = new vat_types();
        /// <summary>
        /// VAT code rows loaded by get_data, placed in _ds_vat_code and edited through
        /// _bs_vat_code.
        /// </summary>
        private DataTable _dt_vat_code = new DataTable();
        /// <summary>
        /// get_data replaces this and _bs_vat_code with new instances on every load, so the save,
        /// cancel and refresh tools always work on the objects the grid is bound to at that moment.
        /// </summary>
        private DataSet _ds_vat_code = new DataSet();
        private BindingSource _bs_vat_code = new BindingSource();
        /// <summary>
        /// Set when get_data fails; tax_code_Shown reads it and closes the form once it has been
        /// shown, and the refresh tool closes the form when a reload fails.
        /// </summary>
        private bool _closeForm = false;

        #endregion

        #region -- Constructor-Function -- 
        //------------------------------------------------------------------------
        public tax_code() {
            // Creates the controls and wires the form, grid, combo and toolbar events. The toolbar
            // manager passed to CreateTab below exists only after this call.
            this.InitializeComponent();
            // These global settings must be in place before CreateTab builds the toolbar for this
            // form's Name.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This writes a value on the shared GlobalCache singleton, not a setting private to
            // this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // The ToolClick handler lower-cases each tool key and matches it against add, edit,
            // save, cancel, delete, refresh and exitform.
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
        }
        #endregion

        #region -- On_Loads -- 
        private void tax_code_Load(object sender, EventArgs e) {
            // KeyPreview lets the form's KeyDown see keys before the focused control, so the
            // general shortcuts work from any field.
            KeyPreview = true;
            // Cleared before loading, so only a failure in this load makes tax_code_Shown close
            // the form.
            this._closeForm = false;
            // Starts at row 0. get_data clamps the index to the last row and selects nothing when
            // the table is empty.
            get_data(0);
        }

        //------------------------------------------------------------------------
        private void tax_code_KeyDown(object sender, KeyEventArgs e) {
            // Each key press builds a new shortcuts object that carries the form name and the key
            // event to the shared handler.
            shortcuts sh = new shortcuts();
            sh.name = this.Name;
            sh.keys_pressed = e;
            // The form-wide keys are handled here. F5 on the account combos is handled separately
            // by account_KeyDown and account_text_KeyDown.
            shortcuts.run_general_shortcuts(sh);
        }
        //------------------------------------------------------------------------
        private void tax_code_Shown(object sender, EventArgs e) { if (this._closeForm) Close(); }

        //------------------------------------------------------------------------
        private void get_data(int _thisRow) {
            // A new wait form is created on every call and disposed on both the success path and
            // the failure path.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Momskoder ]..", 500);

            // Any exception while loading or binding goes to the catch block below, which closes
            // the wait form and only sets _closeForm.
            try { 
                // The VAT type combo lists the vat_types enum values, with ID as value and
                // Description as text.
                _dt_vat_type = SystemEnums.EnumToDataTable(_vat_types.GetType());
                cb_vat_type.DataSource = _dt_vat_type;
                cb_vat_type.DisplayMember = "Description";
                cb_vat_type.ValueMember = "ID";
                // Selects the first enum entry. The vat_type binding added later replaces it with
                // the current row's value.
                cb_vat_type.SelectedIndex = 0;

                // A new DataSet is needed because the reloaded table has the same name, and adding
                // a second "tax_code" table to the old set would throw.
                _ds_vat_code = new DataSet();
                _bs_vat_code = new BindingSource();

                // Refresh calls this method again. The existing bindings are cleared first,
                // because adding a second binding for the same property of a control throws.
                DbFunctionsAll.ClearBindingInControl(gb_vat_code);

                // The connection is disposed before binding; both tables are already filled by
                // then.
                using (var conn = new db_conn()) {
                    // Fills the accounts table that BindUltraCombo binds to all four combos, so
                    // this call must come before those four calls.
                    this._dt_finance_acconts = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                    this._dt_vat_code = db_tax_code_func.get_all_tax_code(conn.da);
                }

                // The table must be named "tax_code", because DataMember and every
                // Tables["tax_code"] lookup in the toolbar handler use that name.
                _ds_vat_code.Tables.Add(_dt_vat_code);
                // Marks the rows as unchanged, so the save only sees edits made after loading.
                _dt_vat_code.AcceptChanges();

                // DataMember selects the table inside the DataSet, so the grid and every control
                // binding share one current row, and Position is that row's index.
                _bs_vat_code.DataSource = _ds_vat_code;
                _bs_vat_code.DataMember = "tax_code";

                // Clears the old source first so the grid rebuilds its layout and InitializeLayout
                // runs again for the new source.
                grid_vat_code.DataSource = null;
                // Binding the grid through _bs_vat_code rather than to the table keeps the grid's
                // active row and the detail editors on the same record.
                grid_vat_code.SetDataBinding(_bs_vat_code, "");

                // Each account has a number combo and a name combo. Both have KontoNr as their
                // value, so both can bind to the same field.
                BindUltraCombo(cb_vat_account, "KontoNr", "KontoNr");
                BindUltraCombo(cb_vat_import_offset_account, "KontoNr", "KontoNr");
                BindUltraCombo(cb_vat_account_name, "Beskrivelse", "KontoNr");
                BindUltraCombo(cb_vat_import_offset_account_name, "Beskrivelse", "KontoNr");

                // Text is bound for the id, text and short code editors. Value is bound for the
                // combos, rate editors and date editors, because that is the property each of
                // those editors uses for its value.
                tb_id.DataBindings.Add("Text", _bs_vat_code, "id");
                tb_vat_code_txt.DataBindings.Add("Text", _bs_vat_code, "vat_code_txt");
                cb_vat_account.DataBindings.Add("Value", _bs_vat_code, "vat_account");
                cb_vat_import_offset_account.DataBindings.Add("Value", _bs_vat_code, "vat_import_offset_account");
                // The name combos are bound to the same fields as the number combos, so choosing
                // either one writes the account number.
                cb_vat_account_name.DataBindings.Add("Value", _bs_vat_code, "vat_account");
                cb_vat_import_offset_account_name.DataBindings.Add("Value", _bs_vat_code, "vat_import_offset_account");

                // Both rate editors are decimal-typed, with a minimum value of 0 set in
                // InitializeComponent.
                tb_vat_rate.DataBindings.Add("Value", _bs_vat_code, "vat_rate");
                tb_vat_free_rate.DataBindings.Add("Value", _bs_vat_code, "vat_free_rate");

                cb_vat_type.DataBindings.Add("Value", _bs_vat_code, "vat_type");
                // The date editors are disabled and read-only. They only display c_date and
                // m_date, which the add and edit tools set.
                tb_c_date.DataBindings.Add("Value", _bs_vat_code, "c_date");
                tb_m_date.DataBindings.Add("Value", _bs_vat_code, "m_date");

                tb_vat_short_code.DataBindings.Add("Text", _bs_vat_code, "vat_short_code");

                // Clears the selection left over from binding, so only the row chosen below ends
                // up selected.
                grid_vat_code.Selected.Rows.Clear();
                grid_vat_code.ActiveRow = null;

                // With no rows there is nothing to edit or delete, so those tools are disabled.
                if (grid_vat_code.Rows.Count > 0) {
                    // A stale position is clamped to the last row. For example, with 5 rows and
                    // _thisRow 7, the row at index 4 is activated and selected.
                    if (_thisRow >= grid_vat_code.Rows.Count) _thisRow = grid_vat_code.Rows.Count - 1;
                    grid_vat_code.Rows[_thisRow].Activate();
                    grid_vat_code.Rows[_thisRow].Selected = true;
                    // The first argument lists tools to enable and the second lists tools to
                    // disable, as the else branch with the swapped arguments shows.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit|delete", "", this.ultraToolbarsManager1);

                } else {
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "edit|delete", this.ultraToolbarsManager1);
                }

                _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                grid_vat_code.Focus();

            } catch { 
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                this._runWaitForm.CloseWaitForm(1000);
                this._runWaitForm.Dispose();
                this._closeForm = true;
            }

        }

        /// <summary>
        /// Hides every column and then shows only the listed ones in order. A new column in the
        /// table stays hidden until it is added here.
        /// </summary>
        private void grid_vat_code_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            // _vis_pos is incremented before each visible column. Kode gets position 1,
            // Beskrivelse 2, Konto 3, modkonto 4, %Sats 5, Type 6 and %Fri 7.
            int _vis_pos = 0;
            // Turns row selectors on, overriding the False set for this grid in
            // InitializeComponent.
            grid_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_vat_code.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int col = 0; col <= band.Columns.Count - 1; col++) {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
            }

            // Kode ------------------------
            _vis_pos++;
            band.Columns["vat_short_code"].Header.Caption = "Kode";
            band.Columns["vat_short_code"].Width = 80;
            band.Columns["vat_short_code"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_short_code"].Hidden = false;
            band.Columns["vat_short_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Momskode ------------------------
            _vis_pos++;
            band.Columns["vat_code_txt"].Header.Caption = "Beskrivelse";
            band.Columns["vat_code_txt"].Width = 150;
            band.Columns["vat_code_txt"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_code_txt"].Hidden = false;
            band.Columns["vat_code_txt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Konto ------------------------
            _vis_pos++;
            band.Columns["vat_account"].Header.Caption = "Konto";
            band.Columns["vat_account"].Width = 80;
            band.Columns["vat_account"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_account"].Hidden = false;
            band.Columns["vat_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Modkonto ------------------------
            _vis_pos++;
            band.Columns["vat_import_offset_account"].Header.Caption = "modkonto";
            band.Columns["vat_import_offset_account"].Width = 80;
            band.Columns["vat_import_offset_account"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_import_offset_account"].Hidden = false;
            band.Columns["vat_import_offset_account"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Moms_% ------------------------
            _vis_pos++;
            band.Columns["vat_rate"].Header.Caption = "%Sats";
            band.Columns["vat_rate"].Width = 80;
            band.Columns["vat_rate"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_rate"].Hidden = false;
            band.Columns["vat_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Type-Txt ------------------------
            _vis_pos++;
            // vat_type_text is an unbound column. It only exists in the grid, and
            // grid_vat_code_InitializeRow fills it from vat_type, so it is read-only here.
            if (!band.Columns.Exists("vat_type_text")) band.Columns.Add("vat_type_text");
            band.Columns["vat_type_text"].Header.Caption = "Type";
            band.Columns["vat_type_text"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["vat_type_text"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;
            band.Columns["vat_type_text"].DataType = typeof(string);
            band.Columns["vat_type_text"].Hidden = false;
            band.Columns["vat_type_text"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_type_text"].Width = 100;
            band.Columns["vat_type_text"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["vat_type_text"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Fri_% ------------------------
            _vis_pos++;
            band.Columns["vat_free_rate"].Header.Caption = "%Fri";
            band.Columns["vat_free_rate"].Width = 80;
            band.Columns["vat_free_rate"].Header.VisiblePosition = _vis_pos;
            band.Columns["vat_free_rate"].Hidden = false;
            band.Columns["vat_free_rate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Shows both rates with two decimals, matching the {double:9.2} mask of the rate
            // editors.
            GridValues.amount_2_decimal_column(band.Columns["vat_rate"], true);
            GridValues.amount_2_decimal_column(band.Columns["vat_free_rate"], true);

            // Single row selection with RowSelect replaces the designer's EditAndSelectText, so
            // clicking a cell selects its row instead of entering edit mode. Changes are made on
            // the detail tab.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultragrid.set_grid_override_settings(grid_vat_code, true, true, true, false);
        }

        /// <summary>
        /// Binds an account combo to _dt_finance_acconts and attaches the shared layout, pairing
        /// and leave handlers. _display and _value are column names in that table.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value) {

            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // Each handler is removed before it is added, because refresh calls this method again
            // for the same combo and would otherwise attach it twice. Removing a handler that is
            // not attached does nothing.
            _cb.InitializeLayout -= cb_InitializeLayout;
            _cb.RowSelected -= cb_RowSelected;
            _cb.Leave -= cb_Leave;
            _cb.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new EventHandler(cb_Leave);

            // The null data member binds the combo to the table itself. get_data reloads
            // _dt_finance_acconts before calling this method, so each refresh rebinds the combo to
            // the new table.
            _cb.SetDataBinding((object)_dt_finance_acconts, null);
            // DisplayMember is the column the combo shows in its text. ValueMember is the column
            // whose value the Value binding writes into the tax_code row.
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Shared layout for all four account combos. Only KontoNr and Beskrivelse are shown, both
        /// sorted ascending.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e) {

            int _vis_pos = 0;
            UltraGridBand band = e.Layout.Bands[0];
            for (int col = 0; col <= band.Columns.Count - 1; col++) {
                band.Columns[col].Hidden = true;
                GridFilter.@default = band.Columns[col];
            }

            // KontoNr ------------------------
            _vis_pos++;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = _vis_pos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KontoNr"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["KontoNr"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Beskrivelse ------------------------
            _vis_pos++;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = _vis_pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;

            // Extended lets more than one row be selected in the drop-down, unlike the Single
            // selection of the main grid.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Keeps a number combo and its name combo on the same account. The partner is found by
        /// name: "cb_vat_account" pairs with "cb_vat_account_name" and the other way round.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e) {

            Control _cb_right = new Control();

            // BindUltraCombo is the only code that attaches this handler, and it only attaches it
            // to UltraCombo controls, so the cast holds.
            UltraCombo _cb_pressed = (UltraCombo)sender;
            // Names ending in "account" get "_name" added. Any other name has "_name" removed,
            // e.g. "cb_vat_import_offset_account_name" becomes "cb_vat_import_offset_account".
            if (_cb_pressed.Name.EndsWith("account"))
                _cb_right = gb_vat_code.Controls[_cb_pressed.Name + "_name"];
            else
                _cb_right = gb_vat_code.Controls[_cb_pressed.Name.Replace("_name", "")];

            // The lookup searches only the direct children of gb_vat_code, where
            // InitializeComponent places all four combos, so the combo names must keep the "_name"
            // pairing.
            UltraCombo _cb = (UltraCombo)_cb_right;

            // The partner's handler is detached while its row is selected. Otherwise that
            // selection would raise RowSelected on the partner, which would select back here
            // again.
            _cb.RowSelected -= cb_RowSelected;
            // SelectedRow is null when a selection is cleared, so reading its Index throws. The
            // empty catch absorbs that, and because the handler is re-attached outside the try it
            // is always restored.
            try {
                // The same row index is used in both combos. This only matches while both show the
                // table rows in the same order.
                if (_cb_pressed.SelectedRow.Index > -1) {
                    // For example, choosing the row at index 3 in cb_vat_account activates and
                    // selects the row at index 3 in cb_vat_account_name.
                    int _thisRow = _cb_pressed.SelectedRow.Index;
                    _cb.Rows[_thisRow].Activate();
                    _cb.Rows[_thisRow].Selected = true;
                }
            } catch { }
            _cb.RowSelected += cb_RowSelected;
        }

        /// <summary>
        /// When a combo is left empty, its partner is emptied too, so the number and the name are
        /// not left disagreeing.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e) {

            Control _cb_right = new Control();

            UltraCombo _cb_pressed = (UltraCombo)sender;

            if (_cb_pressed.Name.EndsWith("account"))
                _cb_right = gb_vat_code.Controls[_cb_pressed.Name + "_name"];
            else
                _cb_right = gb_vat_code.Controls[_cb_pressed.Name.Replace("_name", "")];

            UltraCombo _cb = (UltraCombo)_cb_right;

            // Only an empty text is copied across. A non-empty choice is synced by cb_RowSelected
            // instead.
            if (_cb_pressed.Text == "")
                _cb.Text = "";
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e) {
            // A key not matched by any case falls through the switch and nothing happens.
            switch (e.Tool.Key.ToLower()) {
                case "add":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add", true, this.ultraToolbarsManager1);

                    // Add and edit always move to the detail tab and lock the list tab, so the
                    // current row cannot change until save or cancel.
                    if (this.tc_vat_code.SelectedTab.Index != 1) {
                        this.tc_vat_code.SelectedTab = this.tc_vat_code.Tabs[1];
                        this.tc_vat_code.ActiveTab = this.tc_vat_code.Tabs[1];
                    }

                    // New rows start with empty text, zero rates and no accounts or type. Company
                    // and the creating and changing user come from the global session values.
                    var _nr_add = _ds_vat_code.Tables["tax_code"].NewRow();
                    _nr_add["Company"] = GlobalVar.ActiveId;
                    _nr_add["vat_code_txt"] = "";
                    // DBNull leaves the accounts and the type unset, so the bound combos show no
                    // selection. grid_vat_code_InitializeRow also skips the row, because DBNull
                    // turns into an empty string.
                    _nr_add["vat_account"] = System.DBNull.Value;
                    _nr_add["vat_import_offset_account"] = System.DBNull.Value;
                    // The decimal literals match the decimal NumericType of the two rate editors.
                    _nr_add["vat_rate"] = 0.00m;
                    _nr_add["vat_free_rate"] = 0.00m;
                    _nr_add["vat_type"] = System.DBNull.Value;
                    _nr_add["c_date"] = System.DateTime.Now;
                    _nr_add["c_by"] = GlobalVar._CurrentUserId;
                    _nr_add["m_date"] = System.DateTime.Now;
                    _nr_add["m_by"] = GlobalVar._CurrentUserId;
                    _nr_add["vat_short_code"] = "";

                    _ds_vat_code.Tables["tax_code"].Rows.Add(_nr_add);
                    // The last grid row is activated as the new one, so the bound detail fields
                    // show it.
                    grid_vat_code.Rows[grid_vat_code.Rows.Count - 1].Activate();
                    grid_vat_code.Rows[grid_vat_code.Rows.Count - 1].Selected = true;

                    this.tc_vat_code.Tabs[0].Enabled = false;
                    // "enable" unlocks the group's editors. Save and cancel pass an empty string
                    // to lock them again.
                    DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                    // tb_id stays disabled because id is the key column that save and cancel pass
                    // to DoInsertUpdateCancel.
                    this.tb_id.Enabled = false;
                    this.tb_vat_short_code.Focus();
                    // Select(0, 0) puts the caret at the start of the field without selecting any
                    // text.
                    this.tb_vat_short_code.Select(0, 0);
                    break;
                case "edit":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit", true, this.ultraToolbarsManager1);

                    if (this.tc_vat_code.SelectedTab.Index != 1) {
                        this.tc_vat_code.SelectedTab = this.tc_vat_code.Tabs[1];
                        this.tc_vat_code.ActiveTab = this.tc_vat_code.Tabs[1];
                    }

                    this.tc_vat_code.Tabs[0].Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "enable");
                    // Only the displayed changed date is set here. It reaches the row through the
                    // binding.
                    tb_m_date.Value = System.DateTime.Now;
                    this.tb_id.Enabled = false;
                    this.tb_vat_code_txt.Focus();
                    this.tb_vat_code_txt.Select(0, 0);
                    break;
                case "save":

                    // A short key that is empty, only whitespace or contains a space stops the
                    // save, and the form stays in edit mode.
                    if (string.IsNullOrWhiteSpace(tb_vat_short_code.Text) || tb_vat_short_code.Text.Contains(" ")) { 
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Momskode skal udfyldes!Momskode må ikke indeholde mellemrum!Momskode skal være unik!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;
                    } 

                    // Checks that the short key is unique among the grid rows. The comparison is
                    // exact and case-sensitive, so "A1" and "a1" both pass.
                    bool _change = true;
                    string _shortcode = tb_vat_short_code.Text;
                    foreach (UltraGridRow row in grid_vat_code.Rows) {
                        // Value.ToString() turns a DBNull short code into an empty string. That
                        // can never match, because an empty key has already been rejected above.
                        string _vat_short_code = row.Cells["vat_short_code"].Value.ToString();

                        // The row being edited is skipped by its visible index, so keeping its own
                        // key is not counted as a duplicate.
                        if (row.VisibleIndex == grid_vat_code.ActiveRow.VisibleIndex) continue;

                        // For example, with keys A, B and C and row B active, typing C matches the
                        // third row, sets _change to false, and the loop stops.
                        if (_vat_short_code == _shortcode)
                            _change = false;

                        if (!_change) break;
                    }

                    // A duplicate leaves the form in edit mode, with the list tab still locked,
                    // and focus goes back to the short code field.
                    if (!_change) { 
                        Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel!", "Momskode " + tb_vat_short_code.Text + " findes i forvejen! (skal vaære unik)!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.tb_vat_short_code.Focus();
                        this.tb_vat_short_code.Select(0, 0);
                    }
                    else if (_change) {

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        DataRow _currentRow = ((DataRowView)this._bs_vat_code.Current).Row;
                        int _thisIndex = _ds_vat_code.Tables["tax_code"].Rows.IndexOf(_currentRow);
                        int _thisRow = _bs_vat_code.Position;
                        // Writes the pending changes of "tax_code" through the binding source,
                        // with "id" as the key column.
                        int _id = DbFunctionsAll.DoInsertUpdateCancel("save", this._bs_vat_code, this._ds_vat_code, "tax_code", 1, true, "id");

                        // The global tax code list is rebuilt from the saved table, so other
                        // screens see the new values.
                        GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(_ds_vat_code.Tables["tax_code"]);

                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save", true, this.ultraToolbarsManager1);
                        // Unlocks the list tab that add and edit disabled and makes the detail
                        // editors read-only again.
                        this.tc_vat_code.Tabs[0].Enabled = true;
                        DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");

                        if (this.grid_vat_code.Rows.Count > 0)
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit", "", this.ultraToolbarsManager1);
                        else
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "edit", this.ultraToolbarsManager1);

                        // Returns to the list tab, so the saved row is shown in the grid.
                        if (this.tc_vat_code.SelectedTab.Index != 0) {
                            this.tc_vat_code.SelectedTab = this.tc_vat_code.Tabs[0];
                            this.tc_vat_code.ActiveTab = this.tc_vat_code.Tabs[0];
                        }

                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    }

                    break;
                case "cancel":
                    // Cancel is passed to the same helper with the same table and key arguments as
                    // save.
                    int _gi_returnId2 = DbFunctionsAll.DoInsertUpdateCancel("cancel", this._bs_vat_code, this._ds_vat_code, "tax_code", 1, true, "id");

                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("cancel", true, this.ultraToolbarsManager1);
                    // As after a save, the list tab is unlocked and the editors are locked again.
                    this.tc_vat_code.Tabs[0].Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(gb_vat_code, "");

                    if (this.grid_vat_code.Rows.Count > 0)
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit|delete", "", this.ultraToolbarsManager1);
                    else
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "edit|delete", this.ultraToolbarsManager1);
                    break;

                case "delete":
                    MessageBox.Show("Denne funktion kommer i kommede version!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;

                case "refresh":
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("refresh", true, this.ultraToolbarsManager1);

                    // The current position is read before reloading, and get_data uses it to
                    // reselect the same row.
                    int _thisRow_2 = _bs_vat_code.Position;
                    get_data(_thisRow_2);
                    // The form has already been shown, so a failed reload closes it here.
                    if (this._closeForm) {
                        this.Close();
                        break;
                    }

                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("save", true, this.ultraToolbarsManager1);

                    if (this.grid_vat_code.Rows.Count > 0)
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("edit|delete", "", this.ultraToolbarsManager1);
                    else
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "edit|delete", this.ultraToolbarsManager1);

                    break;

                case "exitform":
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// F5 on a number combo opens the account search by KontoNr. It only does so when the combo
        /// can be edited, not in view mode.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e) {
            UltraCombo _cb = (UltraCombo)sender;

            // Other keys are left to the combo. Because KeyPreview is on, the form's KeyDown has
            // already received this key before this handler runs.
            if (e.KeyCode == Keys.F5 && !_cb.ReadOnly) {

                // The wait form is shown even when the cached accounts are reused and nothing is
                // loaded.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                // The accounts are loaded again only when the cached table has no rows.
                if (_dt_finance_acconts.Rows.Count == 0) _dt_finance_acconts = DBFinansKontiFunc.GetAllFianskontiList();

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                DialogResult _gi_returnResult = DialogResult.None;
                // The combo's current text is passed as the starting search value. The search sets
                // _gi_returnResult through the ref argument and searches the KontoNr column.
                string _return = F5_search.search_of_accounts(_dt_finance_acconts, _cb.Text, ref _gi_returnResult, "KontoNr");
                // The text is only changed when the search returns OK and a non-empty value.
                if (_gi_returnResult == DialogResult.OK)
                    if (_return != "")
                        _cb.Text = _return;
            }
        }

        /// <summary>
        /// Same as account_KeyDown, but the search uses the Beskrivelse column, for the name
        /// combos.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e) {
            UltraCombo _cb = (UltraCombo)sender;

            if (e.KeyCode == Keys.F5 && !_cb.ReadOnly) {

                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);

                // Both F5 handlers use the same cached field, so a table loaded by either handler
                // is reused by the other.
                if (_dt_finance_acconts.Rows.Count == 0) _dt_finance_acconts = DBFinansKontiFunc.GetAllFianskontiList();

                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                this._runWaitForm.CloseWaitForm(200);
                this._runWaitForm.Dispose();

                DialogResult _gi_returnResult = DialogResult.None;
                // The Beskrivelse column is searched, and the value returned is written into this
                // name combo's text.
                string _return = F5_search.search_of_accounts(_dt_finance_acconts, _cb.Text, ref _gi_returnResult, "Beskrivelse");
                if (_gi_returnResult == DialogResult.OK)
                    if (_return != "")
                        _cb.Text = _return;

            }
        }

        /// <summary>
        /// Fills the unbound type text from the enum description. An empty vat_type leaves it
        /// blank, and a value that does not parse is ignored without any message.
        /// </summary>
        private void grid_vat_code_InitializeRow(object sender, InitializeRowEventArgs e) {
            try {
                // Runs as the grid creates each row and again when a row's values change, so the
                // type text follows vat_type. For example, a stored "2" is parsed to 2 and cast to
                // the vat_types member with that number.
                if (e.Row.Cells["vat_type"].Value.ToString() != "") {
                    vat_types _momstype = new vat_types();
                    _momstype = (vat_types)int.Parse(e.Row.Cells["vat_type"].Value.ToString());
                    e.Row.Cells["vat_type_text"].Value = SystemEnums.GetDescription(_momstype);
                }
            } catch (Exception) { }
        }

        #region --- Double click gridRow ---
        /// <summary>
        /// A double-click on a row opens its details on the detail tab. It does not start editing.
        /// </summary>
        private void grid_vat_code_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {

            // Only switches from the list tab. The row is already current, so the bound detail
            // editors already show it.
            if (this.tc_vat_code.SelectedTab.Index == 0) {
                this.tc_vat_code.SelectedTab = this.tc_vat_code.Tabs[1];
                this.tc_vat_code.ActiveTab = this.tc_vat_code.Tabs[1];
            }
        }
        #endregion --- End Double click gridRow ---

        #endregion

        #region -- Form Element Definition -- 

        /// <summary>
        /// Disposing the designer container also disposes the toolbar manager and the tooltip
        /// manager, which were both created with this.components.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-created controls. InitializeComponent assigns every one of them before the
        /// constructor continues.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TextArchiv_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TextArchiv_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TextArchiv_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TextArchiv_Toolbars_Dock_Area_Right;

        private Infragistics.Win.Misc.UltraPanel tax_code_Fill_Panel;

        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_import_offset_account_name;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_account_name;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vat_code_txt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_vat_free_rate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_id;
        public Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_vat_rate;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_import_offset_account;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_account;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_vat_type;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tb_c_date;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tb_m_date;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_vat_short_code;


        /// <summary>
        /// Tab 0 holds the grid page and tab 1 the detail group. These are the indexes the tool and
        /// double-click handlers use.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tc_vat_code;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_vat_code;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        /// <summary>
        /// Direct parent of every detail editor and of all four account combos. get_data clears the
        /// bindings on it, and the combo handlers search its Controls by name.
        /// </summary>
        private Infragistics.Win.Misc.UltraGroupBox gb_vat_code;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer setup that creates the controls, puts the grid on tab 0 and the detail group on
        /// tab 1, and starts every detail editor read-only. It also gives each account combo an F5
        /// tooltip and KeyDown handler, and wires the form, grid and toolbar events.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.components = new System.ComponentModel.Container();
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
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance73 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance59 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance72 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Tryk F5 for søgefunktion", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_vat_code = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_vat_code = new Infragistics.Win.Misc.UltraGroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_vat_short_code = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_c_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_m_date = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.cb_vat_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_vat_import_offset_account = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_vat_account = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_vat_free_rate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_vat_rate = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_vat_code_txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_vat_import_offset_account_name = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_vat_account_name = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this._TextArchiv_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._TextArchiv_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TextArchiv_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._TextArchiv_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tax_code_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tc_vat_code = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_vat_code)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_vat_code)).BeginInit();
            this.gb_vat_code.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_short_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_c_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_m_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_import_offset_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_account)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_free_rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_rate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_code_txt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_import_offset_account_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_account_name)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.tax_code_Fill_Panel.ClientArea.SuspendLayout();
            this.tax_code_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tc_vat_code)).BeginInit();
            this.tc_vat_code.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_vat_code);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(710, 363);
            // 
            // grid_vat_code
            // 
            this.grid_vat_code.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grid_vat_code.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_vat_code.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grid_vat_code.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_vat_code.DisplayLayout.GroupByBox.Hidden = true;
            this.grid_vat_code.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_vat_code.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_vat_code.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_vat_code.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_vat_code.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_vat_code.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.grid_vat_code.DisplayLayout.Override.CellPadding = 0;
            this.grid_vat_code.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_vat_code.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.grid_vat_code.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_vat_code.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grid_vat_code.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_vat_code.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_vat_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_vat_code.Location = new System.Drawing.Point(0, 0);
            this.grid_vat_code.Name = "grid_vat_code";
            this.grid_vat_code.Size = new System.Drawing.Size(710, 363);
            this.grid_vat_code.TabIndex = 0;
            this.grid_vat_code.Text = "ultraGrid1";
            this.grid_vat_code.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_vat_code_InitializeLayout);
            this.grid_vat_code.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_vat_code_InitializeRow);
            this.grid_vat_code.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_vat_code_DoubleClickRow);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gb_vat_code);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(710, 363);
            // 
            // gb_vat_code
            // 
            this.gb_vat_code.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSolid;
            this.gb_vat_code.Controls.Add(this.label10);
            this.gb_vat_code.Controls.Add(this.tb_vat_short_code);
            this.gb_vat_code.Controls.Add(this.label9);
            this.gb_vat_code.Controls.Add(this.tb_c_date);
            this.gb_vat_code.Controls.Add(this.label8);
            this.gb_vat_code.Controls.Add(this.tb_m_date);
            this.gb_vat_code.Controls.Add(this.cb_vat_type);
            this.gb_vat_code.Controls.Add(this.cb_vat_import_offset_account);
            this.gb_vat_code.Controls.Add(this.cb_vat_account);
            this.gb_vat_code.Controls.Add(this.label6);
            this.gb_vat_code.Controls.Add(this.label7);
            this.gb_vat_code.Controls.Add(this.tb_vat_free_rate);
            this.gb_vat_code.Controls.Add(this.tb_id);
            this.gb_vat_code.Controls.Add(this.tb_vat_rate);
            this.gb_vat_code.Controls.Add(this.tb_vat_code_txt);
            this.gb_vat_code.Controls.Add(this.cb_vat_import_offset_account_name);
            this.gb_vat_code.Controls.Add(this.cb_vat_account_name);
            this.gb_vat_code.Controls.Add(this.label2);
            this.gb_vat_code.Controls.Add(this.label1);
            this.gb_vat_code.Controls.Add(this.label3);
            this.gb_vat_code.Controls.Add(this.label5);
            this.gb_vat_code.Controls.Add(this.label4);
            this.gb_vat_code.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance13.FontData.SizeInPoints = 10F;
            appearance13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_vat_code.HeaderAppearance = appearance13;
            this.gb_vat_code.Location = new System.Drawing.Point(0, 0);
            this.gb_vat_code.Name = "gb_vat_code";
            this.gb_vat_code.Size = new System.Drawing.Size(710, 363);
            this.gb_vat_code.TabIndex = 558;
            this.gb_vat_code.Text = "Moms kode";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(208, 25);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 13);
            this.label10.TabIndex = 1047;
            this.label10.Text = "Kode (10 ciffer)";
            // 
            // tb_vat_short_code
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.tb_vat_short_code.Appearance = appearance14;
            this.tb_vat_short_code.BackColor = System.Drawing.Color.White;
            this.tb_vat_short_code.Location = new System.Drawing.Point(293, 21);
            this.tb_vat_short_code.MaxLength = 10;
            this.tb_vat_short_code.Name = "tb_vat_short_code";
            this.tb_vat_short_code.ReadOnly = true;
            this.tb_vat_short_code.Size = new System.Drawing.Size(113, 21);
            this.tb_vat_short_code.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 1046;
            this.label9.Text = "Oprettet";
            // 
            // tb_c_date
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            appearance15.TextHAlignAsString = "Center";
            this.tb_c_date.Appearance = appearance15;
            this.tb_c_date.BackColor = System.Drawing.Color.White;
            this.tb_c_date.DateTime = new System.DateTime(2014, 10, 4, 0, 0, 0, 0);
            this.tb_c_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tb_c_date.Enabled = false;
            this.tb_c_date.Location = new System.Drawing.Point(98, 204);
            this.tb_c_date.Name = "tb_c_date";
            this.tb_c_date.NullText = "00-00-0000";
            this.tb_c_date.ReadOnly = true;
            this.tb_c_date.Size = new System.Drawing.Size(100, 21);
            this.tb_c_date.TabIndex = 1045;
            this.tb_c_date.TabStop = false;
            this.tb_c_date.Value = new System.DateTime(2014, 10, 4, 0, 0, 0, 0);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(204, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(57, 13);
            this.label8.TabIndex = 1044;
            this.label8.Text = "Sidst rettet";
            // 
            // tb_m_date
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            appearance16.TextHAlignAsString = "Center";
            this.tb_m_date.Appearance = appearance16;
            this.tb_m_date.BackColor = System.Drawing.Color.White;
            this.tb_m_date.DateTime = new System.DateTime(2014, 10, 4, 0, 0, 0, 0);
            this.tb_m_date.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            this.tb_m_date.Enabled = false;
            this.tb_m_date.Location = new System.Drawing.Point(267, 204);
            this.tb_m_date.Name = "tb_m_date";
            this.tb_m_date.NullText = "00-00-0000";
            this.tb_m_date.ReadOnly = true;
            this.tb_m_date.Size = new System.Drawing.Size(100, 21);
            this.tb_m_date.TabIndex = 1043;
            this.tb_m_date.TabStop = false;
            this.tb_m_date.Value = new System.DateTime(2014, 10, 4, 0, 0, 0, 0);
            // 
            // cb_vat_type
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.cb_vat_type.Appearance = appearance17;
            this.cb_vat_type.BackColor = System.Drawing.Color.White;
            this.cb_vat_type.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cb_vat_type.Location = new System.Drawing.Point(98, 161);
            this.cb_vat_type.Name = "cb_vat_type";
            this.cb_vat_type.ReadOnly = true;
            this.cb_vat_type.Size = new System.Drawing.Size(189, 21);
            this.cb_vat_type.TabIndex = 7;
            // 
            // cb_vat_import_offset_account
            // 
            this.cb_vat_import_offset_account.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance18.BackColor = System.Drawing.Color.White;
            this.cb_vat_import_offset_account.Appearance = appearance18;
            this.cb_vat_import_offset_account.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_import_offset_account.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_import_offset_account.DisplayLayout.Appearance = appearance19;
            this.cb_vat_import_offset_account.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_import_offset_account.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance20.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance20.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance20.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account.DisplayLayout.GroupByBox.Appearance = appearance20;
            appearance21.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_import_offset_account.DisplayLayout.GroupByBox.BandLabelAppearance = appearance21;
            this.cb_vat_import_offset_account.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance22.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance22.BackColor2 = System.Drawing.SystemColors.Control;
            appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance22.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_import_offset_account.DisplayLayout.GroupByBox.PromptAppearance = appearance22;
            this.cb_vat_import_offset_account.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_import_offset_account.DisplayLayout.MaxRowScrollRegions = 1;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_import_offset_account.DisplayLayout.Override.ActiveCellAppearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Highlight;
            appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_import_offset_account.DisplayLayout.Override.ActiveRowAppearance = appearance24;
            this.cb_vat_import_offset_account.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_import_offset_account.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance25.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account.DisplayLayout.Override.CardAreaAppearance = appearance25;
            appearance26.BorderColor = System.Drawing.Color.Silver;
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_import_offset_account.DisplayLayout.Override.CellAppearance = appearance26;
            this.cb_vat_import_offset_account.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_import_offset_account.DisplayLayout.Override.CellPadding = 0;
            appearance27.BackColor = System.Drawing.SystemColors.Control;
            appearance27.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance27.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            appearance28.TextHAlignAsString = "Left";
            this.cb_vat_import_offset_account.DisplayLayout.Override.HeaderAppearance = appearance28;
            this.cb_vat_import_offset_account.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_import_offset_account.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_import_offset_account.DisplayLayout.Override.RowAppearance = appearance29;
            this.cb_vat_import_offset_account.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance30.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_import_offset_account.DisplayLayout.Override.TemplateAddRowAppearance = appearance30;
            this.cb_vat_import_offset_account.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_import_offset_account.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_import_offset_account.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_import_offset_account.LimitToList = true;
            this.cb_vat_import_offset_account.Location = new System.Drawing.Point(98, 132);
            this.cb_vat_import_offset_account.Name = "cb_vat_import_offset_account";
            this.cb_vat_import_offset_account.ReadOnly = true;
            this.cb_vat_import_offset_account.Size = new System.Drawing.Size(98, 22);
            this.cb_vat_import_offset_account.TabIndex = 6;
            ultraToolTipInfo1.ToolTipText = "Tryk F5 for søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cb_vat_import_offset_account, ultraToolTipInfo1);
            this.cb_vat_import_offset_account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // cb_vat_account
            // 
            this.cb_vat_account.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance31.BackColor = System.Drawing.Color.White;
            this.cb_vat_account.Appearance = appearance31;
            this.cb_vat_account.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_account.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance32.BackColor = System.Drawing.SystemColors.Window;
            appearance32.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_account.DisplayLayout.Appearance = appearance32;
            this.cb_vat_account.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_account.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance33.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance33.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance33.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance33.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account.DisplayLayout.GroupByBox.Appearance = appearance33;
            appearance34.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_account.DisplayLayout.GroupByBox.BandLabelAppearance = appearance34;
            this.cb_vat_account.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance35.BackColor2 = System.Drawing.SystemColors.Control;
            appearance35.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance35.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_account.DisplayLayout.GroupByBox.PromptAppearance = appearance35;
            this.cb_vat_account.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_account.DisplayLayout.MaxRowScrollRegions = 1;
            appearance36.BackColor = System.Drawing.SystemColors.Window;
            appearance36.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_account.DisplayLayout.Override.ActiveCellAppearance = appearance36;
            appearance37.BackColor = System.Drawing.SystemColors.Highlight;
            appearance37.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_account.DisplayLayout.Override.ActiveRowAppearance = appearance37;
            this.cb_vat_account.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_account.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance38.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account.DisplayLayout.Override.CardAreaAppearance = appearance38;
            appearance39.BorderColor = System.Drawing.Color.Silver;
            appearance39.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_account.DisplayLayout.Override.CellAppearance = appearance39;
            this.cb_vat_account.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_account.DisplayLayout.Override.CellPadding = 0;
            appearance40.BackColor = System.Drawing.SystemColors.Control;
            appearance40.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance40.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance40.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance40.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account.DisplayLayout.Override.GroupByRowAppearance = appearance40;
            appearance41.TextHAlignAsString = "Left";
            this.cb_vat_account.DisplayLayout.Override.HeaderAppearance = appearance41;
            this.cb_vat_account.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_account.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance42.BackColor = System.Drawing.SystemColors.Window;
            appearance42.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_account.DisplayLayout.Override.RowAppearance = appearance42;
            this.cb_vat_account.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_account.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cb_vat_account.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_account.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_account.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_account.LimitToList = true;
            this.cb_vat_account.Location = new System.Drawing.Point(98, 102);
            this.cb_vat_account.Name = "cb_vat_account";
            this.cb_vat_account.ReadOnly = true;
            this.cb_vat_account.Size = new System.Drawing.Size(98, 22);
            this.cb_vat_account.TabIndex = 5;
            ultraToolTipInfo2.ToolTipText = "Tryk F5 for søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cb_vat_account, ultraToolTipInfo2);
            this.cb_vat_account.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 165);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 1037;
            this.label6.Text = "Type";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(294, 79);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 1035;
            this.label7.Text = "Fri %";
            // 
            // tb_vat_free_rate
            // 
            appearance44.BackColor = System.Drawing.Color.White;
            this.tb_vat_free_rate.Appearance = appearance44;
            this.tb_vat_free_rate.BackColor = System.Drawing.Color.White;
            this.tb_vat_free_rate.Location = new System.Drawing.Point(329, 75);
            this.tb_vat_free_rate.MaskInput = "{double:9.2}";
            this.tb_vat_free_rate.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_vat_free_rate.Name = "tb_vat_free_rate";
            this.tb_vat_free_rate.Nullable = true;
            this.tb_vat_free_rate.NullText = "0";
            this.tb_vat_free_rate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_vat_free_rate.PromptChar = ' ';
            this.tb_vat_free_rate.ReadOnly = true;
            this.tb_vat_free_rate.Size = new System.Drawing.Size(77, 21);
            this.tb_vat_free_rate.TabIndex = 4;
            this.tb_vat_free_rate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_vat_free_rate.UseAppStyling = false;
            // 
            // tb_id
            // 
            appearance45.BackColor = System.Drawing.Color.White;
            this.tb_id.Appearance = appearance45;
            this.tb_id.BackColor = System.Drawing.Color.White;
            this.tb_id.Enabled = false;
            this.tb_id.Location = new System.Drawing.Point(98, 21);
            this.tb_id.MaxLength = 50;
            this.tb_id.Name = "tb_id";
            this.tb_id.ReadOnly = true;
            this.tb_id.Size = new System.Drawing.Size(77, 21);
            this.tb_id.TabIndex = 100;
            this.tb_id.TabStop = false;
            // 
            // tb_vat_rate
            // 
            appearance46.BackColor = System.Drawing.Color.White;
            this.tb_vat_rate.Appearance = appearance46;
            this.tb_vat_rate.BackColor = System.Drawing.Color.White;
            this.tb_vat_rate.Location = new System.Drawing.Point(98, 75);
            this.tb_vat_rate.MaskInput = "{double:9.2}";
            this.tb_vat_rate.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_vat_rate.Name = "tb_vat_rate";
            this.tb_vat_rate.Nullable = true;
            this.tb_vat_rate.NullText = "0";
            this.tb_vat_rate.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
            this.tb_vat_rate.PromptChar = ' ';
            this.tb_vat_rate.ReadOnly = true;
            this.tb_vat_rate.Size = new System.Drawing.Size(77, 21);
            this.tb_vat_rate.TabIndex = 3;
            this.tb_vat_rate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_vat_rate.UseAppStyling = false;
            // 
            // tb_vat_code_txt
            // 
            appearance73.BackColor = System.Drawing.Color.White;
            this.tb_vat_code_txt.Appearance = appearance73;
            this.tb_vat_code_txt.BackColor = System.Drawing.Color.White;
            this.tb_vat_code_txt.Location = new System.Drawing.Point(98, 48);
            this.tb_vat_code_txt.MaxLength = 50;
            this.tb_vat_code_txt.Name = "tb_vat_code_txt";
            this.tb_vat_code_txt.ReadOnly = true;
            this.tb_vat_code_txt.Size = new System.Drawing.Size(308, 21);
            this.tb_vat_code_txt.TabIndex = 2;
            // 
            // cb_vat_import_offset_account_name
            // 
            this.cb_vat_import_offset_account_name.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance47.BackColor = System.Drawing.Color.White;
            this.cb_vat_import_offset_account_name.Appearance = appearance47;
            this.cb_vat_import_offset_account_name.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_import_offset_account_name.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance48.BackColor = System.Drawing.SystemColors.Window;
            appearance48.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_import_offset_account_name.DisplayLayout.Appearance = appearance48;
            this.cb_vat_import_offset_account_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_import_offset_account_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance49.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance49.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance49.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance49.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account_name.DisplayLayout.GroupByBox.Appearance = appearance49;
            appearance50.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_import_offset_account_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance50;
            this.cb_vat_import_offset_account_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance51.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance51.BackColor2 = System.Drawing.SystemColors.Control;
            appearance51.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance51.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_import_offset_account_name.DisplayLayout.GroupByBox.PromptAppearance = appearance51;
            this.cb_vat_import_offset_account_name.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_import_offset_account_name.DisplayLayout.MaxRowScrollRegions = 1;
            appearance52.BackColor = System.Drawing.SystemColors.Window;
            appearance52.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.ActiveCellAppearance = appearance52;
            appearance53.BackColor = System.Drawing.SystemColors.Highlight;
            appearance53.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.ActiveRowAppearance = appearance53;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance54.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.CardAreaAppearance = appearance54;
            appearance55.BorderColor = System.Drawing.Color.Silver;
            appearance55.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.CellAppearance = appearance55;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.CellPadding = 0;
            appearance56.BackColor = System.Drawing.SystemColors.Control;
            appearance56.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance56.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance56.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance56.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.GroupByRowAppearance = appearance56;
            appearance57.TextHAlignAsString = "Left";
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.HeaderAppearance = appearance57;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance58.BackColor = System.Drawing.SystemColors.Window;
            appearance58.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.RowAppearance = appearance58;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance59.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_import_offset_account_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance59;
            this.cb_vat_import_offset_account_name.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_import_offset_account_name.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_import_offset_account_name.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_import_offset_account_name.LimitToList = true;
            this.cb_vat_import_offset_account_name.Location = new System.Drawing.Point(202, 132);
            this.cb_vat_import_offset_account_name.Name = "cb_vat_import_offset_account_name";
            this.cb_vat_import_offset_account_name.ReadOnly = true;
            this.cb_vat_import_offset_account_name.Size = new System.Drawing.Size(204, 22);
            this.cb_vat_import_offset_account_name.TabIndex = 20;
            ultraToolTipInfo3.ToolTipText = "Tryk F5 for søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cb_vat_import_offset_account_name, ultraToolTipInfo3);
            this.cb_vat_import_offset_account_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // cb_vat_account_name
            // 
            this.cb_vat_account_name.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance60.BackColor = System.Drawing.Color.White;
            this.cb_vat_account_name.Appearance = appearance60;
            this.cb_vat_account_name.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_vat_account_name.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            appearance61.BackColor = System.Drawing.SystemColors.Window;
            appearance61.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_vat_account_name.DisplayLayout.Appearance = appearance61;
            this.cb_vat_account_name.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_vat_account_name.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance62.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance62.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance62.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance62.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account_name.DisplayLayout.GroupByBox.Appearance = appearance62;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_account_name.DisplayLayout.GroupByBox.BandLabelAppearance = appearance63;
            this.cb_vat_account_name.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance64.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance64.BackColor2 = System.Drawing.SystemColors.Control;
            appearance64.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance64.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_vat_account_name.DisplayLayout.GroupByBox.PromptAppearance = appearance64;
            this.cb_vat_account_name.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_vat_account_name.DisplayLayout.MaxRowScrollRegions = 1;
            appearance65.BackColor = System.Drawing.SystemColors.Window;
            appearance65.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_vat_account_name.DisplayLayout.Override.ActiveCellAppearance = appearance65;
            appearance66.BackColor = System.Drawing.SystemColors.Highlight;
            appearance66.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_vat_account_name.DisplayLayout.Override.ActiveRowAppearance = appearance66;
            this.cb_vat_account_name.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cb_vat_account_name.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance67.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account_name.DisplayLayout.Override.CardAreaAppearance = appearance67;
            appearance68.BorderColor = System.Drawing.Color.Silver;
            appearance68.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_vat_account_name.DisplayLayout.Override.CellAppearance = appearance68;
            this.cb_vat_account_name.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_vat_account_name.DisplayLayout.Override.CellPadding = 0;
            appearance69.BackColor = System.Drawing.SystemColors.Control;
            appearance69.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance69.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance69.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance69.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_vat_account_name.DisplayLayout.Override.GroupByRowAppearance = appearance69;
            appearance70.TextHAlignAsString = "Left";
            this.cb_vat_account_name.DisplayLayout.Override.HeaderAppearance = appearance70;
            this.cb_vat_account_name.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_vat_account_name.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.cb_vat_account_name.DisplayLayout.Override.RowAppearance = appearance71;
            this.cb_vat_account_name.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance72.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_vat_account_name.DisplayLayout.Override.TemplateAddRowAppearance = appearance72;
            this.cb_vat_account_name.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_vat_account_name.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_vat_account_name.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_vat_account_name.LimitToList = true;
            this.cb_vat_account_name.Location = new System.Drawing.Point(202, 102);
            this.cb_vat_account_name.Name = "cb_vat_account_name";
            this.cb_vat_account_name.ReadOnly = true;
            this.cb_vat_account_name.Size = new System.Drawing.Size(204, 22);
            this.cb_vat_account_name.TabIndex = 10;
            ultraToolTipInfo4.ToolTipText = "Tryk F5 for søgefunktion";
            this.ToolTips.SetUltraToolTip(this.cb_vat_account_name, ultraToolTipInfo4);
            this.cb_vat_account_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.account_text_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Tekst";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(19, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Id:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 79);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Moms %";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 137);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Modkonto";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(21, 107);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Konto";
            // 
            // _TextArchiv_Toolbars_Dock_Area_Top
            // 
            this._TextArchiv_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TextArchiv_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._TextArchiv_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._TextArchiv_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TextArchiv_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._TextArchiv_Toolbars_Dock_Area_Top.Name = "_TextArchiv_Toolbars_Dock_Area_Top";
            this._TextArchiv_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(730, 55);
            this._TextArchiv_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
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
            // _TextArchiv_Toolbars_Dock_Area_Bottom
            // 
            this._TextArchiv_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TextArchiv_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._TextArchiv_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._TextArchiv_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TextArchiv_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._TextArchiv_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 444);
            this._TextArchiv_Toolbars_Dock_Area_Bottom.Name = "_TextArchiv_Toolbars_Dock_Area_Bottom";
            this._TextArchiv_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(730, 8);
            this._TextArchiv_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TextArchiv_Toolbars_Dock_Area_Left
            // 
            this._TextArchiv_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TextArchiv_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._TextArchiv_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._TextArchiv_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TextArchiv_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._TextArchiv_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._TextArchiv_Toolbars_Dock_Area_Left.Name = "_TextArchiv_Toolbars_Dock_Area_Left";
            this._TextArchiv_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 389);
            this._TextArchiv_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _TextArchiv_Toolbars_Dock_Area_Right
            // 
            this._TextArchiv_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TextArchiv_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._TextArchiv_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TextArchiv_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TextArchiv_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._TextArchiv_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(722, 55);
            this._TextArchiv_Toolbars_Dock_Area_Right.Name = "_TextArchiv_Toolbars_Dock_Area_Right";
            this._TextArchiv_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 389);
            this._TextArchiv_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // tax_code_Fill_Panel.ClientArea
            // 
            this.tax_code_Fill_Panel.ClientArea.Controls.Add(this.tc_vat_code);
            this.tax_code_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.tax_code_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tax_code_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.tax_code_Fill_Panel.Name = "tax_code_Fill_Panel";
            this.tax_code_Fill_Panel.Size = new System.Drawing.Size(714, 389);
            this.tax_code_Fill_Panel.TabIndex = 8;
            // 
            // tc_vat_code
            // 
            this.tc_vat_code.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tc_vat_code.Controls.Add(this.ultraTabPageControl1);
            this.tc_vat_code.Controls.Add(this.ultraTabPageControl2);
            this.tc_vat_code.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_vat_code.Location = new System.Drawing.Point(0, 0);
            this.tc_vat_code.Margin = new System.Windows.Forms.Padding(4);
            this.tc_vat_code.Name = "tc_vat_code";
            this.tc_vat_code.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tc_vat_code.Size = new System.Drawing.Size(714, 389);
            this.tc_vat_code.TabIndex = 16;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Generelt";
            this.tc_vat_code.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Margin = new System.Windows.Forms.Padding(4);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(710, 363);
            // 
            // ToolTips
            // 
            this.ToolTips.ContainingControl = this;
            // 
            // tax_code
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(730, 452);
            this.Controls.Add(this.tax_code_Fill_Panel);
            this.Controls.Add(this._TextArchiv_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._TextArchiv_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._TextArchiv_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._TextArchiv_Toolbars_Dock_Area_Top);
            this.Name = "tax_code";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Vat codes";
            this.Load += new System.EventHandler(this.tax_code_Load);
            this.Shown += new System.EventHandler(this.tax_code_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tax_code_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_vat_code)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gb_vat_code)).EndInit();
            this.gb_vat_code.ResumeLayout(false);
            this.gb_vat_code.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_short_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_c_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_m_date)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_type)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_import_offset_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_account)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_free_rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_rate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_vat_code_txt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_import_offset_account_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_account_name)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.tax_code_Fill_Panel.ClientArea.ResumeLayout(false);
            this.tax_code_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tc_vat_code)).EndInit();
            this.tc_vat_code.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
