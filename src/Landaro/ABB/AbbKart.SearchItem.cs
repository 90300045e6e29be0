/*
 * Lets the user search the subscription grid and jump to the chosen row, and holds the form's
 * helpers for toolbar buttons, price labels, row lookups and notes. SearchItem copies the grid's
 * top-level rows into a DataTable, hands it to the subscription search and then activates,
 * reselects or rebinds rows depending on whether the chosen AbbNr is found and visible.
 * ScrollRowToMiddle then scrolls so the active row sits near the middle. The lookups filter
 * DataTables with Select on VareNr or DebitorNr. The notes helpers share _dsnotes, _bsnotes and
 * _dtnotes, which load_notes rebuilds before grid_notes can be edited.
 */
using System.Windows.Forms;
using System;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using System.Data;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using Landaro.Functions;
using System.Data.SqlClient;
using System.Linq;
using Landaro.Reports;
using System.Collections.Generic;

namespace Landaro.ABB
{
    public partial class AbbKart : Form
    {
        #region Search
        /// <summary>
        /// Builds the search input from the grid, waits for the user's choice, then moves the
        /// selection. When the chosen row exists but is hidden by a filter, or is not in the grid
        /// at all, it falls back to the previously active position, the last visible row, or a
        /// rebind followed by a second lookup.
        /// </summary>
        private void SearchItem()
        {
            int index = mcTab.SelectedTab.Index;
            gridAbbList.Focus();

            // Handle distinct columns
            DataTable dt = new DataTable();
            try
            {
                // Band 0 holds the top-level subscription rows. The two relation columns are
                // skipped both here and per cell below, so each row's value array lines up with
                // the DataTable columns in the same order.
                var band = gridAbbList.DisplayLayout.Bands[0];
                foreach (var col in band.Columns)
                {
                    if ((col.Key != "Rel_AbbCard_AbbLine") && (col.Key != "Rel_AbbCard_Debitor")) dt.Columns.Add(col.Key, col.DataType);
                }

                // Each row in the grid's top-level Rows collection is copied, one array entry per
                // non-relation cell.
                foreach (UltraGridRow rw in gridAbbList.Rows)
                {
                    var items = new List<object>(rw.Cells.Count);
                    foreach (UltraGridCell cell in rw.Cells)
                    {
                        if ((cell.Column.Key != "Rel_AbbCard_AbbLine") && (cell.Column.Key != "Rel_AbbCard_Debitor")) items.Add(cell.Value);
                    }
                    dt.Rows.Add(items.ToArray());
                }
            }
            catch (Exception ex)
            {
                // A failed copy is only logged, so the search still opens with whatever rows were
                // copied. The second argument is the current time as text, with slashes and spaces
                // turned into underscores and colons removed.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs SearchItem (#convert grid2datatable)", ex, "");
            }


            // The search reports the user's button through _DR and returns the selected value.
            // That value is later compared with the text of each row's AbbNr cell.
            DialogResult _DR = DialogResult.None;
            string search_select = F5_search.search_of_subscription(dt, "", ref _DR,"AbbNr");

            // Only an OK with a non-empty selection moves the grid. Any other result leaves the
            // grid as it was.
            if (_DR == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    // Any exception while locating or activating rows, including one from
                    // ScrollRowToMiddle, is swallowed by the empty catch at the end.
                    try
                    {
                        var active_focus = false;
                        int mtabIndex = mcTab.SelectedTab.Index;
                        // The active row's position is remembered before any change. The visible
                        // index stays -1 when no row was active, which makes the later
                        // GetRowAtVisibleIndex lookups fall through to the last visible row
                        // whenever no row sits at that index.
                        int last_row_index = 0;
                        int last_visablerow_index = -1;
                        if (gridAbbList.ActiveRow != null)
                        {
                            last_row_index = gridAbbList.ActiveRow.Index;
                            last_visablerow_index = gridAbbList.ActiveRow.VisibleIndex;
                        }

                        // For any tab other than the first, the current tab is assigned again as
                        // both selected and active.
                        if (mtabIndex != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[mtabIndex];
                            mcTab.ActiveTab = mcTab.Tabs[mtabIndex];
                        }

                        // Takes the first row whose AbbNr text equals the selection. A row with a
                        // null AbbNr cell would throw here and end in the outer catch.
                        UltraGridRow row = gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                        if (row != null)
                        {
                            // A matching row that passes the current filters is simply activated
                            // and selected.
                            if (!row.IsFilteredOut)
                            {
                                row.Activate();
                                gridAbbList.ActiveRow.Selected = true;
                            }
                            else
                                if (row.IsFilteredOut)
                                {
                                    DialogResult _DR1 = DialogResult.No;
                                    if (active_focus)
                                    {
                                        if (gridAbbList.Rows.VisibleRowCount > 0)
                                        {
                                            _DR1 = MessageBoxLandaroUtil.Show("Information!", "Abonnement [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (_DR1 == DialogResult.Yes)
                                            {
                                                gridAbbList.DataSource = null;
                                                gridAbbList.SetDataBinding(_bsAbbCard, "");

                                                row = gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                                if (row != null)
                                                {
                                                    row.Activate();
                                                    gridAbbList.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    if (gridAbbList.Rows.Count > 0)
                                                    {
                                                        gridAbbList.Rows[0].Activate();
                                                        gridAbbList.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                        active_focus = false;
                                    }

                                    // The match is hidden by a filter. If other rows are visible,
                                    // the selection returns to the row at the remembered visible
                                    // index, or to the last visible row when nothing is at that
                                    // index.
                                    if (_DR1 == DialogResult.No)
                                    {
                                        if (gridAbbList.Rows.VisibleRowCount > 0)
                                        {
                                            UltraGridRow _urow = gridAbbList.Rows.GetRowAtVisibleIndex(last_visablerow_index);
                                            if (_urow != null)
                                            {
                                                _urow.Activate();
                                                gridAbbList.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                // Example: with 5 visible rows and a remembered
                                                // index of -1, the row at visible index 4 is chosen.
                                                _urow = gridAbbList.Rows.GetRowAtVisibleIndex(gridAbbList.Rows.VisibleRowCount - 1);
                                                if (_urow != null)
                                                {
                                                    _urow.Activate();
                                                    gridAbbList.ActiveRow.Selected = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With nothing visible, the grid is rebound to
                                            // _bsAbbCard so its rows are rebuilt, and the lookup
                                            // is repeated. If the match is still missing, the
                                            // first row becomes active when the grid has any rows.
                                            gridAbbList.DataSource = null;
                                            gridAbbList.SetDataBinding(_bsAbbCard, "");

                                            row = gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                gridAbbList.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (gridAbbList.Rows.Count > 0)
                                                {
                                                    gridAbbList.Rows[0].Activate();
                                                    gridAbbList.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            // Runs after each found-row path, so the grid centres whichever row
                            // ended up active.
                            ScrollRowToMiddle(gridAbbList.ActiveRow);
                        }
                        else
                        {
                            // No row carries the chosen AbbNr. With column filters in place, this
                            // uses the same fallback as for a filtered-out match: the remembered
                            // visible position, then the last visible row, and a rebind only when
                            // nothing is visible.
                            if (gridAbbList.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                if (gridAbbList.Rows.VisibleRowCount > 0)
                                {
                                    UltraGridRow _urow = gridAbbList.Rows.GetRowAtVisibleIndex(last_visablerow_index);
                                    if (_urow != null)
                                    {
                                        _urow.Activate();
                                        gridAbbList.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        _urow = gridAbbList.Rows.GetRowAtVisibleIndex(gridAbbList.Rows.VisibleRowCount - 1);
                                        if (_urow != null)
                                        {
                                            _urow.Activate();
                                            gridAbbList.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    gridAbbList.DataSource = null;
                                    gridAbbList.SetDataBinding(_bsAbbCard, "");

                                    row = gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                    if (row != null)
                                    {
                                        row.Activate();
                                        gridAbbList.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (gridAbbList.Rows.Count > 0)
                                        {
                                            gridAbbList.Rows[0].Activate();
                                            gridAbbList.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without filters, the value can only be missing because the
                                // grid's rows are out of date. Rebinding to _bsAbbCard and
                                // searching again picks it up, falling back to the first row.
                                gridAbbList.DataSource = null;
                                gridAbbList.SetDataBinding(_bsAbbCard, "");

                                row = gridAbbList.Rows.FirstOrDefault(r => r.Cells["AbbNr"].Value.ToString() == search_select);
                                if (row != null)
                                {
                                    row.Activate();
                                    gridAbbList.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (gridAbbList.Rows.Count > 0)
                                    {
                                        gridAbbList.Rows[0].Activate();
                                        gridAbbList.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
        }

        #region Helper

        /// <summary>
        /// Scrolls so the given row is near the vertical middle of the grid's scroll region. It
        /// counts how many rows fit, then walks back half that many siblings and makes that row the
        /// first one shown.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grd = (UltraGrid)row.Band.Layout.Grid;
            var dispLayout = grd.DisplayLayout.UIElement;

            // Before the grid has been laid out there is no UI element to measure, so the method
            // leaves the scroll position untouched.
            if (dispLayout == null)
                return;

            var rcintersect = dispLayout.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (rcintersect == null)
                return;

            // Integer division on the height of the row and column region. Example: a 390-pixel
            // area with 20-pixel rows gives 19 rows, and the loop steps back 9 rows.
            int totalVisibleRows = rcintersect.Rect.Height / row.Height;
            UltraGridRow currentRow = row;
            for (int i = 0; i < (totalVisibleRows / 2); i++)
            {
                // The flags keep the walk among rows of the same band that are not hidden. It
                // stops early at the top, so rows near the start simply stay at the top.
                if (currentRow.HasPrevSibling(false, true))
                    currentRow = currentRow.GetSibling(SiblingRow.Previous, false, true);
                else
                    break;
            }

            grd.ActiveRowScrollRegion.FirstRow = currentRow;
        }
        #endregion
        #endregion



        #region Helper


        #region HelperAbb

        /// <summary>
        /// Sets the card toolbar. "enable", in any letter case, turns on add and edit; "disable" or
        /// an empty string turns all four tools off. Save and cancel are off in both cases, and any
        /// other string changes nothing.
        /// </summary>
        private void AbbEnable(string _mode)
        {
            try
            {
                if (_mode.ToLower() == "enable")
                {
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                }
                else
                    if (_mode.ToLower() == "disable" || _mode.ToLower() == "")
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    }
            }
            catch (Exception ex)
            {
                // A null mode or a missing tool key lands here and is only logged, so some tools
                // may already have been changed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs AbbEnable (#EnableDisable)", ex, "");
            }
        }

        /// <summary>
        /// Line toolbar counterpart of AbbEnable with the same mode strings. In enable mode,
        /// editline depends on gridLinjer having rows, while addline and deleteline are turned on
        /// regardless.
        /// </summary>
        private void AbbLineEnable(string _mode)
        {
            try
            {
                if (_mode.ToLower() == "enable")
                {
                    ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = true;
                    if (gridLinjer.Rows.Count > 0)
                    {
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = true;
                    }
                    else
                    {
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                    }
                    ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = true;
                }
                else
                    if (_mode.ToLower() == "disable" || _mode.ToLower() == "")
                    {
                        ultraToolbarsManager1.Tools["addline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["editline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["saveline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancelline"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["deleteline"].SharedProps.Enabled = false;
                    }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs AbbLineEnable (#EnableDisable)", ex, "");
            }
        }
        #endregion

        /// <summary>
        /// With "price from item" checked, the price, total and cost price editors are replaced by
        /// read-only labels. Their values are computed from the item master and the debtor's price
        /// code; unchecking shows the editable fields again.
        /// </summary>
        private void upd_prices()
        {
            if (cbPriceFromVare.CheckState == CheckState.Checked)
            {
                // When the item number is not in the static VARE table, nothing changes, and
                // whichever fields were showing stay as they are.
                DataRow rw_vare = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], tbVareNummer.Text);
                if (rw_vare != null)
                {
                    decimal _decPris = 0.00m;
                    string _sPrisKode = "";
                    // The debtor's SalgPrisKode is used only when exactly one debtor row is
                    // loaded. Otherwise an empty price code is passed to GetPrisVare.
                    if (_dtDebitorOne.Rows.Count == 1)
                    {
                        _sPrisKode = _dtDebitorOne.Rows[0]["SalgPrisKode"].ToString();
                    }
                    GlobalFunctions gp = new GlobalFunctions();
                    _decPris = gp.GetPrisVare(tbVareNummer.Text, _sPrisKode, "");
                    gp.Dispose();

                    decimal _decKostPris = 0.0m;
                    // A failed TryParse leaves the value at 0, so an empty StdKost or quantity
                    // shows 0.00 rather than failing.
                    decimal.TryParse(rw_vare["StdKost"].ToString(), out _decKostPris);

                    decimal _decorder = 0.0m;
                    decimal.TryParse(tbPris.Value.ToString(), out _decorder);

                    decimal _decantal = 0.0m;
                    decimal.TryParse(tbAntal.Value.ToString(), out _decantal);

                    Lbl_Pris.Visible = true;
                    Lbl_Ialt.Visible = true;
                    Lbl_CostPrice.Visible = true;

                    tbPris.Visible = false;
                    tbIalt.Visible = false;
                    tbCostPrice.Visible = false;

                    // The labels are placed at fixed points on the form so they take the place of
                    // the hidden editors.
                    Lbl_Pris.Location = new Point(527, 40);
                    Lbl_Ialt.Location = new Point(699, 40);
                    Lbl_CostPrice.Location = new Point(527, 127);

                    Lbl_Pris.Text = _decPris.ToString("#,##0.00");
                    // The total is quantity times the looked-up price, not the price typed in
                    // tbPris. Example: quantity 3 at 12.50 shows 37.50, with group separators and
                    // two decimals in the current culture's format.
                    Lbl_Ialt.Text = (_decantal * _decPris).ToString("#,##0.00");
                    Lbl_CostPrice.Text = _decKostPris.ToString("#,##0.00");
                }
            }
            else
            {
                Lbl_Pris.Visible = false;
                Lbl_Ialt.Visible = false;
                Lbl_CostPrice.Visible = false;

                tbPris.Visible = true;
                tbIalt.Visible = true;
                tbCostPrice.Visible = true;
            }


        }
        #endregion

        #region GetRow
        /// <summary>
        /// Returns the first row whose DebitorNr equals the given number, or null. A filter error,
        /// such as a missing column or a number containing a single quote, also yields null.
        /// </summary>
        private DataRow get_debitor_row_from_datatable(DataTable _dt_debitor_search, string _deb_no)
        {
            DataRow rw_deb = null;
            try
            {
                DataRow[] select_deb = _dt_debitor_search.Select("DebitorNr='" + _deb_no + "'");
                if (select_deb.Length != 0)
                {
                    rw_deb = select_deb[0];
                }
                else
                {
                    rw_deb = null;
                }
            }
            catch
            {
                rw_deb = null;
            }
            return rw_deb;
        }
        #endregion

        #region Event

        /// <summary>
        /// Enter handler that selects all of a numeric editor's text, so typing replaces the value.
        /// Any sender that is not an UltraNumericEditor leaves _tbx null.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            UltraNumericEditor _tbx = sender as UltraNumericEditor;
            _tbx.SelectionStart = 0;
            _tbx.SelectionLength = _tbx.Text.Length;
        }
        #endregion

        #region VareNummerFromAbbType
        /// <summary>
        /// Reports whether the table has any row with the given VareNr. A filter error counts as
        /// not found.
        /// </summary>
        private bool GetVareNummerFromAbbType(DataTable _dtVareSoeg, string _vareNo)
        {
            Boolean svar = false;
            DataRow rw = null;
            try
            {
                DataRow[] select_id = _dtVareSoeg.Select("VareNr='" + _vareNo + "'");
                if (select_id.Length != 0)
                {
                    svar = true;
                    rw = select_id[0];
                }
                else
                {
                    svar = false;
                    rw = null;
                }
            }
            catch
            {
                svar = false;
                rw = null;
            }

            return svar;
        }

        /// <summary>
        /// Same test as GetVareNummerFromAbbType: true only when Select finds at least one row
        /// whose VareNr matches, and false on no match or on a filter error.
        /// </summary>
        private bool GetVareNummerFromDataTable(DataTable _dtVareSoeg, string _vareNo)
        {
            Boolean svar = false;
            DataRow rw = null;
            try
            {
                DataRow[] select_id = _dtVareSoeg.Select("VareNr='" + _vareNo + "'");
                if (select_id.Length != 0)
                {
                    svar = true;
                    rw = select_id[0];
                }
                else
                {
                    svar = false;
                    rw = null;
                }
            }
            catch
            {
                svar = false;
                rw = null;
            }

            return svar;
        }

        /// <summary>
        /// Returns the first row with the given VareNr, or null when there is no match or the
        /// filter fails. upd_prices relies on the null to skip its price update.
        /// </summary>
        private DataRow GetVareNummerRowFromDataTable(DataTable _dtVareSoeg, string _vareNo)
        {
            Boolean svar = false;
            DataRow rw = null;
            try
            {
                DataRow[] select_id = _dtVareSoeg.Select("VareNr='" + _vareNo + "'");
                if (select_id.Length != 0)
                {
                    svar = true;
                    rw = select_id[0];
                }
                else
                {
                    svar = false;
                    rw = null;
                }
            }
            catch
            {
                svar = false;
                rw = null;
            }

            return rw;
        }
        #endregion

        #region DebitorOne
        /// <summary>
        /// Copies all rows matching the debtor number into a new table with the source's columns.
        /// With no match or an error, it returns a new table with no columns and no rows, so
        /// callers can test Rows.Count rather than null.
        /// </summary>
        private DataTable GetDebitorOne(DataTable _dtDebitorSoeg, string _debitorNo)
        {
            DataTable dt = new DataTable();
            try
            {
                DataRow[] _rowResult = _dtDebitorSoeg.Select("DebitorNr='" + _debitorNo + "'");
                if (_rowResult.Length != 0)
                {
                    dt = _rowResult.CopyToDataTable();
                }
            }
            catch { }
            return dt;
        }
        #endregion

        #region Notes
        /// <summary>
        /// Fills the binding source's current note row with its defaults. The modul, form and
        /// relation values are the same ones load_notes queries by, so a saved note shows up for
        /// this subscription on the next load. Without a current row, nothing is set.
        /// </summary>
        private void add_empty_row()
        {
            if (_bsnotes.Current != null)
            {
                DataRow rw = ((DataRowView)_bsnotes.Current).Row;

                rw["Company"] = GlobalVar.ActiveId;
                rw["modul"] = "Salg";
                rw["form"] = "AbbKart";
                rw["text"] = "";
                rw["shortcut"] = "";
                rw["relation"] = tbAbbNr.Value;
                rw["category"] = 0;
                rw["longtext"] = "";
                rw["c_date"] = DateTime.Now;
                rw["c_by"] = GlobalVar._CurrentUserId;
                rw["m_date"] = DateTime.Now;
                rw["m_by"] = GlobalVar._CurrentUserId;

            }

        }


        /// <summary>
        /// Discards and recreates the notes DataSet, BindingSource and DataTable on every call,
        /// then unbinds grid_notes. When tbAbbNr has no value, the grid stays unbound with empty
        /// note objects.
        /// </summary>
        private void load_notes()
        {
            using (db_conn conn = new db_conn())
            {
                _dsnotes = new DataSet();
                _bsnotes = new BindingSource();
                _dtnotes = new DataTable();

                //remove containing dataset

                if (_dsnotes.Tables.Contains("TextArchiv"))
                {
                    _dsnotes.Tables.Remove("TextArchiv");
                    _dsnotes.Tables.Clear();
                }

                if (_bsnotes.Contains("TextArchiv"))
                {
                    _bsnotes.Remove("TextArchiv");
                }

                //unbind grid
                grid_notes.DataBindings.Clear();
                grid_notes.DataSource = null;


                // The notes query is filtered by module Salg, form AbbKart and the current AbbNr,
                // and ordered newest first by c_date.
                if (tbAbbNr.Value != null)
                {

                    //select all rows(and columns) from the database (by modul,form,relation(AbbNr))
                    _dtnotes = db_text_archiv_func.GetTextArchiv_by_modul_form_relation("Salg", "AbbKart", tbAbbNr.Value.ToString(), "c_date DESC", conn.da);

                    //add datatable to dataset
                    _dsnotes.Tables.Add(_dtnotes);

                    //accept changes for the dataset
                    _dsnotes.AcceptChanges();

                    //set dataset as datasource for binding source
                    _bsnotes.DataSource = _dsnotes;
                    //set binding member to table
                    _bsnotes.DataMember = "TextArchiv";

                    //bind grid to binding source
                    grid_notes.SetDataBinding(_bsnotes, "");

                    // AcceptChanges on the dataset beforehand marks the loaded rows as unchanged,
                    // so only edits made after loading appear as changes. DataMember relies on the
                    // returned table being named TextArchiv.
                    grid_notes.Refresh();
                }
            }
        }


        /// <summary>
        /// displays dialogbox for editing note
        /// </summary>
        private string note_dialog_popup()
        {
            // Needs an active row in grid_notes. The note's longtext is loaded into the dialog
            // with the caret at the start. The method always returns an empty string.
            string _return = "";
            var object_popup = new Landaro.Functions.NotatForm(fixed_texts.Kommentar);
            // Only Text field can be edit

            object_popup.tbNotat.Text = grid_notes.ActiveRow.Cells["longtext"].Value.ToString();
            object_popup.tbNotat.Select(0, 0);

            DialogResult _userClick = object_popup.ShowDialog();

            //ok, update longtext
            if (_userClick == DialogResult.OK)
            {
                // UpdateData commits the edited cell to the bound notes row straight away.
                // Cancelling leaves longtext untouched.
                grid_notes.ActiveRow.Cells["longtext"].Value = object_popup.tbNotat.Text;
                grid_notes.UpdateData();

            }
            // The dialog is disposed on both OK and cancel after its text has been read.
            object_popup.Dispose();

            return _return;

        }
        #endregion

        /// <summary>
        /// Disposes the form's component container only during explicit disposal, then lets the
        /// base Form release its own resources.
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
