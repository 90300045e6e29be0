/*
 * Fills the active row of the order-lines grid from either a looked-up product or a finance
 * account, chosen by the line-type combo text ("Vare" or "Finans"). For a product it reads the
 * product row, derives the purchase posting accounts from the item group and the creditor group,
 * converts the cost into the standard currency, works out VAT from the order's VAT percent and the
 * item's purchase VAT code, and writes quantity, prices and totals. For an account it resets the
 * stock-related cells to neutral values and takes VAT from the voucher grid's active row. It reads
 * the form's currency fields and the fallback account fejlkonto, sets the batch and serial code
 * fields, and returns whether the row was filled.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using System.Data;
using ToolLib;
using ToolLib.CtrlUtilities;
using ToolLib.FormUtilities;
using ToolLib.GlobalCacheIndex;
using ToolLib.Interfaces;
using ToolLib.ModuleFinancial;
using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win.UltraWinEditors;
using ToolLib.MessageBoxUtilities;
using ToolLib.DataTable.Utilities;
using Landaro.Parameters;
using ToolLib.SQLDatabase.Buyorder;
using ToolLib.SQLDatabase.DBBilledeArchiveLinks;
using ToolLib.SQLDatabase.Items;
using ToolLib.SQLDatabase.MsSql;
using ToolLib.SQLDatabase.Finans;
using ToolLib.SQLDatabase.Creditor;
using ToolLib.SQLDatabase.Employees;
using ToolLib.SQLDatabase.inventory_settings;
using Landaro.Functions;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// Insert the selected item or finance account into the active order line.
        /// </summary>
        private bool InsertThisItem(bool activate_product, bool new_line)
        {
            // Result flag. It becomes true only after a row was found and every cell was written;
            // an empty number, an unmatched number, any caught exception, or a line type other
            // than "Vare" or "Finans" leaves it false.
            bool i = false;

            // Product branch. The comparison is an exact, case-sensitive match on the combo's
            // display text.
            if (this.cbLinjeType.Text == "Vare")
            {
                i = false;
                // Any exception thrown in this branch, for example from a failed cast on a DBNull
                // column, reaches the catch below and turns into a false result instead of an
                // error shown to the user.
                try
                {
                    // An empty number skips the lookup entirely, so nothing in the row changes and
                    // the method returns false.
                    if (!string.IsNullOrEmpty(this.tbVareNrEdit.Text))
                    {
                        DataTable dt_valuta = new DataTable();

                        using (db_conn db = new db_conn(this.Name))
                        {
                            // The connection is disposed as soon as the lookup returns; all later
                            // reads use the DataTable copy only. The activate_product argument is
                            // passed straight through to the lookup.
                            dt_valuta = db_products_func.get_product_by_no(this.tbVareNrEdit.Text, activate_product, db.da, db.cn);
                        }

                        // Zero rows means the number matched no product, so the branch returns
                        // false and leaves the row as it was.
                        if (dt_valuta.Rows.Count != 0)
                        {
                            LagerVareTyper variant_type = LagerVareTyper.Tom;

                            int variant_typeValue = 0;
                            // TryParse leaves 0 when the column is empty or non-numeric, and 0 is
                            // then cast to LagerVareTyper.
                            int.TryParse(dt_valuta.Rows[0]["VareType"].ToString(), out variant_typeValue);

                            variant_type = (LagerVareTyper)variant_typeValue;

                            // When the product's type is Stykliste, the stored type is replaced by
                            // the configured inventory parameter. Both the Varetype cell and the
                            // switch further down therefore see the parameter value, not the raw
                            // value from the product.
                            if (variant_type == LagerVareTyper.Stykliste)
                            {
                                short parm_assemble_product_type_on_lines = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                                if (variant_typeValue != parm_assemble_product_type_on_lines)
                                {
                                    variant_typeValue = parm_assemble_product_type_on_lines;
                                }
                            }

                            // The raw product value is still used later for the cost-price
                            // question, so the two can differ for a product whose type is
                            // Stykliste.
                            this.gridLines.ActiveRow.Cells["Varetype"].Value = variant_typeValue;

                            int item_BatchNoCode = 0;
                            int.TryParse(dt_valuta.Rows[0]["BatchKode"].ToString(), out item_BatchNoCode);

                            // Kept in form fields as well as in the row, so that other code in the
                            // form can read the batch and serial handling of the item that was
                            // entered last.
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)item_BatchNoCode;

                            this.gridLines.ActiveRow.Cells["BatchNr"].Value = item_BatchNoCode;

                            int item_serieNoCode = 0;
                            int.TryParse(dt_valuta.Rows[0]["SerieNrKode"].ToString(), out item_serieNoCode);

                            _item_serie_no_code = (LagerBatch_SerieNrkoder)item_serieNoCode;

                            this.gridLines.ActiveRow.Cells["SnBnKode"].Value = item_serieNoCode;

                            // This try covers the posting-account lookup. A failure in the
                            // creditor group or account query shows a message and returns false
                            // before any price or description is written.
                            try
                            {
                                DataTable ds_kob = new DataTable();
                                int item_group = 0;
                                // The item group is parsed separately so that a missing group
                                // blocks the account lookup instead of throwing.
                                bool resultItem_Group = int.TryParse(dt_valuta.Rows[0]["Gruppe"].ToString(), out item_group);

                                int debtor_group = 0;
                                // The creditor group comes from the creditor table for the
                                // customer number in cbFakKundeNr. Its value is converted to a
                                // string and parsed, so anything non-numeric counts as a failure.
                                bool resultDebtor_Group = int.TryParse(GetKreditorGruppe(_dtKreditor, this.cbFakKundeNr.Text).ToString(), out debtor_group);

                                // Both groups must parse. Otherwise ds_kob stays an empty table
                                // and the three account cells keep their previous values.
                                if (resultItem_Group & resultDebtor_Group)
                                    ds_kob = DBKøbskonteringFunc.GetKøbskonteringskonti(item_group, debtor_group);

                                // Errors while copying the accounts are absorbed here, and all
                                // three cells are set to fejlkonto instead of aborting the insert.
                                try
                                {
                                    if (ds_kob.Rows.Count > 0)
                                    {
                                        this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = ds_kob.Rows[0]["VareKøbFinansNr"];
                                        this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = ds_kob.Rows[0]["LagerRegFinansNr"];
                                        this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = ds_kob.Rows[0]["LagerFinansNr"];

                                        // A blank account in the posting setup is replaced by the
                                        // fallback account. For example, a setup row with only
                                        // LagerFinansNr filled gives fejlkonto in
                                        // VareSalgsFinansNr and in VareForbrugFinansNr.
                                        if (Convert.ToString(ds_kob.Rows[0]["VareKøbFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                        }

                                        if (Convert.ToString(ds_kob.Rows[0]["LagerRegFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                        }

                                        if (Convert.ToString(ds_kob.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        }
                                    }
                                }
                                catch
                                {
                                    this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                    this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                    this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                }
                            }
                            catch
                            {
                                // The message names the number the user typed, because the box has
                                // not yet been normalised to the stored number at this point.
                                i = false;
                                MessageBox.Show("Varegruppe købskontering på vare nr. " + this.tbVareNrEdit.Text + " findes ikke !!!");
                                return false;
                            }

                            // The edit box is rewritten with the number exactly as stored on the
                            // product, so the grid and the box agree.
                            this.tbVareNrEdit.Text = dt_valuta.Rows[0]["VareNr"].ToString();

                            this.gridLines.ActiveRow.Cells["VareNr"].Value = dt_valuta.Rows[0]["VareNr"].ToString();
                            this.gridLines.ActiveRow.Cells["Enhed"].Value = dt_valuta.Rows[0]["Enhedsalg"].ToString() != "" ? dt_valuta.Rows[0]["Enhedsalg"].ToString() : "";
                            this.gridLines.ActiveRow.Cells["VareMomsKode"].Value = dt_valuta.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)dt_valuta.Rows[0]["Kobsmomskode"] : 0;
                            // Columns read through a direct (int) cast need the database column to
                            // hold an int; a different type throws into the outer catch.
                            this.gridLines.ActiveRow.Cells["VareGruppe"].Value = dt_valuta.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_valuta.Rows[0]["Gruppe"] : 0;
                            this.gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00m;
                            // Unlike the neighbouring columns, Lagerkode has no DBNull check, so a
                            // null stock code makes the cast throw and the method returns false.
                            this.gridLines.ActiveRow.Cells["LagerKode"].Value = (int)dt_valuta.Rows[0]["Lagerkode"];
                            this.gridLines.ActiveRow.Cells["Lokation"].Value = dt_valuta.Rows[0]["Lokation"] != DBNull.Value ? dt_valuta.Rows[0]["Lokation"] : "";
                            this.gridLines.ActiveRow.Cells["Dim"].Value = null;
                            // Kept separately so the row-edit template's location combo can be set
                            // from it later on.
                            string item_location = dt_valuta.Rows[0]["Lokation"].ToString();

                            this.gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            this.gridLines.ActiveRow.Cells["TransportMaade"].Value = dt_valuta.Rows[0]["Transportmaade"].ToString();
                            this.gridLines.ActiveRow.Cells["Lager"].Value = "";
                            this.gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;

                            // Cost starts at zero and stays zero when StdKost is null or not
                            // parseable.
                            decimal item_cost = 0.00m;
                            if (dt_valuta.Rows[0]["StdKost"] != DBNull.Value) decimal.TryParse(dt_valuta.Rows[0]["StdKost"].ToString(), out item_cost);

                            // Conversion applies only when the order's currency label differs from
                            // the active standard currency, and only when both rates and the cost
                            // are positive. For example, a cost of 100 with _valuta_KursDecimal
                            // 7.45 becomes about 13.42.
                            if (_valuta_label != GlobalVar.ActiveStdValuta)
                            {
                                // valuta til standart valuta
                                if (_valuta_Kurs > 0.00m && _valuta_KursDecimal > 0.00m && item_cost > 0.00m) item_cost = item_cost / _valuta_KursDecimal;
                            }

                            // A new line always starts at quantity 1. An existing line keeps its
                            // typed quantity, falling back to 1 if the cell is empty or not
                            // numeric.
                            decimal item_qty = 1.00m;
                            if (new_line)
                                this.gridLines.ActiveRow.Cells["Antal"].Value = item_qty;
                            else if (!decimal.TryParse(Convert.ToString(this.gridLines.ActiveRow.Cells["Antal"].Value), out item_qty))
                                item_qty = 1.00m;

                            // The purchase price is read from the same StdKost column as the cost,
                            // so it starts out equal to the cost.
                            decimal item_price = 0.00m;
                            if (dt_valuta.Rows[0]["StdKost"] != DBNull.Value) decimal.TryParse(dt_valuta.Rows[0]["StdKost"].ToString(), out item_price);

                            // Same conversion as for the cost, with the same condition on the
                            // rates and on the cost.
                            if (_valuta_label != GlobalVar.ActiveStdValuta)
                            {
                                // valuta til standart valuta
                                if (_valuta_Kurs > 0.00m && _valuta_KursDecimal > 0.00m && item_cost > 0.00m) item_price = item_price / _valuta_KursDecimal;
                            }

                            decimal item_sales_price = 0.00m;
                            decimal.TryParse(Convert.ToString(dt_valuta.Rows[0]["StdSalg"]), out item_sales_price);

                            decimal item_list_price = 0.00m;
                            decimal.TryParse(Convert.ToString(dt_valuta.Rows[0]["StdKostDiscount"]), out item_list_price);

                            // Line total before VAT and discount. For example, quantity 3 at 13.42
                            // gives 40.26.
                            decimal linje_ialt = item_qty * item_price;

                            // ===============================
                            // Vat Codes Calculations
                            // ===============================
                            decimal kobMomsPct = 0.00m;
                            // The order-level VAT percent comes from the text box; text that won't
                            // parse leaves 0, and 0 sends the row to the zero-VAT else branch.
                            decimal.TryParse(this.tbMomsPct.Text, out kobMomsPct);

                            int item_VatCode = -1;
                            // If the column can't be parsed, TryParse writes 0 into the out value,
                            // so the initial -1 never survives and a blank VAT code behaves like
                            // code 0.
                            int.TryParse(dt_valuta.Rows[0]["Kobsmomskode"].ToString(), out item_VatCode);

                            // VAT is worked out only when there is a positive percent. A code
                            // outside 0 to 2 matches none of the inner branches and leaves MomsPct
                            // and Moms as they were.
                            if (kobMomsPct > 0.00m && item_VatCode >= 0)
                            {
                                // Code 0 adds VAT on top of the line total. For example, 200 at 25
                                // percent gives 50.00, rounded to two decimals with midpoint
                                // values going away from zero.
                                if (item_VatCode == 0 && kobMomsPct > 0.00m)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = kobMomsPct;
                                    decimal refund_amount = linje_ialt * kobMomsPct / 100m;
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(refund_amount, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (item_VatCode == 1 && kobMomsPct > 0.00m)
                                {
                                    // Code 1 treats the line total as VAT-inclusive and extracts
                                    // the VAT share. For example, 250 at 25 percent gives 250 −
                                    // 250/1.25 = 50.00.
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = kobMomsPct;
                                    decimal refund_amount = linje_ialt - (linje_ialt / (1m + (kobMomsPct / 100m)));
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(refund_amount, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (item_VatCode == 2)
                                {
                                    // Code 2 carries no VAT, whatever the order percent is.
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                                }
                            }
                            else
                            {
                                // No order percent means no VAT on the line.
                                this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }
                            // ===============================

                            if (new_line)
                            {
                                // Prices, totals, cost price and description are written only on a
                                // new line, so editing an existing line keeps the values the user
                                // typed.
                                this.gridLines.ActiveRow.Cells["Pris"].Value = item_price;
                                this.gridLines.ActiveRow.Cells["sales_price"].Value = item_sales_price;
                                this.gridLines.ActiveRow.Cells["list_price"].Value = item_list_price;
                                this.gridLines.ActiveRow.Cells["Ialt"].Value = linje_ialt;
                                this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00m;

                                // This compares the raw type column from the product row, not the
                                // possibly substituted variant_typeValue. For the value 5 the user
                                // chooses between a recalculated bill-of-materials cost and the
                                // standard cost.
                                if (int.Parse(dt_valuta.Rows[0]["Varetype"].ToString()) == 5)
                                {
                                    DialogResult Result = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?", "Beregnings metode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (Result == DialogResult.Yes)
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = GlobalFunctionsFunc.CalculateKostPrisStykliste((string)this.gridLines.ActiveRow.Cells["VareNr"].Value);
                                    else
                                        this.gridLines.ActiveRow.Cells["ItemPrics"].Value = item_cost;
                                }
                                else
                                {
                                    this.gridLines.ActiveRow.Cells["ItemPrics"].Value = item_cost;
                                }

                                this.gridLines.ActiveRow.Cells["Betegnelse"].Value = dt_valuta.Rows[0]["Navn"].ToString();
                            }

                            // These cells are cleared on every call, for new and existing lines
                            // alike.
                            this.gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            this.gridLines.ActiveRow.Cells["StrKod"].Value = 0;

                            // When the row-edit template is open, its controls are loaded too on a
                            // new line, so the template shows the same values that were just
                            // written to the grid row.
                            if (this.rowEditTemplateLine.IsShown)
                            {
                                if (new_line)
                                {
                                    this.tbAntal_line.Value = item_qty;
                                    this.tbPris_line.Value = item_price;
                                    this.tbRabatPct_line.Value = 0.00m;
                                    this.cbLokation.Value = item_location;
                                    this.tbBetegnelse_line.Value = dt_valuta.Rows[0]["Navn"].ToString();
                                    this.tb_sales_price_line.Value = item_sales_price;
                                    this.tblistprice_line.Value = item_list_price;
                                    this.tbIalt_line.Value = linje_ialt;
                                    this.cb_arbj_proj_type_line.Value = 0;
                                }
                            }

                            // For the Stykliste and Serienr types the line is its own main item,
                            // so HovedVareNr copies VareNr; any other type leaves HovedVareNr
                            // unchanged.
                            switch ((LagerVareTyper)variant_typeValue)
                            {
                                case LagerVareTyper.Stykliste:
                                    this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = this.gridLines.ActiveRow.Cells["VareNr"].Value;
                                    break;
                                case LagerVareTyper.Serienr:
                                    this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = this.gridLines.ActiveRow.Cells["VareNr"].Value;
                                    break;
                            }

                            // Reached only when every step above completed without an exception.
                            i = true;
                        }
                        else
                        {
                            i = false;
                        }
                    }
                }
                catch
                {
                    // Every exception in the product branch, including failed casts and grid
                    // access on a missing ActiveRow, ends up here as a false result.
                    i = false;
                }
            }
            else if (this.cbLinjeType.Text == "Finans")
            {
                // Finance-account branch. It follows the same pattern as the product branch: look
                // up the row, normalise the number, fill the cells, and return true only on
                // success.
                i = false;
                try
                {
                    if (!string.IsNullOrEmpty(this.tbVareNrEdit.Text))
                    {
                        DataTable ds_finanskont = new DataTable();

                        // No connection is opened here; the lookup helper is given only the
                        // account number.
                        ds_finanskont = DBFinansKontiFunc.GetFinanskonto(this.tbVareNrEdit.Text);

                        // An unknown account number leaves the row untouched and returns false.
                        if (ds_finanskont.Rows.Count != 0)
                        {
                            // The account's VAT setting is read as text; only its wording decides
                            // whether VAT applies.
                            string vat_text = ds_finanskont.Rows[0]["Momskode"].ToString();

                            // As in the product branch, the box is rewritten with the account
                            // number as it is stored.
                            this.tbVareNrEdit.Text = ds_finanskont.Rows[0]["KontoNr"].ToString();

                            // Account lines carry no stock data, so units, groups, posting
                            // accounts, stock codes and batch and serial codes are all reset to
                            // empty or zero.
                            this.gridLines.ActiveRow.Cells["VareNr"].Value = ds_finanskont.Rows[0]["KontoNr"].ToString();
                            this.gridLines.ActiveRow.Cells["Enhed"].Value = "";
                            this.gridLines.ActiveRow.Cells["VareMomsKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["VareGruppe"].Value = 0;
                            this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["LagerFinansNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["LagerKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["Lokation"].Value = "";
                            this.gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            this.gridLines.ActiveRow.Cells["TransportMaade"].Value = "";
                            this.gridLines.ActiveRow.Cells["Lager"].Value = "";
                            this.gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                            this.gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                            this.gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;

                            decimal kobMomsPct = 0.00m;
                            decimal.TryParse(this.tbMomsPct.Text, out kobMomsPct);
                            // The check is case-insensitive and matches any VAT text that contains
                            // "moms" anywhere.
                            if (vat_text.ToLower().Contains("moms"))
                            {
                                // VAT handling here follows the voucher grid's active row, not the
                                // account itself. The (int) cast needs that cell to hold an int;
                                // otherwise it throws into the catch and the method returns false.
                                if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 0)
                                {
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                                }
                                else if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 1)
                                {
                                    // Voucher code 1 adds VAT on top of the row's current Ialt,
                                    // without rounding. For example, 400 at 25 percent gives 100.
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) * Convert.ToDecimal(this.tbMomsPct.Text) / 100m;
                                }
                                else if ((int)this.gridBilag.ActiveRow.Cells["MomsKode"].Value == 2)
                                {
                                    // Voucher code 2 extracts VAT from a VAT-inclusive Ialt. For
                                    // example, 500 at 25 percent gives 500 − 500/1.25 = 100.
                                    // Non-numeric percent text makes Convert throw and the method
                                    // returns false.
                                    this.gridLines.ActiveRow.Cells["MomsPct"].Value = Convert.ToDecimal(this.tbMomsPct.Text);
                                    this.gridLines.ActiveRow.Cells["Moms"].Value = Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) - (Convert.ToDecimal(this.gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) / (1m + Convert.ToDecimal(this.tbMomsPct.Text) / 100m));
                                }
                            }
                            else
                            {
                                // An account whose VAT text does not contain "moms" gets no VAT.
                                this.gridLines.ActiveRow.Cells["MomsPct"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["Moms"].Value = 0.00m;
                            }

                            // On a new line the account's description is taken and the quantity is
                            // set to 1. Price and totals start at zero for the user to type in.
                            if (new_line)
                            {
                                this.gridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["Ialt"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["ItemPrics"].Value = 0.00m;
                                this.gridLines.ActiveRow.Cells["Betegnelse"].Value = (string)ds_finanskont.Rows[0]["Beskrivelse"];
                                this.gridLines.ActiveRow.Cells["Antal"].Value = 1;
                            }

                            // These resets run on every call. An existing finance line therefore
                            // always loses any sales price, list price or project type it had.
                            this.gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            this.gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            this.gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                            this.gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["list_price"].Value = 0.00m;
                            this.gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;

                            // The template is refreshed the same way as in the product branch,
                            // only while it is open and only for a new line.
                            if (this.rowEditTemplateLine.IsShown)
                            {
                                if (new_line)
                                {
                                    this.tbAntal_line.Value = 1.00m;
                                    this.tbPris_line.Value = 0.00m;
                                    this.tbRabatPct_line.Value = 0.00m;
                                    this.tbBetegnelse_line.Value = ds_finanskont.Rows[0]["Beskrivelse"].ToString();
                                    this.tb_sales_price_line.Value = 0.00m;
                                    this.tblistprice_line.Value = 0.00m;
                                    this.tbIalt_line.Value = 0.00m;
                                    this.cb_arbj_proj_type_line.Value = 0;
                                }
                            }

                            // Account lines never have a main item.
                            this.gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";

                            i = true;
                        }
                        else
                        {
                            i = false;
                        }
                    }
                }
                catch
                {
                    // Any exception in the finance branch, including a cast or Convert failure,
                    // ends up here as a false result.
                    i = false;
                }
            }
            // Callers get true only when a product or account row was found and every cell in its
            // branch was written.
            return i;
        }
    }
}
