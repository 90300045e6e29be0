/*
 * InsertThisItem fills the active row of gridLines from a record looked up by the text in
 * tbVareNrEdit, and cbLinjeType decides which record that is. For "Vare" it loads a product and
 * copies its type, batch and serial codes, posting accounts, prices and VAT into the row. For
 * "Finans" it loads a finance account, fills the row with neutral values and takes the VAT rule
 * from the MomsKode cell of gridBilag's active row. The new_line flag decides whether quantity,
 * price, description and the row-edit template controls are overwritten or whether the row's
 * existing quantity and price are kept. It writes the form fields _item_batch_no_code and
 * _item_serie_no_code and reads the currency fields _valuta_label, _valuta_Kurs and
 * _valuta_KursDecimal, and it needs gridLines.ActiveRow to be set before it is called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Returns true only when a record was found and the row was filled; it returns false for
        /// an empty number, a failed lookup, a thrown exception or a cbLinjeType text other than
        /// the two handled. activate_product is only passed on to get_product_by_no.
        /// </summary>
        private bool InsertThisItem(bool activate_product, bool new_line)
        {
            // Stays false when cbLinjeType matches neither branch, so the row is left untouched in
            // that case.
            bool retval = false;
            if (cbLinjeType.Text == "Vare")
            {
                #region vare

                retval = false;
                try
                {
                    // With an empty number nothing is queried and no cell is written, so the
                    // result stays false.
                    if (!string.IsNullOrEmpty(tbVareNrEdit.Text))
                    {
                        DataTable dtVare = new DataTable();

                        // The connection is disposed as soon as the query returns; everything
                        // after this point works only on the filled dtVare table.
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            dtVare = db_products_func.get_product_by_no(tbVareNrEdit.Text, activate_product, conn.da,
                                                                        conn.cn);
                        }
                        if (dtVare.Rows.Count > 0)
                        {
                            #region found item

                            LagerVareTyper VareTypeStatus = LagerVareTyper.Vare;
                            VareTypeStatus = LagerVareTyper.Vare;
                            int varetype_status = 0;
                            // A VareType that is DBNull or not an integer parses as 0, and the
                            // enum cast below accepts any integer without checking it.
                            int.TryParse(dtVare.Rows[0]["VareType"].ToString(), out varetype_status);
                            VareTypeStatus = (LagerVareTyper)varetype_status;

                            short using_assemble = 0;

                            // For a hovedvare_samlevarekode product the type is replaced by the
                            // configured inventory_settings.assemble_product_type_on_lines; for
                            // example, a setting of 4 makes the line carry type 4 in its Varetype
                            // cell and in the switch further down.
                            if (VareTypeStatus == LagerVareTyper.hovedvare_samlevarekode)
                            {
                                using_assemble = 0;
                                using_assemble = inventory_settings.assemble_product_type_on_lines;
                                if (varetype_status != using_assemble) varetype_status = using_assemble;
                                VareTypeStatus = (LagerVareTyper)varetype_status;
                            }

                            // This cell gets the possibly adjusted type, while the cost-price
                            // prompt further down reads the raw VareType from dtVare instead.
                            gridLines.ActiveRow.Cells["Varetype"].Value = varetype_status;

                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;

                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                            int batch_status = 0;
                            int.TryParse(dtVare.Rows[0]["BatchKode"].ToString(), out batch_status);
                            // The parsed batch code is kept in a form field as well as in the row,
                            // so other form code can read it after this method returns; an
                            // unparseable value becomes 0.
                            _item_batch_no_code = (LagerBatch_SerieNrkoder)batch_status;
                            gridLines.ActiveRow.Cells["BatchNr"].Value = batch_status;

                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;

                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                            int serial_status = 0;
                            int.TryParse(dtVare.Rows[0]["SerieNrKode"].ToString(), out serial_status);
                            // The serial code is handled the same way as the batch code: it goes
                            // into the form field and into the SnBnKode cell, and bad input
                            // becomes 0.
                            _item_serie_no_code = (LagerBatch_SerieNrkoder)serial_status;
                            gridLines.ActiveRow.Cells["SnBnKode"].Value = serial_status;

                            // Failures inside this block show a message box and set retval to
                            // false, but the method then goes on filling the row and can still set
                            // retval to true at the end.
                            try
                            {
                                DataTable dtvaregruppe = new DataTable();
                                // Varegruppe
                                int vgruppe = 0;
                                bool valid_vgruppe = int.TryParse(dtVare.Rows[0]["Gruppe"].ToString(), out vgruppe);
                                
                                int kgruppe = 0;
                                // The creditor group is found from _dtKreditor through the
                                // customer number in cbFakKundeNr.
                                bool valid_kgruppe = int.TryParse(GetKreditorGruppe(_dtKreditor,cbFakKundeNr.Text).ToString(), out kgruppe);
                                
                                // The account lookup runs only when both the product group and the
                                // creditor group parse as integers; otherwise dtvaregruppe stays
                                // empty and the else branch below puts fejlkonto into all three
                                // account cells.
                                if (valid_vgruppe && valid_kgruppe) dtvaregruppe = DBKøbskonteringFunc.GetKøbskonteringskonti(vgruppe, kgruppe);
                                

                                try
                                {
                                    // Only the first returned row is used, and VareKøbFinansNr
                                    // goes into the VareSalgsFinansNr cell.
                                    if (dtvaregruppe.Rows.Count > 0)
                                    {
                                        gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value =
                                            dtvaregruppe.Rows[0]["VareKøbFinansNr"];
                                        gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value =
                                            dtvaregruppe.Rows[0]["LagerRegFinansNr"];
                                        gridLines.ActiveRow.Cells["LagerFinansNr"].Value = dtvaregruppe.Rows[0]["LagerFinansNr"];
                                        
                                        // Each blank account is replaced separately, so a row with
                                        // only VareKøbFinansNr blank gets fejlkonto in
                                        // VareSalgsFinansNr and keeps the other two accounts.
                                        if (Convert.ToString(dtvaregruppe.Rows[0]["VareKøbFinansNr"]) == "")
                                        {
                                            gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;

                                        }
                                        if (Convert.ToString(dtvaregruppe.Rows[0]["LagerRegFinansNr"]) == "")
                                        {
                                            gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;

                                        }
                                        if (Convert.ToString(dtvaregruppe.Rows[0]["LagerFinansNr"]) == "")
                                        {
                                            gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;

                                        }
                                    } else
                                    {
                                        gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                        gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                        gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                        
                                    }

                                }
                                catch
                                {
                                    // If reading the account row throws, all three account cells
                                    // fall back to fejlkonto and the product fill goes on.
                                    gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = fejlkonto;
                                    gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = fejlkonto;
                                    gridLines.ActiveRow.Cells["LagerFinansNr"].Value = fejlkonto;
                                    
                                }



                            }
                            catch
                            {
                                retval = false;
                                MessageBox.Show("Varegruppe købskontering på vare nr. " +
                                                tbVareNrEdit.Text + " findes ikke !!!");
                            }


                            // The text box is rewritten with the stored product number, so the
                            // edit field shows the number exactly as it comes from the database.
                            tbVareNrEdit.Text = dtVare.Rows[0]["VareNr"].ToString();
                            gridLines.ActiveRow.Cells["VareNr"].Value = dtVare.Rows[0]["VareNr"].ToString();
                            gridLines.ActiveRow.Cells["Enhed"].Value =
                                (dtVare.Rows[0]["Enhedsalg"].ToString() != "")
                                    ? dtVare.Rows[0]["Enhedsalg"].ToString()
                                    : "";

                            // The direct (int) casts here and on the next cells throw if the
                            // column holds another type; the outer catch then returns false, and
                            // the cells already written stay in the row.
                            gridLines.ActiveRow.Cells["VareMomsKode"].Value =
                                (dtVare.Rows[0]["Kobsmomskode"] != DBNull.Value)
                                    ? (int)dtVare.Rows[0]["Kobsmomskode"]
                                    : 0;


                            gridLines.ActiveRow.Cells["VareGruppe"].Value = (dtVare.Rows[0]["Gruppe"] != DBNull.Value)
                                                                                ? (int)dtVare.Rows[0]["Gruppe"]
                                                                                : 0;
                            gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = Decimal.Zero;
                            // Lagerkode has no DBNull check, so a null stock code ends the fill
                            // with false after the earlier cells have been set.
                            gridLines.ActiveRow.Cells["LagerKode"].Value = (int)dtVare.Rows[0]["Lagerkode"];
                            gridLines.ActiveRow.Cells["Lokation"].Value = dtVare.Rows[0]["Lokation"] != DBNull.Value ? dtVare.Rows[0]["Lokation"] : "";
                            gridLines.ActiveRow.Cells["Dim"].Value = null;

                            // The location is kept as text for the template editor's cbLokation
                            // control.
                            string lokation = dtVare.Rows[0]["Lokation"].ToString();


                            gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            gridLines.ActiveRow.Cells["TransportMaade"].Value =
                                dtVare.Rows[0]["Transportmaade"].ToString();
                            gridLines.ActiveRow.Cells["Lager"].Value = "";
                            gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;

                            // StdKost is converted into the order currency when the order currency
                            // differs from the standard one and both rates are positive; for
                            // example, 100 with _valuta_KursDecimal 7.5 gives about 13.33. After
                            // this step the value is used only as the condition for converting
                            // pris.
                            decimal sondervaresales = 0;
                            if (dtVare.Rows[0]["StdKost"] != DBNull.Value)
                                decimal.TryParse(dtVare.Rows[0]["StdKost"].ToString(), out sondervaresales);
                            if (_valuta_label != GlobalVar.ActiveStdValuta)
                            {
                                if ((_valuta_Kurs > 0 && _valuta_KursDecimal > 0) && sondervaresales > 0)
                                    sondervaresales = sondervaresales / _valuta_KursDecimal;
                            }

                            // A new line starts with quantity 1. An existing line reads its Antal
                            // cell, and an unparseable value there gives 0, not 1, because
                            // TryParse sets its output to 0 on failure.
                            decimal antal = 1.00M;
                            if (new_line) gridLines.ActiveRow.Cells["Antal"].Value = antal;
                            else
                            {
                                object oantal = gridLines.ActiveRow.Cells["Antal"].Value;
                                decimal.TryParse(Convert.ToString(oantal), out antal);
                            }

                            // pris is read again from StdKost and divided under the same currency
                            // test, which is true whenever StdKost is positive and the rates are
                            // valid.
                            decimal pris = 0;
                            if (dtVare.Rows[0]["StdKost"] != DBNull.Value)
                                decimal.TryParse(dtVare.Rows[0]["StdKost"].ToString(), out pris);
                            if (_valuta_label != GlobalVar.ActiveStdValuta)
                            {
                                if ((_valuta_Kurs > 0 && _valuta_KursDecimal > 0) && sondervaresales > 0)
                                    pris = pris / _valuta_KursDecimal;
                            }

                            // The sales price and the list price come from StdSalg and
                            // StdKostDiscount without any currency conversion; a missing or bad
                            // value parses as 0.
                            decimal sales_price = 0;
                            Decimal.TryParse(Convert.ToString(dtVare.Rows[0]["StdSalg"]), out sales_price);

                            decimal listprice = 0;
                            Decimal.TryParse(Convert.ToString(dtVare.Rows[0]["StdKostDiscount"]), out listprice);

                            // An existing line keeps its own Pris cell for the total when that
                            // cell parses; for example, antal 3 and a kept price of 12.50 give
                            // ialt 37.50 in place of the product's cost.
                            decimal ialt = antal * pris;
                            if (!new_line)
                            {
                                decimal kept_pris;
                                if (decimal.TryParse(Convert.ToString(gridLines.ActiveRow.Cells["Pris"].Value), out kept_pris))
                                    ialt = antal * kept_pris;
                            }

                            decimal pct = 0;
                            // The VAT rate comes from the form's tbMomsPct text, and a non-numeric
                            // rate counts as 0, which zeroes the VAT below.
                            decimal.TryParse(tbMomsPct.Text, out pct);

                            int kodex = -1;
                            // A DBNull or non-numeric Kobsmomskode does not keep the initial -1:
                            // TryParse sets kodex to 0 on failure, so such products take the code
                            // 0 path.
                            int.TryParse(dtVare.Rows[0]["Kobsmomskode"].ToString(), out kodex);
                            if (pct > 0 && kodex >= 0)
                            {
                                // Code 0 adds VAT on top of the total: ialt 200 at 25 percent
                                // gives 50.00, rounded to two decimals with midpoints away from
                                // zero.
                                if (kodex == 0 && pct > 0)
                                {
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = pct;
                                    decimal moms = ialt * pct / 100M;
                                    gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (kodex == 1 && pct > 0)
                                {
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = pct;
                                    // Code 1 treats the total as VAT-inclusive and takes the VAT
                                    // out of it: 250 at 25 percent gives 250 - 250/1.25 = 50.00.
                                    decimal moms = ialt - ialt / (Decimal.One + pct / 100M);
                                    gridLines.ActiveRow.Cells["Moms"].Value = Math.Round(moms, 2, MidpointRounding.AwayFromZero);
                                }
                                else if (kodex == 2)
                                {
                                    // Code 2 clears the VAT; codes 3 and above match no branch, so
                                    // MomsPct and Moms keep the values they had.
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = Decimal.Zero;
                                    gridLines.ActiveRow.Cells["Moms"].Value = Decimal.Zero;
                                }
                            }
                            else
                            {
                                gridLines.ActiveRow.Cells["MomsPct"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["Moms"].Value = Decimal.Zero;
                            }

                            // Prices, total and description are written only for a new line, so
                            // re-inserting an existing line keeps the user's price and description
                            // while the VAT above is recalculated from them.
                            if (new_line)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = pris;
                                gridLines.ActiveRow.Cells["sales_price"].Value = sales_price;
                                gridLines.ActiveRow.Cells["list_price"].Value = listprice;
                                gridLines.ActiveRow.Cells["Ialt"].Value = ialt;

                                gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = Decimal.Zero;

                                // This test reads the raw VareType column, and int.Parse throws on
                                // a non-numeric value, which the outer catch turns into false.
                                if (int.Parse(dtVare.Rows[0]["Varetype"].ToString()) == 5)
                                {
                                    DialogResult drsl =
                                        MessageBox.Show(
                                            "Ønskes kostpris efterberegnet på styklisten?",
                                            "Beregnings metode",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                                    // On Yes, ItemPrics gets the result of
                                    // CalculateKostPrisStykliste for the row's VareNr; on No it
                                    // gets the same pris as other products.
                                    if (drsl == DialogResult.Yes)
                                        gridLines.ActiveRow.Cells["ItemPrics"].Value =
                                            GlobalFunctionsFunc.CalculateKostPrisStykliste(
                                                (string)gridLines.ActiveRow.Cells["VareNr"].Value);
                                    else
                                        gridLines.ActiveRow.Cells["ItemPrics"].Value = pris;
                                }
                                else
                                {
                                    gridLines.ActiveRow.Cells["ItemPrics"].Value = pris;
                                }




                                gridLines.ActiveRow.Cells["Betegnelse"].Value = dtVare.Rows[0]["Navn"].ToString();
                            }
                            // These three cells are reset for both new and existing lines.
                            gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            gridLines.ActiveRow.Cells["StrKod"].Value = 0;

                            // The row-edit template controls are mirrored only while the template
                            // is open and the line is new, so an open template for an existing
                            // line keeps what the user typed.
                            if (rowEditTemplateLine.IsShown)
                            {
                                if (new_line)
                                {
                                    tbAntal_line.Value = antal;
                                    tbPris_line.Value = pris;
                                    tbRabatPct_line.Value = Decimal.Zero;

                                    cbLokation.Value = lokation;
                                    tbBetegnelse_line.Value = dtVare.Rows[0]["Navn"].ToString();

                                    tb_sales_price_line.Value = sales_price;
                                    tblistprice_line.Value = listprice;

                                    tbIalt_line.Value = ialt;

                                    cb_arbj_proj_type_line.Value = 0;
                                }
                            }

                            // Types 4 and 5 make the row its own HovedVareNr, and any other type
                            // leaves that cell as it was; the test uses the adjusted
                            // varetype_status.
                            switch (varetype_status)
                            {
                                case 4:
                                    gridLines.ActiveRow.Cells["HovedVareNr"].Value =
                                        gridLines.ActiveRow.Cells["VareNr"].Value;
                                    break;
                                case 5:
                                    gridLines.ActiveRow.Cells["HovedVareNr"].Value =
                                        gridLines.ActiveRow.Cells["VareNr"].Value;


                                    break;
                            }

                            // This is reached even after the account-message catch above, so the
                            // result reports that a product was found, not that its posting
                            // accounts were valid.
                            retval = true;

                            #endregion
                        }
                        else
                        {
                            // An unknown product number leaves the row untouched and returns
                            // false.
                            retval = false;
                        }
                    }
                }
                catch
                {
                    // Any exception in the product path returns false, and the cells written
                    // before it stay in the row.
                    retval = false;
                }

                #endregion
            }
            else if (cbLinjeType.Text == "Finans")
            {
                #region finanskonto
                
                retval = false;
                try
                {
                    if (!string.IsNullOrEmpty(tbVareNrEdit.Text))
                    {
                        DataTable dtVare = new DataTable();
                        // GetFinanskonto is called without a connection from this form, unlike the
                        // product lookup.
                        dtVare = DBFinansKontiFunc.GetFinanskonto(tbVareNrEdit.Text);
                        if (dtVare.Rows.Count > 0)
                        {
                            #region found same

                            // The account's Momskode text decides whether VAT applies at all: any
                            // value containing "moms", in any letter case, turns it on.
                            string momsstyring = dtVare.Rows[0]["Momskode"].ToString();

                            // The edit box is rewritten with the stored account number, the same
                            // way the product path rewrites it.
                            tbVareNrEdit.Text = dtVare.Rows[0]["KontoNr"].ToString();
                            
                            gridLines.ActiveRow.Cells["VareNr"].Value = dtVare.Rows[0]["KontoNr"].ToString();
                            gridLines.ActiveRow.Cells["Enhed"].Value = "";
                            

                            // Product fields are reset to neutral values, so a row that held a
                            // product before carries no leftover group, accounts, stock or batch
                            // data.
                            gridLines.ActiveRow.Cells["VareMomsKode"].Value = 0;
                            gridLines.ActiveRow.Cells["VareGruppe"].Value = 0;
                            gridLines.ActiveRow.Cells["ItemPrics"].Value = Decimal.Zero;
                            gridLines.ActiveRow.Cells["list_price"].Value = Decimal.Zero;
                            
                            gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = "";
                            gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = "";
                            gridLines.ActiveRow.Cells["LagerFinansNr"].Value = "";


                            gridLines.ActiveRow.Cells["WeightPrEnhed"].Value = Decimal.Zero;
                            gridLines.ActiveRow.Cells["LagerKode"].Value = 0;
                            gridLines.ActiveRow.Cells["Lokation"].Value = "";


                            gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";
                            gridLines.ActiveRow.Cells["TransportMaade"].Value = "";
                            gridLines.ActiveRow.Cells["Lager"].Value = "";
                            gridLines.ActiveRow.Cells["BatchNr"].Value = 0;
                            gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;
                            gridLines.ActiveRow.Cells["IntrastatNr"].Value = 0;


                            decimal temppct = 0;
                            decimal.TryParse(tbMomsPct.Text, out temppct);
                            // The total is zeroed before the VAT step, so a new account line
                            // always gets zero VAT, and an existing line's VAT uses its current
                            // Ialt.
                            if (new_line) gridLines.ActiveRow.Cells["Ialt"].Value = Decimal.Zero;
                            if (momsstyring.ToLower().Contains("moms"))
                            {
                                // VAT is computed from the Ialt in the row. A new line's Ialt has
                                // already been set to zero above.
                                if (((int)gridBilag.ActiveRow.Cells["MomsKode"].Value) == 0)
                                {
                                    // Here the code comes from gridBilag's active row, not from
                                    // the account record; a DBNull or non-int cell value makes the
                                    // cast throw, which returns false.
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = Decimal.Zero;
                                    gridLines.ActiveRow.Cells["Moms"].Value = Decimal.Zero;
                                }
                                else if (((int)gridBilag.ActiveRow.Cells["MomsKode"].Value) == 1)
                                {
                                    // In this path code 1 adds VAT on top, Ialt 400 at 25 percent
                                    // giving 100, while code 2 extracts included VAT, 400 -
                                    // 400/1.25 = 80. Neither result is rounded, and a non-numeric
                                    // tbMomsPct throws in Convert.ToDecimal.
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = System.Convert.ToDecimal(tbMomsPct.Text);
                                    gridLines.ActiveRow.Cells["Moms"].Value = (System.Convert.ToDecimal(gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) *
                                                                             System.Convert.ToDecimal(tbMomsPct.Text) / 100);
                                }
                                else if (((int)gridBilag.ActiveRow.Cells["MomsKode"].Value) == 2)
                                {
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = System.Convert.ToDecimal(tbMomsPct.Text);
                                    gridLines.ActiveRow.Cells["Moms"].Value = (System.Convert.ToDecimal(gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) -
                                                                               System.Convert.ToDecimal(gridLines.ActiveRow.Cells["Ialt"].Value.ToString()) / (decimal.One + System.Convert.ToDecimal(tbMomsPct.Text) / 100M));
                                }
                            } else
                            {
                                // Accounts whose Momskode text does not contain "moms" always get
                                // zero VAT.
                                gridLines.ActiveRow.Cells["MomsPct"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["Moms"].Value = Decimal.Zero;
                            }

                            // A new account line starts at quantity 1 with zero prices; the direct
                            // (string) cast of Beskrivelse throws on DBNull, which returns false.
                            if (new_line)
                            {
                                gridLines.ActiveRow.Cells["Pris"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["sales_price"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["list_price"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["Ialt"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["ItemPrics"].Value = Decimal.Zero;
                                gridLines.ActiveRow.Cells["Betegnelse"].Value = (string)dtVare.Rows[0]["Beskrivelse"];
                                gridLines.ActiveRow.Cells["Antal"].Value = 1;
                            }

                            // These cells are zeroed for existing lines too, so the sales and list
                            // prices of a re-inserted account line are always reset.
                            gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = Decimal.Zero;
                            
                            gridLines.ActiveRow.Cells["EkspNr"].Value = "";
                            gridLines.ActiveRow.Cells["StrTab"].Value = 0;
                            gridLines.ActiveRow.Cells["StrKod"].Value = 0;
                            gridLines.ActiveRow.Cells["sales_price"].Value = Decimal.Zero;
                            gridLines.ActiveRow.Cells["list_price"].Value = Decimal.Zero;
                            gridLines.ActiveRow.Cells["arbj_proj_type"].Value = 0;

                            // Template controls are refreshed only for a new line while the
                            // row-edit template is shown, the same as in the product path.
                            if (rowEditTemplateLine.IsShown)
                            {
                                if (new_line)
                                {
                                    tbAntal_line.Value = 1.00M;
                                    tbPris_line.Value = Decimal.Zero;
                                    tbRabatPct_line.Value = Decimal.Zero;

                                    tbBetegnelse_line.Value = dtVare.Rows[0]["Beskrivelse"].ToString();

                                    tb_sales_price_line.Value = Decimal.Zero;
                                    tblistprice_line.Value = Decimal.Zero;

                                    tbIalt_line.Value = Decimal.Zero;

                                    cb_arbj_proj_type_line.Value = 0;

                                }
                            }

                            // An account line never belongs to a main product, so its HovedVareNr
                            // is always cleared.
                            gridLines.ActiveRow.Cells["HovedVareNr"].Value = ""; 
                            
                            retval = true;

                            #endregion
                        } else
                        {
                            retval = false;
                        }
                    }
                } catch
                {
                    retval = false;
                }

                #endregion
            }
            // Both branches set retval to true only as their last step, so false means the row may
            // be only partly filled or not touched at all.
            return retval;
        }


    }
}
