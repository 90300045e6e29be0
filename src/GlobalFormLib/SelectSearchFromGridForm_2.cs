/*
 * Shows a modal pick-list dialog. It reads the public _dtValgFra table and the _fieldN_* settings
 * at Load, at Shown and on each rebinding, so they must be set before the form is shown. The user
 * ends the dialog with Enter or a double-click (DialogResult.OK) or with Escape (Cancel). Each
 * change in the search box goes to a TypeAssistant, and its Idled handler rebinds gridValgFrom
 * through a BindingSource whose LIKE filter covers the fields flagged for search, then selects the
 * first row left. Rebinding fires InitializeLayout, which hides every column and shows only the
 * named ones, in field order. SearchData and the Match/MatchText/Search routines find and activate
 * a single row instead of filtering.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using TypeAssistant = Landaro.Functions.TypeAssistant;

#endregion

namespace GlobalFormLib
{
    public class SelectSearchFromGridForm_2 : System.Windows.Forms.Form
    {
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Public so code outside the form can reach the grid; the Enter and double-click handlers
        /// close with OK while a row is active and selected here.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        public Infragistics.Win.UltraWinEditors.UltraTextEditor tbSearchText;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Full source table for the list. Load names it "SearchList", and the filter path adds it
        /// to a DataSet and binds by that name. The convert flags can replace its columns with
        /// string copies.
        /// </summary>
        public System.Data.DataTable _dtValgFra = new System.Data.DataTable();

        /// <summary>
        /// Column keys in _dtValgFra for up to ten display slots. An empty name leaves that slot
        /// hidden in InitializeLayout, and slot N is placed after every non-empty slot before it.
        /// </summary>
        public string _field1_name = "";
        public string _field2_name = "";
        public string _field3_name = "";
        public string _field4_name = "";
        public string _field5_name = "";
        public string _field6_name = "";
        public string _field7_name = "";
        public string _field8_name = "";
        public string _field9_name = "";
        public string _field10_name = "";
        /// <summary>
        /// Header captions applied to the matching named columns in InitializeLayout.
        /// </summary>
        public string _field1_title = "Felt 1";
        public string _field2_title = "Felt 2";
        public string _field3_title = "Felt 3";
        public string _field4_title = "Felt 4";
        public string _field5_title = "Felt 5";
        public string _field6_title = "Felt 6";
        public string _field7_title = "Felt 7";
        public string _field8_title = "Felt 8";
        public string _field9_title = "Felt 9";
        public string _field10_title = "Felt 10";

        /// <summary>
        /// Column widths in pixels for the matching named columns. The grid's AutoFitStyle of
        /// ResizeAllColumns may scale them to fill the grid.
        /// </summary>
        public int _field1_width = 100;
        public int _field2_width = 100;
        public int _field3_width = 100;
        public int _field4_width = 100;
        public int _field5_width = 100;
        public int _field6_width = 100;
        public int _field7_width = 100;
        public int _field8_width = 100;
        public int _field9_width = 100;
        public int _field10_width = 100;

        public bool _field1_locked = true;
        public bool _field2_locked = true;
        public bool _field3_locked = true;
        public bool _field4_locked = true;
        public bool _field5_locked = true;
        public bool _field6_locked = true;
        public bool _field7_locked = true;
        public bool _field8_locked = true;
        public bool _field9_locked = true;
        public bool _field10_locked = true;

        /// <summary>
        /// When true, the matching column joins the OR-combined LIKE filter built in
        /// assistant_Idled. If no flag is set, the filter stays empty.
        /// </summary>
        public bool _field1_search = false;
        public bool _field2_search = false;
        public bool _field3_search = false;
        public bool _field4_search = false;
        public bool _field5_search = false;
        public bool _field6_search = false;
        public bool _field7_search = false;
        public bool _field8_search = false;
        public bool _field9_search = false;
        public bool _field10_search = false;

        /// <summary>
        /// When true, the matching column is rebuilt as System.String before filtering, so LIKE
        /// compares the column's text.
        /// </summary>
        public bool _field1_convert = false;
        public bool _field2_convert = false;
        public bool _field3_convert = false;
        public bool _field4_convert = false;
        public bool _field5_convert = false;
        public bool _field6_convert = false;
        public bool _field7_convert = false;
        public bool _field8_convert = false;
        public bool _field9_convert = false;
        public bool _field10_convert = false;

        /// <summary>
        /// Column key used three ways: Shown sorts by it, MatchText limits matching to it when the
        /// band has that column, and an empty value skips the sort and makes MatchText check all
        /// columns.
        /// </summary>
        public string _SearchInThisField = "";
        /// <summary>
        /// When true, Load and the empty-search path never bind _dtValgFra, and Load skips the
        /// no-data message.
        /// </summary>
        public bool empty_grid = false;
        /// <summary>
        /// Set by the form's KeyDown, which sees keys first because KeyPreview is on. It stays true
        /// only after Enter, so a text change raised along with Enter does not start a new filter
        /// pass.
        /// </summary>
        bool enter_pressed = false;

        /// <summary>
        /// Applied to Width in Shown, after the designer's size, so it decides the dialog's final
        /// outer width.
        /// </summary>
        public int form_width = 750;

        #region Avanceret søgning
        int _searchMoreRow = -1;
        string _searchString = "";

        /// <summary>
        /// Rebuilt on every filter pass. _dtValgFra is added to it only long enough to bind,
        /// because a DataTable can belong to one DataSet at a time.
        /// </summary>
        private DataSet ds_list = new DataSet();
        /// <summary>
        /// Source for the filtered grid, reached through DataMember "SearchList". Its Filter string
        /// does the row selection.
        /// </summary>
        private BindingSource bs_list = new BindingSource();

        public enum SearchDirectionEnum
        {
            Down,
            Up,
            All
        }

        public enum SearchContentEnum
        {
            AnyPartOfField,
            WholeField,
            StartOfField
        }

        /// <summary>
        /// Fixed settings read by Search and Match: All means search forward from the active row,
        /// then restart from the first row. StartOfField means prefix matching, and matchCase false
        /// makes Match compare both strings in upper case.
        /// </summary>
        SearchDirectionEnum searchDirection = SearchDirectionEnum.All;
        SearchContentEnum searchContent = SearchContentEnum.StartOfField;
        bool matchCase = false;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates the controls the handlers use. The
        /// assistant is created here, and its Idled event drives every filter pass.
        /// </summary>
        public SelectSearchFromGridForm_2()
        {
            InitializeComponent();
            assistant = new TypeAssistant(200);
            assistant.Idled += assistant_Idled;
        }

        private void SelectFromGridForm_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, Enter and Escape reach SelectFromGridForm_KeyDown even while the
            // grid or search box has focus.
            KeyPreview = true;
            
            // The name must match the DataMember "SearchList" and the Contains/Remove lookups in
            // assistant_Idled, or the filtered binding finds no table.
            _dtValgFra.TableName = "SearchList";
            if (empty_grid == false)
                gridValgFrom.DataSource = _dtValgFra;

            // Clear any selection left by binding, so the only selected row is the one chosen
            // below. KeyDown needs exactly one selected row to accept Enter.
            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;

            if (gridValgFrom.Rows.Count > 0)
            {
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
                gridValgFrom.Focus();
            }
            else if (empty_grid == false)
            {
                // With no rows and a bound table, the grid is hidden and a stop message is shown.
                // The form itself stays open until the user presses Escape.
                gridValgFrom.Visible = false;
                MessageBox.Show("Der findes ingen data at vælge?\nHandling afbrydes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        private void SelectFromGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Reset on every key, so only an Enter keypress leaves the flag set for the next text
            // change.
            enter_pressed = false;
            // Keys.Enter and Keys.Return share the same value, so either test matches the same
            // key.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                enter_pressed = true;
                // Accepts only when exactly one row is selected and a row is active. SelectTypeRow
                // Single keeps the count at zero or one.
                if (gridValgFrom.Selected.Rows.Count == 1 &&
                    gridValgFrom.ActiveRow != null)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Ingen linje er markeret som valg!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            // Sorts band 0 ascending by the search column: the first false is descending and the
            // second is group-by. The sort is replaced, not added to.
            if (_SearchInThisField != "")
            {
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Clear();
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Add(_SearchInThisField, false, false);
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
            }
            
            this.Width = form_width;
            // Moves focus from the grid, where Load put it, to the search box, so typing starts
            // filtering right away.
            tbSearchText.Focus();
        }

        /// <summary>
        /// Runs whenever the grid gets a new data source, so every filter pass reapplies this
        /// layout. Every column is hidden, then each non-empty field name is shown with its
        /// caption, width and next visible position. For example, with only fields 1 and 3 named,
        /// they get positions 1 and 2. The row selector and click settings here override the
        /// designer's values.
        /// </summary>
        private void gridValgFrom_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int visibleCounter = 0;
            gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            Infragistics.Win.UltraWinGrid.UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            if (!String.IsNullOrEmpty(_field1_name))
            {
                ++visibleCounter;
                band.Columns[_field1_name].Header.Caption = _field1_title;
                band.Columns[_field1_name].Width = _field1_width;
                band.Columns[_field1_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field1_name].Hidden = false;
                band.Columns[_field1_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field1_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field2_name))
            {
                ++visibleCounter;
                band.Columns[_field2_name].Header.Caption = _field2_title;
                band.Columns[_field2_name].Width = _field2_width;
                band.Columns[_field2_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field2_name].Hidden = false;
                band.Columns[_field2_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field2_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field3_name))
            {
                ++visibleCounter;
                band.Columns[_field3_name].Header.Caption = _field3_title;
                band.Columns[_field3_name].Width = _field3_width;
                band.Columns[_field3_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field3_name].Hidden = false;
                band.Columns[_field3_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field3_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field4_name))
            {
                ++visibleCounter;
                band.Columns[_field4_name].Header.Caption = _field4_title;
                band.Columns[_field4_name].Width = _field4_width;
                band.Columns[_field4_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field4_name].Hidden = false;
                band.Columns[_field4_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field4_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field5_name))
            {
                ++visibleCounter;
                band.Columns[_field5_name].Header.Caption = _field5_title;
                band.Columns[_field5_name].Width = _field5_width;
                band.Columns[_field5_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field5_name].Hidden = false;
                band.Columns[_field5_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field5_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field6_name))
            {
                ++visibleCounter;
                band.Columns[_field6_name].Header.Caption = _field6_title;
                band.Columns[_field6_name].Width = _field6_width;
                band.Columns[_field6_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field6_name].Hidden = false;
                band.Columns[_field6_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field6_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field7_name))
            {
                ++visibleCounter;
                band.Columns[_field7_name].Header.Caption = _field7_title;
                band.Columns[_field7_name].Width = _field7_width;
                band.Columns[_field7_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field7_name].Hidden = false;
                band.Columns[_field7_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field7_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field8_name))
            {
                ++visibleCounter;
                band.Columns[_field8_name].Header.Caption = _field8_title;
                band.Columns[_field8_name].Width = _field8_width;
                band.Columns[_field8_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field8_name].Hidden = false;
                band.Columns[_field8_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field8_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field9_name))
            {
                ++visibleCounter;
                band.Columns[_field9_name].Header.Caption = _field9_title;
                band.Columns[_field9_name].Width = _field9_width;
                band.Columns[_field9_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field9_name].Hidden = false;
                band.Columns[_field9_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field9_name].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (!String.IsNullOrEmpty(_field10_name))
            {
                ++visibleCounter;
                band.Columns[_field10_name].Header.Caption = _field10_title;
                band.Columns[_field10_name].Width = _field10_width;
                band.Columns[_field10_name].Header.VisiblePosition = visibleCounter;
                band.Columns[_field10_name].Hidden = false;
                band.Columns[_field10_name].FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
                band.Columns[_field10_name].CellAppearance.TextHAlign = HAlign.Left;
            }

            // Single-row selection with whole-row clicks matches the KeyDown rule that exactly one
            // selected row means a choice.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// A double-click accepts the clicked row without the selected-row check that Enter uses.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Static search that activates and selects the first matching row at or after _fromRowNo
        /// (-1 is treated as 0). It returns 1 on a hit, and 0 on a miss or an empty _findrow. A
        /// "1/", "2/" or "3/" prefix picks cell 0, 1 or 2 and matches by prefix. For example,
        /// "2/AB" finds the first row whose cell 1 text starts with "AB". Text without a prefix
        /// must equal cell 0 exactly. Cells are taken by position, not by key.
        /// </summary>
        public static int SearchData(int _rownumber, string _findrow, Infragistics.Win.UltraWinGrid.UltraGrid _gridToSearch, int _fromRowNo)
        {
            // Selection is cleared up front, so a miss leaves no row selected.
            _gridToSearch.Selected.Rows.Clear();

            if (_fromRowNo == -1)
            {
                _fromRowNo = 0;
            }

            if (_findrow != "")
            {
                if (_findrow.StartsWith("1/"))
                {
                    // Drops the two-character prefix, so only the remaining text is compared.
                    _findrow = _findrow.Remove(0, 2);

                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        // StartsWith already covers equality, so this test is a plain prefix match
                        // on cell 0.
                        if ((_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow) || (_gridToSearch.Rows[i].Cells[0].Value.ToString().StartsWith(_findrow)))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                else if (_findrow.StartsWith("2/"))
                {
                    _findrow = _findrow.Remove(0, 2);

                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if ((_gridToSearch.Rows[i].Cells[1].Value.ToString() == _findrow) || (_gridToSearch.Rows[i].Cells[1].Value.ToString().StartsWith(_findrow)))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                else if (_findrow.StartsWith("3/"))
                {
                    _findrow = _findrow.Remove(0, 2);

                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if ((_gridToSearch.Rows[i].Cells[2].Value.ToString() == _findrow) || (_gridToSearch.Rows[i].Cells[2].Value.ToString().StartsWith(_findrow)))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                else
                {
                    // With no prefix, only an exact match on the text of cell 0 counts.
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if (_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow)
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }

            }

            return 0;
        }

        #region Avanceret søgning

        /// <summary>
        /// Reports whether the user's text matches one cell's text under the current searchContent
        /// and matchCase. Without matchCase, both strings are upper-cased first, so "ab" matches
        /// "AB".
        /// </summary>
        private bool Match(string userString, string cellValue)
        {
            if (!matchCase)
            {
                cellValue = cellValue.ToUpper();
                userString = userString.ToUpper();
            }

            // Substring search by sliding window. For userString "AB" and cellValue "XABY", i runs
            // from 0 to 2 and matches at i = 1. A longer userString can never match, and an equal
            // length reduces to equality.
            if (searchContent == SearchContentEnum.AnyPartOfField)
            {
                if (userString.Length > cellValue.Length)
                    return false;
                else if (userString.Length == cellValue.Length)
                {
                    if (userString == cellValue)
                        return true;
                    else
                        return false;
                }
                else
                {
                    for (int i = 0; i <= cellValue.Length - userString.Length; i++)
                    {
                        if (userString == cellValue.Substring(i, userString.Length))
                            return true;
                    }
                    return false;
                }
            }
            else if (searchContent == SearchContentEnum.WholeField)
            {
                if (userString == cellValue)
                    return true;
                else
                    return false;
            }
            else if (searchContent == SearchContentEnum.StartOfField)
            {
                if (userString.Length >= cellValue.Length)
                {
                    if (userString.Substring(0, cellValue.Length) == cellValue)
                        return true;
                    else
                        return false;
                }
                else
                {
                    if (cellValue.Substring(0, userString.Length) == userString)
                        return true;
                    else
                        return false;
                }
            }
            else return false;
        }

        /// <summary>
        /// Returns true when the row has a matching cell, and records that column in m_oColumn. A
        /// null row returns false, which lets Search pass in GetSibling's result past the last row.
        /// If _SearchInThisField is not a column key, including when it is empty, every band column
        /// is checked, hidden ones too. Cells whose Value is null are skipped.
        /// </summary>
        bool MatchText(UltraGridRow oRow, UltraGrid _thisDropDown, string _searchString)
        {
            if (null == oRow)
                return false;
            UltraGridColumn oColumn;

            string _SearchColumn = _SearchInThisField;

            bool _SearchAllColumns = true;
            if (_thisDropDown.DisplayLayout.Bands[0].Columns.Exists(_SearchColumn))
                _SearchAllColumns = false;
            if (_SearchAllColumns)
            {

                for (int i = 0; i < _thisDropDown.DisplayLayout.Bands[0].Columns.Count; i++)
                {
                    oColumn = _thisDropDown.DisplayLayout.Bands[0].Columns[i];

                    if (oRow.Cells[oColumn.Key].Value != null)
                    {
                        if (Match(_searchString, oRow.Cells[oColumn.Key].Value.ToString()))
                        {
                            m_oColumn = oColumn;
                            return true;
                        }
                    }
                }
            }
            else
            {
                oColumn = _thisDropDown.DisplayLayout.Bands[0].Columns[_SearchColumn];
                if (oRow.Cells[oColumn.Key].Value != null)
                {
                    if (Match(_searchString, oRow.Cells[oColumn.Key].Value.ToString()))
                    {
                        m_oColumn = oColumn;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Column of the most recent MatchText hit. It is overwritten on each hit and left
        /// unchanged on a miss.
        /// </summary>
        private UltraGridColumn m_oColumn;

        /// <summary>
        /// Moves the active row to the next row that matches under searchDirection, starting from
        /// the active row or the first row. Down and Up skip the start row and stop at the end of
        /// the list. All searches forward, then rescans from the first row, so it can wrap back to
        /// the start row itself. With no match, the active row is unchanged.
        /// </summary>
        private void Search(UltraGrid _thisDropDown, string _searchString)
        {
            UltraGridRow oRow = _thisDropDown.ActiveRow;
            if (null == oRow)
                oRow = _thisDropDown.GetRow(ChildRow.First);


            if (searchDirection == SearchDirectionEnum.Down)
            {
                while (oRow != null)
                {
                    // The step comes before the test, so the start row is never matched first. At
                    // the end of the list oRow becomes null, MatchText returns false, and the loop
                    // exits.
                    oRow = oRow.GetSibling(SiblingRow.Next);

                    if (MatchText(oRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = oRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }
            else if (searchDirection == SearchDirectionEnum.Up)
            {
                while (oRow != null)
                {
                    oRow = oRow.GetSibling(SiblingRow.Previous);
                    if (MatchText(oRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = oRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }
            else if (searchDirection == SearchDirectionEnum.All)
            {
                while (oRow != null)
                {
                    oRow = oRow.GetSibling(SiblingRow.Next);
                    if (MatchText(oRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = oRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
                // Wrap-around pass: this scan tests the first row before stepping, so rows above
                // the start point are covered too.
                oRow = _thisDropDown.GetRow(ChildRow.First);
                while (oRow != null)
                {
                    if (MatchText(oRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = oRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }

                    oRow = oRow.GetSibling(SiblingRow.Next);
                }
            }
        }

        #endregion

        /// <summary>
        /// Up and Down move the grid's active row while focus stays in the search box, so the user
        /// can type and browse the list together.
        /// </summary>
        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                gridValgFrom.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRow);
            }
            else if (e.KeyCode == Keys.Up)
            {
                gridValgFrom.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevRow);
            }
        }

        /// <summary>
        /// Swaps a column for one of newtype and keeps its name. It returns false if the column is
        /// missing or the swap fails, and true if the type already matches or the swap succeeds.
        /// Values are copied into a column added as "temporary", the old column is removed, and the
        /// new one takes its name. The new column ends up last in the table's column order.
        /// </summary>
        public static bool ChangeColumnDataType(DataTable table, string columnname, System.Type newtype)
        {
            //Test if column is available
            if (!table.Columns.Contains(columnname))
                return false;

            //Get column
            DataColumn column = table.Columns[columnname];
            //If it is the same type, dont convert
            if (column.DataType == newtype) return true;

            //Try to convert
            DataColumn newcolumn = null;
            try
            {
                // If the table already has a column named "temporary", Add throws. The catch then
                // finds newcolumn not attached and just returns false.
                newcolumn = new DataColumn("temporary", newtype);
                table.Columns.Add(newcolumn);
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        // Any single value that fails to convert is skipped and left as the new
                        // column's default. The row is kept and the loop carries on.
                        row["temporary"] = System.Convert.ChangeType(row[columnname], newtype);
                    }
                    catch
                    {
                    }
                }
                // Removing the original first frees its name for the rename on the next line.
                table.Columns.Remove(columnname);
                newcolumn.ColumnName = columnname;
            }
            catch (System.Exception)
            {
                // Undo: drop the half-built column only if it was actually added, so the table
                // keeps its original shape.
                if (newcolumn != null && newcolumn.Table == table)
                    table.Columns.Remove(newcolumn);
                //Fail 
                return false;
            }

            return true;
        }

        /// <summary>
        /// Escapes user text for a DataColumn LIKE pattern inside single quotes. '*', '%', '[' and
        /// ']' are wrapped in brackets so they match literally, and a quote is doubled. For
        /// example, "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Built in the constructor with 200. Its Idled event runs assistant_Idled, which does the
        /// filtering.
        /// </summary>
        private TypeAssistant assistant;
        /// <summary>
        /// Wired to the editor's ValueChanged. Each change is passed to the assistant unless the
        /// last key was Enter.
        /// </summary>
        private void tbSearchText_TextChanged(object sender, EventArgs e)
        {
            if (!enter_pressed)
                assistant.TextChanged();
        }

        private void tbSearchText_TextChanged_old(object sender, EventArgs e)
        {
            if (tbSearchText.Text.Length >= 1)
            {
                try
                {
                    #region Konvertering
                    if (_field1_convert)
                        ChangeColumnDataType(_dtValgFra, _field1_name, typeof(System.String));
                    if (_field2_convert)
                        ChangeColumnDataType(_dtValgFra, _field2_name, typeof(System.String));
                    if (_field3_convert)
                        ChangeColumnDataType(_dtValgFra, _field3_name, typeof(System.String));
                    if (_field4_convert)
                        ChangeColumnDataType(_dtValgFra, _field4_name, typeof(System.String));
                    if (_field5_convert)
                        ChangeColumnDataType(_dtValgFra, _field5_name, typeof(System.String));
                    if (_field6_convert)
                        ChangeColumnDataType(_dtValgFra, _field6_name, typeof(System.String));
                    if (_field7_convert)
                        ChangeColumnDataType(_dtValgFra, _field7_name, typeof(System.String));
                    if (_field8_convert)
                        ChangeColumnDataType(_dtValgFra, _field8_name, typeof(System.String));
                    if (_field9_convert)
                        ChangeColumnDataType(_dtValgFra, _field9_name, typeof(System.String));
                    if (_field10_convert)
                        ChangeColumnDataType(_dtValgFra, _field10_name, typeof(System.String));
                    #endregion

                    DataRow[] _new_dr;
                    System.Data.DataTable _tempvalgfra = _dtValgFra.Clone();

                    _tempvalgfra.Rows.Clear();

                    string filter = "";
                    if (_field1_search)
                        filter = filter + "(" + _field1_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                    if (_field2_search)
                    {
                        if (!string.IsNullOrEmpty(filter))
                            filter = filter + " OR ";
                        filter = filter + "(" + _field2_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                    }
                    if (_field3_search)
                    {
                        if (!string.IsNullOrEmpty(filter))
                            filter = filter + " OR ";
                        filter = filter + "(" + _field3_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                    }
                    if (_field4_search)
                    {
                        if (!string.IsNullOrEmpty(filter))
                            filter = filter + " OR ";
                        filter = filter + "(" + _field4_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                    }
                    if (_field5_search)
                    {
                        if (!string.IsNullOrEmpty(filter))
                            filter = filter + " OR ";
                        filter = filter + "(" + _field5_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                    }

                    string sf = _field1_name + " DESC";
                    _new_dr = _dtValgFra.Select(filter);

                    foreach (var eachRow in _new_dr)
                        _tempvalgfra.ImportRow(eachRow);

                    gridValgFrom.DataSource = _tempvalgfra;
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                }
            }
            else
            {
                gridValgFrom.DataSource = _dtValgFra;
            }

            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;

            if (gridValgFrom.Rows.Count > 0)
            {
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Runs one filter pass. It resets the DataSet and BindingSource, unbinds the grid, and
        /// converts the flagged columns to string. It then builds the LIKE filter and rebinds
        /// through bs_list, or rebinds the whole table when the box is empty. Finally it selects
        /// the first row. Invoke runs all of this on the thread that owns the form, whichever
        /// thread raises Idled.
        /// </summary>
        private void assistant_Idled(object sender, System.EventArgs e)
        {
            try
            {
                this.Invoke(new MethodInvoker(delegate
                {
                // Detaches _dtValgFra from the previous DataSet before it is dropped. Otherwise
                // adding the table to the new DataSet below would throw, because a table can
                // belong to only one DataSet.
                if (ds_list.Tables.Contains("SearchList"))
                {
                    ds_list.Tables.Remove("SearchList");
                }
                ds_list = new DataSet();
                bs_list = new BindingSource();

                // Unbinding first means that a failure further on leaves an empty grid instead of
                // a stale filter.
                gridValgFrom.DataSource = null;

                if (tbSearchText.Text.Length >= 1)
                {
                    try
                    {
                        #region Konvertering
                        // The first pass converts each flagged column. On later passes
                        // ChangeColumnDataType sees the column is already string and returns at
                        // once.
                        if (_field1_convert)
                            ChangeColumnDataType(_dtValgFra, _field1_name, typeof(System.String));
                        if (_field2_convert)
                            ChangeColumnDataType(_dtValgFra, _field2_name, typeof(System.String));
                        if (_field3_convert)
                            ChangeColumnDataType(_dtValgFra, _field3_name, typeof(System.String));
                        if (_field4_convert)
                            ChangeColumnDataType(_dtValgFra, _field4_name, typeof(System.String));
                        if (_field5_convert)
                            ChangeColumnDataType(_dtValgFra, _field5_name, typeof(System.String));
                        if (_field6_convert)
                            ChangeColumnDataType(_dtValgFra, _field6_name, typeof(System.String));
                        if (_field7_convert)
                            ChangeColumnDataType(_dtValgFra, _field7_name, typeof(System.String));
                        if (_field8_convert)
                            ChangeColumnDataType(_dtValgFra, _field8_name, typeof(System.String));
                        if (_field9_convert)
                            ChangeColumnDataType(_dtValgFra, _field9_name, typeof(System.String));
                        if (_field10_convert)
                            ChangeColumnDataType(_dtValgFra, _field10_name, typeof(System.String));
                        #endregion

                        // Each flagged field adds one term, joined by OR, so a row is kept if any
                        // flagged column contains the text. For example, with fields 1 and 3
                        // flagged, names A and C, and text "ab", the filter is "(A LIKE '%ab%') OR
                        // (C LIKE '%ab%')". Field names are inserted as given, so a name with
                        // spaces or symbols changes the expression.
                        string as_filter = "";
                        if (_field1_search)
                            as_filter = as_filter + "(" + _field1_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        if (_field2_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field2_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field3_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field3_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field4_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field4_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field5_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field5_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field6_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field6_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field7_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field7_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field8_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field8_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field9_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field9_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }
                        if (_field10_search)
                        {
                            if (!string.IsNullOrEmpty(as_filter))
                                as_filter += " OR ";
                            as_filter = as_filter + "(" + _field10_name + " LIKE '%" + EscapeLikeValue(tbSearchText.Text) + "%')";
                        }

                        string sf = _field1_name + " DESC";

                        // The table is attached only so the BindingSource can bind by DataMember
                        // "SearchList". The name was set in Load.
                        ds_list.Tables.Add(_dtValgFra);

                        // Clearing DataSource first makes the BindingSource drop any earlier
                        // binding before it takes the new DataSet.
                        bs_list.DataSource = null;
                        bs_list.DataSource = ds_list;
                        bs_list.DataMember = "SearchList";
                        bs_list.Filter = as_filter;

                        // Binding fires InitializeLayout again, which restores the column
                        // captions, widths and visibility for the filtered view.
                        gridValgFrom.SetDataBinding(bs_list, "");

                        // Detaches the table again, so the next pass, or the cleanup at its start,
                        // can add it to a fresh DataSet.
                        if (ds_list.Tables.Contains("SearchList"))
                        {
                            ds_list.Tables.Remove("SearchList");
                        }
                    }
                    catch (Exception ex)
                    {
                        string error = ex.Message;
                    }
                }
                else
                {
                    // An empty search box shows every row again, unless the caller asked for an
                    // unbound grid.
                    if (empty_grid == false)
                        gridValgFrom.DataSource = _dtValgFra;
                }

                // The first visible row is made active and selected after every pass, so Enter can
                // accept it at once. An empty result leaves nothing selected.
                gridValgFrom.Selected.Rows.Clear();
                gridValgFrom.ActiveRow = null;

                if (gridValgFrom.Rows.Count > 0)
                {
                    gridValgFrom.Rows[0].Activate();
                    gridValgFrom.Rows[0].Selected = true;
                }}));
            }
            catch (Exception ex)
            {
                string error = ex.Message;
            };
        }

        /// <summary>
        /// Disposes the designer container, which holds ultraFormManager1, then the form's base
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a fill panel holds a top panel with the search box and labels and a
        /// docked grid below it. ultraFormManager1 draws the frame through four dock areas. This is
        /// also where Load, Shown, KeyDown, InitializeLayout, DoubleClickRow and the editor's
        /// ValueChanged and KeyDown handlers are wired. RowSelectors and CellClickAction set here
        /// are later overridden in InitializeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSearchFromGridForm_2));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.tbSearchText = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.SuspendLayout();
            this.SelectFromGridForm_Fill_Panel.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(734, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 72);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(734, 405);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            this.gridValgFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FullEditorDisplay;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.None;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(734, 405);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel2);
            this.ultraPanel2.ClientArea.Controls.Add(this.ultraLabel3);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbSearchText);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(734, 72);
            this.ultraPanel2.TabIndex = 1;
            // 
            // ultraLabel1
            // 
            appearance1.FontData.BoldAsString = "True";
            appearance1.FontData.SizeInPoints = 20F;
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.ultraLabel1.Appearance = appearance1;
            this.ultraLabel1.Location = new System.Drawing.Point(398, 6);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(299, 31);
            this.ultraLabel1.TabIndex = 5;
            // 
            // ultraLabel2
            // 
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.ultraLabel2.Appearance = appearance2;
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(8, 43);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(538, 22);
            this.ultraLabel2.TabIndex = 3;
            this.ultraLabel2.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(8, 13);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(43, 17);
            this.ultraLabel3.TabIndex = 4;
            this.ultraLabel3.Text = "Søg:";
            // 
            // tbSearchText
            // 
            this.tbSearchText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSearchText.Location = new System.Drawing.Point(57, 6);
            this.tbSearchText.Name = "tbSearchText";
            this.tbSearchText.Size = new System.Drawing.Size(271, 31);
            this.tbSearchText.TabIndex = 1;
            this.tbSearchText.ValueChanged += new System.EventHandler(this.tbSearchText_TextChanged);
            this.tbSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearchText_KeyDown);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Left";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Right
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(742, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(750, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(750, 8);
            // 
            // SelectSearchFromGridForm_2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSearchFromGridForm_2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Vælg fra listen";
            this.Load += new System.EventHandler(this.SelectFromGridForm_Load);
            this.Shown += new System.EventHandler(this.SelectFromGridForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFromGridForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.SelectFromGridForm_Fill_Panel.ClientArea.ResumeLayout(false);
            this.SelectFromGridForm_Fill_Panel.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridValgFrom)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbSearchText)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
