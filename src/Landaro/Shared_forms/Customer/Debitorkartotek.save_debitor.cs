/*
 * Saves the customer record being edited on the Debitorkartotek form, and finds a customer picked
 * in a search dialog in gridDebitor. save_debitor runs the form's UltraValidator, then
 * Validatecontent.ValidateDebitor, then writes the Debitor table through DoInsertUpdateCancel_WOC.
 * After the write it saves the settings and copies the edited values into the list dataset, then
 * puts the form back into browse mode through the toolbar and the group boxes. SearchItem switches
 * to the first tab and opens the search. It then looks up the chosen number among the grid's
 * top-level rows, falls back to a nearby visible row or a rebound grid, centers the active row
 * with ScrollRowToMiddle and restores the tab. Both methods work on shared form state: the edit
 * set _dsdebitor/_bsdebitor, the list set _ds_debitor_list/_bs_debitor_list, and the toolbar and
 * tab controls.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using ToolLib;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// Returns true once both the UltraValidator and ValidateDebitor pass, whatever count the
        /// save call then reports. It returns false without a message of its own when the validator
        /// fails, or after a warning box when the content check fails. conn supplies the data
        /// adapter (conn.da) for the content check and settings, and the connection (conn.cn) for
        /// the write.
        /// </summary>
        bool save_debitor(Landaro.DAL.db_conn conn)
        {
            bool _return = false;

            Cursor.Current = Cursors.WaitCursor;
            // The current edit row and its index in the Debitor table are read before the save.
            // _ind is used afterwards to read the saved values for the list copy.
            DataRow dr = ((DataRowView)_bsdebitor.Current).Row;
            int _ind = _dsdebitor.Tables["Debitor"].Rows.IndexOf(dr);
            int _pos = _bsdebitor.Position;

            string message = "";
            eDebitorNr.Focus();
            UltraValidator _mcValidator = val_debitor;
            if (_mcValidator.Validate(true, true).IsValid)
            {
                // -1 stands for no selection only while the control's Value is null. int.TryParse
                // writes 0 to its out argument on failure, so a value such as "abc" reaches
                // ValidateDebitor as "0", not "-1". The same holds for _vat_code below.
                int _deb_gruppe_id = -1;
                if (eGruppe.Value != null)
                {
                    int.TryParse(eGruppe.Value.ToString(), out _deb_gruppe_id);
                }
                int _vat_code = -1;
                if (cb_vat_code.Value != null)
                {
                    int.TryParse(cb_vat_code.Value.ToString(), out _vat_code);
                }

                // ValidateDebitor gets the number, group id, currency, CVR number and VAT code as
                // text, together with the group, currency and VAT tables. On failure it fills
                // message, which the else branch shows.
                if (Validatecontent.ValidateDebitor(eDebitorNr.Text, _deb_gruppe_id.ToString(), eValuta.Text, eCVRNr.Text, _vat_code.ToString(), ref message, _dt_deb_gruppe, _dt_valuta, _dt_vat_code, conn.da))
                {
                    bool _new = false;
                    // _new comes only from whether the number field is editable, and it decides
                    // only whether the creation log line is written.
                    if (eDebitorNr.ReadOnly == false)
                    {
                        _new = true;
                    }

                    // The "save" action writes the Debitor table, keyed on "id", through conn.cn.
                    // Settings, logging and the list copy run only when it returns a positive
                    // count.
                    if (ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bsdebitor, _dsdebitor, "Debitor", 1, true, "id", conn.cn) > 0)
                    {
                        //Gem ändringar i inställnings-fliken og andre tabelle der indgår i sagen
                        save_settings(conn.da, conn.cn);

                        string _fnr = eDebitorNr.Text;
                        string _fNavn = eNavn.Text;

                        int _id = 0;
                        int.TryParse(_dsdebitor.Tables["Debitor"].Rows[0]["id"].ToString(), out _id);

                        if (_new)
                        {
                            Utilities.Log_files.AddToLandaroLog(MainModuls.CommenGlobal, "DebitorKartotek", "Debitor " + _fNavn + " - " + _fnr + " er blevet oprettet");
                        }

                        //flyt ændret tilbage til listen
                        System.Data.DataRow _dr = ((System.Data.DataRowView)_bs_debitor_list.Current).Row;
                        // The edited values go into whichever row is current in _bs_debitor_list,
                        // found by its index in the list table.
                        int _ind_list = _ds_debitor_list.Tables["Debitor"].Rows.IndexOf(_dr);

                        DataColumnCollection _dcs_list = _ds_debitor_list.Tables["Debitor"].Columns;
                        // Only columns present in both tables are copied, so a column that exists
                        // only in _dsdebitor is passed over by the Contains check. Each column is
                        // copied inside its own try, so a failing assignment loses only that one
                        // column and the loop goes on.
                        foreach (DataColumn _dc in _dsdebitor.Tables["Debitor"].Columns)
                        {
                            try
                            {
                                if (_dcs_list != null)
                                {
                                    if (_dcs_list.Contains(_dc.ColumnName))
                                    {
                                        _ds_debitor_list.Tables["Debitor"].Rows[_ind_list][_dc.ColumnName] =
                                            _dsdebitor.Tables["Debitor"].Rows[_ind][_dc.ColumnName];
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                            }

                        }
                    }

                    // These tool states are set whenever content validation passed, not only when
                    // rows were written. Add and edit are switched on, delete only if the edit
                    // table has rows, and save and cancel are switched off.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    //lås felter med andet indhold end tekst
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "");
                    // The same empty-argument call is made for each of the fourteen group boxes in
                    // turn. A group box added to the form needs its own line here to be locked
                    // after a save.
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbPayment, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTexts, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEInvoice, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Documents, "");
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTags, "");

                    // The ten TbxText fields are not covered by the group calls above, so they are
                    // locked separately.
                    ReadOnlyTbxText(true);

                    _return = true;
                }
                else
                {
                    // The validator runs once more before the warning box. The box text is the
                    // message filled by ValidateDebitor with "Fejl: " in front.
                    _mcValidator.Validate(true, false);
                    Landaro.Utilities.LandaroMessageBox.Show("Fejl: " + message, "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return _return;
        }

        /// <summary>
        /// Gives TbxText00 through TbxText09 the same read-only state. save_debitor passes true to
        /// lock them after a save.
        /// </summary>
        private void ReadOnlyTbxText(bool ReadOnly)
        {
            this.TbxText00.ReadOnly = ReadOnly;
            this.TbxText01.ReadOnly = ReadOnly;
            this.TbxText02.ReadOnly = ReadOnly;
            this.TbxText03.ReadOnly = ReadOnly;
            this.TbxText04.ReadOnly = ReadOnly;
            this.TbxText05.ReadOnly = ReadOnly;
            this.TbxText06.ReadOnly = ReadOnly;
            this.TbxText07.ReadOnly = ReadOnly;
            this.TbxText08.ReadOnly = ReadOnly;
            this.TbxText09.ReadOnly = ReadOnly;
        }

        /// <summary>
        /// Scrolls the grid that owns row so the row sits near the vertical middle of the row area.
        /// Visible rows are the region's pixel height divided by the row height: 400 px / 20 px
        /// gives 20 rows, so it steps back 10 previous siblings and shows that row first, 10 rows
        /// above the target. Near the top of the list the walk stops at the first row, so the
        /// target ends up above the middle.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid _dgvMC = (UltraGrid)row.Band.Layout.Grid;

            UIElement gridUIElement = _dgvMC.DisplayLayout.UIElement;
            // No scrolling happens when the grid has no UI element, or when no row/column region
            // element is found inside it.
            if (gridUIElement == null) return;

            UIElement rowsUIElement = gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowsUIElement == null) return;

            int visibleRowCount = rowsUIElement.Rect.Height / row.Height;
            UltraGridRow currentRow = row;
            for (int i = 0, offsetCount = visibleRowCount / 2; i < offsetCount; i++)
            {
                // HasPrevSibling and GetSibling use the same flags, so the walk never goes past
                // the first row. Once it gets there, the remaining iterations leave currentRow
                // unchanged.
                if (currentRow.HasPrevSibling(false, true)) currentRow = currentRow.GetSibling(SiblingRow.Previous, false, true);
            }

            _dgvMC.ActiveRowScrollRegion.FirstRow = currentRow;
        }

        private void SearchItem()
        {
            // The search always runs from the first tab. _valgtTab keeps the original tab, which
            // is shown again once a customer is chosen.
            int _valgtTab = this.mcTab.SelectedTab.Index;

            if (this.mcTab.SelectedTab.Index != 0)
            {
                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                this.mcTab.ActiveTab = this.mcTab.Tabs[0];
            }

            // The loader popup is shown while the search dialog loads, and it is disposed right
            // after the dialog returns, before the result is checked.
            GlobalVar.PopupLoader.LoaderText("Indlæser.. [ Debitor ]..");

            DialogResult _result = DialogResult.None;
            // search_of_debitor sets _result through ref and returns the chosen customer number.
            // Only an OK result with a non-empty number moves the grid.
            string search_select = F5_search.search_of_debitor("", ref _result, "DebitorKartotek.cs SearchItem", true);

            this.gridDebitor.Focus();
            GlobalVar.PopupLoader.LoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]");
            GlobalVar.PopupLoader.DisposeLoader();

            if (_result == DialogResult.OK && !string.IsNullOrEmpty(search_select))
            {
                // Any exception inside this try is dropped by the empty catch at its end. The tab
                // restore is then skipped, and the first tab stays shown.
                try
                {
                    bool _new = false;
                    int _tab = _valgtTab;

                    // The active row's visible index is kept before any rebinding, so the fallback
                    // can reactivate a row at the same place. It stays -1 when no row is active.
                    int _openInRow = -1;
                    int _showLastRow = 0;
                    if (this.gridDebitor.ActiveRow != null)
                    {
                        _showLastRow = this.gridDebitor.ActiveRow.Index;
                        _openInRow = this.gridDebitor.ActiveRow.VisibleIndex;
                    }

                    // Compares the DebitorNr cell text of gridDebitor's top-level rows with the
                    // search result as an exact, case-sensitive match.
                    var _aFocusRow = this.gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == search_select);
                    if (_aFocusRow != null)
                    {
                        if (_aFocusRow.IsFilteredOut == false)
                        {
                            _aFocusRow.Activate();
                            this.gridDebitor.ActiveRow.Selected = true;
                        }
                        else
                        if (_aFocusRow.IsFilteredOut == true)
                        {
                            // When _canFocusRow is left at No, the filtered-out row is not
                            // selected, and the fallback below picks a visible row instead.
                            DialogResult _canFocusRow = DialogResult.No;

                            if (_new == true)
                            {
                                if (this.gridDebitor.Rows.VisibleRowCount > 0)
                                {
                                    _canFocusRow = Utilities.LandaroMessageBox.Show("Debitor [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (_canFocusRow == DialogResult.Yes)
                                    {
                                        this.gridDebitor.DataSource = null;
                                        this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                        _aFocusRow = this.gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == search_select);
                                        if (_aFocusRow != null)
                                        {
                                            _aFocusRow.Activate();
                                            this.gridDebitor.ActiveRow.Selected = true;
                                        }
                                        else
                                        if (this.gridDebitor.Rows.Count > 0)
                                        {
                                            this.gridDebitor.Rows[0].Activate();
                                            this.gridDebitor.Rows[0].Selected = true;
                                        }

                                    }
                                }
                                _new = false;
                            }

                            // A chosen customer hidden by a filter is not shown. The row at the
                            // previously active visible index is activated instead, or the last
                            // visible row if no row is found at that index, for example when the
                            // filter now shows fewer rows.
                            if (_canFocusRow == DialogResult.No)
                            {
                                if (this.gridDebitor.Rows.VisibleRowCount > 0)
                                {
                                    var _aRow = this.gridDebitor.Rows.GetRowAtVisibleIndex(_openInRow);
                                    if (_aRow != null)
                                    {
                                        _aRow.Activate();
                                        this.gridDebitor.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        _aRow = this.gridDebitor.Rows.GetRowAtVisibleIndex(this.gridDebitor.Rows.VisibleRowCount - 1);
                                        if (_aRow != null)
                                        {
                                            _aRow.Activate();
                                            this.gridDebitor.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // With no visible rows, the grid is rebound to _bsdebitor,
                                    // which rebuilds its rows, and the lookup is repeated. If the
                                    // number is still not found, the first row is used.
                                    this.gridDebitor.DataSource = null;
                                    this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                                    _aFocusRow = this.gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == search_select);
                                    if (_aFocusRow != null)
                                    {
                                        _aFocusRow.Activate();
                                        this.gridDebitor.ActiveRow.Selected = true;
                                    }
                                    else
                                    if (this.gridDebitor.Rows.Count > 0)
                                    {
                                        this.gridDebitor.Rows[0].Activate();
                                        this.gridDebitor.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }

                        // Runs for every branch where the chosen number was found in the grid, and
                        // centers whichever row the branches above activated.
                        ScrollRowToMiddle(this.gridDebitor.ActiveRow);
                    }
                    else
                    if (this.gridDebitor.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                    {
                        if (this.gridDebitor.Rows.VisibleRowCount > 0)
                        {
                            var _aRow = this.gridDebitor.Rows.GetRowAtVisibleIndex(_openInRow);
                            if (_aRow != null)
                            {
                                _aRow.Activate();
                                this.gridDebitor.ActiveRow.Selected = true;
                            }
                            else
                            {
                                _aRow = this.gridDebitor.Rows.GetRowAtVisibleIndex(this.gridDebitor.Rows.VisibleRowCount - 1);
                                if (_aRow != null)
                                {
                                    _aRow.Activate();
                                    this.gridDebitor.ActiveRow.Selected = true;
                                }
                            }
                        }
                        else
                        {
                            this.gridDebitor.DataSource = null;
                            this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                            _aFocusRow = this.gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == search_select);
                            if (_aFocusRow != null)
                            {
                                _aFocusRow.Activate();
                                this.gridDebitor.ActiveRow.Selected = true;
                            }
                            else
                            if (this.gridDebitor.Rows.Count > 0)
                            {
                                this.gridDebitor.Rows[0].Activate();
                                this.gridDebitor.Rows[0].Selected = true;
                            }
                        }
                    }
                    else
                    {
                        // Without column filters, a missing number leads straight to a rebind to
                        // _bsdebitor and a fresh lookup, with the first row as fallback.
                        this.gridDebitor.DataSource = null;
                        this.gridDebitor.SetDataBinding(this._bsdebitor, "");

                        _aFocusRow = this.gridDebitor.Rows.FirstOrDefault(r => r.Cells["DebitorNr"].Value.ToString() == search_select);
                        if (_aFocusRow != null)
                        {
                            _aFocusRow.Activate();
                            this.gridDebitor.ActiveRow.Selected = true;
                        }
                        else
                        if (this.gridDebitor.Rows.Count > 0)
                        {
                            this.gridDebitor.Rows[0].Activate();
                            this.gridDebitor.Rows[0].Selected = true;
                        }
                    }

                    // The tab the user was on before the search is shown again, once the chosen
                    // customer is active, so the tab loads that customer's data.
                    if (_tab != 0)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[_tab];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[_tab];
                    }
                }
                catch { }
            }

            return;
        }
    }
}
