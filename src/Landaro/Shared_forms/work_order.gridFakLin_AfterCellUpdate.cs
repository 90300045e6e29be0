/*
 * Handlers for the order-line grid (grid_lines) on the work order form: gridFakLin_InitializeRow
 * styles each row as it is bound, gridFakLin_BeforeCellUpdate records the line's current VareNr
 * just before an edit is committed, and gridFakLin_AfterCellUpdate reacts to the committed edit by
 * resetting or filling cells of the active line and then calling BeregnLinje. The before and after
 * handlers share _change_vareNr and _change_vare, so a VareNr edit is only handled correctly when
 * the before event has run first for the same cell. Product data comes from db_products_func, and
 * prices from GetPriceItem. Excise comes from CalcTotalLine_excise_tax, and customer avance and
 * discounts from ItemCustAvance and ItemCustDiscount, each behind a LicenseUtils flag. Customer
 * number and currency are read from the active row of grid_list.
 */
#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Timers;


using System.Drawing.Printing;



using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Functions;

using GlobalCacheAll;

using Landaro.DAL;
using Landaro.Parameters;
#endregion


namespace Landaro.Shared_forms
{
    #region Form
    public partial class work_order : System.Windows.Forms.Form
    {
        #region Grid Ordre Lines
        /// <summary>
        /// Runs for each grid row as it is initialized; it locks and greys lines already sent to
        /// invoice and sets the NotatText marker from the Betegnelse text.
        /// </summary>
        private void gridFakLin_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // last_line_col is recomputed on every row initialization, with its previous value
            // passed back in.
            last_line_col = find_last_line_column(last_line_col);

            bool _is_sendt_to_invoice = false;
            // bool.TryParse leaves the flag false for any text other than "True" or "False" in any
            // casing, so an empty or DBNull cell counts as not sent to invoice.
            bool.TryParse(e.Row.Cells["is_sendt_to_invoice"].Value.ToString(), out _is_sendt_to_invoice);

            if (_is_sendt_to_invoice)
            {
                // Only invoiced rows are touched: they are hidden while
                // _show_noshow_invoiced_lines is true and shown when it is false; Hidden on other
                // rows is left as it is.
                e.Row.Hidden = _show_noshow_invoiced_lines;

                // ActivateOnly lets the user select cells on an invoiced line but not edit them.
                e.Row.Activation = Activation.ActivateOnly;
                // Both the normal and the disabled back colour are set so the grey shows whatever
                // activation state the row ends up in.
                e.Row.Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Appearance.BackColorDisabled = Color.FromArgb(240, 240, 240);
            }

            // _isAllLinesOk is set to true on every row initialization, whatever the row holds.
            _isAllLinesOk = true;
            // Uppercase "N" is written when Betegnelse is multi-line according to
            // tools.IsMultiLine, lowercase "n" otherwise.
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
            {
                e.Row.Cells["NotatText"].Value = "N";
            }
            else
            {
                e.Row.Cells["NotatText"].Value = "n";
            }
        }
        #region gridFakLin_ClickCell
        #endregion gridFakLin_ClickCell
        #region gridFakLin_ClickCellButton
        #endregion gridFakLin_ClickCellButton


        #region Cal Line
        #region gridFakLin_AfterCellUpdate

