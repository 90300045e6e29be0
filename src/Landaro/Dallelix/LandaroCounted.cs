/*
 * Shows a read-only list of cash-register counts and prints the selected count. Load turns on
 * KeyPreview and calls GetData, which fills a fresh DataSet from the database and binds it to the
 * grid through a BindingSource. Binding raises InitializeLayout, which hides every column and then
 * shows and formats twelve named ones in a fixed order. The toolbar ToolClick handler reads the
 * active row's date and register number to print, or closes the form.
 */
using System;
using System.Data;

using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using MenuToolLib;
using MenuClass = MenuToolLib.MenuClass;
using Landaro.DAL;
using System.Data.SqlClient;
using Landaro.Parameters;

namespace Landaro.Dallelix
{
    public partial class LandaroCounted : Form
    {
        #region DataTable and Dataset
        /// <summary>
        /// The three binding objects replaced on every GetData call, so the instances created here
        /// are only placeholders until the first load.
        /// </summary>
        DataTable _dtPosCounted = new DataTable();
        DataSet _dsPosCounted = new DataSet();
        BindingSource _bsPosCounted = new BindingSource();
        #endregion

        #region Init
        /// <summary>
        /// Passed as the printer argument when a count is printed.
        /// </summary>
        private String _defaultBonPrinter = "";
        public LandaroCounted()
        {
            // InitializeComponent must run first so that ultraToolbarsManager1 exists before
            // CreateTab fills it.
            InitializeComponent();
            // The menu cache's application path is copied from the global cache before CreateTab
            // uses the menu library.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This sets the language prefix on the shared GlobalCache instance, so it holds for
            // everything that reads that instance, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
        #region LandaroClosed_Load
        private void LandaroCounted_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown fires before the focused control handles the
            // key, so the general shortcuts work wherever focus is.
            this.KeyPreview = true;
            GetData();
        }
        #endregion
        #region LandaroClosed_KeyDown
        private void LandaroCounted_KeyDown(object sender, KeyEventArgs e)
        {
            // The form name, the key event and the focused control are packed into one object for
            // the shared shortcut handler.
            shortcuts kshortcut = new shortcuts();
            kshortcut.name = "LandaroCounted";
            kshortcut.keys_pressed = e;
            kshortcut.control_in_focus = shortcuts.FindFocusedControl(this);
            shortcuts.run_general_shortcuts(kshortcut);
        }
        #endregion
        #endregion
        private void GetData()
        {
            // New DataSet and BindingSource objects are built on each call, and the grid is
            // detached first so it never stays bound to the old source while the new one is
            // filled.
            _dsPosCounted = new DataSet();
            _bsPosCounted = new BindingSource();
            gridPosCounted.DataSource = null;

            using (db_conn _db_conn = new db_conn())
            {
                // The returned table goes into the DataSet as is, and DataMember below selects it
                // by name, so the table has to be named PosCounted.
                _dtPosCounted = db_pos_func.GetPosCounted(_db_conn.da);
                _dsPosCounted.Tables.Add(_dtPosCounted);
                // AcceptChanges marks every loaded row as unchanged, so the grid starts with no
                // pending edits.
                _dsPosCounted.AcceptChanges();
                _bsPosCounted.DataSource = _dsPosCounted;
                _bsPosCounted.DataMember = "PosCounted";
                // Binding with an empty data member uses the BindingSource's current list, and
                // this is what raises gridPosCounted_InitializeLayout.
                gridPosCounted.SetDataBinding(_bsPosCounted, "");
            }// End Using
        }
        #region gridPosCounted Init Layout
        /// <summary>
        /// Runs when the grid is bound. ivp counts up from 1, giving each shown column its visible
        /// position in the order written below, so reordering columns means moving whole blocks.
        /// </summary>
        private void gridPosCounted_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int ivp = 0;

            // These settings replace the designer's values: row selectors are turned back on and
            // cells show formatted text.
            gridPosCounted.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridPosCounted.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            gridPosCounted.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            UltraGridBand band = e.Layout.Bands[0];


            // Every column is hidden first, so only the twelve columns switched on below are
            // visible and any other columns from the query stay out of view.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
            }
            ivp = ivp + 1;
            // Columns are looked up by key, so each key here has to match a column name in the
            // data returned by GetPosCounted.
            band.Columns["CountDate"].Header.Caption = "Dato";
            band.Columns["CountDate"].Width = 100;
            band.Columns["CountDate"].Header.VisiblePosition = ivp;
            band.Columns["CountDate"].Hidden = false;
            band.Columns["CountDate"].CellAppearance.TextHAlign = HAlign.Left;
            // Sets the date column's sort indicator to ascending.
            band.Columns["CountDate"].SortIndicator = SortIndicator.Ascending;

            ivp = ivp + 1;
            band.Columns["KasseNo"].Header.Caption = "Kasse nr.";
            band.Columns["KasseNo"].Width = 80;
            band.Columns["KasseNo"].Header.VisiblePosition = ivp;
            band.Columns["KasseNo"].Hidden = false;
            band.Columns["KasseNo"].CellAppearance.TextHAlign = HAlign.Left;

            ivp = ivp + 1;
            band.Columns["StartCashBalance"].Header.Caption = "B.Før";
            band.Columns["StartCashBalance"].Width = 125;
            band.Columns["StartCashBalance"].Header.VisiblePosition = ivp;
            band.Columns["StartCashBalance"].Hidden = false;
            band.Columns["StartCashBalance"].CellAppearance.TextHAlign = HAlign.Right;
            // Money columns use the "#,##0.00" pattern, grouping thousands and showing two
            // decimals, for example 12345.5 is displayed as 12,345.50 with the current culture's
            // separators.
            band.Columns["StartCashBalance"].Format = "#,##0.00";

