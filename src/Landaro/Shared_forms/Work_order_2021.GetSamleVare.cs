/*
 * Adds a bundle product's components to the open work order as separate lines. For each component
 * it works out the accounts, VAT, excise, price, margin and inventory posting, and it reloads the
 * order when all are saved. It also edits a line note, reads name, type and blocked flag for a
 * ledger account from dt_finans, and runs the notes grid: layout, defaults for new rows, key
 * handling, and saving edited notes with an optional wall post to the mobile app. GetSamleVare
 * reads the parent quantity from CurrentWo_TmpLine and then replaces that field with each new
 * component line in turn, so after the call it holds the last component. The notes handlers share
 * _bsnotes and _dsnotes, and they also read CurrentWo_TmpHeader.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Windows.Forms;
using ToolLib;
using static Landaro.Shared_forms.GlobalForms;
using static Landaro.Utilities.Log_files;

using Loader = Landaro.Utilities.Loader;
using Apacta = Landaro.ThirdParty.Apacta;
namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {

        /// <summary>
        /// Opens NotatForm filled with the active grid row's "note" cell and writes the edited text
        /// back to that cell only when the dialog returns OK. It needs an active row whose note
        /// value is not null, because ToString is called on it directly. The returned string is the
        /// empty value set at the start; the note itself reaches the grid only through the cell.
        /// </summary>
        private string Line_note_dialog_popup()
        {
            string note_str = "";

            NotatForm frm = new NotatForm(fixed_texts.About_line_note);
            frm.tbNotat.Text = GridLines.ActiveRow.Cells["note"].Value.ToString();
            // Selecting zero characters from position 0 puts the caret at the start, so the
            // prefilled note is not highlighted and a keystroke does not replace it.
            frm.tbNotat.Select(0, 0);

            if (frm.ShowDialog() == DialogResult.OK)
            {
                GridLines.ActiveRow.Cells["note"].Value = frm.tbNotat.Text;
            }
            frm.Dispose();
            return note_str;
        }

        /// <summary>
        /// Expands hovedvarenr into one OPGLIN_TMP line per component row from
        /// GetSamleVareOnVareNr. Each component quantity is the component's Antal times the parent
        /// quantity. When _assemble_product_salesprice_method is
        /// all_move_to_mother_and_move_cost_and_price_as_well, the components carry zero VAT
        /// amounts, excise and prices. Every line is saved, posted to inventory and saved again
        /// before the next one starts, and the work order is reloaded at the end. Any exception
        /// stops the loop, is logged and is not rethrown. Components saved before the failure stay
        /// saved.
        /// </summary>
        private void GetSamleVare(string hovedvarenr, OPGLIN_TMP ControlRow, assemble_product_salesprice_method _assemble_product_salesprice_method, decimal _bundrabatPct_current, string _account, string _account_name)
        {
            decimal _hovedvareantal = new decimal(0, 0, 0, false, 2);



            try
            {
                System.Data.DataTable dt_subprod = new System.Data.DataTable();

                dt_subprod = Landaro.DAL.DBSamleVareFunc.GetSamleVareOnVareNr(hovedvarenr);


                // When the bundle has no components, nothing is created: no wait form is shown and
                // the order is not reloaded.
                if (dt_subprod.Rows.Count > 0)
                {

                    _runWaitForm = new Loader.WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Henter Samlevare");


                    // New line numbers continue after the last grid row's LinieNr. If the last row
                    // is 7, the components get 8, 9 and so on. An unparsable LinieNr counts as 0,
                    // so numbering then starts at 1. The cast to short in the loop limits how high
                    // the numbers can go.
                    short _temp_linienr = 0;
                    if (GridLines.Rows.Count > 0)
                    {
                        short _linienr = 0;
                        var readSucess_linenr = short.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out _linienr);
                        _temp_linienr = _linienr;
                    }
                    else
                    {
                        _temp_linienr = 0;
                    }

                    // The parent quantity is parsed from CurrentWo_TmpLine.Antal before the loop.
                    // It is not affected when the loop later reassigns CurrentWo_TmpLine. If the
                    // parse fails the value stays 0, and every component quantity, VAT amount and
                    // total becomes 0.
                    _hovedvareantal = new decimal(0, 0, 0, false, 2);


                    //HVIS DER ER OPTION FOR AT SÆTTE ANTALLET
                    decimal.TryParse(Convert.ToString(CurrentWo_TmpLine.Antal), out _hovedvareantal);

                    // A single connection serves the product lookups, the accounting lookups and
                    // the inventory postings for all components.
                    using (db_conn con = new db_conn(Name))
                    {
                        foreach (DataRow dr in dt_subprod.Rows)
                        {

                            System.Data.DataTable orderProd = new System.Data.DataTable();
                            // Rows[0] is read without a count check. A component product number
                            // with no product row throws here, and that ends the whole expansion
                            // through the outer catch.
                            orderProd = Landaro.DAL.db_products_func.get_product_by_product_no((string)dr["VareNr"], true, con.da);

                            _runWaitForm.SetLoaderText("Tilføjer undervare " + dr["VareNr"] + " til " + hovedvarenr);

                            System.Data.DataTable dt_prod_accounting = new System.Data.DataTable();
                            int gr;
                            // Sales accounts are looked up only when both the product group and
                            // the invoice customer's group parse as integers. Otherwise
                            // dt_prod_accounting stays an empty table, and all three accounts fall
                            // back to fejlkonto below.
                            var isNumeric_gr = int.TryParse(orderProd.Rows[0]["Gruppe"].ToString(), out gr);
                            var isNumeric_debitorgr = int.TryParse(Convert.ToString(CurrentWo_TmpHeader.FakKundeGruppe), out int x);
                            if (isNumeric_gr && isNumeric_debitorgr)
                            {
                                dt_prod_accounting = Landaro.DAL.db_accounting_func.get_sales_accounting(gr, x, con.da);
                            }

                            // The LinieNr assignment also stores the incremented number back into
                            // _temp_linienr, so the next component continues from it. With a
                            // component Antal of 3 and a parent quantity of 2, the line's Antal is
                            // 6. LinieType 1 is what triggers the inventory posting further down.
                            new_wo_tmp_line = new OPGLIN_TMP
                            {
                                Company = GlobalVar.ActiveId,
                                BilagsType = bilagstype,
                                BilagsNr = BilagsNr,
                                LinieNr = _temp_linienr = (short)(_temp_linienr + 1),
                                LinieType = 1,
                                VareNr = (string)orderProd.Rows[0]["VareNr"],
                                Betegnelse = (string)orderProd.Rows[0]["Navn"],
                                Antal = (decimal)dr["Antal"] * _hovedvareantal,
                                Enhed = (string)orderProd.Rows[0]["Enhedsalg"],
                                RabatPct = new decimal(0, 0, 0, false, 2),
                                Ialt = new decimal(0, 0, 0, false, 2),
                                IaltRV = new decimal(0, 0, 0, false, 2),
                                VareMomsKode = (int)orderProd.Rows[0]["Salgsmomskode"],
                                VareGruppe = (int)orderProd.Rows[0]["Gruppe"],
                                VareKøbsPris = (orderProd.Rows[0]["StdKost"] != DBNull.Value ? (decimal)orderProd.Rows[0]["StdKost"] : new decimal(0)),
                                list_price = (orderProd.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)orderProd.Rows[0]["StdKostDiscount"] : new decimal(0))
                            };

                            // Cost price and list price are read again into locals, with DBNull
                            // becoming 0. They serve as the markup base for the line-profit
                            // pricing and as the divisor for the margin in the other pricing
                            // branch.
                            decimal varekostpris = new decimal(0, 0, 0, false, 2);
                            varekostpris = (orderProd.Rows[0]["StdKost"] != DBNull.Value ? (decimal)orderProd.Rows[0]["StdKost"] : new decimal(0));

                            decimal listpris = new decimal(0, 0, 0, false, 2);
                            listpris = (orderProd.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)orderProd.Rows[0]["StdKostDiscount"] : new decimal(0));

                            try
                            {
                                // Each of the three accounts falls back to fejlkonto on its own
                                // when its column is empty. A missing accounting row, or any
                                // exception while reading it, sets all three to fejlkonto.
                                if (dt_prod_accounting.Rows.Count > 0)
                                {
                                    new_wo_tmp_line.VareSalgsFinansNr = Convert.ToString(dt_prod_accounting.Rows[0]["VareSalgFinansNr"]);
                                    new_wo_tmp_line.VareForbrugFinansNr = Convert.ToString(dt_prod_accounting.Rows[0]["VareForbrugFinansNr"]);
                                    new_wo_tmp_line.LagerFinansNr = Convert.ToString(dt_prod_accounting.Rows[0]["LagerFinansNr"]);

                                    if (Convert.ToString(dt_prod_accounting.Rows[0]["VareSalgFinansNr"]) == "")
                                    {
                                        new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    }
                                    if (Convert.ToString(dt_prod_accounting.Rows[0]["VareForbrugFinansNr"]) == "")
                                    {
                                        new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    }
                                    if (Convert.ToString(dt_prod_accounting.Rows[0]["LagerFinansNr"]) == "")
                                    {
                                        new_wo_tmp_line.LagerFinansNr = fejlkonto;
                                    }
                                }
                                else
                                {
                                    new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                    new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                    new_wo_tmp_line.LagerFinansNr = fejlkonto;
                                }
                            }
                            catch
                            {
                                new_wo_tmp_line.VareSalgsFinansNr = fejlkonto;
                                new_wo_tmp_line.VareForbrugFinansNr = fejlkonto;
                                new_wo_tmp_line.LagerFinansNr = fejlkonto;
                            }

                            new_wo_tmp_line.LeveringsDato = DateTime.Now.Date;

                            new_wo_tmp_line.VægtPrEnhed = new decimal(0, 0, 0, false, 2);
                            new_wo_tmp_line.LagerKode = (int)orderProd.Rows[0]["Lagerkode"];
                            // A Lokation that is not numeric, or is 0 or less, is replaced by the
                            // default inventory location.
                            int lokation_id = -1;
                            int.TryParse(orderProd.Rows[0]["Lokation"].ToString(), out lokation_id);
                            if (lokation_id <= 0)
                            {
                                lokation_id = inventory_settings.default_location;
                            }
                            new_wo_tmp_line.Lokation = lokation_id.ToString();
                            new_wo_tmp_line.TransaktionsArt = "F";
                            new_wo_tmp_line.TransportMåde = (string)orderProd.Rows[0]["Transportmaade"];
                            new_wo_tmp_line.Lager = "";
                            new_wo_tmp_line.BatchNr = "0";
                            new_wo_tmp_line.SnBnKode = 0;
                            new_wo_tmp_line.IntrastatLøbeNr = new decimal(0, 0, 0, false, 0);
                            // The header VAT rate is the starting value; the branches below may
                            // overwrite it, depending on the pricing method and the product's
                            // Salgsmomskode.
                            new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;

                            // In this method the component's VAT moves to the parent, so Moms and
                            // MomsRV stay 0 here. Only the rate is restored: to the header rate
                            // for codes 0 and 1, and to 0 for code 2. Any other code keeps the 0
                            // rate set just above.
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.all_move_to_mother_and_move_cost_and_price_as_well)
                            {
                                new_wo_tmp_line.MomsPct = new decimal(0, 0, 0, false, 2);
                                new_wo_tmp_line.Moms = new decimal(0, 0, 0, false, 2);
                                new_wo_tmp_line.MomsRV = new decimal(0, 0, 0, false, 2);

                                if ((int)orderProd.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    //HVIS DER ER SAT RABAT PÅ INDGÅENDE VARER PÅ SAMLEVARER SÅ TAGES DER OGSÅ MOMS OG OMREGNES
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                }
                                else if ((int)orderProd.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                }
                                else if ((int)orderProd.Rows[0]["Salgsmomskode"] == 2)
                                {
                                    new_wo_tmp_line.MomsPct = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.Moms = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.MomsRV = new decimal(0, 0, 0, false, 2);
                                }
                            }
                            else
                            {
                                // Outside that method, VAT amounts are taken from StdSalg
                                // according to Salgsmomskode. Code 0 adds VAT on top of the price,
                                // code 1 extracts VAT from a price that already includes it, and
                                // code 2 has no VAT. For any other code, Moms and MomsRV are not
                                // set here and the header rate stays.
                                if ((int)orderProd.Rows[0]["Salgsmomskode"] == 0)
                                {
                                    //HVIS DER ER SAT RABAT PÅ INDGÅENDE VARER PÅ SAMLEVARER SÅ TAGES DER OGSÅ MOMS OG OMREGNES
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                    // VAT is added on top of the standard sales price times the
                                    // line quantity, e.g. 100 * 2 * 25 / 100 = 50.00 in
                                    // the reporting currency.
                                    decimal _momsrvInclRabat = (decimal)orderProd.Rows[0]["StdSalg"] * (decimal)dr["Antal"] * _hovedvareantal * ControlRow.MomsPct / 100;
                                    // Converts to the customer's currency, with the rate given per
                                    // 100 units. MomsRV 50 at a rate of 750 gives 50 / 7.5 = 6.67.
                                    // The code-0 amount uses ControlRow.MomsPct, not the header
                                    // rate.
                                    decimal _momsInclRabat = (Math.Round(_momsrvInclRabat / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));

                                    new_wo_tmp_line.MomsRV = Math.Round(_momsrvInclRabat, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(_momsInclRabat, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)orderProd.Rows[0]["Salgsmomskode"] == 1)
                                {
                                    new_wo_tmp_line.MomsPct = CurrentWo_TmpHeader.MomsPct.Value;
                                    // Treats the gross price as including VAT and takes VAT as
                                    // gross minus gross / (1 + rate/100). With a gross of 125 at
                                    // 25%, that is 125 - 100 = 25.
                                    decimal _momsrvNoRabat = (decimal)orderProd.Rows[0]["StdSalg"] * (decimal)dr["Antal"] * _hovedvareantal - ((decimal)orderProd.Rows[0]["StdSalg"] * (decimal)dr["Antal"] * _hovedvareantal / (1 + CurrentWo_TmpHeader.MomsPct.Value / 100));
                                    decimal _momsNoRabat = (Math.Round(_momsrvNoRabat / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));
                                    new_wo_tmp_line.MomsRV = Math.Round(_momsrvNoRabat, 2, MidpointRounding.AwayFromZero);
                                    new_wo_tmp_line.Moms = Math.Round(_momsNoRabat, 2, MidpointRounding.AwayFromZero);
                                }
                                else if ((int)orderProd.Rows[0]["Salgsmomskode"] == 2)
                                {

                                    new_wo_tmp_line.MomsPct = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.Moms = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.MomsRV = new decimal(0, 0, 0, false, 2);
                                }
                            }

                            // The product's excise_tax is parsed per unit, and an unparsable value
                            // counts as 0. CalcTotalLine_excise_tax fills the three ref values
                            // only when the customer currency differs from the active standard
                            // currency. In the standard currency they stay 0, while
                            // AfgiftPrEnhedRV still gets the product's excise_tax.
                            decimal _excise_taxRV = new decimal(0, 0, 0, false, 2);
                            decimal.TryParse(orderProd.Rows[0]["excise_tax"].ToString(), out _excise_taxRV);

                            decimal _afgiftPrEnhed = 0;
                            decimal _afgiftPrLine = 0;
                            decimal _afgiftPrEnhedRV = 0;


                            if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                            {
                                decimal _useItemqty = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse(((decimal)dr["Antal"] * _hovedvareantal).ToString(), out _useItemqty);
                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(_useItemqty, _excise_taxRV, CustomerCurrencyRate, CustomerCurrency, ref _afgiftPrEnhed, ref _afgiftPrLine, ref _afgiftPrEnhedRV);
                            }
                            // When the cost and price move to the parent line, all excise values
                            // on the component are zeroed, including the per-unit value from the
                            // product.
                            if (_assemble_product_salesprice_method == assemble_product_salesprice_method.all_move_to_mother_and_move_cost_and_price_as_well)
                            {
                                _excise_taxRV = new decimal(0, 0, 0, false, 2);
                                _afgiftPrEnhed = 0;
                                _afgiftPrLine = 0;
                                _afgiftPrEnhedRV = 0;
                            }
                            new_wo_tmp_line.AfgiftPrEnhed = _afgiftPrEnhed;
                            new_wo_tmp_line.AfgiftPrEnhedRV = _excise_taxRV;
                            new_wo_tmp_line.AfgiftPrLine = _afgiftPrLine;
                            new_wo_tmp_line.AfgiftPrLineRV = _afgiftPrEnhedRV;


                            new_wo_tmp_line.EkspNr = "";
                            new_wo_tmp_line.StrTab = 0;
                            new_wo_tmp_line.StrKod = 0;
                            new_wo_tmp_line.Varetype = 10;
                            // HovedVareNr ties the component line to the bundle's product number.
                            new_wo_tmp_line.HovedVareNr = hovedvarenr;
                            new_wo_tmp_line.OrdreAntal = new decimal(0, 0, 0, false, 0);
                            new_wo_tmp_line.LevAntal = new decimal(0, 0, 0, false, 0);
                            new_wo_tmp_line.RestAntal = new decimal(0, 0, 0, false, 0);
                            new_wo_tmp_line.InColli = false;
                            new_wo_tmp_line.OPG_employee_id = 0;
                            new_wo_tmp_line.OPG_registered = false;
                            new_wo_tmp_line.art_id = 0;
                            new_wo_tmp_line.mobil_id = "";
                            new_wo_tmp_line.note = "";
                            new_wo_tmp_line.is_sendt_to_invoice = false;
                            new_wo_tmp_line.came_from = "";
                            new_wo_tmp_line.c_date = DateTime.Today;
                            new_wo_tmp_line.c_by = GlobalVar._CurrentUserId;
                            new_wo_tmp_line.m_date = DateTime.Today;
                            new_wo_tmp_line.m_by = GlobalVar._CurrentUserId;

                            //HVIS OPSÆTNING ER I BUNDLINE - TAG DENNE/Hjælpe
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                // This branch runs when the header prices lines by profit markup.
                                // In move-to-mother mode the price is 0. Otherwise the sales price
                                // is a base price marked up by the header's margin for the product
                                // type, and it falls back to StdSalg when there is no base price.
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.all_move_to_mother_and_move_cost_and_price_as_well)
                                {
                                    new_wo_tmp_line.Pris = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.PrisRV = new decimal(0, 0, 0, false, 2);
                                }
                                else
                                {
                                    // The base is the cost price for "cost_price" and the list
                                    // price for "list_price". Any other setting leaves it at 0,
                                    // which forces the StdSalg fallback below.
                                    decimal __salepricetouse = new decimal(0, 0, 0, false, 2);
                                    //HVIS OPSÆTNING ER I SIDELINJEN SKAL PRISEN TAGES FRA VARER
                                    //OG HVIS INGEN PRIS I SIDELINJEN
                                    //OG IKKE VALGT AT STATUSOMRÅDET UDREGNER AVANCE SKAL VARENS FINDE BESKRIVELSE/HJÆLPETEKST TAGES
                                    if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                                    {
                                        __salepricetouse = varekostpris;
                                    }
                                    else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                                    {
                                        __salepricetouse = listpris;
                                    }

                                    // 0 = "Produkter",
                                    // 1 = "Tjenester",
                                    // 4 = "Samleprodukt",
                                    // 5 = "Stykliste",
                                    int _prodtype = 0;
                                    int.TryParse(Convert.ToString(orderProd.Rows[0]["VareType"]), out _prodtype);
                                    // The margin comes from the header only when the flag for that
                                    // product type is set. For other product types, or when the
                                    // flag is off, avance keeps whatever value the new line
                                    // already has.
                                    switch (_prodtype)
                                    {
                                        case 0:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                            {
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                            }
                                            break;
                                        case 1:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                            {
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                            }
                                            break;
                                        case 4:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                            {
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                            }
                                            break;
                                        case 5:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                            {
                                                new_wo_tmp_line.avance = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                            }
                                            break;
                                    }

                                    if (__salepricetouse != 0)
                                    {
                                        // The price is the base times (1 + margin/100), rounded to
                                        // 2 places. A cost of 80 with a margin of 25 gives 100.00,
                                        // which is 13.33 at a rate of 750.
                                        decimal _salepriceRV = (Math.Round(__salepricetouse * (1 + (decimal)new_wo_tmp_line.avance / 100), 2, MidpointRounding.AwayFromZero));

                                        new_wo_tmp_line.PrisRV = _salepriceRV;
                                        new_wo_tmp_line.Pris = (Math.Round(_salepriceRV / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));
                                    }
                                    else
                                    {
                                        // With no base price the line uses the product's StdSalg
                                        // (0 if unparsable) and resets the margin to 0, because no
                                        // markup was applied.
                                        decimal _prodprice = 0;
                                        decimal.TryParse(Convert.ToString(orderProd.Rows[0]["StdSalg"]), out _prodprice);
                                        new_wo_tmp_line.PrisRV = _prodprice;
                                        new_wo_tmp_line.Pris = (Math.Round(_prodprice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));
                                        new_wo_tmp_line.avance = new decimal(0, 0, 0, false, 2);
                                    }

                                    // The line discount is fixed at 0, so the total is quantity
                                    // times price. For example 6 × 100.00 = 600.00 in the
                                    // reporting currency, which is then converted with the same
                                    // per-100 rate.
                                    decimal _salepricetouse = new_wo_tmp_line.PrisRV;
                                    decimal _qty = (decimal)dr["Antal"] * _hovedvareantal;
                                    decimal _linerabat = new decimal(0, 0, 0, false, 2);
                                    decimal _rabatiBeloeb = (_qty * _salepricetouse * _linerabat / 100);
                                    decimal _ialt = (_qty * _salepricetouse) - _rabatiBeloeb;


                                    new_wo_tmp_line.IaltRV = _ialt;
                                    new_wo_tmp_line.Ialt = (Math.Round(_ialt / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));
                                }
                            }
                            else //HVIS OPSÆTNING ER I BUNDLINE SKAL PRISEN TAGES FRA BUNDLINJERNE
                            {
                                // Without line-profit pricing the price comes straight from the
                                // product's StdSalg. Move-to-mother mode zeroes both the price and
                                // the total.
                                decimal _salesprice = new decimal(0, 0, 0, false, 2);
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.all_move_to_mother_and_move_cost_and_price_as_well)
                                {
                                    new_wo_tmp_line.PrisRV = new decimal(0, 0, 0, false, 2);
                                    new_wo_tmp_line.Pris = new decimal(0, 0, 0, false, 2);
                                }
                                else
                                {
                                    decimal _prodprice = 0;
                                    decimal.TryParse(Convert.ToString(orderProd.Rows[0]["StdSalg"]), out _prodprice);
                                    new_wo_tmp_line.PrisRV = _prodprice;
                                    new_wo_tmp_line.Pris = (Math.Round(_prodprice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));
                                }

                                _salesprice = new decimal(0, 0, 0, false, 2);
                                if (_assemble_product_salesprice_method == assemble_product_salesprice_method.all_move_to_mother_and_move_cost_and_price_as_well)
                                {
                                    _salesprice = new decimal(0, 0, 0, false, 2);
                                }
                                else
                                {
                                    _salesprice = (decimal)orderProd.Rows[0]["StdSalg"];
                                }


                                // The total is quantity times _salesprice, less a discount that is
                                // always 0. Unlike PrisRV above, _salesprice is read by a direct
                                // cast of StdSalg.
                                decimal _qty = (decimal)dr["Antal"] * _hovedvareantal;
                                decimal _linerabat = new decimal(0, 0, 0, false, 2);
                                decimal _rabatiBeloeb = (_qty * _salesprice * _linerabat / 100);
                                decimal _ialt = (_qty * _salesprice) - _rabatiBeloeb;


                                new_wo_tmp_line.IaltRV = _ialt;
                                new_wo_tmp_line.Ialt = (Math.Round(_ialt / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero));

                                //Hvis beløbet skulle være større end 0,00 - skal der sikre sig at der afrundes korrekt. Så ellers bliver dækningen for høj.
                                if (_salesprice > 0)
                                {
                                    // The margin is worked out backwards from the sales price
                                    // against the cost or list price chosen by
                                    // sales_settings.cal_avance_from. A price of 100 over a cost
                                    // of 80 gives (1.25 - 1) × 100 = 25, kept to 5 decimals. When
                                    // the chosen base is 0, or the setting matches neither value,
                                    // avance is left unchanged.
                                    decimal _varekostpris = new decimal(0, 0, 0, false, 2);
                                    if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        _varekostpris = varekostpris;
                                    }
                                    else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        _varekostpris = listpris;
                                    }
                                    if (_varekostpris != 0)
                                    {
                                        decimal _avance = ((_salesprice / _varekostpris) - 1) * 100;
                                        new_wo_tmp_line.avance = Math.Round(_avance, 5, MidpointRounding.AwayFromZero);
                                    }
                                }
                                else
                                {
                                    new_wo_tmp_line.avance = 0;
                                }
                            }
                            // Links the component line to the work order header, which the reload
                            // at the end queries by Id.
                            new_wo_tmp_line.wo_head_id = CurrentWo_TmpHeader.Id;

                            
                            // A new context is created for each component, so each line is added
                            // to and saved through a fresh context. CurrentWo_TmpLine now points
                            // to the component and no longer to the parent line.
                            WorkOrdersContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));
                            CurrentWo_TmpLine = new_wo_tmp_line;
                            CurrentWo_TmpLines.Add(new_wo_tmp_line);
                            WorkOrdersContext.OPGLIN_TMP.Add(new_wo_tmp_line);
                            // The line is saved before its inventory posting is made. The posting
                            // id set below is written by a second save on the same context.
                            SaveWorkOrderContext();

                            long inv_tr_id = 0;

                            // LinieType was set to 1 above, so each component goes through the
                            // inventory posting. The posting gets the header's current status as
                            // the original status and returns its id in inv_tr_id.
                            int lineType = 0;
                            int.TryParse(Convert.ToString(CurrentWo_TmpLine.LinieType), out lineType);
                            if (lineType == 1)
                            {
                                int org_wo_line_status = 0;
                                int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out org_wo_line_status);

                                Landaro.Functions.InventoryFunctions.inven_transactions_from_order_lines_list(CurrentWo_TmpHeader, CurrentWo_TmpLine, dt_inven_transact,
                                    this_order_processing, null, org_wo_line_status, ref inv_tr_id,
                                    org_wo_line_product, org_wo_line_location, con.da, con.cn);
                            }

                            // Writing the posting id onto the line ties the work order line to its
                            // inventory transaction. inv_tr_id stays 0 if no posting id is
                            // returned.
                            CurrentWo_TmpLine.identification_id = inv_tr_id;
                            CurrentWo_TmpLine.line_action = 0;
                            SaveWorkOrderContext();



                        }

                        // After all components are saved, the form reloads the work order by
                        // header id, so the grid shows the new lines.
                        SaveWorkOrderContext();

                        Get_current_wo(CurrentWo_TmpHeader.Id, true);
                    }


                    // On success the wait form closes here; the catch closes it on failure.
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }
            }
            catch (Exception e)
            {
                // _runWaitForm is a form field. It may still hold an instance disposed in an
                // earlier call, or be null if the failure came before it was created, so it is
                // checked before closing.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                }

                string note_str = "";
                // The timestamp loses '/', ' ' and ':' so it can be used as an identifier in the
                // log. The exception is swallowed, and the caller carries on as if the expansion
                // had finished.
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs this.GetSamleVare (#FULL)", e, Get_error_detail(note_str));
            }
        }

        /// <summary>
        /// Returns the Beskrivelse of the dt_finans row whose KontoNr matches. A null number is
        /// treated as empty, and single quotes are doubled so the DataTable filter expression stays
        /// valid. With duplicate rows the last one wins. No match or any error gives "".
        /// </summary>
        private string GetFinanskontoNavn(string _kontoNr)
        {
            string _kontoNavn = "";

            try
            {
                foreach (DataRow fr in dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
                {
                    _kontoNavn = fr["Beskrivelse"].ToString();
                }
            }
            catch
            {
            }

            return _kontoNavn;
        }

        /// <summary>
        /// Same lookup as GetFinanskontoNavn, returning KontoType, or "" when there is no match or
        /// an error.
        /// </summary>
        private string GetFinanskontoKontoType(string _kontoNr)
        {
            string _KontoType = "";

            try
            {
                foreach (DataRow fr in dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
                {
                    _KontoType = fr["KontoType"].ToString();
                }
            }
            catch
            {
            }

            return _KontoType;
        }

        /// <summary>
        /// Same lookup, returning the Blocked flag. A DBNull Blocked throws on the bool cast, which
        /// is swallowed, so the result is false or the value from an earlier matching row.
        /// </summary>
        private bool GetFinanskontoBlocked(string _kontoNr)
        {
            bool _blocked = false;

            try
            {
                foreach (DataRow fr in dt_finans.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'"))
                {
                    _blocked = (bool)fr["Blocked"];
                }
            }
            catch
            {
            }
            return _blocked;
        }

        /// <summary>
        /// Hides every column and makes each one editable, then shows only date, title and text, at
        /// positions 1, 2 and 3 in that order. Clicking a cell edits it and selects its text.
        /// </summary>
        private void Grid_notes_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int _curVisPos = 0;
            UltraGridBand grid_band = grid_notes.DisplayLayout.Bands[0];

            for (int i = 0; i <= grid_band.Columns.Count - 1; i++)
            {
                grid_band.Columns[i].Hidden = true;
                GridFilter.@default = grid_band.Columns[i];
                grid_band.Columns[i].CellActivation = Activation.AllowEdit;
            }
            // Visible positions start at 1, and the counter advances after each shown column.
            _curVisPos = _curVisPos + 1;

            grid_band.Columns["c_date"].Header.Caption = "Dato";
            grid_band.Columns["c_date"].Width = 100;
            grid_band.Columns["c_date"].Header.VisiblePosition = _curVisPos;
            grid_band.Columns["c_date"].Hidden = false;
            grid_band.Columns["c_date"].CellAppearance.TextHAlign = HAlign.Left;
            _curVisPos = _curVisPos + 1;

            grid_band.Columns["text"].Header.Caption = "Title";
            grid_band.Columns["text"].Width = 200;
            grid_band.Columns["text"].Header.VisiblePosition = _curVisPos;
            grid_band.Columns["text"].Hidden = false;
            grid_band.Columns["text"].CellAppearance.TextHAlign = HAlign.Left;
            _curVisPos = _curVisPos + 1;

            grid_band.Columns["longtext"].Header.Caption = "Tekst";
            grid_band.Columns["longtext"].Width = 350;
            grid_band.Columns["longtext"].Header.VisiblePosition = _curVisPos;
            grid_band.Columns["longtext"].Hidden = false;
            grid_band.Columns["longtext"].CellAppearance.TextHAlign = HAlign.Left;
            ultragrid.set_grid_override_settings(grid_notes, true, true, true, false,
                                        null, Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText);
        }

        /// <summary>
        /// Each committed row edit saves the notes table TextArchiv, keyed on "id", through
        /// DoInsertUpdateCancel. When sync to mobile is checked and the company's mobile app is
        /// active with the matching provider (compared case-insensitively), the note's longtext is
        /// then sent as a wall post under the work order's mobil_id. The returned mobil_id is
        /// stored on the note row.
        /// </summary>
        private void Grid_notes_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow selected_row = e.Row;

            DbFunctionsAll.DoInsertUpdateCancel("save", _bsnotes, _dsnotes, "TextArchiv", 1, true, "id");

            if (checkbox_sync_to_mobil.Checked && Parameters.company_settings.mobil_app_status &&
                !String.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
            {
                if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                {
                    // The note to send is taken from the binding source's current row, not from
                    // the grid row in the event arguments.
                    DataRow editrow = ((DataRowView)_bsnotes.Current).Row;
                    if (editrow != null)
                    {
                        // The row's index in TextArchiv is used to read its id, mobil_id and
                        // longtext. An id that does not parse is sent as 0.
                        int _rowindex_editrow = _dsnotes.Tables["TextArchiv"].Rows.IndexOf(editrow);
                        string temp_parent_mobil_id = "";

                        if (editrow != null)
                        {
                            temp_parent_mobil_id = CurrentWo_TmpHeader.mobil_id;
                        }

                        int _parent_id = 0;
                        int.TryParse(_dsnotes.Tables["TextArchiv"].Rows[_rowindex_editrow]["id"].ToString(), out _parent_id);
                        string text_mobil_id = _dsnotes.Tables["TextArchiv"].Rows[_rowindex_editrow]["mobil_id"].ToString();

                        string text_longtext = _dsnotes.Tables["TextArchiv"].Rows[_rowindex_editrow]["longtext"].ToString();

                        // The JSON is built before the empty-text check, but it is sent only when
                        // longtext is not empty.
                        string _new_wo_string = Apacta.toolbox.build_wall_post_json_str(temp_parent_mobil_id, text_longtext);

                        try
                        {
                            if (!string.IsNullOrEmpty(text_longtext))
                            {
                                using (db_conn con = new db_conn(Name))
                                {
                                    Apacta.runs.add_Wall_Post(_parent_id, _new_wo_string, temp_parent_mobil_id, ref text_mobil_id,
                                        con.da, con.cn);


                                    // AcceptChanges then clears the modified state, so the dataset
                                    // no longer lists the new mobil_id as a pending change.
                                    _dsnotes.Tables["TextArchiv"].Rows[_rowindex_editrow]["mobil_id"] = text_mobil_id;
                                    _dsnotes.AcceptChanges();
                                }
                            }
                            else
                            {
                                // An empty note is not posted; the user is told the message is
                                // missing.
                                LandaroMessageBox.Show("Besked mangler for at den kan blive opdateret til Apacta" + System.Environment.NewLine);
                            }
                        }
                        catch (WebException ex)
                        {
                            // Web errors with a response body show that body. Other web errors
                            // show the error message.
                            if (ex.Response != null)
                            {
                                using (HttpWebResponse errorResponse = (HttpWebResponse)ex.Response)
                                {
                                    using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
                                    {
                                        string text = reader.ReadToEnd();
                                        LandaroMessageBox.Show("code_1" + System.Environment.NewLine + text);
                                    }
                                }
                            }
                            else
                            {
                                LandaroMessageBox.Show("code_1" + System.Environment.NewLine + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activating the add row fills the binding source's current row with the defaults for a
        /// new note before the user types.
        /// </summary>
        private void Grid_notes_BeforeRowActivate(object sender, RowEventArgs e)
        {
            if (e.Row.IsAddRow || e.Row.IsTemplateAddRow || e.Row.IsUnmodifiedTemplateAddRow)
            {
                Add_empty_note_row();
            }
        }

        /// <summary>
        /// Ctrl+N is always suppressed, but it opens the note dialog only when the active cell is
        /// in the "longtext" column. Delete is marked handled on any active row whose index is not
        /// -1, so the grid does not act on it.
        /// </summary>
        private void Grid_notes_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.Control && e.KeyCode == Keys.N)
            {

                e.SuppressKeyPress = true;
                if (grid_notes.ActiveCell != null && grid_notes.ActiveCell.Column.Key == "longtext")
                {
                    Note_dialog_popup();
                }
            }
            else if (e.KeyCode == Keys.Delete && grid_notes.ActiveRow != null)
            {
                if (grid_notes.ActiveRow.Index != -1)
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// Shows the title and text of the activated note together in the full-text box. Null cell
        /// values become empty strings, but an active row is required.
        /// </summary>
        private void Grid_notes_AfterRowActivate(object sender, EventArgs e)
        {

            UltraGridRow note_row = grid_notes.ActiveRow;
            tbx_full_text.Value = note_row.Cells["text"].Value?.ToString() + System.Environment.NewLine + note_row.Cells["longtext"].Value?.ToString();
        }

        /// <summary>
        /// Fills the binding source's current row with the defaults for a note: company, module and
        /// form name, the work order's document number as relation, empty texts, the current user
        /// and time, and the header id. It does nothing when there is no current row. Errors are
        /// logged together with the current item's text.
        /// </summary>
        private void Add_empty_note_row()
        {
            try
            {
                if (_bsnotes.Current != null)
                {

                    int current_wo_tmp_id = CurrentWo_TmpHeader.Id;

                    DataRow dr = ((DataRowView)_bsnotes.Current).Row;

                    dr["Company"] = GlobalVar.ActiveId;
                    dr["modul"] = "Arbejdsordre";
                    dr["form"] = "Arbejdsordre";
                    dr["text"] = "";
                    dr["shortcut"] = "";
                    dr["relation"] = tbBilagsNr.Value;
                    dr["category"] = 0; //0 NORMAL // 1 OBSERVER? 2 TRACKING?
                    dr["longtext"] = "";
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = GlobalVar._CurrentUserId;
                    dr["m_date"] = DateTime.Now;
                    dr["m_by"] = GlobalVar._CurrentUserId;
                    dr["wo_head_id"] = current_wo_tmp_id;
                }
            }
            catch (Exception e)
            {
                Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs add_empty_row (#FULL)", e,
                                                  Environment.NewLine + "_bsnotes.Current: " + _bsnotes.Current?.ToString() + Environment.NewLine);
            }
        }

 
    }
}
