/*
 * A Windows Forms screen for maintaining purchase-posting rules, stored as rows of the KONTBUY
 * table. Each rule maps a from/to item group and a from/to creditor group to three finance account
 * numbers. Load reads the finance accounts, both group lists and the rules, then binds every rule
 * through one BindingSource to the list grid and to the detail editors. Toolbar clicks move the
 * form between a browse state and an edit state by switching tools, tabs and the editor group on
 * and off. Each account has a number combo and a name combo, and these pairs are kept on the same
 * account by row index.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using ToolLib;
using Landaro.Functions;
using GlobalFormLib;
using Landaro.DAL;
using GlobalCacheAll;
using Landaro.Utilities;
using MenuClass = MenuToolLib.MenuClass;

namespace NorraRix
{
    public partial class Købskontering : Form
    {
        #region start action form

        /// <summary>
        /// Rule table returned by GetKøbskonteringer. It is added to _ds in Load, and the
        /// DataMember "KONTBUY" used later assumes the table carries that name.
        /// </summary>
        private DataTable _dt = new DataTable();
        /// <summary>
        /// The add, save, cancel and delete actions all reach the rules through this DataSet by the
        /// table name "KONTBUY".
        /// </summary>
        private DataSet _ds = new DataSet();
        /// <summary>
        /// The grid and every detail editor share this one binding source, so its Current row is
        /// the row that save and delete act on.
        /// </summary>
        private BindingSource bs = new BindingSource();
        /// <summary>
        /// Finance account list used as the data source of all six account combos. Because they all
        /// share it, row i is the same account in every combo. The F5 search reloads it only when
        /// it has no rows.
        /// </summary>
        private DataTable fkonti = new DataTable();
        /// <summary>
        /// Item groups. The table feeds the from-group editor and is also the lookup source for
        /// both item-group name columns in InitializeRow.
        /// </summary>
        private DataTable _dtFraVareGrp = new DataTable();
        /// <summary>
        /// Creditor groups. The table feeds the from-group editor and is also the lookup source for
        /// both creditor-group name columns in InitializeRow.
        /// </summary>
        private DataTable _dtFraKreditorGrp = new DataTable();

        /// <summary>
        /// Holds the most recent wait form. Each F5 search creates, shows and disposes its own
        /// instance.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// InitializeComponent must run first so that ultraToolbarsManager1 exists when CreateTab
        /// fills it. Load and ToolClick later look up the tools "add", "edit", "save", "delete" and
        /// "cancel" by key, so the created tab must provide them.
        /// </summary>
        public Købskontering()
        {
            InitializeComponent();

            // These are writes to shared singleton caches, so every construction of this form also
            // changes the values that other forms read from them.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";

            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }


        /// <summary>
        /// The order of steps matters. fkonti must be filled before BindUltraCombo binds to it. The
        /// group tables must be loaded before the grid is bound, because InitializeRow fires during
        /// binding and looks names up in them. If a group table is empty at that point, every row
        /// shows the warning text.
        /// </summary>
        private void Købskontering_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler sees every key before the focused
            // control does, so the general shortcuts work from any field.
            KeyPreview = true; // set the form to receive keystrokes
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;
            
            //Fill comboboxes
            fkonti = DBFinansKontiFunc.GetAllFianskontiList();
            // Prepare account comboboxes
            BindUltraCombo(eVareSalgsKonto, "KontoNr", "KontoNr");
            // The number combos display and store KontoNr. The name combos below display
            // Beskrivelse but still use KontoNr as their value, so both combos of a pair resolve
            // to the same account.
            BindUltraCombo(eVareForbrugsKonto, "KontoNr", "KontoNr");
            BindUltraCombo(eLagerKonto, "KontoNr", "KontoNr");
            BindUltraCombo(eVareSalgsNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(eVareForbrugsNavn, "Beskrivelse", "KontoNr");
            BindUltraCombo(eLagerNavn, "Beskrivelse", "KontoNr");


            _dtFraVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
            eFraVareGruppe.DataSource = _dtFraVareGrp;
            eFraVareGruppe.DisplayMember = "Navn";
            eFraVareGruppe.ValueMember = "GruppeNr";

            // The to-combo is given a table from a second fetch rather than sharing _dtFraVareGrp.
            // The empty DataTable created on the line before is replaced straight away.
            DataTable dtTilVareGrp = new DataTable();
            dtTilVareGrp = DBVaregrupperFunc.GetAllVaregrupper();
            eTilVareGruppe.DataSource = dtTilVareGrp;
            eTilVareGruppe.DisplayMember = "Navn";
            eTilVareGruppe.ValueMember = "GruppeNr";

            _dtFraKreditorGrp = DBKregrpFunc.GetKreditorGrupper();
            eFraKreditorGruppe.DataSource = _dtFraKreditorGrp;
            eFraKreditorGruppe.DisplayMember = "Navn";
            eFraKreditorGruppe.ValueMember = "GruppeNr";

            DataTable dtTilKreditorGrp = new DataTable();
            dtTilKreditorGrp = DBKregrpFunc.GetKreditorGrupper();
            eTilKreditorGruppe.DataSource = dtTilKreditorGrp;
            eTilKreditorGruppe.DisplayMember = "Navn";
            eTilKreditorGruppe.ValueMember = "GruppeNr";

            // AcceptChanges marks all loaded rows as Unchanged, so only edits made afterwards
            // count as pending changes.
            _dt = DBKøbskonteringFunc.GetKøbskonteringer();
            _ds.Tables.Add(_dt);
            _ds.AcceptChanges();

            // The grid is bound to bs, not to the table, so selecting a grid row moves bs.Position
            // and the detail editors follow that row.
            bs.DataSource = _ds;
            bs.DataMember = "KONTBUY";
            gridKøbskontering.SetDataBinding(bs, "");

            // ReadValue pushes the current Id into the read-only box at once instead of waiting
            // for the first position change.
            tbId.DataBindings.Add("Text", bs, "Id").ReadValue();
            // The group editors bind Value, which holds GruppeNr, while the account combos bind
            // Text, which is the KontoNr. The name combos have no binding of their own;
            // cb_RowSelected and cb_Leave keep them in step.
            eFraVareGruppe.DataBindings.Add("Value", bs, "FraVareGruppe");
            eTilVareGruppe.DataBindings.Add("Value", bs, "TilVareGruppe");
            eFraKreditorGruppe.DataBindings.Add("Value", bs, "FraKreditorGruppe");
            eTilKreditorGruppe.DataBindings.Add("Value", bs, "TilKreditorGruppe");
            eVareSalgsKonto.DataBindings.Add("Text", bs, "VareKøbFinansNr");
            eVareForbrugsKonto.DataBindings.Add("Text", bs, "LagerRegFinansNr");
            eLagerKonto.DataBindings.Add("Text", bs, "LagerFinansNr");

            
            // This is the browse state: add, edit and delete are on, save and cancel are off.
            // Save, cancel and delete restore exactly the same pattern.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

        }

        /// <summary>
        /// Every column is hidden first and then a fixed list is shown in order. colIndex places
        /// the columns as FraVareGruppe 1, FraVareGrp 2, TilVareGruppe 3, TilVareGrp 4,
        /// FraKreditorGruppe 5, FraKreGrp 6, TilKreditorGruppe 7, TilKreGrp 8, VareKøbFinansNr 9,
        /// LagerRegFinansNr 10 and LagerFinansNr 11. Any other column, such as Id or Company, stays
        /// hidden.
        /// </summary>
        private void gridKøbskontering_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colIndex = 0;
            gridKøbskontering.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridKøbskontering.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridKøbskontering.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            // RowSelect replaces the designer's EditAndSelectText, so a click selects the whole
            // row. Editing takes place on the detail tab instead.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.set_grid_multi_filter_type(band.Columns[i]);
            }

            colIndex =  colIndex + 1;
            band.Columns["FraVareGruppe"].Header.Caption = "Fra VareId";
            band.Columns["FraVareGruppe"].Width = 60;
            band.Columns["FraVareGruppe"].Header.VisiblePosition = colIndex;
            band.Columns["FraVareGruppe"].Hidden = false;
            band.Columns["FraVareGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            //Add column for gridname
            colIndex++;
            // This is an unbound display column with no matching field in KONTBUY. InitializeRow
            // fills it with the group name for each row, and NoEdit keeps users from typing into
            // it.
            band.Columns.Add("FraVareGrp");
            band.Columns["FraVareGrp"].Style = ColumnStyle.Default;
            band.Columns["FraVareGrp"].CellDisplayStyle = CellDisplayStyle.MaskedText;
            band.Columns["FraVareGrp"].DataType = typeof(System.String);
            band.Columns["FraVareGrp"].Hidden = false;
            band.Columns["FraVareGrp"].Header.VisiblePosition = colIndex;
            band.Columns["FraVareGrp"].Header.Caption = "Fra varegruppe";
            band.Columns["FraVareGrp"].Width = 100;
            band.Columns["FraVareGrp"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FraVareGrp"].CellActivation = Activation.NoEdit;

            colIndex = colIndex + 1;
            band.Columns["TilVareGruppe"].Header.Caption = "Til VareId";
            band.Columns["TilVareGruppe"].Width = 60;
            band.Columns["TilVareGruppe"].Header.VisiblePosition = colIndex;
            band.Columns["TilVareGruppe"].Hidden = false;
            band.Columns["TilVareGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            //Add column for gridname
            colIndex++;
            band.Columns.Add("TilVareGrp");
            band.Columns["TilVareGrp"].Style = ColumnStyle.Default;
            band.Columns["TilVareGrp"].CellDisplayStyle = CellDisplayStyle.MaskedText;
            band.Columns["TilVareGrp"].DataType = typeof(System.String);
            band.Columns["TilVareGrp"].Hidden = false;
            band.Columns["TilVareGrp"].Header.VisiblePosition = colIndex;
            band.Columns["TilVareGrp"].Header.Caption = "Til varegruppe";
            band.Columns["TilVareGrp"].Width = 100;
            band.Columns["TilVareGrp"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TilVareGrp"].CellActivation = Activation.NoEdit;

            colIndex = colIndex + 1;
            band.Columns["FraKreditorGruppe"].Header.Caption = "Fra kreditor id";
            band.Columns["FraKreditorGruppe"].Width = 60;
            band.Columns["FraKreditorGruppe"].Header.VisiblePosition = colIndex;
            band.Columns["FraKreditorGruppe"].Hidden = false;
            band.Columns["FraKreditorGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            //Add column for gridname
            colIndex++;
            band.Columns.Add("FraKreGrp");
            band.Columns["FraKreGrp"].Style = ColumnStyle.Default;
            band.Columns["FraKreGrp"].CellDisplayStyle = CellDisplayStyle.MaskedText;
            band.Columns["FraKreGrp"].DataType = typeof(System.String);
            band.Columns["FraKreGrp"].Hidden = false;
            band.Columns["FraKreGrp"].Header.VisiblePosition = colIndex;
            band.Columns["FraKreGrp"].Header.Caption = "Fra kreditorgruppe";
            band.Columns["FraKreGrp"].Width = 100;
            band.Columns["FraKreGrp"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["FraKreGrp"].CellActivation = Activation.NoEdit;

            colIndex = colIndex + 1;
            band.Columns["TilKreditorGruppe"].Header.Caption = "Til kreditor id";
            band.Columns["TilKreditorGruppe"].Width = 60;
            band.Columns["TilKreditorGruppe"].Header.VisiblePosition = colIndex;
            band.Columns["TilKreditorGruppe"].Hidden = false;
            band.Columns["TilKreditorGruppe"].CellAppearance.TextHAlign = HAlign.Right;
            //Add column for gridname
            colIndex++;
            band.Columns.Add("TilKreGrp");
            band.Columns["TilKreGrp"].Style = ColumnStyle.Default;
            band.Columns["TilKreGrp"].CellDisplayStyle = CellDisplayStyle.MaskedText;
            band.Columns["TilKreGrp"].DataType = typeof(System.String);
            band.Columns["TilKreGrp"].Hidden = false;
            band.Columns["TilKreGrp"].Header.VisiblePosition = colIndex;
            band.Columns["TilKreGrp"].Header.Caption = "Til kreditorgruppe";
            band.Columns["TilKreGrp"].Width = 100;
            band.Columns["TilKreGrp"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TilKreGrp"].CellActivation = Activation.NoEdit;

            colIndex = colIndex + 1;
            band.Columns["VareKøbFinansNr"].Header.Caption = "Omsætning";
            band.Columns["VareKøbFinansNr"].Width = 60;
            band.Columns["VareKøbFinansNr"].Header.VisiblePosition = colIndex;
            band.Columns["VareKøbFinansNr"].Hidden = false;
            band.Columns["VareKøbFinansNr"].CellAppearance.TextHAlign = HAlign.Right; ;

            colIndex = colIndex + 1;
            band.Columns["LagerRegFinansNr"].Header.Caption = "Vareforbrug";
            band.Columns["LagerRegFinansNr"].Width = 60;
            band.Columns["LagerRegFinansNr"].Header.VisiblePosition = colIndex;
            band.Columns["LagerRegFinansNr"].Hidden = false;
            band.Columns["LagerRegFinansNr"].CellAppearance.TextHAlign = HAlign.Right;

            colIndex = colIndex + 1;
            band.Columns["LagerFinansNr"].Header.Caption = "Lagerkonto";
            band.Columns["LagerFinansNr"].Width = 60;
            band.Columns["LagerFinansNr"].Header.VisiblePosition = colIndex;
            band.Columns["LagerFinansNr"].Hidden = false;
            band.Columns["LagerFinansNr"].CellAppearance.TextHAlign = HAlign.Right;

            // This shared helper is called last, so any override settings it applies replace the
            // values assigned earlier in this method.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridKøbskontering, true, true, true, false, AutoFitStyle.None, CellClickAction.RowSelect);

        }

        /// <summary>
        /// Runs for each row as the grid creates or refreshes it. It fills the four unbound name
        /// columns from their id columns. For example, FraVareGruppe 12 with no group 12 in
        /// _dtFraVareGrp shows the warning text in red. A new rule starts with group 0, so it also
        /// shows red unless a group 0 exists.
        /// </summary>
        private void gridKobskontering_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            if (e.Row.Cells["FraVareGruppe"].Value != null)
            {
                e.Row.Cells["FraVareGrp"].Value = GetGruppeNavn(e.Row.Cells["FraVareGruppe"].Value.ToString(), _dtFraVareGrp);
                // The red colour is chosen by the "ADVARSEL" prefix of GetGruppeNavn's fallback
                // text. If that text changes, these four checks must change with it. A real group
                // name starting with that word would also turn red.
                if (e.Row.Cells["FraVareGrp"].Value.ToString().StartsWith("ADVARSEL"))
                {
                    e.Row.Cells["FraVareGrp"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["FraVareGrp"].Appearance.ForeColor = Color.Black;
                }
            }
            if (e.Row.Cells["TilVareGruppe"].Value != null)
            {
                // The to-group name is looked up in the from-group table. Both tables come from
                // the same GetAllVaregrupper call.
                e.Row.Cells["TilVareGrp"].Value = GetGruppeNavn(e.Row.Cells["TilVareGruppe"].Value.ToString(), _dtFraVareGrp);
                if (e.Row.Cells["TilVareGrp"].Value.ToString().StartsWith("ADVARSEL"))
                {
                    e.Row.Cells["TilVareGrp"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["TilVareGrp"].Appearance.ForeColor = Color.Black;
                }
            }
            if (e.Row.Cells["FraKreditorGruppe"].Value != null)
            {
                e.Row.Cells["FraKreGrp"].Value = GetGruppeNavn(e.Row.Cells["FraKreditorGruppe"].Value.ToString(), _dtFraKreditorGrp);
                if (e.Row.Cells["FraKreGrp"].Value.ToString().StartsWith("ADVARSEL"))
                {
                    e.Row.Cells["FraKreGrp"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["FraKreGrp"].Appearance.ForeColor = Color.Black;
                }
            }
            if (e.Row.Cells["TilKreditorGruppe"].Value != null)
            {
                e.Row.Cells["TilKreGrp"].Value = GetGruppeNavn(e.Row.Cells["TilKreditorGruppe"].Value.ToString(), _dtFraKreditorGrp);
                if (e.Row.Cells["TilKreGrp"].Value.ToString().StartsWith("ADVARSEL"))
                {
                    e.Row.Cells["TilKreGrp"].Appearance.ForeColor = Color.Red;
                }
                else
                {
                    e.Row.Cells["TilKreGrp"].Appearance.ForeColor = Color.Black;
                }
            }
        }


        /// <summary>
        /// Tool keys are compared in lower case. Add and edit move to the edit state: the list tab
        /// is disabled, the editor group is enabled and only save and cancel are on. Save, cancel
        /// and delete return to the browse state.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key.ToLower())
            {
                case "exitform":
                    Close();
                    break;

                case "delete":
                    // Delete needs both an active row and exactly one selected row. Otherwise the
                    // method only resets the toolbar to the browse state.
                    if (gridKøbskontering.ActiveRow != null &&
                        gridKøbskontering.Selected.Rows.Count == 1)
                    {
                        DialogResult dialogResult = DialogResult.No;
                        dialogResult = MessageBox.Show("Vil du kontering varegruppe fra " + gridKøbskontering.ActiveRow.Cells["FraVareGruppe"].Value.ToString() +  " til " + gridKøbskontering.ActiveRow.Cells["TilVareGruppe"].Value.ToString() +  " ) ?", " www.erp-vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (dialogResult == DialogResult.Yes)
                        {
                            // The row is taken from bs.Current, not from the grid, and its table
                            // index is passed to DoDelete. The pipe-separated column list names
                            // the key fields that identify the stored rule. A result of 1 is
                            // treated as success.
                            DataRow rowb = ((DataRowView)bs.Current).Row;
                            int index = _ds.Tables["KONTBUY"].Rows.IndexOf(rowb);
                            int delFlag = ToolLib.DbFunctionsAll.DoDelete(_ds.Tables["KONTBUY"], index, "Company|FraVareGruppe|TilVareGruppe|FraKreditorGruppe|TilKreditorGruppe");

                            if (delFlag == 1)  // delete was succesfull 
                            {
                                // The row above is chosen before the delete and activated
                                // afterwards. For example, deleting grid row 3 activates row 2.
                                // Deleting row 0 gives -1, so no row is activated.
                                int activeIndex = gridKøbskontering.ActiveRow.Index - 1;
                                _ds.Tables["KONTBUY"].Rows[index].Delete();
                                if (activeIndex >= 0)
                                {
                                    gridKøbskontering.Rows[activeIndex].Activate(); // must be there for when user change selection
                                    gridKøbskontering.Rows[activeIndex].Selected = true;
                                }
                                // AcceptChanges removes the deleted row from the table so it no
                                // longer counts as a pending change.
                                _ds.AcceptChanges();
                            }
                        }
                    }
                    //Enable toolbars
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;

                case "add":
                    //Set groups to enable
                    DbFunctionsAll.SetMemGroupEnable(gbKobsKontering, "enable");

                    //Set toolbars
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    //Select tab page
                    if (tcKobsKontering.SelectedTab.Index != 1)
                    {
                        // Tabs[1] is the "Generelt" detail tab. Disabling Tabs[0], the list, stops
                        // the user from moving to another row while a record is being edited.
                        tcKobsKontering.SelectedTab = tcKobsKontering.Tabs[1];
                        tcKobsKontering.ActiveTab = tcKobsKontering.Tabs[1];
                    }
                    tcKobsKontering.Tabs[0].Enabled = false;

                    //Add a new row in end of grid
                    DataRow dr = _ds.Tables["KONTBUY"].NewRow();

                    // New rows start with the active company, group 0 in all four group fields and
                    // empty account numbers.
                    dr["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                    //Other
                    dr["FraVareGruppe"] = 0;
                    dr["TilVareGruppe"] = 0;
                    dr["FraKreditorGruppe"] = 0;
                    dr["TilKreditorGruppe"] = 0;
                    dr["VareKøbFinansNr"] = "";
                    dr["LagerRegFinansNr"] = "";
                    dr["LagerFinansNr"] = "";

                    // The new row is appended at the end of the table. It is then activated as the
                    // last grid row so that bs.Current, and with it the detail editors, point at
                    // it.
                    this._ds.Tables["KONTBUY"].Rows.Add(dr);

                    gridKøbskontering.Rows[this.gridKøbskontering.Rows.Count - 1].Activate(); // must be there for when user change selection
                    gridKøbskontering.Rows[this.gridKøbskontering.Rows.Count - 1].Selected = true;
                    gridKøbskontering.Refresh();
                    break;

                // Saving is handed to DoInsertUpdateCancel with "Id" as the key column. Afterwards
                // the list tab is re-enabled and the browse state restored without branching on
                // saveFlag.
                case "save":

                    Cursor.Current = Cursors.WaitCursor;

                    DataRow row = ((DataRowView)bs.Current).Row;
                    int index1 = _ds.Tables["KONTBUY"].Rows.IndexOf(row);

                    //Save current position
                    int position = bs.Position;

                    int saveFlag = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs, _ds, "KONTBUY", 1, true, "Id");

                    //Disable edit group
                    tcKobsKontering.Tabs[0].Enabled = true;
                    if (tcKobsKontering.SelectedTab.Index != 0)
                    {
                        tcKobsKontering.SelectedTab = tcKobsKontering.Tabs[0];
                        tcKobsKontering.ActiveTab = tcKobsKontering.Tabs[0];
                    }
                    DbFunctionsAll.SetMemGroupEnable(gbKobsKontering, "");

                    //Set toolbars
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;

                // Edit sets the same state as add but creates no row, so the editors change
                // whichever row is bs.Current.
                case "edit":
                    //Set toolbars
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = true;

                    //Select tab page
                    if (tcKobsKontering.SelectedTab.Index != 1)
                    {
                        tcKobsKontering.SelectedTab = tcKobsKontering.Tabs[1];
                        tcKobsKontering.ActiveTab = tcKobsKontering.Tabs[1];
                    }
                    tcKobsKontering.Tabs[0].Enabled = false;

                    //Set groups to enable
                    DbFunctionsAll.SetMemGroupEnable(gbKobsKontering, "enable");
                    break;

                // Rolling back pending changes is left to DoInsertUpdateCancel in "Cancel" mode.
                // The UI then returns to the browse state.
                case "cancel":
                    DbFunctionsAll.DoInsertUpdateCancel("Cancel", bs, _ds, "KONTBUY", 1, true, "Id");

                    DbFunctionsAll.SetMemGroupEnable(gbKobsKontering, "");
                    tcKobsKontering.Tabs[0].Enabled = true;
                    if (tcKobsKontering.SelectedTab.Index != 0)
                    {
                        tcKobsKontering.SelectedTab = tcKobsKontering.Tabs[0];
                        tcKobsKontering.ActiveTab = tcKobsKontering.Tabs[0];
                    }
                    
                    //Set toolbars
                    ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = true;
                    ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
                    ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// A double-click opens the detail tab for the active row. Rows with Index -1 are ignored.
        /// </summary>
        private void gridKøbskontering_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridKøbskontering.ActiveRow != null&& gridKøbskontering.ActiveRow.Index != -1)
            {
                if (tcKobsKontering.SelectedTab.Index != 1)
                {
                    tcKobsKontering.SelectedTab = tcKobsKontering.Tabs[1];
                    tcKobsKontering.ActiveTab = tcKobsKontering.Tabs[1];
                }
            }
        }

        /// <summary>
        /// Because KeyPreview is on, every key pressed anywhere on the form is passed, together
        /// with the form's name, to the general shortcut handler.
        /// </summary>
        private void Købskontering_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts shortkeys = new Landaro.Utilities.shortcuts();
            shortkeys.name = this.Name;
            shortkeys.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(shortkeys);
        }

        /// <summary>
        /// Scans the rows in order, compares GruppeNr as a string with the id, and returns the
        /// first match's Navn. For example, id "3" against groups 1 and 3 returns the name of group
        /// 3. No match, an empty Navn or any exception, such as a missing column, all give the same
        /// warning text.
        /// </summary>
        private string GetGruppeNavn(string _vGrpId, DataTable _dt)
        {
            string _navn = "";
            try
            {
                foreach (DataRow dr in _dt.Rows)
                {
                    if (dr["GruppeNr"].ToString() == _vGrpId)
                    {
                        _navn = dr["Navn"].ToString();
                        break;
                    }
                }
                if (_navn == "")
                {
                    _navn = "ADVARSEL: Gruppe findes ikke i systemet!";
                }
            }
            catch
            {
                _navn = "ADVARSEL: Gruppe findes ikke i systemet!";
            }
            return _navn;
        }

        /// <summary>
        /// Subscribes the shared layout, selection and leave handlers, then binds the combo to
        /// fkonti. Every combo therefore lists the same accounts in the same row order, which
        /// cb_RowSelected depends on.
        /// </summary>
        private void BindUltraCombo(UltraCombo _cb, string _display, string _value)
        {
            _cb.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            _cb.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            _cb.InitializeLayout += new InitializeLayoutEventHandler(cb_InitializeLayout);
            _cb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
            _cb.Leave += new System.EventHandler(cb_Leave);

            _cb.SetDataBinding(fkonti, null);
            _cb.DisplayMember = _display;
            _cb.ValueMember = _value;
        }

        /// <summary>
        /// Only KontoNr, in position 1, and Beskrivelse, in position 2, stay visible. Both columns
        /// must exist in fkonti, or the lookups by key fail.
        /// </summary>
        private void cb_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int colIndex = 0;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= (band.Columns.Count - 1); i++)
            {
                band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.set_grid_multi_filter_type(band.Columns[i]);
            }

            colIndex = colIndex + 1;
            band.Columns["KontoNr"].Header.Caption = "Konto";
            band.Columns["KontoNr"].Width = 100;
            band.Columns["KontoNr"].Header.VisiblePosition = colIndex;
            band.Columns["KontoNr"].Hidden = false;
            band.Columns["KontoNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["KontoNr"].CellActivation = Activation.NoEdit;
            band.Columns["KontoNr"].SortIndicator = SortIndicator.Descending;

            colIndex = colIndex + 1;
            band.Columns["Beskrivelse"].Header.Caption = "Kontonavn";
            band.Columns["Beskrivelse"].Width = 250;
            band.Columns["Beskrivelse"].Header.VisiblePosition = colIndex;
            band.Columns["Beskrivelse"].Hidden = false;
            band.Columns["Beskrivelse"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Beskrivelse"].CellActivation = Activation.NoEdit;
            band.Columns["Beskrivelse"].SortIndicator = SortIndicator.Descending;

            e.Layout.Override.SelectTypeRow = SelectType.Extended;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// The partner combo is found by swapping "Konto" and "Navn" in the control name, for
        /// example eVareSalgsKonto and eVareSalgsNavn. This handler therefore depends on that
        /// naming pattern and on both combos sitting directly in gbKobsKontering.
        /// </summary>
        private void cb_RowSelected(object sender, RowSelectedEventArgs e)
        {
            Control _focuscb = new Control();
            UltraCombo _cb = (UltraCombo)sender;
            if (_cb.Name.Contains("Konto"))
                _focuscb = gbKobsKontering.Controls[_cb.Name.Replace("Konto", "Navn")];
            else
                _focuscb = gbKobsKontering.Controls[_cb.Name.Replace("Navn", "Konto")];

            UltraCombo fcb = (UltraCombo)_focuscb;
            // The handler is detached from the partner first, so that selecting a row there does
            // not call back into this method and bounce between the two combos.
            fcb.RowSelected -= new RowSelectedEventHandler(cb_RowSelected);

            try
            {
                // The same row index is selected in the partner because both combos list fkonti in
                // the same order. Exceptions, for example when SelectedRow is null after a clear,
                // are swallowed, and the handler is re-attached afterwards either way.
                if (_cb.SelectedRow.Index > -1)
                {
                    int i = _cb.SelectedRow.Index;
                    fcb.Rows[i].Activate(); // must be there for when user change selection
                    fcb.Rows[i].Selected = true;
                }
            }
            catch { }

            fcb.RowSelected += new RowSelectedEventHandler(cb_RowSelected);
        }

        /// <summary>
        /// Uses the same name swap as cb_RowSelected. Only an empty text is passed to the partner
        /// when the combo loses focus; non-empty text is left to row selection.
        /// </summary>
        private void cb_Leave(object sender, EventArgs e)
        {
            Control _focuscb = new Control();
            UltraCombo _cb = (UltraCombo)sender;
            if (_cb.Name.Contains("Konto"))
                _focuscb = gbKobsKontering.Controls[_cb.Name.Replace("Konto", "Navn")];
            else
                _focuscb = gbKobsKontering.Controls[_cb.Name.Replace("Navn", "Konto")];

            UltraCombo fcb = (UltraCombo)_focuscb;

            if (_cb.Text == "") { fcb.Text = ""; }
        }


        /// <summary>
        /// F5 works only on editable combos. A wait form covers the account load, which happens
        /// only if fkonti is empty, and the search dialog is then opened on the KontoNr column,
        /// seeded with the current text. The result is written back only on OK and only when it is
        /// non-empty.
        /// </summary>
        private void account_KeyDown(object sender, KeyEventArgs e)
        {
            UltraCombo _cb = (UltraCombo)sender;
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && _cb.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                // The reload uses GetAllFianskonti rather than the GetAllFianskontiList call made
                // in Load. Assigning fkonti changes only the field; the combos stay bound to the
                // table they received in Load.
                if (fkonti.Rows.Count == 0) fkonti = DBFinansKontiFunc.GetAllFianskonti();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult status = DialogResult.None;
                string _selected = Landaro.Functions.F5_search.search_of_accounts(fkonti, _cb.Text, ref status, "KontoNr");

                if (status == System.Windows.Forms.DialogResult.OK)
                {
                    if (_selected != "")
                        _cb.Text = _selected;
                }
            }
        }

        /// <summary>
        /// Same flow as account_KeyDown, but the search uses the Beskrivelse column and puts the
        /// chosen description into the name combo's text.
        /// </summary>
        private void account_text_KeyDown(object sender, KeyEventArgs e)
        {

            UltraCombo _cb = (UltraCombo)sender;
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && _cb.ReadOnly == false)
            {
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..", 100);
                if (fkonti.Rows.Count == 0) fkonti = DBFinansKontiFunc.GetAllFianskonti();
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult status = DialogResult.None;

                string _selected = Landaro.Functions.F5_search.search_of_accounts(fkonti, _cb.Text, ref status, "Beskrivelse");

                if (status == System.Windows.Forms.DialogResult.OK)
                {
                    if (_selected != "")
                        _cb.Text = _selected;
                }
            }
        }


        #endregion
    }
}
