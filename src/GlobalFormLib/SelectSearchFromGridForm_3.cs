/*
 * Shows a DataTable in an Infragistics grid so the user can pick one row. The grid has up to ten
 * configurable columns, and each column can get a search box above the grid. The caller fills
 * _dtValgFra and the public _field settings before the form loads. InitializeLayout then hides
 * every column except the configured ones and lays out the search boxes through build_search_tbx.
 * Each edit in a search box, or a change of the match-mode option set, goes to
 * assistant.TextChanged; the assistant's Idled event runs assistant_Idled, which builds a
 * row-filter expression from the box texts and rebinds the grid. Enter or a double-click closes
 * the form with OK and Escape closes it with Cancel, and btn_alternativ_list can swap in a second
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;


namespace GlobalFormLib
{
    public partial class SelectSearchFromGridForm_3 : Form
    {
        /// <summary>
        /// Every search-box edit is passed to this object, and its Idled event is what finally runs
        /// the filtering in assistant_Idled.
        /// </summary>
        private TypeAssistant_3 assistant;
        /// <summary>
        /// The column in which MatchText last found a hit; it is assigned only when a match
        /// succeeds.
        /// </summary>
        private UltraGridColumn m_oColumn;

        /// <summary>
        /// The list that is shown and filtered. Load names it "SearchList", which is the DataMember
        /// that assistant_Idled binds through. btn_load_alternativ_list_Click may swap this table
        /// with dt_select_list_alt.
        /// </summary>
        public DataTable _dtValgFra = new DataTable();

        /// <summary>
        /// Column keys for up to ten slots. A slot with an empty name is left out of the grid
        /// layout and out of single-box filtering. A name that is set must be a column key of the
        /// bound table, because InitializeLayout and the filter expressions address the column by
        /// this key.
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
        /// Optional second column for each slot. When it is set, the text in the slot's box is
        /// matched against both columns, joined with OR, so a row passes if either column matches.
        /// Example: box 1 holds "ab", the name is Code and the alternative is Name; the clause is
        /// "((CONVERT(Code, 'System.String') LIKE 'ab%')OR (CONVERT(Name, 'System.String') LIKE
        /// 'ab%'))".
        /// </summary>
        public string _field1_alt_name = "";
        public string _field2_alt_name = "";
        public string _field3_alt_name = "";
        public string _field4_alt_name = "";
        public string _field5_alt_name = "";
        public string _field6_alt_name = "";
        public string _field7_alt_name = "";
        public string _field8_alt_name = "";
        public string _field9_alt_name = "";
        public string _field10_alt_name = "";

        /// <summary>
        /// Used as the grid header caption and as the text of the label above the slot's search
        /// box.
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
        /// Pixel width used for the grid column, for the slot's search box and its label, and as
        /// the step to the next box's x position in build_search_tbx.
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
        /// Decides whether the slot's box is made visible and whether its text enters the filter. A
        /// slot with this flag off adds no clause, even when its box holds text, and
        /// single_search_filter skips it too.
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
        /// When true, the slot's column in _dtValgFra is rebuilt as a String column by
        /// ChangeColumnDataType before each filter is applied.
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
        /// Column key used for the ascending sort in the Shown handler. In MatchText it is the only
        /// column searched; when the band has no column with this key, MatchText searches every
        /// column instead.
        /// </summary>
        public string _SearchInThisField = "";

        /// <summary>
        /// When true, Load and the no-text branch of assistant_Idled leave the grid unbound, so
        /// rows appear only once search text produces a filter. It also suppresses the no-data
        /// message in Load.
        /// </summary>
        public bool empty_grid = false;
        /// <summary>
        /// Set by the form's KeyDown for a Return key and cleared for every other key. While it is
        /// set, tbSearchText_TextChanged does not pass edits on to the assistant.
        /// </summary>
        private bool enter_pressed = false;

        /// <summary>
        /// Applied to the form's Width in the Shown handler. The default of 750 equals the designed
        /// client width; the caller can set a larger value for wider column sets.
        /// </summary>
        public int form_width = 750;

        /// <summary>
        /// One box (tbSearchText) searches every field whose search flag is set, instead of one box
        /// per field.
        /// </summary>
        public bool use_single_search_field = false;

        /// <summary>
        /// A second list the user can switch to with btn_alternativ_list, after confirming
        /// alert_alt_list_text. The button reads btn_alt_list_text_1 on the first list and
        /// btn_alt_list_text_0 on the alternative one.
        /// </summary>
        public DataTable dt_select_list_alt = new DataTable();
        public string btn_alt_list_text_0 = "";
        public string btn_alt_list_text_1 = "";
        public string alert_alt_list_header = "";
        public string alert_alt_list_text = "";
        /// <summary>
        /// True while the alternative table is the one held in _dtValgFra. It decides whether the
        /// button asks for confirmation and which caption the button shows.
        /// </summary>
        private bool alt_list = false;

        /// <summary>
        /// Defaults used by Search and Match. All searches forward from the active row and then
        /// wraps to the top, StartOfField compares prefixes, and matchCase false makes Match
        /// compare upper-cased strings.
        /// </summary>
        private SearchDirectionEnum searchDirection = SearchDirectionEnum.All;
        private SearchContentEnum searchContent = SearchContentEnum.StartOfField;
        private bool matchCase = false;

        public SelectSearchFromGridForm_3()
        {
            InitializeComponent();

            // The value 200 is handed to TypeAssistant_3. Idled is subscribed only once here, so
            // each time it is raised, assistant_Idled runs once.
            assistant = new TypeAssistant_3(200);
            assistant.Idled += assistant_Idled; // Configure the function to be called when idle
        }

        /// <summary>
        /// Binds the list and selects its first row before the form is displayed. This handler runs
        /// before Shown, so the sort and the focus placement in SelectFromGridForm_Shown work on a
        /// grid that is already bound.
        /// </summary>
        private void SelectFromGridForm_Load(object sender, EventArgs e)
        {
            // KeyPreview makes SelectFromGridForm_KeyDown see Return and Escape first, even while
            // focus is in a search box or in the grid.
            this.KeyPreview = true;

            // This name must equal the DataMember "SearchList" used in assistant_Idled, which
            // reaches the table through a DataSet by that name.
            _dtValgFra.TableName = "SearchList";
            // The first list is showing, so the button gets the _1 caption;
            // btn_load_alternativ_list_Click switches between the two captions.
            btn_alternativ_list.Text = btn_alt_list_text_1;

            // Setting DataSource makes the grid raise InitializeLayout, which hides the columns
            // that are not configured and lays out the search boxes.
            if (!empty_grid) gridValgFrom.DataSource = _dtValgFra;

            // Clearing the selection first means exactly one row is selected after the next step,
            // and that is the condition the Return handler checks before it accepts.
            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;

            if (gridValgFrom.Rows.Count > 0)
            {
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
                gridValgFrom.Focus();
            }
            else
            {
                // There is nothing to pick from: the list was bound and is empty, and the
                // alternative list has no rows either, so the grid is hidden. The message only
                // informs the user; nothing closes the form here, and Escape still closes it.
                if (!empty_grid && dt_select_list_alt.Rows.Count == 0)
                {
                    gridValgFrom.Visible = false;
                    MessageBox.Show("Der findes ingen data at vælge?\nHandling afbrydes!", "www.landaro.example",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Return accepts only when exactly one row is selected and a row is active, and then
        /// closes with DialogResult.OK; otherwise a warning is shown and the form stays open.
        /// Escape always closes with Cancel. Because KeyPreview is on, this handler runs before the
        /// focused control's own KeyDown.
        /// </summary>
        private void SelectFromGridForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The flag is reset on every key, so it covers only a key press that is Return.
            enter_pressed = false;

            if (e.KeyCode == Keys.Return)
            {
                enter_pressed = true;
                if ((gridValgFrom.Selected.Rows.Count == 1) && (gridValgFrom.ActiveRow != null))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Ingen linje er markeret som valg!", "www.landaro.example",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Runs once, after Load, when the form is first displayed.
        /// </summary>
        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            // Sort on datafield if specified
            if (_SearchInThisField != "")
            {
                // Replaces any existing sort with a single sort on _SearchInThisField. The two
                // false arguments ask for ascending order and no group-by, and RefreshSort
                // re-sorts the rows right away.
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Clear();
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.Add(_SearchInThisField, false, false);
                gridValgFrom.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
            }

            this.Width = form_width;

            // Focus goes to the single box in single-box mode, and otherwise to the box of slot 1.
            if (use_single_search_field) tbSearchText.Focus();
            else tbx_search_col1.Focus();
        }

        /// <summary>
        /// Shapes the grid each time it raises InitializeLayout. Every column is hidden first. Each
        /// slot that has a name is then shown with its title and width, at a display position
        /// counted from 1 over the named slots only. Example: names in slots 1 and 3 with slot 2
        /// empty give positions 1 and 2. Finally, single-row selection is set and the search boxes
        /// are laid out.
        /// </summary>
        private void gridValgFrom_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _display_no = 0;

            // Overrides the designer's RowSelectors = False, so every row gets a selector cell.
            gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];

            // Skjul samlige kolonner!
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Columns of the table that no slot names stay out of view.
                band.Columns[i].Hidden = true;
            }

            // Indsæt alle felter!!!
            if (!String.IsNullOrEmpty(_field1_name))
            {
                _display_no++;
                band.Columns[_field1_name].Header.Caption = _field1_title;
                band.Columns[_field1_name].Width = _field1_width;
                band.Columns[_field1_name].Header.VisiblePosition = _display_no;
                band.Columns[_field1_name].Hidden = false;
                // Sets Contains as the default operator for the grid's own column filter. The
                // search boxes filter through the binding instead of through this setting.
                band.Columns[_field1_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field1_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field2_name))
            {
                _display_no++;
                band.Columns[_field2_name].Header.Caption = _field2_title;
                band.Columns[_field2_name].Width = _field2_width;
                band.Columns[_field2_name].Header.VisiblePosition = _display_no;
                band.Columns[_field2_name].Hidden = false;
                band.Columns[_field2_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field2_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field3_name))
            {
                _display_no++;
                band.Columns[_field3_name].Header.Caption = _field3_title;
                band.Columns[_field3_name].Width = _field3_width;
                band.Columns[_field3_name].Header.VisiblePosition = _display_no;
                band.Columns[_field3_name].Hidden = false;
                band.Columns[_field3_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field3_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field4_name))
            {
                _display_no++;
                band.Columns[_field4_name].Header.Caption = _field4_title;
                band.Columns[_field4_name].Width = _field4_width;
                band.Columns[_field4_name].Header.VisiblePosition = _display_no;
                band.Columns[_field4_name].Hidden = false;
                band.Columns[_field4_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field4_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field5_name))
            {
                _display_no++;
                band.Columns[_field5_name].Header.Caption = _field5_title;
                band.Columns[_field5_name].Width = _field5_width;
                band.Columns[_field5_name].Header.VisiblePosition = _display_no;
                band.Columns[_field5_name].Hidden = false;
                band.Columns[_field5_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field5_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field6_name))
            {
                _display_no++;
                band.Columns[_field6_name].Header.Caption = _field6_title;
                band.Columns[_field6_name].Width = _field6_width;
                band.Columns[_field6_name].Header.VisiblePosition = _display_no;
                band.Columns[_field6_name].Hidden = false;
                band.Columns[_field6_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field6_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field7_name))
            {
                _display_no++;
                band.Columns[_field7_name].Header.Caption = _field7_title;
                band.Columns[_field7_name].Width = _field7_width;
                band.Columns[_field7_name].Header.VisiblePosition = _display_no;
                band.Columns[_field7_name].Hidden = false;
                band.Columns[_field7_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field7_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field8_name))
            {
                _display_no++;
                band.Columns[_field8_name].Header.Caption = _field8_title;
                band.Columns[_field8_name].Width = _field8_width;
                band.Columns[_field8_name].Header.VisiblePosition = _display_no;
                band.Columns[_field8_name].Hidden = false;
                band.Columns[_field8_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field8_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field9_name))
            {
                _display_no++;
                band.Columns[_field9_name].Header.Caption = _field9_title;
                band.Columns[_field9_name].Width = _field9_width;
                band.Columns[_field9_name].Header.VisiblePosition = _display_no;
                band.Columns[_field9_name].Hidden = false;
                band.Columns[_field9_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field9_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            if (!String.IsNullOrEmpty(_field10_name))
            {
                _display_no++;
                band.Columns[_field10_name].Header.Caption = _field10_title;
                band.Columns[_field10_name].Width = _field10_width;
                band.Columns[_field10_name].Header.VisiblePosition = _display_no;
                band.Columns[_field10_name].Hidden = false;
                band.Columns[_field10_name].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field10_name].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }

            // Single selection together with RowSelect clicks keeps the selection to one row,
            // which is the state the Return handler requires before it accepts. This also
            // overrides the designer's EditAndSelectText click action.
            e.Layout.Override.SelectTypeRow = SelectType.Single;

            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // Called here because the box widths and positions follow the column widths set above.
            // Since InitializeLayout can run more than once, so can this call.
            build_search_tbx();
        }

        /// <summary>
        /// A double-click accepts the row with OK and closes the form, without the single-selection
        /// check that the Return key makes.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }


        /// <summary>
        /// Selects and activates the first grid row, from _fromRowNo onward, whose cell matches
        /// _findrow, and returns 1 on a hit and 0 otherwise. A prefix of "1/", "2/" or "3/" picks
        /// cell 0, 1 or 2 and is stripped, after which the cell must start with the rest of the
        /// text. Without a prefix, the text must equal cell 0 exactly. Example: "2/AB" matches a
        /// row whose cell 1 holds "ABC".
        /// </summary>
        public static int SearchData(int _rownumber, string _findrow, UltraGrid _gridToSearch, int _fromRowNo)
        {
            // The selection is cleared even when nothing is found, so a miss leaves no row
            // selected.
            _gridToSearch.Selected.Rows.Clear();

            // -1 means the search starts at the first row.
            if (_fromRowNo == -1) _fromRowNo = 0;

            // An empty search text skips all the loops and returns 0.
            if (_findrow != "")
            {
                if (_findrow.StartsWith("1/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if (_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[0].Value.ToString().StartsWith(_findrow))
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
                        if (_gridToSearch.Rows[i].Cells[1].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[1].Value.ToString().StartsWith(_findrow))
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
                        if (_gridToSearch.Rows[i].Cells[2].Value.ToString() == _findrow || _gridToSearch.Rows[i].Cells[2].Value.ToString().StartsWith(_findrow))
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

        /// <summary>
        /// Compares the user's text with a cell's text according to searchContent. AnyPartOfField
        /// looks for the user text anywhere in the cell, WholeField needs the two to be equal, and
        /// StartOfField compares the shorter string against the start of the longer one. Any other
        /// mode value returns false.
        /// </summary>
        private bool Match(string userString, string cellValue)
        {
            // Deal with case if user doesn't want the match to be case sensitive.
            if (matchCase == false)
            {
                // Upper-casing both strings makes the comparison ignore case; matchCase is false
                // by default.
                userString = userString.ToUpper();
                cellValue = cellValue.ToUpper();
            }

            // See what type of search match the user has specified.
            if (searchContent == SearchContentEnum.AnyPartOfField)
            {
                // A user text longer than the cell cannot occur inside it, and when the lengths
                // are equal the test reduces to equality.
                if (userString.Length > cellValue.Length)
                {
                    return false;
                }
                else if (userString.Length == cellValue.Length)
                {
                    if (userString == cellValue)
                    {
                        return true;
                    }
                    else
                        return false;
                }
                else
                {

                    // i runs up to cellValue.Length - userString.Length inclusive, so the last
                    // window, which ends at the cell's end, is also checked. Example: "BC" against
                    // "ABCD" checks offsets 0, 1 and 2 and hits at offset 1.
                    for (int i = 0; i <= cellValue.Length - userString.Length; i++)
                    {
                        if (userString == cellValue.Substring(i, userString.Length)) return true; ;
                    }
                    return false;
                }
            }
            else if (searchContent == SearchContentEnum.WholeField)
            {
                if (userString == cellValue) return true; else return false;
            }
            else if (searchContent == SearchContentEnum.StartOfField)
            {
                // Whichever string is shorter must equal the start of the other. So "AB" against
                // the cell "ABC" matches, and so does "ABCD" against the cell "AB".
                if (!(userString.Length < cellValue.Length))
                {
                    if (userString.Substring(0, cellValue.Length) == cellValue) return true; else return false;
                }
                else
                {
                    if (cellValue.Substring(0, userString.Length) == userString) return true; else return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Tests one row against the search string through Match and records the column that
        /// matched in m_oColumn. A null row returns false, which is what ends the loops in Search.
        /// Cells whose value is null are skipped instead of being compared.
        /// </summary>
        bool MatchText(UltraGridRow oRow, UltraGrid _thisDropDown, string _searchString)
        {

            // Skip this function if we don't have a row to work with.
            if (oRow == null)
                return false;

            // Define the cell we will look at.
            string _search_column_name = _SearchInThisField;
            Boolean search_in_all_columns = true;

            // When _SearchInThisField names no column in the band, including when it is empty,
            // every column is searched in band order until the first hit.
            if (_thisDropDown.DisplayLayout.Bands[0].Columns.Exists(_search_column_name)) search_in_all_columns = false;

            if (search_in_all_columns)
            {

                foreach (UltraGridColumn ugc in _thisDropDown.DisplayLayout.Bands[0].Columns)
                {
                    if (oRow.Cells[ugc.Key].Value != null)
                    {
                        if (Match(_searchString, oRow.Cells[ugc.Key].Value.ToString()))
                        {
                            m_oColumn = ugc;
                            return true;
                        }
                    }
                }
            }
            else
            {
                UltraGridColumn ugc = _thisDropDown.DisplayLayout.Bands[0].Columns[_search_column_name];
                if (oRow.Cells[ugc.Key].Value != null)
                {
                    if (Match(_searchString, oRow.Cells[ugc.Key].Value.ToString()))
                    {
                        m_oColumn = ugc;
                        return true;
                    }
                }

            }

            return false;
        }

        /// <summary>
        /// Moves the active row to the next row that MatchText accepts, starting from the active
        /// row, or from the first row if none is active. Each loop steps to the sibling before it
        /// tests, so the starting row is never tested in the directional passes. With All, a second
        /// pass from the first row also covers the rows before the start and the start row itself.
        /// When nothing matches, the active row is left unchanged.
        /// </summary>
        void Search(UltraGrid _thisDropDown, string _searchString)
        {

            UltraGridRow oRow = _thisDropDown.ActiveRow;

            if (oRow == null)
                oRow = _thisDropDown.GetRow(ChildRow.First);

            if (searchDirection == SearchDirectionEnum.Down)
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

                // Just do a wrap around search if not matching text is found in displayed rows
                for (oRow = _thisDropDown.GetRow(ChildRow.First); oRow != null; oRow = oRow.GetSibling(SiblingRow.Next))
                {
                    if (MatchText(oRow, _thisDropDown, _searchString))
                    {
                        _thisDropDown.ActiveRow = oRow;
                        _thisDropDown.ActiveRow.Selected = true;
                        return;
                    }
                }
            }
        }
        int _searchMoreRow = -1;
        string _searchString = "";

        /// <summary>
        /// Wired to every search box. The Up and Down arrow keys move the grid's active row while
        /// focus stays in the box, so the user can type and pick a row without leaving the
        /// keyboard.
        /// </summary>
        void tbSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                gridValgFrom.PerformAction(UltraGridAction.NextRow);
            }
            else if (e.KeyCode == Keys.Up)
            {
                gridValgFrom.PerformAction(UltraGridAction.PrevRow);
            }


        }

        /// <summary>
        /// Replaces a table column with a column of another type that holds the converted values.
        /// It returns false when the column does not exist and returns true at once when the column
        /// already has that type. Values are copied through Convert.ChangeType into a column named
        /// "temporary", the old column is removed, and the new one takes its name, so the column
        /// moves to the end of the column order. Example: an Int32 column holding 42 becomes a
        /// String column holding "42".
        /// </summary>
        public static bool ChangeColumnDataType(DataTable table, string columnname, Type newtype)
        {
            if (!table.Columns.Contains(columnname))
                return false;

            DataColumn column = table.Columns[columnname];
            if (column.DataType == newtype)
                return true;

            DataColumn newcolumn = null;
            try
            {
                newcolumn = new DataColumn("temporary", newtype);
                table.Columns.Add(newcolumn);
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        // A value that fails to convert is skipped, and its new cell keeps the
                        // default DBNull, so one bad value does not stop the whole change.
                        row["temporary"] = Convert.ChangeType(row[columnname], newtype);
                    }
                    catch
                    {
                    }
                }
                table.Columns.Remove(columnname);
                newcolumn.ColumnName = columnname;
            }
            catch (Exception)
            {
                // If the failure came before the original column was removed, the temporary column
                // is dropped again and the table keeps its old column.
                if (newcolumn != null && newcolumn.Table == table && table.Columns.Contains(columnname))
                    table.Columns.Remove(newcolumn);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles ValueChanged from every search box and from the match-mode option set. It only
        /// notifies the assistant; the filtering itself happens later, in assistant_Idled.
        /// </summary>
        private void tbSearchText_TextChanged(object sender, EventArgs e)
        {
            if (!enter_pressed)
                assistant.TextChanged();
        }

        /// <summary>
        /// Escapes text so it can sit inside a quoted LIKE literal in a DataView filter expression.
        /// The wildcards * and %, and the brackets themselves, are wrapped in brackets, and a
        /// single quote is doubled so it does not end the literal. Example: "50%" becomes "50[%]"
        /// and "it's" becomes "it''s". Null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return value;

            StringBuilder escaped = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') escaped.Append('[').Append(c).Append(']');
                else if (c == '\'') escaped.Append("''");
                else escaped.Append(c);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Holders for the filtered binding; assistant_Idled replaces both of them on every run.
        /// </summary>
        private DataSet ds_list = new DataSet();
        private BindingSource bs_list = new BindingSource();

        #region "Sortering"

        /// <summary>
        /// Rebuilds the grid's rows from the search inputs. When any box holds text, it converts
        /// the flagged columns to strings, builds a filter expression, places _dtValgFra in a new
        /// DataSet, and binds the grid through a BindingSource that carries the filter. When no box
        /// holds text, it binds _dtValgFra directly. In both cases the first row is then activated
        /// and selected, and btn_load_alternativ_list_Click also calls this method directly after a
        /// swap.
        /// </summary>
        private void assistant_Idled(object sender, EventArgs e)
        {
            try
            {
                string search_like_pre = "";
                int i = 0;
                // The option set holds 0 for its first item, which matches at the start of a
                // value, and 1 for its second item, which matches anywhere in it. A value that
                // does not parse leaves i at 0, which means prefix search.
                int.TryParse(searchtext_method.Value.ToString(), out i);
                // search_like_pre goes before the escaped text and % goes after it, so prefix mode
                // gives 'ab%' and contains mode gives '%ab%'.
                if (i == 1) search_like_pre = "%";

                // Invoke runs the body on the thread that owns the form's controls, whichever
                // thread raises Idled. An exception thrown inside the body comes back through
                // Invoke and lands in the outer catch. The grid's Invoke: under Mono the form
                // itself names no owning thread until its Load has returned, and would run the
                // body here, beside Load's own binding.
                gridValgFrom.Invoke(new MethodInvoker(() =>
                {

                    // A DataTable can belong to only one DataSet at a time, so _dtValgFra is taken
                    // out of the previous DataSet before a new one adopts it below.
                    if (ds_list.Tables.Contains("SearchList")) ds_list.Tables.Remove("SearchList");

                    ds_list = new DataSet();
                    bs_list = new BindingSource();

                    // Unbinding first clears the rows; if an exception stops the rebinding below,
                    // the grid stays empty.
                    gridValgFrom.DataSource = null;

                    // Text in any of the ten boxes counts here, including a box whose slot is not
                    // flagged for search. The single box counts only in single-box mode.
                    if (tbx_search_col1.Text.Length >= 1 ||
                        tbx_search_col2.Text.Length >= 1 ||
                        tbx_search_col3.Text.Length >= 1 ||
                        tbx_search_col4.Text.Length >= 1 ||
                        tbx_search_col5.Text.Length >= 1 ||
                        tbx_search_col6.Text.Length >= 1 ||
                        tbx_search_col7.Text.Length >= 1 ||
                        tbx_search_col8.Text.Length >= 1 ||
                        tbx_search_col9.Text.Length >= 1 ||
                        tbx_search_col10.Text.Length >= 1 ||
                        (use_single_search_field && tbSearchText.Text.Length >= 1))
                    {


                        try
                        {
                            // Flagged columns become String columns so that the LIKE comparisons
                            // work on text. This runs on every search, but ChangeColumnDataType
                            // returns at once when a column is already a String.
                            if (_field1_convert) ChangeColumnDataType(_dtValgFra, _field1_name, typeof(string));
                            if (_field2_convert) ChangeColumnDataType(_dtValgFra, _field2_name, typeof(string));
                            if (_field3_convert) ChangeColumnDataType(_dtValgFra, _field3_name, typeof(string));
                            if (_field4_convert) ChangeColumnDataType(_dtValgFra, _field4_name, typeof(string));
                            if (_field5_convert) ChangeColumnDataType(_dtValgFra, _field5_name, typeof(string));
                            if (_field6_convert) ChangeColumnDataType(_dtValgFra, _field6_name, typeof(string));
                            if (_field7_convert) ChangeColumnDataType(_dtValgFra, _field7_name, typeof(string));
                            if (_field8_convert) ChangeColumnDataType(_dtValgFra, _field8_name, typeof(string));
                            if (_field9_convert) ChangeColumnDataType(_dtValgFra, _field9_name, typeof(string));
                            if (_field10_convert) ChangeColumnDataType(_dtValgFra, _field10_name, typeof(string));


                            // Clauses are joined with AND, so a row must satisfy every filled box.
                            // Example, prefix mode, boxes 1 and 2 on columns Code and Name holding
                            // "ab" and "x": "(CONVERT(Code, 'System.String') LIKE 'ab%') AND
                            // (CONVERT(Name, 'System.String') LIKE 'x%')".
                            string _filter_option = "";
                            string _search_join = "AND";

                            if (_field1_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col1.Text))
                                {
                                    if (string.IsNullOrEmpty(_field1_alt_name))
                                    {
                                        // CONVERT to System.String lets LIKE also compare numeric
                                        // and date columns by their text form.
                                        _filter_option = _filter_option + "(CONVERT(" + _field1_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col1.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field1_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col1.Text) + "%')OR (CONVERT(" + _field1_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col1.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field2_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col2.Text))
                                {
                                    // The separator is added only when an earlier clause exists,
                                    // so the expression never starts with AND. Slot 1 is always
                                    // first and needs no such check.
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field2_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field2_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col2.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field2_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col2.Text) + "%')OR (CONVERT(" + _field2_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col2.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field3_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col3.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field3_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field3_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col3.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field3_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col3.Text) + "%') OR (CONVERT(" + _field3_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col3.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field4_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col4.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field4_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field4_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col4.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field4_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col4.Text) + "%') OR (CONVERT(" + _field4_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col4.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field5_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col5.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field5_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field5_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col5.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field5_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col5.Text) + "%') OR (CONVERT(" + _field5_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col5.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field6_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col6.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field6_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field6_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col6.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field6_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col6.Text) + "%') OR (CONVERT(" + _field6_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col6.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field7_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col7.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field7_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field7_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col7.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field7_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col7.Text) + "%') OR (CONVERT(" + _field7_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col7.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field8_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col8.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field8_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field8_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col8.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field8_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col8.Text) + "%') OR (CONVERT(" + _field8_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col8.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field9_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col9.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field9_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field9_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col9.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field9_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col9.Text) + "%') OR (CONVERT(" + _field9_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col9.Text) + "%'))";
                                    }
                                }
                            }

                            if (_field10_search)
                            {
                                if (!string.IsNullOrEmpty(tbx_search_col10.Text))
                                {
                                    if (!string.IsNullOrEmpty(_filter_option))
                                        _filter_option = _filter_option + " " + _search_join + " ";

                                    if (string.IsNullOrEmpty(_field10_alt_name))
                                    {
                                        _filter_option = _filter_option + "(CONVERT(" + _field10_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col10.Text) + "%')";
                                    }
                                    else
                                    {
                                        _filter_option = _filter_option + "((CONVERT(" + _field10_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col10.Text) + "%') OR (CONVERT(" + _field10_alt_name + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(tbx_search_col10.Text) + "%'))";
                                    }
                                }
                            }



                            // In single-box mode, the word-based filter replaces the per-slot
                            // expression built above.
                            if (use_single_search_field) _filter_option = single_search_filter(search_like_pre);

                            string _sort_option = _field1_name + " DESC";

                            // Adding the table to the fresh DataSet lets the BindingSource reach
                            // it by the DataMember "SearchList", which is why Load and the list
                            // swap both give the shown table that name.
                            ds_list.Tables.Add(_dtValgFra);

                            bs_list.DataSource = null;

                            bs_list.DataSource = ds_list;

                            bs_list.DataMember = "SearchList";

                            // An empty filter string leaves all rows visible, which happens when
                            // only unflagged boxes hold text.
                            bs_list.Filter = _filter_option;

                            // Binding the grid again makes it raise InitializeLayout, which
                            // re-hides the columns and lays out the search boxes again.
                            gridValgFrom.SetDataBinding(bs_list, "");

                            // Taking the table back out of ds_list frees it to be adopted by the
                            // DataSet that the next run creates.
                            if (ds_list.Tables.Contains("SearchList")) ds_list.Tables.Remove("SearchList");

                        }
                        catch (Exception Ex)
                        {
                            // Errors from the column conversion or from a malformed filter
                            // expression are shown in a message box, and the grid stays unbound
                            // after that.
                            String xmessage = Ex.Message;
                            MessageBox.Show(xmessage, "www.landaro.example",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }

                    }
                    else
                    {
                        // With no search text, the full table is bound again, unless empty_grid
                        // keeps the grid empty until the user searches.
                        if (!empty_grid) gridValgFrom.DataSource = _dtValgFra;
                    }

                    // Runs in both branches, so the first visible row is active and selected and
                    // the Return key works right after typing.
                    gridValgFrom.Selected.Rows.Clear();
                    gridValgFrom.ActiveRow = null;

                    if (gridValgFrom.Rows.Count > 0)
                    {
                        gridValgFrom.Rows[0].Activate();
                        gridValgFrom.Rows[0].Selected = true;
                    }

                }));

            }
            catch (Exception ex)
            {
                // Exceptions that escape the Invoke body, or the setup before it, end here; the
                // message is read but not shown to the user.
                String xmessage = ex.Message;
            }
        }

        #endregion

        /// <summary>
        /// Shows and positions the labels and boxes above the grid. In per-slot mode, the boxes sit
        /// on one row starting at x = 30, each as wide as its column and each starting where the
        /// previous slot's width ends. With the default widths of 100, the boxes start at 30, 130,
        /// 230 and so on. Every slot is positioned and gets its title, but only flagged slots are
        /// made visible, and nothing is hidden here.
        /// </summary>
        private void build_search_tbx()
        {

            if (use_single_search_field)
            {
                // The single box replaces the per-field boxes, which stay hidden.
                tbSearchText.Visible = true;
                return;
            }

            int _xloc = 30;

            // Labels sit at y = 35, just above the boxes at y = 50.
            int _yloc_txt = 50;
            int _yloc_lbl = 35;

            if(_field1_search)
            {
                tbx_search_col1.Visible = true;
                lbl_search_col1.Visible = true;
            }

            int _xloc_field1 = _xloc;
            tbx_search_col1.Location = new Point(_xloc_field1, _yloc_txt);
            tbx_search_col1.Width = _field1_width;

            lbl_search_col1.Location = new Point(_xloc_field1, _yloc_lbl);
            lbl_search_col1.Width = _field1_width;
            lbl_search_col1.Text = _field1_title;

            if (_field2_search)
            {
                tbx_search_col2.Visible = true;
                lbl_search_col2.Visible = true;
            }

            // The offset adds slot 1's width even when slot 1 has no box, so an unflagged slot
            // leaves an empty gap of its width in the row.
            int _xloc_field2 = _xloc_field1 + _field1_width;
            tbx_search_col2.Location = new Point(_xloc_field2, _yloc_txt);
            tbx_search_col2.Width = _field2_width;

            lbl_search_col2.Location = new Point(_xloc_field2, _yloc_lbl);
            lbl_search_col2.Width = _field2_width;
            lbl_search_col2.Text = _field2_title;

            if (_field3_search)
            {
                tbx_search_col3.Visible = true;
                lbl_search_col3.Visible = true;
            }

            int _xloc_field3 = _xloc_field2 + _field2_width;
            tbx_search_col3.Location = new Point(_xloc_field3, _yloc_txt);
            tbx_search_col3.Width = _field3_width;

            lbl_search_col3.Location = new Point(_xloc_field3, _yloc_lbl);
            lbl_search_col3.Width = _field3_width;
            lbl_search_col3.Text = _field3_title;

            if (_field4_search)
            {
                tbx_search_col4.Visible = true;
                lbl_search_col4.Visible = true;
            }

            int _xloc_field4 = _xloc_field3 + _field3_width;
            tbx_search_col4.Location = new Point(_xloc_field4, _yloc_txt);
            tbx_search_col4.Width = _field4_width;

            lbl_search_col4.Location = new Point(_xloc_field4, _yloc_lbl);
            lbl_search_col4.Width = _field4_width;
            lbl_search_col4.Text = _field4_title;

            if (_field5_search)
            {
                tbx_search_col5.Visible = true;
                lbl_search_col5.Visible = true;
            }

            int _xloc_field5 = _xloc_field4 + _field4_width;
            tbx_search_col5.Location = new Point(_xloc_field5, _yloc_txt);
            tbx_search_col5.Width = _field5_width;

            lbl_search_col5.Location = new Point(_xloc_field5, _yloc_lbl);
            lbl_search_col5.Width = _field5_width;
            lbl_search_col5.Text = _field5_title;

            if (_field6_search)
            {
                tbx_search_col6.Visible = true;
                lbl_search_col6.Visible = true;
            }

            int _xloc_field6 = _xloc_field5 + _field5_width;
            tbx_search_col6.Location = new Point(_xloc_field6, _yloc_txt);
            tbx_search_col6.Width = _field6_width;

            lbl_search_col6.Location = new Point(_xloc_field6, _yloc_lbl);
            lbl_search_col6.Width = _field6_width;
            lbl_search_col6.Text = _field6_title;

            if (_field7_search)
            {
                tbx_search_col7.Visible = true;
                lbl_search_col7.Visible = true;
            }

            int _xloc_field7 = _xloc_field6 + _field6_width;
            tbx_search_col7.Location = new Point(_xloc_field7, _yloc_txt);
            tbx_search_col7.Width = _field7_width;

            lbl_search_col7.Location = new Point(_xloc_field7, _yloc_lbl);
            lbl_search_col7.Width = _field7_width;
            lbl_search_col7.Text = _field7_title;

            if (_field8_search)
            {
                tbx_search_col8.Visible = true;
                lbl_search_col8.Visible = true;
            }

            int _xloc_field8 = _xloc_field7 + _field7_width;
            tbx_search_col8.Location = new Point(_xloc_field8, _yloc_txt);
            tbx_search_col8.Width = _field8_width;

            lbl_search_col8.Location = new Point(_xloc_field8, _yloc_lbl);
            lbl_search_col8.Width = _field8_width;
            lbl_search_col8.Text = _field8_title;

            if (_field9_search)
            {
                tbx_search_col9.Visible = true;
                lbl_search_col9.Visible = true;
            }

            int _xloc_field9 = _xloc_field8 + _field8_width;
            tbx_search_col9.Location = new Point(_xloc_field9, _yloc_txt);
            tbx_search_col9.Width = _field9_width;

            lbl_search_col9.Location = new Point(_xloc_field9, _yloc_lbl);
            lbl_search_col9.Width = _field9_width;
            lbl_search_col9.Text = _field9_title;

            if (_field10_search)
            {
                tbx_search_col10.Visible = true;
                lbl_search_col10.Visible = true;
            }

            int _xloc_field10 = _xloc_field9 + _field9_width;
            tbx_search_col10.Location = new Point(_xloc_field10, _yloc_txt);
            tbx_search_col10.Width = _field10_width;

            lbl_search_col10.Location = new Point(_xloc_field10, _yloc_lbl);
            lbl_search_col10.Width = _field10_width;
            lbl_search_col10.Text = _field10_title;

        }

        /// <summary>
        /// The filter for the single search box. Its text is split into words at spaces. A field
        /// matches when any word starts it (prefix mode) or when it contains every word (contains
        /// mode); a row shows when any searchable field matches.
        /// </summary>
        private string single_search_filter(string search_like_pre)
        {
            string[] names = { _field1_name, _field2_name, _field3_name, _field4_name, _field5_name, _field6_name, _field7_name, _field8_name, _field9_name, _field10_name };
            bool[] search = { _field1_search, _field2_search, _field3_search, _field4_search, _field5_search, _field6_search, _field7_search, _field8_search, _field9_search, _field10_search };
            // Splitting on spaces with RemoveEmptyEntries drops repeated spaces, so "ab  cd" gives
            // the two words "ab" and "cd".
            string[] words = tbSearchText.Text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Text made only of spaces yields no words and an empty filter, and an empty filter
            // shows all rows.
            if (words.Length == 0) return "";

            // Prefix mode, where search_like_pre is empty, joins the words with OR; contains mode
            // joins them with AND.
            string word_join = search_like_pre == "" ? " OR " : " AND ";
            List<string> fields = new List<string>();
            for (int f = 0; f < names.Length; f++)
            {
                if (!search[f] || string.IsNullOrEmpty(names[f])) continue;
                // Example: the words "ab" and "cd" on the field Code in contains mode give
                // "((CONVERT(Code, 'System.String') LIKE '%ab%') AND (CONVERT(Code,
                // 'System.String') LIKE '%cd%'))".
                fields.Add("(" + string.Join(word_join, words.Select(w => "(CONVERT(" + names[f] + ", 'System.String') LIKE '" + search_like_pre + EscapeLikeValue(w) + "%')")) + ")");
            }
            // Fields are joined with OR. When no slot is both flagged and named, the list is empty
            // and the result is "", which filters nothing.
            return string.Join(" OR ", fields);
        }

        /// <summary>
        /// Switches between _dtValgFra and dt_select_list_alt. Going to the alternative list asks
        /// first; going back does not. The current search is applied to the list switched to.
        /// </summary>
        private void btn_load_alternativ_list_Click(object sender, EventArgs e)
        {
            // Any answer other than OK returns before anything is swapped.
            if (!alt_list && Landaro.Utilities.LandaroMessageBox.Show(alert_alt_list_text, alert_alt_list_header, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) != DialogResult.OK)
                return;

            // The two tables trade places, so the next click swaps them back. The table now shown
            // gets the name "SearchList" so that the DataMember lookup in assistant_Idled finds
            // it.
            DataTable shown_list = _dtValgFra;
            _dtValgFra = dt_select_list_alt;
            dt_select_list_alt = shown_list;
            _dtValgFra.TableName = "SearchList";
            alt_list = !alt_list;
            btn_alternativ_list.Text = alt_list ? btn_alt_list_text_0 : btn_alt_list_text_1;
            // Makes the grid visible again in case Load hid it.
            gridValgFrom.Visible = true;
            // Called directly, not through the assistant, so the new list is filtered by the
            // current search text immediately.
            assistant_Idled(this, EventArgs.Empty);
        }

        /// <summary>
        /// Selects all of a search box's text when the box gets focus, so typing replaces the
        /// previous search. The designer wires this handler only to UltraTextEditor boxes, which
        /// the cast relies on.
        /// </summary>
        private void tbx_enter(object sender, EventArgs e)
        {
            UltraTextEditor _tbx = sender as UltraTextEditor;
            _tbx.SelectionStart = 0;
            _tbx.SelectionLength = _tbx.Text.Length;
        }

        /// <summary>
        /// Match modes read by Match: the text anywhere in the value, the whole value, or the start
        /// of the value.
        /// </summary>
        public enum SearchContentEnum
        {
            AnyPartOfField = 0,
            WholeField = 1,
            StartOfField = 2,
        }

        /// <summary>
        /// Directions read by Search. Down and Up step through siblings from the active row, and
        /// All steps forward and then wraps to the first row.
        /// </summary>
        public enum SearchDirectionEnum
        {
            Down = 0,
            Up = 1,
            All = 2,
        }

    }
}
