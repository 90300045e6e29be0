/*
 * Fills in the fields of a work order's grid line just before the grid commits it, and wires the
 * row and cell events around that step. For a "Vare" line that has a product number,
 * grid_lines_BeforeRowUpdate loads the product and its sales accounting through a db_conn. It then
 * writes the VAT code, group, cost price, ledger accounts, stock and transport codes, batch and
 * serial codes, excise tax, recalculated totals from BeregnLinje, VAT amounts, item type and
 * modification stamps into the active row. Leaving a cell is blocked while ValidateDataCellInGrid
 * rejects it, leaving a row calls RemoveTmpLine, and each cell edit is passed to AfterCellUpdate.
 * Every handler reads and writes grid_lines.ActiveRow, not the row in the event arguments.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Parameters;
using LicensLib;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities.EF;
using Landaro.DAL;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
        
    {
        #region grid_LineItems
        /// <summary>
        /// Runs before the grid commits a row, but it never sets e.Cancel, so the update goes ahead
        /// even when a lookup fails and is only logged.
        /// </summary>
        private void grid_lines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // With no active row there is nothing to fill, so the handler does nothing.
            if (grid_lines.ActiveRow != null)
            {
                // "Tekst" lines are left as typed, and a LinieType other than "Tekst" or "Vare" is
                // also left untouched.
                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    //nothing is needed until correct
                }
                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    // VareNr may be null or empty; either way gridvarenr stays "" and the product
                    // lookup below is skipped.
                    string gridvarenr = "";
                    if (grid_lines.ActiveRow.Cells["VareNr"].Value != null)
                        gridvarenr = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();

                    // Catches anything the lookup or the cell writes throw, including the direct
                    // casts further down, so a failure only logs and stops filling the rest of the
                    // row.
                    try
                    {
                        if (string.IsNullOrEmpty(gridvarenr) == false)
                        {
                            DataTable product = new DataTable();
                            // The connection is disposed at the end of this block, so every read
                            // that needs _cons.da or _cons.cn must happen inside it.
                            using (db_conn _cons = new db_conn(Name))
                            {
                                product = db_products_func.get_product_by_no(gridvarenr, inventory_settings.product_active_if_not_active,
                                    _cons.da, _cons.cn);

                                // An unknown product number gives zero rows, and then no cell of
                                // the row is changed.
                                if (product.Rows.Count != 0)
                                {
                                    // This inner try covers the grouping, cost price and
                                    // accounting steps; if it fails, it logs and warns, and
                                    // execution still goes on to the stock and VAT steps after it.
                                    try
                                    {
                                        // Stays an empty table unless both group numbers parse,
                                        // and an empty table makes the accounting step below fall
                                        // back to fejlkonto.
                                        DataTable accounting = new DataTable();

                                        int id_group = 0; bool test_item_group = int.TryParse(product.Rows[0]["Gruppe"].ToString(), out id_group);
                                        // Finds the debtor whose DebitorNr equals the header's
                                        // FakKundeNr; if none matches, FirstOrDefault gives null,
                                        // reading Gruppe throws, and the inner catch shows its
                                        // popup.
                                        int id_debtor_group = 0; bool test_debtor_group = int.TryParse(Convert.ToString(list_debtors.Where(deb => deb.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault().Gruppe), out id_debtor_group);

                                        if (test_item_group && test_debtor_group)
                                            accounting = db_accounting_func.get_sales_accounting(id_group, id_debtor_group, _cons.da);

                                        // A DBNull VAT code or group becomes 0; otherwise the
                                        // column value must already be a boxed int for the cast to
                                        // work.
                                        grid_lines.ActiveRow.Cells["VareMomsKode"].Value =
                                            product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)product.Rows[0]["Salgsmomskode"] : 0;
                                        grid_lines.ActiveRow.Cells["VareGruppe"].Value = product.Rows[0]["Gruppe"] != DBNull.Value ? (int)product.Rows[0]["Gruppe"] : 0;

                                        int serial_batch_id = 0;
                                        // The line's id decides two things below: a positive id
                                        // skips the cost-price prompt and keeps the serial and
                                        // batch cells, while 0 clears them.
                                        int.TryParse(grid_lines.ActiveRow.Cells["id"].Value.ToString(), out serial_batch_id);

                                        //Sammensat vare
                                        if (int.Parse(product.Rows[0]["Varetype"].ToString()) == 5)
                                        {
                                            // Only runs for Varetype 5. With id 0 the user is
                                            // asked whether to recalculate cost from the bill of
                                            // materials; with a positive id the answer is taken as
                                            // No.
                                            DialogResult res_calculate_kost_sl = DialogResult.No;
                                            if (serial_batch_id > 0)
                                                res_calculate_kost_sl = DialogResult.No;
                                            else
                                                res_calculate_kost_sl = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?", "Beregnings metode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                                            if (res_calculate_kost_sl == DialogResult.Yes)
                                            {
                                                try
                                                {
                                                    // Cost is computed from the bill of materials for
                                                    // gridvarenr, and any exception there gives a cost
                                                    // price of 0.
                                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste(gridvarenr);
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
                                                    // Without recalculation the cost price is the
                                                    // product's StdKost, with 0 when it is DBNull or the
                                                    // cast fails.
                                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)product.Rows[0]["StdKost"] : 0.00m;
                                                }
                                                catch
                                                {
                                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00m;
                                                }
                                            }
                                        }

                                        // A line with id 0 has its EkspNr, serial_number and
                                        // batch_number reset to empty strings.
                                        if (serial_batch_id == 0)
                                        {
                                            grid_lines.ActiveRow.Cells["EkspNr"].Value = "";
                                            grid_lines.ActiveRow.Cells["serial_number"].Value = "";
                                            grid_lines.ActiveRow.Cells["batch_number"].Value = "";
                                        }

                                        try
                                        {
                                            // Only the first accounting row is used, and its three
                                            // account numbers are copied into the line as they
                                            // are.
                                            if (accounting.Rows.Count > 0)
                                            {
                                                //set debet and credit
                                                grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = accounting.Rows[0]["VareSalgFinansNr"];
                                                grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = accounting.Rows[0]["VareForbrugFinansNr"];
                                                grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = accounting.Rows[0]["LagerFinansNr"];

                                                // Convert.ToString returns "" for DBNull as well as
                                                // for an empty string, so a missing account in
                                                // either form is replaced by fejlkonto; for example,
                                                // a null LagerFinansNr makes LagerFinansNr become
                                                // fejlkonto while the other two keep their values.
                                                if (Convert.ToString(accounting.Rows[0]["VareSalgFinansNr"]) == "")
                                                {
                                                    grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(accounting.Rows[0]["VareForbrugFinansNr"]) == "")
                                                {
                                                    grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(accounting.Rows[0]["LagerFinansNr"]) == "")
                                                {
                                                    grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                                }
                                            }
                                            else
                                            {
                                                // No accounting row, because of no match or an
                                                // unparsable group, sends all three accounts to
                                                // fejlkonto.
                                                grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                            }
                                        }
                                        catch
                                        {
                                            // Any error while copying accounts also puts fejlkonto
                                            // in all three cells, so the line never has a
                                            // half-filled set of accounts.
                                            grid_lines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                            grid_lines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                            grid_lines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Logs the error with a timestamp in which "/" and spaces
                                        // become "_" and ":" is removed, plus the product number.
                                        Log_files.Error_log_email(
                                                       "TryCatch"
                                                       , DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                                                       , "work_order_2021.cs this.grid_lines_BeforeRowUpdate (#Kont)"
                                                       , ex
                                                       , Environment.NewLine + "varenr.: " + grid_lines.ActiveRow.Cells["VareNr"].Value);
                                        // Warns the user through ultraDesktopAlert1 that the
                                        // group's sales accounting is missing for this product
                                        // number.
                                        MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Varegruppe salgskontering", "Varegruppe salgskontering på vare nr. " + (string)grid_lines.ActiveRow.Cells["VareNr"].Value + " findes ikke !!!", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                                    }

                                    // These are fixed defaults for every "Vare" line; the casts on
                                    // Lagerkode and Transportmaade need non-null values, or the
                                    // outer catch ends the fill here.
                                    grid_lines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00m;
                                    grid_lines.ActiveRow.Cells["LagerKode"].Value = (int)product.Rows[0]["Lagerkode"];
                                    grid_lines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                                    grid_lines.ActiveRow.Cells["TransportMåde"].Value = (string)product.Rows[0]["Transportmaade"];
                                    grid_lines.ActiveRow.Cells["Lager"].Value = "";

                                    // Batch and serial codes are set only when
                                    // GlobalVar.BatchSerie_new_way is on; otherwise the two cells
                                    // and fields are left as they were.
                                    if (GlobalVar.BatchSerie_new_way == true)
                                    {
                                        #region License
                                        // With the batch/serial module licensed, BatchKode and
                                        // SerieNrKode are taken from the product; a value that
                                        // does not parse becomes 0, and each code is stored both
                                        // in the grid and in the form-level fields.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            //vareinfo
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            short i_batch_no_kode = 0;
                                            short.TryParse(product.Rows[0]["BatchKode"].ToString(), out i_batch_no_kode);
                                            // BatchNr receives the code as a string, while
                                            // SnBnKode below receives the short itself.
                                            grid_lines.ActiveRow.Cells["BatchNr"].Value = i_batch_no_kode.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)i_batch_no_kode;

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            short i_serie_nr_kode = 0;
                                            short.TryParse(product.Rows[0]["SerieNrKode"].ToString(), out i_serie_nr_kode);
                                            grid_lines.ActiveRow.Cells["SnBnKode"].Value = i_serie_nr_kode;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)i_serie_nr_kode;
                                        }
                                        else
                                        {
                                            // Without the license, both form-level codes reset to
                                            // Ubetinget and both cells are set to 0.
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            short i_batch_no_kode = 0;
                                            grid_lines.ActiveRow.Cells["BatchNr"].Value = i_batch_no_kode.ToString();

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ubetinget;
                                            short i_serie_nr_kode = 0;
                                            grid_lines.ActiveRow.Cells["SnBnKode"].Value = i_serie_nr_kode;
                                        }
                                        #endregion
                                    }

                                    // The Intrastat sequence number is reset for the new product.
                                    grid_lines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;

                                    decimal excise_tax = new decimal(0.00);
                                    // A missing or unparsable excise_tax leaves the rate at 0.
                                    decimal.TryParse(product.Rows[0]["excise_tax"].ToString(), out excise_tax);

                                    decimal exchenge_price_unit = new decimal(0.00);
                                    decimal amount_exchenge_price = new decimal(0.00);
                                    decimal amount_exchenge_price_RV = new decimal(0.00);
                                    // Only a foreign-currency customer gets the converted excise
                                    // amounts; otherwise the three ref values stay 0.
                                    if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                    {
                                        decimal amount = new decimal(0.00);
                                        // The quantity comes from Antal, and text that does not
                                        // parse counts as 0.
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out amount);
                                        // Fills the per-unit and per-line excise amounts through
                                        // the ref arguments, using the customer's rate and
                                        // currency.
                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(amount, excise_tax,
                                            CustomerCurrencyRate, CustomerCurrency,
                                            ref exchenge_price_unit, ref amount_exchenge_price, ref amount_exchenge_price_RV);
                                    }

                                    // AfgiftPrEnhed gets the converted unit amount, while
                                    // AfgiftPrEnhedRV below keeps the product's raw excise_tax in
                                    // every case.
                                    grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = exchenge_price_unit;

                                    grid_lines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = excise_tax;
                                    grid_lines.ActiveRow.Cells["AfgiftPrLine"].Value = amount_exchenge_price;
                                    grid_lines.ActiveRow.Cells["AfgiftPrLineRV"].Value = amount_exchenge_price_RV;

                                    #region calculate ret line profit
                                    // The line is recalculated before VAT because the VAT steps
                                    // below read IaltRV as BeregnLinje leaves it.
                                    if (grid_lines.ActiveCell != null)
                                    {
                                        // The line is recalculated from the margin when the user
                                        // is in the Avance column or the header's
                                        // UseCalcLineProfit is true, and from the discount
                                        // otherwise.
                                        if (grid_lines.ActiveCell.Column.Key == "Avance" ||
                                            CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                            BeregnLinje(cal_line_approach.Avance, true);
                                        else
                                            BeregnLinje(cal_line_approach.Rabat, true);
                                    }
                                    else
                                    {
                                        // With no active cell, the discount approach is always
                                        // used.
                                        BeregnLinje(cal_line_approach.Rabat, true);
                                    }
                                    #endregion calculate ret line profit

                                    //sales
                                    int sales_vat_code = product.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)product.Rows[0]["Salgsmomskode"] : 0;
                                    // VAT code 0 adds VAT on top of the amount: with IaltRV 200
                                    // and a rate of 25, MomsRV is 200*25/100 = 50.
                                    if (sales_vat_code == 0)
                                    {
                                        grid_lines.ActiveRow.Cells["MomsPct"].Value = System.Convert.ToDecimal(tbMomsPct.Text);
                                        decimal greid_ialtrv = System.Convert.ToDecimal(grid_lines.ActiveRow.Cells["IaltRV"].Value.ToString());
                                        decimal line_d1 = greid_ialtrv *
                                            System.Convert.ToDecimal(tbMomsPct.Text) /
                                            new decimal(100);

                                        // Moms is MomsRV divided by CustomerCurrencyRate/100; for
                                        // example, 50 at a rate of 745 gives 50/7.45 = 6.71 after
                                        // rounding half away from zero.
                                        decimal line_d2 = Math.Round(line_d1 / (CustomerCurrencyRate / new decimal(100)), 2, MidpointRounding.AwayFromZero);

                                        grid_lines.ActiveRow.Cells["MomsRV"].Value = Math.Round(line_d1, 2, MidpointRounding.AwayFromZero);
                                        grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(line_d2, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // VAT code 1 treats IaltRV as VAT-inclusive: with IaltRV 125
                                    // and a rate of 25, MomsRV is 125 - 125/1.25 = 25, and Moms is
                                    // converted as for code 0.
                                    if (sales_vat_code == 1)
                                    {
                                        grid_lines.ActiveRow.Cells["MomsPct"].Value = System.Convert.ToDecimal(tbMomsPct.Text);
                                        decimal greid_ialtrv = System.Convert.ToDecimal(grid_lines.ActiveRow.Cells["IaltRV"].Value.ToString());
                                        decimal line_d1 = greid_ialtrv -
                                            (greid_ialtrv / (1 + System.Convert.ToDecimal(tbMomsPct.Text) / 100));

                                        decimal line_d2 = Math.Round(line_d1 /
 (CustomerCurrencyRate / new decimal(100)), 2, MidpointRounding.AwayFromZero);

                                        grid_lines.ActiveRow.Cells["MomsRV"].Value = Math.Round(line_d1, 2, MidpointRounding.AwayFromZero);
                                        grid_lines.ActiveRow.Cells["Moms"].Value = Math.Round(line_d2, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // VAT code 2 zeroes the rate and both VAT amounts; any other
                                    // code leaves these three cells untouched.
                                    if (sales_vat_code == 2)
                                    {
                                        grid_lines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                        grid_lines.ActiveRow.Cells["MomsRV"].Value = 0.00m;
                                        grid_lines.ActiveRow.Cells["Moms"].Value = 0.00m;
                                    }

                                    // Both StrTab and StrKod are reset to 0 for the new product.
                                    grid_lines.ActiveRow.Cells["StrTab"].Value = 0;
                                    grid_lines.ActiveRow.Cells["StrKod"].Value = 0;

                                    // short.TryParse writes 0 when the text does not parse, so an
                                    // unparsable VareType ends up in case 0 below, not -1.
                                    short VareType = -1;
                                    short.TryParse(product.Rows[0]["VareType"].ToString(), out VareType);
                                    grid_lines.ActiveRow.Cells["Varetype"].Value = VareType;

                                    // The item type label is cleared first, so only types 0 and 1
                                    // show any text.
                                    tbLinjeVareType.Text = "";

                                    switch (VareType)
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

                                    // Bill-of-materials and Aconto lines are their own main item,
                                    // so HovedVareNr is set to the line's own VareNr; other types
                                    // keep their HovedVareNr.
                                    switch (VareType)
                                    {
                                        case (int)Landaro.Utilities.EF.Enums.EnumsFunc.ItemType.Stykliste:
                                            grid_lines.ActiveRow.Cells["HovedVareNr"].Value = grid_lines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                        case (int)Landaro.Utilities.EF.Enums.EnumsFunc.ItemType.Aconto:
                                            grid_lines.ActiveRow.Cells["HovedVareNr"].Value = grid_lines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                        default:
                                            break;
                                    }

                                    // Records when the line was changed and by which user, with
                                    // the current user id.
                                    grid_lines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                    grid_lines.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Logs the error with the product number but shows nothing to the user and
                        // does not cancel the row update.
                        Log_files.Error_log_email(
                       "TryCatch"
                       , DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                       , "work_order_2021.cs this.grid_lines_BeforeRowUpdate (#Vare)"
                       , ex
                       , Environment.NewLine + "gridvarenr: " + gridvarenr);
                    }
                }

            }
        }

        /// <summary>
        /// Keeps focus in a cell whose value ValidateDataCellInGrid rejects.
        /// </summary>
        private void grid_lines_BeforeCellDeactivate(object sender,
            System.ComponentModel.CancelEventArgs e)
        {
            // ValidateDataCellInGrid may fill feltnr with a message through ref; an empty feltnr
            // means the cell is refused without any message.
            string feltnr = "";
            UltraGridCell _cell = grid_lines.ActiveCell;
            if (ValidateDataCellInGrid(_cell, ref feltnr))
            {
            }
            else
            {
                if (string.IsNullOrEmpty(feltnr) == false)
                    MessageBox.Show(feltnr + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Cancelling stops focus from leaving the cell; the cell is then selected again
                // and its text highlighted so the user can correct it.
                e.Cancel = true;
                GridFunction.select_cell(grid_lines, _cell, false);
                grid_lines.ActiveCell.SelectAll();
            }
        }

        private void grid_lines_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Leaving a row calls RemoveTmpLine with false.
            RemoveTmpLine(false);
        }

        private void grid_lines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The column key is lowercased before AfterCellUpdate receives it, so any key it
            // compares against must be lowercase.
            AfterCellUpdate(e.Cell.Column.Key.ToLower());
        }
        #endregion
    }
}
