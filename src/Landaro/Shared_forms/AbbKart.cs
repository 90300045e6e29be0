/*
 * Helper and event code for the AbbKart form. It selects numeric editor text on entry and looks up
 * rows by VareNr or DebitorNr in in-memory tables. It loads, fills and edits notes from the text
 * archive shown in grid_notes, opens a calculator on Ctrl+Shift for the two price fields, and
 * exports grids to Excel from the local menu. It also lays out the department dropdown and
 * switches the search tool and edit modes when tabs change. load_notes rebuilds _dsnotes, _bsnotes
 * and the grid binding, which add_empty_row and note_dialog_popup then work on.
 * mcTab_SelectedTabChanging stores the index being left in mcTab_ChangeFromIndex, which
 * mcTab_SelectedTabChanged reads straight after.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class AbbKart : Form
    {
        /// <summary>
        /// Enter handler that selects the whole text so typing replaces it; wire it only to
        /// UltraNumericEditor controls, because the as-cast gives null for any other sender.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            Infragistics.Win.UltraWinEditors.UltraNumericEditor get_sender =
                sender as Infragistics.Win.UltraWinEditors.UltraNumericEditor;
            get_sender.SelectionStart = 0;
            get_sender.SelectionLength = get_sender.Text.Length;
        }

        /// <summary>
        /// Returns true when _dtVareSoeg has at least one row whose VareNr equals _vareNo; a null
        /// number is searched as an empty string, and any exception from Select, such as a missing
        /// VareNr column, gives false.
        /// </summary>
        private bool GetVareNummerFromAbbType(DataTable _dtVareSoeg, string _vareNo)
        {
            bool bechk = false;

            DataRow drcseek = null;
            try
            {
                // Single quotes are doubled so the filter stays valid, e.g. A'1 becomes
                // VareNr='A''1'.
                DataRow[] foundcur = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");
                if (foundcur.Length > 0)
                {
                    bechk = true;
                    drcseek = foundcur[0];
                }
                else
                {
                    bechk = false;
                    drcseek = null;
                }
            }
            catch
            {
                bechk = false;
                drcseek = null;
            }

            return bechk;
        }

        /// <summary>
        /// Returns a new table holding copies of all matching DebitorNr rows with the source
        /// schema; with no match or on an exception it returns an empty table without columns, so
        /// check Rows.Count before reading fields.
        /// </summary>
        private DataTable GetDebitorOne(DataTable _dtDebitorSoeg, string _debitorNo)
        {
            DataTable _dtDebitor = new DataTable();
            try
            {
                DataRow[] foundcur = _dtDebitorSoeg.Select("DebitorNr='" + (_debitorNo ?? "").Replace("'", "''") + "'");
                if (foundcur.Length > 0)
                {
                    _dtDebitor = foundcur.CopyToDataTable();
                }
            }
            catch
            {
            }

            return _dtDebitor;
        }

        /// <summary>
        /// Fills default values into the row _bsnotes currently points at and does nothing when
        /// there is no current row; relation is set from tbAbbNr, the same key load_notes filters
        /// on.
        /// </summary>
        private void add_empty_row()
        {
            if (_bsnotes.Current != null)
            {
                DataRow dr = ((DataRowView)_bsnotes.Current).Row;

                dr["Company"] = GlobalVar.ActiveId;
                dr["modul"] = "Salg";
                dr["form"] = "AbbKart";
                dr["text"] = "";
                dr["shortcut"] = "";
                dr["relation"] = tbAbbNr.Value;
                dr["category"] = 0;
                dr["longtext"] = "";
                // Creation and modification stamps both start as now and the current user.
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = GlobalVar._CurrentUserId;
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = GlobalVar._CurrentUserId;
            }
        }

        /// <summary>
        /// Replaces the notes data set, binding source and table with new instances and binds
        /// grid_notes to archive rows for modul Salg, form AbbKart and the current tbAbbNr, ordered
        /// newest first; with no tbAbbNr the grid is left unbound.
        /// </summary>
        private void load_notes()
        {
            using (db_conn con = new db_conn())
            {
                _dsnotes = new DataSet();
                _bsnotes = new BindingSource();
                _dtnotes = new DataTable();

                if (_dsnotes.Tables.Contains("TextArchiv"))
                {
                    _dsnotes.Tables.Remove("TextArchiv");
                    _dsnotes.Tables.Clear();
                }

                if (_bsnotes.Contains("TextArchiv")) { _bsnotes.Remove("TextArchiv"); }

                // The old binding is cleared before the new one is set, so the grid never points
                // at the replaced binding source.
                grid_notes.DataBindings.Clear();
                grid_notes.DataSource = null;

                if (tbAbbNr.Value != null)
                {
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Salg", "AbbKart", tbAbbNr.Value.ToString(), "c_date DESC", con.da);

                    // DataMember below looks up a table named TextArchiv in _dsnotes, so the
                    // returned table must carry that name.
                    _dsnotes.Tables.Add(_dtnotes);

                    // Marks the loaded rows as unchanged, so only later user edits count as
                    // pending changes.
                    _dsnotes.AcceptChanges();

                    _bsnotes.DataSource = _dsnotes;
                    _bsnotes.DataMember = "TextArchiv";

                    grid_notes.SetDataBinding(_bsnotes, "");

                    grid_notes.Refresh();
                }
            }
        }

        /// <summary>
        /// Shows the active note's longtext in NotatForm; on OK the text is written back to the
        /// cell and UpdateData commits the grid edit to its data source. Needs an active row with a
        /// non-null longtext, and always returns an empty string.
        /// </summary>
        private string note_dialog_popup()
        {
            string _Msg = "";

            NotatForm NotatForm = new NotatForm(fixed_texts.Noter);
            NotatForm.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            // Places the caret at the start with nothing selected.
            NotatForm.tbNotat.Select(0, 0);
            DialogResult dlr = NotatForm.ShowDialog();
            if (dlr == System.Windows.Forms.DialogResult.OK)
            {
                grid_notes.ActiveRow.Cells["longtext"].Value = NotatForm.tbNotat.Text;
                grid_notes.UpdateData();
            }
            NotatForm.Dispose();

            return _Msg;
        }

        /// <summary>
        /// Ctrl held while Shift is pressed opens a calculator for tbPris, but only when the field
        /// is enabled and editable.
        /// </summary>
        private void tbPris_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.ShiftKey)
            {
                if (this.tbPris.Enabled == true && this.tbPris.ReadOnly == false)
                {
                    decimal _numset = 0;
                    decimal.TryParse(this.tbPris.Text, out _numset);
                    // Text is tried first and Value is the fallback when Text parses as zero or
                    // fails; e.g. unparsable text with Value 12.5 starts the calculator at 12.5,
                    // and if both give 0 it starts empty.
                    if (_numset == 0) decimal.TryParse(this.tbPris.Value.ToString(), out _numset);
                    string _calcVal = "";
                    decimal _decimal = 0;
                    Landaro_calculator _calc = new Landaro_calculator();

                    if (_numset != 0)
                        _calc.ultraCalculator1.ParseString(_numset.ToString(GlobalVar.use_decimals_format));

                    _calc.ShowDialog();

                    if (_calc.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        // The result goes through use_decimals_format and back through TryParse,
                        // so it ends up rounded to that format, and a failed parse stores 0.
                        _calcVal = _calc.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format);
                        decimal.TryParse(_calcVal, out  _decimal);
                        this.tbPris.Value = _decimal;
                    }
                    _calc.Dispose();
                }
            }
        }

        /// <summary>
        /// Same calculator flow as tbPris_KeyDown, applied to tbCostPrice.
        /// </summary>
        private void tbCostPrice_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control == true && e.KeyCode == Keys.ShiftKey)
            {
                if (this.tbCostPrice.Enabled == true && this.tbCostPrice.ReadOnly == false)
                {
                    decimal _numset = 0;
                    decimal.TryParse(this.tbCostPrice.Text, out _numset);
                    if (_numset == 0) decimal.TryParse(this.tbCostPrice.Value.ToString(), out _numset);
                    string _calcVal = "";
                    decimal _decimal = 0;
                    Landaro_calculator _calc = new Landaro_calculator();

                    if (_numset != 0)
                        _calc.ultraCalculator1.ParseString(_numset.ToString(GlobalVar.use_decimals_format));

                    _calc.ShowDialog();

                    if (_calc.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        _calcVal = _calc.ultraCalculator1.DisplayValue.ToString(GlobalVar.use_decimals_format);
                        decimal.TryParse(_calcVal, out  _decimal);
                        this.tbCostPrice.Value = _decimal;
                    }
                    _calc.Dispose();
                }
            }
        }

        /// <summary>
        /// Disposes designer components before the base form.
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

    #region Local_menu

    partial class AbbKart
    {
        /// <summary>
        /// Collapses the local menu splitter first, then acts on the clicked item's key; unknown
        /// keys only collapse it.
        /// </summary>
        private void local_menu_ItemClick(object sender, ItemEventArgs e)
        {
            this.local_menu_splitter.Collapsed = true;

            string _key = e.Item.Key;

            switch (_key)
            {
                #region list_to_excel

                case "list_to_excel":
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();

                    string _Msg = "";

                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                    // On success Grid_export.excel returns true and puts the written file path
                    // into _Msg, which Process.Start opens with the program associated with that
                    // file.
                    if (Grid_export.excel(this.gridAbbList, ref _Msg) == true)
                    {
                        _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                        if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Diagnostics.Process.Start(_Msg);
                        }
                    }
                    else
                    {
                        _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                    }

                    _runWaitForm.CloseWaitForm(100);
                    _runWaitForm.Dispose();
                    break;

                #endregion list_to_excel

                #region lines_to_excel

                case "lines_to_excel":
                    // Line export runs only when a row is active in gridAbbList; otherwise nothing
                    // happens and no wait form is shown.
                    if (this.gridAbbList.ActiveRow != null && this.gridAbbList.ActiveRow.Index != -1)
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();

                        string _Msg1 = "";

                        _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                        if (Grid_export.excel(this.gridLinjer, ref _Msg1) == true)

                        {
                            _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");
                            if (MessageBoxLandaro.Show("Åbne fil i Excel", "Ønsker du at åbne filen i Excel?", MessageBoxButtons.YesNo, MessageBoxIcon.None) == System.Windows.Forms.DialogResult.Yes)
                            {
                                System.Diagnostics.Process.Start(_Msg1);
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

                #endregion lines_to_excel

                default:
                    break;
            }
        }

        #endregion Local_menu

        /// <summary>
        /// Applies only when departments are licensed: hides every column, passes each one to
        /// GridFilter.@default, then shows just the name column for single-row selection.
        /// </summary>
        private void Cb_departments_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // for Avdeling
            if (LicenseUtils.Departments == true)
            {
                int _columnCount = 0;
                // ++ Avdeling
                Cb_departments.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
                Cb_departments.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
                Cb_departments.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

                UltraGridBand _band = e.Layout.Bands[0];

                for (int i = 0; i <= _band.Columns.Count - 1; i++)
                {
                    _band.Columns[i].Hidden = true;

                    GridFilter.@default = _band.Columns[i];
                }

                // _columnCount becomes 1 here, so name takes visible position 1.
                _columnCount += 1;

                _band.Columns["name"].Header.Caption = "Afdeling";
                _band.Columns["name"].Width = 150;
                _band.Columns["name"].Hidden = false;
                _band.Columns["name"].Header.VisiblePosition = _columnCount;
                _band.Columns["name"].SortIndicator = SortIndicator.Descending;
                _band.Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                _band.Columns["name"].CellActivation = Activation.Disabled;

                e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            } // -- Avdeling
        }

        #region MasterDetailTabs

        /// <summary>
        /// Saves the index of the tab being left before the change; if no tab is selected the
        /// previous value stays.
        /// </summary>
        private void mcTab_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {
            if (mcTab.SelectedTab != null)
                mcTab_ChangeFromIndex = mcTab.SelectedTab.Index;
        }

        /// <summary>
        /// Search and its F5 shortcut are available only on the first tab.
        /// </summary>
        private void mcTab_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            //set tool search button enable/disable
            if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
            {
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = true;

                this.ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.F5;
            }
            else
            {
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Enabled = false;
                this.ultraToolbarsManager1.Tools["search"].SharedProps.Shortcut = Shortcut.None;
            }

            // After leaving tab 3 the edit modes are left as they were; otherwise tabs 0 and 1
            // enable AbbEnable and disable AbbLineEnable, tab 2 does the reverse, and higher tabs
            // change nothing.
            if (mcTab_ChangeFromIndex != 3)
            {
                if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 0)
                {
                    AbbEnable("enable");
                    AbbLineEnable("disable");
                }
                else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 1)
                {
                    AbbEnable("enable");
                    AbbLineEnable("disable");
                }
                else if (mcTab.SelectedTab != null && mcTab.SelectedTab.Index == 2)
                {
                    AbbEnable("disable");
                    AbbLineEnable("enable");
                }
            }
        }
        #endregion MasterDetailTabs
    }
}
