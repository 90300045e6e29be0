/*
 * Shows a DataTable in a grid as a pick list; a double-click, or Enter with one selected row,
 * closes the form with DialogResult.OK. On load, _dtValgFra is bound unless empty_grid is set, and
 * the first row is selected. The grid's InitializeLayout then hides every column and shows only
 * those given by index (_field1.._field3) or by name (_field1_name.._field6_name). Each change of
 * the search text, or of the starts-with/contains option, builds a DataTable.Select filter, copies
 * the matching rows into a schema clone of _dtValgFra and binds the grid to that clone.
 * SearchData, Search, MatchText and Match find a row by moving the grid's active and selected row
 * instead of filtering.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;

namespace GlobalFormLib
{
    public partial class SelectSearchFromGridForm : Form
    {
        public SelectSearchFromGridForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the column in which MatchText last found a match; null until the first match.
        /// </summary>
        UltraGridColumn m_oColumn = null;


        /// <summary>
        /// Direction used by Search: Down and Up step to the next or previous sibling of the active
        /// row, and All searches forward and then restarts at the first row.
        /// </summary>
        public enum SearchDirectionEnum
        {
            Down,
            Up,
            All
        }
        /// <summary>
        /// How Match compares the typed text with a cell value; case is ignored while matchCase is
        /// false.
        /// </summary>
        public enum SearchContentEnum
        {
            AnyPartOfField,
            WholeField,
            StartOfField
        }
        private int _searchMoreRow = -1;
        private string _searchString = "";
        private SearchDirectionEnum searchDirection = SearchDirectionEnum.All;
        private SearchContentEnum searchContent = SearchContentEnum.StartOfField;

        private bool matchCase = false;
        /// <summary>
        /// Source rows of the pick list. Filtering never rebinds it: matching rows are imported
        /// into a Clone, so after a search the grid's rows belong to that copy, not to this table.
        /// </summary>
        public DataTable _dtValgFra = new DataTable();
        /// <summary>
        /// Column indexes into band 0 that InitializeLayout shows with fixed widths of 125, 350 and
        /// 100; -1 leaves the column hidden.
        /// </summary>
        public int _field1 = -1;
        public int _field2 = -1;
        public int _field3 = -1;
        /// <summary>
        /// Header captions for the indexed columns. When _field1_name is empty, the search filter
        /// also uses _field1str and _field2str as column names, so in that mode they must name
        /// columns of _dtValgFra or Select throws.
        /// </summary>
        public string _field1str = "Felt 1";
        public string _field2str = "Felt 2";
        public string _field3str = "Felt 3";

        /// <summary>
        /// Column key that Shown uses for an ascending sort and that MatchText uses to limit
        /// matching; an empty or unknown key makes MatchText try every column.
        /// </summary>
        public string _SearchInThisField = "";

        /// <summary>
        /// Columns by name, used instead of the _field1.._field3 indexes when _field1_name is set:
        /// each named column is shown with its title and width, in field order, and the search box
        /// filters on the fields whose _search flag is set.
        /// </summary>
        public string _field1_name = "", _field2_name = "", _field3_name = "", _field4_name = "", _field5_name = "", _field6_name = "";
        public string _field1_title = "Felt 1", _field2_title = "Felt 2", _field3_title = "Felt 3", _field4_title = "Felt 4", _field5_title = "Felt 5", _field6_title = "Felt 6";
        public bool _field1_search = false, _field2_search = false, _field3_search = false, _field4_search = false, _field5_search = false, _field6_search = false;
        public int _field1_width = 100, _field2_width = 100, _field3_width = 100, _field4_width = 100, _field5_width = 100, _field6_width = 100;

        /// <summary>
        /// The form has one search box, so it searches every searchable field whether or not this is
        /// set; the name lets callers of the other search forms set it here too.
        /// </summary>
        public bool use_single_search_field = false;
        /// <summary>
        /// When true the grid starts unbound, without the no-data message, and shows rows only
        /// once text is typed.
        /// </summary>
        public bool empty_grid = false;
        /// <summary>
        /// The form width set when shown; 0 keeps the designer's width.
        /// </summary>
        public int form_width = 0;
        /// <summary>
        /// Returns the same control as tbSearchText, under this name.
        /// </summary>
        public UltraTextEditor tbx_search_col1 { get { return tbSearchText; } }

        /// <summary>
        /// Lists the names in field order, so the title, width and search-flag arrays built
        /// elsewhere line up with them by index.
        /// </summary>
        private string[] field_names() { return new string[] { _field1_name, _field2_name, _field3_name, _field4_name, _field5_name, _field6_name }; }

        /// <summary>
        /// The named-field filter: (CONVERT(Name, 'System.String') LIKE 'ab%') for each searchable
        /// field, joined by OR. With searchtext_method at 1 ("contains") the text may sit anywhere.
        /// </summary>
        private string named_fields_filter(string searchText)
        {
            bool[] search = { _field1_search, _field2_search, _field3_search, _field4_search, _field5_search, _field6_search };
            string[] names = field_names();
            int method = 0;
            // TryParse leaves method at 0 for a non-numeric value, so anything other than option 1
            // gives a starts-with match.
            if (searchtext_method.Value != null) int.TryParse(searchtext_method.Value.ToString(), out method);
            string like_pre = method == 1 ? "%" : "";
            List<string> terms = new List<string>();
            for (int f = 0; f < names.Length; f++)
                if (search[f] && !string.IsNullOrEmpty(names[f]))
                    terms.Add("(CONVERT(" + names[f] + ", 'System.String') LIKE '" + like_pre + searchText + "%')");
            return string.Join(" OR ", terms);
        }

        private void SelectFromGridForm_Load(object sender, EventArgs e)
        {
            // KeyPreview lets SelectFromGridForm_KeyDown see Enter while the grid or the search
            // box has focus.
            this.KeyPreview = true;

            // With empty_grid set, the grid stays unbound, so Rows.Count is 0 and the else branch
            // below skips the no-data warning.
            if (!empty_grid) gridValgFrom.DataSource = _dtValgFra;
            // Clearing first leaves only row 0 selected, which the Enter handler's single-row
            // check needs.
            gridValgFrom.Selected.Rows.Clear();
            this.gridValgFrom.ActiveRow = null;
            if (gridValgFrom.Rows.Count > 0)
            {
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
                gridValgFrom.Focus();
            }
            else if (!empty_grid)
            {
                // A bound but empty table hides the grid and shows a warning; the form itself
                // stays open.
                gridValgFrom.Visible = false;
                System.Windows.Forms.MessageBox.Show("Der findes ingen data at vælge?\nHandling afbrydes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void SelectFromGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Exactly one selected row is needed to accept; none selected, for example after a
                // search without hits, shows a warning instead.
                if (gridValgFrom.Selected.Rows.Count == 1)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Ingen linje er markeret som valg!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            
            if (_SearchInThisField != "")
            {
                // Replaces any sort with an ascending, non-grouped sort on _SearchInThisField,
                // which RefreshSort applies at once.
                this.gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Clear();
                this.gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Add(_SearchInThisField, false, false);
                this.gridValgFrom.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

            }
            if (form_width > 0) this.Width = form_width;
            // Load may have focused the grid; moving focus here lets typing start filtering at
            // once.
            tbSearchText.Focus();

        }

        private void gridValgFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int x = 0;
            // Turns row selectors on, overriding the designer setting that turned them off.
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;


            UltraGridBand band = e.Layout.Bands[0];
            for (int q = 0; q <= band.Columns.Count - 1; q++)
            {
                band.Columns[q].Hidden = true;
            }
 
            // x counts the columns shown, so VisiblePosition follows the order in which fields are
            // added: indexed fields first, then named ones. For example, _field1 = 0 and _field2 =
            // 2 with no names give positions 1 and 2.
            if (_field1 > -1)
            {
                x++;
                band.Columns[_field1].Header.Caption = _field1str;
                band.Columns[_field1].Width = 125;
                band.Columns[_field1].Header.VisiblePosition = x;
                band.Columns[_field1].Hidden = false;
                band.Columns[_field1].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field1].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (_field2 > -1)
            {
                x++;
                band.Columns[_field2].Header.Caption = _field2str;
                band.Columns[_field2].Width = 350;
                band.Columns[_field2].Header.VisiblePosition = x;
                band.Columns[_field2].Hidden = false;
                band.Columns[_field2].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field2].CellAppearance.TextHAlign = HAlign.Left;
            }
            if (_field3 > -1)
            {
                x++;
                band.Columns[_field3].Header.Caption = _field3str;
                band.Columns[_field3].Width = 100;
                band.Columns[_field3].Header.VisiblePosition = x;
                band.Columns[_field3].Hidden = false;
                band.Columns[_field3].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field3].CellAppearance.TextHAlign = HAlign.Left;
            }
            string[] names = field_names();
            string[] titles = { _field1_title, _field2_title, _field3_title, _field4_title, _field5_title, _field6_title };
            int[] widths = { _field1_width, _field2_width, _field3_width, _field4_width, _field5_width, _field6_width };
            for (int f = 0; f < names.Length; f++)
            {
                // An empty name skips that field without using up a position.
                if (string.IsNullOrEmpty(names[f])) continue;
                x++;
                band.Columns[names[f]].Header.Caption = titles[f];
                band.Columns[names[f]].Width = widths[f];
                band.Columns[names[f]].Header.VisiblePosition = x;
                band.Columns[names[f]].Hidden = false;
                band.Columns[names[f]].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[names[f]].CellAppearance.TextHAlign = HAlign.Left;
            }
            // These override the designer's EditAndSelectText, so a click selects a whole row and
            // only one row can be selected.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// Accepts the double-clicked row without the Selected.Rows count check that Enter makes.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Scans rows from _fromRowNo, with -1 meaning 0, and activates and selects the first
        /// match, returning 1; otherwise it returns 0. A prefix of 1/, 2/ or 3/ picks cell 0, 1 or
        /// 2 and matches values that start with the rest, so "2/Ab" finds the first row whose
        /// second cell begins with "Ab".
        /// </summary>
        public static int SearchData(int _rownumber, string _findrow, UltraGrid _gridToSearch, int _fromRowNo)
        {

            // Clearing first means a miss leaves no row selected.
            _gridToSearch.Selected.Rows.Clear();

            if (_fromRowNo == -1)
                _fromRowNo = 0;

            if (_findrow != "")
            {
                if (_findrow.StartsWith("1/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                    for (int g = _fromRowNo; g <= _gridToSearch.Rows.Count - 1; g++)
                    {
                        if (_gridToSearch.Rows[g].Cells[0].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[g].Cells[0].Value.ToString().StartsWith(_findrow))
                        {
                            _rownumber = _gridToSearch.Rows[g].ListIndex;
                            _gridToSearch.Rows[g].Activate();
                            _gridToSearch.Rows[g].Selected = true;
                            return 1;
                        }
                    }
                    return 0;
                }
                else if (_findrow.StartsWith("2/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                    for (int g = _fromRowNo; g <= _gridToSearch.Rows.Count - 1; g++)
                    {
                        if (_gridToSearch.Rows[g].Cells[1].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[g].Cells[1].Value.ToString().StartsWith(_findrow))
                        {
                            _rownumber = _gridToSearch.Rows[g].ListIndex;
                            _gridToSearch.Rows[g].Activate();
                            _gridToSearch.Rows[g].Selected = true;
                            return 1;
                        }
                    }
                    return 0;
                }
                else if (_findrow.StartsWith("3/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                   
                    for (int g = _fromRowNo; g <= _gridToSearch.Rows.Count - 1; g++)
                    {
                        if (_gridToSearch.Rows[g].Cells[2].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[g].Cells[2].Value.ToString().StartsWith(_findrow))
                        {
                             _rownumber = _gridToSearch.Rows[g].ListIndex;
                            _gridToSearch.Rows[g].Activate();
                            _gridToSearch.Rows[g].Selected = true;
                            return 1;
                        }
                    }
                    return 0;
                }
                else
                {
                    // Without a prefix, only an exact case-sensitive match on cell 0 counts.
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
                    return 0;
                }
            }
            else
            {
                return 0;
            }

        }


        /// <summary>
        /// Both strings are upper-cased unless matchCase is set, then compared by searchContent.
        /// </summary>
        private bool Match(string userString, string cellValue)
        {
            if (!matchCase)
            {
                userString = userString.ToUpper();
                cellValue = cellValue.ToUpper();
            }


            if (this.searchContent == SearchContentEnum.AnyPartOfField)
            {
                // AnyPartOfField slides a window the length of userString across cellValue; "AB"
                // in "CABD" fails at offset 0 ("CA") and matches at offset 1.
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
                    for (int i = 0; i <= cellValue.Length - userString.Length; ++i)
                        if (userString == cellValue.Substring(i, userString.Length))
                            return true;

                    return false;
                }
            }
            else if (this.searchContent == SearchContentEnum.WholeField)
            {
                if (userString == cellValue)
                    return true;
                else
                    return false;
            }
            else if (this.searchContent == SearchContentEnum.StartOfField)
            {
                // StartOfField accepts when either string is a prefix of the other: "ABC" matches
                // cell "AB", "A" matches "AB", and an empty cell matches any text.
                if (userString.Length >= cellValue.Length)
                {
                    if (userString.Substring(0, cellValue.Length) == cellValue) return true;
                    else return false;

                }
                else
                {
                    if (cellValue.Substring(0, userString.Length) == userString) return true;
                    else return false;
                }
            }
            else
                return false;

        }
        private bool MatchText(UltraGridRow oRow, UltraGrid _thisDropDown, string _searchString)
        {

            // Search passes the sibling of the last row tried, which is null past either end, so a
            // null row simply means no match.
            if (oRow == null)
                return false;

            string targetCol = _SearchInThisField;

            bool all = true;
            // An empty or unknown key leaves all true, so every band-0 column, hidden ones
            // included, is tried.
            if (_thisDropDown.DisplayLayout.Bands[0].Columns.Exists(targetCol)) all = false;

            
            if (all)
            {
                foreach (UltraGridColumn oCol in _thisDropDown.DisplayLayout.Bands[0].Columns)
                {

                        // Null cells are skipped; the first matching column in collection order
                        // wins and is stored in m_oColumn.
                        if (oRow.Cells[oCol.Key].Value != null)
                        {

                            if (Match(_searchString, oRow.Cells[oCol.Key].Value.ToString()))
                            {
                                m_oColumn = oCol;
                                return true;
                            }
                        }

                }

            }
            else
            {

                UltraGridColumn oCol = (UltraGridColumn)_thisDropDown.DisplayLayout.Bands[0].Columns[targetCol];
                if (oRow.Cells[oCol.Key].Value != null)
                {

                    if (Match(_searchString, oRow.Cells[oCol.Key].Value.ToString()))
                    {
                        m_oColumn = oCol;
                        return true;
                    }
                }
  
            }
            return false;


        }

        /// <summary>
        /// Each loop moves to the sibling before testing, so the starting row itself is skipped by
        /// Down and Up.
        /// </summary>
        private void Search(UltraGrid _thisDropDown, string _searchString)
        {

            //Get the row that's currently selected (or if there isn't one), grab
            //the topmost row
            UltraGridRow activeRow = (UltraGridRow)_thisDropDown.ActiveRow;

            if (activeRow == null)
                activeRow = (UltraGridRow)_thisDropDown.GetRow(ChildRow.First);


            //Do the search
            if (this.searchDirection == SearchDirectionEnum.Down)
            {
                while (activeRow != null)
                {
                    
                    activeRow = (UltraGridRow)activeRow.GetSibling(SiblingRow.Next);
                    if (MatchText(activeRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = activeRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }
            else if (this.searchDirection == SearchDirectionEnum.Up)
            {
                while (activeRow != null)
                {
                    activeRow = (UltraGridRow)activeRow.GetSibling(SiblingRow.Previous);
                    if (MatchText(activeRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = activeRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }
            else if (this.searchDirection == SearchDirectionEnum.All)
            {
                // All first searches forward to the last row and then restarts from the first row,
                // so rows above the start, and the start row, are tried too.
                while (activeRow != null)
                {
                    activeRow = (UltraGridRow)activeRow.GetSibling(SiblingRow.Next);
                    if (MatchText(activeRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = activeRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }

                activeRow = (UltraGridRow)_thisDropDown.GetRow(ChildRow.First);
                for (; activeRow != null; activeRow = (UltraGridRow)activeRow.GetSibling(SiblingRow.Next))
                {
                    if (MatchText(activeRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = activeRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }


            
        }

        private void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down in the search box move the grid's active position, so the user can step
            // through the filtered rows without leaving the text box.
            if (e.KeyCode == Keys.Down)
            {
                gridValgFrom.PerformAction(UltraGridAction.BelowCell);
            }
            else if (e.KeyCode == Keys.Up)
            {
                gridValgFrom.PerformAction(UltraGridAction.AboveCell);
            }
        }

        /// <summary>
        /// Escapes text for a DataTable LIKE pattern: [, ], * and % are wrapped in brackets to
        /// match literally, and a quote is doubled to stay inside the literal. For example, 50%
        /// becomes 50[%] and O'Neil becomes O''Neil.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The designer also wires this to searchtext_method.ValueChanged, so switching between
        /// starts-with and contains filters again at once.
        /// </summary>
        private void tbSearchText_TextChanged(object sender, EventArgs e)
        {
            if (tbSearchText.Text.Length >= 1)
            {
                try
                {
                    DataRow[] dRows;
                    // Clone copies only the schema, so the filtered table keeps the columns that
                    // InitializeLayout looks up by index or name.
                    DataTable dataTable = _dtValgFra.Clone();
                    dataTable.Rows.Clear();
                    string searchText = EscapeLikeValue(tbSearchText.Text);
                    // Named fields win once _field1_name is set; otherwise both caption-named
                    // columns are searched with wildcards on both sides, so ab gives (col LIKE
                    // '%ab%') OR (col2 LIKE '%ab%').
                    string expression = !string.IsNullOrEmpty(_field1_name) ? named_fields_filter(searchText) :
                        "(" + _field1str + " LIKE '%" + searchText + "%') OR (" + _field2str + " LIKE '%" + searchText + "%')";
                    string sortOrder = _field1str + " DESC";
                    // ImportRow copies each matching row into the clone, so the source table is
                    // only read.
                    dRows = _dtValgFra.Select(expression);
                    foreach (DataRow drow in dRows)
                        dataTable.ImportRow(drow);

                    gridValgFrom.DataSource = dataTable;
                }
                catch (Exception ex)
                {
                    // Select errors, such as an unknown column name in the expression, end here:
                    // the grid gets an empty copy and the message is shown.
                    string e1 = ex.Message;
                    gridValgFrom.DataSource = _dtValgFra.Clone();
                    MessageBox.Show(e1, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                // Empty text restores the full table, or an unbound grid when empty_grid is set.
                gridValgFrom.DataSource = empty_grid ? null : _dtValgFra;
            }
            // After every rebind the first row, if there is one, is activated and selected, so
            // Enter accepts it directly.
            gridValgFrom.Selected.Rows.Clear();
            this.gridValgFrom.ActiveRow = null;
            if (gridValgFrom.Rows.Count > 0)
            {
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
            }
  
          
        }
    }
}
