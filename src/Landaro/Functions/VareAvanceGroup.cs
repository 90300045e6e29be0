/*
 * Lists the rows from DBVareCustAvanceFunc.GetVareAvanceGroup in a grid on the "Liste" tab and
 * binds the "Generelt" tab's text box to the same BindingSource, so the row current in the grid is
 * the one shown and edited. Load calls GetData, which rebuilds the table, data set and binding
 * source and then rebinds the text box through BindingToForm. The toolbar drives an add or edit,
 * then save or cancel cycle: add and edit lock the grid and open the edit tab, while save and
 * cancel hand the shared binding source and data set to DbFunctionsAll.DoInsertUpdateCancel,
 * unlock the grid and return to the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;
using System.Configuration;
using MenuToolLib;
using ToolLib;
using Landaro.Utilities;
using Landaro.Parameters;

using GlobalCacheAll;

namespace Landaro.Functions
{
    public partial class VareAvanceGroup : Form
    {
        #region Variable

        /// <summary>
        /// These starting instances are replaced by GetData on load; the handlers always read the
        /// fields, so they act on whatever GetData built last.
        /// </summary>
        private BindingSource _bsAvanceGroup = new BindingSource();
        private DataTable _dtAvanceGroup = new DataTable();
        private DataSet _dsAvanceGroup = new DataSet();

        #endregion Variable

        #region Constructor

        public VareAvanceGroup()
        {
            // Must run first: it creates ultraToolbarsManager1 and sets this.Name, and CreateTab
            // below needs both to build the ribbon tab for this form.
            InitializeComponent();

            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            // default() of the enum is its zero value.
            ultraToolbarsManager1.Ribbon.DisplayMode = default(Infragistics.Win.UltraWinToolbars.RibbonDisplayMode);
        }

        #endregion Constructor

        #region Method

        private void VareAvanceGroup_Load(object sender, System.EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown fires before the focused control's, so
            // shortcuts work even while the grid has focus.
            this.KeyPreview = true;
            GetData();
        }

        private void VareAvanceGroup_KeyDown(object sender, KeyEventArgs e)
        {
            // Each key press is packed with the form's Name and handed to the shared shortcut
            // runner.
            shortcuts Shortcuts_run = new shortcuts();
            Shortcuts_run.name = this.Name;
            Shortcuts_run.keys_pressed = e;
            shortcuts.run_general_shortcuts(Shortcuts_run);
        }
        private void GetData()
        {
            // All three objects are recreated, so nothing bound to the previous instances survives
            // a reload.
            _dtAvanceGroup = new DataTable();
            _bsAvanceGroup = new BindingSource();
            _dsAvanceGroup = new DataSet();
            _dtAvanceGroup = DBVareCustAvanceFunc.GetVareAvanceGroup();
            _dsAvanceGroup.Tables.Add(_dtAvanceGroup);
            // Marks the loaded rows unchanged, so only edits made after loading count as pending
            // changes.
            _dsAvanceGroup.AcceptChanges();
            _bsAvanceGroup.DataSource = _dsAvanceGroup;
            // Must match the name of the table returned by GetVareAvanceGroup, or the binding
            // source has no list to expose.
            _bsAvanceGroup.DataMember = "VareAvanceGroup";
            gridAvanceGruppe.SetDataBinding(_bsAvanceGroup, "");
            // With no rows there is nothing to edit, so only the edit tool is disabled; the empty
            // first argument enables nothing.
            if (gridAvanceGruppe.Rows.Count == 0)
                MenuClass.ToolbarManagerEnableDisable("", "edit", ultraToolbarsManager1);
            // Called after the binding source is replaced, so the text box follows the new data.
            BindingToForm();
        }
        private void BindingToForm()
        {
            // Existing bindings are cleared first, because WinForms throws if the Text property is
            // bound a second time on a reload.
            DbFunctionsAll.ClearBindingInControl((Control)gbCustDiscount);
            // ReadValue pulls the current row's value into the box at once instead of waiting for
            // the next position change.
            tbAvanceGruppeNavn.DataBindings.Add("Text", _bsAvanceGroup, "VareAvanceGroup").ReadValue();
        }

        #endregion Method

        #region Events

        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                #region Toolbar Add

                case "add":
                    gridAvanceGruppe.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);

             
                    // The new row gets the active company and an empty name; adding it to the
                    // table also adds it to the bound grid list.
                    DataRow NyRow = _dsAvanceGroup.Tables["VareAvanceGroup"].NewRow();
                 
                    NyRow["Company"] = GlobalVar.ActiveId;
                    NyRow["VareAvanceGroup"]= "";
                    _dsAvanceGroup.Tables["VareAvanceGroup"].Rows.Add(NyRow);
                    // The grid row holding the row just added is looked up and made current so
                    // the text box binds to it, whatever order the grid is sorted in.
                    foreach (UltraGridRow gridRow in gridAvanceGruppe.Rows)
                    {
                        if (gridRow.ListObject is DataRowView && ((DataRowView)gridRow.ListObject).Row == NyRow)
                        {
                            gridRow.Activate();
                            gridRow.Selected = true;
                        }
                    }
                    gridAvanceGruppe.Refresh();
                    // Unlocks the group box so the name can be typed in.
                    DbFunctionsAll.SetMemGroupEnable((Control)gbCustDiscount, "enable");
                    // Editing happens on the "Generelt" tab, so the list tab is left if it is
                    // showing.
                    if (tcAvanceGroup.SelectedTab.Index == 0)
                    {
                        tcAvanceGroup.SelectedTab = tcAvanceGroup.Tabs[1];
                        tcAvanceGroup.ActiveTab = tcAvanceGroup.Tabs[1];
                    }

                    tbAvanceGruppeNavn.Focus();
                    break;

                #endregion Toolbar Add

                #region Toolbar Edit

                case "edit":
                    // No new row is made; the text box edits whichever row is current in the
                    // binding source.
                    if (tcAvanceGroup.SelectedTab.Index == 0)
                    {
                        tcAvanceGroup.SelectedTab = tcAvanceGroup.Tabs[1];
                        tcAvanceGroup.ActiveTab = tcAvanceGroup.Tabs[1];
                    }
                    // The grid is locked so the current row cannot change while an edit is open.
                    gridAvanceGruppe.Enabled = false;
                    MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|exitform", ultraToolbarsManager1);
                    DbFunctionsAll.SetMemGroupEnable((Control)gbCustDiscount, "enable");
                    tbAvanceGruppeNavn.Focus();

                    break;

                #endregion Toolbar Edit

                #region Toolbar Save

                case "save":
                    if (tcAvanceGroup.SelectedTab.Index != 0)
                    {
                        tcAvanceGroup.SelectedTab = tcAvanceGroup.Tabs[0];
                        tcAvanceGroup.ActiveTab = tcAvanceGroup.Tabs[0];
                    }
                    // Tool states are reset before the save runs, so the toolbar is back in list
                    // mode even if saving takes time.
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);
                    Cursor.Current = Cursors.WaitCursor;
                    DataRow drv = _bsAvanceGroup.Current == null ? null : ((DataRowView)_bsAvanceGroup.Current).Row;
                    int rowIndex = _dsAvanceGroup.Tables["VareAvanceGroup"].Rows.IndexOf(drv);
                    int pos = _bsAvanceGroup.Position;
                    // The key column is "Id"; the grid is unlocked only after this call returns.
                    int Id = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsAvanceGroup, _dsAvanceGroup, "VareAvanceGroup", 1, true, "Id");                 
                    DbFunctionsAll.SetMemGroupEnable((Control)gbCustDiscount, "");
                    gridAvanceGruppe.Refresh();
                    gridAvanceGruppe.Enabled = true;
                    break;

                #endregion Toolbar Save

                #region Toolbar Cancel

                case "cancel":
                    if (tcAvanceGroup.SelectedTab.Index != 0)
                    {
                        tcAvanceGroup.SelectedTab = tcAvanceGroup.Tabs[0];
                        tcAvanceGroup.ActiveTab = tcAvanceGroup.Tabs[0];
                    }
                    MenuClass.ToolbarManagerEnableDisable("add|edit|exitform", "save|cancel", ultraToolbarsManager1);
                    // The same helper is given "Cancel" with the same binding source, data set,
                    // table and key column as the save.
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsAvanceGroup, _dsAvanceGroup, "VareAvanceGroup", 1, true, "Id");
                    DbFunctionsAll.SetMemGroupEnable((Control)gbCustDiscount, "");
                    gridAvanceGruppe.Enabled = true;
                    break;

                #endregion Toolbar Cancel

                #region Toolbar Exit Form

                case "exitform":
                    Close();
                    break;

                    #endregion Toolbar Exit Form
            }
        }

       

        private void gridAvanceGruppe_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Counts visible positions: it becomes 1 before Id and 2 before VareAvanceGroup.
            int columnNo = 0;
            gridAvanceGruppe.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridAvanceGruppe.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            UltraGridBand band = e.Layout.Bands[0];
            // Every column starts hidden, so only the two columns set up below show, and any new
            // column from the query stays hidden.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            columnNo++;
            band.Columns["Id"].Header.Caption = "Id";
            band.Columns["Id"].Width = 50;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = columnNo;
            band.Columns["Id"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // Both visible columns are read-only in the grid; names are changed only through the
            // bound text box.
            band.Columns["Id"].CellActivation = Activation.NoEdit;
            columnNo++;
            band.Columns["VareAvanceGroup"].Header.Caption = "Gruppe";
            band.Columns["VareAvanceGroup"].Width = 200;
            band.Columns["VareAvanceGroup"].Header.VisiblePosition = columnNo;
            band.Columns["VareAvanceGroup"].Hidden = false;
            band.Columns["VareAvanceGroup"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            band.Columns["VareAvanceGroup"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["VareAvanceGroup"].CellActivation = Activation.NoEdit;
            //Rows UltraGrid Setting.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            // Replaces the designer's EditAndSelectText, so a click selects the whole row instead
            // of entering a cell.
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            // Runs after the local settings, so any override it applies is the one that stays.
            ultragrid.set_grid_override_settings(this.gridAvanceGruppe, true, true, true);
        }



        private void gridAvanceGruppe_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Index -1 is excluded so only a real data row opens the detail tab; editing still
            // needs the edit tool.
            if (gridAvanceGruppe.ActiveRow != null && gridAvanceGruppe.ActiveRow.Index != -1)
            {
                if (tcAvanceGroup.SelectedTab.Index == 0)
                {
                    tcAvanceGroup.SelectedTab = tcAvanceGroup.Tabs[1];
                    tcAvanceGroup.ActiveTab = tcAvanceGroup.Tabs[1];
                }
            }
        }
        private void gridAvanceGruppe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Marking the key handled stops the grid from acting on Delete while a row is
                // active; with no active row the key passes through.
                if (gridAvanceGruppe.ActiveRow != null && gridAvanceGruppe.ActiveRow.Index != -1)
                    e.Handled = true;
            }
        }

        #endregion Events
    }
}
