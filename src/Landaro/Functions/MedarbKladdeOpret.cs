/*
 * Lists employee journals in a grid and edits the current one on a second tab, through editors
 * bound to the same BindingSource. On load, GetData fills the employee combo and the journal
 * table, binds the grid to a BindingSource over the DataSet table "MedarbKladde", and then binds
 * the editors to that source so they follow the grid's current row. The toolbar keys add, edit,
 * save, cancel and exitform drive the edit cycle. Add and edit disable the grid, enable the group
 * box and switch to the details tab. Save and cancel pass the source and DataSet to
 * DbFunctionsAll.DoInsertUpdateCancel, disable the group again and re-enable the grid.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using ToolLib;
using MenuToolLib;
using GlobalCacheAll;

using Landaro.DAL;


namespace Landaro.Functions
{
    public partial class MedarbKladdeOpret : Form
    {
        /// <summary>
        /// Shared by the grid and every editor, so moving to a row in the grid moves the editors to
        /// that row too; GetData replaces it before first use.
        /// </summary>
        private BindingSource _bsMedarbKladde = new BindingSource();
        private DataTable _dtMedarbKladde = new DataTable();
        /// <summary>
        /// Holds the journal table; the add, save and cancel cases reach the table by its name
        /// "MedarbKladde" in this set.
        /// </summary>
        private DataSet _dsMedarbKladde = new DataSet();
        /// <summary>
        /// Employee rows that feed the cbMedarbejder dropdown.
        /// </summary>
        private DataTable _dtMedarbejder = new DataTable();


        /// <summary>
        /// InitializeComponent must run first so ultraToolbarsManager1 exists when
        /// MenuClass.CreateTab builds the ribbon tab keyed by this form's Name.
        /// </summary>
        public MedarbKladdeOpret()
        {
            InitializeComponent();

            // The global app path and the "GB" language prefix are set before the tab is created.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";

            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // Only the ribbon tab headers show until the user opens a tab.
            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.OnlyRibbonTabsShowing;
        }

        #region general events
        private void MedarbKladdeOpret_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown sees keys before the focused control does, so
            // the general shortcuts work from any editor or the grid.
            KeyPreview = true;

            GetData();
        }

        private void MedarbKladdeOpret_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's Name and the raw key arguments are passed to the shared shortcut runner.
            shortcuts s = new shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;
            shortcuts.run_general_shortcuts(s);
        }
        #endregion

        #region execute
        /// <summary>
        /// Loads both data sources and binds them; it is called from Load only, so the editor
        /// bindings in BindingToForm are added once.
        /// </summary>
        private void GetData()
        {
            _dtMedarbejder = DBMedarbejderFunc.GetMedarbejdere();
            cbMedarbejder.DataSource = _dtMedarbejder;
            // The combo shows Name but its Value is Id, which is what the MedarbejderId binding
            // compares against.
            cbMedarbejder.DisplayMember = "Name";
            cbMedarbejder.ValueMember = "Id";
            // Clears any automatic selection, so the combo shows only what the MedarbejderId
            // binding sets.
            cbMedarbejder.SelectedRow = null;

            // Get medarbKladde
            _bsMedarbKladde = new BindingSource();
            _dtMedarbKladde = new DataTable();
            _dsMedarbKladde = new DataSet();

            // The returned table replaces the empty one created above.
            _dtMedarbKladde = DBMedarbejderFunc.GetMedarbKladder();
            // The table must be in the DataSet under the name "MedarbKladde", because the
            // DataMember below and the toolbar cases look it up by that name.
            _dsMedarbKladde.Tables.Add(_dtMedarbKladde);
            // Marks the loaded rows as unchanged, so only edits made after loading count as
            // pending changes.
            _dsMedarbKladde.AcceptChanges();
            _bsMedarbKladde.DataSource = _dsMedarbKladde;
            _bsMedarbKladde.DataMember = "MedarbKladde";
            // An empty data member binds the grid to the BindingSource itself, so the grid and the
            // editors share one current position.
            gridMedarbKladde.SetDataBinding(_bsMedarbKladde, "");

            // Must come after the new BindingSource is created, because each binding keeps the
            // source object it was given.
            BindingToForm();
        }

        private void BindingToForm()
        {
            // ReadValue copies the current row's value into the control at once, instead of
            // waiting for the next position change.
            tbId.DataBindings.Add("text", _bsMedarbKladde, "Id").ReadValue();
            tbText.DataBindings.Add("text", _bsMedarbKladde, "KladdeNavn").ReadValue();
            rbIsActive.DataBindings.Add("Checked", _bsMedarbKladde, "InUse").ReadValue();
            // The combo's Value follows MedarbejderId, which is DBNull on a freshly added row.
            cbMedarbejder.DataBindings.Add("Value", _bsMedarbKladde, "MedarbejderId").ReadValue();
            tbLockedBy.DataBindings.Add("text", _bsMedarbKladde, "UserName").ReadValue();
            cbShowBooked.DataBindings.Add("Checked", _bsMedarbKladde, "ShowBooked").ReadValue();
 
        }
        #endregion

        #region ultraToolbarsManager1
        /// <summary>
        /// Keys not listed in the switch do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "add":
                    // The grid is disabled so the current row cannot change while the new row is
                    // being edited.
                    gridMedarbKladde.Enabled = false;
                    // In add and edit, "save|cancel" is passed first and "add|edit|exitform"
                    // second; save and cancel pass them the other way round.
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);

                    // Add record to datatable
                    DataRow newRow = _dsMedarbKladde.Tables["MedarbKladde"].NewRow();
                    // A new row gets the active company, empty name and lock fields, null employee
                    // and last-booked date, and the current user and time in both the created and
                    // modified fields.
                    newRow["Company"] = GlobalVar.ActiveId;
                    newRow["KladdeNavn"] = "";
                    newRow["UserName"] = "";
                    newRow["InUse"] = false;
                    newRow["MedarbejderId"] = DBNull.Value;
                    newRow["LastBookedDate"] = DBNull.Value;
                    newRow["c_date"] = DateTime.Now;
                    newRow["c_by"] = GlobalVar._CurrentUserId;
                    newRow["m_date"] = DateTime.Now;
                    newRow["m_by"] = GlobalVar._CurrentUserId;
                    newRow["ShowBooked"] = false;

                    // Add row to datatable
                    _dsMedarbKladde.Tables["MedarbKladde"].Rows.Add(newRow);

                    // The grid row bound to the new row is looked up wherever the sort places it,
                    // so the editors show the new row.
                    UltraGridRow addedRow = gridMedarbKladde.Rows.Cast<UltraGridRow>().First(r => r.ListObject is DataRowView && ((DataRowView)r.ListObject).Row == newRow);
                    // First throws if no grid row is bound to newRow; activating the row moves the
                    // shared position onto it.
                    addedRow.Activate();
                    addedRow.Selected = true;

                    gridMedarbKladde.Refresh();

                    // Enables the editors in the group box, then tbId and tbLockedBy are set
                    // read-only again so Id and the lock holder are never typed in.
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbKladde, "enable");

                    tbId.ReadOnly = true;
                    // Tab index 0 is "Liste" and 1 is "Generelt"; both SelectedTab and ActiveTab
                    // are set.
                    if (tcMedarbKladde.SelectedTab.Index == 0) { tcMedarbKladde.SelectedTab = tcMedarbKladde.Tabs[1]; tcMedarbKladde.ActiveTab = tcMedarbKladde.Tabs[1]; }
                    tbLockedBy.ReadOnly = true;
                    tbId.ReadOnly = true;
                    tbText.Focus();
                    tbText.Select(0, 0);
                    break;

                // Same as add but without a new row, so changes go into the row that is current
                // when edit is clicked.
                case "edit":
                    if (tcMedarbKladde.SelectedTab.Index == 0)
                    { tcMedarbKladde.SelectedTab = tcMedarbKladde.Tabs[1]; tcMedarbKladde.ActiveTab = tcMedarbKladde.Tabs[1]; }
                    gridMedarbKladde.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);

                    DbFunctionsAll.SetMemGroupEnable(gbMedarbKladde, "enable");

                    tbLockedBy.ReadOnly = true;
                    tbId.ReadOnly = true;
                    tbText.Focus();
                    tbText.Select(0, 0);
                    break;

                case "save":
                    // Saving returns to the list tab.
                    if (tcMedarbKladde.SelectedTab.Index != 0)
                    { tcMedarbKladde.SelectedTab = tcMedarbKladde.Tabs[0]; tcMedarbKladde.ActiveTab = tcMedarbKladde.Tabs[0]; }

                    gridMedarbKladde.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);

                    Cursor.Current = Cursors.WaitCursor;

                    // Get current record and row
                    DataRow cRow = _bsMedarbKladde.Current == null ? null : ((DataRowView)_bsMedarbKladde.Current).Row;
                    int rowIdx = _dsMedarbKladde.Tables["MedarbKladde"].Rows.IndexOf(cRow);
                    int recIdx = _bsMedarbKladde.Position;

                    // The same call with "Cancel" serves the cancel case; the rest of the
                    // arguments are identical in both cases.
                    int aID = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsMedarbKladde, _dsMedarbKladde, "MedarbKladde", 1, true, "Id");
                    // An empty mode in place of "enable" puts the group box back in its
                    // non-editing state.
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbKladde, "");
                  
                    gridMedarbKladde.Refresh();
                    gridMedarbKladde.Enabled = true;
                    break;

                case "cancel":
                    if (tcMedarbKladde.SelectedTab.Index != 0)
                    { tcMedarbKladde.SelectedTab = tcMedarbKladde.Tabs[0]; tcMedarbKladde.ActiveTab = tcMedarbKladde.Tabs[0]; }

                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);

                    // Unlike save, cancel does not disable the grid first, and it does not refresh
                    // the grid afterwards.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsMedarbKladde, _dsMedarbKladde, "MedarbKladde", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable(gbMedarbKladde, "");

                    gridMedarbKladde.Enabled = true;
                    break;

                case "exitform":
                    this.Close();
                    break;
            }
        }
        #endregion

        #region ultragrid
        /// <summary>
        /// Every column is hidden first, then Id, KladdeNavn, InUse and UserName are shown at
        /// positions 1 to 4.
        /// </summary>
        private void gridMedarbKladde_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _VisPos = 0;
            gridMedarbKladde.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridMedarbKladde.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }

            // int
            _VisPos++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = _VisPos;
            band.Columns["Id"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // All four visible columns are NoEdit, so changes are made only through the editors on
            // the details tab.
            band.Columns["Id"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band.Columns["KladdeNavn"].Header.Caption = "Kladdenavn";
            band.Columns["KladdeNavn"].Width = 150;
            band.Columns["KladdeNavn"].Header.VisiblePosition = _VisPos;
            band.Columns["KladdeNavn"].Hidden = false;
            band.Columns["KladdeNavn"].SortIndicator = SortIndicator.Ascending;
            band.Columns["KladdeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["KladdeNavn"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band.Columns["InUse"].Header.Caption = "Låst";
            band.Columns["InUse"].Width = 75;
            band.Columns["InUse"].Header.VisiblePosition = _VisPos;
            // FullEditorDisplay shows InUse as a checkbox instead of as formatted text.
            band.Columns["InUse"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["InUse"].Hidden = false;
            band.Columns["InUse"].SortIndicator = SortIndicator.Ascending;
            band.Columns["InUse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["InUse"].CellActivation = Activation.NoEdit;

            _VisPos++;
            band.Columns["UserName"].Header.Caption = "Låst af";
            band.Columns["UserName"].Width = 150;
            band.Columns["UserName"].Header.VisiblePosition = _VisPos;
            band.Columns["UserName"].Hidden = false;
            band.Columns["UserName"].SortIndicator = SortIndicator.Ascending;
            band.Columns["UserName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["UserName"].CellActivation = Activation.NoEdit;

            // Single row selection with RowSelect replaces the EditAndSelectText click action set
            // in the designer.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridMedarbKladde, 
                                                true, 
                                                true, 
                                                true, 
                                                false, 
                                                null,
                                                null);
        }

        private void gridMedarbKladde_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Rows whose Index is -1 are skipped, so only data rows open the details tab.
            if (gridMedarbKladde.ActiveRow != null && gridMedarbKladde.ActiveRow.Index != -1)
            {
                if (tcMedarbKladde.SelectedTab.Index == 0)
                { tcMedarbKladde.SelectedTab = tcMedarbKladde.Tabs[1]; tcMedarbKladde.ActiveTab = tcMedarbKladde.Tabs[1]; }
            }
        }


        #endregion

        #region ultrabutton
        /// <summary>
        /// Acts only when the InUse box is checked, and it asks for confirmation before releasing
        /// the lock.
        /// </summary>
        private void buAabenKasse_Click(object sender, EventArgs e)
        {
            if (rbIsActive.CheckState == CheckState.Checked)
            {
                if ((MessageBox.Show("Er du sikker på kladden ikke er ibrug på lovlig vis?" +
                                        "\n\n" + "Ved JA, åbens kladden, og kan benyttes igen!" +
                                        "\n" + "Ved NEJ, forbliver den ibrug!", "www.vendor.example",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes))
                {
                    // Clears the InUse box and the lock-holder text in the bound editors.
                    rbIsActive.CheckState = CheckState.Unchecked;
                    tbLockedBy.Text = ""; 
                }
            }
        }


        #endregion

        /// <summary>
        /// Marks Delete as handled while a data row is active, so the grid does not process it as a
        /// row delete.
        /// </summary>
        private void gridMedarbKladde_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && (gridMedarbKladde.ActiveRow != null && gridMedarbKladde.ActiveRow.Index != -1))
                e.Handled = true;
        }

        /// <summary>
        /// Shows Initials, Username and Name in that order in the dropdown; all other columns stay
        /// hidden.
        /// </summary>
        private void cbMedarbejder_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _VisPos = 0;
            cbMedarbejder.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbMedarbejder.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            cbMedarbejder.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                // GridFilter.FilterColumn is assigned for each column in turn, so after the loop
                // it holds the band's last column.
                GridFilter.FilterColumn = band.Columns[i];
            }

            // string
            _VisPos++;
            band.Columns["Initials"].Header.Caption = "";
            band.Columns["Initials"].Width = 60;
            band.Columns["Initials"].Header.VisiblePosition = _VisPos;
            band.Columns["Initials"].Hidden = false;
            band.Columns["Initials"].CellAppearance.TextHAlign = HAlign.Left;

            // string
            _VisPos++;
            band.Columns["Username"].Header.Caption = "Brugernavn";
            band.Columns["Username"].Width = 120;
            band.Columns["Username"].Header.VisiblePosition = _VisPos;
            band.Columns["Username"].Hidden = false;
            band.Columns["Username"].CellAppearance.TextHAlign = HAlign.Left;

            // string
            _VisPos++;
            // Name is also the combo's DisplayMember, so this column holds the text shown in the
            // closed combo.
            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 161;
            band.Columns["Name"].Header.VisiblePosition = _VisPos;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = HAlign.Left;
        }


    }
}
