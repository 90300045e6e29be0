/*
 * Event handlers for the `grid_lines` invoice-line grid on the `work_order` form. The handlers
 * react to cancelled edits, to committing a row, to selection and activation changes, to
 * double-clicks and to drag starts. Before a "Vare" row is committed, the product is read from the
 * database and the row is filled with product, account, excise, VAT and audit values, then
 * recalculated through `BeregnLinje`. Selecting or activating a row recomputes that row's
 * discount, VAT base, VAT and total into the summary text boxes below the grid. All handlers act
 * on `grid_lines.ActiveRow`, so which row is active decides which line they change.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.ThirdParty;
using Landaro.Utilities;
using FastReport;
using FastReport.Export.Pdf;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// Empty handler: committed rows need no follow-up here, because all row filling happens in
        /// `gridFakLin_BeforeRowUpdate`.
        /// </summary>
        void gridFakLin_AfterRowUpdate(object sender, RowEventArgs e)
        {
        }

        /// <summary>
        /// Discards the pending cell edit, makes sure the grid still holds at least one row, and
        /// leaves exactly one row active and selected.
        /// </summary>
        void gridFakLin_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int a = -1;
            // Rolls back the uncommitted change in `ds_lines` through the binding source before
            // the grid is repositioned, so the row shown afterwards holds the restored values.
            DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_lines, ds_lines, lines_tbl_name, 1, true, "Id");
            // Moves to the last row before the row count is checked and the active index is read,
            // so `a` normally ends up as that last row's index.
            grid_lines.PerformAction(UltraGridAction.LastRowFirstCell);
            if (grid_lines.Rows.Count == 0)
            {
                // An empty grid would leave nothing to activate, so a fresh row is inserted to
                // keep the grid editable.
                InsertNewRowIntoGrid();
            }
            // The active index is captured before activation is cleared, because clearing it makes
            // `ActiveRow` null.
            if (grid_lines.ActiveRow != null) a = grid_lines.ActiveRow.Index;
            // Activation and selection are both cleared so that exactly one row ends up selected
            // after reactivation.
            grid_lines.ActiveRow = null;
            grid_lines.Selected.Rows.Clear();
            try
            {
                // When no row was active, the fallback activates the last row if there is one;
                // with zero rows nothing is activated.
                if (a != -1)
                {
                    grid_lines.Rows[a].Activate();
                    grid_lines.ActiveRow.Selected = true;
                }
                else
                {
                    if (grid_lines.Rows.Count > 0)
                    {
                        grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                        grid_lines.ActiveRow.Selected = true;
                    }
                }
            }
            catch (Exception err)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", err, "");
            }

        }

        /// <summary>
        /// Runs before the active row is committed. It changes only rows whose `LinieType` is
        /// "Vare" and whose `VareNr` is not empty; "Tekst" rows return at once and every other line
        /// type passes through untouched.
        /// </summary>
        void gridFakLin_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {

            if (grid_lines.ActiveRow != null)
            {
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst") return;
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    // `logTime` switches on the stopwatch checkpoints "#1" to "#6", which pop up
                    // the elapsed time as hh:mm:ss.cc in a message box and then keep timing.
                    var logTime = false;
                    Stopwatch stopWatch = new Stopwatch();
                    if (logTime) stopWatch.Start();

                    string grid_varenr = "";
                    // A null `VareNr` leaves `grid_varenr` empty, and the `IsNullOrEmpty` check
                    // below then skips every database lookup and every row change.
                    if (grid_lines.ActiveRow.Cells["VareNr"].Value != null)
                        grid_varenr = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                    try
                    {

                        if (logTime)
                        {
                            stopWatch.Stop();
                            TimeSpan ts = stopWatch.Elapsed;
                            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                               ts.Hours, ts.Minutes, ts.Seconds,
                                                               ts.Milliseconds / 10);
                            LandaroMessageBox.Show("#1" + elapsedTime);
                            stopWatch.Start();
                        }

                        if (!String.IsNullOrEmpty(grid_varenr))
                        {
                            DataTable dt = new DataTable();
                            // One connection is opened for both the product lookup and the account
                            // lookup, and it is disposed when the block ends.
                            using (var db = new db_conn((Name)))
                            {
                                // `_product_active_if_not_active` is passed into the lookup; the
                                // first returned row is the only one used as the product.
                                dt = db_products_func.get_product_by_no(grid_varenr, _product_active_if_not_active, db.da, db.cn);

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#2" + elapsedTime);
                                    stopWatch.Start();
                                }

                                // An unknown item number returns before any cell is written, so
                                // the row is committed exactly as the user typed it.
                                if (dt.Rows.Count == 0) return;

                                // This inner try covers only the account and cost-price part: an
                                // error here is logged and reported, and the rest of the row
                                // filling still runs.
                                try
                                {

                                    DataTable dt_konto = new DataTable();
                                    var grpTjek = 0;
                                    // Both the product group and the customer group must parse as
                                    // integers before the sales-account lookup runs; if either
                                    // fails, `dt_konto` stays empty and all three account cells
                                    // receive `fejlkonto`.
                                    bool moms_grp = Int32.TryParse(dt.Rows[0]["Gruppe"].ToString(), out grpTjek);
                                    var kundeGruppe = 0;
                                    // The customer group is looked up in `_dtDebitor` by the text
                                    // currently shown in the customer combo, so it follows the
                                    // selected customer at commit time.
                                    bool debitor_grp = Int32.TryParse(GetDebitorGruppe(_dtDebitor, ((UltraCombo)cbFakKundeNr).Text).ToString(), out kundeGruppe);
                                    if (moms_grp && debitor_grp)
                                    {
                                        dt_konto = db_accounting_func.get_sales_accounting(grpTjek, kundeGruppe, db.da);
                                    }

                                    // Null database values become 0 for the VAT code and the
                                    // group; any other non-int value would throw and land in the
                                    // catch below.
                                    grid_lines.ActiveRow.Cells["VareMomsKode"].Value = dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                    grid_lines.ActiveRow.Cells["VareGruppe"].Value = dt.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt.Rows[0]["Gruppe"] : 0;

                                    // Only items with `Varetype` 5 get their cost price rewritten.
                                    // If `auto_recalc_stykliste` is set, the cost is calculated
                                    // from `grid_varenr`; otherwise the stored `StdKost` is used.
                                    // In both branches a failure writes 0.00.
                                    if (int.Parse(dt.Rows[0]["Varetype"].ToString()) == 5)
                                    {
                                        if (generally_settings.auto_recalc_stykliste)
                                        {
                                            try
                                            {
                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste(grid_varenr);
                                            }
                                            catch
                                            {
                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00m;
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = (dt.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt.Rows[0]["StdKost"] : 0.00m);
                                            }
                                            catch
                                            {
                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00m;
                                            }
                                        }
                                    }

                                    try
                                    {
                                        // Each of the three account cells falls back to
                                        // `fejlkonto` on its own when the lookup returns an empty
                                        // string for that account. The cells are also set to
                                        // `fejlkonto` when no row is found or reading fails.
                                        if (dt_konto.Rows.Count > 0)
                                        {
                                            grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = dt_konto.Rows[0]["VareSalgFinansNr"];
                                            grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = dt_konto.Rows[0]["VareForbrugFinansNr"];
                                            grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = dt_konto.Rows[0]["LagerFinansNr"];
                                            if (Convert.ToString(dt_konto.Rows[0]["VareSalgFinansNr"]) == "") grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                            if (Convert.ToString(dt_konto.Rows[0]["VareForbrugFinansNr"]) == "") grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                            if (Convert.ToString(dt_konto.Rows[0]["LagerFinansNr"]) == "") grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                        else
                                        {
                                            grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                            grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                            grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                    catch
                                    {
                                        grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                        grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                        grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                    }

                                }
                                catch (Exception err)
                                {
                                    // The message shown to the user names the item number taken
                                    // from the row, so the user can see which item lacks a
                                    // sales-account setup.
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_BeforeRowUpdate (#Kont)", err, "varenr.: " + grid_lines.ActiveRow.Cells["VareNr"].Value);
                                    LandaroMessageBox.Show("Varegruppe salgskontering på vare nr. " + grid_lines.ActiveRow.Cells["VareNr"].Value + " findes ikke !!!");
                                }

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#3" + elapsedTime);
                                    stopWatch.Start();
                                }

                                // Fixed defaults are written for weight, transaction type,
                                // warehouse, batch, serial/batch code and the Intrastat number.
                                // `Lagerkode` and `Transportmaade` come straight from the product
                                // row; a null in either would throw here and reach the outer
                                // catch.
                                grid_lines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00m;
                                grid_lines.ActiveRow.Cells["LagerKode"].Value = (int)dt.Rows[0]["Lagerkode"];

                                grid_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                                grid_lines.ActiveRow.Cells["TransportMåde"].Value = (string)dt.Rows[0]["Transportmaade"];
                                grid_lines.ActiveRow.Cells["Lager"].Value = "";
                                grid_lines.ActiveRow.Cells["BatchNr"].Value = 0;
                                grid_lines.ActiveRow.Cells["SnBnKode"].Value = 0;
                                grid_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;

                                // `salgsPrisRV` holds the product's `excise_tax`, or 0 if it does
                                // not parse. The three other excise values start at 0 and are
                                // computed only when the customer's currency differs from
                                // `GlobalVar.ActiveStdValuta`; in that case quantity, excise and
                                // `kurs` are converted into per-unit and per-line amounts.
                                decimal salgsPrisRV = 0.00m;
                                decimal.TryParse(dt.Rows[0]["excise_tax"].ToString(), out salgsPrisRV);
                                decimal varetilbudsPrisLC = 0.00m;
                                decimal varetilbudsPrisLine = 0.00m;
                                decimal varetilbudsPrisLineRV = 0.00m;

                                if (_debitorValuta != GlobalVar.ActiveStdValuta)
                                {
                                    decimal grid_qty = 0.00m;
                                    // `Antal` is parsed with 0 as fallback, but `Value.ToString()`
                                    // on a null quantity throws before `TryParse` runs.
                                    Decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out grid_qty);
                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(grid_qty, salgsPrisRV, kurs, _debitorValuta, ref varetilbudsPrisLC, ref varetilbudsPrisLine, ref varetilbudsPrisLineRV);

                                }

                                // Per-unit and per-line excise cells are written before
                                // `BeregnLinje`, so the line calculation sees the current excise
                                // values.
                                grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = varetilbudsPrisLC;
                                grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = salgsPrisRV;
                                grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = varetilbudsPrisLine;
                                grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = varetilbudsPrisLineRV;

                                // If the user is editing the `Avance` column, the line is
                                // recalculated from the margin; in every other case, including no
                                // active cell, it is recalculated from the total. This has to
                                // happen before VAT because the VAT steps read the resulting
                                // `Ialt`.
                                if (grid_lines.ActiveCell != null)
                                {
                                    if (grid_lines.ActiveCell.Column.Key == "Avance")
                                        BeregnLinje(cal_line_approach.avance);
                                    else
                                        BeregnLinje(cal_line_approach.total);
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.total);
                                }

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#4" + elapsedTime);
                                    stopWatch.Start();
                                }

                                // The VAT code decides how `Moms` is derived from `Ialt`. Code 0
                                // adds VAT on top, code 1 extracts VAT already included in the
                                // amount, and code 2 sets both percentage and amount to zero. Any
                                // other code leaves `MomsPct` and `Moms` as they were.
                                int salgsMomsKode = dt.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                if (salgsMomsKode == 0)
                                {
                                    grid_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    // Code 0 example: `Ialt` 100 with `tbMomsPct` 25 gives 100 ×
                                    // 25 / 100 = 25.00. Amounts are rounded to 2 decimals with
                                    // midpoint away from zero.
                                    var calcWoVat = Math.Round(Convert.ToDecimal(grid_lines.ActiveRow.Cells["Ialt"].Value.ToString()) * Convert.ToDecimal(tbMomsPct.Text) / 100, 2, MidpointRounding.AwayFromZero);
                                    grid_lines.ActiveRow.Cells["Moms"].Value = calcWoVat;
                                }

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#5" + elapsedTime);
                                    stopWatch.Start();
                                }

                                if (salgsMomsKode == 1)
                                {
                                    grid_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    // Code 1 example: `Ialt` 125 with 25 % gives 125 − 125 / 1.25
                                    // = 125 − 100 = 25.00.
                                    var calcWoVat = Math.Round(Convert.ToDecimal(grid_lines.ActiveRow.Cells["Ialt"].Value.ToString()) - Convert.ToDecimal(grid_lines.ActiveRow.Cells["Ialt"].Value.ToString()) / (1 + Convert.ToDecimal(tbMomsPct.Text) / 100), 2, MidpointRounding.AwayFromZero);
                                    grid_lines.ActiveRow.Cells["Moms"].Value = calcWoVat;
                                }

                                if (salgsMomsKode == 2)
                                {
                                    grid_lines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                    grid_lines.ActiveRow.Cells["Moms"].Value = 0.00m;
                                }

                                // Export number and the two `Str` fields are reset to empty or 0
                                // for every committed "Vare" line.
                                grid_lines.ActiveRow.Cells["EkspNr"].Value = "";
                                grid_lines.ActiveRow.Cells["StrTab"].Value = 0;
                                grid_lines.ActiveRow.Cells["StrKod"].Value = 0;

                                short varetype;
                                varetype = -1;
                                // The parsed `VareType` is written to the row and then drives both
                                // the type label and the main-item link below.
                                short.TryParse(dt.Rows[0]["VareType"].ToString(), out varetype);
                                grid_lines.ActiveRow.Cells["Varetype"].Value = varetype;

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#5" + elapsedTime);
                                    stopWatch.Start();
                                }


                                tbLinjeVareType.Text = "";
                                // Only types 0 and 1 have a label; -1 and every other value clear
                                // `tbLinjeVareType`.
                                switch (varetype)
                                {
                                    case -1:
                                        tbLinjeVareType.Text = "";
                                        break;
                                    case 0:
                                        tbLinjeVareType.Text = "Vare";
                                        break;
                                    case 1:
                                        tbLinjeVareType.Text = "Ydelse";
                                        break;
                                    default:
                                        tbLinjeVareType.Text = "";
                                        break;
                                }

                                // For types 4 and 5 the row is its own main item, so `HovedVareNr`
                                // is set to the line's `VareNr`.
                                switch (varetype)
                                {
                                    case 4:
                                        grid_lines.ActiveRow.Cells["HovedVareNr"].Value = grid_lines.ActiveRow.Cells["VareNr"].Value;
                                        break;
                                    case 5:
                                        grid_lines.ActiveRow.Cells["HovedVareNr"].Value = grid_lines.ActiveRow.Cells["VareNr"].Value;
                                        break;
                                }

                                // Each committed "Vare" line is stamped with the current time and
                                // the current user id.
                                grid_lines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                grid_lines.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;

                                if (logTime)
                                {
                                    stopWatch.Stop();
                                    TimeSpan ts = stopWatch.Elapsed;
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                                                       ts.Hours, ts.Minutes, ts.Seconds,
                                                                       ts.Milliseconds / 10);
                                    LandaroMessageBox.Show("#6" + elapsedTime);
                                    stopWatch.Start();
                                }
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        // Any error not handled above, including a failed product lookup or a bad
                        // cast, is logged by email with the item number and does not stop the
                        // commit.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_BeforeRowUpdate (#Vare)", err, "gridvarenr: " + grid_varenr);
                    }
                }
            }

        }


        /// <summary>
        /// Empty handler: leaving a cell triggers no check or recalculation here.
        /// </summary>
        void gridFakLin_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Refreshes the detail boxes for the active row. It shows the discount amount and sets
        /// whether `Antal` can be edited for that line type, then shows the VAT base, the VAT and
        /// the total including VAT.
        /// </summary>
        void gridFakLin_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            decimal grid_linjeRabat = 0.00m;
            decimal grid_Rabat = 0.00m;
            decimal grid_antal = 0.00m;
            decimal grid_Pris = 0.00m;

            if (grid_lines.ActiveRow != null)
            {
                try
                {
                    // Unparsable discount, quantity or price texts stay at 0, and the discount
                    // amount stays 0 unless the percentage is positive and the price is non-zero.
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out grid_linjeRabat);
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out grid_antal);
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Text, out grid_Pris);
                    if (grid_linjeRabat > 0.00m && grid_Pris != 0.00m)
                    {
                        // Example: `Antal` 2, `Pris` 50 and `RabatPct` 10 give 2 × 50 / 100 × 10 =
                        // 10.00.
                        grid_Rabat = grid_antal * grid_Pris / 100 * grid_linjeRabat;
                    }
                }
                catch (Exception err)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs grid_lines_AfterSelectChange (#_rabatBelob)", err, "");
                }
                tbLinjeRabatBelob.Text = String.Format("{0:F2}", grid_Rabat.ToString("#,##0.00"));
                // "Tekst" and "Finans" lines lock `Antal` and drop it from the tab order, while
                // "Vare" and "Ressource" lines unlock it. Any other line type keeps the cell's
                // previous setting.
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                {
                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                }

                try
                {
                    decimal ialt = 0.00m;
                    decimal ialt_wo_vat = 0.00m;
                    decimal afgif_enhed  = 0.00m;
                    decimal afgif_linie = 0.00m;

                    int vat_code = -1;
                    decimal vat_pct = 0.00m; 
                    decimal vat_amount_lc = 0.00m;
                    decimal vat_amount_rv = 0.00m;
                    decimal vat_amount_lc_excise_duty = 0.00m;
                    decimal vat_amount_rv_excise_duty = 0.00m;
                    
                    // `Ialt` is passed both as the amount and as the amount without VAT, and the
                    // line excise is passed both as the per-unit and as the per-line value. Of the
                    // four results, only the local-currency VAT including excise is displayed.
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["Ialt"].Text, out ialt);
                    ialt_wo_vat = ialt;
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Text, out afgif_linie);
                    afgif_enhed = afgif_linie;
                    Decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Text, out vat_pct);
                    Int32.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Text, out vat_code);


                    GlobalFunctionsFunc.CalcVatAmountSalesItem(ialt, ialt_wo_vat, afgif_linie, afgif_enhed, vat_code, vat_pct, ref vat_amount_lc, ref vat_amount_rv, ref vat_amount_lc_excise_duty, ref vat_amount_rv_excise_duty);

                    // The VAT base shown is the line total plus the line excise. For example,
                    // `Ialt` 100 and excise 0 show 100.00.
                    this.tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (ialt + afgif_linie).ToString("#,##0.00"));
                    this.tbLinjeMomsBelob.Text = String.Format("{0:F2}", vat_amount_lc_excise_duty.ToString("#,##0.00"));

                    // The total is built from the formatted texts parsed back, so it sums the two
                    // displayed two-decimal values. For example, a base of 100.00 and VAT of 25.00
                    // give 125.00.
                    decimal linjemoms = 0.00m; if (!String.IsNullOrEmpty(tbLinjeMomsBelob.Text)) Decimal.TryParse(tbLinjeMomsBelob.Text, out linjemoms);
                    decimal linjemomsPligtig = 0.00m; if (!String.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text)) Decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out linjemomsPligtig);
                    this.tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (linjemomsPligtig + linjemoms).ToString("#,##0.00"));
                }
                catch
                {
                    // If anything in the calculation throws, only the total box is reset; the base
                    // and VAT boxes keep whatever they last showed.
                    this.tbLinjeTotalBelobInklMoms.Text = "0,00";
                }

            }
        }
        /// <summary>
        /// Double-clicking anywhere on the grid inserts a new line.
        /// </summary>
        void gridFakLin_DoubleClick(object sender, EventArgs e)
        {
            InsertNewRowIntoGrid();
        }

        /// <summary>
        /// Runs when a row becomes active. It resets the pending item-change state, shows the row's
        /// type label, recomputes the same VAT summary as `gridFakLin_AfterSelectChange` and
        /// detaches the `VareNr` dropdown list.
        /// </summary>
        void gridFakLin_AfterRowActivate(object sender, EventArgs e)
        {
            // Clearing `_change_vareNr` and `_change_vare` here stops an item change begun on
            // another row from carrying over to the newly active row.
            this._change_vareNr = "";
            this._change_vare = false;

            tbLinjeVareType.Text = "";

            short tjekVareType = -1;
            // A `Varetype` that does not parse is forced back to -1, which clears the type label;
            // a null value throws on `ToString()` before parsing.
            if (!Int16.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out tjekVareType))
                tjekVareType = -1;
            switch (tjekVareType)
            {
                case -1:
                    tbLinjeVareType.Text = "";
                    break;
                case 0:
                    tbLinjeVareType.Text = "Vare";
                    break;
                case 1:
                    tbLinjeVareType.Text = "Ydelse";
                    break;
                default:
                    tbLinjeVareType.Text = "";
                    break;
            }

            try
            {
                decimal ialt = 0.00m;
                decimal ialt_wo_vat = 0.00m;
                decimal afgif_enhed = 0.00m;
                decimal afgif_linie = 0.00m;

                int vat_code = -1;
                decimal vat_pct = 0.00m;
                decimal vat_amount_lc = 0.00m;
                decimal vat_amount_rv = 0.00m;
                decimal vat_amount_lc_excise_duty = 0.00m;
                decimal vat_amount_rv_excise_duty = 0.00m;

                Decimal.TryParse(grid_lines.ActiveRow.Cells["Ialt"].Text, out ialt);
                ialt_wo_vat = ialt;
                Decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Text, out afgif_linie);
                afgif_enhed = afgif_linie;
                Decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Text, out vat_pct);
                Int32.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Text, out vat_code);


                // The same VAT calculation as in `gridFakLin_AfterSelectChange` is repeated, so
                // the summary boxes also update when activation changes without a selection
                // change.
                GlobalFunctionsFunc.CalcVatAmountSalesItem(ialt, ialt_wo_vat, afgif_linie, afgif_enhed, vat_code, vat_pct, ref vat_amount_lc, ref vat_amount_rv, ref vat_amount_lc_excise_duty, ref vat_amount_rv_excise_duty);

                this.tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (ialt + afgif_linie).ToString("#,##0.00"));
                this.tbLinjeMomsBelob.Text = String.Format("{0:F2}", vat_amount_lc_excise_duty.ToString("#,##0.00"));

                decimal linjemoms = 0.00m; if (!String.IsNullOrEmpty(tbLinjeMomsBelob.Text)) Decimal.TryParse(tbLinjeMomsBelob.Text, out linjemoms);
                decimal linjemomsPligtig = 0.00m; if (!String.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text)) Decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out linjemomsPligtig);
                this.tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (linjemomsPligtig + linjemoms).ToString("#,##0.00"));
            }
            catch
            {
                this.tbLinjeTotalBelobInklMoms.Text = "0,00";
            }
            // Removing the value list from the newly active row's `VareNr` cell means that cell
            // offers no dropdown list until one is assigned again.
            grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
        }
        /// <summary>
        /// Starts a Move drag whose data is the grid's collection of selected rows, so the drop
        /// target receives the rows themselves rather than copied values.
        /// </summary>
        void gridFakLin_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            grid_lines.DoDragDrop(grid_lines.Selected.Rows, System.Windows.Forms.DragDropEffects.Move);
        }
    }
}
