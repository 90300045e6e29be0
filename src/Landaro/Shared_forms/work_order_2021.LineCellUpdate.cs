    /*
     * Reacts to an edit in a column of the grid_lines grid by rewriting other cells of the active
     * row and then recalculating the line through BeregnLinje. Choosing a line type resets the row
     * to that type's defaults. Entering an item number loads the product and fills description,
     * unit, cost, margin, VAT, prices, excise and batch codes, and with the right licences applies
     * customer margin and price-book terms; a quantity edit re-runs the margin and price-book
     * lookups. Cost, list-price and margin edits only choose the BeregnLinje mode. Header settings
     * come from CurrentWo_TmpHeader and the customer from grid_list's active row, and cells are
     * written before BeregnLinje runs so the recalculation reads the new values.
     */
    using System;
    using System.Data;
    using System.Data.SqlClient;

    using System.Drawing.Imaging;


    using System.Windows.Forms;


    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinToolTip;

    using Infragistics.Win.Misc;

    using Infragistics.Win.UltraWinTabControl;

using Infragistics.Documents.Excel;

using Microsoft.Win32;


    using Landaro.DAL;
    using Landaro.DAL.DsWorkOrder21TableAdapters;
    using Landaro.DAL.DsWorkOrder21TempTableAdapters;
    using Landaro.Utilities;
    using Landaro.Functions;

    using System.Net.Mail;
    using System.Net.Mime;
    using Z.BulkOperations;




    namespace Landaro.Shared_forms

    {

        public partial class work_order_2021 : Form

        {

            #region Event handlers
            /// <summary>
            /// Called with the key of the grid_lines column just edited; updates other cells of the
            /// active row from that edit. Every branch that changes figures ends in BeregnLinje,
            /// which reads the row, so values must be written before that call. Nothing happens
            /// when grid_lines has no active cell, and keys outside the listed columns fall through
            /// to the empty default.
            /// </summary>
            private void AfterCellUpdate(String column_key)
            {

                // Pricing method for assembled items. It stays undefined unless the line holds a
                // Saet item, and only the by_other_profit value changes the flow below.
                assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;
                _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;

                // With no active cell there is no edit to react to; the code below then reads
                // grid_lines.ActiveRow and grid_list.ActiveRow directly.
                if (grid_lines.ActiveCell != null)
                {
                    // Customer margin percentage from the margin lookup. It is declared outside
                    // the switch so the item-number and quantity branches can both use it to pick
                    // the BeregnLinje mode, and it is reset to zero before each use.
                    decimal m_TotalAvanceInv = 0.00M;

                    // Keys are lowercased here, so callers may pass column keys in any case, and
                    // every case label below must stay lowercase, including 'varekøbspris'.
                    switch (column_key.ToLower())
                    {
                        // A line-type change resets the row to that type's defaults. Antal is made
                        // editable first, so that types which don't lock it undo a lock left by an
                        // earlier Tekst or Finans choice.
                        case "linietype":
                            // A non-empty LinieType other than Tekst, Vare, Finans or Ressource
                            // only makes Antal editable again; no values are reset and no
                            // recalculation runs.
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text != "")
                            {
                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;

                                // A text line carries no item and no quantity: Antal is fixed at 1
                                // and locked, and Tab skips the cost, list price and margin cells.
                                // Prices and discount are zeroed so the recalculation gives a zero
                                // line.
                                if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                    grid_lines.ActiveRow.Cells["VareNr"].Value= "";
                                    grid_lines.ActiveRow.Cells["Betegnelse"].Value= "";
                                    grid_lines.ActiveRow.Cells["Antal"].Value=1.00M;
                                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;


                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                    grid_lines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                    grid_lines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;

                                    grid_lines.ActiveRow.Cells["Pris"].Value=0.00M;
                                    grid_lines.ActiveRow.Cells["PrisRV"].Value=0.00M;
                                    grid_lines.ActiveRow.Cells["RabatPct"].Value=0.00M;
                                    BeregnLinje(cal_line_approach.undefined, true); // _store_list

                                   
                                }
                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                {
                                    // An item line keeps its VareNr and Betegnelse and starts
                                    // again from quantity 1 with no price and no discount.
                                    grid_lines.ActiveRow.Cells["Antal"].Value=1.00M;
                                    grid_lines.ActiveRow.Cells["Pris"].Value=0.00M;
                                    grid_lines.ActiveRow.Cells["PrisRV"].Value=0.00M;
                                    grid_lines.ActiveRow.Cells["RabatPct"].Value=0.00M;
                                    BeregnLinje(cal_line_approach.undefined, true); // _store_list
                                }
                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                {
                                    // A finance line clears the item fields and locks Antal at 1
                                    // as a text line does, but leaves the cost, list price and
                                    // margin cells in the Tab order.
                                    grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                    grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                    grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                    grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                    grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                    BeregnLinje(cal_line_approach.undefined, true); // _store_list
                                }
                                else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                                {
                                    // A resource line clears the item fields but keeps Antal
                                    // editable, with quantity 1 and zero prices.
                                    grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                    grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                    grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                    BeregnLinje(cal_line_approach.undefined, true); // _store_list
                                }
                            }
                            else
                            {
                                // An emptied line type clears the whole row, removes any dropdown
                                // value list on VareNr, and recalculates with zero figures.
                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                                grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                                BeregnLinje(cal_line_approach.undefined, true); // _store_list
                            }
                            break;
                        // Item-number edit. When the current temporary line has LinieType 0, only
                        // the description is cleared. For item lines the product is fetched and
                        // the row filled from it. Any other line type leaves the row as it is.
                        case "varenr":
                            if (CurrentWo_TmpLine.LinieType == 0)
                            {
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            }
                            else if (CurrentWo_TmpLine.LinieType == (int)FakturaLineTypes.vare)
                            {
                                // One connection serves the product lookup, the price lookup and
                                // the margin and price-book lookups below, and it is disposed when
                                // the block ends.
                                using (db_conn minDB = new db_conn(this.Name))
                                {
                                    string m_item_no = grid_lines.ActiveRow.Cells["VareNr"].Text;
                                    DataTable dtProduct = new DataTable();
                                    // Only the first row of the returned table is used.
                                    dtProduct = db_products_func.get_product_by_product_no(m_item_no, true, minDB.da);
                                    // When no product matches, the row is left untouched and the
                                    // final BeregnLinje for this branch is skipped.
                                    if (dtProduct.Rows.Count > 0)
                                    {
                                        // The stored product number replaces the typed one when
                                        // they differ, so the popup, the change check and the
                                        // price lookup all use the stored form.
                                        if (m_item_no != dtProduct.Rows[0]["VareNr"].ToString()) m_item_no = dtProduct.Rows[0]["VareNr"].ToString();
                                        string m_item_text = dtProduct.Rows[0]["Navn"].ToString();

                                        bool m_visPopupBem;
                                        // VisPopupBem is parsed from its text form. A null or
                                        // unparsable value gives false, so the remark popup
                                        // appears only for a stored true.
                                        Boolean.TryParse(Convert.ToString(dtProduct.Rows[0]["VisPopupBem"]), out m_visPopupBem);
                                        string m_popUpBem = Convert.ToString(dtProduct.Rows[0]["PopupBem"]);
                                        if (m_visPopupBem) ShowLineRemarkPopup(m_item_no, m_item_text, m_popUpBem);

                                        // Marks that the line switched from the item held in
                                        // _change_vareNr to a different one. This forces the
                                        // description, cost and prices below to be refilled even
                                        // when the cells already hold values. This method only
                                        // ever sets it to true.
                                        if (_change_vareNr != "" && _change_vareNr != m_item_no) _change_vare = true;

                                        short m_item_type = -1;
                                        // Int16.TryParse sets the out value to 0 when parsing
                                        // fails, so an empty or invalid VareType ends up as 0, not
                                        // as the -1 it starts with.
                                        Int16.TryParse(dtProduct.Rows[0]["VareType"].ToString(), out m_item_type);

                                        decimal m_excise_tax = 0.00M;
                                        decimal.TryParse(dtProduct.Rows[0]["excise_tax"].ToString(), out m_excise_tax);

                                        // Any exception in this block, such as a null Betegnelse
                                        // value or a StdKost that doesn't unbox to decimal, is
                                        // swallowed. Processing then continues with the remark,
                                        // type label and price steps.
                                        try
                                        {
                                            // Descriptive fields are filled only when the
                                            // description is empty or the item changed. Text the
                                            // user typed over the description therefore survives
                                            // re-entering the same item.
                                            if (grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "" || _change_vare)
                                            {
                                                int _location = -1;
                                                // Int32.TryParse leaves 0 on failure, so a missing,
                                                // unparsable or non-positive location falls back to
                                                // the inventory default location.
                                                Int32.TryParse(dtProduct.Rows[0]["Lokation"].ToString(), out _location);
                                                if (_location <= 0) _location = Landaro.Parameters.inventory_settings.default_location;
                                                grid_lines.ActiveRow.Cells["Lokation"].Value = _location.ToString();

                                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = dtProduct.Rows[0]["Navn"].ToString();
                                                grid_lines.ActiveRow.Cells["Enhed"].Value = dtProduct.Rows[0]["Enhedsalg"].ToString();
                                                // A DBNull cost or StdKostDiscount becomes 0; any
                                                // other value is unboxed straight to decimal.
                                                // list_price receives the StdKostDiscount value.
                                                decimal m_kostpris = (dtProduct.Rows[0]["StdKost"] != DBNull.Value) ? (decimal)dtProduct.Rows[0]["StdKost"] : 0.00M;
                                                grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = m_kostpris;
                                                decimal m_avancePct = (dtProduct.Rows[0]["StdKostDiscount"] != DBNull.Value) ? (decimal)dtProduct.Rows[0]["StdKostDiscount"] : 0.00M;
                                                grid_lines.ActiveRow.Cells["list_price"].Value = m_avancePct;

                                                // With header line-profit calculation on, the margin
                                                // for the item's type is copied from the header, but
                                                // only when that type's own switch is on; m_use then
                                                // selects the price_discount mode. A type whose
                                                // switch is off, or a type outside the four listed,
                                                // recalculates in the undefined mode.
                                                if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                                {
                                                    bool m_use = false;
                                                    switch (m_item_type)
                                                    {
                                                        case (int)LagerVareTyper.Produkt:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                            {
                                                                grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                                                m_use = true;
                                                            }
                                                            break;
                                                        case (int)LagerVareTyper.Ydelse:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                            {
                                                                grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                                                m_use = true;
                                                            }
                                                            break;
                                                        case (int)LagerVareTyper.Saet:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                            {
                                                                grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                                                m_use = true;
                                                            }
                                                            break;
                                                        case (int)LagerVareTyper.BOM:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                            {
                                                                grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                                                m_use = true;
                                                            }
                                                            break;
                                                    }
                                                    if (m_use) BeregnLinje(cal_line_approach.price_discount, true);
                                                    else BeregnLinje(cal_line_approach.undefined, true);
                                                }
                                                else BeregnLinje(cal_line_approach.undefined, true);
                                                // The cost is shown with thousands grouping and two
                                                // decimals. For example, 1234.5 appears as 1,234.50
                                                // under an English culture. The {0:F2} format
                                                // receives that string and passes it through
                                                // unchanged.
                                                tbLinjeKostPris.Text = string.Format("{0:F2}", m_kostpris.ToString("#,##0.00"));
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }
                                        // The remark is set from PopupBem whether or not the popup
                                        // was shown. It sits outside the try block, so it still
                                        // runs after an exception there.
                                        grid_lines.ActiveRow.Cells["remark"].Value = m_popUpBem;
                                        tbLinjeVareType.Text = "";
                                        // The type label shows Vare for type 0 and Ydelse for type
                                        // 1, and stays blank for any other value.
                                        switch (m_item_type)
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

                                        decimal m_priceRV = 0.00M;
                                        // The row's current PrisRV is read; a non-numeric value
                                        // counts as 0.
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out m_priceRV);

                                        m_TotalAvanceInv = 0.00M;
                                        // Prices, VAT, excise, margin and price-book terms are
                                        // applied only when the line has no PrisRV yet or the item
                                        // changed, so a price already on the line is kept when the
                                        // same item is entered again. When this block is skipped,
                                        // m_TotalAvanceInv stays 0.
                                        if (m_priceRV == 0.00M || _change_vare)
                                        {
                                            int m_salesvatcode = -1;
                                            Int32.TryParse(dtProduct.Rows[0]["Salgsmomskode"].ToString(), out m_salesvatcode);

                                            decimal m_clientVatPct = 0.00M;
                                            decimal.TryParse(tbMomsPct.Text, out m_clientVatPct);

                                            decimal m_LineVatPct = 0.00M;
                                            // The Momspligtig and ikkeMomspligtig codes both take
                                            // the customer's rate from tbMomsPct, and every other
                                            // code gives a 0% line. For example, Momspligtig with
                                            // tbMomsPct '25' stores 25 in MomsPct.
                                            if (m_salesvatcode == (int)VatItemTyper.Momspligtig) m_LineVatPct = m_clientVatPct;
                                            else if (m_salesvatcode == (int)VatItemTyper.ikkeMomspligtig) m_LineVatPct = m_clientVatPct;
                                            else m_LineVatPct = 0.00M;
                                            grid_lines.ActiveRow.Cells["MomsPct"].Value = m_LineVatPct;

                                            // The price code comes from the text of cbPrisKode.
                                            string m_pris_kode = cbPrisKode.Text;
                                            decimal m_inv = 0.00M;
                                            decimal m_pris = 0.00M;
                                            _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;
                                            LagerVareTyper m_Type = LagerVareTyper.Produkt;
                                            m_Type = (LagerVareTyper)LagerVareTyper.Produkt;
                                            m_Type = (LagerVareTyper)m_item_type;
                                            // Only Saet items use the configured assembly pricing
                                            // method. Every other type stays undefined, which
                                            // never equals by_other_profit, so normal pricing
                                            // applies to them.
                                            if (m_Type == LagerVareTyper.Saet) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                            {
                                                _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                            }
                                            else
                                            {
                                                _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;
                                            }
                                            // For sets priced by_other_profit, no price is looked
                                            // up. Pris, PrisRV and the per-unit excise are set to
                                            // zero, and the margin and price-book steps are
                                            // skipped.
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.by_other_profit) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                            {
                                                // GetPriceItem returns one price, which is parsed
                                                // through its text into m_pris for Pris, and hands
                                                // the other back through m_inv for PrisRV. It
                                                // receives the price code, the customer currency and
                                                // rate, the line VAT percentage and the product row
                                                // already fetched.
                                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(m_item_no, m_pris_kode, CustomerCurrencyRate, CustomerCurrency, m_LineVatPct, out m_inv, dtProduct, minDB.da).ToString(), out m_pris);
                                                grid_lines.ActiveRow.Cells["PrisRV"].Value = m_inv;
                                                grid_lines.ActiveRow.Cells["Pris"].Value = m_pris;
                                            }
                                            else
                                            {
                                                m_pris = 0.00M;
                                                m_inv = 0.00M;
                                                grid_lines.ActiveRow.Cells["PrisRV"].Value = m_inv;
                                                grid_lines.ActiveRow.Cells["Pris"].Value = m_pris;
                                            }

                                            decimal m_AfgiftInv = 0.00M;
                                            decimal m_AfgiftInvTotal = 0.00M;
                                            decimal m_AfgiftTotal = 0.00M;
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.by_other_profit) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                            {
                                                // Excise per unit is computed only when the customer
                                                // currency differs from GlobalVar.ActiveStdValuta.
                                                // In the standard currency m_AfgiftInv stays 0, so
                                                // AfgiftPrEnhed is written as 0.
                                                if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                                {
                                                    decimal m_Antal = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out m_Antal);
                                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(m_Antal, m_excise_tax, CustomerCurrencyRate, CustomerCurrency, ref m_AfgiftInv, ref m_AfgiftInvTotal, ref m_AfgiftTotal);
                                                }
                                            }
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.by_other_profit) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                            {
                                                grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = m_AfgiftInv;
                                            }
                                            else
                                            {
                                                // For sets priced by_other_profit, the excise is
                                                // cleared along with the prices.
                                                m_excise_tax = 0.00M;
                                                m_AfgiftInv = 0.00M;
                                                grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = m_AfgiftInv;
                                            }
                                            if (_assemble_product_salesprice_method != assemble_product_salesprice_method.by_other_profit) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                            {
                                                // The customer margin lookup fills m_TotalAvanceInv
                                                // for the item, the line quantity, and the invoice
                                                // customer and currency taken from grid_list's
                                                // active row. A nonzero result replaces the line's
                                                // Avance whenever the two differ; a zero result
                                                // leaves Avance as it is.
                                                if (LicenseUtils.ModAvance)
                                                {
                                                    decimal m_item_quantity = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out m_item_quantity);
                                                    ItemCustAvance.GetFromAvance(m_item_no, grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), m_item_quantity, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref m_TotalAvanceInv, minDB.cn, minDB.da);
                                                    decimal m_LineAvance;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out m_LineAvance);
                                                    if (m_LineAvance == 0.00M && m_TotalAvanceInv != 0.00M)
                                                    {
                                                        grid_lines.ActiveRow.Cells["Avance"].Value = m_TotalAvanceInv;
                                                    }
                                                    else if (m_LineAvance != 0.00M && m_TotalAvanceInv != 0.00M)
                                                    {
                                                        if (m_TotalAvanceInv != m_LineAvance)
                                                        {
                                                            grid_lines.ActiveRow.Cells["Avance"].Value = m_TotalAvanceInv;
                                                        }
                                                    }
                                                    // When GlobalVar.MasterInfo.MasterStatus is set, the
                                                    // margin found is shown in a message box.
                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        MessageBox.Show("Efter avance = Procent:" + m_TotalAvanceInv);
                                                    }
                                                }
                                                // The price-book lookup may return a fixed price, an
                                                // amount off and a discount percentage for the item,
                                                // customer, quantity and currency; a value of zero
                                                // means that term is not given. It uses the stored
                                                // product number from the fetched row.
                                                if (LicenseUtils.ModPriceBook)
                                                {
                                                    decimal _PriceBookPct = 0.00M;
                                                    decimal _PriceBookAmt = 0.00M;
                                                    decimal _PriceBookPrice = 0.00M;
                                                    decimal _BT_Antal = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _BT_Antal);
                                                    decimal _BT_PrisRV = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out _BT_PrisRV);
                                                    decimal _BT_Pris = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _BT_Pris);
                                                    ItemCustDiscount.GetFromDiscount(dtProduct.Rows[0]["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _BT_Antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref _PriceBookPrice, ref _PriceBookAmt, ref _PriceBookPct, minDB.da);

                                                    // An amount off is subtracted from the PrisRV just
                                                    // set. Pris is then derived by dividing by
                                                    // CustomerCurrencyRate/100 and rounding to 2
                                                    // decimals away from zero. For example, with PrisRV
                                                    // 100, amount 10 and rate 745, PrisRV becomes 90 and
                                                    // Pris becomes 90 / 7.45 = 12.0805, stored as 12.08.
                                                    if (_PriceBookAmt != 0.00M && _BT_PrisRV > 0.00M)
                                                    {
                                                        decimal _calc_price = _BT_PrisRV - _PriceBookAmt;
                                                        grid_lines.ActiveRow.Cells["PrisRV"].Value = _calc_price;
                                                        grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(_calc_price / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                    }

                                                    // A fixed price-book price is applied after the
                                                    // amount off, so when both are given the fixed price
                                                    // wins.
                                                    if (_PriceBookPrice != 0.00M)
                                                    {
                                                        grid_lines.ActiveRow.Cells["PrisRV"].Value = _PriceBookPrice;
                                                        grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(_PriceBookPrice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                    }

                                                    decimal m_BT_LineRab;
                                                    m_BT_LineRab = 0.00M;
                                                    decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out m_BT_LineRab);
                                                    // In this branch the price-book percentage fills
                                                    // RabatPct only when the line has no discount yet; a
                                                    // discount already on the line is kept.
                                                    if (m_BT_LineRab == 0.00M && _PriceBookPct != 0.00M)
                                                    {
                                                        grid_lines.ActiveRow.Cells["RabatPct"].Value = _PriceBookPct;
                                                    }
                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        MessageBox.Show("Efterrabat = Pris:" + _PriceBookPrice + " Beløb:" + _PriceBookAmt + " Procent:" + _PriceBookPct);
                                                    }
                                                }
                                            }
                                        }
                                        // The final recalculation runs whether or not the price
                                        // block ran. The price_discount mode is used only when a
                                        // nonzero customer margin was found, which needs the
                                        // ModAvance licence and the price block to have run.
                                        if (LicenseUtils.ModAvance && m_TotalAvanceInv != 0.00M) BeregnLinje(cal_line_approach.price_discount, true);
                                        else BeregnLinje(cal_line_approach.undefined, true);
                                        // Batch and serial codes come from the product only with
                                        // the batch/serial licence. They go both into the BatchNr
                                        // and SnBnKode cells and into the _item_batch_no_code and
                                        // _item_serie_no_code fields; BatchNr receives the code as
                                        // text and SnBnKode as a short.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            short m_tmp = 0;
                                            // An unparsable BatchKode or SerieNrKode becomes 0
                                            // through TryParse.
                                            Int16.TryParse(dtProduct.Rows[0]["BatchKode"].ToString(), out m_tmp);
                                            grid_lines.ActiveRow.Cells["BatchNr"].Value = m_tmp.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)m_tmp;

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            short m_tmp1 = 0;
                                            Int16.TryParse(dtProduct.Rows[0]["SerieNrKode"].ToString(), out m_tmp1);
                                            grid_lines.ActiveRow.Cells["SnBnKode"].Value = m_tmp1;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)m_tmp1;
                                        }
                                        else
                                        {
                                            // Without the licence, both cells are set to 0 and
                                            // both fields to Ingen.
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            short m_tmp = 0;
                                            grid_lines.ActiveRow.Cells["BatchNr"].Value = m_tmp.ToString();

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                            short m_tmp1 = 0;
                                            grid_lines.ActiveRow.Cells["SnBnKode"].Value = m_tmp1;
                                        }
                                    }
                                }
                            }
                            break;
                        // Edits to quantity, price, PrisRV or discount all end in a recalculation.
                        // Only a quantity edit first copies the quantity to LevAntal and re-runs
                        // the margin and price-book lookups.
                        case "antal":
                        case "pris":
                        case "prisrv":
                        case "rabatpct":
                            m_TotalAvanceInv = 0.00M;
                            // Unlike the switch, which lowercased the key, this test compares
                            // column_key as passed. The quantity steps therefore run only when the
                            // caller passes 'antal' in lowercase.
                            if (column_key == "Antal".ToLower())
                            {
                                short m_item_type = -1;
                                // The item type is read from the row's Varetype cell rather than
                                // from a product row; an unparsable value gives 0.
                                Int16.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out m_item_type);

                                decimal m_OldLevAntal = 0.00M;
                                decimal.TryParse(grid_lines.ActiveRow.Cells["LevAntal"].Value.ToString(), out m_OldLevAntal);

                                decimal m_NewLevAntal = 0.00M;
                                // The edited cell's value becomes the new LevAntal. Text that
                                // doesn't parse sets LevAntal to 0.
                                decimal.TryParse(Convert.ToString(grid_lines.ActiveCell.Value), out m_NewLevAntal);

                                grid_lines.ActiveRow.Cells["LevAntal"].Value = m_NewLevAntal;

                                _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;
                                //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                LagerVareTyper m_Type = LagerVareTyper.Produkt;
                                m_Type = (LagerVareTyper)LagerVareTyper.Produkt;
                                m_Type = (LagerVareTyper)m_item_type;
                                // The same rule as in the item-number branch applies: only Saet
                                // items can take the by_other_profit method.
                                if (m_Type == LagerVareTyper.Saet) _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                else _assemble_product_salesprice_method = assemble_product_salesprice_method.undefined;

                                // For sets priced by_other_profit, nothing is looked up and the
                                // line keeps its current prices and margin.
                                if (_assemble_product_salesprice_method != assemble_product_salesprice_method.by_other_profit) //Prisgrundlag - 0=Stykliste af varer som udskrives. 1=Stykliste af varer med aggregeret total. 2=Stykliste af varer med samlet styklistepris.
                                {
                                    using (db_conn minDB = new db_conn(this.Name))
                                    {
                                        // On a quantity change, the customer margin for the new
                                        // quantity fills Avance only when the line has none. A
                                        // margin already on the line is kept, whereas the
                                        // item-number branch overwrites it.
                                        if (LicenseUtils.ModAvance)
                                        {
                                            decimal m_item_quantity = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out m_item_quantity);
                                            // Here the item number is read from the VareNr cell,
                                            // and customer and currency come from grid_list's
                                            // active row.
                                            ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), m_item_quantity, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref m_TotalAvanceInv, minDB.cn, minDB.da);

                                            decimal m_LineAvance;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out m_LineAvance);
                                            if (m_LineAvance == 0.00M && m_TotalAvanceInv != 0.00M)
                                            {
                                                grid_lines.ActiveRow.Cells["Avance"].Value = m_TotalAvanceInv;
                                            }

                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                MessageBox.Show("Efter avance = Procent:" + m_TotalAvanceInv);
                                            }
                                        }

                                        // Price-book terms are fetched for the new quantity. The
                                        // PrisRV > 0 test below uses the price currently on the
                                        // line, before the item price is looked up again.
                                        if (LicenseUtils.ModPriceBook)
                                        {
                                            decimal _PriceBookPct = 0.00M;
                                            decimal _PriceBookAmt = 0.00M;
                                            decimal _PriceBookPrice = 0.00M;
                                            decimal _BT_Antal = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out _BT_Antal);

                                            decimal _BT_PrisRV = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out _BT_PrisRV);

                                            decimal _BT_Pris = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out _BT_Pris);

                                            ItemCustDiscount.GetFromDiscount(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), _BT_Antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref _PriceBookPrice, ref _PriceBookAmt, ref _PriceBookPct, minDB.da);

                                            if (_PriceBookAmt != 0.00M && _BT_PrisRV > 0.00M)
                                            {
                                                // The amount comes off the item's agreed price looked up again, so
                                                // each quantity change subtracts it only once.
                                                string m_price_item_no = grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                                                decimal m_price_vat_pct = 0.00M;
                                                // Convert.ToString turns a null MomsPct into an
                                                // empty string, which parses as 0%.
                                                decimal.TryParse(Convert.ToString(grid_lines.ActiveRow.Cells["MomsPct"].Value), out m_price_vat_pct);
                                                // The out value replaces _BT_PrisRV, and the call
                                                // receives a product row fetched afresh on the same
                                                // connection.
                                                GlobalFunctionsFunc.GetPriceItem(m_price_item_no, cbPrisKode.Text, CustomerCurrencyRate, CustomerCurrency, m_price_vat_pct, out _BT_PrisRV, db_products_func.get_product_by_product_no(m_price_item_no, true, minDB.da), minDB.da);
                                                decimal _calc_price = _BT_PrisRV - _PriceBookAmt;
                                                grid_lines.ActiveRow.Cells["PrisRV"].Value = _calc_price;
                                                // Pris follows from PrisRV by the same division by
                                                // CustomerCurrencyRate/100 and rounding to 2
                                                // decimals as in the item-number branch.
                                                grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(_calc_price / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            // A fixed price-book price, applied last, overrides
                                            // the result of the amount off.
                                            if (_PriceBookPrice != 0.00M)
                                            {
                                                grid_lines.ActiveRow.Cells["PrisRV"].Value = _PriceBookPrice;
                                                grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(_PriceBookPrice / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            decimal m_BT_LineRab;
                                            m_BT_LineRab = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out m_BT_LineRab);
                                            // On a quantity change, a nonzero price-book
                                            // percentage always becomes the line's RabatPct,
                                            // replacing any different value; a zero percentage
                                            // leaves the discount alone.
                                            if (m_BT_LineRab == 0.00M && _PriceBookPct != 0.00M)
                                            {
                                                grid_lines.ActiveRow.Cells["RabatPct"].Value = _PriceBookPct;
                                            }
                                            else if (m_BT_LineRab != 0.00M && _PriceBookPct != 0.00M)
                                            {
                                                if (_PriceBookPct != m_BT_LineRab)
                                                {
                                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = _PriceBookPct;
                                                }
                                            }
                                            // When GlobalVar.MasterInfo.MasterStatus is set, the
                                            // three price-book values are shown in a message box.
                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                MessageBox.Show("Efterrabat = Pris:" + _PriceBookPrice + " Beløb:" + _PriceBookAmt + " Procent:" + _PriceBookPct);
                                            }
                                        }
                                    }
                                }
                            }

                            // m_TotalAvanceInv is nonzero only after a quantity edit whose margin
                            // lookup found a margin. Edits to Pris, PrisRV or RabatPct always
                            // recalculate in the undefined mode.
                            if (LicenseUtils.ModAvance && m_TotalAvanceInv != 0.00M) BeregnLinje(cal_line_approach.price_discount, true);
                            else BeregnLinje(cal_line_approach.undefined, true);
                            break;
                        // Cost or list-price edit. With header line-profit calculation on, the
                        // product's type decides whether the line recalculates in price_discount
                        // mode, using the same per-type header switches as when an item is
                        // entered. Otherwise, or when the product isn't found, the undefined mode
                        // is used.
                        case "list_price":
                        case "varekøbspris":
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                cal_line_approach m_cal_line_approach = cal_line_approach.undefined;

                                DataTable dtProduct = new DataTable();
                                // The connection serves only the product lookup and is disposed
                                // before the type is checked.
                                using (db_conn minDB = new db_conn(this.Name))
                                {
                                    string m_item_no = Convert.ToString(grid_lines.ActiveRow.Cells["VareNr"].Value);
                                    dtProduct = db_products_func.get_product_by_product_no(m_item_no, true, minDB.da);
                                }
                                if (dtProduct.Rows.Count > 0)
                                {
                                    int m_item_type;
                                    // A DBNull VareType becomes an empty string and so type 0.
                                    Int32.TryParse(Convert.ToString(dtProduct.Rows[0]["VareType"]), out m_item_type);
                                    switch (m_item_type)
                                    {
                                        case (int)LagerVareTyper.Produkt:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value) m_cal_line_approach = cal_line_approach.price_discount;
                                            break;
                                        case (int)LagerVareTyper.Ydelse:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value) m_cal_line_approach = cal_line_approach.price_discount;
                                            break;
                                        case (int)LagerVareTyper.Saet:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value) m_cal_line_approach = cal_line_approach.price_discount;
                                            break;
                                        case (int)LagerVareTyper.BOM:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value) m_cal_line_approach = cal_line_approach.price_discount;
                                            break;
                                    }
                                }
                                // m_cal_line_approach stays undefined unless the item type's
                                // header switch is on.
                                BeregnLinje(m_cal_line_approach, true);
                            }
                            else BeregnLinje(cal_line_approach.undefined, true);
                            break;
                        // A margin edit always recalculates in price_discount mode.
                        case "avance":
                            BeregnLinje(cal_line_approach.price_discount, true);
                            break;
                        default: break;
                    }
                }
            }
            #endregion
        }


    }