            ivp = ivp + 1;
            band.Columns["CashSale"].Header.Caption = "S.Kontant";
            band.Columns["CashSale"].Width = 125;
            band.Columns["CashSale"].Header.VisiblePosition = ivp;
            band.Columns["CashSale"].Hidden = false;
            band.Columns["CashSale"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CashSale"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["CountOfDay"].Header.Caption = "Optalt";
            band.Columns["CountOfDay"].Width = 125;
            band.Columns["CountOfDay"].Header.VisiblePosition = ivp;
            band.Columns["CountOfDay"].Hidden = false;
            band.Columns["CountOfDay"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CountOfDay"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["CashDiff"].Header.Caption = "Diff.";
            band.Columns["CashDiff"].Width = 125;
            band.Columns["CashDiff"].Header.VisiblePosition = ivp;
            band.Columns["CashDiff"].Hidden = false;
            band.Columns["CashDiff"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CashDiff"].Format = "#,##0.00";
           
            ivp = ivp + 1;
            band.Columns["PennyDiff"].Header.Caption = "Ø.Diff";
            band.Columns["PennyDiff"].Width = 125;
            band.Columns["PennyDiff"].Header.VisiblePosition = ivp;
            band.Columns["PennyDiff"].Hidden = false;
            band.Columns["PennyDiff"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["PennyDiff"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["CashInBank"].Header.Caption = "Depot";
            band.Columns["CashInBank"].Width = 125;
            band.Columns["CashInBank"].Header.VisiblePosition = ivp;
            band.Columns["CashInBank"].Hidden = false;
            band.Columns["CashInBank"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CashInBank"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["EndCashBalance"].Header.Caption = "B.Efter";
            band.Columns["EndCashBalance"].Width = 125;
            band.Columns["EndCashBalance"].Header.VisiblePosition = ivp;
            band.Columns["EndCashBalance"].Hidden = false;
            band.Columns["EndCashBalance"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["EndCashBalance"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["CardSale"].Header.Caption = "Pin kort";
            band.Columns["CardSale"].Width = 125;
            band.Columns["CardSale"].Header.VisiblePosition = ivp;
            band.Columns["CardSale"].Hidden = false;
            band.Columns["CardSale"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CardSale"].Format = "#,##0.00";
            

            ivp = ivp + 1;
            band.Columns["CardSaleOther"].Header.Caption = "Andre kort";
            band.Columns["CardSaleOther"].Width = 125;
            band.Columns["CardSaleOther"].Header.VisiblePosition = ivp;
            band.Columns["CardSaleOther"].Hidden = false;
            band.Columns["CardSaleOther"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["CardSaleOther"].Format = "#,##0.00";
            
            ivp = ivp + 1;
            band.Columns["SaleOfDay"].Header.Caption = "Salg d.d.";
            band.Columns["SaleOfDay"].Width = 125;
            band.Columns["SaleOfDay"].Header.VisiblePosition = ivp;
            band.Columns["SaleOfDay"].Hidden = false;
            band.Columns["SaleOfDay"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["SaleOfDay"].Format = "#,##0.00";

            // end column settings  
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            // RowSelect replaces the designer's EditAndSelectText, and with single row selection a
            // click picks one whole row instead of editing a cell.
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // The shared grid settings are applied last, after the per-column setup above.
            Landaro.Functions.ultragrid.set_grid_override_settings(gridPosCounted, true, true, true, false, null, null);
        }
        #endregion

        #region Nav Bar Click
        /// <summary>
        /// Each toolbar click is dispatched on the tool key. Keys other than print and exitform
        /// fall through and do nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Catch what item clicked
            switch (e.Tool.Key)
            {
                // Printing needs a selected row, and nothing happens when the grid has no active
                // row.
                case "print":
                    // gridPosCounted table must contain rows - kontrolleres med if(gridPosCounted.ActiveRow!=null)
                    if (gridPosCounted.ActiveRow != null)
                    {
                        // If parsing fails, TryParse overwrites the out value with
                        // DateTime.MinValue, so the Today value set here does not survive a failed
                        // parse.
                        DateTime _countDate = DateTime.Today;
                        DateTime.TryParse((gridPosCounted.ActiveRow.Cells["CountDate"].Value).ToString(), out _countDate);

                        // Likewise, a failed Int32.TryParse sets _kasseNo to 0, not 1.
                        Int32 _kasseNo = 1;
                        Int32.TryParse((gridPosCounted.ActiveRow.Cells["KasseNo"].Value).ToString(), out _kasseNo);

                        String _button_key = "dk";
                        Landaro.Reports.ReportDetail dk_report_detail = new Landaro.Reports.ReportDetail(null, "PosCount", null, null, null, _button_key);

                        // The editor is built with fixed arguments. PrintPosCounted receives the
                        // active row's date and register number plus _defaultBonPrinter as the
                        // printer.
                        Landaro.Reports.ReportEditor r_editor = new Landaro.Reports.ReportEditor(false, true, 6, false, "", "System");

                        if (r_editor.PrintPosCounted("", _defaultBonPrinter, "", _countDate, _kasseNo))
                        { }
                    }

                    break;

                // Closes the form.
                case "exitform":
                    this.Close();
                    break;
            }
        }
        #endregion


    }
}
