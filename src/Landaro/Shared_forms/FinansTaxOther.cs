/*
 * Maintains the rows of a "TaxMore" table in a form with a list tab and a detail tab. Load builds
 * an account lookup table for two linked combos and an enum-derived table for the report combo,
 * then binds the loaded TaxMore table through one BindingSource to both the grid and the detail
 * editors, so the grid's current row is what the editors show. Toolbar clicks drive an add or
 * edit, then save or cancel, cycle: the grid is disabled, the enabled toolbar buttons are swapped,
 * tabs are switched, and the actual persistence is handed to DbFunctionsAll. The account-number
 * and account-name combos keep each other in step through handlers that find the partner control
 * by swapping "Konto" and "Navn" in the sender's name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using GlobalCacheAll;
using GlobalFormLib;
using ToolLib;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class FinansTaxOther : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single currency source for the grid, cbKonto, tbBeskrivelse and Cb_InReport; its
        /// Position is the row being edited, saved or deleted.
        /// </summary>
        private BindingSource _bsTaxOrher = new BindingSource();
        private DataTable _dtTaxOrher = new DataTable();
        private DataSet _dsTaxOrher = new DataSet();
        /// <summary>
        /// Shared data source of both account combos. Because cbKonto and cbNavn bind the same
        /// table, a row index refers to the same account in both, which cb_RowSelected relies on.
        /// </summary>
        private DataTable _dtKonti = new DataTable();
        private DataTable dt_TaxCodeInRepport = new DataTable();

        public FinansTaxOther()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath; ///Defines where language files is located
            GlobalCache.Instance.LanguagePriFix = "GB"; ///Defines language prifix which is found in the front of text translation
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
        }

        /// <summary>
        /// KeyPreview makes the form's KeyDown see keys before the focused child control, so
        /// general shortcuts work anywhere on the form.
        /// </summary>
        private void FinansTaxOther_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.ObsidianBlack;
            // _dtKonti must be filled before BindUltraCombo runs, because BindUltraCombo binds
            // whatever table the field holds at that moment.
            _dtKonti = ListConverter.ListConverter_ToDataTable<FinansKonti>(InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
            BindUltraCombo(cbKonto, "KontoNr", "KontoNr");
            BindUltraCombo(cbNavn, "Beskrivelse", "KontoNr");

            // Only the runtime type of _TaxCodeInRepport is used; the resulting table must have
            // "ID" and "Description" columns, which the next lines and
            // Cb_InReport_InitializeLayout rely on.
            dt_TaxCodeInRepport = SystemEnums.EnumToDataTable(_TaxCodeInRepport.GetType());
            Cb_InReport.DataSource = dt_TaxCodeInRepport;
            Cb_InReport.DisplayMember = "Description";
            Cb_InReport.ValueMember = "ID";
            Cb_InReport.Value = 0;

            // DataMember "TaxMore" below is resolved by table name, so the table returned here has
            // to be named "TaxMore". AcceptChanges marks the loaded rows as unchanged, so only
            // later edits count as changes.
            _dtTaxOrher = DBMomskontiFunc.GetTaxOther();
            _dsTaxOrher.Tables.Add(_dtTaxOrher);
            _dsTaxOrher.AcceptChanges();
            _bsTaxOrher.DataSource = _dsTaxOrher;
            _bsTaxOrher.DataMember = "TaxMore";
            gridTaxOrher.SetDataBinding(_bsTaxOrher, "");
            // Simple bindings go through _bsTaxOrher rather than the table, so they follow the
            // grid's current row; cbKonto binds Text while Cb_InReport binds Value, the ID of the
            // chosen report code.
            cbKonto.DataBindings.Add("Text", _bsTaxOrher, "KontoNr");
            tbBeskrivelse.DataBindings.Add("Text", _bsTaxOrher, "Beskrivelse");
            Cb_InReport.DataBindings.Add("Value", _bsTaxOrher, "tax_in_report");
        }

        /// <summary>
        /// Only the form name and the raw key event are handed on; which keys do anything is
        /// decided inside run_general_shortcuts.
        /// </summary>
        private void FinansTaxOther_KeyDown(object sender, KeyEventArgs e)
        {
            var argse = new Landaro.Utilities.shortcuts();
            argse.name = Name;
            argse.keys_pressed = e;
            shortcuts.run_general_shortcuts(argse);
        }

        void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            DataRow r1;

            // Tool keys are lower-cased, so toolbar keys match these cases regardless of letter
            // case.
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    // The grid is disabled while editing so the current row of _bsTaxOrher cannot
                    // move away from the row being edited; save and cancel enable it again. The
                    // two pipe-separated key lists passed to ToolbarManagerEnableDisable are
                    // swapped when leaving edit mode.
                    gridTaxOrher.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);
                    // Clearing the name combo's selection keeps it from showing the previously
                    // selected account next to the empty new row.
                    cbNavn.SelectedRow = null;

                    // Company, KontoNr and Beskrivelse are filled with the active company and
                    // empty strings so the bound editors start blank instead of showing DBNull.
                    r1 = _dsTaxOrher.Tables["TaxMore"].NewRow();

                    r1["Company"] = GlobalVar.ActiveId;
                    r1["KontoNr"] = "";
                    r1["Beskrivelse"] = "";

                    _dsTaxOrher.Tables["TaxMore"].Rows.Add(r1);

                    // The row was appended to the table, so the grid's last row is activated and
                    // selected; that moves the BindingSource to it and the detail editors show the
                    // new row.
                    gridTaxOrher.Rows[(gridTaxOrher.Rows.Count - 1)].Activate();
                    gridTaxOrher.Rows[(gridTaxOrher.Rows.Count - 1)].Selected = true;
                    gridTaxOrher.Refresh();

                    DbFunctionsAll.SetMemGroupEnable(gbTaxOrher, "enable");
                    // From the list tab, add and edit both switch to the "Generelt" tab so the
                    // enabled editors are visible, and focus goes to the account number combo.
                    if (tcTaxOther.SelectedTab.Index == 0) ///Flyt fra liste til kort
                    {
                        tcTaxOther.SelectedTab = tcTaxOther.Tabs[1];
                        tcTaxOther.ActiveTab = tcTaxOther.Tabs[1];
                    }
                    cbKonto.Focus();
                    break;
                case "edit":
                    gridTaxOrher.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|delete|exitform", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(gbTaxOrher, "enable");
                    if (tcTaxOther.SelectedTab.Index == 0) ///Flyt fra liste til kort
                    {
                        tcTaxOther.SelectedTab = tcTaxOther.Tabs[1];
                        tcTaxOther.ActiveTab = tcTaxOther.Tabs[1];
                    }
                    cbKonto.Focus();
                    break;
                case "save":
                    // rowIndex1 and rowIndex are read from the current row before
                    // DoInsertUpdateCancel runs and are not used afterwards.
                    Cursor.Current = Cursors.WaitCursor;
                    DataRow r;
                    r = ((DataRowView)_bsTaxOrher.Current).Row;

                    int rowIndex1 = _dsTaxOrher.Tables["TaxMore"].Rows.IndexOf(r);
                    int rowIndex = _bsTaxOrher.Position;

                    DbFunctionsAll.DoInsertUpdateCancel("save", _bsTaxOrher, _dsTaxOrher, "TaxMore", 1, true, "id");

                    // After a save the form leaves edit mode and returns to the "Liste" tab;
                    // cancel below leaves edit mode the same way but does not change tab.
                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable(gbTaxOrher, "");
                    gridTaxOrher.Enabled = true;
                    if (tcTaxOther.SelectedTab.Index != 0)
                    {
                        tcTaxOther.SelectedTab = tcTaxOther.Tabs[0];
                        tcTaxOther.ActiveTab = tcTaxOther.Tabs[0];
                    }
                    Cursor.Current = Cursors.Default;
                    break;
                case "cancel":
                    DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsTaxOrher, _dsTaxOrher, "TaxMore", 1, true, "id");

                    DbFunctionsAll.SetMemGroupEnable(gbTaxOrher, "");

                    MenuClass.ToolbarManagerEnableDisable("add|edit|delete|exitform", "save|cancel", ultraToolbarsManager1);
                    gridTaxOrher.Enabled = true;
                    break;
                case "delete":
                    // The conditions short-circuit, so the confirmation box only appears when
                    // there is an active row and exactly one selected row, and it names that row's
                    // KontoNr.
                    if (gridTaxOrher.ActiveRow != null && gridTaxOrher.Selected.Rows.Count == 1 && LandaroMessageBox.Show("Vil du slette Afgift konto " + gridTaxOrher.ActiveRow.Cells["KontoNr"].Value.ToString() + " ?",
                        " www.vendor.example", System.Windows.Forms.MessageBoxButtons.YesNo,
                        System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                    {
                        DataRow r2;
                        r2 = ((DataRowView)_bsTaxOrher.Current).Row;

                        int deleteIndex = _dsTaxOrher.Tables["TaxMore"].Rows.IndexOf(r2);

                        // The row is removed from the in-memory table only when DoDelete returns
                        // 1; any other result leaves the table and grid as they were.
                        if (DbFunctionsAll.DoDelete(_dsTaxOrher.Tables["TaxMore"], deleteIndex, "Id") == 1)
                        {
                            // The row before the deleted one is reselected. Example: deleting the
                            // row at ListIndex 3 activates row 2; deleting the first row gives j =
                            // -1 and nothing is activated. AcceptChanges then drops the deleted
                            // row from the table.
                            int j = gridTaxOrher.ActiveRow.ListIndex - 1;
                            _dsTaxOrher.Tables["TaxMore"].Rows[deleteIndex].Delete();

                            if (j >= 0)
                            {
                                gridTaxOrher.Rows[j].Activate();
                                gridTaxOrher.Rows[j].Selected = true;
                            }

                            _dsTaxOrher.AcceptChanges();
                        }
                    }
                    break;
                case "exitform":
                    ///Norma step to close this form
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Both account combos get the same three handlers, are bound to _dtKonti and differ only
        /// in display column: cbKonto shows KontoNr, cbNavn shows Beskrivelse, and both use KontoNr
        /// as value.
        /// </summary>
        private void BindUltraCombo(Infragistics.Win.UltraWinGrid.UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            // Regest handle
            _cb.InitializeLayout += cb_InitializeLayout;
            _cb.RowSelected += cb_RowSelected;
            _cb.Leave += cb_Leave;

            _cb.SetDataBinding(_dtKonti, null);

            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Every column is hidden first and only KontoNr and Beskrivelse are shown again, at
        /// visible positions 1 and 2, so the band must contain both columns.
        /// </summary>
        private void gridTaxOrher_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;

            gridTaxOrher.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridTaxOrher.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            gridTaxOrher.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            // Hide all columns in the grid
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }


            pos++;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = pos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KontoNr"].CellDisplayStyle = CellDisplayStyle.FullEditing;

            pos++;
            band.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["Beskrivelse"].Width = 60;
            band.Columns["Beskrivelse"].Header.VisiblePosition = pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Beskrivelse"].CellDisplayStyle = CellDisplayStyle.FullEditing;

            // These layout overrides come after the designer settings, so single row selection
            // with RowSelect clicks replaces the designer's EditAndSelectText for this grid.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridTaxOrher, true, true, true, false, null, null);
        }

        /// <summary>
        /// Double-clicking a row only switches to the "Generelt" tab; the editors already follow
        /// the clicked row through the shared BindingSource.
        /// </summary>
        private void gridTaxOrher_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (tcTaxOther.SelectedTab.Index != 1)
            {
                tcTaxOther.SelectedTab = tcTaxOther.Tabs[1];
                tcTaxOther.ActiveTab = tcTaxOther.Tabs[1];
            }
        }

        private void account_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            // The designer makes the combos read-only, so F5 does nothing until ReadOnly has been
            // cleared.
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && !cb.ReadOnly)
            {
                System.Windows.Forms.DialogResult result1 = new System.Windows.Forms.DialogResult();
                // Only accounts whose KontoType is "Konto" are offered. The search returns an
                // account number; the cbNavn handler asks for the account name instead.
                string _text = F5_search.search_of_accounts(InMemoryLists.FinancialAccounts().Where(w => w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList(), cb.Text, ref result1, "KontoNr");

                // Text is only written when the search was confirmed with OK and returned a
                // non-empty value. Moving focus on afterwards raises Leave on this combo, which
                // runs cb_Leave.
                if (result1 == System.Windows.Forms.DialogResult.OK && _text != "")
                {
                    cb.Text = _text;
                    this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
                }
            }
        }

        /// <summary>
        /// Same flow as account_KeyDown, but the search returns the account's Beskrivelse, which
        /// suits cbNavn, whose display member is the account name.
        /// </summary>
        private void account_text_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (e.KeyCode == System.Windows.Forms.Keys.F5 && !cb.ReadOnly)
            {
                System.Windows.Forms.DialogResult result1 = new System.Windows.Forms.DialogResult();
                string _text = F5_search.search_of_accounts(InMemoryLists.FinancialAccounts().Where(w => w.KontoType == "Konto").OrderBy(ob => ob.account_no).ToList(), cb.Text, ref result1, "Beskrivelse");

                if (result1 == System.Windows.Forms.DialogResult.OK && _text != "")
                {
                    cb.Text = _text;
                    this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
                }
            }
        }

        private void cbKonto_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && cbKonto.Focused && !cbKonto.ReadOnly)
            {
                SelectSearchFromGridForm form_search = new SelectSearchFromGridForm();
                form_search._dtValgFra = _dtKonti;
                form_search._field1 = 1;
                form_search._field1str = "KontoNr";
                form_search._field2 = 2;
                form_search._field2str = "Beskrivelse";
                form_search._field3 = 3;
                form_search._field3str = "Kontotype";
                form_search._SearchInThisField = "Beskrivelse";
                form_search.tbSearchText.Focus();

                if (form_search.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cbKonto.Text = form_search.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
                form_search.Dispose();
            }
        }

        private void cbNavn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && cbNavn.Focused && !cbNavn.ReadOnly)
            {
                SelectSearchFromGridForm form_search = new SelectSearchFromGridForm();
                form_search._dtValgFra = _dtKonti;
                form_search._field1 = 1;
                form_search._field1str = "KontoNr";
                form_search._field2 = 2;
                form_search._field2str = "Beskrivelse";
                form_search._field3 = 3;
                form_search._field3str = "Kontotype";
                form_search._SearchInThisField = "Beskrivelse";
                form_search.tbSearchText.Focus();

                if (form_search.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cbNavn.Text = form_search.gridValgFrom.ActiveRow.Cells[2].Value.ToString();
                }
                form_search.Dispose();
            }
        }

        /// <summary>
        /// Only the Description column stays visible in the report-code dropdown; its cells are
        /// disabled so picking a row selects the value rather than editing the cell.
        /// </summary>
        private void Cb_InReport_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;

            // Hide all columns in the grid
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }


            pos++;
            band.Columns["Description"].Header.Caption = "Beskrivelse";
            band.Columns["Description"].Width = 330;
            band.Columns["Description"].Header.VisiblePosition = pos;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Description"].CellActivation = Activation.Disabled;
            band.Columns["Description"].SortIndicator = SortIndicator.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The partner is found by name: "cbKonto" becomes "cbNavn" and "cbNavn" becomes "cbKonto",
        /// so both combos must sit directly in gbTaxOrher. Emptying either combo empties the other
        /// as well.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb;
            System.Windows.Forms.Control ct = new System.Windows.Forms.Control();

            cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if (cb.Name.Contains("Konto"))
                ct = (System.Windows.Forms.Control)this.gbTaxOrher.Controls[cb.Name.Replace("Konto", "Navn")];
            else
                ct = (System.Windows.Forms.Control)this.gbTaxOrher.Controls[cb.Name.Replace("Navn", "Konto")];

            Infragistics.Win.UltraWinGrid.UltraCombo ucb = (Infragistics.Win.UltraWinGrid.UltraCombo)ct;

            if(cb.Text == "")
            {
                ucb.Text = "";
            }
        }

        /// <summary>
        /// Shared by both account combos through BindUltraCombo; KontoNr and Beskrivelse stay
        /// visible, with cells disabled and sort indicators off, and every other column of _dtKonti
        /// is hidden.
        /// </summary>
        private void cb_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int pos = 0;

            // Hide all columns in the grid
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }


            pos++;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = pos;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KontoNr"].CellActivation = Activation.Disabled;
            band.Columns["KontoNr"].SortIndicator = SortIndicator.Disabled;

            pos++;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = pos;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.Disabled;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Disabled;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Selecting a row in one account combo selects the row at the same index in the other;
        /// this works because both are bound to _dtKonti.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraCombo cb;
            System.Windows.Forms.Control ct = new System.Windows.Forms.Control();

            cb = (Infragistics.Win.UltraWinGrid.UltraCombo)sender;

            if(cb.Name.Contains("Konto"))
                ct = (System.Windows.Forms.Control)this.gbTaxOrher.Controls[cb.Name.Replace("Konto", "Navn")];
            else
                ct = (System.Windows.Forms.Control)this.gbTaxOrher.Controls[cb.Name.Replace("Navn", "Konto")];

            Infragistics.Win.UltraWinGrid.UltraCombo ucb = (Infragistics.Win.UltraWinGrid.UltraCombo)ct;

            // The partner's handler is detached first because selecting its row raises RowSelected
            // on the partner, which would call back into this method for the original combo.
            ucb.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

            try
            {
                // A null or negative selection leaves the partner unchanged. Any exception from
                // the row lookup is ignored, and the handler is attached again afterwards either
                // way.
                if (cb.SelectedRow != null && cb.SelectedRow.Index > -1)
                {
                    int _index = cb.SelectedRow.Index;
                    ucb.Rows[_index].Activate();
                    ucb.Rows[_index].Selected = true;
                }
            }
            catch
            {

            }

            ucb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }
    }
}
