/*
 * Manages the Subscriptions form's toolbar states, price display, row lookups, notes, calculator
 * popups, Excel export and tab switching. AbbEnable and AbbLineEnable switch the header and line
 * toolbar tools between an enabled and a disabled set, and the tab handlers choose between them by
 * tab index. upd_prices either shows read-only labels holding prices taken from the product and
 * debtor price code, or restores the editable price boxes. Notes are read from a text archive
 * keyed by module "Salg", form "AbbKart" and the subscription number, and add_empty_row stamps new
 * rows with those same keys. The tab Changing handler stores the index of the tab being left in
 * mcTab_ChangeFromIndex, and the Changed handler reads it to skip tool toggling when leaving tab
 * 3.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{

    public partial class Subscriptions : Form
    {
        /// <summary>
        /// AbbEnable(string _mode)
        /// Forskellige mulige mode's er:
        /// add, edit, cancel, save  =  enable, disable
        /// </summary>        
        private void AbbEnable(string _mode)
        {
            // Any exception, such as a tool key missing from the toolbar, is logged with
            // Log_files.Error_log_email under a timestamp built from DateTime.Now with slashes and
            // spaces turned into underscores and colons removed. Tools set before the failure keep
            // their new state.
            try
            {
                // The mode is compared after ToLower, so "Enable" works too. Any mode other than
                // "enable", "disable" or an empty string leaves every tool unchanged. A null mode
                // throws in ToLower and ends in the catch.
                if (_mode.ToLower() == "enable")
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    // In the enabled set only add and edit are available, while save and cancel
                    // stay off.
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                }
                else if (_mode.ToLower() == "disable" || _mode.ToLower() == "")
                {
                    // An empty mode counts as "disable" and turns all four header tools off.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                }
            }
            catch (Exception _ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs AbbEnable (#EnableDisable)", _ex, ""); }
        }

        /// <summary>
        /// AbbLineEnable(string _mode)
        /// Forskellige mulige mode's er:
        /// add, edit, cancel, save  =  enable, disable
        /// </summary>        
        private void AbbLineEnable(string _mode)
        {
            try
            {
                // The mode rules are the same as in AbbEnable: case-insensitive, with empty
                // meaning disable and any other value changing nothing.
                if (_mode.ToLower() == "enable")
                {
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;
                    // editline is enabled only when gridLinjer has at least one row, so with zero
                    // lines there is nothing to edit.
                    if (this.gridLinjer.Rows.Count > 0)
                    {
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;

                    }
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                    // deleteline is enabled whatever the row count, unlike editline.
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;

                }
                else if (_mode.ToLower() == "disable" || _mode.ToLower() == "")
                {
                    // Disabling turns off all five line tools.
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;

                }
            }
            catch (Exception _ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs AbbLineEnable (#EnableDisable)", _ex, ""); }
        }

        /// <summary>
        /// When cbPriceFromVare is checked, prices come from the product whose number is in
        /// tbVareNummer, and labels overlay the hidden price boxes. When it is unchecked, the
        /// editable boxes return. If the product lookup returns null, visibility is left exactly as
        /// it was.
        /// </summary>
        private void upd_prices()
        {
            if (cbPriceFromVare.CheckState == CheckState.Checked)
            {
                product_static_list _product_from_vareno = ProductTools.GetStaticProduct(this.tbVareNummer.Text); // get product from varenummer
                if (_product_from_vareno != null)
                {
                    decimal _salesprice_from_varegruppe = 0.00m;
                    string _salessaleCode = "";
                    // The debtor's price code is used only when exactly one debtor row is loaded.
                    // With zero or several rows an empty code goes to GetPrisVare.
                    if (this._dtDebitorOne.Rows.Count == 1)
                    {
                        _salessaleCode = this._dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                    }
                    _salesprice_from_varegruppe = InventoryFunctions.GetPrisVare(this.tbVareNummer.Text, _salessaleCode, "");

                    decimal _cost_price = 0.00m;
                    // Convert.ToString turns a null StdKost into an empty string, so an unparsable
                    // or missing cost leaves _cost_price at 0.
                    decimal.TryParse(Convert.ToString(_product_from_vareno.StdKost), out _cost_price);
                    decimal _salesprice_from_line = 0.00m;
                    decimal.TryParse(Convert.ToString(this.tbPris.Value), out _salesprice_from_line);
                    decimal _tbAntal = 0.00m;
                    // Quantity is 0 when tbAntal's value does not parse, which makes the total
                    // label 0.00.
                    decimal.TryParse(Convert.ToString(this.tbAntal.Value), out _tbAntal);

                    this.Lbl_Pris.Visible = true;
                    this.Lbl_Ialt.Visible = true;
                    this.Lbl_CostPrice.Visible = true;
                    this.tbPris.Visible = false;
                    this.tbIalt.Visible = false;
                    this.tbCostPrice.Visible = false;
                    // The labels take the boxes' positions, so they appear where the hidden boxes
                    // were.
                    this.Lbl_Pris.Location = this.tbPris.Location;
                    this.Lbl_Ialt.Location = this.tbIalt.Location;
                    this.Lbl_CostPrice.Location = this.tbCostPrice.Location;
                    this.Lbl_Pris.Text = _salesprice_from_varegruppe.ToString("#,##0.00");
                    // The total is quantity times the price from GetPrisVare. For example, 3 ×
                    // 12.50 shows "37.50"; with comma grouping and point decimals, 1234.5 would
                    // show "1,234.50".
                    this.Lbl_Ialt.Text = (_tbAntal * _salesprice_from_varegruppe).ToString("#,##0.00");
                    // The cost label shows the product's StdKost, not the value in tbCostPrice.
                    this.Lbl_CostPrice.Text = _cost_price.ToString("#,##0.00");
                }
            }
            else
            {
                // Unchecked: the labels are hidden and the editable boxes are shown again, so the
                // user types prices by hand.
                this.Lbl_Pris.Visible = false;
                this.Lbl_Ialt.Visible = false;
                this.Lbl_CostPrice.Visible = false;
                this.tbPris.Visible = true;
                this.tbIalt.Visible = true;
                this.tbCostPrice.Visible = true;
            }
        }

        /// <summary>
        /// Returns the first row whose DebitorNr equals the given number. A null number is searched
        /// as an empty string, and single quotes are doubled, so O'Neil becomes 'O''Neil' in the
        /// filter expression. Returns null when nothing matches or when Select throws, for example
        /// on a null table or a missing DebitorNr column.
        /// </summary>
        private DataRow get_debitor_row_from_datatable(DataTable _dt_debitor_search, string _deb_no)
        {
            DataRow _d_row_tosend = null;
            try
            {
                DataRow[] _d_row = _dt_debitor_search.Select("DebitorNr='" + (_deb_no ?? "").Replace("'", "''") + "'");
                if (_d_row.Length > 0)
                {
                    // With duplicate debtor numbers only the first match returned by Select is
                    // used.
                    _d_row_tosend = _d_row[0];
                }
                else
                {
                    _d_row_tosend = null;
                }
            }
            catch { _d_row_tosend = null; }
            return _d_row_tosend;
        }

        /// <summary>
        /// TextBox, Enter(): Marker / selectere TextBox'es tekst
        /// </summary>        
        private void tbx_enter(object sender, EventArgs e)
        {
            (sender as UltraNumericEditor).SelectionStart = 0;
            (sender as UltraNumericEditor).SelectionLength = (sender as UltraNumericEditor).Text.Length;
        }

        /// <summary>
        /// Returns true when at least one row in _dtVareSoeg has a VareNr equal to the given
        /// number, using the same null and quote handling as the debtor lookup. Returns false on no
        /// match or on any exception.
        /// </summary>
        private bool GetVareNummerFromAbbType(DataTable _dtVareSoeg, string _vareNo)
        {
            bool _found = false;
            try
            {
                DataRow[] _d_row = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");
                if (_d_row.Length > 0)
                {
                    _found = true;
                    DataRow _debitor = _d_row[0]; // debitor get first row of all search
                }
                else
                {
                    _found = false;
                }
            }
            catch { _found = false; }
            return _found;
        }

        /// <summary>
        /// Copies every row matching the debtor number into a new table through CopyToDataTable,
        /// which keeps the source columns. On no match or on an exception it returns an empty table
        /// with no columns and zero rows, never null.
        /// </summary>
        private DataTable GetDebitorOne(DataTable _dtDebitorSoeg, string _debitorNo)
        {
            DataTable _dt = new DataTable();
            try
            {
                DataRow[] _d_row = _dtDebitorSoeg.Select("DebitorNr='" + (_debitorNo ?? "").Replace("'", "''") + "'");
                if (_d_row.Length > 0)
                {
                    _dt = _d_row.CopyToDataTable();
                }
            }
            catch
            {
                // Exceptions are swallowed, so the caller gets the empty table.
                ;
            }
            return _dt;
        }


        #region Text Archiv
        /// <summary>
        /// Fills the current notes row with defaults: the active company, module "Salg", form
        /// "AbbKart", the subscription number as relation, empty texts, category 0, and creation
        /// and change stamps for the current user and time. The module, form and relation match the
        /// filter in load_notes, so the note is found again on reload. Nothing happens when
        /// _bsnotes has no current row.
        /// </summary>
        private void add_empty_row()
        {
            if (this._bsnotes.Current != null)
            {
                DataRow _textArchiv = ((DataRowView)_bsnotes.Current).Row;
                _textArchiv["Company"] = GlobalVar.ActiveId;
                _textArchiv["modul"] = "Salg";
                _textArchiv["form"] = "AbbKart";
                _textArchiv["text"] = "";
                _textArchiv["shortcut"] = "";
                _textArchiv["relation"] = this.tbAbbNr.Value;
                _textArchiv["category"] = 0;
                _textArchiv["longtext"] = "";
                _textArchiv["c_date"] = DateTime.Now;
                _textArchiv["c_by"] = GlobalVar._CurrentUserId;
                _textArchiv["m_date"] = DateTime.Now;
                _textArchiv["m_by"] = GlobalVar._CurrentUserId;
            }
        }

        /// <summary>
        /// Rebuilds the notes binding from scratch with a new DataSet, BindingSource and table on
        /// each call. The grid is unbound first and bound again only when tbAbbNr has a value. With
        /// no subscription number the grid is left with no data source.
        /// </summary>
        private void load_notes()
        {
            // The db_conn is disposed when the using block ends, and its da adapter runs the
            // archive query.
            using (db_conn db_conn = new db_conn())
            {
                _dsnotes = new DataSet();
                _bsnotes = new BindingSource();
                _dtnotes = new DataTable();

                if (this._dsnotes.Tables.Contains("TextArchiv"))
                {
                    this._dsnotes.Tables.Remove("TextArchiv");
                    this._dsnotes.Tables.Clear();
                }

                if (this._bsnotes.Contains("TextArchiv"))
                {
                    this._bsnotes.Remove("TextArchiv");
                }
                // Clearing DataBindings and DataSource detaches the grid from the previous source
                // before the new binding is set.
                this.grid_notes.DataBindings.Clear();
                this.grid_notes.DataSource = null;

                if (this.tbAbbNr.Value != null)
                {
                    // Loads the notes for this subscription number under module "Salg" and form
                    // "AbbKart", newest first by c_date.
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Salg", "AbbKart", this.tbAbbNr.Value.ToString(), "c_date DESC", db_conn.da);
                    _dsnotes.Tables.Add(_dtnotes);
                    // AcceptChanges marks the loaded rows as unchanged, so only later additions
                    // and edits show as pending changes.
                    _dsnotes.AcceptChanges();
                    _bsnotes.DataSource = _dsnotes;
                    // The binding relies on the returned table being named TextArchiv inside the
                    // DataSet.
                    _bsnotes.DataMember = "TextArchiv";
                    this.grid_notes.SetDataBinding(this._bsnotes, "");
                    this.grid_notes.Refresh();
                }
            }
        }

        /// <summary>
        /// Opens NotatForm filled with the longtext of the active notes row. On OK it writes the
        /// edited text back, and UpdateData commits the grid edit to the bound row. It needs an
        /// active row, because a null ActiveRow throws. It returns an empty string in every case.
        /// </summary>
        private String note_dialog_popup()
        {
            string string_to_return = "";
            NotatForm _notatform = new NotatForm(fixed_texts.Kommentar);

            _notatform.tbNotat.Text = this.grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            // Select(0, 0) puts the caret at the start with no text selected.
            _notatform.tbNotat.Select(0, 0);
            if (_notatform.ShowDialog() == DialogResult.OK)
            {
                this.grid_notes.ActiveRow.Cells["longtext"].Value = _notatform.tbNotat.Text;
                this.grid_notes.UpdateData();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            _notatform.Dispose();
            return string_to_return;
        }
        #endregion

        /// <summary>
        /// Pressing Shift while Ctrl is held opens the calculator for tbPris, but only when the box
        /// is enabled and not read-only. The start value is parsed from Text, with Value as the
        /// fallback. The calculator is seeded only with a nonzero value.
        /// </summary>
        void tbPris_KeyDown(object sender, KeyEventArgs e)
        {
            #region
            if (e.Control
            && e.KeyCode == Keys.ShiftKey && this.tbPris.Enabled
             && !this.tbPris.ReadOnly)
            {

                decimal _ol_decimal = 0.00m;
                decimal.TryParse(this.tbPris.Text, out _ol_decimal);
                // Text may fail to parse or give 0, for example when it holds formatting, so Value
                // is tried next.
                if (_ol_decimal == 0.00m)
                {
                    decimal.TryParse(this.tbPris.Value.ToString(), out _ol_decimal);
                }
                decimal _new_ol_decimal = 0.00m;

                Landaro_calculator _calc = new Landaro_calculator();
                // A zero start value leaves the calculator empty instead of showing 0.
                if (_ol_decimal != 0.00m)
                {
                    _calc.ultraCalculator1.ParseString(_ol_decimal.ToString(GlobalVar.use_decimals_format));
                }
                _calc.ShowDialog();
                if (_calc.DialogResult == DialogResult.OK)
                {
                    // The result is formatted with use_decimals_format and parsed back. If parsing
                    // fails, 0 is written into tbPris.
                    decimal.TryParse(_calc.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format), out _new_ol_decimal);
                    this.tbPris.Value = _new_ol_decimal;
                }
                _calc.Dispose();
            }
            #endregion
        }

        /// <summary>
        /// This works the same way as tbPris_KeyDown, but for tbCostPrice: Ctrl+Shift, only while
        /// it is editable, seeded with a nonzero current value.
        /// </summary>
        void tbCostPrice_KeyDown(object sender, KeyEventArgs e)
        {
            #region
            if (e.Control
            && e.KeyCode == Keys.ShiftKey
             && this.tbCostPrice.Enabled
             && !this.tbCostPrice.ReadOnly)
            {

                decimal _ol_decimal = 0.00m;
                decimal.TryParse(this.tbCostPrice.Text, out _ol_decimal);
                if (_ol_decimal == 0.00m)
                {
                    decimal.TryParse(this.tbCostPrice.Value.ToString(), out _ol_decimal);
                }
                decimal _new_ol_decimal = 0.00m;

                Landaro_calculator _calc = new Landaro_calculator();
                if (_ol_decimal != 0.00m)
                {
                    _calc.ultraCalculator1.ParseString(_ol_decimal.ToString(GlobalVar.use_decimals_format));
                }
                _calc.ShowDialog();
                if (_calc.DialogResult == DialogResult.OK)
                {
                    // A parse failure here also writes 0 into tbCostPrice on OK.
                    decimal.TryParse(_calc.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format), out _new_ol_decimal);
                    this.tbCostPrice.Value = _new_ol_decimal;
                }
                _calc.Dispose();
            }
            #endregion
        }

        #region Actions [ local_menu_ItemClick ]

        /// <summary>
        /// The menu splitter collapses for every item, including unknown keys, which do nothing
        /// else. "list_to_excel" exports gridAbbList, and "lines_to_excel" exports gridLinjer.
        /// </summary>
        void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            this.local_menu_splitter.Collapsed = true;
            switch (e.Item.Key)
            {
                case "list_to_excel":
                    {
                        this._runWaitForm = new WaitFormSmall();
                        this._runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                        string _saved_file_path = "";
                        // Grid_export.excel reports success and returns the saved path through the
                        // ref argument.
                        if (Grid_export.excel(this.gridAbbList, ref _saved_file_path))
                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                            {
                                // Opens the saved file with the application the shell associates
                                // with it.
                                System.Diagnostics.Process.Start(_saved_file_path);
                            }
                        }
                        else
                        {
                            _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                        }
                        // The wait form is closed and disposed whether the export succeeded or
                        // failed.
                        _runWaitForm.CloseWaitForm(100);
                        _runWaitForm.Dispose();
                        break;
                    }
                case "lines_to_excel":
                    {
                        // Lines are exported only when a subscription row is active, and a row
                        // with index -1 is treated as no selection. Otherwise the case does
                        // nothing.
                        if (this.gridAbbList.ActiveRow != null && this.gridAbbList.ActiveRow.Index != -1)
                        {
                            this._runWaitForm = new WaitFormSmall();
                            this._runWaitForm.Show();
                            _runWaitForm.SetLoaderText("Eksporter til Excel", 5);
                            string _saved_file_path = "";
                            if (Grid_export.excel(this.gridLinjer, ref _saved_file_path))
                            {
                                _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                                if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel", MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                                {
                                    System.Diagnostics.Process.Start(_saved_file_path);
                                }
                            }
                            else
                            {
                                _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                            }
                            _runWaitForm.CloseWaitForm(100);
                            _runWaitForm.Dispose();
                        }
                        break;
                    }
            }
        }
        #endregion

        // all departments
        void Cb_departments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            #region
            // OBS check if license give right to use this function
            if (LicenseUtils.Departments)
            {
                // This layout runs only when the departments license flag is set. Without it the
                // combo keeps its default layout.
                int _position_counter = 0;
                this.Cb_departments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                this.Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                this.Cb_departments.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

                UltraGridBand _listBand = e.Layout.Bands[0];
                // Every column is first hidden and given the GridFilter default, so only columns
                // shown again below, here just "name", are visible.
                for (int i = 0; i <= _listBand.Columns.Count - 1; i++)
                {
                    _listBand.Columns[i].Hidden = true;
                    GridFilter.@default = _listBand.Columns[i];
                }
                #region id not visible
                // The counter moves past the hidden id slot, so "name" gets VisiblePosition 1.
                _position_counter += 1;
                #endregion
                #region afdelingsnr
                _listBand.Columns["name"].Header.Caption = "Afdeling";
                _listBand.Columns["name"].Width = 150;
                _listBand.Columns["name"].Hidden = false;
                _listBand.Columns["name"].Header.VisiblePosition = _position_counter;
                // A descending sort indicator orders the departments by name in descending order.
                _listBand.Columns["name"].SortIndicator = SortIndicator.Descending;
                _listBand.Columns["name"].CellAppearance.TextHAlign = HAlign.Left;
                _listBand.Columns["name"].CellActivation = Activation.NoEdit;
                #endregion

                // Clicking any cell selects the whole row, and only one row can be selected at a
                // time.
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            }
            #endregion
        }

        /// <summary>
        /// SelectedTab is still the tab being left at this point, so its index is saved for the
        /// Changed handler.
        /// </summary>
        void mcTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (this.mcTab.SelectedTab != null)
            {
                this.mcTab_ChangeFromIndex = this.mcTab.SelectedTab.Index;
            }
        }

        /// <summary>
        /// Only tab 0 enables search and binds it to F5. Other tabs remove the shortcut, which
        /// leaves F5 free for handlers such as cbType_KeyDown.
        /// </summary>
        void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 0)
            {
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }

            // When leaving tab 3, tool states stay as they were. Tabs 0 and 1 enable the header
            // tools and disable the line tools, and tab 2 does the reverse. For example, moving
            // from tab 1 to tab 2 disables add, edit, save and cancel and enables the line tools.
            // Other tab indices leave the tools untouched.
            if (this.mcTab_ChangeFromIndex != 3)
            {

                if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 0)
                {
                    this.AbbEnable("enable");
                    this.AbbLineEnable("disable");
                }
                else if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 1)
                {
                    this.AbbEnable("enable");
                    this.AbbLineEnable("disable");
                }
                else if (this.mcTab.SelectedTab != null && this.mcTab.SelectedTab.Index == 2)
                {
                    this.AbbEnable("disable");
                    this.AbbLineEnable("enable");
                }

            }



        }

        /// <summary>
        /// F5 in the type field opens the type picker.
        /// </summary>
        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                this.cbType_F5();
            }
        }

        /// <summary>
        /// Runs only while cbType is focused and editable. Each call reloads all subscription types
        /// from the database into _dtAbbTypes behind a wait form. It then shows a picker on the
        /// "TypeBeskrivelse" column, and on OK it puts the chosen row's id into cbType as a string.
        /// </summary>
        private void cbType_F5()
        {
            if (this.cbType.Focused && !this.cbType.ReadOnly)
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Typer ]..");
                using (db_conn db_conn = new db_conn())
                { this._dtAbbTypes = db_abb_func.get_all_abb_types(db_conn.da); }
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm();
                _runWaitForm.Dispose();

                // Settings are loaded first because the picker's search method and single-field
                // option are read from generally_settings.
                generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);


                SelectSearchFromGridForm_4 _valgfra_from = new SelectSearchFromGridForm_4("PurchaseOrder");
                // Copy gives the picker its own table, so changes in the picker leave _dtAbbTypes
                // unaltered.
                _valgfra_from._dtValgFra = _dtAbbTypes.Copy();
                _valgfra_from._field1_name = "TypeBeskrivelse";
                _valgfra_from._field1_title = "Type";
                _valgfra_from._field1_search = true;
                _valgfra_from._field1_width = 560;
                _valgfra_from.tbSearchText.Text = "";
                _valgfra_from.searchtext_method.Value = generally_settings.F5_searchtext_method;
                _valgfra_from.empty_grid = false;
                _valgfra_from.form_width = 650;
                _valgfra_from.use_single_search_field = generally_settings.F5_single_search_field;
                DialogResult _dialogResult = _valgfra_from.ShowDialog();
                _valgfra_from.BringToFront();
                if (_dialogResult == DialogResult.OK)
                {
                    // An OK result without an active row in the picker grid would throw here.
                    this.cbType.Value = _valgfra_from.gridValgFrom.ActiveRow.Cells["id"].Value.ToString();
                }
                _valgfra_from.Dispose();

            }
        }

        /// <summary>
        /// The type's product number fills tbVareNummer only when that box is empty, so a product
        /// number already entered is never overwritten.
        /// </summary>
        void tbTypeVareNr_ValueChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.tbVareNummer.Text))
            {
                this.tbVareNummer.Text = this.tbTypeVareNr.Text;
            }
        } //void tbTypeVareNr_ValueChanged(object sender, EventArgs e)

        /// <summary>
        /// Disposes the components container only on an explicit dispose, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }


}
