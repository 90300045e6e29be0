/*
 * Validates, edits and deletes lines in the order-line grid of this form, working on the grid's
 * active row together with a single stored copy of the line in _line_list.
 * validate_cell_if_changed checks the cell in _current_cell against the line type and returns the
 * result, and it leaves the resolved type in _FakturaLineTypes_now. Control_N later reads that
 * type to decide where focus goes after a long-text edit. DeleteKey_Pressed refuses lines that
 * have batch/serial numbers or movement, deletes the row in the database and cleans up dependent
 * records, then reselects a row and recalculates totals. The remaining methods are helpers for
 * remark popups, scrolling, account lookup and VAT arithmetic.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Infragistics.Win;
using System.Linq;
using Infragistics.Win.UltraWinExplorerBar;
using System.Data.SqlClient;
using Landaro.Utilities.Enities;
using GlobalCacheAll;
using Microsoft.Win32;
using Landaro.DAL;
using Landaro.Utilities.EF;
using System.Drawing;
using Infragistics.Documents.Excel;
using Landaro.Functions;
using Landaro.Parameters;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// The grid cell that validation and the long-text edit act on. While it is null,
        /// validate_cell_if_changed returns false and Control_N does nothing.
        /// </summary>
        UltraGridCell _current_cell = null;
        public List<sales_head_class.sales_head_data> _head_list = new List<sales_head_class.sales_head_data>();
        /// <summary>
        /// Validation runs only when this list holds exactly one entry. Index 0 is the stored line:
        /// grid text is compared with its VareNr, Betegnelse and note to detect a change, and an id
        /// of 0 marks a line not yet saved.
        /// </summary>
        List<sales_line_class.sales_line_data> _line_list = new List<sales_line_class.sales_line_data>();
        /// <summary>
        /// Set from the stored line's numeric LinieType. Set to the numeric value 0 when that value
        /// does not parse as a short.
        /// </summary>
        SalesLineTypes _FakturaLineTypes_before = SalesLineTypes.Vare;
        /// <summary>
        /// Resolved from the grid cell's display text through the enum descriptions. It keeps its
        /// previous value when that text is empty, and it persists between calls because Control_N
        /// reads it.
        /// </summary>
        SalesLineTypes _FakturaLineTypes_now = SalesLineTypes.Vare;
        /// <summary>
        /// Passed unchanged to the product lookup. Nothing in this part ever sets it to true.
        /// </summary>
        bool _product_active_if_not_active = false;
        public Guid LineGroupId;
        /// <summary>
        /// Name of the table inside _ds_lines that holds the lines. RemoveTmpLine and
        /// DeleteKey_Pressed address the table through it.
        /// </summary>
        string _line_table_name = "FAKLIN_TMP";
        DataTable _dt_account;
        /// <summary>
        /// In-memory account table that GetFinansData filters by KontoNr. No database call is made
        /// for account lookups.
        /// </summary>
        DataTable _dt_accounting;
        BindingSource _bs_lines;
        DataSet _ds_lines;
        /// <summary>
        /// Holds the result of the last product lookup made during validation of the VareNr column.
        /// </summary>
        DataTable _product;

        private UltraGrid GridLines;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert_header;

        /// <summary>
        /// Result of the most recent validation. It is also the method's return value, so it stays
        /// readable after the call.
        /// </summary>
        bool _cell_is_ok = false;
        /// <summary>
        /// Checks the current cell of the active row by column key and returns whether it is
        /// acceptable; _with_message false makes the check silent. In a silent check a missing
        /// product or account number fails without offering a search. Unknown column keys always
        /// pass.
        /// </summary>
        private bool validate_cell_if_changed(bool _with_message)
        {
            // Reset first so that every early exit (no current cell, not exactly one stored line,
            // no active row) returns false.
            _cell_is_ok = false;
            if (_current_cell != null && _line_list.Count == 1)
            {
                if (GridLines.ActiveRow != null)
                {
                    short _fakturaLineTypes_int;
                    short.TryParse(Convert.ToString(_line_list[0].LinieType), out _fakturaLineTypes_int);
                    string _fakturaLineTypes_now_str = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);
                    _FakturaLineTypes_before = (SalesLineTypes)_fakturaLineTypes_int;
                    if (!String.IsNullOrEmpty(_fakturaLineTypes_now_str))
                    {
                        _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(_fakturaLineTypes_now_str);

                    }
                    // Keys are lower-cased, so column names match regardless of their case in the
                    // grid layout.
                    switch (_current_cell.Column.Key.ToLower())
                    {
                        case "varenr":
                            _cell_is_ok = true;
                            string _cell_text = GridLines.ActiveRow.Cells["VareNr"].Text;

                            // The number decides the line type before anything else is checked. A
                            // blank number turns a Vare or Finans line into Tekst, and a filled
                            // number turns a Tekst or TekstKotant line into Vare. For example,
                            // clearing the number on a Vare line stores the Tekst value in
                            // LinieType.
                            if (String.IsNullOrEmpty(_cell_text))
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    GridLines.ActiveRow.Cells["LinieType"].Value = (int)SalesLineTypes.Tekst;
                                }
                            }
                            else
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TekstKotant)
                                {
                                    GridLines.ActiveRow.Cells["LinieType"].Value = (int)SalesLineTypes.Vare;
                                }
                            }

                            // The type is read again after the possible write above, so the checks
                            // below see the adjusted type rather than the one read at the top.
                            _fakturaLineTypes_now_str = Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Text);
                            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<SalesLineTypes>(_fakturaLineTypes_now_str);

                            // With a blank number, the cell fails only if the re-read type is
                            // still Vare or Finans; Tekst and TekstKotant lines pass.
                            if (_cell_text == "")
                            {
                                if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                                    {
                                        if (_with_message)
                                        {
                                            LandaroMessageBox.Show("Feltet skal udfyldes med et varenummer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                    {
                                        if (_with_message)
                                        {
                                            LandaroMessageBox.Show("Feltet skal udfyldes med et finans kontonummer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                    _cell_is_ok = false;
                                }
                                else if (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TekstKotant)
                                {
                                    _cell_is_ok = true;
                                }
                            }
                            else if (_cell_text != "")
                            {
                                _cell_is_ok = true;
                                // Only a number that differs from the stored line is looked up.
                                // Re-confirming an unchanged number passes without a database
                                // call.
                                if (_cell_text != _line_list[0].VareNr)
                                {
                                    if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                                    {
                                        // The connection is opened only for the product lookup and
                                        // is disposed when the block ends.
                                        using (db_conn conn = new db_conn(this.Name))
                                        {
                                            if (_FakturaLineTypes_now == SalesLineTypes.Vare)
                                            {
                                                // A product lookup that returns zero rows fails the
                                                // cell.
                                                _product = db_products_func.get_product_by_no(_cell_text, _product_active_if_not_active, conn.da, conn.cn);
                                                if (_product.Rows.Count == 0)
                                                {
                                                    _cell_is_ok = false;
                                                    if (_with_message)
                                                    {
                                                        // Both answers return false at once. Yes also sends
                                                        // F5 to the grid before returning; No skips the rest
                                                        // of the switch.
                                                        if (LandaroMessageBox.Show("Vare " + _cell_text + " findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            _cell_is_ok = false;
                                                            GridFunction.send_key(GridLines, Keys.F5);
                                                            return _cell_is_ok;
                                                        }
                                                        else
                                                        {
                                                            _cell_is_ok = false;
                                                            return _cell_is_ok;
                                                        }
                                                    }

                                                }
                                            }
                                            else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                                            {
                                                // Account numbers are checked against the in-memory
                                                // table through GetFinansData. The open connection
                                                // is not used for this lookup.
                                                _dt_account = GetFinansData(_cell_text);
                                                if (_dt_account.Rows.Count == 0)
                                                {
                                                    // An unknown product or account number fails the
                                                    // cell, also in a silent check.
                                                    _cell_is_ok = false;
                                                    if (_with_message)
                                                    {
                                                        if (LandaroMessageBox.Show("Kontonummer " + _cell_text + " findes ikke!" + Environment.NewLine + "Vil du søge i finanskartotek?", "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                        {
                                                            _cell_is_ok = false;
                                                            GridFunction.send_key(GridLines, Keys.F5);
                                                            return _cell_is_ok;
                                                        }
                                                        else
                                                        {
                                                            // Unlike the product branch, No does not return
                                                            // early. Control falls through to the break, which
                                                            // gives the same false result.
                                                            _cell_is_ok = false;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (_FakturaLineTypes_now == SalesLineTypes.Tekst || _FakturaLineTypes_now == SalesLineTypes.TekstKotant)
                                    {
                                        // A number that differs from the stored one is rejected on
                                        // Tekst and TekstKotant lines.
                                        if (_with_message)
                                        {
                                            LandaroMessageBox.Show("Nummer må ikke udfyldes på tekstlinjer!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                        _cell_is_ok = false;
                                    }
                                }
                            }
                            break;
                        case "antal":
                            // Commas are stripped before the blank test. A cell holding only ","
                            // or spaces is therefore set to 0, which then fails the zero check
                            // below.
                            if (String.IsNullOrEmpty(_current_cell.Text.Replace(",","").Trim()))
                            {
                                _current_cell.Value = 0;
                                _current_cell.Refresh();
                            }
                            _cell_is_ok = true;
                            decimal _amount_decimal = 0.00m;
                            // The value is parsed with the current culture, and text that does not
                            // parse leaves 0. Any non-zero amount passes, including negatives: -2
                            // is accepted, while 0 and unparsable text fail.
                            decimal.TryParse(_current_cell.Value.ToString(), out _amount_decimal);
                            if (_amount_decimal == 0.00m)
                            {
                                if (_with_message)
                                {
                                    LandaroMessageBox.Show("Antal skal være > 0.00 eller < 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                _cell_is_ok = false;
                            }
                            break;
                        case "pris":
                            // Vare and Finans lines need a price of 0 or more, with a blank price
                            // stored as 0. Tekst lines need exactly 0. For any other type
                            // _cell_is_ok keeps the false set at the top, so the cell fails
                            // silently.
                            if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                            {
                                if(String.IsNullOrEmpty(_current_cell.Text.Replace(",", "").Trim()))
                                {
                                    _current_cell.Value = 0;
                                }
                                _current_cell.Refresh();
                                _cell_is_ok = true;
                                decimal _price = 0.00m;
                                decimal.TryParse(_current_cell.Value.ToString(), out _price);
                                if (_price < 0.00m)
                                {
                                    if (_with_message)
                                    {
                                        LandaroMessageBox.Show("Pris skal være >= 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    _cell_is_ok = false;
                                }
                            }
                            else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                            {
                                _cell_is_ok = true;
                                decimal _price = 0.00m;
                                decimal.TryParse(_current_cell.Value.ToString(), out _price);
                                if (_price != 0.00m)
                                {
                                    if (_with_message)
                                    {
                                        LandaroMessageBox.Show("Pris skal være = 0.00!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    _cell_is_ok = false;
                                }
                            }
                            break;
                        case "rabatpct":
                            decimal _discount_pct_decimal = 0.00m;
                            // The displayed text is parsed, so text that does not parse becomes 0
                            // and passes. The range is inclusive: -100 and 100 pass, while 100.5
                            // fails.
                            decimal.TryParse(_current_cell.Text, out _discount_pct_decimal);

                            if (_discount_pct_decimal > 100.00m || _discount_pct_decimal < -100.00m)
                            {
                                _cell_is_ok = false;
                                if (_with_message)
                                {
                                    LandaroMessageBox.Show("Angivet rabat kan være mellem -100% og 100%", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                // After a failure the cell is set to 101, which is itself outside
                                // the range, so a repeated check of the same cell fails again.
                                _current_cell.Value = 101;
                                break;
                            }
                            else
                            {
                                _cell_is_ok = true;
                            }
                            break;
                        case "leveringsdato":
                            try
                            {
                                // A date that does not parse gets its empty mask positions filled
                                // from today, year first, then month, then day. For example
                                // "__-__-____" becomes "__-__-Y", then "__-M-Y", then "D-M-Y",
                                // using today's day, month and year.
                                string _date_str = GridLines.ActiveRow.Cells["LeveringsDato"].Text;

                                if (DateTime.TryParse(_date_str, out DateTime _returnDate))
                                {
                                }
                                else
                                {
                                    _date_str = _date_str.Replace("-____", "-" + DateTime.Today.Year.ToString());
                                    _date_str = _date_str.Replace("-__-", "-" + DateTime.Today.Month.ToString() + "-");
                                    _date_str = _date_str.Replace("__-", DateTime.Today.Day.ToString() + "-");
                                    DateTime.TryParse(_date_str, out _returnDate);
                                }

                                // Only this second parse decides the result. A date that still
                                // does not parse fails silently, because the message is shown only
                                // when an exception is thrown.
                                if (DateTime.TryParse(_date_str, out _returnDate))
                                {
                                    _cell_is_ok = true;
                                }
                                else
                                {
                                    _cell_is_ok = false;
                                }
                            }
                            catch
                            {
                                _cell_is_ok = false;
                                if (_with_message)
                                {
                                    LandaroMessageBox.Show("Dato er ikke lovlig!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            break;
                        default:
                            _cell_is_ok = true;
                            break;
                    }
                }
            }
            return _cell_is_ok;
        }

        /// <summary>
        /// Opens the long-text editor for the Betegnelse or note column and writes the returned
        /// text into the cell when it differs from the stored line. Cancel on an unsaved line (id
        /// 0) resets LinieType to 1 and selects that cell. OK moves focus on in a way that depends
        /// on the line type.
        /// </summary>
        private void Control_N(KeyEventArgs e)
        {
            if (_current_cell != null && GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
                {
                    // Suppressing the key press keeps the key from reaching the cell editor while
                    // the dialog is open.
                    e.SuppressKeyPress = true;
                    DialogResult edit_result = DialogResult.None;
                    string _text = longtext_dialog_popup(_current_cell.Column.Key, ref edit_result);
                    if (_current_cell.Column.Key.ToLower() == "betegnelse")
                    {
                        // The returned text is compared with the stored line's value whatever the
                        // dialog result was, so the cell is written whenever the text differs.
                        if (_text != _line_list[0].Betegnelse)
                        {
                            GridLines.ActiveRow.Cells["Betegnelse"].Value = _text;
                        }
                    }
                    else if (_current_cell.Column.Key.ToLower() == "note")
                    {
                        if (_text != _line_list[0].note)
                        {
                            GridLines.ActiveRow.Cells["note"].Value = _text;
                        }
                    }
                    if (edit_result == DialogResult.Cancel && _line_list[0].id == 0)
                    {
                        GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                        GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"], false);
                    }
                    else if (edit_result == DialogResult.OK)
                    {
                        // Uses the type left by the last validation call, not a fresh read of the
                        // LinieType cell.
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Finans)
                        {
                            GridFunction.select_next_cell_by_tab(GridLines, e, false);
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                        {
                            // On the last visible row, pending grid edits are committed with
                            // UpdateData before a new line is inserted. The focus then moves to
                            // the next row and selects the same column there.
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                GridLines.UpdateData();
                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.LastRowInGrid);
                            }

                            GridFunction.select_next_row(GridLines, e);
                            GridFunction.active_row_select_cell(GridLines, e, _current_cell.Column.Key.ToLower());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Discards the active row's uncommitted edit and ends the binding source edit, then moves
        /// to the last row of the band. With WithRejectChanges it also rolls the lines table back
        /// to its last AcceptChanges, which removes added rows and restores modified ones. An empty
        /// grid is left untouched.
        /// </summary>
        private void RemoveTmpLine(bool WithRejectChanges)
        {
            if (GridLines.Rows.Count > 0)
            {
                if (GridLines.ActiveRow != null)
                {
                    if (GridLines.ActiveRow.DataChanged)
                    {
                        // CancelUpdate runs before EndEdit so the row's pending values are dropped
                        // instead of being pushed into the data row.
                        GridLines.ActiveRow.CancelUpdate();
                    }
                }
                _bs_lines.EndEdit();
                if (WithRejectChanges)
                {
                    _ds_lines.Tables[_line_table_name].RejectChanges();//undo changes
                }
                GridLines.PerformAction(UltraGridAction.LastRowInBand);
            }
        }

        /// <summary>
        /// Closes any open line-remark popup and then shows the remark for the given product.
        /// Nothing new is shown when VisPopupBem is false or the remark is empty.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark, bool VisPopupBem)
        {
            RemoveLineRemarkPopup();
            if (VisPopupBem)
            {
                if (!String.IsNullOrEmpty(Remark))
                {
                    // The popup key begins with "[LineRemark]", which is the marker
                    // RemoveLineRemarkPopup searches for when closing these windows.
                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vare BEMÆRK!", Remark, "(" + ProductNo + ")  " + ProductName, "[LineRemark] " + ProductNo, false, new Size(300, 200), false, Infragistics.Win.DefaultableBoolean.False, 5000, Color.FromArgb(181, 239, 254), Color.FromArgb(223, 241, 252), 12);
                }
            }
        }

        /// <summary>
        /// Closes each open desktop alert whose key contains the "[LineRemark]" marker and leaves
        /// other alerts open.
        /// </summary>
        private void RemoveLineRemarkPopup()
        {
            int y = 0;
            if (DesktopAlert_header.HasOpenWindows)
            {
                foreach (Infragistics.Win.Misc.UltraDesktopAlertWindowInfo window in DesktopAlert_header.OpenWindows)
                {
                    if (window.Key.Contains("[LineRemark]"))
                    {
                        window.Close();
                    }
                    y += window.Bounds.Size.Height;
                }
            }
        }

        /// <summary>
        /// Shows the active row's remark cell read-only in a modal NotatForm and disposes the form
        /// afterwards. The returned string is empty whatever the user does. It needs an active row
        /// whose remark value is not null.
        /// </summary>
        private string remark_dialog_popup()
        {
            string _returnString = "";
            NotatForm f = new NotatForm();
            f.Text = "Bemærkning";
            f.tbNotat.Text = GridLines.ActiveRow.Cells["remark"].Value.ToString();
            f.tbNotat.Select(0, 0);
            f.Readonly = true;
            f.ShowDialog();
            f.Dispose();
            return _returnString;
        }

        /// <summary>
        /// Scrolls a given row to the middle of the grids windows
        /// </summary>
        /// <param name="row">The row to scroll</param>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;

            // first, determine how many rows might be visible
            UIElement gridUiElement = grid.DisplayLayout.UIElement;
            // When the grid has no UI element, or no row/column intersection element is found, the
            // method returns without scrolling.
            if (gridUiElement == null)
                return;
            UIElement uiElement = gridUiElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (uiElement == null)
                return;
            // Integer division gives the number of whole rows that fit. For example, a region 400
            // pixels high with 20-pixel rows fits 20 rows, so the loop walks back 10 siblings and
            // the target row ends up about halfway down.
            int maxPossibleVisibleRows = uiElement.Rect.Height / row.Height;

            UltraGridRow topRow = row;

            // look 1/2 the number of visible rows up the list
            for (int i = 0; i < maxPossibleVisibleRows / 2; i++)
                if (topRow.HasPrevSibling(false, true))
                    topRow = topRow.GetSibling(SiblingRow.Previous, false, true);
            grid.ActiveRowScrollRegion.FirstRow = topRow;
        }

        /// <summary>
        /// Returns copies of the account rows whose KontoNr matches. On no match, or on any
        /// exception, it returns the empty table created first, so callers only need to test
        /// Rows.Count.
        /// </summary>
        private DataTable GetFinansData(string _kontoNr)
        {
            DataTable dt = new DataTable("temp");
            try
            {
                // A null number is treated as empty, and single quotes are doubled so the value
                // stays inside the filter's string literal: ab'c becomes KontoNr='ab''c'.
                DataRow[] results = _dt_accounting.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                if (results.Count() > 0)
                {
                    dt = new DataTable("Finanskonti");
                    dt = results.CopyToDataTable();
                    dt.TableName = "Finanskonti";
                }
            }
            catch { }
            return dt;
        }

        /// <summary>
        /// Converts between net and gross prices for a VAT percentage and rounds to 2 decimals,
        /// with midpoints rounded away from zero. With reverse true, a gross 125 at vat 25 gives
        /// 12500 / 125 = 100.00. With reverse false, 100 gives 100 * 1.25 = 125.00, and 10.005
        /// rounds to 10.01.
        /// </summary>
        private decimal cal_VAT(decimal price, decimal vat, bool reverse)
        {
            decimal _returnValue;
            _returnValue = 0;

            if (reverse)
            {
                _returnValue = Math.Round((price * 100 / (100 + vat)), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _returnValue = Math.Round((price * ((100 + vat) / 100)), 2, MidpointRounding.AwayFromZero);
            }
            return _returnValue;
        }

        /// <summary>
        /// Deletes sel_row, or the active row when sel_row is null, after an optional confirmation.
        /// A line is refused when it carries batch/serial numbers under that license, or when its
        /// invoiced quantity is non-zero and differs from its quantity. After a successful database
        /// delete, dependent records are cleaned up, the grid row is removed, another row is
        /// focused and totals are recalculated.
        /// </summary>
        private void DeleteKey_Pressed(bool _show_MessageBox, UltraGridRow sel_row)
        {
            if (sel_row == null)
            {
                if (GridLines.ActiveRow != null)
                {
                    sel_row = GridLines.ActiveRow;
                }
            }
            if (sel_row != null)
            {
                DialogResult dlg = DialogResult.No;
                if (_show_MessageBox)
                {
                    dlg = LandaroMessageBox.Show("Er du sikker?" + "\n" + "Slet linje : [ " + sel_row.Cells["Betegnelse"].Value.ToString() + " ]", "Slet!", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    dlg = DialogResult.Yes;
                }
                if (dlg == DialogResult.Yes)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        try
                        {
                            // The database delete works from the position of the binding source's
                            // current data row in the lines table, taken before any filter change.
                            DataRow ActiveRow = ((DataRowView)_bs_lines.Current).Row;
                            int ListIndex_before_del = _ds_lines.Tables[_line_table_name].Rows.IndexOf(ActiveRow);
                            // Position of the row being deleted, kept so the row above it can be
                            // activated after the delete.
                            int active_row_index = sel_row.ListIndex;
                            Int64 identification_id = 0;
                            Int64.TryParse(sel_row.Cells["identification_id"].Value.ToString(), out identification_id);
                            string _varenr = "";
                            _varenr = sel_row.Cells["VareNr"].Value.ToString();
                            decimal FakAntal = 0.00m;
                            // A null cell or text that does not parse leaves the quantity at 0,
                            // which counts as no movement in the check below.
                            if (sel_row.Cells["FakAntal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["FakAntal"].Value.ToString(), out FakAntal);
                            }
                            decimal antal = 0.00m;
                            if (sel_row.Cells["Antal"].Value != null)
                            {
                                decimal.TryParse(sel_row.Cells["Antal"].Value.ToString(), out antal);
                            }
                            string serial_number = "";
                            serial_number = sel_row.Cells["serial_number"].Value.ToString();
                            string batch_number = "";
                            batch_number = sel_row.Cells["batch_number"].Value.ToString();
                            int _linetype = 0;
                            int.TryParse(sel_row.Cells["LinieType"].Value.ToString(), out _linetype);
                            SalesLineTypes _line_types = SalesLineTypes.Tekst;
                            _line_types = (SalesLineTypes)_linetype;

                            bool _la_ok = false;
                            // Batch and serial numbers block the delete only when the BatchSerie
                            // license is on.
                            if (LicenseUtils.BatchSerie)
                            {
                                if (serial_number != "" || batch_number != "")
                                {
                                    _la_ok = true;
                                }
                            }

                            if (_la_ok)
                            {
                                LandaroMessageBox.Show("Linje med batch/serie -nr. angivet, kan ikke slettes!." +
                                    "\n" + "Batch/Serie [ " + batch_number + "/" + serial_number + " ]" +
                                    "\n" + "\n" + "Fjern batch/serie -nr. fra linjen!" +
                                    "\n" + "-Højreklik og vælg [Vis/angiv batch/serie -nr.]",
                                    "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else if (FakAntal != 0.00m && antal != FakAntal)
                            {
                                LandaroMessageBox.Show("Linje med bevægelse kan ikke slettes!. Leveret/Faktureret antal [ " + FakAntal.ToString(GlobalVar.use_decimals_format) + " ]",
                                    "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                _ds_lines.Tables[_line_table_name].DefaultView.RowFilter = "";
                                this.GridLines.Refresh();
                                // The cleanup and grid update run only when the delete reports 1.
                                // Any other result leaves the grid row in place.
                                if (DbFunctionsAll.DoDelete_WOC(_ds_lines.Tables[_line_table_name], ListIndex_before_del, "id", conn.cn) == 1)
                                {
                                    //##mps##
                                    if (LicenseUtils.BatchSerie)
                                    {
                                        if (LicenseUtils.Production)
                                        {
                                            try
                                            {
                                                DataTable _dtMpsMaster = new DataTable();
                                                // The pick list is found by the first head and the
                                                // stored line's ids, not by values read from
                                                // sel_row. A failure here is logged and does not
                                                // stop the rest of the delete.
                                                DataTable _dtMpsMasterSalesPickList = db_mps_func.get_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da);

                                                if (_dtMpsMasterSalesPickList.Rows.Count > 0)
                                                {
                                                    if (!db_mps_func.delete_mps_sales_pick_list(_head_list[0].id, _line_list[0].id, conn.da))
                                                    {
                                                        LandaroMessageBox.Show("Fejl ved sletning af mps salgslinje stykliste!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Fejl ved sletning/oprydning i mps stykliste på salgsordre " + _line_list[0].BilagsNr.ToString() + " linje id: " + _line_list[0].id.ToString(), ex);
                                            }
                                        }
                                    }
                                    //##mps##
                                    if (identification_id > 0)
                                    {
                                        DataTable _dtSerialSalesLine = new DataTable();
                                        db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, conn.da).Clear();
                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_varenr, conn.da);
                                    }

                                    // For an Opbygger line, each child line in the same company
                                    // and order head whose group_parent_id equals this row's
                                    // group_id is removed in order of BilagsNr and LinieNr. Their
                                    // stock transactions are cleaned up as well, and changes are
                                    // saved after each child.
                                    if (_line_types == SalesLineTypes.Opbygger)
                                    {
                                        using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                        {
                                            int FakHvdId;
                                            int.TryParse(Convert.ToString(sel_row.Cells["FakHvd_id"].Value), out FakHvdId);
                                            // This local variable hides the form's LineGroupId
                                            // field inside this block.
                                            Guid LineGroupId;
                                            Guid.TryParse(Convert.ToString(sel_row.Cells["group_id"].Value), out LineGroupId);

                                            foreach (FAKLIN_TMP _tmp in db.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == FakHvdId && w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList())
                                            {
                                                Int64 _identification_id = 0;
                                                Int64.TryParse(Convert.ToString(_tmp.identification_id), out _identification_id);

                                                db.FAKLIN_TMP.Remove(_tmp);

                                                if (_identification_id > 0)
                                                {
                                                    DataTable _dtSerialSalesLine = new DataTable();
                                                    db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da).Clear();
                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(_tmp.VareNr, conn.da);
                                                }
                                                db.SaveChanges();
                                            }
                                        }
                                    }

                                    // The grid row is deleted without a prompt. AcceptChanges on
                                    // the whole data set then commits that deletion and marks
                                    // every other pending row change in the data set as unchanged.
                                    sel_row.Delete(false);
                                    _ds_lines.AcceptChanges();
                                    // Focus goes to the row above the deleted one, or to the first
                                    // row when the top row was deleted.
                                    if (GridLines.Rows.Count > 0)
                                    {
                                        if (active_row_index > 0)
                                        {
                                            GridLines.Rows[active_row_index - 1].Activate();
                                            GridLines.Rows[active_row_index - 1].Selected = true;
                                        }
                                        else
                                        {
                                            GridLines.Rows[0].Activate();
                                            GridLines.Rows[0].Selected = true;
                                        }

                                        if (GridLines.ActiveRow != null)
                                        {
                                            // The focused cell depends on license and settings:
                                            // TollWork uses the delivery date, the line type or
                                            // the number; Production with BatchSerie uses the date
                                            // or serial_number; every other case uses VareNr.
                                            UltraGridRow _row = GridLines.ActiveRow;
                                            _row.Activate();
                                            _row.Selected = true;
                                            if (_row != null)
                                            {
                                                if (LicenseUtils.TollWork)
                                                {
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        _row.Cells["LeveringsDato"].Activate();
                                                        _row.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        _row.Cells["LinieType"].Activate();
                                                        _row.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        _row.Cells["VareNr"].Activate();
                                                        _row.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                                else if (LicenseUtils.Production)
                                                {
                                                    if (LicenseUtils.BatchSerie)
                                                    {
                                                        if (sales_settings.linedate_field_tab)
                                                        {
                                                            _row.Cells["LeveringsDato"].Activate();
                                                            _row.Cells["LeveringsDato"].Selected = true;
                                                        }
                                                        else
                                                        {
                                                            _row.Cells["serial_number"].Activate();
                                                            _row.Cells["serial_number"].Selected = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _row.Cells["VareNr"].Activate();
                                                        _row.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                                else
                                                {
                                                    _row.Cells["VareNr"].Activate();
                                                    _row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.LastRowInGrid);
                                        }
                                        else
                                        {
                                            UltraGridRow _row = GridLines.Rows.Last();
                                            _row.Activate();
                                            _row.Selected = true;
                                            if (_row != null)
                                            {
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    _row.Cells["LeveringsDato"].Activate();
                                                    _row.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    _row.Cells["LinieType"].Activate();
                                                    _row.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    _row.Cells["VareNr"].Activate();
                                                    _row.Cells["VareNr"].Selected = true;
                                                }
                                            }
                                            GridLines.PerformAction(UltraGridAction.LastRowInGrid);
                                        }
                                    }
                                    else
                                    {
                                        // When the last row is gone, a new line is inserted so the
                                        // grid is not left empty.
                                        InsertNewLine();
                                        GridLines.PerformAction(UltraGridAction.LastRowInGrid);
                                    }
                                    // Totals are recalculated only after a delete that reached
                                    // this point.
                                    CalcTotals(true);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception in the delete is logged and not rethrown. The
                            // connection is still disposed by the using block.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs DeleteKey_Pressed(#Delete)", ex, "");
                        }
                    }
                }
            }
        }
    }
}
