/*
 * Drives the work-order lines grid through its row and cell events. When a row is initialised, it
 * is styled: invoiced rows are locked and greyed, batch and serial display cells are built from
 * the stored numbers, a note marker is set, and cell colours are applied by line type. Before a
 * cell commits, the handler records whether the active cell changed and which item number is being
 * replaced. Before an item row commits, the product is looked up again and the row's accounts,
 * batch/serial codes, excise tax, VAT, item type and stamps are refilled, with the line
 * recalculated through BeregnLinje. Leaving a cell is blocked while ValidateDataCellInGrid fails,
 * and leaving a row calls Remove_tmp_line.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Opgaver;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.Data_class;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.EF;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Runs for each row the grid initialises, so styling is rebuilt from the row's own cell
        /// values every time the row is created or refreshed.
        /// </summary>
        private void grid_lines_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The previous last_line_col is passed back into find_last_line_column, so the field
            // is recomputed once per initialised row.
            last_line_col = find_last_line_column(last_line_col);
            int result = 0;
            // If the LinieType text is not an integer, TryParse leaves result at 0, so lntype
            // becomes the enum value for 0.
            int.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out result);
            FakturaLineTypes lntype = FakturaLineTypes.None;
            lntype = (FakturaLineTypes)result;
            bool sendt_to_invoice = false;
            var tmp2 = e.Row.Cells["is_sendt_to_invoice"].Value;
            // Convert.ToString turns null into an empty string, and TryParse then yields false, so
            // an empty flag counts as not sent to invoice.
            bool.TryParse(Convert.ToString(tmp2), out sendt_to_invoice);
            if (sendt_to_invoice)
            {
                // Hidden follows _show_noshow_invoiced_lines, so invoiced rows show or hide with
                // that flag. ActivateOnly still allows the row to be selected but not edited.
                e.Row.Hidden = _show_noshow_invoiced_lines;
                e.Row.Activation = Activation.ActivateOnly;
                e.Row.Appearance.BackColor = Color.FromArgb(240, 240, 240);
                // The disabled background colour is set as well, so the grey also shows when the
                // row is drawn in its disabled state.
                e.Row.Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }
            // The flag is reset to true on every row initialisation, whatever the row holds.
            _isAllLinesOk = true;
            // Batch and serial display cells are filled only when both the global switch and the
            // licence module are on. Otherwise BatchNoText and SerieNrText keep whatever they
            // already held.
            if (GlobalVar.BatchSerie_new_way)
            {
                if (LicenseUtils.ModBatchSerie)
                {
                    // Both display cells are cleared first, so a value from an earlier
                    // initialisation of the same row cannot remain.
                    e.Row.Cells["BatchNoText"].Value = "";
                    e.Row.Cells["SerieNrText"].Value = "";
                    string serial_number = "";
                    string batch_number = "";
                    short ItemBatchNoCode = 0;
                    short ItemSerieNrKode = 0; 

                    // A null or unparsable code leaves the value at 0, and that falls through to
                    // the final else branches below.
                    if (e.Row.Cells["BatchNr"].Value != null) short.TryParse(e.Row.Cells["BatchNr"].Value.ToString(), out ItemBatchNoCode);
                    if (e.Row.Cells["SnBnKode"].Value != null) short.TryParse(e.Row.Cells["SnBnKode"].Value.ToString(), out ItemSerieNrKode);

                    // Batch
                    if (ItemBatchNoCode == 2 || ItemBatchNoCode == 3)
                    {
                        // For codes 2 and 3, a missing batch number shows as a red "#" and a
                        // present one shows in blue. For example, code 3 with an empty
                        // batch_number gives "#" in red.
                        if (e.Row.Cells["batch_number"].Value != null) batch_number = e.Row.Cells["batch_number"].Value.ToString();
                        if (batch_number == "")
                        {
                            e.Row.Cells["BatchNoText"].Value = "#";
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            e.Row.Cells["BatchNoText"].Value = batch_number;
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                    else if (ItemBatchNoCode == 6 || ItemBatchNoCode == 7)
                    {
                        // Codes 6 and 7 use the same display rule as codes 2 and 3: "#" in red
                        // when the batch number is empty, and the number in blue otherwise.
                        if (e.Row.Cells["batch_number"].Value != null) batch_number = e.Row.Cells["batch_number"].Value.ToString();
                        if (batch_number == "")
                        {
                            e.Row.Cells["BatchNoText"].Value = "#";
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            e.Row.Cells["BatchNoText"].Value = batch_number;
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                    else
                    {
                        // For any other code, including 0, a stored batch number still shows in
                        // blue, but an empty one shows as a black "-" instead of being flagged.
                        if (e.Row.Cells["batch_number"].Value != null) batch_number = e.Row.Cells["batch_number"].Value.ToString();
                        if (batch_number != "")
                        {
                            e.Row.Cells["BatchNoText"].Value = batch_number;
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            e.Row.Cells["BatchNoText"].Value = "-";
                            // Only the disabled-state foreground is set here, so these colours
                            // take effect when the cell is rendered disabled.
                            e.Row.Cells["BatchNoText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                    //Serial
                    if (ItemSerieNrKode == 2 || ItemSerieNrKode == 3)
                    {
                        // The serial number follows the same rule as the batch: for codes 2 and 3,
                        // an empty serial_number becomes a red "#".
                        if (e.Row.Cells["serial_number"].Value != null) serial_number = e.Row.Cells["serial_number"].Value.ToString();
                        if (serial_number == "")
                        {
                            e.Row.Cells["SerieNrText"].Value = "#";
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            e.Row.Cells["SerieNrText"].Value = serial_number;
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                    else if (ItemSerieNrKode == 6 || ItemSerieNrKode == 7)
                    {
                        // Codes 6 and 7 flag a missing serial number the same way as codes 2 and
                        // 3.
                        if (e.Row.Cells["serial_number"].Value != null) serial_number = e.Row.Cells["serial_number"].Value.ToString();
                        if (serial_number == "")
                        {
                            e.Row.Cells["SerieNrText"].Value = "#";
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Red;
                        }
                        else
                        {
                            e.Row.Cells["SerieNrText"].Value = serial_number;
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                    }
                    else
                    {
                        // For any other serial code, an empty serial number shows as a black "-",
                        // and a stored one shows in blue.
                        if (e.Row.Cells["serial_number"].Value != null) serial_number = e.Row.Cells["serial_number"].Value.ToString();
                        if (serial_number != "")
                        {
                            e.Row.Cells["SerieNrText"].Value = serial_number;
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Blue;
                        }
                        else
                        {
                            e.Row.Cells["SerieNrText"].Value = "-";
                            e.Row.Cells["SerieNrText"].Appearance.ForeColorDisabled = Color.Black;
                        }
                    }
                }
            }
            // NotatText becomes "N" when tools.IsMultiLine reports the description as multi-line,
            // and "n" otherwise.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
                e.Row.Cells["NotatText"].Value = "N";
            else e.Row.Cells["NotatText"].Value = "n";

            // Colouring by line type runs last, after the invoiced grey and the batch/serial
            // colours have been set.
            set_line_cell_colors(e, lntype);
        }
        /// <summary>
        /// Fires before a cell's new value is committed, while e.Cell.Value still holds the old
        /// value and the incoming one is in e.NewValue.
        /// </summary>
        private void grid_lines_BeforeCellUpdate(Object sender, BeforeCellUpdateEventArgs e)
        {
            if (grid_lines.ActiveCell != null)
            {
                // When there is no active cell, upd_line keeps its previous value.
                if (grid_lines.ActiveCell.DataChanged) upd_line = true; else upd_line = false;
                if (e.Cell.Column.Key == "VareNr")
                {
                    // _change_vareNr captures the item number that is about to be replaced, and
                    // _change_vare is reset. An empty cell text leaves the previously captured
                    // number untouched.
                    if (e.Cell.Text != "")
                    {
                        _change_vareNr = e.Cell.Value != null ? e.Cell.Value.ToString() : "";
                        _change_vare = false;
                    }
                }
            }
        }
        /// <summary>
        /// Before the active row is committed, the handler refills an item line from the product
        /// table. It works on grid_lines.ActiveRow rather than on e.Row.
        /// </summary>
        private void grid_lines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (this.grid_lines.ActiveRow != null)
            {
                // A text line needs no product data, and any LinieType other than "Tekst" or
                // "Vare" passes through unchanged.
                if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                }
                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    string gridvarenr = "";
                    // A null item number stays empty, and an empty number skips the whole lookup.
                    if (this.grid_lines.ActiveRow.Cells["VareNr"].Value != null)
                        gridvarenr = this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                    try
                    {
                        if (!string.IsNullOrEmpty(gridvarenr))
                        {
                            DataTable dt = new DataTable();
                            // The connection is disposed when the using block ends, so dt, dfin
                            // and every later cell assignment are done while it is open.
                            using (db_conn conn_ = new db_conn(Name))
                            {
                                // When the product is not found, zero rows come back and the row
                                // is committed without changes.
                                dt = db_products_func.get_product_by_no(gridvarenr, inventory_settings.product_active_if_not_active, conn_.da, conn_.cn);
                                if (dt.Rows.Count != 0)
                                {
                                    decimal tmp_afgiftPrEnhed, tmp_afgiftPrLine, tmp_afgiftPrEnh, tmp_afgiftPrLinie;
                                    short tmpvaretype;

                                    try
                                    {
                                        DataTable dfin = new DataTable();
                                        Int32 varegruppe;
                                        // The sales accounting lookup needs both the product group
                                        // and the invoice customer's debtor group as integers. If
                                        // either fails to parse, dfin stays empty and all three
                                        // accounts fall back to fejlkonto below.
                                        bool piv = Int32.TryParse(dt.Rows[0]["Gruppe"].ToString(), out varegruppe);
                                        int debgroup;
                                        bool pid = Int32.TryParse(Convert.ToString(list_debtors.Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out debgroup);
                                        // The non-short-circuit & is safe to use here, because
                                        // both TryParse calls have already run.
                                        if (piv & pid)
                                            dfin = db_accounting_func.get_sales_accounting(varegruppe, debgroup, conn_.da);

                                        // A DBNull VAT code or group is stored as 0.
                                        this.grid_lines.ActiveRow.Cells["VareMomsKode"].Value = (dt.Rows[0]["Salgsmomskode"] != System.DBNull.Value) ? (int)dt.Rows[0]["Salgsmomskode"] : 0;
                                        this.grid_lines.ActiveRow.Cells["VareGruppe"].Value = (dt.Rows[0]["Gruppe"] != System.DBNull.Value) ? (int)dt.Rows[0]["Gruppe"] : 0;

                                        int g = 0;
                                        // The row id decides whether the line is new. An
                                        // unparsable or zero id gives g = 0, which counts as a new
                                        // line.
                                        int.TryParse(this.grid_lines.ActiveRow.Cells["id"].Value.ToString(), out g);

                                        // For a bill-of-materials item, existing lines (g > 0)
                                        // always keep the standard cost without asking. New lines
                                        // ask whether the cost should be recalculated, and if that
                                        // calculation throws, the cost becomes 0.
                                        if (int.Parse(dt.Rows[0]["Varetype"].ToString()) == (int)VareType.Stykliste)
                                        {
                                            System.Windows.Forms.DialogResult dres = DialogResult.No;
                                            if (g > 0)
                                                dres = System.Windows.Forms.DialogResult.No;
                                            else
                                                dres = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?", "Beregnings metode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (dres == System.Windows.Forms.DialogResult.Yes)
                                            {
                                                try { this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste(gridvarenr); } catch { this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00M; }
                                            }
                                            else
                                            {
                                                try { this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = (dt.Rows[0]["StdKost"] != System.DBNull.Value) ? (decimal)dt.Rows[0]["StdKost"] : 0.00M; } catch { this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00M; }
                                            }
                                        }
                                        // A new line starts with empty EkspNr, serial and batch
                                        // values, so values from a previous item on the row are
                                        // not carried over.
                                        if (g == 0)
                                        {
                                            this.grid_lines.ActiveRow.Cells["EkspNr"].Value = "";
                                            this.grid_lines.ActiveRow.Cells["serial_number"].Value = "";
                                            this.grid_lines.ActiveRow.Cells["batch_number"].Value = "";
                                        }
                                        try
                                        {
                                            // Each account is copied, then replaced by fejlkonto
                                            // if it is empty. Because Convert.ToString turns
                                            // DBNull into "", a DBNull account also becomes
                                            // fejlkonto.
                                            if (dfin.Rows.Count > 0)
                                            {
                                                this.grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = dfin.Rows[0]["VareSalgFinansNr"];
                                                this.grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = dfin.Rows[0]["VareForbrugFinansNr"];
                                                this.grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = dfin.Rows[0]["LagerFinansNr"];
                                                if (Convert.ToString(dfin.Rows[0]["VareSalgFinansNr"]) == "")
                                                {
                                                    this.grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(dfin.Rows[0]["VareForbrugFinansNr"]) == "")
                                                {
                                                    this.grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(dfin.Rows[0]["LagerFinansNr"]) == "")
                                                {
                                                    this.grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                                }
                                            }
                                            else
                                            {
                                                this.grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                this.grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                this.grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                            }
                                        }
                                        catch
                                        {
                                            // If copying the accounts throws, all three accounts
                                            // fall back to fejlkonto.
                                            this.grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                            this.grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                            this.grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log key is the current time with slashes and spaces
                                        // turned into underscores and colons removed. After the
                                        // log entry and the desktop alert, execution continues
                                        // with the remaining cells.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.grid_lines_BeforeRowUpdate (#Kont)", ex, Environment.NewLine + "varenr.: " + this.grid_lines.ActiveRow.Cells["VareNr"].Value);
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Varegruppe salgskontering", "Varegruppe salgskontering på vare nr. " + (string)this.grid_lines.ActiveRow.Cells["VareNr"].Value + " findes ikke !!!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }
                                    // From here on, any exception is caught only by the outer
                                    // handler, which logs it. The cells after the failing step
                                    // then keep their earlier values.
                                    this.grid_lines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["LagerKode"].Value = (int)dt.Rows[0]["Lagerkode"];
                                    this.grid_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                                    this.grid_lines.ActiveRow.Cells["TransportMåde"].Value = (string)dt.Rows[0]["Transportmaade"];
                                    this.grid_lines.ActiveRow.Cells["Lager"].Value = "";
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            // The product's batch code is written to BatchNr as a
                                            // string, while the serial code goes to SnBnKode as a
                                            // short. InitializeRow reads both through ToString, so
                                            // either form is accepted there.
                                            _item_batch_no_code = 0;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.NotUsed;
                                            short intVal = 0;
                                            short.TryParse(dt.Rows[0]["BatchKode"].ToString(), out intVal);
                                            this.grid_lines.ActiveRow.Cells["BatchNr"].Value = intVal.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)intVal;

                                            _item_serie_no_code = 0;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.NotUsed;
                                            short intVal2 = 0;
                                            short.TryParse(dt.Rows[0]["SerieNrKode"].ToString(), out intVal2);
                                            this.grid_lines.ActiveRow.Cells["SnBnKode"].Value = intVal2;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)intVal2;
                                        }
                                        else
                                        {
                                            // Without the licence module, both codes are reset to
                                            // NotUsed and 0, so InitializeRow's code-dependent
                                            // rules never see a batch or serial code.
                                            _item_batch_no_code = 0;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.NotUsed;
                                            short intVal = 0;
                                            this.grid_lines.ActiveRow.Cells["BatchNr"].Value = intVal.ToString();

                                            _item_serie_no_code = 0;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.NotUsed;
                                            short intVal2 = 0;
                                            this.grid_lines.ActiveRow.Cells["SnBnKode"].Value = intVal2;
                                        }
                                    }
                                    this.grid_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;

                                    // AfgiftPrEnhedRV always receives the product's excise tax per
                                    // unit. The other three excise cells are filled only when the
                                    // customer currency differs from the standard currency, and
                                    // otherwise stay 0.
                                    tmp_afgiftPrEnh = 0.00M;
                                    decimal.TryParse(dt.Rows[0]["excise_tax"].ToString(), out tmp_afgiftPrEnh);
                                    tmp_afgiftPrEnhed = 0.00M;
                                    tmp_afgiftPrLine = 0.00M;
                                    tmp_afgiftPrLinie = 0.00M;
                                    if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                    {
                                        decimal tmp_antal = 0.00M;
                                        // An unparsable quantity counts as 0 in the excise
                                        // calculation.
                                        decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out tmp_antal);
                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(tmp_antal, tmp_afgiftPrEnh, CustomerCurrencyRate, CustomerCurrency, ref tmp_afgiftPrEnhed, ref tmp_afgiftPrLine, ref tmp_afgiftPrLinie);
                                    }
                                    this.grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = tmp_afgiftPrEnhed;
                                    this.grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = tmp_afgiftPrEnh;
                                    this.grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = tmp_afgiftPrLine;
                                    this.grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = tmp_afgiftPrLinie;

                                    // The line is recalculated from profit (AvanceUpd) when the
                                    // active cell is Avance or the header's UseCalcLineProfit is
                                    // set. With no active cell, the price-driven mode (PrisUpd) is
                                    // always used, whatever the header flag says.
                                    if (this.grid_lines.ActiveCell != null)
                                    {
                                        if (this.grid_lines.ActiveCell.Column.Key == "Avance" || CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                            BeregnLinje(cal_line_approach.AvanceUpd);
                                        else BeregnLinje(cal_line_approach.PrisUpd);
                                    }
                                    else
                                    {
                                        BeregnLinje(cal_line_approach.PrisUpd);
                                    }
                                    // VAT is added on top of IaltRV. For example, IaltRV 100 at 25
                                    // gives momsbel 25, and with CustomerCurrencyRate 745, Moms is
                                    // 25 / 7.45, which rounds to 3.36.
                                    if ((int)dt.Rows[0]["Salgsmomskode"] == (int)VAT_operation.Line_VAT_0)
                                    {
                                        this.grid_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(tbMomsPct.Text);
                                        decimal momsbel = Convert.ToDecimal(this.grid_lines.ActiveRow.Cells["IaltRV"].Value.ToString()) * Convert.ToDecimal(tbMomsPct.Text) / 100;
                                        decimal moms = Math.Round(momsbel / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                        this.grid_lines.ActiveRow.Cells["MomsRV"].Value = Math.Round(momsbel, 2, MidpointRounding.AwayFromZero);
                                        this.grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // VAT is extracted from an amount that already includes it.
                                    // For example, IaltRV 125 at 25 gives 125 - 125 / 1.25 = 25,
                                    // which is then converted by the rate the same way as above.
                                    if ((int)dt.Rows[0]["Salgsmomskode"] == (int)VAT_operation.Line_VAT_Inclusive)
                                    {
                                        this.grid_lines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                        decimal momsbel = Convert.ToDecimal(this.grid_lines.ActiveRow.Cells["IaltRV"].Value.ToString()) - (Convert.ToDecimal(this.grid_lines.ActiveRow.Cells["IaltRV"].Value.ToString()) / (1M + Convert.ToDecimal(this.tbMomsPct.Text) / 100));
                                        decimal moms = Math.Round(momsbel / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                        this.grid_lines.ActiveRow.Cells["MomsRV"].Value = Math.Round(momsbel, 2, MidpointRounding.AwayFromZero);
                                        this.grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // The three VAT checks are independent of each other. A code
                                    // that matches none of them leaves MomsPct, MomsRV and Moms
                                    // unchanged.
                                    if ((int)dt.Rows[0]["Salgsmomskode"] == (int)VAT_operation.Line_VAT_Exempt)
                                    {
                                        this.grid_lines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                        this.grid_lines.ActiveRow.Cells["MomsRV"].Value = 0.00M;
                                        this.grid_lines.ActiveRow.Cells["Moms"].Value = 0.00M;
                                    }
                                    this.grid_lines.ActiveRow.Cells["StrTab"].Value = 0;
                                    this.grid_lines.ActiveRow.Cells["StrKod"].Value = 0;
                                    // TryParse writes 0 on failure, so the -1 only holds until the
                                    // parse and never reaches the cell.
                                    tmpvaretype = -1;
                                    short.TryParse(dt.Rows[0]["VareType"].ToString(), out tmpvaretype);
                                    this.grid_lines.ActiveRow.Cells["Varetype"].Value = tmpvaretype;
                                    this.tbLinjeVareType.Text = "";
                                    // The label shows "Vare" or "Ydelse" for goods and services.
                                    // Every other type, including bill-of-materials types, clears
                                    // the label.
                                    switch (tmpvaretype)
                                    {
                                        case (int)VareType.Txt_blank: this.tbLinjeVareType.Text = "";
                                            break;
                                        case (int)VareType.Goods: this.tbLinjeVareType.Text = "Vare";
                                            break;
                                        case (int)VareType.Service: this.tbLinjeVareType.Text = "Ydelse";
                                            break;
                                        default: this.tbLinjeVareType.Text = "";
                                            break;
                                    }
                                    // Only the two bill-of-materials types mark the row as its own
                                    // main item. All other types leave HovedVareNr as it was.
                                    switch (tmpvaretype)
                                    {
                                        case (int)VareType.Stykliste:
                                            this.grid_lines.ActiveRow.Cells["HovedVareNr"].Value = this.grid_lines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                        case (int)VareType.Styklus:
                                            this.grid_lines.ActiveRow.Cells["HovedVareNr"].Value = this.grid_lines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                    }
                                    // The modification time and user are stamped only when the
                                    // product lookup succeeded.
                                    this.grid_lines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                    this.grid_lines.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;

                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure anywhere in the item refill is logged only. The row update is
                        // not cancelled.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.grid_lines_BeforeRowUpdate (#Vare)", ex, Environment.NewLine + "gridvarenr: " + gridvarenr);
                    }
                }
            }
        }
        /// <summary>
        /// Keeps the cursor in the active cell while ValidateDataCellInGrid rejects its value.
        /// </summary>
        private void grid_lines_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string mess = "";
            UltraGridCell ac = this.grid_lines.ActiveCell;
            if (ValidateDataCellInGrid(ac, ref mess))
            {
            }
            else
            {
                // Cancelling without a message is still possible: an empty mess cancels silently.
                if (!string.IsNullOrEmpty(mess)) MessageBox.Show(mess + " !", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
                // The rejected cell is reselected and its text fully selected, so the user can
                // retype it at once.
                GridFunction.select_cell(this.grid_lines, ac, false);

                grid_lines.ActiveCell.SelectAll();
            }
        }
        private void grid_lines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // Runs each time the active row is left, before another row becomes active.
            Remove_tmp_line();
        }
        private void grid_lines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The column key is lower-cased before forwarding, so AfterCellUpdate must compare
            // against lower-case names; for example, "VareNr" arrives as "varenr".
            AfterCellUpdate((e.Cell.Column.Key).ToLower());
        }
    }
}
