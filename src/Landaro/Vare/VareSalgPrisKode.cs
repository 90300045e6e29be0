/*
 * Drives a form for maintaining sales price codes: a grid on the first tab lists them and
 * read-only editors on the second tab show the current row. GetData loads the table into a fresh
 * DataSet and BindingSource and binds both the grid and the editors to that one source. The grid
 * row and the editors therefore always follow the same current record. The toolbar handler runs a
 * two-state cycle: add or edit locks the list tab and opens the editors, then save or cancel
 * passes the same data objects to a shared insert/update helper and restores browsing. A small
 * wait form opened in Load is closed either by Load's error path or by Shown.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using SplashScreen;
using ToolLib;
using GlobalCacheAll;
using MenuToolLib;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using MenuClass = MenuToolLib.MenuClass;

namespace Landaro.Vare
{
    public partial class VareSalgPrisKode : Form
    {
        /// <summary>
        /// Shared between Load, which creates and shows it, and Shown, which closes and disposes it
        /// after a successful load.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        /// <summary>
        /// The DataTable, DataSet and BindingSource are all replaced on every GetData call, so
        /// these initial instances only matter before the first load.
        /// </summary>
        DataTable _dtSalgPrisKode = new DataTable();
        DataSet _dsSalgPrisKode = new DataSet();
        BindingSource _bsSalgPrisKode = new BindingSource();

        public VareSalgPrisKode()
        {
            InitializeComponent();

            //--> henter menuItems for at refreshe tekst
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // The app path and language prefix are set on the shared caches before CreateTab
            // builds the ribbon tab for this form's name on the toolbar manager.
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void VareSalgPrisKode_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused control does,
            // so the general shortcuts work even while the grid has focus.
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme =
                        Infragistics.Win.Office2007ColorScheme.Blue;
            //-->  *** Progressbar ***
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Salg Prisgrupper ]..", 500);

            try
            {
                // Row 0 is activated after loading. Any failure here closes the wait form, shows
                // the message and closes this form.
                GetData(0);
            }
            catch (Exception ex)
            {
                _runWaitForm.settext1("Loading.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        private void VareSalgPrisKode_Shown(object sender, EventArgs e)
        {
            // Only reached when Load did not fail, because the catch in Load disposes the wait
            // form and closes the form first.
            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        private void VareSalgPrisKode_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the form name and the pressed keys to the shared shortcut runner, which
            // decides what the keys do for this form.
            shortcuts sc = new shortcuts();
            sc.name = this.Name;
            sc.keys_pressed = e;
            shortcuts.run_general_shortcuts(sc);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds bit 512 to the window class style while keeping every style bit the base
                // form already set.
                cp.ClassStyle = cp.ClassStyle | 512;
                return cp;
            }
        }

        /// <summary>
        /// _thisRow must be less than the loaded row count when any rows exist, because it indexes
        /// the grid directly.
        /// </summary>
        private void GetData(int _thisRow)
        {
            _dsSalgPrisKode = new DataSet();
            _bsSalgPrisKode = new BindingSource();
            // Clears bindings on the group box's editors before they are bound again below,
            // because WinForms rejects a second binding to a property that is already bound.
            DbFunctionsAll.ClearBindingInControl(gbSalgPrisKode);

            // The returned table must be named VareSalgPrisKode, because both the DataMember and
            // the toolbar handler look it up by that name.
            _dtSalgPrisKode = DBPrisKodeFunc.GetAllVareSalgPrisKode();
            _dsSalgPrisKode.Tables.Add(_dtSalgPrisKode);

            // Marks the freshly loaded rows as unchanged, so only edits made after this point
            // count as pending changes.
            _dsSalgPrisKode.AcceptChanges();
            _bsSalgPrisKode.DataSource = _dsSalgPrisKode;
            _bsSalgPrisKode.DataMember = "VareSalgPrisKode";
            //--> Grid
            gridSalgPrisKode.DataSource = null;
            // The grid and the three editors share this BindingSource, so moving the grid's active
            // row changes what the editors show.
            gridSalgPrisKode.SetDataBinding(_bsSalgPrisKode, "");

            tbPrisKode.DataBindings.Add("Text", _bsSalgPrisKode, "PrisKode");
            tbBeskrivelse.DataBindings.Add("Text", _bsSalgPrisKode, "Beskrivelse");
            // InklMoms is bound with formatting on and written back on validation. The checkbox,
            // like both text boxes, starts disabled or read-only in the designer.
            cbInklMoms.DataBindings.Add("Checked", _bsSalgPrisKode, "InklMoms", true, DataSourceUpdateMode.OnValidation);

            // Clears any selection left from before the rebind, so only the row chosen below ends
            // up active and selected.
            gridSalgPrisKode.Selected.Rows.Clear();
            gridSalgPrisKode.ActiveRow = null;

            //--> access
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

            if (gridSalgPrisKode.Rows.Count > 0)
            {
                gridSalgPrisKode.Rows[_thisRow].Activate();
                gridSalgPrisKode.Rows[_thisRow].Selected = true;
            }
            gridSalgPrisKode.Focus();
        }

        /// <summary>
        /// Tool keys are lower-cased before matching. A key that matches none of the cases does
        /// nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "add":
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    // Tab 1 is the detail tab. Switching to it shows the new row's editors before
                    // they get focus.
                    if (tcSalgPrisKode.SelectedTab.Index != 1)
                    {
                        tcSalgPrisKode.SelectedTab = tcSalgPrisKode.Tabs[1];
                        tcSalgPrisKode.ActiveTab = tcSalgPrisKode.Tabs[1];
                    }

                    // The new row gets the active company id and empty or false defaults, then is
                    // appended to the table, so it appears as the grid's last row.
                    DataRow dr = _dsSalgPrisKode.Tables["VareSalgPrisKode"].NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["PrisKode"] = "";
                    dr["Beskrivelse"] = "";
                    dr["InklMoms"] = false;
                    _dsSalgPrisKode.Tables["VareSalgPrisKode"].Rows.Add(dr);

                    // Activating the last grid row moves the BindingSource to the new row, so the
                    // editors are bound to it.
                    gridSalgPrisKode.Rows[gridSalgPrisKode.Rows.Count - 1].Activate();
                    gridSalgPrisKode.Rows[gridSalgPrisKode.Rows.Count - 1].Selected = true;
                    gridSalgPrisKode.Refresh();

                    // Disabling the list tab keeps the user on the detail tab until the edit is
                    // saved or cancelled.
                    tcSalgPrisKode.Tabs[0].Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
                    tbPrisKode.Focus();
                    // Puts the caret at the start of the price code without selecting its text.
                    tbPrisKode.Select(0, 0);
                    break;
                case "edit":
                    // With nothing current there is no row to edit, so the toolbar and tabs stay
                    // in browsing state.
                    if (_bsSalgPrisKode.Current == null) break;
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    if (tcSalgPrisKode.SelectedTab.Index != 1)
                    {
                        tcSalgPrisKode.SelectedTab = tcSalgPrisKode.Tabs[1];
                        tcSalgPrisKode.ActiveTab = tcSalgPrisKode.Tabs[1];
                    }

                    tcSalgPrisKode.Tabs[0].Enabled = false;
                    DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "enable");
                    tbPrisKode.Focus();
                    tbPrisKode.Select(0, 0);
                    break;
                case "save":
                    Cursor.Current = Cursors.WaitCursor;

                    // Save is enabled only after add or edit has run, and both leave a current
                    // row, so Current is a DataRowView here.
                    DataRow _cur = ((DataRowView)_bsSalgPrisKode.Current).Row;
                    int _curRec = this._dsSalgPrisKode.Tables["VareSalgPrisKode"].Rows.IndexOf(_cur);
                    int _curPos = _bsSalgPrisKode.Position;

                    // The same helper also handles cancel. Only the action string differs between
                    // the two calls, with the same table name and the same pipe-separated column
                    // list.
                    int _check = DbFunctionsAll.DoInsertUpdateCancel("save", _bsSalgPrisKode, _dsSalgPrisKode, 
                                    "VareSalgPrisKode", 0, false, "Company|PrisKode");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    // After saving, the form returns to the list tab with it enabled and hands the
                    // group box back to the helper with an empty mode string.
                    if (tcSalgPrisKode.SelectedTab.Index != 0)
                    {
                        tcSalgPrisKode.SelectedTab = tcSalgPrisKode.Tabs[0];
                        tcSalgPrisKode.ActiveTab = tcSalgPrisKode.Tabs[0];
                    }

                    tcSalgPrisKode.Tabs[0].Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");

                    Cursor.Current = Cursors.Default;
                    break;
                case "cancel":
                    int _checkCancel = DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsSalgPrisKode, _dsSalgPrisKode,
                                        "VareSalgPrisKode", 0, false, "Company|PrisKode");

                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

                    if (tcSalgPrisKode.SelectedTab.Index != 0)
                    {
                        tcSalgPrisKode.SelectedTab = tcSalgPrisKode.Tabs[0];
                        tcSalgPrisKode.ActiveTab = tcSalgPrisKode.Tabs[0];
                    }
                    tcSalgPrisKode.Tabs[0].Enabled = true;
                    DbFunctionsAll.SetMemGroupEnable(gbSalgPrisKode, "");
                    break;
                // slet
                case "delete":
                    // The toolbar is reset to browsing state only while the list tab is enabled,
                    // that is, when no add or edit is in progress.
                    if (tcSalgPrisKode.Tabs[0].Enabled)
                    {
                        ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                        ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    }

                    MessageBox.Show("Denne funktion kommer i kommede version!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    break;
                // Refresh
                case "refresh":
                    // Refresh only resets the toolbar buttons to browsing state.
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;
                case "exitform":
                    this.Close();
                    break;
            }
        }

        private void gridSalgPrisKode_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _colPos = 0;
            gridSalgPrisKode.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridSalgPrisKode.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand _band0 = e.Layout.Bands[0];
            object _gridDefault;
            // Hides every column the data source brings, so only the three columns set up below
            // are visible.
            for (int i = 0; i <= _band0.Columns.Count - 1; i++)
            {
                _band0.Columns[i].Hidden = true;
                _gridDefault = GridFilter.@default = _band0.Columns[i];
            }

            #region grid columns
            //band 0 
            _colPos += 1;
            // Visible positions 1, 2 and 3 put price code, description and VAT flag left to right.
            _band0.Columns["PrisKode"].Header.Caption = "Priskode";
            _band0.Columns["PrisKode"].Width = 100;
            _band0.Columns["PrisKode"].Header.VisiblePosition = _colPos;
            _band0.Columns["PrisKode"].Hidden = false;
            _band0.Columns["PrisKode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _colPos += 1;
            _band0.Columns["Beskrivelse"].Header.Caption = "Beskrivelse";
            _band0.Columns["Beskrivelse"].Width = 350;
            _band0.Columns["Beskrivelse"].Header.VisiblePosition = _colPos;
            _band0.Columns["Beskrivelse"].Hidden = false;
            _band0.Columns["Beskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _colPos += 1;
            _band0.Columns["InklMoms"].Header.Caption = "Moms";
            _band0.Columns["InklMoms"].Width = 50;
            _band0.Columns["InklMoms"].Header.VisiblePosition = _colPos;
            _band0.Columns["InklMoms"].Hidden = false;
            _band0.Columns["InklMoms"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            #endregion

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // RowSelect replaces the designer's EditAndSelectText, so a click selects the whole
            // row instead of editing the cell.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


            ultragrid.set_grid_override_settings(this.gridSalgPrisKode, true, true, true);
        }

        private void gridSalgPrisKode_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Acts only when there is an active row with a non-negative index, then switches to
            // the detail tab for that row.
            if ((gridSalgPrisKode.ActiveRow != null) && (gridSalgPrisKode.ActiveRow.Index != -1))
            {
                //***Der skiftes til Rediger variabels tab ***
                if (tcSalgPrisKode.SelectedTab.Index != 1)
                {
                    tcSalgPrisKode.SelectedTab = tcSalgPrisKode.Tabs[1];
                    tcSalgPrisKode.ActiveTab = tcSalgPrisKode.Tabs[1];
                }
            }
        }

        private void gridSalgPrisKode_KeyDown(object sender, KeyEventArgs e)
        {
            string _msg = "";
            if (e.KeyCode == Keys.Delete)
            {
                // While a cell is being edited, Delete is left to the editor so it removes text as
                // usual.
                if ((gridSalgPrisKode.ActiveCell != null) && (gridSalgPrisKode.ActiveCell.IsInEditMode))
                {
                    e.Handled = false; //Så Delete i celle virker som normalt
                }
                else
                {
                    // With exactly one selected row and an active row, Delete is marked handled so
                    // the grid does not act on it by default. Any other selection shows a notice
                    // asking for the whole line to be selected.
                    if ((gridSalgPrisKode.ActiveRow != null) && (gridSalgPrisKode.Selected.Rows.Count == 1))
                    {
                        e.Handled = true;
                    }
                    else
                    {
                        _msg = "Den linje som skal slettes, skal være fuldt markeret!";
                        MessageBox.Show(_msg, "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

        }
    }
}