        /// <summary>
        /// Dispatches on the updated column's key and then writes to grid_lines.ActiveRow rather
        /// than to e.Cell.Row, so it acts on whichever row is active when the update commits. Each
        /// branch that changes values ends in BeregnLinje, with cal_line_approach.avance chosen
        /// only when an avance percentage is in play.
        /// </summary>
        private void gridFakLin_AfterCellUpdate(object sender, CellEventArgs e)
        {
            #region Variables
            // The enum starts at its zero value; it only changes for Samlepakke items, and every
            // later price, excise and discount step checks it against individual_items_header.
            Landaro.Utilities.assemble_product_salesprice_method _assemble_product_salesprice_method = 0;
            _assemble_product_salesprice_method = 0;
            #endregion Variables

            // Nothing is done unless a cell is active.
            if (grid_lines.ActiveCell != null)
            {
                // Filled by the avance lookup; a nonzero value at the end of a branch makes
                // BeregnLinje run with cal_line_approach.avance instead of total.
                decimal _item_customer_avance_pct = 0.00M;
                // The key is lowercased so the cases match regardless of the column key's casing.
                switch (e.Cell.Column.Key.ToLower())
                {
                    case "linietype":
                        #region Linetype
                        // For any non-empty type Antal is made editable first, so switching away
                        // from Tekst or Finans, which lock it, restores editing.
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text != "")
                        {
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;

                            // Tekst: the line is emptied, Antal is fixed at 1 and locked, and
                            // tabbing skips the cost, list price and Avance cells; Pris and
                            // RabatPct become 0.
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                            {
                                #region Tekst
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;

                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;

                                grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;
                                
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                #endregion

                                // Recalculates the line from the reset values.
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                            {
                                #region Vare
                                // Vare: same reset as Tekst, but Antal stays editable and the tab
                                // stops are left unchanged so a product can be entered and priced.
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                #endregion
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                            {
                                #region Finans
                                // Finans: reset like Vare, but Antal is locked at 1 as for Tekst.
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;

                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                #endregion
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                            {
                                // Ressource: reset like Vare with Antal editable; any other
                                // non-empty type only gets Antal re-enabled, with no reset and no
                                // recalculation.
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                BeregnLinje(cal_line_approach.total);
                            }
                        }
                        else
                        {
                            // An emptied LinieType resets the whole line and drops any value list
                            // attached to the VareNr cell.
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;

                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;

                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;

                            grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                            BeregnLinje(cal_line_approach.total);
                        }
                        #endregion
                        break;
                    // VareNr edits fill the line from the product record only for Vare lines;
                    // Tekst lines just lose their Betegnelse, and other types are left untouched.
                    case "varenr":
                        #region VareNr
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                        }
                        else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                        {
                            // One db_conn, built with the form's Name, serves every lookup in this
                            // branch and is disposed when the using block ends.
                            using (db_conn conn = new db_conn(Name))
                            {
                                String varenr = grid_lines.ActiveRow.Cells["VareNr"].Text;
                                
                                DataTable dt = new DataTable();
                                // Only the first returned row is used; if no row comes back no
                                // cell is filled, but the recalculation after this block still
                                // runs with total.
                                dt = db_products_func.get_product_by_product_no(varenr, true, conn.da);
                                
                                if (dt.Rows.Count > 0)
                                {
                                    // _change_vareNr holds the value captured in BeforeCellUpdate.
                                    // Example: line had "100" and the user types "200": "100"
                                    // differs from "200", so _change_vare becomes true and
                                    // description, cost and price are overwritten. Retyping "100"
                                    // leaves _change_vare false.
                                    if (_change_vareNr != "" && _change_vareNr != dt.Rows[0]["VareNr"].ToString())
                                        _change_vare = true;

                                    // Descriptive fields are filled only for an empty Betegnelse
                                    // or a changed product, so a description edited by hand
                                    // survives retyping the same number.
                                    if (grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "" || _change_vare)
                                    {
                                        int _standard_location = -1;
                                        // int.TryParse writes 0 on failure, so a DBNull or
                                        // non-numeric Lokation falls through to the default
                                        // location below, as does any value of 0 or less.
                                        int.TryParse(dt.Rows[0]["Lokation"].ToString(), out _standard_location);

                                        if (_standard_location <= 0)
                                            _standard_location = (int)inventory_settings.default_location;

                                        grid_lines.ActiveRow.Cells["Lokation"].Value = _standard_location.ToString();

                                        grid_lines.ActiveRow.Cells["Betegnelse"].Value = dt.Rows[0]["Navn"].ToString();
                                        grid_lines.ActiveRow.Cells["Enhed"].Value = dt.Rows[0]["Enhedsalg"].ToString();

                                        // The unboxing cast needs StdKost to hold a decimal;
                                        // DBNull becomes 0.
                                        decimal last_purchase_price = dt.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dt.Rows[0]["StdKost"] : 0.00M;

                                        grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = last_purchase_price;

                                        // StdKostDiscount goes to list_price with the same
                                        // DBNull-to-0 rule.
                                        decimal _list_price = dt.Rows[0]["StdKostDiscount"] != System.DBNull.Value ? (decimal)dt.Rows[0]["StdKostDiscount"] : 0.00M;

                                        grid_lines.ActiveRow.Cells["list_price"].Value = _list_price;

                                        // Recalculates with the new cost and list price before the
                                        // sales price is fetched; the line is recalculated again
                                        // after the pricing steps.
                                        BeregnLinje(cal_line_approach.total);

                                        // ToString("#,##0.00") already formats the text, e.g.
                                        // 1234.5 becomes "1,234.50" with the current culture's
                                        // separators; the outer "{0:F2}" leaves a string argument
                                        // as it is.
                                        tbLinjeKostPris.Text = string.Format("{0:F2}", last_purchase_price.ToString("#,##0.00"));
                                    }
                                    
                                    tbLinjeVareType.Text = "";

                                    short _vareType = -1;
                                    // short.TryParse writes 0 on failure, so an empty VareType
                                    // ends up in case 0 and shows "Vare" rather than the blank of
                                    // case -1.
                                    short.TryParse(dt.Rows[0]["VareType"].ToString(), out _vareType);

                                    decimal _afgift = 0.00M;
                                    // excise_tax falls back to 0 when it cannot be parsed; it is
                                    // only used in the currency-dependent excise step below.
                                    decimal.TryParse(dt.Rows[0]["excise_tax"].ToString(), out _afgift);

                                    switch (_vareType)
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


                                    decimal var_pris = 0.0000M;
                                    // Pricing, VAT, excise and discounts run only when the line
                                    // has no price yet or the product changed, so a price typed
                                    // earlier is kept when the same number is re-entered.
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out var_pris);

                                    // Cleared so a failed or skipped lookup cannot carry an
                                    // earlier percentage into the final recalculation choice.
                                    _item_customer_avance_pct = 0.00M;

                                    if (var_pris == 0.00M || _change_vare)
                                    {
                                        int _vatcat = -1;
                                        // A failed parse gives 0, which counts as VAT code 0
                                        // below.
                                        int.TryParse(dt.Rows[0]["Salgsmomskode"].ToString(), out _vatcat);

                                        decimal _vatPct = 0.00M;
                                        decimal.TryParse(tbMomsPct.Text, out _vatPct);

                                        decimal _decVatPct = 0.00M;

                                        // Codes 0 and 1 both take the percentage from tbMomsPct;
                                        // any other code gives 0. Example: tbMomsPct "25" with
                                        // code 2 stores 0 in MomsPct, and GetPriceItem gets 0 too.
                                        if (_vatcat == 0) 
                                        {
                                            _decVatPct = _vatPct;
                                        }
                                        else if (_vatcat == 1)
                                        {
                                            _decVatPct  = _vatPct;
                                        }
                                        else 
                                        {
                                            _decVatPct = 0.00M;
                                        }

                                        grid_lines.ActiveRow.Cells["MomsPct"].Value = _decVatPct;
                                        
                                        // The price currency comes from the cbPrisKode text.
                                        String valuta = cbPrisKode.Text;

                                        decimal _fakpris = 0.00M, _pris_org = 0.0000M;

                                        _assemble_product_salesprice_method = 0;

                                        LagerVareTyper _lagerVareType;
                                        _lagerVareType = 0;
                                        // Convert.ToInt32 widens the parsed short before the cast
                                        // to LagerVareTyper.
                                        _lagerVareType = (LagerVareTyper)Convert.ToInt32(_vareType);

                                        // Only Samlepakke items use the configured assemble
                                        // method; every other item type keeps the zero value and
                                        // is priced as usual.
                                        if (_lagerVareType == LagerVareTyper.Samlepakke)
                                        {
                                            _assemble_product_salesprice_method = (Landaro.Utilities.assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                        }
                                        else
                                        {
                                            _assemble_product_salesprice_method = 0;
                                        }

                                        // For individual_items_header the line's own price is set
                                        // to 0 and the excise, avance and discount steps below are
                                        // all skipped.
                                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.individual_items_header)
                                        {
                                            #region Fak Pris
                                            // The price returned by GetPriceItem, for the product,
                                            // currency, kurs, customer currency and VAT
                                            // percentage, is what goes into Pris.
                                            _pris_org = Functions.GlobalFunctionsFunc.GetPriceItem(varenr, valuta, kurs,_debitorValuta, _decVatPct, out _fakpris, dt, conn.da);

                                            decimal.TryParse(_pris_org.ToString(), out _pris_org);

                                            grid_lines.ActiveRow.Cells["Pris"].Value = _pris_org;
                                            #endregion fak pris
                                        }
                                        else
                                        {
                                            _fakpris = 0.00M;

                                            grid_lines.ActiveRow.Cells["Pris"].Value = _fakpris;
                                        }

                                        #region AfgiftPrEnhed

                                        decimal _afgiftpris = 0.00M;
                                        decimal _discount_to_add = 0.00M;
                                        decimal _rand_text = 0.00M;

                                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.individual_items_header)
                                        {
                                            // Excise is only computed when the customer currency
                                            // differs from GlobalVar.ActiveStdValuta; otherwise
                                            // _afgiftpris stays 0 and AfgiftPrEnhed is set to 0.
                                            if (_debitorValuta != GlobalVar.ActiveStdValuta)
                                            {
                                                decimal _line_amount = 0.00M;
                                                // The line quantity from Antal is the amount passed
                                                // to the excise calculation.
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _line_amount);

                                                Functions.GlobalFunctionsFunc.CalcTotalLine_excise_tax(_line_amount, _afgift, kurs, _debitorValuta, ref _afgiftpris, ref _discount_to_add, ref _rand_text);
                                            }
                                        }

                                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.individual_items_header)
                                        {
                                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _afgiftpris;
                                        }
                                        else
                                        {
                                            // Header lines always carry zero excise.
                                            _afgift = 0.00M;

                                            _afgiftpris = 0.00M;

                                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = _afgiftpris;
                                        }
                                        #endregion AfgiftPrEnhed

                                        #region Get_Avance / Customer Discount
                                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.individual_items_header)
                                        {
                                            // The avance lookup runs only when the avance module
                                            // is licensed.
                                            if (LicenseUtils.ModAvance)
                                            {
                                                #region Avance

                                                decimal _qty_for_avance = 0.00M;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _qty_for_avance);

                                                // Looks up the percentage for this product, the
                                                // invoice customer (FakKundeNr) and currency of the
                                                // active grid_list row, and the line quantity; the
                                                // result comes back through the ref argument.
                                                ItemCustAvance.GetFromAvance(
                                                    grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                    grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                    _qty_for_avance,
                                                    grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                    ref _item_customer_avance_pct,
                                                    conn.cn,
                                                    conn.da

                                                    );


                                                decimal _line_avance_pct = 0.00M;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out _line_avance_pct);

                                                if (_line_avance_pct == 0.00M && _item_customer_avance_pct != 0.00M)
                                                {
                                                    grid_lines.ActiveRow.Cells["Avance"].Value = _item_customer_avance_pct;
                                                }
                                                else
                                                {
                                                    if (_line_avance_pct != 0.00M && _item_customer_avance_pct != 0.00M)
                                                    {
                                                        if (_item_customer_avance_pct != _line_avance_pct)
                                                        {
                                                            grid_lines.ActiveRow.Cells["Avance"].Value = _item_customer_avance_pct;
                                                        }

                                                    }
                                                }


                                                // When GlobalVar.MasterInfo.MasterStatus is set, the
                                                // looked-up percentage is shown in a message box.
                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    MessageBox.Show("Efter avance = Procent:" + _item_customer_avance_pct.ToString());
                                                }


                                                #endregion Avance
                                            }
                                            // The price book and customer discount lookup runs
                                            // only when that module is licensed.
                                            if (LicenseUtils.ModPriceBook)
                                            {
                                                #region Pricebook / Customer Discount

                                                decimal _discount_amount = 0.00M;
                                                decimal _discount_price = 0.00M;
                                                decimal _discount_pct_amount = 0.00M;

                                                decimal _qty_for_customer_discount = 0.00M;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _qty_for_customer_discount);

                                                decimal _line_price = 0.00M;
                                                // Pris here is the price just set from GetPriceItem,
                                                // so the discount is applied to the fresh price.
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _line_price);

