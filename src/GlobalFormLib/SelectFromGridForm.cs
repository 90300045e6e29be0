/*
 * A pick-list dialog. The caller fills _dtValgFra, sets up to three column indices in
 * _field1.._field3 with their captions in _field1str.._field3str, and then shows the form. Load
 * binds the table, which raises gridValgFrom_InitializeLayout; that handler hides every column and
 * reveals only the chosen ones in order. The user confirms a row with Enter or a double-click, and
 * either way the form closes with DialogResult.OK; the caller then reads the choice from
 * gridValgFrom.ActiveRow. F5 prompts for a search text and passes it to the static SearchData,
 * which selects the first matching row and whose result decides whether the old active row is
 * restored.
 */
namespace GlobalFormLib
{
    #region Using Directives

    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;
    using Infragistics.Win;
 	using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.Misc;
    using Infragistics.Shared;
    using TOOLLib;
    using Microsoft.Win32;
    using System.Drawing;

    #endregion Using Directives

    /// <summary>
    /// Pick-list dialog. The caller sets _dtValgFra and the _field settings, shows the form, and
    /// gets DialogResult.OK on Enter or double-click.
    /// </summary>
    public class SelectFromGridForm : System.Windows.Forms.Form
	{
        #region Local Variables
        /// <summary>
        /// The four dock areas below are attached to this manager through their FormManager
        /// property and are placed around the fill panel; it is created on components, so Dispose
        /// releases it.
        /// </summary>
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private UltraPanel SelectFromGridForm_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel2;
        /// <summary>
        /// Public so the caller can read ActiveRow after the dialog returns OK; SearchData also
        /// takes it as its grid argument.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid gridValgFrom;
        public UltraLabel lToDo;
        /// <summary>
        /// This is bound once, in Load, so it must be filled before the form is shown; assigning a
        /// new table afterwards does not rebind the grid.
        /// </summary>
        public DataTable _dtValgFra = new DataTable();
        /// <summary>
        /// -1 leaves the column hidden. Any other value is used directly as a column index of band
        /// 0 in InitializeLayout, so it must exist in _dtValgFra.
        /// </summary>
        public Int32 _field1 = -1;          // hvis vi vil søge i felt 0 i gridet, skal vi bruge _field1 = 0
        public Int32 _field2 = -1;          // hvis vi vil søge i felt 1 i gridet, skal vi bruge _field2 = 1
        public Int32 _field3 = -1;          // hvis vi vil søge i felt 2 i gridet, skal vi bruge _field3 = 2
        /// <summary>
        /// Header captions for the columns chosen by _field1.._field3.
        /// </summary>
        public String _field1str = "Felt 1";
        public String _field2str = "Felt 2";
        public String _field3str = "Felt 3";
        /// <summary>
        /// Grid row index of the last F5 hit, or -1 when there is none. KeyDown resets it to -1
        /// before each search and passes it to SearchData as the start row.
        /// </summary>
        private int _searchMoreRow = -1;
        /// <summary>
        /// Text of the last successful F5 search; it is cleared when a new search starts and again
        /// on a miss.
        /// </summary>
        private string _searchString = "";
       #endregion Local Variables

        #region Windows VIEW functions
        /// <summary>
        /// Only builds the controls; no data is bound until Load, so the public fields can still be
        /// set after construction.
        /// </summary>
        public SelectFromGridForm()
        {
            //
            // InitializeComponent
            //
            InitializeComponent();
         }
 
        private void SelectFromGridForm_Load(System.Object sender, System.EventArgs e)
        {
            // Needed so F5 and Enter reach SelectFromGridForm_KeyDown even while the grid has
            // focus.
            KeyPreview = true;

            // Binding here, not in the constructor, lets callers fill _dtValgFra and the _field
            // settings after construction but before showing the form. It also raises
            // InitializeLayout.
            gridValgFrom.DataSource = _dtValgFra;
            // Clearing the selection and ActiveRow right after binding means an empty table leaves
            // no active row, so Enter then closes with OK and ActiveRow still null.
            gridValgFrom.Selected.Rows.Clear();
            gridValgFrom.ActiveRow = null;
            if (gridValgFrom.Rows.Count > 0)
            {
                // Preselecting the first row lets Enter confirm it at once.
                gridValgFrom.Rows[0].Activate();
                gridValgFrom.Rows[0].Selected = true;
                gridValgFrom.Focus();
            }
            else
            {
                // On an empty table the grid is hidden and the user is warned, but the form stays
                // open.
                gridValgFrom.Visible = false;
                // The form stays open after this warning, so the user still has to close it, for
                // example with Enter, which returns OK with no row chosen.
                MessageBox.Show("Der findes ingen data at vælge?\nHandling afbrydes!", "www.vendor.example", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }
        }
        #endregion Windows VIEW functions

        #region gridValgFrom Event Procedures

        /// <summary>
        /// Runs once when Load assigns DataSource, and before the row selection in Load. Designer
        /// settings still apply unless overridden here: AllowUpdate False, AllowAddNew No and
        /// AllowDelete False keep the grid read-only.
        /// </summary>
        private void gridValgFrom_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            // 
            // Udseende af GRID
            //
            Int16 _gridvispos = 0;
            // standard
            gridValgFrom.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            // Overrides the designer's RowSelectors False; with the designer's
            // RowSelectorNumberStyle.RowIndex the selectors show row numbers.
            gridValgFrom.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            //
            // Gruppe
            //
            UltraGridBand band = e.Layout.Bands[0];

            // 
            // skjul alle felter
            //
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                // Hiding every column first means columns of _dtValgFra not named by
                // _field1.._field3 never show; with all three left at -1 the grid shows no columns
                // at all.
                band.Columns[i].Hidden = true;
            }

