/*
 * Lists the subscription lines due for charging in a chosen period and lets the user mark them and
 * adjust their amounts in a grid. It then turns the marked lines into one invoice per subscription
 * number. Loading the form, and each change of month, year, dates or the include-earlier checkbox,
 * runs check_if_ready, which reloads InvLines, reprices lines and rebinds the grid. InitializeRow
 * then fills the display columns and the running total. Marking goes through ClickRow, which
 * checks the subscription end date and sets the approve button. Approval reads InvLines, creates
 * each invoice in its own tracked transaction and, after a successful invoice, advances each line
 * in that group.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Microsoft.VisualBasic;
using SplashScreen;
using ToolLib;
using Activation = Infragistics.Win.UltraWinGrid.Activation;
using AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle;
using BorderStyle = System.Windows.Forms.BorderStyle;
using Control = System.Windows.Forms.Control;
using Point = System.Drawing.Point;

#endregion

namespace Landaro.ABB
{
    /// <summary>
    /// Form state lives in InvLines (the grid's data source and the table the approval run reads),
    /// the cached subscription types and the running total. The hidden calculator control serves
    /// only as an arithmetic engine while repricing.
    /// </summary>
    public class AbbCharging : Form
    {
        #region Variables

        private Hashtable _hdtSelectAbbTypes;
        /// <summary>
        /// Wait dialog shared by the approval run and the Ctrl+F text lookup; each use creates a
        /// new instance, shows it and disposes it when done.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        #endregion

        #region Variables

        /// <summary>
        /// Every subscription type, loaded once in the Load handler; InitializeRow scans it to turn
        /// a row's AbbType id into its TypeBeskrivelse text.
        /// </summary>
        private DataTable _dtAbbTypes = new DataTable();
        /// <summary>
        /// Lines due in the chosen period, replaced by a fresh query on every reload. It is the
        /// grid's data source, the table check_has_selected scans, and the table the approval run
        /// groups by AbbNr.
        /// </summary>
        private DataTable InvLines = new DataTable();
        /// <summary>
        /// Interval id and description pairs used to fill the MaanedStr display column.
        /// </summary>
        private List<EnumValueClass> IntervalList = new List<EnumValueClass>();
        /// <summary>
        /// Sum of the Ialt values of marked rows, rebuilt from zero by each recalculation.
        /// </summary>
        private decimal total = 0.00m;
        /// <summary>
        /// Counts invoice groups processed in approval runs and is shown in lCabinetCountNow;
        /// nothing resets it between runs.
        /// </summary>
        private int progresscount = 0;
        /// <summary>
        /// Mirror of the include-earlier checkbox, refreshed from the box before each query and
        /// each print so both use its current state.
        /// </summary>
        private bool _medtagTidligere = false;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Controls

        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.Misc.UltraPanel AbbCharging_Fill_Panel;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _AbbCharging_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lCabinetCountNow;
        private Infragistics.Win.Misc.UltraButton uBuGodkend;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Infragistics.Win.Misc.UltraButton buPrint;
        private System.Windows.Forms.Panel panel3;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpToDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox9;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpInvoiceDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbMonth;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor ucbYear;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridMemFee;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbMedtagTidligere;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotalGroupAndSub;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBemaerkningTxt;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.Misc.UltraButton buUnmarkAllFrom;
        private Infragistics.Win.Misc.UltraButton buMarkAllFrom;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtpFromDate;

        #endregion

        /// <summary>
        /// Only builds the controls; data is loaded in the Load handler.
        /// </summary>
        public AbbCharging()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Sets the period controls to the current month and year, caches the subscription types
        /// and fills the grid once.
        /// </summary>
        private void AbbCharging_Load(object sender, EventArgs e)
        {
            // This connection only serves the type lookup; check_if_ready opens its own
            // connection.
            using (db_conn conn = new db_conn())
            {
                // The interval list must be loaded before any grid row is initialised, because
                // InitializeRow reads it for MaanedStr.
                IntervalList = SystemEnumsData.SortIntervalAbo();

                _medtagTidligere = false;
                cbMedtagTidligere.Checked = false;

                // The month list must be bound before SelectedIndex is set, since the index refers
                // to its twelve entries.
                FillMonth2UltraComboEditor(ucbMonth);
                
                // Month numbers are 1-based and list indexes 0-based, so in the fifth month of the
                // year the index is 4.
                ucbMonth.SelectedIndex = DateTime.Today.Month - 1;
                dtpInvoiceDate.DateTime = DateTime.Now;
                // The period starts on the first of the selected month in the current year,
                // matching the ucbYear index 0 chosen below.
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                // GetEndDateOfMonth supplies the last day of the same month, so the default period
                // spans the whole current month.
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(DateTime.Now.Month, DateTime.Now.Year);

                _hdtSelectAbbTypes = new Hashtable();
                // The types must be cached before check_if_ready binds the grid, or InitializeRow
                // would find no type descriptions.
                _dtAbbTypes = db_abb_func.get_all_abb_types(conn.da);

                // Index 0 is the current-year entry. It is set in code, and the first fill of the
                // grid is done by the explicit call below.
                ucbYear.SelectedIndex = 0;

                // Builds InvLines, binds it to the grid and sets the button states for the default
                // period.
                check_if_ready();

                ucbMonth.Focus();
            }
        }


        /// <summary>
        /// Binds the twelve month names, upper-cased, to the given combo. MonthName follows the
        /// current culture, so the text depends on the machine's language settings, but the list
        /// always runs from the first to the twelfth month.
        /// </summary>
        public static int FillMonth2UltraComboEditor(Infragistics.Win.UltraWinEditors.UltraComboEditor _ucTime)
        {

            List<string> months = new List<string>();

            for (int i = 1; i <= 12; i++)
            {
                months.Add(DateAndTime.MonthName(i, false).ToUpper());
            }

            // Clearing the data source first makes the control rebind even when it already holds a
            // list.
            _ucTime.DataSource = null;
            _ucTime.DataSource = months;

            return 1;
        }


        /// <summary>
        /// Reloads the lines for the current period and options, adds the selection and
        /// original-total columns, reprices lines whose price comes from an item, and rebinds the
        /// grid. Every period control and the checkbox call it, so each call drops all marks and
        /// grid edits.
        /// </summary>
        private void check_if_ready()
        {

            using (db_conn conn = new db_conn())
            {
                // Unbinding first keeps the grid from showing the old table while the new one is
                // built and repriced.
                ultraGridMemFee.DataSource = null;
                _medtagTidligere = cbMedtagTidligere.Checked;
                total = 0.00m;

                // Dates are cut to the day. The ordering string sorts by debitor, then line
                // number, then id, which sets the grid's initial row order.
                InvLines = db_abb_func.get_abb_lines_to_invoice(dtpFromDate.DateTime.Date, this.dtpToDate.DateTime.Date, _medtagTidligere, "L.DebitorNr, L.line_no, L.id", conn.da);

                // Selection flag per line with default false, so every reload starts with nothing
                // marked. The approval run casts this value to bool.
                DataColumn dcToMake = new DataColumn("MakeThisDebitor");
                dcToMake.DataType = typeof(bool);
                dcToMake.DefaultValue = false;
                dcToMake.AllowDBNull = true;

                // InvLines is a freshly queried table on each call, so adding the two columns here
                // never meets an existing column of the same name.
                InvLines.Columns.Add(dcToMake);

                // Holds the line total after repricing. The approval run compares it with the
                // grid's Ialt to tell whether the user edited the amount.
                DataColumn dcTotal = new DataColumn("org_total");
                dcTotal.DataType = typeof(decimal);
                dcTotal.DefaultValue = 0;
                dcTotal.AllowDBNull = true;

                InvLines.Columns.Add(dcTotal);

                // Index into InvLines.Rows kept in step with the foreach and used to write results
                // back to the row being visited.
                int rowcount = -1;

                foreach (DataRow SelLines in InvLines.Rows)
                {
                    rowcount++;

                    string _Debitor = SelLines["DebitorNr"].ToString();

                    // The debitor row supplies the sales price code. It is read as Rows[0] only
                    // when a price is fetched from an item, so a missing debitor matters only on
                    // those paths.
                    DataTable _dtDeb = db_debitor_func.get_debitor_by_debitor_no(_Debitor, conn.da);

                    decimal _amount = 0.00m;
                    // TryParse leaves 0 when the field is empty or not a number, so each value
                    // here falls back to zero instead of throwing.
                    decimal.TryParse(SelLines["Antal"].ToString(), out _amount);

                    decimal _discount = 0.00m;
                    decimal.TryParse(SelLines["Rabat"].ToString(), out _discount);

                    decimal _total = 0.00m;
                    decimal.TryParse(SelLines["Ialt"].ToString(), out _total);

                    // Starts as the stored total; the repricing below overwrites it whenever a new
                    // total is computed.
                    SelLines["org_total"] = _total;

                    decimal _price = 0.00m;
                    decimal.TryParse(SelLines["Pris"].ToString(), out _price);

                    bool pricefrom = false;
                    bool.TryParse(SelLines["PriceFromVare"].ToString(), out pricefrom);
                    string _varenr = SelLines["VareNr"].ToString();

                    // Lines flagged PriceFromVare are repriced from the item price list whenever
                    // an item number can be found. Other lines are repriced only when they carry a
                    // quantity but no total.
                    if (pricefrom)
                    {
                        string _vareno = _varenr;

                        // A line without its own item number falls back to the item number of its
                        // subscription type, but only if exactly one type row is found and it has
                        // one.
                        if (_varenr == "")
                        {
                            DataTable abbtypetable = db_abb_func.get_abb_type_by_id(int.Parse(SelLines["AbbType"].ToString()), conn.da);
                            if (abbtypetable.Rows.Count == 1)
                            {
                                if (abbtypetable.Rows[0]["VareNr"].ToString() != "")
                                {
                                    _varenr = abbtypetable.Rows[0]["VareNr"].ToString();
                                    _vareno = _varenr;
                                }
                            }
                        }


                        if (_varenr != "")
                        {
                            GlobalFunctions GF = new GlobalFunctions();
                            // The price comes from the item number and the debitor's SalgPrisKode;
                            // a zero price leaves the row as loaded.
                            _price = GF.GetPrisVare(_vareno, _dtDeb.Rows[0]["SalgPrisKode"].ToString(), "");
                            GF.Dispose();


                            if (_price != 0.00m)
                            {
                                // The calculator is cleared before each expression so no earlier
                                // result carries over into this one.
                                ultraCalculator1.Clear();
                                // Enters quantity times price and evaluates it with '='. For a
                                // negative quantity and a positive price, '+/-' flips the product
                                // positive so the rounding below works on a magnitude; for example
                                // -2 × 50 gives -100, flipped to 100.
                                ultraCalculator1.ParseString(_amount.ToString() + "*" + _price.ToString());
                                ultraCalculator1.PushButton("=");
                                if (_amount < 0.00m)
                                    ultraCalculator1.PushButton("+/-");
                                // Rounds to two decimals with midpoints away from zero. For
                                // example 0.5 × 0.25 = 0.125 becomes 0.13, where banker's rounding
                                // would give 0.12.
                                string totalPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                decimal _totalBeforeDiscount = 0.00m;
                                decimal.TryParse(totalPrice, out _totalBeforeDiscount);

                                // The sign removed above is restored here, so the -2 × 50 example
                                // is stored as -100.00 in both ialt and org_total.
                                if (_amount < 0.00m)
                                {
                                    // The lower-case key still reaches the Ialt column, because a
                                    // DataTable column lookup falls back to a case-insensitive
                                    // match.
                                    InvLines.Rows[rowcount]["ialt"] = (_totalBeforeDiscount * -1.00m).ToString("#,##0.00");
                                    InvLines.Rows[rowcount]["org_total"] = (_totalBeforeDiscount * -1.00m).ToString("#,##0.00");
                                }
                                else
                                {
                                    InvLines.Rows[rowcount]["ialt"] = _totalBeforeDiscount.ToString("#,##0.00");
                                    InvLines.Rows[rowcount]["org_total"] = _totalBeforeDiscount.ToString("#,##0.00");
                                }

                                decimal _discAmount = _totalBeforeDiscount;

                                // Only a positive discount percentage is applied; zero or a
                                // negative value leaves the undiscounted total in place.
                                if (_discount > 0.00m)
                                {
                                    ultraCalculator1.Clear();
                                    // Enters the positive total minus the discount and then
                                    // presses the percent key, so the result follows the
                                    // calculator's own percent handling. '=' then completes the
                                    // result, and '+/-' makes it negative again for a negative
                                    // quantity.
                                    ultraCalculator1.ParseString(totalPrice + "-" + _discount.ToString());
                                    ultraCalculator1.PushButton("%");
                                    string totalDiscPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                    ultraCalculator1.PushButton("=");
                                    if (_amount < 0.00m)
                                        ultraCalculator1.PushButton("+/-");
                                    // This result already carries its sign, so it is stored as it
                                    // is, unlike the undiscounted case above.
                                    totalPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                    _totalBeforeDiscount = 0.00m;
                                    decimal.TryParse(totalPrice, out _totalBeforeDiscount);

                                    InvLines.Rows[rowcount]["ialt"] = _totalBeforeDiscount.ToString("#,##0.00");
                                    InvLines.Rows[rowcount]["org_total"] = _totalBeforeDiscount.ToString("#,##0.00");

                                    _discAmount = _totalBeforeDiscount / 100 * _discount;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A stored line keeps its total unless that total is zero while a quantity
                        // is set. For example, quantity 3 with total 0 is priced here, while
                        // quantity 0 is left alone.
                        if (_total == 0.00m && _amount != 0.00m)
                        {
                            // This path always takes the item number from the subscription type,
                            // not from the line.
                            DataTable abbtypetable = db_abb_func.get_abb_type_by_id(int.Parse(SelLines["AbbType"].ToString()), conn.da);
                            if (abbtypetable.Rows.Count == 1)
                            {
                                if (abbtypetable.Rows[0]["VareNr"].ToString() != "")
                                {
                                    string _vareno = abbtypetable.Rows[0]["VareNr"].ToString();
                                    // pricefrom is false on this branch, so in practice only a
                                    // line whose stored price is zero gets repriced.
                                    if (_price == 0.00m || pricefrom)
                                    {
                                        GlobalFunctions GF = new GlobalFunctions();
                                        _price = GF.GetPrisVare(_vareno, _dtDeb.Rows[0]["SalgPrisKode"].ToString(), "");
                                        GF.Dispose();

                                        if (_price != 0.00m)
                                        {
                                            // Same steps as in the item-priced branch above:
                                            // product, sign flip for negative quantities, rounding
                                            // away from zero, then an optional discount.
                                            ultraCalculator1.Clear();
                                            ultraCalculator1.ParseString(_amount.ToString() + "*" + _price.ToString());
                                            ultraCalculator1.PushButton("=");
                                            if (_amount < 0.00m)
                                                ultraCalculator1.PushButton("+/-");
                                            string totalPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                            decimal _totalBeforeDiscount = 0.00m;
                                            decimal.TryParse(totalPrice, out _totalBeforeDiscount);

                                            if (_amount < 0.00m)
                                            {
                                                InvLines.Rows[rowcount]["ialt"] = (_totalBeforeDiscount * -1.00m).ToString("#,##0.00");
                                                InvLines.Rows[rowcount]["org_total"] = (_totalBeforeDiscount * -1.00m).ToString("#,##0.00");
                                            }
                                            else
                                            {
                                                InvLines.Rows[rowcount]["ialt"] = _totalBeforeDiscount.ToString("#,##0.00");
                                                InvLines.Rows[rowcount]["org_total"] = _totalBeforeDiscount.ToString("#,##0.00");
                                            }

                                            decimal _discAmount = _totalBeforeDiscount;

                                            if (_discount > 0.00m)
                                            {
                                                ultraCalculator1.Clear();
                                                ultraCalculator1.ParseString(totalPrice + "-" + _discount.ToString());
                                                ultraCalculator1.PushButton("%");
                                                string totalDiscPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                                ultraCalculator1.PushButton("=");
                                                if (_amount < 0.00m)
                                                    ultraCalculator1.PushButton("+/-");
                                                totalPrice = Convert.ToString(Math.Round(Convert.ToDouble(ultraCalculator1.DisplayValue.ToString()), 2, MidpointRounding.AwayFromZero));

                                                _totalBeforeDiscount = 0.00m;
                                                decimal.TryParse(totalPrice, out _totalBeforeDiscount);

                                                InvLines.Rows[rowcount]["ialt"] = _totalBeforeDiscount.ToString("#,##0.00");
                                                InvLines.Rows[rowcount]["org_total"] = _totalBeforeDiscount.ToString("#,##0.00");

                                                _discAmount = _totalBeforeDiscount / 100 * _discount;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Accepting the computed values makes them the rows' unchanged baseline before
            // binding, so later grid edits are the only pending changes.
            InvLines.AcceptChanges();

            // Binding fires InitializeLayout and InitializeRow, which add the display columns and
            // compute the marked total.
            ultraGridMemFee.DataSource = InvLines;
            // Printing only needs a period, so it is enabled after every load, even when the query
            // returned no lines.
            buPrint.Enabled = true;

            // A fresh table has no marks, so after a reload this leaves approval disabled until a
            // row is marked.
            if (check_has_selected())
                uBuGodkend.Enabled = true;
            else
                uBuGodkend.Enabled = false;
        }

        #region Grids

        /// <summary>
        /// Hides every column, then shows the eight working columns in a fixed order with captions.
        /// Only the checkbox and the Ialt amount take input; the other shown columns are NoEdit.
        /// </summary>
        private void ultraGridMemFee_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int grid_column_count = 0;
            ultraGridMemFee.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            ultraGridMemFee.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha =
                Alpha.Transparent;
            ultraGridMemFee.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            var band = e.Layout.Bands[0];

            // Every column is hidden first, so any column the query returns stays out of view
            // unless it is listed below.
            for (int j = 0; j <= band.Columns.Count - 1; j++)
            {
                band.Columns[j].Hidden = true;
                GridFilter.@default = band.Columns[j];
            }

            // Visible positions count up from 1 in the order the blocks below appear.
            grid_column_count++;

            // The column normally comes from InvLines; adding it when it is absent keeps the
            // settings below from failing on a source without it.
            if (!band.Columns.Exists("MakeThisDebitor"))
                band.Columns.Add("MakeThisDebitor");

            band.Columns["MakeThisDebitor"].Width = 100;
            band.Columns["MakeThisDebitor"].Header.VisiblePosition = grid_column_count;
            band.Columns["MakeThisDebitor"].Hidden = false;
            band.Columns["MakeThisDebitor"].CellDisplayStyle = CellDisplayStyle.FullEditorDisplay;
            band.Columns["MakeThisDebitor"].CellAppearance.TextHAlign = HAlign.Center;

            grid_column_count++;

            band.Columns["AbbNr"].Width = 50;
            band.Columns["AbbNr"].Hidden = false;
            band.Columns["AbbNr"].Header.VisiblePosition = grid_column_count;
            band.Columns["AbbNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AbbNr"].CellActivation = Activation.NoEdit;


            grid_column_count++;

            band.Columns["DebitorNr"].Width = 50;
            band.Columns["DebitorNr"].Hidden = false;
            band.Columns["DebitorNr"].Header.VisiblePosition = grid_column_count;
            band.Columns["DebitorNr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["DebitorNr"].CellActivation = Activation.NoEdit;


            grid_column_count++;

            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].Header.VisiblePosition = grid_column_count;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["Navn"].CellActivation = Activation.NoEdit;

            grid_column_count++;

            // AbbTypeStr and MaanedStr are unbound columns added to the band; InitializeRow fills
            // them from the type cache and the interval list.
            band.Columns.Add("AbbTypeStr");
            band.Columns["AbbTypeStr"].Style = ColumnStyle.Default;
            band.Columns["AbbTypeStr"].DataType = typeof(string);
            band.Columns["AbbTypeStr"].Hidden = false;
            band.Columns["AbbTypeStr"].Header.VisiblePosition = grid_column_count;
            band.Columns["AbbTypeStr"].Width = 100;
            band.Columns["AbbTypeStr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["AbbTypeStr"].CellActivation = Activation.NoEdit;


            grid_column_count++;

            band.Columns.Add("MaanedStr");
            band.Columns["MaanedStr"].Style = ColumnStyle.Default;
            band.Columns["MaanedStr"].DataType = typeof(string);
            band.Columns["MaanedStr"].Hidden = false;
            band.Columns["MaanedStr"].Header.VisiblePosition = grid_column_count;
            band.Columns["MaanedStr"].Width = 80;
            band.Columns["MaanedStr"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["MaanedStr"].CellActivation = Activation.NoEdit;



            grid_column_count++;

            band.Columns["NextFaktura"].Width = 50;
            band.Columns["NextFaktura"].Hidden = false;
            band.Columns["NextFaktura"].Header.VisiblePosition = grid_column_count;
            band.Columns["NextFaktura"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["NextFaktura"].CellActivation = Activation.NoEdit;
            // Shows only the date part, day first.
            band.Columns["NextFaktura"].Format = "dd-MM-yyyy";
            

            grid_column_count++;

            band.Columns["Ialt"].Width = 100;
            band.Columns["Ialt"].Header.VisiblePosition = grid_column_count;
            band.Columns["Ialt"].Hidden = false;
            // Whether Tab stops on the amount follows a shared work-order setting.
            band.Columns["Ialt"].TabStop = workorder_settings.price_field_tab;

            // A shared helper formats Ialt as an amount; the width is then kept between 90 and 100
            // pixels.
            GridValues.amount_decimal_column(band.Columns["Ialt"], false);
            band.Columns["Ialt"].MinWidth = 90;
            band.Columns["Ialt"].MaxWidth = 100;
            band.Columns["Ialt"].CellActivation = Activation.AllowEdit;

            band.Columns["MakeThisDebitor"].Header.Caption = "Vælg debitor";
            band.Columns["AbbNr"].Header.Caption = "Nr";
            band.Columns["DebitorNr"].Header.Caption = "DebitorNr.";
            band.Columns["Navn"].Header.Caption = "DebitorNavn";
            band.Columns["AbbTypeStr"].Header.Caption = "Type";
            band.Columns["MaanedStr"].Header.Caption = "Interval";
            band.Columns["NextFaktura"].Header.Caption = "Opkræves";
            band.Columns["Ialt"].Header.Caption = "Beløb";


            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // This call runs last, so any override it sets replaces the row-select click action
            // set just above.
            Functions.ultragrid.set_grid_override_settings(ultraGridMemFee, true, true, true, false, AutoFitStyle.ResizeAllColumns, CellClickAction.CellSelect);
        }


        /// <summary>
        /// Runs for each row as it is bound or refreshed. It restores the unmarked style, fills the
        /// type and interval texts, fills a missing next invoice date from the start date, and then
        /// recomputes the grid total.
        /// </summary>
        private void ultraGridMemFee_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            try
            {
                // A row still styled green by ClickRow whose flag is now off is switched to the
                // yellow style, with the checkbox cell colours reset.
                if (e.Row.Appearance.StyleResourceName == "Rainbow 12 Light Green" && !(bool)e.Row.Cells["MakeThisDebitor"].Value)
                {
                    e.Row.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    e.Row.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();
                }

                // Linear scan of the cached types for the row's AbbType; with no match AbbTypeStr
                // stays empty.
                foreach (DataRow row in _dtAbbTypes.Rows)
                {
                    if (e.Row.Cells["AbbType"].Value.ToString() == row["Id"].ToString())
                        e.Row.Cells["AbbTypeStr"].Value = row["TypeBeskrivelse"].ToString();

                    // This sits inside the type loop but acts only while NextFaktura is DBNull, so
                    // in effect it runs once per row. ClickRow later casts this cell to DateTime,
                    // which needs a value here.
                    if (e.Row.Cells["NextFaktura"].Value == DBNull.Value)
                    {
                        e.Row.Cells["NextFaktura"].Value = e.Row.Cells["StartDato"].Value;
                        try
                        {
                            // Commits the copied date; a failure here is ignored so the rest of
                            // the row still initialises.
                            e.Row.Cells["NextFaktura"].Editor.ExitEditMode(true, true);
                        }
                        catch
                        {
                        }
                    }
                }

                object value = e.Row.Cells["Interval"].Value;
                int Interval_id = 0;
                int.TryParse(Convert.ToString(value), out Interval_id);
                // FirstOrDefault returns null for an interval id not in the list, and MaanedStr is
                // then left empty.
                e.Row.Cells["MaanedStr"].Value = IntervalList.Where(w => w.Id == Interval_id).FirstOrDefault()?.Description;

                // The whole grid is summed again on every row initialisation, so the total shown
                // is complete once the last row is initialised.
                ultraGridMemFee_RecalcTotals();
            }
            catch (Exception ex)
            {
                // The log entry is tagged with the current time, with slashes, spaces and colons
                // replaced, and with the row's DebitorNr.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AbbKart.cs ultraGridMemFee_InitializeRow (#FULL)", ex, "DebitorNr: " + e.Row.Cells["DebitorNr"].Value);
            }
        }


        /// <summary>
        /// Keeps the cursor on the amount: whenever a row becomes active, its Ialt cell is
        /// selected.
        /// </summary>
        private void ultraGridMemFee_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGridRow current_row = ultraGridMemFee.ActiveRow;
            if (current_row != null) GridFunction.select_cell(ultraGridMemFee, current_row.Cells["Ialt"]);
        }

        private void ultraGridMemFee_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }

        /// <summary>
        /// Keyboard flow for the amount column. Tab or Enter confirms the Ialt cell and moves to
        /// the next row's Ialt, while Up and Down move between rows in that column. Other keys, and
        /// other columns, fall through to the grid.
        /// </summary>
        private void ultraGridMemFee_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string _Error = "";

                if ((e.KeyCode == Keys.Tab ||
                    e.KeyCode == Keys.Return ||
                    e.KeyCode == Keys.Return) &&
                   ultraGridMemFee.ActiveRow != null)
                {
                    // Marked as handled up front so the grid does not also process the key after
                    // the custom navigation.
                    e.Handled = true;
                    if (ultraGridMemFee.ActiveCell != null)
                    {
                        if (ultraGridMemFee.ActiveCell.Column.Key == "Ialt")
                        {

                            // An untouched row only needs edit mode closed. An edited row, in the
                            // branch below, also needs UpdateData to commit the value to InvLines
                            // first.
                            if (!ultraGridMemFee.ActiveRow.DataChanged)
                            {
                                if (!Validate_line_cell(ultraGridMemFee.ActiveCell, ref _Error))
                                {
                                    MessageBox.Show(_Error + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                }
                                else
                                {
                                    // The row index is taken before edit mode ends, and that row
                                    // is re-activated afterwards so select_next_row starts from
                                    // the row the user was on.
                                    int curr_row_index = -1;

                                    if (ultraGridMemFee.ActiveRow != null)
                                    {
                                        curr_row_index = ultraGridMemFee.ActiveRow.Index;
                                    }

                                    try
                                    {
                                        ultraGridMemFee.PerformAction(UltraGridAction.ExitEditMode);

                                        if (curr_row_index != -1)
                                        {
                                            ultraGridMemFee.Rows[curr_row_index].Activate();
                                        }
                                        else
                                        {
                                            // Fallback when no row index was captured: the last
                                            // row is activated.
                                            ultraGridMemFee.Rows[ultraGridMemFee.Rows.Count - 1].Activate();

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }

                                    GridFunction.select_next_row(ultraGridMemFee, e);
                                    UltraGridRow currow = ultraGridMemFee.ActiveRow;
                                    if (currow != null) GridFunction.select_cell(ultraGridMemFee, currow.Cells["Ialt"]);
                                }
                            }
                            else if (ultraGridMemFee.ActiveRow.DataChanged)
                            {
                                if (!Validate_line_cell(ultraGridMemFee.ActiveCell, ref _Error))
                                {
                                    MessageBox.Show(_Error + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Error);

                                    e.Handled = true;
                                }
                                else
                                {
                                    int curr_row_index = -1;
                                    if (ultraGridMemFee.ActiveRow != null)
                                        curr_row_index = ultraGridMemFee.ActiveRow.Index;

                                    // Pushes the edited Ialt into the bound InvLines row, where
                                    // the approval run reads it.
                                    ultraGridMemFee.UpdateData();

                                    try
                                    {
                                        if (curr_row_index != -1)
                                        {
                                            ultraGridMemFee.Rows[curr_row_index].Activate();
                                        }
                                        else
                                        {
                                            ultraGridMemFee.Rows[ultraGridMemFee.Rows.Count - 1].Activate();

                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }


                                    GridFunction.select_next_row(ultraGridMemFee, e);
                                    UltraGridRow currow = ultraGridMemFee.ActiveRow;
                                    if (currow != null) GridFunction.select_cell(ultraGridMemFee, currow.Cells["Ialt"]);
                                }
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up only navigates from the Ialt cell. A row that is not selected moves to
                    // the previous row's same column unless a dropdown is open; a selected row
                    // moves the row selection instead.
                    if (ultraGridMemFee.ActiveCell.Column.Key == "Ialt")
                    {

                        if (!ultraGridMemFee.ActiveRow.Selected && ultraGridMemFee.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (!ultraGridMemFee.ActiveCell.DroppedDown)

                                GridFunction.previous_row_select_cell(ultraGridMemFee, e,
                                    ultraGridMemFee.ActiveCell.Column.Key, false);
                        }
                        else if (ultraGridMemFee.ActiveRow != null && ultraGridMemFee.ActiveRow.Selected)
                        {
                            e.Handled = false;
                            GridFunction.select_previous_row(ultraGridMemFee, e);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down mirrors Up, but does nothing on the add-row and leaves an open dropdown
                    // to handle the key itself.
                    if (ultraGridMemFee.ActiveCell.Column.Key == "Ialt")
                    {

                        if (ultraGridMemFee.ActiveCell != null)
                            if (ultraGridMemFee.ActiveCell.DroppedDown) e.Handled = false;


                        if (!ultraGridMemFee.ActiveRow.IsAddRow)
                        {
                            if (!ultraGridMemFee.ActiveRow.Selected && ultraGridMemFee.ActiveCell != null)
                            {
                                if (!ultraGridMemFee.ActiveCell.DroppedDown)
                                    GridFunction.next_row_select_cell(ultraGridMemFee, e,
                                        ultraGridMemFee.ActiveCell.Column.Key, false);
                            }
                            else if (ultraGridMemFee.ActiveRow != null && ultraGridMemFee.ActiveRow.Selected)
                            {
                                GridFunction.select_next_row(ultraGridMemFee, e);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Finanskartotek.cs gridFakLin_KeyDown (#FULL)", ex, "");
            }
        }


        /// <summary>
        /// A mouse release over a checkbox indicator inside a cell toggles the active row through
        /// ClickRow. Mouse marking therefore gets the same end-date check and colouring as the
        /// mark-all buttons.
        /// </summary>
        private void ultraGridMemFee_MouseUp(object sender, MouseEventArgs e)
        {
            if (ultraGridMemFee.ActiveRow != null)
                if (ultraGridMemFee.ActiveRow.Index != -1)
                {
                    UltraGrid grid = (UltraGrid)sender;

                    Infragistics.Win.UIElement element;
                    // LastElementEntered is the UI element under the pointer, which tells a
                    // checkbox click apart from a click elsewhere in the row.
                    element = grid.DisplayLayout.UIElement.LastElementEntered;


                    if (element is CheckIndicatorUIElement)
                    {
                        UltraGridCell currCell = (element).GetContext(typeof(UltraGridCell)) as UltraGridCell;

                        if (currCell != null)
                        {
                            ClickRow(ultraGridMemFee.ActiveRow);

                            ultraGridMemFee.Refresh();
                        }
                    }
                }
        }

        /// <summary>
        /// Sums Ialt over marked rows with a non-zero amount and shows the sum with thousands
        /// grouping and two decimals; for example, marked rows of 100.00 and 1,250.50 show
        /// 1,350.50.
        /// </summary>
        private void ultraGridMemFee_RecalcTotals()
        {
            total = 0.00m;

            for (int i = 0; i < ultraGridMemFee.Rows.Count; i++)
            {
                bool MakeThisDebitorSelected = false;
                object value = ultraGridMemFee.Rows[i].Cells["MakeThisDebitor"].Value;
                // The flag is read through its string form, so DBNull or any non-boolean value
                // counts as unmarked.
                bool.TryParse(Convert.ToString(value), out MakeThisDebitorSelected);

                if (MakeThisDebitorSelected && Convert.ToDecimal(ultraGridMemFee.Rows[i].Cells["Ialt"].Value) != 0.00m)
                {
                    total += Convert.ToDecimal(ultraGridMemFee.Rows[i].Cells["Ialt"].Value);
                    // The text box is written only when a row adds to the sum, so with no
                    // qualifying rows it keeps the text it already had.
                    tbTotalGroupAndSub.Text = total.ToString("#,##0.00");
                }

            }
        }

        #endregion


        /// <summary>
        /// Asks for the output target and number of copies and stores them in the global print
        /// settings. It then prints the overview of due lines for the same period and
        /// include-earlier option that the grid uses.
        /// </summary>
        private void buPrint_Click(object sender, EventArgs e)
        {
            // Culture code handed to the report definition.
            string culture = "dk";

            Reports.ReportDetail _pf = new Reports.ReportDetail(null, "AbbLinesToCharging", null, null, null, culture);

            PromptPrint frmPP = new PromptPrint(false);

            frmPP.tbNumberOfCopies.Value = _pf.NumCopies;

            DialogResult dlg_res = frmPP.ShowDialog();
            if (dlg_res == DialogResult.OK)
            {
                // OK takes the target and copies from the dialog. Cancel sets both to -1, which
                // skips printing below. Any other result falls back to target 0 and one copy.
                GlobalVar.PrintOutputTo = frmPP.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = (int)frmPP.tbNumberOfCopies.Value;
            }
            else if (dlg_res == DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            frmPP.Dispose();

            // -1 only comes from Cancel, so every other dialog result prints.
            if (GlobalVar.PrintOutputTo > -1)
            {
                // Re-read from the checkbox so the report matches what is on screen.
                _medtagTidligere = cbMedtagTidligere.Checked;
                DateTime _fromDate = dtpFromDate.DateTime;
                DateTime _toDate  = dtpToDate.DateTime;

                ReportEditor rep = new ReportEditor(false, true, 6, false, "", "System");
                // PrintAbbLines returning false means there was nothing to print, which is shown
                // as an information message instead.
                if (rep.PrintAbbLines(_pf, 6, "", _fromDate, _toDate, _medtagTidligere))
                {
                    // no prints
                }
                else
                {
                    MessageBox.Show("Der findes ingen linjer til opkrævning\ni den angivet periode!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        #region FakturaByDebitor RecalcPriceTotals

        /// <summary>
        /// Returns true as soon as one InvLines row is marked. It reads the data table, not the
        /// grid rows, so it reflects only values that have reached InvLines.
        /// </summary>
        private bool check_has_selected()
        {
            bool hasSelected = false;
            foreach (DataRow row in InvLines.Rows)
            {
                bool MakeThisDebitorSelected = false;
                object value = row["MakeThisDebitor"];
                // Same string-based parse as in the total: DBNull, or text other than a boolean,
                // counts as not marked.
                bool.TryParse(Convert.ToString(value), out MakeThisDebitorSelected);

                if (MakeThisDebitorSelected)
                {
                    hasSelected = true;
                    break;
                }
            }

            return hasSelected;
        }

        #endregion

        /// <summary>
        /// Runs the charging. After confirmation it groups the marked lines by AbbNr, builds
        /// invoice lines for each group and creates one invoice per group inside a tracked
        /// transaction. On success it advances every line in the group. The form closes when all
        /// groups are done.
        /// </summary>
        private void uBuGodkend_Click(object sender, EventArgs e)
        {
            GridFilter.clear_all_filters(ultraGridMemFee);

            // The setting abb_desc_as_text_line picks one of two invoice layouts below: a separate
            // text line plus an item line, or a single item line with all texts appended.
            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            bool _abbdesctext = sales_settings.abb_desc_as_text_line;

            int _debid = 0;
            string _fakidTop = "", _fakidBottom = "";
            string _debnr = "";
            DataTable _linetable = new DataTable();
            DataTable _funcdebtable = new DataTable();
            DataTable _AbbKarttable = new DataTable();
            string _fdim = "";

            // Defaults to No, so Enter alone does not start the run.
            DialogResult answer = MessageBox.Show("Er du sikker på du vil starte opkrævningskørslen ?", "Opkrævningskørsel", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (answer == DialogResult.Yes)
            {
                // Nothing is created unless at least one InvLines row is marked.
                if (check_has_selected())
                {
                    // Reads marks and numbers from InvLines, so grid edits must have reached the
                    // table. The casts expect a boolean flag and an integer AbbNr.
                    var ids = InvLines.AsEnumerable()
                                    .Where(SelLines => (bool)SelLines["MakeThisDebitor"])
                                    .Select(SelLines => (int)SelLines["AbbNr"]);

                    // One invoice per distinct subscription number, processed in ascending order.
                    // For example, marked rows with AbbNr 7, 3, 7 give two invoices, first for 3
                    // and then for 7.
                    List<int> distinctAbbNrs = ids.Distinct().OrderBy(q => q).ToList();

                    foreach (int ItemAbbNr in distinctAbbNrs)
                    {
                        //Create Invoice

                        int fakidint = 0;
                        DateTime InvDate = DateTime.Now;
                        string _beskrivel = "";
                        // The counter is raised and the label repainted before the slow work, so
                        // progress shows while the UI thread is busy.
                        progresscount++;
                        lCabinetCountNow.Text = progresscount.ToString();
                        lCabinetCountNow.Refresh();

                        {
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                            _runWaitForm.settext1("Opretter Abonnementsfaktura.", 100);

                            // Line data table
                            DataTable NewFakturaLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();

                            // An empty table shaped like the invoice lines, passed as the order
                            // lines when the invoice is created.
                            DataTable OrderLines = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                            OrderLines.Clear();
                            OrderLines.AcceptChanges();

                            using (db_conn conn = new db_conn())
                            {

                                // Rows of this group: those that are marked and carry the current
                                // AbbNr.
                                var abbview = InvLines.AsEnumerable()
                                                          .Where(SelLines => (bool)SelLines["MakeThisDebitor"] && (int)SelLines["AbbNr"] == ItemAbbNr);

                                // A table of the group's own rows: Mono does not support AsDataView of a row query, and the
                                // rows are only read (the group is never empty, its number comes from a marked row).
                                DataView abbview1 = abbview.CopyToDataTable().DefaultView;

                                // Each row overwrites this value. All rows share the AbbNr, and
                                // the last row's debitor is the one invoiced.
                                _debnr = "";
                                foreach (DataRowView row in abbview1)
                                {
                                    _debnr = row["DebitorNr"].ToString();

                                    {

                                        // The line is reloaded from the database by Id, so texts,
                                        // flags, interval and stored prices come from the stored
                                        // record, while the amount is taken from the grid row.
                                        DataTable _dt = db_abb_func.get_abb_lines_by_id(int.Parse(row["Id"].ToString()), conn.da);
                                        DataTable _dt2 = db_abb_func.get_abb_type_by_id(int.Parse(_dt.Rows[0]["AbbType"].ToString()), conn.da);

                                        bool _printtext = true;
                                        // TryParse writes false on failure, so the true start
                                        // values do not survive it: an empty or non-boolean flag
                                        // turns that text off.
                                        bool.TryParse(_dt.Rows[0]["PrintTextLine"].ToString(), out _printtext);

                                        bool _printtype = true;
                                        bool.TryParse(_dt.Rows[0]["PrintTypeText"].ToString(), out _printtype);

                                        bool _printperiod = true;
                                        bool.TryParse(_dt.Rows[0]["PrintPeriodText"].ToString(), out _printperiod);

                                        // A direct cast to short, so the column must come back as
                                        // a 16-bit integer.
                                        short _interval = (short)_dt.Rows[0]["Interval"];
                                        string _intStr = "";
                                        string _periodStr = "";

                                        string _bemaerkningStr = _dt.Rows[0]["Beskrivelse"].ToString();

                                        // Interval codes 0 to 10 cover a month, a quarter, a half
                                        // year, a year, one to three weeks, two and four months,
                                        // and two and three years. Any other code leaves the text
                                        // empty.
                                        switch (_interval)
                                        {
                                            case 0:
                                                _intStr = "Måneds abonnement.";
                                                break;
                                            case 1:
                                                _intStr = "Kvartalsvis abonnement.";
                                                break;
                                            case 2:
                                                _intStr = "Halvårligt abonnement.";
                                                break;
                                            case 3:
                                                _intStr = "Årligt abonnement.";
                                                break;
                                            case 4:
                                                _intStr = "1 uges abonnement.";
                                                break;
                                            case 5:
                                                _intStr = "2 ugers abonnement.";
                                                break;
                                            case 6:
                                                _intStr = "3 ugers abonnement.";
                                                break;
                                            case 7:
                                                _intStr = "2 måneders abonnement.";
                                                break;
                                            case 8:
                                                _intStr = "4 måneders abonnement.";
                                                break;
                                            case 9:
                                                _intStr = "2 års abonnement.";
                                                break;
                                            case 10:
                                                _intStr = "3 års abonnement.";
                                                break;
                                        }

                                        DateTime fromDate, toDate;

                                        // NextFaktura is the normal anchor. When it cannot be cast
                                        // to DateTime, as with DBNull, StartDato is used instead.
                                        try
                                        {
                                            fromDate = (DateTime)_dt.Rows[0]["NextFaktura"];
                                            toDate = (DateTime)_dt.Rows[0]["NextFaktura"];
                                        }
                                        catch
                                        {
                                            fromDate = (DateTime)_dt.Rows[0]["StartDato"];
                                            toDate = (DateTime)_dt.Rows[0]["StartDato"];
                                        }


                                        // A backward period ends on the invoice date and starts
                                        // one interval earlier plus a day. A forward period starts
                                        // on the invoice date and ends one interval later less a
                                        // day. For a monthly line due on the 15th, backward gives
                                        // the 16th of the previous month to the 15th, and forward
                                        // gives the 15th to the 14th of the next month.
                                        if (_dt.Rows[0]["period_direction"] != null && Convert.ToString(_dt.Rows[0]["period_direction"]) == "backward")
                                        {

                                            switch (_interval)
                                            {
                                                case 0:
                                                    fromDate = fromDate.AddMonths(-1);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 1:
                                                    fromDate = fromDate.AddMonths(-3);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 2:
                                                    fromDate = fromDate.AddMonths(-6);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 3:
                                                    fromDate = fromDate.AddYears(-1);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 4:
                                                    fromDate = fromDate.AddDays(-7);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 5:
                                                    fromDate = fromDate.AddDays(-14);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 6:
                                                    fromDate = fromDate.AddDays(-21);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 7:
                                                    fromDate = fromDate.AddMonths(-2);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 8:
                                                    fromDate = fromDate.AddMonths(-4);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 9:
                                                    fromDate = fromDate.AddYears(-2);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                                case 10:
                                                    fromDate = fromDate.AddYears(-3);
                                                    fromDate = fromDate.AddDays(1);
                                                    break;
                                            }

                                        }
                                        else
                                        {

                                            switch (_interval)
                                            {
                                                case 0:
                                                    toDate = toDate.AddMonths(1);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 1:
                                                    toDate = toDate.AddMonths(3);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 2:
                                                    toDate = toDate.AddMonths(6);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 3:
                                                    toDate = toDate.AddYears(1);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 4:
                                                    toDate = toDate.AddDays(7);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 5:
                                                    toDate = toDate.AddDays(14);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 6:
                                                    toDate = toDate.AddDays(21);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 7:
                                                    toDate = toDate.AddMonths(2);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 8:
                                                    toDate = toDate.AddMonths(4);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 9:
                                                    toDate = toDate.AddYears(2);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                                case 10:
                                                    toDate = toDate.AddYears(3);
                                                    toDate = toDate.AddDays(-1);
                                                    break;
                                            }
                                        }

                                        if (_printperiod)
                                        {
                                            // Dates are compared as short date strings, so time of
                                            // day is ignored. With an unknown interval code both
                                            // dates stay equal and no period text is written.
                                            if (fromDate.ToShortDateString() != toDate.ToShortDateString())
                                            {
                                                // Short-date text follows the current culture;
                                                // dashes become dots in the invoice text.
                                                _periodStr = "Perioden " + fromDate.ToShortDateString().Replace("-", ".") + " - " + toDate.ToShortDateString().Replace("-", ".");
                                            }
                                            else
                                            {
                                                _periodStr = "";
                                            }
                                        }
                                        else
                                        {
                                            _periodStr = "";
                                        }


                                        // Layout with a separate description line: a text-only
                                        // line (LineType 0, quantity 1, zero prices) holds the
                                        // interval, period and the line's remark, and the item
                                        // line follows it.
                                        if (_abbdesctext)
                                        {
                                            _beskrivel = "";
                                            string txt2 = "";
                                            if (_printtext)
                                            {
                                                DataRow nyrow = NewFakturaLines.NewRow();
                                                nyrow["VareNr"] = "";
                                                nyrow["LineType"] = 0;

                                                _beskrivel = "";

                                                // With PrintTypeText off, only the period and the
                                                // remark can make up the text.
                                                if (!_printtype) _intStr = "";

                                                // Parts are joined with line breaks and empty ones
                                                // are skipped; for example, an interval text and a
                                                // remark with no period give two lines.
                                                if (_periodStr != "")
                                                {
                                                    if (_intStr != "")
                                                        _beskrivel = _intStr + Environment.NewLine + _periodStr;
                                                    else
                                                        _beskrivel = _periodStr;
                                                }
                                                else
                                                {
                                                    if (_intStr != "")
                                                        _beskrivel = _intStr;
                                                    else
                                                        _beskrivel = "";
                                                }

                                                if (_bemaerkningStr != "")
                                                {
                                                    if (_beskrivel != "")
                                                        _beskrivel = _beskrivel + Environment.NewLine + _bemaerkningStr;
                                                    else
                                                        _beskrivel = _bemaerkningStr;
                                                }


                                                // An empty description adds no text line at all.
                                                if (!string.IsNullOrEmpty(_beskrivel))
                                                {
                                                    nyrow["Tekst"] = _beskrivel;
                                                    nyrow["Antal"] = 1;
                                                    nyrow["Pris"] = 0.00m;
                                                    nyrow["RabatPct"] = 0.00m;
                                                    nyrow["KostPris"] = 0.00m;
                                                    nyrow["avance"] = 0.000m;
                                                    nyrow["list_price"] = 0.00m;
                                                    nyrow["note"] = "";
                                                    nyrow["came_from"] = "ABO";

                                                    NewFakturaLines.Rows.Add(nyrow);
                                                    // Each added row is accepted at once, so the table
                                                    // handed on holds no pending changes.
                                                    NewFakturaLines.AcceptChanges();
                                                }


                                                txt2 = _beskrivel;
                                            }

                                            string txt = "";

                                            txt = _dt.Rows[0]["Tekst"].ToString();

                                            DataRow newrow = NewFakturaLines.NewRow();
                                            // In this layout the item number always comes from the
                                            // subscription type, and the text from the line's
                                            // Tekst.
                                            newrow["VareNr"] = _dt2.Rows[0]["VareNr"].ToString();
                                            newrow["LineType"] = 1;
                                            newrow["Tekst"] = txt;

                                            decimal Ialt = 0.00m;
                                            decimal.TryParse(_dt.Rows[0]["Ialt"].ToString(), out Ialt);

                                            decimal IaltDownGrid = 0.00m;
                                            decimal.TryParse(row["Ialt"].ToString(), out IaltDownGrid);


                                            // Here the grid amount is compared with the stored
                                            // Ialt, not with org_total. If they match, the stored
                                            // quantity, price and discount are used. Otherwise the
                                            // grid amount is invoiced as quantity 1 at that price
                                            // with no discount, which also happens when repricing
                                            // on load changed the total.
                                            if (Ialt == IaltDownGrid)
                                            {
                                                newrow["Antal"] = _dt.Rows[0]["Antal"];
                                                newrow["Pris"] = _dt.Rows[0]["Pris"];
                                                newrow["RabatPct"] = _dt.Rows[0]["Rabat"];
                                            }
                                            else
                                            {
                                                newrow["Antal"] = 1;
                                                newrow["Pris"] = IaltDownGrid;
                                                newrow["RabatPct"] = 0.00m;
                                            }

                                            decimal KostPris = 0.00m;
                                            decimal.TryParse(_dt.Rows[0]["CostPrice"].ToString(), out KostPris);

                                            newrow["KostPris"] = KostPris;
                                            newrow["avance"] = 0.000m;
                                            newrow["list_price"] = 0.00m;
                                            newrow["note"] = "";
                                            newrow["came_from"] = "ABO";

                                            NewFakturaLines.Rows.Add(newrow);
                                            NewFakturaLines.AcceptChanges();

                                        }
                                        else if (!_abbdesctext)
                                        {

                                            _beskrivel = "";
                                            string txt2 = "";
                                            if (_printtext)
                                            {

                                                _beskrivel = "";
                                                if (!_printtype) _intStr = "";

                                                if (_periodStr != "")
                                                {
                                                    if (_intStr != "")
                                                        _beskrivel = _intStr + Environment.NewLine + _periodStr;
                                                    else
                                                        _beskrivel = _periodStr;
                                                }
                                                else
                                                {
                                                    if (_intStr != "")
                                                        _beskrivel = _intStr;
                                                    else
                                                        _beskrivel = "";
                                                }

                                                txt2 = _beskrivel;
                                            }


                                            string txt3 = "";

                                            // Remarks are added only when PrintTextLine is on, so
                                            // turning it off also drops the form's remark for that
                                            // line.
                                            if (_printtext)
                                            {
                                                _beskrivel = "";

                                                if (_bemaerkningStr != "")
                                                {
                                                    if (_beskrivel != "")
                                                        _beskrivel = _beskrivel + Environment.NewLine + _bemaerkningStr;
                                                    else
                                                        _beskrivel = _bemaerkningStr;
                                                }

                                                // The form's remark goes onto every line of every
                                                // invoice in this run. When the line has no remark
                                                // of its own, this text starts with a line break.
                                                if (tbBemaerkningTxt.Text != "")
                                                    _beskrivel = _beskrivel + Environment.NewLine + tbBemaerkningTxt.Text;

                                                txt3 = _beskrivel;

                                            }




                                            string txt = "";

                                            txt = _dt.Rows[0]["Tekst"].ToString();


                                            // Text parts are appended after the line's own Tekst,
                                            // each on its own line.
                                            if (txt2 != "")
                                            {
                                                txt = txt + Environment.NewLine + txt2;
                                            }

                                            if (txt3 != "")
                                            {
                                                txt = txt + Environment.NewLine + txt3;
                                            }



                                            string _vareNo = Convert.ToString(_dt.Rows[0]["VareNr"]);



                                            // The line's own item number wins; the type's item
                                            // number is used only when the line has none.
                                            object VareObj = _dt.Rows[0]["VareNr"];

                                            string _searched_VareNo = "";
                                            if (string.IsNullOrEmpty(Convert.ToString(VareObj)))
                                                _searched_VareNo = _dt2.Rows[0]["VareNr"].ToString();
                                            else
                                                _searched_VareNo = Convert.ToString(VareObj);


                                            bool _getPriceFromVare = false;
                                            bool.TryParse(_dt.Rows[0]["PriceFromVare"].ToString(), out _getPriceFromVare);

                                            DataRow vareRow = null;

                                            // Only lines priced from items look up the cached item
                                            // table; a missing item leaves vareRow null.
                                            if (_getPriceFromVare)
                                                vareRow = GetVareNummerRowFromDataTable(GlobalVar._dsStaticVare.Tables["VARE"], _searched_VareNo);



                                            DataRow newrow = NewFakturaLines.NewRow();
                                            newrow["VareNr"] = _searched_VareNo;
                                            newrow["LineType"] = 1;
                                            newrow["Tekst"] = txt;

                                            decimal KostPris = 0.00m;
                                            decimal.TryParse(_dt.Rows[0]["CostPrice"].ToString(), out KostPris);

                                            decimal Ialt = 0.00m;
                                            // Compared with org_total, the total after repricing
                                            // on load, so only an amount the user changed in the
                                            // grid leads to the single-unit line.
                                            decimal.TryParse(row["org_total"].ToString(), out Ialt);

                                            decimal IaltDownGrid = 0.00m;
                                            decimal.TryParse(row["Ialt"].ToString(), out IaltDownGrid);


                                            if (Ialt == IaltDownGrid)
                                            {
                                                newrow["Antal"] = _dt.Rows[0]["Antal"];
                                                newrow["RabatPct"] = _dt.Rows[0]["Rabat"];

                                                // An unedited item-priced line whose item is found
                                                // takes the item's StdSalg and StdKost from the
                                                // cache; other lines use the stored price and cost.
                                                if (vareRow != null && _getPriceFromVare)
                                                {
                                                    decimal _price = 0.00m;
                                                    decimal.TryParse(vareRow["StdSalg"].ToString(), out _price);

                                                    decimal _cost = 0.00m;
                                                    decimal.TryParse(vareRow["StdKost"].ToString(), out _cost);

                                                    newrow["Pris"] = _price;
                                                    newrow["KostPris"] = _cost;
                                                }
                                                else
                                                {
                                                    newrow["Pris"] = _dt.Rows[0]["Pris"];
                                                    newrow["KostPris"] = KostPris;
                                                }
                                            }
                                            else
                                            {
                                                // An edited amount is invoiced as one unit at the
                                                // grid amount with no discount; for example, a line
                                                // of 3 × 150.00 edited to 400.00 becomes 1 × 400.00.
                                                newrow["Antal"] = 1;
                                                newrow["Pris"] = IaltDownGrid;
                                                newrow["RabatPct"] = 0.00m;

                                                newrow["KostPris"] = KostPris;
                                            }

                                            newrow["avance"] = 0.000m;
                                            newrow["list_price"] = 0.00m;
                                            newrow["note"] = "";
                                            newrow["came_from"] = "ABO";

                                            NewFakturaLines.Rows.Add(newrow);
                                            NewFakturaLines.AcceptChanges();

                                        }
                                    }
                                }

                                // The debitor is looked up by the number taken from the group's
                                // last row.
                                DataTable _funcdebtable1 = db_debitor_func.get_debitor_by_debitor_no(_debnr, conn.da);

                                string _fdim1 = "";

                                DataTable _AbbKarttable1 = new DataTable();

                                int _abbnr = 0;

                                int.TryParse(ItemAbbNr.ToString(), out _abbnr);

                                // Hent AbbKart-data med debitor
                                _AbbKarttable1 = db_abb_func.get_abb_kart_by_AbbNr(_abbnr, conn.da);
                                // The invoice dimension comes from the subscription card only when
                                // exactly one card matches and its Dim is not DBNull; otherwise it
                                // stays empty.
                                if (_AbbKarttable1.Rows.Count == 1)
                                {
                                    if (!(_AbbKarttable1.Rows[0]["Dim"] == System.DBNull.Value))
                                        _fdim1 = _AbbKarttable1.Rows[0]["Dim"].ToString();
                                }

                                decimal _paidAmount = 0.00m;

                                int created_fak_id = 0;
                                int _debid1 = 0;

                                // Starts a tracked transaction that is committed or rolled back
                                // for this group alone, so a failed group leaves earlier invoices
                                // in place.
                                SqlTracking.StartTracking();

                                // Creates the invoice from the debitor, the empty order lines and
                                // the built invoice lines. It is tagged as coming from
                                // subscriptions with this AbbNr, with no paid amount and with the
                                // dimension. The out value _debid1 is the number later reported as
                                // the created voucher.
                                if (GlobalFunctionsFunc.CreateInvoiceFromDebitor(4, out _debid1, _funcdebtable1, OrderLines, NewFakturaLines, FakturaCreatedFrom.ABB, ItemAbbNr, _paidAmount, SqlConnectTranactionsType.Own, out created_fak_id, DateTime.MinValue, DateTime.MinValue, _fdim1))
                                {
                                    // The commit comes before the lines are advanced, so the
                                    // period updates below run after the invoice is stored.
                                    SqlTracking.CommitTransAction();

                                    foreach (DataRowView row in abbview1)
                                    {
                                        // Each line is reloaded to get its id, interval, invoice
                                        // date and Saldo for the advance.
                                        _linetable = db_abb_func.get_abb_lines_by_id(int.Parse(row["Id"].ToString()), conn.da);

                                        DataTable _dt2 = db_abb_func.get_abb_type_by_id(int.Parse(_linetable.Rows[0]["AbbType"].ToString()), conn.da);

                                        int linecount = 0;
                                        int.TryParse(_linetable.Rows[0]["Id"].ToString(), out linecount);

                                        int interval = 0;
                                        int.TryParse(_linetable.Rows[0]["Interval"].ToString(), out interval);

                                        _debid = 0;
                                        int.TryParse(_linetable.Rows[0]["Betaling"].ToString(), out _debid);

                                        // Same fallback as when the text was built: NextFaktura,
                                        // or StartDato when the cast fails.
                                        try
                                        {
                                            InvDate = (System.DateTime)_linetable.Rows[0]["NextFaktura"];
                                        }
                                        catch
                                        {
                                            InvDate = (System.DateTime)_linetable.Rows[0]["StartDato"];
                                        }

                                        decimal _totAmount = 0.00m;
                                        decimal.TryParse(_linetable.Rows[0]["Saldo"].ToString(), out _totAmount);


                                        // Hands the line id, interval, day-only invoice date and
                                        // Saldo to SetNextPeriod.
                                        bool NextPeriodSuccess = CreateAbbInvoice.SetNextPeriod(linecount, interval, InvDate.Date, _totAmount);
                                    }

                                    // The first and last created numbers feed the summary message;
                                    // if no invoice was created, the first stays empty.
                                    if (_fakidTop == "")
                                    {
                                        _fakidTop = _debid1.ToString();
                                    }

                                    _fakidBottom = _debid1.ToString();

                                    _runWaitForm.settext1("Bilag " + _debid1.ToString() + " er oprettet!", 100);

                                }
                                else
                                {
                                    // A failed group shows its AbbNr instead of a voucher number,
                                    // and its transaction is rolled back; the run continues with
                                    // the next group.
                                    _runWaitForm.settext1("Bilag " + ItemAbbNr.ToString() + " fejlede oprettelse af faktura!", 100);
                                    SqlTracking.RollBackTracking();
                                }



                                // The wait form is closed for each group, since a new one is shown
                                // for each group.
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }

                    }

                    // Reports the range from the first to the last created number, then closes the
                    // form whether or not every group succeeded.
                    MessageBox.Show("Opkrævningskørsel færdig!" +
                                    "\nBilag " + _fakidTop + " til " + _fakidBottom + " er oprettet", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
            }
        }



        /// <summary>
        /// Returns the first row of the item table whose VareNr equals the given number. It returns
        /// null when nothing matches or the lookup throws, for example for a null table or a
        /// missing VareNr column.
        /// </summary>
        private DataRow GetVareNummerRowFromDataTable(DataTable _dtVareSoeg, string _vareNo)
        {
            bool _found = false;
            DataRow _foundSearchedVare = null;

            try
            {
                // Single quotes are doubled so an item number containing a quote stays a valid
                // filter literal; null is treated as an empty number.
                DataRow[] _foundVareSoegRows = _dtVareSoeg.Select("VareNr='" + (_vareNo ?? "").Replace("'", "''") + "'");

                if (_foundVareSoegRows.Length > 0)
                {
                    _found = true;
                    _foundSearchedVare = _foundVareSoegRows[0];
                }
                else
                {
                    _found = false;
                    _foundSearchedVare = null;
                }
            }
            catch
            {
                _found = false;
                _foundSearchedVare = null;
            }

            return _foundSearchedVare;
        }



        /// <summary>
        /// ucbYear index 0 means the current year and index 1 the next year. The period becomes the
        /// whole selected month of that year, and the grid is reloaded; for example, month index 1
        /// gives the first to the last day of the second month.
        /// </summary>
        private void ucbMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                // The month is taken back from the start date just set, so both ends fall in the
                // same month.
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                check_if_ready();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                check_if_ready();
            }


        }

        /// <summary>
        /// Same recomputation as the month handler, triggered by a change of year.
        /// </summary>
        private void ucbYear_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (ucbYear.SelectedIndex == 0)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year);
                check_if_ready();
            }
            else if (ucbYear.SelectedIndex == 1)
            {
                dtpFromDate.DateTime = new DateTime(DateTime.Now.Year + 1, ucbMonth.SelectedIndex + 1, 1);
                dtpToDate.DateTime = DatesClass.GetEndDateOfMonth(dtpFromDate.DateTime.Month, DateTime.Now.Year + 1);
                check_if_ready();
            }
        }


        /// <summary>
        /// Any change of the include-earlier option reloads the grid, which drops all marks and
        /// amount edits.
        /// </summary>
        private void cbMedtagTidligere_CheckedChanged(object sender, EventArgs e)
        {
            check_if_ready();
        }

        /// <summary>
        /// A start date typed by hand reloads the grid with that date and the current end date.
        /// </summary>
        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            check_if_ready();
        }

        /// <summary>
        /// A changed end date reloads the grid in the same way.
        /// </summary>
        private void dtpToDate_ValueChanged(object sender, EventArgs e)
        {
            check_if_ready();
        }

        /// <summary>
        /// Ctrl+F in the remark box opens the fixed-text search. A chosen non-empty text replaces
        /// the box's content instead of being appended.
        /// </summary>
        private void tbBemaerkningTxt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.F)
            {
                // Suppressing the key press keeps the F from being typed into the box.
                e.SuppressKeyPress = true;

                if (tbBemaerkningTxt.Focused)
                {
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæser.. [ Faste tekster ]..", 500);


                    using (db_conn conn = new db_conn())
                    {

                        // The fixed texts are loaded, and the wait form is closed, before the
                        // search dialog opens.
                        DataTable _dt = db_text_archiv_func.Get_form_fixed_texts(5, conn.da);
                        _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);

                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                        DialogResult dialogResult = DialogResult.None;
                        // dialogResult is set by reference by the search; only OK with a non-empty
                        // text changes the box.
                        string _returnText = F5_search.search_of_fixed_text(_dt, "", ref dialogResult, "Text");
                        if (dialogResult == DialogResult.OK)
                        {
                            if (_returnText != "")
                            {
                                tbBemaerkningTxt.Focus();
                                this.ActiveControl = tbBemaerkningTxt;
                                tbBemaerkningTxt.Text = _returnText;

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each flag is cleared first so that ClickRow, which toggles, takes its marking path. Rows
        /// whose subscription ends too early prompt one at a time. The filter row is activated
        /// afterwards.
        /// </summary>
        private void buMarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in ultraGridMemFee.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = false;
                ClickRow(row);
            }

            ultraGridMemFee.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Each flag is set first so ClickRow takes its unmarking path, which clears every row
        /// without any prompt.
        /// </summary>
        private void buUnmarkAllFrom_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in ultraGridMemFee.Rows)
            {
                row.Cells["MakeThisDebitor"].Value = true;
                ClickRow(row);
            }

            ultraGridMemFee.Rows.FilterRow.Activate();
        }


        /// <summary>
        /// Toggles a row's mark. Marking checks whether the subscription ends before the end of the
        /// next billing period and asks for confirmation if it does; unmarking resets the colours.
        /// Either way the approve button is then set from InvLines.
        /// </summary>
        private bool ClickRow(UltraGridRow _thisRow)
        {

            bool shouldAllowMarked = true;

            bool MakeThisDebitorSelected = false;
            object value = _thisRow.Cells["MakeThisDebitor"].Value;
            // The flag is read through its string form, so DBNull counts as unmarked and leads to
            // marking.
            bool.TryParse(Convert.ToString(value), out MakeThisDebitorSelected);
            if (!MakeThisDebitorSelected)
            {
                // Hent slutdato fra valgte ABB linie.
                object value2 = _thisRow.Cells["SlutDato"].Value;
                DateTime endDate;
                // An empty or unparsable end date leaves DateTime.MinValue, which is treated below
                // as having no end.
                DateTime.TryParse(Convert.ToString(value2), out endDate);

                object value1= _thisRow.Cells["Interval"].Value;
                int interval_id = 0;
                int.TryParse(Convert.ToString(value1), out interval_id);
                string interval_str = Convert.ToString(_thisRow.Cells["MaanedStr"].Value);


  
                // find next faktura
                DateTime NextNextFaktura = (DateTime)_thisRow.Cells["NextFaktura"].Value;

                // End of the period the next invoice covers: the next invoice date plus one
                // interval less a day, as in the forward branch of the approval run. For example,
                // a quarterly line due on the 1st ends on the last day of the month two months
                // later. Unknown codes leave the date unchanged.
                switch (interval_id)
                {
                    case 0:
                        NextNextFaktura = NextNextFaktura.AddMonths(1);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 1:
                        NextNextFaktura = NextNextFaktura.AddMonths(3);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 2:
                        NextNextFaktura = NextNextFaktura.AddMonths(6);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 3:
                        NextNextFaktura = NextNextFaktura.AddYears(1);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 4:
                        NextNextFaktura = NextNextFaktura.AddDays(7);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 5:
                        NextNextFaktura = NextNextFaktura.AddDays(14);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 6:
                        NextNextFaktura = NextNextFaktura.AddDays(21);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 7:
                        NextNextFaktura = NextNextFaktura.AddMonths(2);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 8:
                        NextNextFaktura = NextNextFaktura.AddMonths(4);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 9:
                        NextNextFaktura = NextNextFaktura.AddYears(2);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                    case 10:
                        NextNextFaktura = NextNextFaktura.AddYears(3);
                        NextNextFaktura = NextNextFaktura.AddDays(-1);
                        break;
                }

                bool shouldMarkForAbbBilag = false;

                // Marks without asking when there is no end date or it falls after that period
                // end. An end date on or before it asks OK or Cancel, and Cancel leaves the row
                // unmarked.
                if (endDate.Date == DateTime.MinValue || endDate.Date > NextNextFaktura.Date)
                {
                    shouldMarkForAbbBilag = true;
                }
                else
                {
                    if (MessageBoxLandaro.Show("Dato konfilkt", "Abonnementet udløber før " + NextNextFaktura.ToString("dd-MM-yyyy") + " (" + interval_str + ")." + Environment.NewLine + "Ønsker du stadigvæk at mærkere denne linje?" + Environment.NewLine + "(Udløbsdato: " + endDate.Date.ToString("dd-MM-yyyy") + ")", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        shouldMarkForAbbBilag = true;
                    }
                }

                if (shouldMarkForAbbBilag)
                {
                    _thisRow.Cells["MakeThisDebitor"].Value = true;
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                    _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                    // The green style is what InitializeRow checks to tell marked rows from rows
                    // to reset.
                    _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";


                    _thisRow.Refresh();
                }
            }
            else
            {
                // Unmarking forces black on white in the checkbox cell and clears the row style.
                _thisRow.Cells["MakeThisDebitor"].Value = false;
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = System.Drawing.Color.White;

                _thisRow.Appearance.StyleResourceName = "";


                _thisRow.Refresh();
            }

            // Ends any cell edit in progress before the approve button state is recomputed from
            // InvLines.
            ultraGridMemFee.PerformAction(UltraGridAction.ExitEditMode);

            if (check_has_selected())
                uBuGodkend.Enabled = true;
            else
                uBuGodkend.Enabled = false;

            return(shouldAllowMarked);
        }


        private bool Validate_line_cell(UltraGridCell current_Cell, ref string errormessage)
        {
            bool _valid = true;

            if (!_valid)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }

            return _valid;
        }

        #endregion

        /// <summary>
        /// Disposes the components container together with the form when disposing is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The period controls sit in the top panel, and the remark, total,
        /// approve and print buttons sit above the grid; the calculator control is hidden. Approve
        /// and print start disabled until a load or a mark enables them. ucbYear holds exactly two
        /// items, whose indexes match the current-year and next-year branches. All event handlers,
        /// including Load, are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbbCharging));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton calculatorButton1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton(Infragistics.Win.UltraWinEditors.UltraWinCalc.ButtonDataKind.NormalButton);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this.AbbCharging_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.ultraGridMemFee = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraPanel3 = new Infragistics.Win.Misc.UltraPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label29 = new System.Windows.Forms.Label();
            this.lCabinetCountNow = new System.Windows.Forms.Label();
            this.uBuGodkend = new Infragistics.Win.Misc.UltraButton();
            this.buPrint = new Infragistics.Win.Misc.UltraButton();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.tbBemaerkningTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tbTotalGroupAndSub = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.buUnmarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.buMarkAllFrom = new Infragistics.Win.Misc.UltraButton();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.dtpFromDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label6 = new System.Windows.Forms.Label();
            this.cbMedtagTidligere = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.ucbYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ucbMonth = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.dtpToDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.dtpInvoiceDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._AbbCharging_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.AbbCharging_Fill_Panel.ClientArea.SuspendLayout();
            this.AbbCharging_Fill_Panel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMemFee)).BeginInit();
            this.panel1.SuspendLayout();
            this.ultraPanel3.ClientArea.SuspendLayout();
            this.ultraPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbBemaerkningTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            this.panel3.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            // 
            // AbbCharging_Fill_Panel.ClientArea
            // 
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel4);
            this.AbbCharging_Fill_Panel.ClientArea.Controls.Add(this.panel3);
            this.AbbCharging_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.AbbCharging_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AbbCharging_Fill_Panel.Location = new System.Drawing.Point(8, 32);
            this.AbbCharging_Fill_Panel.Name = "AbbCharging_Fill_Panel";
            this.AbbCharging_Fill_Panel.Size = new System.Drawing.Size(1654, 740);
            this.AbbCharging_Fill_Panel.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.ultraGridMemFee);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 79);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1654, 661);
            this.panel4.TabIndex = 623;
            // 
            // ultraGridMemFee
            // 
            this.ultraGridMemFee.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.ultraGridMemFee.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMemFee.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridMemFee.DisplayLayout.GroupByBox.Hidden = true;
            this.ultraGridMemFee.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridMemFee.DisplayLayout.MaxRowScrollRegions = 1;
            this.ultraGridMemFee.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.ultraGridMemFee.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.ultraGridMemFee.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.ultraGridMemFee.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
            this.ultraGridMemFee.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMemFee.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridMemFee.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ultraGridMemFee.DisplayLayout.Override.CellPadding = 0;
            this.ultraGridMemFee.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridMemFee.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendLastColumn;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.ultraGridMemFee.DisplayLayout.Override.RowSelectorWidth = 45;
            this.ultraGridMemFee.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.ultraGridMemFee.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ultraGridMemFee.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridMemFee.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridMemFee.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridMemFee.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridMemFee.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.ultraGridMemFee.Location = new System.Drawing.Point(0, 210);
            this.ultraGridMemFee.Name = "ultraGridMemFee";
            this.ultraGridMemFee.Size = new System.Drawing.Size(1652, 449);
            this.ultraGridMemFee.TabIndex = 623;
            this.ultraGridMemFee.Text = "ultraGrid1";
            this.ultraGridMemFee.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridMemFee_AfterCellUpdate);
            this.ultraGridMemFee.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridMemFee_InitializeLayout);
            this.ultraGridMemFee.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridMemFee_InitializeRow);
            this.ultraGridMemFee.AfterRowActivate += new System.EventHandler(this.ultraGridMemFee_AfterRowActivate);
            this.ultraGridMemFee.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ultraGridMemFee_KeyDown);
            this.ultraGridMemFee.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ultraGridMemFee_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.ultraPanel3);
            this.panel1.Controls.Add(this.ultraPanel2);
            this.panel1.Controls.Add(this.buUnmarkAllFrom);
            this.panel1.Controls.Add(this.buMarkAllFrom);
            this.panel1.Controls.Add(this.ultraCalculator1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1652, 210);
            this.panel1.TabIndex = 622;
            // 
            // ultraPanel3.ClientArea
            // 
            this.ultraPanel3.ClientArea.Controls.Add(this.pictureBox1);
            this.ultraPanel3.ClientArea.Controls.Add(this.label29);
            this.ultraPanel3.ClientArea.Controls.Add(this.lCabinetCountNow);
            this.ultraPanel3.ClientArea.Controls.Add(this.uBuGodkend);
            this.ultraPanel3.ClientArea.Controls.Add(this.buPrint);
            this.ultraPanel3.Location = new System.Drawing.Point(464, 3);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new System.Drawing.Size(162, 166);
            this.ultraPanel3.TabIndex = 669;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(20, 20);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 606;
            this.pictureBox1.TabStop = false;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label29.ForeColor = System.Drawing.Color.Green;
            this.label29.Location = new System.Drawing.Point(28, 8);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(98, 15);
            this.label29.TabIndex = 605;
            this.label29.Text = "Antal behandlet: ";
            // 
            // lCabinetCountNow
            // 
            this.lCabinetCountNow.AutoSize = true;
            this.lCabinetCountNow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.lCabinetCountNow.ForeColor = System.Drawing.Color.Green;
            this.lCabinetCountNow.Location = new System.Drawing.Point(132, 8);
            this.lCabinetCountNow.Name = "lCabinetCountNow";
            this.lCabinetCountNow.Size = new System.Drawing.Size(14, 15);
            this.lCabinetCountNow.TabIndex = 588;
            this.lCabinetCountNow.Text = "0";
            // 
            // uBuGodkend
            // 
            appearance1.StyleLibraryName = "LandaroStyle";
            appearance1.StyleResourceName = "btn_green_120_40";
            this.uBuGodkend.Appearance = appearance1;
            this.uBuGodkend.Enabled = false;
            this.uBuGodkend.Location = new System.Drawing.Point(19, 30);
            this.uBuGodkend.Name = "uBuGodkend";
            this.uBuGodkend.Padding = new System.Drawing.Size(15, 0);
            this.uBuGodkend.ShowOutline = false;
            this.uBuGodkend.Size = new System.Drawing.Size(120, 40);
            this.uBuGodkend.TabIndex = 10;
            this.uBuGodkend.Text = "Godkend";
            this.uBuGodkend.Click += new System.EventHandler(this.uBuGodkend_Click);
            // 
            // buPrint
            // 
            appearance2.StyleLibraryName = "LandaroStyle";
            appearance2.StyleResourceName = "btn_yellow_120_40";
            this.buPrint.Appearance = appearance2;
            this.buPrint.Enabled = false;
            this.buPrint.Location = new System.Drawing.Point(19, 113);
            this.buPrint.Name = "buPrint";
            this.buPrint.Padding = new System.Drawing.Size(3, 0);
            this.buPrint.ShowOutline = false;
            this.buPrint.Size = new System.Drawing.Size(120, 40);
            this.buPrint.TabIndex = 20;
            this.buPrint.Text = "Print oversigt";
            this.buPrint.Click += new System.EventHandler(this.buPrint_Click);
            // 
            // ultraPanel2.ClientArea
            // 
            this.ultraPanel2.ClientArea.Controls.Add(this.label5);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbBemaerkningTxt);
            this.ultraPanel2.ClientArea.Controls.Add(this.label4);
            this.ultraPanel2.ClientArea.Controls.Add(this.label22);
            this.ultraPanel2.ClientArea.Controls.Add(this.tbTotalGroupAndSub);
            this.ultraPanel2.Location = new System.Drawing.Point(6, 3);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new System.Drawing.Size(452, 166);
            this.ultraPanel2.TabIndex = 668;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(78, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 13);
            this.label5.TabIndex = 616;
            this.label5.Text = "Ctrl+F for at hente en fast tekst";
            // 
            // tbBemaerkningTxt
            // 
            this.tbBemaerkningTxt.AcceptsReturn = true;
            this.tbBemaerkningTxt.Location = new System.Drawing.Point(81, 18);
            this.tbBemaerkningTxt.Multiline = true;
            this.tbBemaerkningTxt.Name = "tbBemaerkningTxt";
            this.tbBemaerkningTxt.Size = new System.Drawing.Size(356, 62);
            this.tbBemaerkningTxt.TabIndex = 10;
            this.tbBemaerkningTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbBemaerkningTxt_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label4.Location = new System.Drawing.Point(5, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 615;
            this.label4.Text = "Bemærkning:";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.label22.Location = new System.Drawing.Point(3, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 25);
            this.label22.TabIndex = 606;
            this.label22.Text = "Total";
            // 
            // tbTotalGroupAndSub
            // 
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance3.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance3.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance3.BackColorDisabled2 = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            appearance3.ForeColor = System.Drawing.Color.White;
            appearance3.TextHAlignAsString = "Right";
            this.tbTotalGroupAndSub.Appearance = appearance3;
            this.tbTotalGroupAndSub.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.tbTotalGroupAndSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.tbTotalGroupAndSub.Location = new System.Drawing.Point(81, 113);
            this.tbTotalGroupAndSub.Name = "tbTotalGroupAndSub";
            this.tbTotalGroupAndSub.ReadOnly = true;
            this.tbTotalGroupAndSub.Size = new System.Drawing.Size(356, 41);
            this.tbTotalGroupAndSub.TabIndex = 20;
            this.tbTotalGroupAndSub.UseAppStyling = false;
            // 
            // buUnmarkAllFrom
            // 
            appearance4.Image = ((object)(resources.GetObject("appearance4.Image")));
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            this.buUnmarkAllFrom.Appearance = appearance4;
            this.buUnmarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buUnmarkAllFrom.Location = new System.Drawing.Point(42, 175);
            this.buUnmarkAllFrom.Name = "buUnmarkAllFrom";
            this.buUnmarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buUnmarkAllFrom.ShowOutline = false;
            this.buUnmarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buUnmarkAllFrom.TabIndex = 667;
            this.buUnmarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buUnmarkAllFrom.Click += new System.EventHandler(this.buUnmarkAllFrom_Click);
            // 
            // buMarkAllFrom
            // 
            appearance5.Image = ((object)(resources.GetObject("appearance5.Image")));
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.buMarkAllFrom.Appearance = appearance5;
            this.buMarkAllFrom.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3D;
            this.buMarkAllFrom.Location = new System.Drawing.Point(6, 175);
            this.buMarkAllFrom.Name = "buMarkAllFrom";
            this.buMarkAllFrom.Padding = new System.Drawing.Size(3, 0);
            this.buMarkAllFrom.ShowOutline = false;
            this.buMarkAllFrom.Size = new System.Drawing.Size(30, 27);
            this.buMarkAllFrom.TabIndex = 666;
            this.buMarkAllFrom.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMarkAllFrom.Click += new System.EventHandler(this.buMarkAllFrom_Click);
            // 
            // ultraCalculator1
            // 
            calculatorButton1.Key = ".";
            calculatorButton1.KeyCodeAlternateValue = System.Windows.Forms.Keys.OemPeriod;
            calculatorButton1.KeyCodeValue = System.Windows.Forms.Keys.Decimal;
            calculatorButton1.Text = ",";
            this.ultraCalculator1.Buttons.AddRange(new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButton[] {
            calculatorButton1});
            this.ultraCalculator1.Location = new System.Drawing.Point(799, 8);
            this.ultraCalculator1.Name = "ultraCalculator1";
            this.ultraCalculator1.Size = new System.Drawing.Size(30, 24);
            this.ultraCalculator1.TabIndex = 643;
            this.ultraCalculator1.Text = "0,";
            this.ultraCalculator1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ultraPanel1);
            this.panel3.Controls.Add(this.ultraPictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1654, 79);
            this.panel3.TabIndex = 622;
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpFromDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.label6);
            this.ultraPanel1.ClientArea.Controls.Add(this.cbMedtagTidligere);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox6);
            this.ultraPanel1.ClientArea.Controls.Add(this.ucbYear);
            this.ultraPanel1.ClientArea.Controls.Add(this.label1);
            this.ultraPanel1.ClientArea.Controls.Add(this.label3);
            this.ultraPanel1.ClientArea.Controls.Add(this.ucbMonth);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpToDate);
            this.ultraPanel1.ClientArea.Controls.Add(this.label2);
            this.ultraPanel1.ClientArea.Controls.Add(this.pictureBox9);
            this.ultraPanel1.ClientArea.Controls.Add(this.dtpInvoiceDate);
            this.ultraPanel1.Location = new System.Drawing.Point(8, 6);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(787, 66);
            this.ultraPanel1.TabIndex = 624;
            // 
            // dtpFromDate
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.Appearance = appearance6;
            this.dtpFromDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpFromDate.BackColor = System.Drawing.Color.White;
            this.dtpFromDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.Location = new System.Drawing.Point(106, 30);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.NullText = "00-00-0000";
            this.dtpFromDate.Size = new System.Drawing.Size(96, 21);
            this.dtpFromDate.TabIndex = 30;
            this.dtpFromDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpFromDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpFromDate.ValueChanged += new System.EventHandler(this.dtpFromDate_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(208, 34);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(10, 13);
            this.label6.TabIndex = 625;
            this.label6.Text = "-";
            // 
            // cbMedtagTidligere
            // 
            this.cbMedtagTidligere.AutoSize = true;
            this.cbMedtagTidligere.BackColor = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.BackColorInternal = System.Drawing.Color.Transparent;
            this.cbMedtagTidligere.Location = new System.Drawing.Point(341, 34);
            this.cbMedtagTidligere.Name = "cbMedtagTidligere";
            this.cbMedtagTidligere.Size = new System.Drawing.Size(209, 17);
            this.cbMedtagTidligere.TabIndex = 60;
            this.cbMedtagTidligere.Text = "Medtag tidligere ikke opkrævet linjer?";
            this.cbMedtagTidligere.UseAppStyling = false;
            this.cbMedtagTidligere.CheckedChanged += new System.EventHandler(this.cbMedtagTidligere_CheckedChanged);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
            this.pictureBox6.Location = new System.Drawing.Point(7, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(20, 20);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox6.TabIndex = 616;
            this.pictureBox6.TabStop = false;
            // 
            // ucbYear
            // 
            appearance7.TextHAlignAsString = "Center";
            this.ucbYear.Appearance = appearance7;
            this.ucbYear.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucbYear.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.ucbYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem1.DataValue = ((short)(0));
            valueListItem1.DisplayText = "Indeværende år";
            valueListItem2.DataValue = ((short)(1));
            valueListItem2.DisplayText = "Næste år";
            this.ucbYear.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.ucbYear.Location = new System.Drawing.Point(224, 3);
            this.ucbYear.Name = "ucbYear";
            this.ucbYear.Size = new System.Drawing.Size(96, 21);
            this.ucbYear.TabIndex = 20;
            this.ucbYear.SelectionChangeCommitted += new System.EventHandler(this.ucbYear_SelectionChangeCommitted);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label1.Location = new System.Drawing.Point(33, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 614;
            this.label1.Text = "Periode:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label3.Location = new System.Drawing.Point(33, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 622;
            this.label3.Text = "Vælg måned";
            // 
            // ucbMonth
            // 
            appearance8.TextHAlignAsString = "Center";
            this.ucbMonth.Appearance = appearance8;
            this.ucbMonth.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.ucbMonth.DropDownListAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.ucbMonth.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.ucbMonth.Location = new System.Drawing.Point(106, 3);
            this.ucbMonth.Name = "ucbMonth";
            this.ucbMonth.Size = new System.Drawing.Size(96, 21);
            this.ucbMonth.TabIndex = 10;
            this.ucbMonth.SelectionChangeCommitted += new System.EventHandler(this.ucbMonth_SelectionChangeCommitted);
            // 
            // dtpToDate
            // 
            appearance9.BackColor = System.Drawing.Color.White;
            this.dtpToDate.Appearance = appearance9;
            this.dtpToDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpToDate.BackColor = System.Drawing.Color.White;
            this.dtpToDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.Location = new System.Drawing.Point(224, 30);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.NullText = "00-00-0000";
            this.dtpToDate.Size = new System.Drawing.Size(96, 21);
            this.dtpToDate.TabIndex = 40;
            this.dtpToDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpToDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpToDate.ValueChanged += new System.EventHandler(this.dtpToDate_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label2.Location = new System.Drawing.Point(367, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 620;
            this.label2.Text = "Fakturadato";
            // 
            // pictureBox9
            // 
            this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
            this.pictureBox9.Location = new System.Drawing.Point(341, 4);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(20, 20);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 618;
            this.pictureBox9.TabStop = false;
            // 
            // dtpInvoiceDate
            // 
            appearance10.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.Appearance = appearance10;
            this.dtpInvoiceDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.MonthAndYear;
            this.dtpInvoiceDate.BackColor = System.Drawing.Color.White;
            this.dtpInvoiceDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.dtpInvoiceDate.Location = new System.Drawing.Point(437, 3);
            this.dtpInvoiceDate.Name = "dtpInvoiceDate";
            this.dtpInvoiceDate.NullText = "00-00-0000";
            this.dtpInvoiceDate.Size = new System.Drawing.Size(96, 21);
            this.dtpInvoiceDate.TabIndex = 50;
            this.dtpInvoiceDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.dtpInvoiceDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraPictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.ultraPictureBox1.Location = new System.Drawing.Point(1488, 6);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox1.Size = new System.Drawing.Size(159, 66);
            this.ultraPictureBox1.TabIndex = 623;
            this.ultraPictureBox1.UseAppStyling = false;
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Left
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Name = "_AbbCharging_UltraFormManager_Dock_Area_Left";
            this._AbbCharging_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Right
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(1662, 32);
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Name = "_AbbCharging_UltraFormManager_Dock_Area_Right";
            this._AbbCharging_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(8, 740);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Top
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Name = "_AbbCharging_UltraFormManager_Dock_Area_Top";
            this._AbbCharging_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(1670, 32);
            // 
            // _AbbCharging_UltraFormManager_Dock_Area_Bottom
            // 
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 772);
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Name = "_AbbCharging_UltraFormManager_Dock_Area_Bottom";
            this._AbbCharging_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(1670, 8);
            // 
            // AbbCharging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1670, 780);
            this.Controls.Add(this.AbbCharging_Fill_Panel);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._AbbCharging_UltraFormManager_Dock_Area_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AbbCharging";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Abonnements opkrævning";
            this.Load += new System.EventHandler(this.AbbCharging_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.AbbCharging_Fill_Panel.ClientArea.ResumeLayout(false);
            this.AbbCharging_Fill_Panel.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridMemFee)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ultraPanel3.ClientArea.ResumeLayout(false);
            this.ultraPanel3.ClientArea.PerformLayout();
            this.ultraPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbBemaerkningTxt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalGroupAndSub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtpFromDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedtagTidligere)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ucbMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpToDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpInvoiceDate)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
