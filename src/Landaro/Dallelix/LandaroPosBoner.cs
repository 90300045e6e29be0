/*
 * Lists the point-of-sale receipts for one day and lets the user see how each was paid and reprint
 * receipts. Load fetches till 1's default receipt printer once and loads today's receipts into
 * gridBetalType through a DataSet and BindingSource that GetData rebuilds on each load; the
 * "oversigt" ribbon button reloads them for another chosen day. Activating a receipt fills the two
 * detail grids on the second tab with its payment lines and terminal data, and activating a
 * terminal row shows its printout and enables its Print button. F5 opens a search over the listed
 * receipts and moves the binding to the chosen one, and the ribbon prints a receipt copy or a
 * turnover report for the active row's till.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Reports;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using MenuToolLib;
using static Landaro.Reports.EditReport;

namespace Landaro.Dallelix
{
    public partial class LandaroPosBoner : Form
    {
        #region private variables
        /// <summary>
        /// _startDate and _endDate bound the loaded day as midnight to the next midnight. GetData
        /// is called with them, and the turnover print uses _startDate as its report date.
        /// </summary>
        DateTime _startDate;
        DateTime _endDate;
        /// <summary>
        /// GetData replaces the binding source, the data set and the table on every reload, so a
        /// reference kept across a reload still points at the old data.
        /// </summary>
        BindingSource _bsPosKart = new BindingSource();
        DataTable _dtPosKart = new DataTable();
        public DataSet _dsPosKart = new DataSet();
        /// <summary>
        /// _dtPosPayLines and _dtFileRead hold the detail rows of the active receipt, and
        /// gridBetalType_AfterRowActivate replaces both each time a row is activated.
        /// </summary>
        DataTable _dtPosPayLines = new DataTable();
        DataTable _dtFileRead = new DataTable();

        #endregion

        /// <summary>
        /// Builds the controls first, then sets the shared menu path and language prefix, and only
        /// after that lets CreateTab build this form's ribbon tab from the form's Name.
        /// </summary>
        public LandaroPosBoner()
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;      // Have to set this here because of this function must not be called from ToolLib, because it creates circle dependencies
            // The prefix is set on the global cache instance, so it applies beyond this form each
            // time the form is constructed.
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.MinimizedOnDoubleClick;
        }

        #region private events

        /// <summary>
        /// Load default bon printer and the receipts of today
        /// </summary>
        private void LandaroPosBoner_Load(object sender, EventArgs e)
        {
            // KeyPreview lets the form's KeyDown handler see keys before the focused control does,
            // which the F5 search depends on.
            this.KeyPreview = true;
            // The lookup runs only while the global printer name is empty; if till 1 does not
            // return exactly one row the name stays empty and the lookup is tried again on the
            // next load.
            if (GlobalVar._posKasse1DefaultBonPrinter == "")
            {
                DataTable dt = DBPosFunc.GetPosKasseKartOne(1);
                if (dt.Rows.Count == 1)
                {
                    GlobalVar._posKasse1DefaultBonPrinter = dt.Rows[0]["DefaultBonPrinter"].ToString();
                }
                else
                {
                    GlobalVar._posKasse1DefaultBonPrinter = "";
                }
            }

            // Opening the form on the 5th loads receipts from the 5th 00:00 up to the 6th 00:00.
            _startDate = DateTime.Today;
            _endDate = DateTime.Today.AddDays(1);
            GetData(_startDate, _endDate);
        }

        private void LandaroPosBoner_KeyDown(object sender, KeyEventArgs e)
        {
            // The general shortcuts run for every key press, and F5 is then handled here as well.
            shortcuts _shortCut = new shortcuts();
            _shortCut.name = this.Name;
            _shortCut.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortCut);

            // Global search kald
            if (e.KeyCode == Keys.F5)
            {
                gridBetalType.Focus();
                // The dialog gets a copy of the grid's rows, so nothing it does to its table
                // reaches the grid data.
                DataTable _dtGrid = grid_tools.GridToDataTable(gridBetalType);
                SelectSearchFromGridForm_2 f2 = new SelectSearchFromGridForm_2(); ;
                f2._dtValgFra = _dtGrid.Copy();
                // Five columns are offered, each searchable and with its convert flag on; the
                // names must match columns of the PosKart data.
                f2._field1_name = "KasseNo";
                f2._field1_title = "Kasse";
                f2._field1_search = true;
                f2._field1_convert = true;
                f2._field2_name = "BonNo";
                f2._field2_title = "Bon nr.";
                f2._field2_search = true;
                f2._field2_convert = true;
                f2._field3_name = "BonDate";
                f2._field3_title = "Dato";
                f2._field3_search = true;
                f2._field3_convert = true;
                f2._field4_name = "UserName";
                f2._field4_title = "Medarbejder";
                f2._field4_search = true;
                f2._field4_convert = true;
                f2._field5_name = "AmountTotal";
                f2._field5_title = "Beløb";
                f2._field5_search = true;
                f2._field5_convert = true;
                f2.tbSearchText.Focus();
                DialogResult res = f2.ShowDialog();
                if (res == DialogResult.OK)
                {
                    // The chosen receipt is read from the dialog's active row, so the dialog must
                    // leave a row active when it returns OK.
                    string _bonNo = f2.gridValgFrom.ActiveRow.Cells["BonNo"].Value.ToString();

                    // Find bon'en i PosKart tabellen for at få index-et
                    int _position = 0;
                    // The first PosKart row with that BonNo gives the table index; if BonNo 1042
                    // is the third row, _position becomes 2, and if none matches it stays 0 and
                    // the first receipt becomes current.
                    DataRow[] dtSelectedRow = _dsPosKart.Tables["PosKart"].Select("BonNo=" + _bonNo.ToString());
                    if (dtSelectedRow.Length > 0)
                    {
                        _position = _dsPosKart.Tables["PosKart"].Rows.IndexOf(dtSelectedRow[0]);
                    }

                    // A table index works as a binding position because the binding source has no
                    // sort or filter of its own, so its rows follow table order.
                    _bsPosKart.Position = _position;
                }
                // The dialog is disposed whether or not the user confirmed.
                f2.Dispose();
            }
        }

        private void LandaroPosBoner_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Rebuilds the whole chain from query to grid for the given range. The parameters hide the
        /// fields of the same names, so this method never changes the stored range; callers update
        /// the fields themselves.
        /// </summary>
        private void GetData(DateTime _startDate, DateTime _endDate)
        {
            _dsPosKart = new DataSet();
            _bsPosKart = new BindingSource();
            // The grid is unbound before the old sources are replaced, and SetDataBinding binds it
            // again at the end.
            gridBetalType.DataSource = null;

            _dtPosKart = DBPosFunc.GetPosKartForToday(_startDate, _endDate, 0);
            // DataMember "PosKart" names a table inside the DataSet, so the table returned by
            // GetPosKartForToday must carry that name; the F5 search looks it up by the same name.
            _dsPosKart.Tables.Add(_dtPosKart);
            // AcceptChanges marks the freshly loaded rows as unchanged, so they start with no
            // pending edits.
            _dsPosKart.AcceptChanges();
            _bsPosKart.DataSource = _dsPosKart;
            _bsPosKart.DataMember = "PosKart";
            gridBetalType.SetDataBinding(_bsPosKart, "");
            BindingPayTypes();
        }

        private void BindingPayTypes()
        {
        }
        #endregion


        /// <summary>
        /// Runs when the grid builds its layout after binding. Every column is hidden first, then
        /// seven are shown in a fixed order: _position is raised before the first column, so
        /// KasseNo gets VisiblePosition 1, BonDate 2, BonNo 3, UserName 4, Amount 5, AmountVat 6
        /// and AmountTotal 7. Each named column must exist in the PosKart data.
        /// </summary>
        private void gridBetalType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _position = 0;
            // These replace the designer's settings, which had row selectors off.
            gridBetalType.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridBetalType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
            UltraGridBand band = e.Layout.Bands[0];

            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
            }
            _position++;
            band.Columns["KasseNo"].Header.Caption = "Kasse";
            band.Columns["KasseNo"].Width = 70;
            band.Columns["KasseNo"].Header.VisiblePosition = _position;
            band.Columns["KasseNo"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["KasseNo"].Hidden = false;
            band.Columns["KasseNo"].SortIndicator = SortIndicator.None;
            band.Columns["KasseNo"].CellAppearance.TextHAlign = HAlign.Center;
            band.Columns["KasseNo"].CellActivation = Activation.AllowEdit;
            _position ++;

            band.Columns["BonDate"].Header.Caption = "Dato";
            band.Columns["BonDate"].Width = 80; 
            band.Columns["BonDate"].Hidden = false;
            band.Columns["BonDate"].Header.VisiblePosition = _position;
            band.Columns["BonDate"].SortIndicator = SortIndicator.None;
            band.Columns["BonDate"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["BonDate"].CellActivation = Activation.AllowEdit;
            _position++;

            band.Columns["BonNo"].Header.Caption = "BonNr";
            band.Columns["BonNo"].Width = 80;
            band.Columns["BonNo"].Header.VisiblePosition = _position;
            band.Columns["BonNo"].Hidden = false;
            band.Columns["BonNo"].SortIndicator = SortIndicator.None;
            band.Columns["BonNo"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["BonNo"].CellActivation = Activation.AllowEdit;
            _position++;

            band.Columns["UserName"].Header.Caption = "Solgt af";
            band.Columns["UserName"].Width = 150;
            band.Columns["UserName"].Header.VisiblePosition = _position;
            band.Columns["UserName"].Hidden = false;
            band.Columns["UserName"].SortIndicator = SortIndicator.None;
            band.Columns["UserName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["UserName"].CellActivation = Activation.AllowEdit;
            _position++;

            band.Columns["Amount"].Header.Caption = "B.U/moms";
            band.Columns["Amount"].Width = 100;
            band.Columns["Amount"].Header.VisiblePosition = _position;
            band.Columns["Amount"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["Amount"].Hidden = false;
            band.Columns["Amount"].SortIndicator = SortIndicator.None;
            band.Columns["Amount"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Amount"].CellActivation = Activation.AllowEdit;
            // With "#,##0.00" a value of 1234.5 shows as 1,234.50, using the current culture's
            // grouping and decimal signs.
            band.Columns["Amount"].Format = "#,##0.00";
            _position++;

            band.Columns["AmountVat"].Header.Caption = "Moms";
            band.Columns["AmountVat"].Width = 100;
            band.Columns["AmountVat"].Header.VisiblePosition = _position;
            band.Columns["AmountVat"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["AmountVat"].Hidden = false;
            // AmountVat is the only column given an ascending sort indicator; the other six get
            // none.
            band.Columns["AmountVat"].SortIndicator = SortIndicator.Ascending;
            band.Columns["AmountVat"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["AmountVat"].CellActivation = Activation.AllowEdit;
            band.Columns["AmountVat"].Format = "#,##0.00";
            _position++;

            band.Columns["AmountTotal"].Header.Caption = "Beløb";
            band.Columns["AmountTotal"].Width = 100;
            band.Columns["AmountTotal"].Header.VisiblePosition = _position;
            band.Columns["AmountTotal"].CellDisplayStyle = CellDisplayStyle.PlainText;
            band.Columns["AmountTotal"].Hidden = false;
            band.Columns["AmountTotal"].SortIndicator = SortIndicator.None;
            band.Columns["AmountTotal"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AmountTotal"].CellActivation = Activation.AllowEdit;
            band.Columns["AmountTotal"].Format = "#,##0.00";
            // Single-row selection with whole-row click selection replaces the designer's
            // edit-and-select-text click action.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            // The shared override settings are applied last, after all column setup.
            ultragrid.set_grid_override_settings(gridBetalType, true, true, true);
        }



        /// <summary>
        /// The receipt text, the Print button and both detail grids are reset first, so when no row
        /// is active nothing from the previous receipt stays on screen.
        /// </summary>
        private void gridBetalType_AfterRowActivate(object sender, EventArgs e)
        {
            tbBon.Text = "";
            buPrinteBetalingsBon.Enabled = false;
            gridBetalingsLinjer.DataSource = null;
            gridKortBetalinger.DataSource = null;

            if (gridBetalType.ActiveRow != null)
            {
                // Both detail queries are keyed by the receipt's Id column, which stays hidden in
                // the grid but must be present in the data.
                _dtPosPayLines = DBPosFunc.GetPosPayLineForId(gridBetalType.ActiveRow.Cells["Id"].Value.ToString());
                gridBetalingsLinjer.DataSource = _dtPosPayLines;

                _dtFileRead = DBPosFunc.GetPosBonPayData(gridBetalType.ActiveRow.Cells["Id"].Value.ToString());
                gridKortBetalinger.DataSource = _dtFileRead;
            }

        }

        /// <summary>
        /// Follows the same pattern as the receipt grid: all columns hidden, then five shown at
        /// positions 1 to 5, from LineNumber (sorted ascending) to Valuta.
        /// </summary>
        private void gridBetalingsLinjer_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _position = 0;
            gridBetalingsLinjer.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridBetalingsLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            // The row selector header is drawn transparent-themed with a green background.
            gridBetalingsLinjer.DisplayLayout.Override.RowSelectorHeaderAppearance.BackColor = Color.Green;
            gridBetalingsLinjer.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FullEditing;
            UltraGridBand band = e.Layout.Bands[0];

            // first hide all columns
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Infragistics.Win.UltraWinGrid.ColumnFilter filter = grid_tools.GridFilter(band.Columns[i]);
            }
            _position++;

            band.Columns["LineNumber"].Header.Caption = "#";
            band.Columns["LineNumber"].Width = 50;
            band.Columns["LineNumber"].Hidden = false;
            band.Columns["LineNumber"].Header.VisiblePosition = _position;
            band.Columns["LineNumber"].SortIndicator = SortIndicator.Ascending;
            band.Columns["LineNumber"].CellAppearance.TextHAlign = HAlign.Right;
            _position++;

            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 150;
            band.Columns["PayType"].Header.VisiblePosition = _position;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;
            _position++;

            band.Columns["Amount"].Header.Caption = "Beløb";
            band.Columns["Amount"].Width = 100;
            band.Columns["Amount"].Header.VisiblePosition = _position;
            band.Columns["Amount"].Hidden = false;
            band.Columns["Amount"].CellAppearance.TextHAlign = HAlign.Right;
            // The DoubleNonNegative style makes the cell editor accept only non-negative numbers;
            // AmountRounded gets the same style.
            band.Columns["Amount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleNonNegative;
            band.Columns["Amount"].Format = "#,##0.00";
            _position++;

            band.Columns["AmountRounded"].Header.Caption = "A.Beløb";
            band.Columns["AmountRounded"].Width = 100;
            band.Columns["AmountRounded"].Header.VisiblePosition = _position;
            band.Columns["AmountRounded"].Hidden = false;
            band.Columns["AmountRounded"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["AmountRounded"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleNonNegative;
            band.Columns["AmountRounded"].Format = "#,##0.00";
            _position++;

            band.Columns["Valuta"].Header.Caption = "Val";
            band.Columns["Valuta"].Width = 50;
            band.Columns["Valuta"].Header.VisiblePosition = _position;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;


            ultragrid.set_grid_override_settings(gridBetalingsLinjer, true, true, true);

        }

        private void gridBetalingsLinjer_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridBetalingsLinjer.ActiveRow != null)
            {
            }

        }

        /// <summary>
        /// Shows four terminal-data columns at positions 1 to 4: Id, FileType, c_date and
        /// FileDataText. PosKartId stays hidden but must be in the data, because the Print button
        /// reads it.
        /// </summary>
        private void gridKortBetalinger_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _position = 0;
            gridKortBetalinger.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            gridKortBetalinger.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[0];

            // first hide all columns
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                Infragistics.Win.UltraWinGrid.ColumnFilter filter = grid_tools.GridFilter(band.Columns[i]);
            }
            _position++;

            band.Columns["Id"].Header.Caption = "#";
            band.Columns["Id"].Width = 60;
            band.Columns["Id"].Hidden = false;
            band.Columns["Id"].Header.VisiblePosition = _position;
            band.Columns["Id"].SortIndicator = SortIndicator.Ascending;
            band.Columns["Id"].CellAppearance.TextHAlign = HAlign.Right;
            _position++;

            band.Columns["FileType"].Header.Caption = "Type";
            band.Columns["FileType"].Width = 50;
            band.Columns["FileType"].Header.VisiblePosition = _position;
            band.Columns["FileType"].Hidden = false;
            band.Columns["FileType"].CellAppearance.TextHAlign = HAlign.Center;
            _position++;

            band.Columns["c_date"].Header.Caption = "Dato";
            band.Columns["c_date"].Width = 80;
            band.Columns["c_date"].Header.VisiblePosition = _position;
            band.Columns["c_date"].Hidden = false;
            band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;
            _position++;

            band.Columns["FileDataText"].Header.Caption = "Tekst";
            band.Columns["FileDataText"].Width = 180;
            band.Columns["FileDataText"].Header.VisiblePosition = _position;
            band.Columns["FileDataText"].Hidden = false;
            band.Columns["FileDataText"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(gridKortBetalinger, true, true, true);

        }

        /// <summary>
        /// Puts the activated row's terminal printout into the fixed-width tbBon box. This is the
        /// one place Print is turned on, and it is turned off again when there is no active row or
        /// a new receipt is activated.
        /// </summary>
        private void gridKortBetalinger_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridKortBetalinger.ActiveRow != null)
            {
                tbBon.Text = gridKortBetalinger.ActiveRow.Cells["FileDataText"].Value.ToString();
                buPrinteBetalingsBon.Enabled = true;
            }
            else
            {
                buPrinteBetalingsBon.Enabled = false;
            }
        }



        /// <summary>
        /// Double-clicking a receipt on the Liste tab (index 0) switches to the Generelt tab (index
        /// 1), where the detail grids already show that receipt. Rows with Index -1 are skipped,
        /// and a double-click while another tab is shown does nothing.
        /// </summary>
        private void gridBetalType_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            if (gridBetalType.ActiveRow != null)
            {
                if (gridBetalType.ActiveRow.Index != -1)
                {
                    if (tcKasser.SelectedTab.Index == 0)
                    {
                        tcKasser.SelectedTab = tcKasser.Tabs[1];
                        tcKasser.ActiveTab = tcKasser.Tabs[1];
                    }
                }
            }
        }



        /// <summary>
        /// Dispatches ribbon buttons by tool key; any key not listed here does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "print":
                    bool _print;
                    // Printing needs an active row and at least one row in the grid. When it is
                    // refused, the message tells an empty grid apart from a grid with no row
                    // marked.
                    if (gridBetalType.ActiveRow != null)
                    {
                        _print = gridBetalType.Rows.Count > 0;
                    }
                    else
                    {
                        _print = false;
                    }
                    if (_print)
                    {
                        // The database connection lives only for this print and is disposed
                        // afterwards.
                        using (Landaro.DAL.db_conn db_c = new Landaro.DAL.db_conn())
                        {
                            string _programName = "PosReceipt";

                            // print
                            string printLang = "dk";
                            string lang = "";

                            // The receipt of the active row's Id is printed from the PosReceipt
                            // report, marked "Copy", in Danish, on the default receipt printer
                            // that Load fetched.
                            report_detail rep = new report_detail(null, _programName, null, null, null, "dk", lang, db_c.da);
                            rep.report_default_printer = GlobalVar._posKasse1DefaultBonPrinter;
                            if (report_print.print_pos_receipt(rep, gridBetalType.ActiveRow.Cells["Id"].Value.ToString(), "Copy", printLang, db_c.da)) ;
                            else ;
                        }
                    }
                    else
                    {
                        // Der er ingen linjer at udskrive
                        if (gridBetalType.Rows.Count == 0)
                             MessageBoxLandaro.Show("Udskrivnings fejl!", "Ingen linjer af udskrive!");
                        else
                            MessageBoxLandaro.Show("Udskrivnings fejl!", "Linje skal være markeret!");
                    }
                    break;
                case "oversigt":
                    // Switches back to the list tab first, so the reloaded receipts are visible.
                    tcKasser.SelectedTab = tcKasser.Tabs[0];
                    tcKasser.ActiveTab = tcKasser.Tabs[0];
                    SelectToDate f = new SelectToDate();
                    f.ultraLabel1.Text = "Vælg dato";
                    // The picker starts at the day that is currently loaded.
                    f.dtpList_date.DateTime = _startDate;
                    f.dtpList_date.ReadOnly = false;
                    DialogResult res = f.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        // The cast requires selected_full_date to hold a value whenever the dialog
                        // returns OK.
                        DateTime newStartDate = (DateTime)f.selected_full_date;
                        // SelectToDate hands back the day after the picked date, so the new range
                        // is the picked day: picking the 10th loads the 10th 00:00 up to the 11th
                        // 00:00, as Load uses today to tomorrow.
                        _startDate = newStartDate.AddDays(-1);
                        _endDate = newStartDate;
                        // The picker is disposed before the reload on OK, and in the else branch
                        // on cancel.
                        f.Dispose();
                        GetData(_startDate, _endDate);
                    }
                    else f.Dispose();

                    break;
                case "printposturnover":
                    bool _print1;

                    if (gridBetalType.ActiveRow != null)
                    {
                        _print1 = gridBetalType.Rows.Count > 0;
                    }
                    else
                    {
                        _print1 = false;
                    }

                    if (_print1)
                    {
                        int _kasseId = 1;
                        // Only the till number is taken from the active row; which receipt is
                        // selected matters only for the till it belongs to.
                        int.TryParse(gridBetalType.ActiveRow.Cells["KasseNo"].Value.ToString(), out _kasseId);
                        string printLang = "dk";
                        // The turnover report is built for _startDate. After "oversigt" that is
                        // the chosen date.
                        DateTime posDate = _startDate;
                        ReportDetail rep = new ReportDetail(null, "PosTurnover", null, null, null, printLang);
                        ReportEditor repEditor = new ReportEditor(false, true, 6, false, "", "System");
                        // The report covers the till of the active row for the loaded day, so two
                        // receipts from the same till give the same report.
                        if (repEditor.PrintPosPosTurnover("", "", "", posDate, _kasseId)) ;
                        else ;
                    }
                    else
                    {
                        // Der er ingen linjer at udskrive
                        if (gridBetalType.Rows.Count == 0)
                            MessageBoxLandaro.Show("Udskrivnings fejl!", "Ingen linjer af udskrive!");
                        else
                            MessageBoxLandaro.Show("Udskrivnings fejl!", "Linje skal være markeret!");
                    }

                    break;
                case "exitform":
                    // Closing the form ends the session; nothing is saved here.
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// Reprints card-terminal data for the active terminal row. The row's FileType is cast to
        /// DKEXEFileTypes, every stored row of that type for the row's PosKartId is fetched, and
        /// PrintPosBetalingsKort is called once per fetched row, marked "Copy", so two fetched rows
        /// mean two print calls. The handler reads gridKortBetalinger.ActiveRow directly, so a
        /// terminal row must be active.
        /// </summary>
        private void buPrinteBetalingsBon_Click(object sender, EventArgs e)
        {
            {
                string printLang = "dk";
                ReportDetail rep = new ReportDetail(null, "PosBetalingsKort", null, null, null, printLang);

                int _fileType = -1;
                int.TryParse(gridKortBetalinger.ActiveRow.Cells["FileType"].Value.ToString(), out _fileType);
                DKEXEFileTypes _fileTypes = (DKEXEFileTypes)_fileType;

                DataTable _dtPosBonPayData = DBPosFunc.GetPosBonPayData(gridKortBetalinger.ActiveRow.Cells["PosKartId"].Value.ToString(), _fileTypes);

                foreach (DataRow dr in _dtPosBonPayData.Rows)
                {
                    ReportEditor repEditor = new ReportEditor(false, true, 6, false, "", "System");
                    if (DKEXEHandle.PrintPosBetalingsKort(dr["PosKartId"].ToString(), _fileTypes, "Copy"))
                    {
                    }
                    else
                    {
                    }
                }
            }


        }

        /// <summary>
        /// ultraGrid1 sits on the DKExeTest tab, which the designer hides; only the shared override
        /// settings are applied to it.
        /// </summary>
        private void ultraGrid1_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ultragrid.set_grid_override_settings(ultraGrid1, true, true, true);
        }
    }
}
