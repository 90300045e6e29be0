/*
 * Event handlers for the work order line grid. When a row with LinieType 1 is committed,
 * BeforeRowUpdate looks up the product by its item number and fills the rest of the row. It sets
 * the VAT code and group, the cost price and the sales accounts found by product and customer
 * group, the storage and transport fields, batch and serial codes, excise tax, the recalculated
 * line amounts, VAT amounts, type label, head item number and modification stamp. Lookup failures
 * are logged and shown in a popup, and the row update itself is never cancelled.
 * BeforeCellDeactivate keeps focus on a cell that fails validation, BeforeRowDeactivate calls
 * RemoveTmpLine, and AfterCellUpdate recomputes calculated_work_hours while its own handler is
 * detached.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : System.Windows.Forms.Form
    {
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {

            // Everything below reads and writes the active row, not e.Row, so nothing happens when
            // no row is active.
            if (GridLines.ActiveRow != null && GridLines.ActiveRow != null)
            {
                int littype;
                // An empty or non-numeric LinieType parses to 0, so such rows skip the product
                // fill entirely.
                int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out littype);

                if (littype == 1) // Bruger på VareNr
                {


                    string gridvarenr = "";

                    // A null cell leaves the item number empty, and a DBNull value also gives an
                    // empty string through ToString. Either way the lookup is skipped.
                    if ((GridLines.ActiveRow.Cells["VareNr"].Value) != null)
                        gridvarenr = (GridLines.ActiveRow.Cells["VareNr"].Value).ToString();

                    try
                    {

                        if (!string.IsNullOrEmpty(gridvarenr))
                        {
                            //determine charge account, emnekonto i varekartoteket overrules hvis der er konti-aft.

                            DataTable ds = new DataTable();
                            // The connection is named after the form and disposed when the block
                            // ends, so every query below must use conn.da and conn.cn inside this
                            // block.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                ds = db_products_func.get_product_by_no(gridvarenr, inventory_settings.product_active_if_not_active, conn.da, conn.cn);

                                // When no product matches the item number, no cell is touched and
                                // the row update still goes through, because e.Cancel is never
                                // set.
                                if (ds.Rows.Count != 0)
                                {


                                    try
                                    {
                                        DataTable ds_sal_acc = new DataTable();

                                        int product_group_no = 0;
                                        // A missing or non-numeric product group leaves existPG
                                        // false, which later routes all three accounts to
                                        // fejlkonto.
                                        bool existPG = Int32.TryParse(ds.Rows[0]["Gruppe"].ToString(), out product_group_no);

                                        int customer_group_no = 0;
                                        // The customer group comes from the first in-memory
                                        // customer whose DebitorNr equals the header's FakKundeNr.
                                        // With no match, existCG stays false.
                                        var LstDeb = InMemoryLists.Customers().Where(w => w.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).ToList();

                                        bool existCG = false;
                                        if (LstDeb.Count != 0)
                                        {
                                            existCG = Int32.TryParse(Convert.ToString(LstDeb.FirstOrDefault().Gruppe), out customer_group_no);
                                        }


                                        // Sales accounting is looked up only when both groups
                                        // parse. Otherwise ds_sal_acc stays an empty table and the
                                        // else branch below assigns fejlkonto to all three
                                        // accounts.
                                        if (existPG && existCG)
                                        {
                                            ds_sal_acc = db_accounting_func.get_sales_accounting(product_group_no, customer_group_no, conn.da);
                                        }

                                        // A DBNull VAT code or group is stored as 0, and the same
                                        // VAT code is read again further down to choose the VAT
                                        // calculation.
                                        GridLines.ActiveRow.Cells["VareMomsKode"].Value = ds.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)ds.Rows[0]["Salgsmomskode"] : 0;
                                        GridLines.ActiveRow.Cells["VareGruppe"].Value = ds.Rows[0]["Gruppe"] != DBNull.Value ? (int)ds.Rows[0]["Gruppe"] : 0;


                                        int item_row_id = 0;
                                        // A row whose id cell parses to 0 is handled as a new line
                                        // when the stock fields are reset below.
                                        int.TryParse((GridLines.ActiveRow.Cells["id"].Value).ToString(), out item_row_id);


                                        //check om der er tale om en vare, så indsæt kostprisen
                                        if (int.Parse(ds.Rows[0]["Varetype"].ToString()) == 5)
                                        {
                                            // For product type 5 the cost price comes either from
                                            // the bill-of-materials calculation or from StdKost,
                                            // and any exception in either path stores 0.00.
                                            if (generally_settings.auto_recalc_stykliste)
                                            {
                                                //det skal kalkuleres ud fra stykliste
                                                try
                                                {
                                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste(gridvarenr);
                                                }
                                                catch
                                                {
                                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00M;
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = (ds.Rows[0]["StdKost"] != DBNull.Value) ? (decimal)ds.Rows[0]["StdKost"] : 0.00M; //default værdien
                                                }
                                                catch
                                                {
                                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = 0.00M; //default værdien
                                                }
                                            }


                                        }

                                        //resetter lagerbatch/lagersernr, kun på nye linjer, lavet pga. indsæt varenr. funktion i pristilbud
                                        if (item_row_id == 0)
                                        {
                                            // Only new lines (id 0) get their EkspNr, serial and
                                            // batch numbers cleared, so saved lines keep theirs
                                            // when the item is re-resolved.
                                            GridLines.ActiveRow.Cells["EkspNr"].Value = "";
                                            GridLines.ActiveRow.Cells["serial_number"].Value = "";
                                            GridLines.ActiveRow.Cells["batch_number"].Value = "";
                                        }

                                        try
                                        {
                                            if (ds_sal_acc.Rows.Count > 0)
                                            {
                                                // The three accounts are copied first, and then each
                                                // empty one is replaced on its own. For example, an
                                                // empty sales account with filled consumption and
                                                // stock accounts changes only VareSalgsFinansNr to
                                                // fejlkonto.
                                                GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = ds_sal_acc.Rows[0]["VareSalgFinansNr"];
                                                GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = ds_sal_acc.Rows[0]["VareForbrugFinansNr"];
                                                GridLines.ActiveRow.Cells["LagerFinansNr"].Value = ds_sal_acc.Rows[0]["LagerFinansNr"];

                                                if (Convert.ToString(ds_sal_acc.Rows[0]["VareSalgFinansNr"]) == "")
                                                {
                                                    GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(ds_sal_acc.Rows[0]["VareForbrugFinansNr"]) == "")
                                                {
                                                    GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                }
                                                if (Convert.ToString(ds_sal_acc.Rows[0]["LagerFinansNr"]) == "")
                                                {
                                                    GridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                                }
                                            }
                                            else
                                            {
                                                GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                                GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                                GridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                            }
                                        }
                                        catch
                                        {
                                            // Any failure while reading the accounting row falls
                                            // back to fejlkonto for all three accounts.
                                            GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                            GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                            GridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log name is the current time with slashes, spaces
                                        // and colons stripped. After the popup, execution
                                        // continues to the field filling below, so the rest of the
                                        // row is still completed.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.GridLines_BeforeRowUpdate (#Kont)", ex, Environment.NewLine + "varenr.: " + GridLines.ActiveRow.Cells["VareNr"].Value);

                                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Varegruppe salgskontering", "Varegruppe salgskontering på vare nr. " + (string)GridLines.ActiveRow.Cells["VareNr"].Value + " findes ikke !!!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));

                                    }

                                    // Weight per unit is always reset to 0 for a resolved product.
                                    GridLines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00M;
                                    // A product without Lagerkode or Transportmaade leaves the
                                    // cell empty, and the rest of the row is still filled in.
                                    GridLines.ActiveRow.Cells["LagerKode"].Value = ds.Rows[0]["Lagerkode"] as int?;
                                    GridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                                    GridLines.ActiveRow.Cells["TransportMåde"].Value = ds.Rows[0]["Transportmaade"] as string;
                                    GridLines.ActiveRow.Cells["Lager"].Value = ""; //Skal sættes til tom, bliver hardcoded i gemmeprocedure på den endelig arbejdsordre

                                    if (LicenseUtils.BatchSerie)
                                    {
                                        // The batch and serial codes are kept in the form-level
                                        // fields _item_batch_no_code and _item_serie_no_code as
                                        // well as in the row. With the BatchSerie license they
                                        // come from the product's BatchKode and SerieNrKode, and
                                        // an unparseable value becomes 0.
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                        _item_batch_no_code = 0;

                                        short tmpbatchno = 0;
                                        short.TryParse((ds.Rows[0]["BatchKode"]).ToString(), out tmpbatchno);

                                        // BatchNr receives the code as a string while SnBnKode
                                        // below receives the short itself.
                                        GridLines.ActiveRow.Cells["BatchNr"].Value = tmpbatchno.ToString();

                                        _item_batch_no_code = (LagerBatch_SerieNrkoder)tmpbatchno;


                                        _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                        _item_serie_no_code = 0;

                                        short tmpseriano = 0;
                                        short.TryParse((ds.Rows[0]["SerieNrKode"]).ToString(), out tmpseriano);
                                        GridLines.ActiveRow.Cells["SnBnKode"].Value = tmpseriano;
                                        _item_serie_no_code = (LagerBatch_SerieNrkoder)tmpseriano;
                                    }
                                    else
                                    {
                                        // Without the BatchSerie license both codes are forced to
                                        // 0 in the fields and in the row, whatever the product
                                        // holds.
                                        _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                        _item_batch_no_code = 0;

                                        short tmpbatchno = 0; //nulstilles
                                        GridLines.ActiveRow.Cells["BatchNr"].Value = tmpbatchno.ToString();

                                        _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                        _item_serie_no_code = 0;

                                        short tmpseriano = 0;
                                        GridLines.ActiveRow.Cells["SnBnKode"].Value = tmpseriano;
                                    }




                                    // The Intrastat sequence number is reset to 0 on every
                                    // resolved line.
                                    GridLines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;



                                    //excise_tax
                                    decimal excise_tax = 0.00M;
                                    // An empty or DBNull excise_tax parses to 0.
                                    decimal.TryParse(ds.Rows[0]["excise_tax"].ToString(), out excise_tax);

                                    decimal exciseprpcs_cur = 0.00M;
                                    decimal exciseprline_cur = 0.00M;
                                    decimal exciseprlinerv_cur = 0.00M;

                                    // Currency excise amounts are computed only when the customer
                                    // currency differs from the standard currency. In the standard
                                    // currency, the per-unit, per-line and per-line RV values stay
                                    // 0, and only AfgiftPrEnhedRV gets the product's excise_tax.
                                    if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                    {
                                        decimal tmpIAlt = 0.00M;

                                        // The quantity comes from the Antal cell, and a
                                        // non-numeric value counts as 0.
                                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out tmpIAlt);

                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(tmpIAlt, excise_tax, CustomerCurrencyRate, CustomerCurrency, ref exciseprpcs_cur, ref exciseprline_cur, ref exciseprlinerv_cur);
                                    }
                                    GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = exciseprpcs_cur;
                                    GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = excise_tax;
                                    GridLines.ActiveRow.Cells["AfgiftPrLine"].Value = exciseprline_cur;
                                    GridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = exciseprlinerv_cur;





                                    //Her selv om der er eller ikke er focus på pct eller rv, for at undgå fejl. Her opretholdes en fejlmargin. Også pct/rv er ikke det samme (Det er normalt)
                                    if (GridLines.ActiveCell != null)
                                    {
                                        // The line is recalculated with the PCT approach when the
                                        // active cell is Avance or the header has
                                        // UseCalcLineProfit set, and with RV otherwise. This has
                                        // to run before the VAT step because VAT is taken from the
                                        // IaltRV cell it fills.
                                        if (GridLines.ActiveCell.Column.Key == "Avance" || CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                        {
                                            BeregnLinje(cal_line_approach.PCT, true); // Her nulstilles avance for at matche Pris i vareliste
                                        }
                                        else
                                        {
                                            BeregnLinje(cal_line_approach.RV, true); // Her nulstilles avance for at matche Pris i vareliste
                                        }
                                    }
                                    else
                                    {
                                        BeregnLinje(cal_line_approach.RV, true);// Her nulstilles avance for at matche Pris i vareliste
                                    }



                                    //set momskode
                                    int salgsMomsKode = ds.Rows[0]["Salgsmomskode"] != DBNull.Value ? (int)ds.Rows[0]["Salgsmomskode"] : 0;
                                    // Normal VAT adds the rate on top of IaltRV. For example,
                                    // IaltRV 100 and rate 25 give MomsRV 25.00, and with
                                    // CustomerCurrencyRate 745 (a rate per 100 units) Moms is 25 /
                                    // 7.45 = 3.36.
                                    if (salgsMomsKode == 0) // "Normal"
                                    {
                                        GridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(tbMomsPct.Text);
                                        decimal unform_valuta = Convert.ToDecimal((GridLines.ActiveRow.Cells["IaltRV"].Value).ToString()) * Convert.ToDecimal(tbMomsPct.Text) / 100;
                                        decimal cur_mmsvalu = Math.Round(unform_valuta / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                        GridLines.ActiveRow.Cells["MomsRV"].Value = Math.Round(unform_valuta, 2, MidpointRounding.AwayFromZero);
                                        GridLines.ActiveRow.Cells["Moms"].Value = Math.Round(cur_mmsvalu, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // Included VAT extracts the tax already inside IaltRV. For
                                    // example, IaltRV 125 at 25 % gives 125 − 125 / 1.25 = 25.00,
                                    // converted to Moms the same way as for normal VAT.
                                    if (salgsMomsKode == 1) // "Indregn moms"
                                    {
                                        GridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(tbMomsPct.Text);
                                        decimal unform_valuta = Convert.ToDecimal((GridLines.ActiveRow.Cells["IaltRV"].Value).ToString()) - (Convert.ToDecimal((GridLines.ActiveRow.Cells["IaltRV"].Value).ToString()) / (1 + Convert.ToDecimal(tbMomsPct.Text) / 100));
                                        decimal cur_mmsvalu = Math.Round(unform_valuta / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                        GridLines.ActiveRow.Cells["MomsRV"].Value = Math.Round(unform_valuta, 2, MidpointRounding.AwayFromZero);
                                        GridLines.ActiveRow.Cells["Moms"].Value = Math.Round(cur_mmsvalu, 2, MidpointRounding.AwayFromZero);
                                    }
                                    // VAT code 2 zeroes all three VAT cells. Codes other than 0, 1
                                    // and 2 leave the VAT cells as they were.
                                    if (salgsMomsKode == 2) // "Ingen"
                                    {
                                        GridLines.ActiveRow.Cells["MomsPct"].Value = 0.00M;
                                        GridLines.ActiveRow.Cells["MomsRV"].Value = 0.00M;
                                        GridLines.ActiveRow.Cells["Moms"].Value = 0.00M;
                                    }


                                    // Both StrTab and StrKod are reset to 0.
                                    GridLines.ActiveRow.Cells["StrTab"].Value = 0;
                                    GridLines.ActiveRow.Cells["StrKod"].Value = 0;


                                    short varetype = -1;
                                    // short.TryParse writes 0 when it fails, so an unparseable
                                    // VareType replaces the -1 default and lands in case 0.
                                    short.TryParse(ds.Rows[0]["VareType"].ToString(), out varetype);

                                    GridLines.ActiveRow.Cells["Varetype"].Value = varetype;
                                    tbLinjeVareType.Text = "";

                                    // The type label is filled only for types 0 and 1, and every
                                    // other type shows an empty text.
                                    switch (varetype)
                                    {
                                        case -1:
                                            tbLinjeVareType.Text = "";
                                            break;
                                        case 0: //vare
                                            tbLinjeVareType.Text = "Vare";
                                            break;
                                        case 1: //ydelse
                                            tbLinjeVareType.Text = "Ydelse";
                                            break;
                                        default:
                                            tbLinjeVareType.Text = "";
                                            break;
                                    }

                                    //Sætter hovednummer
                                    switch (varetype)
                                    {
                                        // Types 4 and 5 make the line its own head item by copying
                                        // VareNr into HovedVareNr. Other types leave HovedVareNr
                                        // unchanged.
                                        case 4:
                                            GridLines.ActiveRow.Cells["HovedVareNr"].Value = GridLines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                        case 5:
                                            GridLines.ActiveRow.Cells["HovedVareNr"].Value = GridLines.ActiveRow.Cells["VareNr"].Value;
                                            break;
                                    }

                                    // The modification stamp is written only when a product was
                                    // found, and it uses the current user id.
                                    GridLines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                    GridLines.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;
                                }
                            }
                        }
                    }

                    catch (Exception ex)
                    {
                        // The "#Vare" tag separates failures of the whole fill from the "#Kont"
                        // accounting failures above. Here, too, the row update is not cancelled.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs this.GridLines_BeforeRowUpdate (#Vare)", ex, Environment.NewLine + "gridvarenr: " + gridvarenr);

                        MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vare", "Linjen med vare nr. " + gridvarenr + " kunne ikke udfyldes korrekt !!!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                    }


                }
            }
        }

        /// <summary>
        /// Validation runs on the cell being left. On failure, cancelling the deactivation and
        /// reselecting the cell with its text selected keeps the user in that cell until the value
        /// passes.
        /// </summary>
        private void GridLines_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string errortext = "";

            UltraGridCell uc = GridLines.ActiveCell;

            if (!ValidateDataCellInGrid(uc, ref errortext))
            {


                // An empty error text still blocks leaving the cell, it just shows no message.
                if (!string.IsNullOrEmpty(errortext))
                {
                    LandaroMessageBox.Show(errortext + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                e.Cancel = true;
                GridFunction.select_cell(GridLines, uc, false);

                GridLines.ActiveCell.SelectAll();
            }
        }

        private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // RemoveTmpLine is called with false every time the active row is about to change.
            RemoveTmpLine(false);
        }
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {


            // The lowercased column key is forwarded for every cell update, including hidden
            // columns and calculated_work_hours itself.
            AfterCellUpdate(e.Cell.Column.Key.ToLower());



            // Hidden columns and the calculated column itself do not trigger a work hours
            // recalculation.
            if (!e.Cell.Column.Hidden && e.Cell.Column.Key != "calculated_work_hours")
            {

                int item_Row_id = 0;
                int.TryParse(Convert.ToString(e.Cell.Row.Cells["Id"].Value), out item_Row_id);

                int LinieType = 0;
                int.TryParse(Convert.ToString(e.Cell.Row.Cells["LinieType"].Value), out LinieType);

                string strVareNr = Convert.ToString(e.Cell.Row.Cells["VareNr"].Text);

                // Item lines (LinieType 1) without an item number are skipped, and every other
                // line type is recalculated.
                if (!(LinieType == 1 && string.IsNullOrEmpty(strVareNr)))
                {
                    if (e.Cell.Row.Cells.Exists("calculated_work_hours"))
                    {
                        // The handler is detached while calculated_work_hours is written so that
                        // this write does not call the handler again. Removing a delegate that is
                        // not attached does nothing in .NET, so the final -= and += leave exactly
                        // one subscription.
                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                        decimal calced_work_hours = Calc_calculated_work_hours(e.Cell.Row);
                        // The result is stored as text formatted with
                        // GlobalVar.use_decimals_format_default, not as a decimal.
                        e.Cell.Row.Cells["calculated_work_hours"].Value = calced_work_hours.ToString(GlobalVar.use_decimals_format_default);
                        GridLines.AfterCellUpdate -= GridLines_AfterCellUpdate;
                        GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
                    }
                }
            }
        }

    }
}
