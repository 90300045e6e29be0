/*
 * Handles events of the work order's line grid. Before a row is saved, an item line ("Vare") with
 * a product number is filled from its product record: VAT code and group, cost price for type 5
 * products, sales posting accounts looked up from the product group and the invoice customer's
 * group, warehouse and transport data, batch and serial codes, excise tax, line totals through
 * BeregnLinje, VAT amounts and change stamps. A failed account lookup is logged and shown to the
 * user, and the rest of the row is still filled. Other errors are logged and cancel the row
 * update. The other handlers validate a cell before focus leaves it, forward cell updates by
 * lowercase column key, and call RemoveTmpLine whenever a row loses focus.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Utilities;
using LicensLib;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TouchKeyBoard;
using LandaroSpec = Landaro.ThirdParty;
using GlobalCache = Landaro.Functions.InMemoryLists;
using ThirdParty = Landaro.ThirdParty;
using Landaro.ThirdParty;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using System.Net.Mail;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win.Misc;
using Newtonsoft.Json;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Fills the fields of GridLines.ActiveRow, not e.Row, before the grid commits the row.
        /// Lines of any other type are left untouched. So are lines with an empty product number or
        /// one that get_product_by_no does not find, and in those cases the update is not
        /// cancelled. The account block has its own catch. Everything else runs under the outer
        /// catch, which cancels the update.
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            string itemNo;
            // Only a line whose LinieType text is exactly "Vare" gets past this check. A null
            // ActiveRow is also excluded here, before any cell is read.
            if ((GridLines.ActiveRow != null) && (GridLines.ActiveRow.Cells["LinieType"].Text != "Tekst") &&
                (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare"))
            {
                itemNo = "";
                // A null VareNr value leaves itemNo empty, and the check below then skips the
                // lookup entirely.
                if (GridLines.ActiveRow.Cells["VareNr"].Value != null)
                    itemNo = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();

                try
                {
                    if (!string.IsNullOrEmpty(itemNo))
                    {
                        DataTable varerTable = new DataTable();
                        // The connection is disposed when this block ends, so every query that
                        // uses dbConn.da or dbConn.cn, including the account lookup, must run
                        // inside it.
                        using (Landaro.DAL.db_conn dbConn = new Landaro.DAL.db_conn(this.Name))
                        {
                            // The inventory setting product_active_if_not_active is passed to the
                            // lookup. Only the first returned row is used below.
                            varerTable = Landaro.DAL.db_products_func.get_product_by_no(itemNo,
                                    Landaro.Parameters.inventory_settings.product_active_if_not_active, dbConn.da,
                                    dbConn.cn);
                            
                            if (varerTable.Rows.Count > 0)
                            {
                                try
                                {
                                    //Hent varegruppe og vare momskonteringen
                                    DataTable table = new DataTable();
                                    int vareGroupCode = 0;
                                    // TryParse writes 0 on failure. The isone flag records whether
                                    // the product group really parsed, so the account lookup never
                                    // runs with a made-up group 0.
                                    bool isone = Int32.TryParse(varerTable.Rows[0]["Gruppe"].ToString(), out vareGroupCode);
                                    int debitorGroupCode = 0;

                                    // The invoice customer is found by matching FakKundeNr against
                                    // the in-memory customer list. If no customer matches, istwo
                                    // stays false and no account lookup is made.
                                    var debitor =
                                        Landaro.Functions.InMemoryLists.Customers(false)
                                            .Where(w => w.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).ToList();
                                    bool istwo = false;
                                    if (debitor.Count > 0)
                                    {
                                        istwo = Int32.TryParse(Convert.ToString(debitor.FirstOrDefault().Gruppe),
                                                out debitorGroupCode) == true;
                                    }

                                    // The accounts are fetched only when both the product group
                                    // and the customer group parsed. Otherwise table stays empty,
                                    // and all three account cells get fejlkonto further down.
                                    if (isone && istwo)
                                    {
                                        table = Landaro.DAL.db_accounting_func.get_sales_accounting(vareGroupCode,
                                            debitorGroupCode, dbConn.da);
                                    }

                                    // The unboxing casts require the columns to hold int values.
                                    // Any other boxed type throws, and the catch for this block
                                    // logs the error and shows the account message.
                                    GridLines.ActiveRow.Cells["VareMomsKode"].Value =
                                        varerTable.Rows[0]["Salgsmomskode"] != DBNull.Value
                                            ? (int) varerTable.Rows[0]["Salgsmomskode"]
                                            : 0;

                                    GridLines.ActiveRow.Cells["VareGruppe"].Value =
                                        varerTable.Rows[0]["Gruppe"] != DBNull.Value
                                            ? (int)varerTable.Rows[0]["Gruppe"]
                                            : 0;

                                    int identity = 0;
                                    // An id that is empty or not numeric gives identity 0, and the
                                    // line is then treated as new below.
                                    Int32.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out identity);
                                    
                                    // Only product type 5 sets the cost price here. With
                                    // auto_recalc_stykliste on, the price comes from
                                    // CalculateKostPrisStykliste for this product number. With it
                                    // off, the price is the stored StdKost. Either way, any
                                    // exception gives 0.00. Other product types leave VareKøbsPris
                                    // as it was.
                                    if (int.Parse(varerTable.Rows[0]["Varetype"].ToString()) == 5)
                                    {
                                        if (Landaro.Parameters.generally_settings.auto_recalc_stykliste)
                                        {
                                            try
                                            {
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Landaro.Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste(itemNo);
                                            }
                                            catch
                                            {
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Convert.ToDecimal("0.00");
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = varerTable.Rows[0]["StdKost"] != DBNull.Value
                                                    ? (decimal)varerTable.Rows[0]["StdKost"]
                                                    : Convert.ToDecimal("0.00");

                                            }
                                            catch
                                            {
                                                GridLines.ActiveRow.Cells["VareKøbsPris"].Value = Convert.ToDecimal("0.00");
                                            }
                                        }
                                    }

                                    //Ved en ny linie nulstilles ekspeditions-, serie- og batchnummer
                                    if (identity == 0)
                                    {
                                        GridLines.ActiveRow.Cells["EkspNr"].Value = "";
                                        GridLines.ActiveRow.Cells["serial_number"].Value = "";
                                        GridLines.ActiveRow.Cells["batch_number"].Value = "";
                                    }

                                    //Udfyld salgskonteringerne
                                    try
                                    {
                                        // Each of the three accounts falls back to fejlkonto on
                                        // its own. Convert.ToString turns DBNull into an empty
                                        // string, so a null column also gets the fallback, while
                                        // filled columns keep their value.
                                        if (table.Rows.Count > 0)
                                        {
                                            GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = table.Rows[0]["VareSalgFinansNr"];
                                            GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = table.Rows[0]["VareForbrugFinansNr"];
                                            GridLines.ActiveRow.Cells["LagerFinansNr"].Value = table.Rows[0]["LagerFinansNr"];

                                            if (Convert.ToString(table.Rows[0]["VareSalgFinansNr"]) == "")
                                            {
                                                GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = this.fejlkonto;
                                            }
                                            if (Convert.ToString(table.Rows[0]["VareForbrugFinansNr"]) == "")
                                            {
                                                GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value =
                                                    this.fejlkonto;
                                            }
                                            if (Convert.ToString(table.Rows[0]["LagerFinansNr"]) == "")
                                            {
                                                GridLines.ActiveRow.Cells["LagerFinansNr"].Value = this.fejlkonto;
                                            }
                                        }
                                        else
                                        {
                                            // An empty lookup result gives all three accounts the
                                            // fallback account fejlkonto. This happens when no
                                            // account row exists, when the product group or
                                            // customer group failed to parse, or when no customer
                                            // matched.
                                            GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = this.fejlkonto;
                                            GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = this.fejlkonto;
                                            GridLines.ActiveRow.Cells["LagerFinansNr"].Value = this.fejlkonto;
                                        }

                                    }
                                    catch
                                    {
                                        GridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = this.fejlkonto;
                                        GridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = this.fejlkonto;
                                        GridLines.ActiveRow.Cells["LagerFinansNr"].Value = this.fejlkonto;
                                    }


                                }
                                catch (Exception ex)
                                {
                                    // The timestamp argument is DateTime.Now in the current
                                    // culture's format with slashes and spaces turned into
                                    // underscores and colons removed. For example, "03/04/2024
                                    // 10:15:30" would become "03_04_2024_10_1530". The product
                                    // number is appended to the log text.
                                    Log_files.Error_log_email("TryCatch",
                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "work_order_2021.cs this.GridLines_BeforeRowUpdate (#Kont)", ex, Environment.NewLine + "varenr.: " +
                                        GridLines.ActiveRow.Cells["VareNr"].Value);
                                    // Tells the user that no sales posting was found for the
                                    // product's group. Processing continues after the box, because
                                    // the exception is not rethrown.
                                    MessageBoxLandaro_popup.Show(DesktopAlert_header, "Varegruppe salgskontering",
                                        "Varegruppe salgskontering på vare nr. " + GridLines.ActiveRow.Cells["VareNr"].Value +
                                        " findes ikke !!!", "Arbejdsordre", "Arbejdsordre", new Size(300, 200));
                                }

                                // These fields are filled whether or not the account block above
                                // succeeded. A product without Lagerkode or Transportmaade leaves
                                // the cell empty, and the rest of the row is still filled in.
                                GridLines.ActiveRow.Cells["VægtPrEnhed"].Value = 0.00m;
                                // The as-casts give null for DBNull or for any non-matching type,
                                // so neither cell can throw here.
                                GridLines.ActiveRow.Cells["LagerKode"].Value = varerTable.Rows[0]["Lagerkode"] as int?;
                                GridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                                GridLines.ActiveRow.Cells["TransportMåde"].Value = varerTable.Rows[0]["Transportmaade"] as string;
                                GridLines.ActiveRow.Cells["Lager"].Value = "";


                                //Indskrivning af batch og seriekoder
                                if (LicenseUtils.BatchSerie == true)
                                {
                                    // The enum fields are reset before being set from the
                                    // product's codes, so values from a previously handled line do
                                    // not carry over.
                                    _item_batch_no_code = default(LagerBatch_SerieNrkoder);
                                    _item_batch_no_code = default(LagerBatch_SerieNrkoder);

                                    short item_batch_no_code = 0;
                                    // A BatchKode that is missing or not a 16-bit number becomes
                                    // 0. The grid gets the code as text in BatchNr, while SnBnKode
                                    // below gets the short value itself.
                                    Int16.TryParse(varerTable.Rows[0]["BatchKode"].ToString(), out item_batch_no_code);
                                    GridLines.ActiveRow.Cells["BatchNr"].Value = item_batch_no_code.ToString();
                                    _item_batch_no_code = (LagerBatch_SerieNrkoder)item_batch_no_code;

                                    _item_serie_no_code = default(LagerBatch_SerieNrkoder);
                                    _item_serie_no_code = default(LagerBatch_SerieNrkoder);

                                    short item_serie_no_code = 0;
                                    Int16.TryParse(varerTable.Rows[0]["SerieNrKode"].ToString(), out item_serie_no_code);
                                    GridLines.ActiveRow.Cells["SnBnKode"].Value = item_serie_no_code;
                                    _item_serie_no_code = (LagerBatch_SerieNrkoder)item_serie_no_code;
                                }
                                else
                                {
                                    // Without the batch and serial licence, both codes are forced
                                    // to 0 and the product's BatchKode and SerieNrKode columns are
                                    // never read.
                                    _item_batch_no_code = default(LagerBatch_SerieNrkoder);
                                    _item_batch_no_code = default(LagerBatch_SerieNrkoder);

                                    short item_batch_no_code = 0;
                                    GridLines.ActiveRow.Cells["BatchNr"].Value = item_batch_no_code.ToString();

                                    _item_serie_no_code = default(LagerBatch_SerieNrkoder);
                                    _item_serie_no_code = default(LagerBatch_SerieNrkoder);

                                    short item_serie_no_code = 0;
                                    GridLines.ActiveRow.Cells["SnBnKode"].Value = item_serie_no_code;

                                }

                                GridLines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;
                                decimal tempDecimal = new decimal(0.00);
                                // The excise tax per unit is parsed with the current culture, and
                                // a failure gives 0. This raw value always goes to
                                // AfgiftPrEnhedRV.
                                decimal.TryParse(varerTable.Rows[0]["excise_tax"].ToString(), out tempDecimal);
                                decimal tempDecimal2 = new decimal(0.00);
                                decimal tempDecimal3 = new decimal(0.00);
                                decimal tempDecimal4 = new decimal(0.00);
                                // The three derived excise values are computed only when the
                                // customer's currency differs from the active standard currency,
                                // using the quantity in Antal and the customer's rate. In the
                                // standard currency, AfgiftPrEnhed, AfgiftPrLine and
                                // AfgiftPrLineRV stay 0.
                                if (CustomerCurrency != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                {
                                    decimal tempDecimal5 = new decimal(0.00);
                                    decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out tempDecimal5);

                                    Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(tempDecimal5, tempDecimal,
                                        CustomerCurrencyRate,
                                        CustomerCurrency,
                                        ref tempDecimal2, ref tempDecimal3, ref tempDecimal4);
                                }

                                GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = tempDecimal2;
                                GridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = tempDecimal;
                                GridLines.ActiveRow.Cells["AfgiftPrLine"].Value = tempDecimal3;
                                GridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = tempDecimal4;

                                // The line is recalculated from the profit margin when the user is
                                // in the Avance column or the header has UseCalcLineProfit set. In
                                // every other case, including when no cell is active, it is
                                // recalculated from the sales price.
                                if (GridLines.ActiveCell != null)
                                {
                                    if (GridLines.ActiveCell.Column.Key == "Avance" || CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                    {
                                        BeregnLinje(cal_line_approach.use_avance, true);
                                    }
                                    else
                                    {
                                        BeregnLinje(cal_line_approach.use_salesprice, true);
                                    }
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.use_salesprice, true);
                                }

                                // VAT is computed after BeregnLinje, so it reads whatever IaltRV
                                // the line calculation left in the row. Code 0 adds VAT on top of
                                // the total, code 1 treats the total as VAT-inclusive, code 2
                                // means no VAT, and any other code leaves the VAT cells unchanged.
                                int salgsmomskode = varerTable.Rows[0]["Salgsmomskode"] != DBNull.Value
                                    ? (int)varerTable.Rows[0]["Salgsmomskode"]
                                    : 0;
                                if (salgsmomskode == 0)
                                {
                                    GridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(tbMomsPct.Text);
                                    // VAT is added on top of IaltRV. For example, IaltRV 200 at 25
                                    // percent gives MomsRV 50.
                                    decimal tempdecimal2 =
                                        Convert.ToDecimal(GridLines.ActiveRow.Cells["IaltRV"].Value.ToString()) *
                                        Convert.ToDecimal(tbMomsPct.Text) / 100;
                                    // Moms is the IaltRV-based VAT divided by rate/100. For
                                    // example, MomsRV 100 with CustomerCurrencyRate 745 gives 100
                                    // / 7.45 = 13.42, rounded away from zero to two decimals.
                                    decimal tempdecimal =
                                        Math.Round(tempdecimal2 / (CustomerCurrencyRate / 100), 2,
                                            MidpointRounding.AwayFromZero);
                                    GridLines.ActiveRow.Cells["MomsRV"].Value = Math.Round(tempdecimal2, 2, MidpointRounding.AwayFromZero);
                                    GridLines.ActiveRow.Cells["Moms"].Value = Math.Round(tempdecimal, 2, MidpointRounding.AwayFromZero);
                                }

                                if (salgsmomskode == 1)
                                {
                                    GridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(tbMomsPct.Text);
                                    // The VAT is extracted from a VAT-inclusive total as IaltRV
                                    // minus IaltRV/(1+pct/100). For example, 125 at 25 percent
                                    // gives 125 - 100 = 25.
                                    decimal tempdecimal2 =
                                        Convert.ToDecimal(GridLines.ActiveRow.Cells["IaltRV"].Value.ToString()) - (Convert.ToDecimal(GridLines.ActiveRow.Cells["IaltRV"].Value.ToString()) / (1 + (Convert.ToDecimal(tbMomsPct.Text) / 100)));
                                    decimal tempdecimal =
                                        Math.Round(tempdecimal2 / (CustomerCurrencyRate / 100), 2,
                                            MidpointRounding.AwayFromZero);
                                    GridLines.ActiveRow.Cells["MomsRV"].Value = Math.Round(tempdecimal2, 2, MidpointRounding.AwayFromZero);
                                    GridLines.ActiveRow.Cells["Moms"].Value = Math.Round(tempdecimal, 2, MidpointRounding.AwayFromZero);
                                }

                                if (salgsmomskode == 2)
                                {
                                    GridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["MomsRV"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                                }

                                GridLines.ActiveRow.Cells["StrTab"].Value = 0;
                                GridLines.ActiveRow.Cells["StrKod"].Value = 0;
                                
                                short vareTypeCode = -1;
                                // Int16.TryParse writes 0 on failure, so an unparseable VareType
                                // is stored as 0 and shown as "Vare" below, not as -1.
                                Int16.TryParse(varerTable.Rows[0]["VareType"].ToString(), out vareTypeCode);
                                GridLines.ActiveRow.Cells["Varetype"].Value = vareTypeCode;

                                tbLinjeVareType.Text = "";
                                
                                // The line type label shows "Vare" for code 0 and "Ydelse" for
                                // code 1. Every other code gives an empty label.
                                switch(vareTypeCode)
                                {
                                    case -1:
                                        tbLinjeVareType.Text =  "";
                                        break;
                                    case 0:
                                        tbLinjeVareType.Text =  "Vare";
                                        break;
                                    case 1:
                                        tbLinjeVareType.Text =  "Ydelse";
                                        break;
                                    default:
                                        tbLinjeVareType.Text =  "";
                                        break;
                                }

                                
                                // For product types 4 and 5, the line becomes its own main item by
                                // copying VareNr into HovedVareNr. Other types keep whatever
                                // HovedVareNr already holds.
                                switch (vareTypeCode)
                                {
                                    case 4:
                                        GridLines.ActiveRow.Cells["HovedVareNr"].Value = 
                                            GridLines.ActiveRow.Cells["VareNr"].Value;
                                        break;
                                    case 5:
                                        GridLines.ActiveRow.Cells["HovedVareNr"].Value = 
                                            GridLines.ActiveRow.Cells["VareNr"].Value;
                                        break;
                                    default: break;
                                }
                                
                                //opdater kolonne opr dato
                                GridLines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                // The row is stamped with the current user and time whenever it is
                                // filled from a product, including updates to an existing line.
                                GridLines.ActiveRow.Cells["m_by"].Value = 
                                    GlobalVar._CurrentUserId;

                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Errors outside the account block are logged and the row update is
                    // cancelled, so the line is not saved with only part of its fields filled.
                    e.Cancel = true;
                    // Logs the product number that was read into itemNo, because the active row's
                    // cells may be only partly filled at this point.
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "work_order_2021.cs this.GridLines_BeforeRowUpdate (#Vare)", exception,Environment.NewLine+ "gridvarenr: " +
                        itemNo);
                }
            }
        }

        /// <summary>
        /// Keeps focus in a grid cell until ValidateDataCellInGrid accepts it. The method may
        /// report a failure without a message, and in that case only the move is blocked.
        /// </summary>
        private void GridLines_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string besked = "";
            UltraGridCell uc = GridLines.ActiveCell;
            if (!ValidateDataCellInGrid(uc, ref besked))
            {
                if (!string.IsNullOrEmpty(besked))
                {
                    LandaroMessageBox.Show(besked + " !", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Cancelling keeps the invalid cell active. It is then reselected and its text
                // selected, so the user can type over the value straight away.
                e.Cancel = true;
                //denne linie er til at den gør opmærksom på den valgte linie
                GridFunction.select_cell(GridLines, uc, false);

                GridLines.ActiveCell.SelectAll();
            }
        }

        /// <summary>
        /// Efter en celle er opdateret
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridLines_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // The column key is lowercased, so AfterCellUpdate has to compare against lowercase
            // keys.
            AfterCellUpdate(e.Cell.Column.Key.ToLower());
        }

        private void GridLines_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            // Runs on every row change and never sets e.Cancel, so this handler never stops the
            // user from leaving the row.
            RemoveTmpLine(false);
        }

    }
}