            if (_field1 > -1)
            {
                // Visible positions count only the columns shown. With _field1 = -1, _field2 = 1
                // and _field3 = 0, column 1 gets position 1 and column 0 gets position 2.
                _gridvispos++;
                band.Columns[_field1].Header.Caption = _field1str;
                // The widths differ per slot: 125 for the first chosen column, 350 for the second
                // and 100 for the third.
                band.Columns[_field1].Width = 125;
                band.Columns[_field1].Header.VisiblePosition = _gridvispos;
                band.Columns[_field1].Hidden = false;
                // The filter row matches anywhere in the text, not only at the start.
                band.Columns[_field1].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field1].CellAppearance.TextHAlign = HAlign.Left;
            }

            // The blocks run in order, so if two fields name the same column the later one wins.
            // With _field1 = 0 and _field3 = 0, column 0 ends up with caption _field3str, width
            // 100 and visible position 2.
            if (_field2 > -1)
            {
                _gridvispos++;
                band.Columns[_field2].Header.Caption = _field2str;
                band.Columns[_field2].Width = 350;
                band.Columns[_field2].Header.VisiblePosition = _gridvispos;
                band.Columns[_field2].Hidden = false;
                band.Columns[_field2].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field2].CellAppearance.TextHAlign = HAlign.Left;
            }

            if (_field3 > -1)
            {
                _gridvispos++;
                band.Columns[_field3].Header.Caption = _field3str;
                band.Columns[_field3].Width = 100;
                band.Columns[_field3].Header.VisiblePosition = _gridvispos;
                band.Columns[_field3].Hidden = false;
                band.Columns[_field3].FilterOperatorDefaultValue = FilterOperatorDefaultValue.Contains;
                band.Columns[_field3].CellAppearance.TextHAlign = HAlign.Left;
            }

            // Overrides the designer's EditAndSelectText, so a click selects the whole row, one at
            // a time, instead of editing a cell.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Together with the designer's FilterRow and OnCellValueChange trigger, the user can
            // narrow the list as they type, then click a row to select it.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
		}

        /// <summary>
        /// Closes the same way Enter does in KeyDown, so both paths hand the active row back to the
        /// caller.
        /// </summary>
        private void gridValgFrom_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Closing with OK lets the caller read the chosen row from the public gridValgFrom.
            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion gridValgFrom Event Procedures

        #region Ekstra funktioner
        /// <summary>
        /// Selects the first row, from _fromRowNo on, whose cell matches _findrow, and returns 1;
        /// returns 0 when nothing matches or _findrow is empty. A prefix "1/", "2/" or "3/"
        /// searches cell index 0, 1 or 2 of the band by prefix, independent of _field1.._field3.
        /// Without a prefix, only an exact match on cell 0 counts.
        /// </summary>
        public static int SearchData(int _rownumber, string _findrow, UltraGrid _gridToSearch, int _fromRowNo)
        {
            // Clearing first means a miss leaves no row selected, so the caller has to restore its
            // own selection.
            _gridToSearch.Selected.Rows.Clear();
            //
            // fromRowNo = hvilken RowInex skal søgningen begynde!
            //
            if (_fromRowNo == -1)
                _fromRowNo = 0;
            // -----------------------------------------
            // fast søgning i en kolonne
            //
            if (_findrow != "")
            {
                // 
                // søger i felt 0
                //
                if (_findrow.StartsWith("1/"))
                {
                    // Stripping the prefix turns input of just "1/" into an empty string, and
                    // every value starts with "", so the first row from _fromRowNo on is selected.
                    _findrow = _findrow.Remove(0, 2);
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        // A value equal to the text also starts with it, so this acts as a prefix
                        // match; StartsWith(string) is case-sensitive and culture-sensitive. The
                        // Value.ToString() call needs a non-null cell value.
                        if (_gridToSearch.Rows[i].Cells[0].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[i].Cells[0].Value.ToString().StartsWith(_findrow))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            // Activating makes the hit the grid's ActiveRow, which KeyDown reads
                            // right after a return of 1 to remember the hit.
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                // 
                // søger i felt 1
                //
                else if (_findrow.StartsWith("2/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if (_gridToSearch.Rows[i].Cells[1].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[i].Cells[1].Value.ToString().StartsWith(_findrow))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                // 
                // søger i felt 2
                //
                else if (_findrow.StartsWith("3/"))
                {
                    _findrow = _findrow.Remove(0, 2);
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        if (_gridToSearch.Rows[i].Cells[2].Value.ToString() == _findrow ||
                            _gridToSearch.Rows[i].Cells[2].Value.ToString().StartsWith(_findrow))
                        {
                            _rownumber = _gridToSearch.Rows[i].ListIndex;
                            _gridToSearch.Rows[i].Activate();
                            _gridToSearch.Rows[i].Selected = true;
                            return 1;
                        }
                    }
                }
                // 
                // første kolonne med = at finde
                //
                else
                {
                    // Example: "1/AB" matches "ABC" in cell 0, but plain "AB" matches only a cell
                    // 0 value of exactly "AB".
                    for (int i = _fromRowNo; i <= _gridToSearch.Rows.Count - 1; i++)
                    {
                        // String == is an ordinal, case-sensitive comparison of the whole value.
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
            //
            // der fandtes ikke noget
            //
            return 0;
        }
        #endregion Ekstra funktioner

        #region Key Procedures
        /// <summary>
        /// Gets keys before the focused control does, because Load sets KeyPreview.
        /// </summary>
        private void SelectFromGridForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                // Find søgeord
                UltraGridRow _tmpRow = gridValgFrom.ActiveRow;

                InputBoxResult result = InputBox.Show(" Tast søgeord" + "\n\n" +
                    " Tast ( 1/ ) + Søg i kolonne 1" + "\n" +
                    " Tast ( 2/ ) + Søg i kolonne 2" + "\n" +
                    " Tast ( 3/ ) + Søg i kolonne 3" + "\n" +
                    ", og tryk derefter på OK ( ESC=Cancel )",
                    "Søg efter", "");
   
                // Anything other than OK, such as Esc, leaves the grid's selection and the stored
                // search state as they were.
                if (result.ReturnCode == DialogResult.OK)
                {
                    _searchMoreRow = -1;
                    _searchString = "";
                    int _nReturnCode = -1;
                    // -1 makes each new F5 search start again from row 0.
                    _nReturnCode = SearchData(0, result.Text, gridValgFrom, _searchMoreRow);
                    
                    // SearchData has already cleared the selection, so on a miss the previously
                    // active row is selected again.
                    if (_nReturnCode == 0)
                    {
                        _searchMoreRow = -1;
                        _searchString = "";
                        System.Windows.Forms.MessageBox.Show("Findes ikke!");
                        // The IsDataRow check skips a previously active filter row or group-by
                        // row, which cannot be reselected by index.
                        if (_tmpRow != null && _tmpRow.IsDataRow)
                        {
                            gridValgFrom.Rows[_tmpRow.Index].Activate();
                            gridValgFrom.Rows[_tmpRow.Index].Selected = true;
                            gridValgFrom.ActiveRowScrollRegion.ScrollRowIntoView(gridValgFrom.ActiveRow);
                        }
                    }
                    else
                    {
                        // Remembers where the hit was and what was typed.
                        _searchMoreRow = gridValgFrom.ActiveRow.Index;
                        _searchString = result.Text;
                        gridValgFrom.Rows[_searchMoreRow].Activate();
                        gridValgFrom.Rows[_searchMoreRow].Selected = true;
                        gridValgFrom.ActiveRowScrollRegion.ScrollRowIntoView(gridValgFrom.ActiveRow);
                    }
                    // The input box took the focus, so it is handed back to the grid, where Enter
                    // and double-click confirm the choice.
                    this.Focus();
                    this.BringToFront();
                    gridValgFrom.Focus();
                }
            }
            // 
            // ENTER = OK
            //
            else if (e.KeyCode == Keys.Enter)
            {
                // Because of KeyPreview this also fires while the filter row is being edited,
                // closing with whatever row is active at that moment.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void SelectFromGridForm_Shown(object sender, EventArgs e)
        {
            // Load runs before the form is visible, when Focus() cannot take effect, so it is
            // repeated here.
            gridValgFrom.Focus();
        }
        #endregion Key Procedures

        #region Windows Form Designer generated code
        #region ...
        /// <summary>
        /// Holds ultraFormManager1, which is the only component created on this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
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
        /// Besides layout, this is where Load, Shown, KeyDown, InitializeLayout and DoubleClickRow
        /// are attached to their handlers, so renaming a handler means changing it here too.
        /// HeaderClickAction.SortMulti lets a header click re-sort the rows, which changes the row
        /// order SearchData walks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectFromGridForm));
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.SelectFromGridForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.gridValgFrom = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.lToDo = new Infragistics.Win.Misc.UltraLabel();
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
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // SelectFromGridForm_Fill_Panel
            // 
            // 
            // SelectFromGridForm_Fill_Panel.ClientArea
            // 
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel3);
            this.SelectFromGridForm_Fill_Panel.ClientArea.Controls.Add(this.ultraPanel2);
            this.SelectFromGridForm_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.SelectFromGridForm_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectFromGridForm_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.SelectFromGridForm_Fill_Panel.Name = "SelectFromGridForm_Fill_Panel";
            this.SelectFromGridForm_Fill_Panel.Size = new System.Drawing.Size(546, 477);
            this.SelectFromGridForm_Fill_Panel.TabIndex = 0;
            // 
            // ultraPanel3
            // 
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.gridValgFrom);
            this.ultraPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel3.Location = new System.Drawing.Point(0, 40);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(546, 437);
            this.ultraPanel3.TabIndex = 2;
            // 
            // gridValgFrom
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.gridValgFrom.DisplayLayout.Appearance = appearance1;
            this.gridValgFrom.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridValgFrom.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.gridValgFrom.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridValgFrom.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.gridValgFrom.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridValgFrom.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.gridValgFrom.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.gridValgFrom.DisplayLayout.MaxColScrollRegions = 1;
            this.gridValgFrom.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridValgFrom.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridValgFrom.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.gridValgFrom.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.gridValgFrom.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridValgFrom.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridValgFrom.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.gridValgFrom.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.gridValgFrom.DisplayLayout.Override.CellAppearance = appearance8;
            this.gridValgFrom.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridValgFrom.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            this.gridValgFrom.DisplayLayout.Override.CellPadding = 0;
            this.gridValgFrom.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.gridValgFrom.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridValgFrom.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.gridValgFrom.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Green;
            appearance10.TextHAlignAsString = "Left";
            this.gridValgFrom.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.gridValgFrom.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridValgFrom.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.gridValgFrom.DisplayLayout.Override.RowAppearance = appearance11;
            this.gridValgFrom.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridValgFrom.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridValgFrom.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.gridValgFrom.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.gridValgFrom.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridValgFrom.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridValgFrom.DisplayLayout.UseFixedHeaders = true;
            this.gridValgFrom.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.gridValgFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValgFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridValgFrom.Location = new System.Drawing.Point(0, 0);
            this.gridValgFrom.Name = "gridValgFrom";
            this.gridValgFrom.Size = new System.Drawing.Size(546, 437);
            this.gridValgFrom.TabIndex = 549;
            this.gridValgFrom.Text = "ultraGrid1";
            this.gridValgFrom.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridValgFrom_InitializeLayout);
            this.gridValgFrom.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridValgFrom_DoubleClickRow);
            // 
            // ultraPanel2
            // 
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.lToDo);
            this.ultraPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel2.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(546, 40);
            this.ultraPanel2.TabIndex = 1;
            // 
            // lToDo
            // 
            appearance13.ForeColor = System.Drawing.Color.Blue;
            appearance13.TextVAlignAsString = "Middle";
            this.lToDo.Appearance = appearance13;
            this.lToDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lToDo.Location = new System.Drawing.Point(8, 6);
            this.lToDo.Name = "lToDo";
            this.lToDo.Size = new System.Drawing.Size(538, 28);
            this.lToDo.TabIndex = 0;
            this.lToDo.Text = "Dobbeltklik eller tryk enter på det ønsket valg fra listen.";
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Left
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Left.BackColor = Color.FromArgb(191, 219, 255);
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
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.BackColor = Color.FromArgb(191, 219, 255);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(554, 32);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Right";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 477);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Top
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.BackColor = Color.FromArgb(191, 219, 255);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Top";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(562, 32);
            // 
            // _SelectFromGridForm_UltraFormManager_Dock_Area_Bottom
            // 
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.BackColor = Color.FromArgb(191, 219, 255);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 509);
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Name = "_SelectFromGridForm_UltraFormManager_Dock_Area_Bottom";
            this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(562, 8);
            // 
            // SelectFromGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 517);
            this.Controls.Add(this.SelectFromGridForm_Fill_Panel);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._SelectFromGridForm_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectFromGridForm";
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
            this.ultraPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion ...
        #endregion Windows Form Designer generated code

    }
}