                                                // The product number comes from the looked-up row,
                                                // not from the cell text; three results come back by
                                                // ref: a fixed price, an amount off and a
                                                // percentage.
                                                ItemCustDiscount.GetFromDiscount(
                                                    dt.Rows[0]["VareNr"].ToString(),
                                                    grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                    _qty_for_customer_discount,
                                                    grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                    ref _discount_amount,
                                                    ref _discount_price,
                                                    ref _discount_pct_amount,
                                                    conn.da);


                                                // An amount off is subtracted only from a positive
                                                // price. Example: Pris 100 with _discount_price 15
                                                // gives 85.
                                                if (_discount_price != 0.00M && _line_price > 0.00M)
                                                {
                                                    grid_lines.ActiveRow.Cells["Pris"].Value = _line_price - _discount_price;
                                                }

                                                // A nonzero fixed price replaces Pris outright and
                                                // wins over the subtraction above. Example: Pris
                                                // 100, amount off 15 and fixed price 80 gives 80.
                                                if (_discount_amount != 0.00M)
                                                {
                                                    grid_lines.ActiveRow.Cells["Pris"].Value = _discount_amount;
                                                }

                                                decimal _line_discount_pct = 0.00M;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _line_discount_pct);

                                                // Same rule as for Avance: a nonzero looked-up
                                                // percentage always ends up in RabatPct, and a zero
                                                // one leaves the line's value alone.
                                                if (_line_discount_pct == 0.00M && _discount_pct_amount != 0.0M)
                                                {
                                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = _discount_pct_amount;
                                                }
                                                else
                                                {
                                                    if (_line_discount_pct != 0.00M && _discount_pct_amount != 0.0M)
                                                    {
                                                        if (_discount_pct_amount != _line_discount_pct)
                                                        {
                                                            grid_lines.ActiveRow.Cells["RabatPct"].Value = _discount_pct_amount;
                                                        }
                                                    }
                                                }


                                                // When MasterStatus is set, the three discount
                                                // values are shown in a message box.
                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    MessageBox.Show(
                                                        "Efterrabat = Pris:" + _discount_amount.ToString() +
                                                        " Beløb:" + _discount_price.ToString() +
                                                        " Procent:" + _discount_pct_amount.ToString());
                                                }
                                                #endregion
                                            }
                                        }

                                        #endregion
                                    }
                                }

                                // Reached for every Vare line, found or not: avance recalculation
                                // only when the module is licensed and a nonzero percentage was
                                // found, otherwise total.
                                if (LicenseUtils.ModAvance && _item_customer_avance_pct != 0.00M)
                                {
                                    BeregnLinje(cal_line_approach.avance);
                                }
                                else
                                {
                                    BeregnLinje(cal_line_approach.total);
                                }
                            }
                        }
                        #endregion
                        break;
                    // Quantity, price and discount edits share one path, but only an Antal edit
                    // reruns the avance and discount lookups; Pris and RabatPct edits just
                    // recalculate.
                    case "antal":
                    case "pris":
                    case "rabatpct":
                        #region 

                        // Cleared so Pris and RabatPct edits, which do no lookup, always
                        // recalculate with total.
                        _item_customer_avance_pct = 0.00M;

                        // This comparison is case-sensitive against "Antal", while the switch
                        // above matched the lowercased key.
                        if (e.Cell.Column.Key == "Antal")
                        {
                            short _vareType = -1;
                            // The item type is read from the line's Varetype cell; a failed parse
                            // gives 0.
                            short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out _vareType);

                            decimal _levAntal = 0.00M;
                            decimal.TryParse(grid_lines.ActiveRow.Cells["LevAntal"].Value.ToString(), out _levAntal);

                            decimal _newAntal = 0.00M;
                            // A quantity that cannot be parsed becomes 0 and is copied to LevAntal
                            // as 0.
                            decimal.TryParse(e.Cell.Value.ToString(), out _newAntal);

                            // Every Antal edit overwrites LevAntal with the new quantity.
                            grid_lines.ActiveRow.Cells["LevAntal"].Value = _newAntal;

                            _assemble_product_salesprice_method = 0;

                            LagerVareTyper _lagerVareType;
                            _lagerVareType = 0;
                            _lagerVareType = (LagerVareTyper)Convert.ToInt32(_vareType);

                            // Same Samlepakke rule as in the VareNr branch; for
                            // individual_items_header no connection is opened and no lookup is
                            // made.
                            if (_lagerVareType == LagerVareTyper.Samlepakke)
                            {
                                _assemble_product_salesprice_method = (Landaro.Utilities.assemble_product_salesprice_method )inventory_settings.assemble_product_salesprice_method ;
                            }
                            else
                            {
                                _assemble_product_salesprice_method = 0;
                            }


                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.individual_items_header)
                            {
                                // The connection is opened only when a lookup may run and is
                                // disposed after both lookups.
                                using (db_conn conn = new db_conn(Name))
                                {
                                    if (LicenseUtils.ModAvance)
                                    {
                                        #region Avance

                                        decimal _qty_for_avance = 0.00M;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _qty_for_avance);

                                        // Uses the product number in the line's VareNr cell, and
                                        // the customer and currency of the active grid_list row,
                                        // with the new quantity.
                                        ItemCustAvance.GetFromAvance(
                                            grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                            grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                            _qty_for_avance,
                                            grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                            ref _item_customer_avance_pct,
                                            conn.cn,
                                            conn.da
                                            );


                                        decimal _line_avance_pct = 0.00M;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out _line_avance_pct);

                                        if (_line_avance_pct == 0.00M && _item_customer_avance_pct != 0.00M)
                                        {
                                            grid_lines.ActiveRow.Cells["Avance"].Value = _item_customer_avance_pct;
                                        }


                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            MessageBox.Show("Efter avance = Procent:" + _item_customer_avance_pct.ToString());
                                        }


                                        #endregion Avance
                                    }

                                    if (LicenseUtils.ModPriceBook)
                                    {
                                        #region Pricebook / Customer Discount

                                        decimal _discount_amount = 0.00M;
                                        decimal _discount_price = 0.00M;
                                        decimal _discount_pct_amount = 0.00M;

                                        decimal _qty_for_customer_discount = 0.00M;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _qty_for_customer_discount);

                                        decimal _line_price = 0.00M;
                                        // The price read here is the line's current Pris, whatever
                                        // it holds after earlier edits.
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _line_price);


                                        ItemCustDiscount.GetFromDiscount(
                                            grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                            grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                            _qty_for_customer_discount,
                                            grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                            ref _discount_amount,
                                            ref _discount_price,
                                            ref _discount_pct_amount,
                                            conn.da
                                            );


                                        // The same amount-off and fixed-price rules as in the
                                        // VareNr path, applied to the current Pris.
                                        if (_discount_price != 0.00M && _line_price > 0.00M)
                                        {
                                            grid_lines.ActiveRow.Cells["Pris"].Value = _line_price - _discount_price;
                                        }

                                        if (_discount_amount != 0.00M)
                                        {
                                            grid_lines.ActiveRow.Cells["Pris"].Value = _discount_amount;
                                        }


                                        decimal _line_discount_pct = 0.00M;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out _line_discount_pct);

                                        // A nonzero looked-up percentage always replaces RabatPct;
                                        // a zero one keeps the line value.
                                        if (_line_discount_pct == 0.00M && _discount_pct_amount != 0.0M)
                                        {
                                            grid_lines.ActiveRow.Cells["RabatPct"].Value = _discount_pct_amount;
                                        }
                                        else
                                        {
                                            if (_line_discount_pct != 0.00M && _discount_pct_amount != 0.0M)
                                            {
                                                if (_discount_pct_amount != _line_discount_pct)
                                                {
                                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = _discount_pct_amount;
                                                }
                                            }
                                        }


                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            MessageBox.Show(
                                                "Efterrabat = Pris:" + _discount_amount.ToString() +
                                                " Beløb:" + _discount_price.ToString() +
                                                " Procent:" + _discount_pct_amount.ToString());
                                        }
                                        #endregion
                                    }
                                }
                            }
                        }

                        // Avance recalculation only when the module is licensed and the Antal
                        // lookup found a nonzero percentage; otherwise total, which also covers
                        // every Pris and RabatPct edit.
                        if (LicenseUtils.ModAvance && _item_customer_avance_pct != 0.00M)
                        {
                            BeregnLinje(cal_line_approach.avance);
                        }
                        else
                        {
                            BeregnLinje(cal_line_approach.total);
                        }

                        #endregion
                        break;
                    // List price edits recalculate the line with total; Avance edits recalculate
                    // with the avance approach.
                    case "list_price":
                        BeregnLinje(cal_line_approach.total);
                        break;
                    case "avance":
                        BeregnLinje(cal_line_approach.avance);
                        break;
                }
            }
        }
        #endregion gridFakLin_AfterCellUpdate

        #region gridFakLin_BeforeCellUpdate
        /// <summary>
        /// Runs before the edit is committed, while e.Cell.Value still holds the old value, and
        /// prepares the flags that gridFakLin_AfterCellUpdate reads.
        /// </summary>
        private void gridFakLin_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (grid_lines.ActiveCell != null)
            {
                // upd_line records whether the active cell's value was changed during this edit.
                if (grid_lines.ActiveCell.DataChanged)
                    upd_line = true;
                else
                    upd_line = false;

                // Only the exact key "VareNr" is handled here.
                if (e.Cell.Column.Key == "VareNr")
                {
                    // When the cell text is empty, the earlier _change_vareNr and _change_vare are
                    // left as they were.
                    if (e.Cell.Text != "")
                    {
                        // The old value is kept so AfterCellUpdate can tell a new product from a
                        // retyped one; a null value is stored as an empty string.
                        _change_vareNr = e.Cell.Value != null ? e.Cell.Value.ToString() : "";

                        // Cleared here so only the comparison in AfterCellUpdate can set it to
                        // true for this edit.
                        _change_vare = false;
                    }
                }
            }
        }
        #endregion gridFakLin_BeforeCellUpdate
        #endregion Cal Line

        #endregion Grid Ordre Lines
    }
    #endregion Form
}
