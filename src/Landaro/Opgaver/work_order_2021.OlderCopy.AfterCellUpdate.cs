/*
 * Recalculates a work-order line in grid_lines after one of its cells has been edited, choosing
 * what to do from the edited column's key. Changing the line type resets or locks fields. Entering
 * a product number loads product data, VAT, prices, excise tax, customer profit and discounts, and
 * batch/serial codes into the active row. Editing quantity, price, cost or profit fields
 * re-derives only what depends on them. The method reads shared form state (CurrentWo_TmpLine,
 * CurrentWo_TmpHeader, the customer currency and rate, cbPrisKode, tbMomsPct and grid_list's
 * active row) and writes the fields _change_vare, _item_batch_no_code and _item_serie_no_code. In
 * most branches every value is written into the row before the closing BeregnLinje call, which
 * then recalculates the line from those cells.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.SchedulingControls;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Functions;
using Landaro.DAL;
using LandaroStyle;
using GlobalCacheAll;
using ToolLib;
using Landaro.BusinessLogic.ViewModel;
using Landaro.BusinessLogic;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    
    {
#region global var



#endregion


#region events

        /// <summary>
        /// column_key is the key of the cell that was just updated. Matching is done on its
        /// lowercased form, and a key that matches no case leaves the row untouched. The method
        /// uses grid_lines.ActiveRow directly once an active cell exists, so the active cell is
        /// expected to sit in an active row.
        /// </summary>
        private void AfterCellUpdate(string column_key)
        {
            // Holds how a package item's sales price is assembled. Only the value Lite changes
            // behaviour here: it skips the price, excise, profit and discount lookups and writes
            // zero prices instead. Every non-package item keeps None.
            assemble_product_salesprice_method myAssembleProductSalesPrice = assemble_product_salesprice_method.None;

            myAssembleProductSalesPrice = assemble_product_salesprice_method.None;
            // Nothing happens without an active cell, so a programmatic update that leaves no
            // active cell triggers no recalculation.
            if (this.grid_lines.ActiveCell != null)
            {
                // Receives the customer-specific profit percent from ItemCustAvance. A non-zero
                // value at the end of a branch selects the ByPercent recalculation instead of
                // ByCommonLog.
                decimal myProfitPct2 = 0.00M;

                    // Case labels are written in lowercase, so "VareNr", "varenr" and "VARENR" all
                    // reach the same branch.
                    switch (column_key.ToLower())
                    {
                        case "linietype":
                            // An empty line type falls to the else branch below, which clears the
                            // whole line back to a blank state.
                            if (this.grid_lines.ActiveRow.Cells["LinieType"].Text != "")
                            {
                                // altid reset pris og varenr ved skift af felt, det gælder også vores ændring af antal - så vi skal altid lave denne ændring, ellers vil epris bugee op i grid
                                this.grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                                // Antal is unlocked before the type is examined, so switching away
                                // from Tekst or Finans (which lock it) re-enables quantity entry.
                                // Only those two types lock it again.
                                this.grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;

                                // A Tekst line carries no product: product number and description
                                // are cleared, quantity is fixed at 1, and all prices are zeroed.
                                if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                    this.grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                    // set som låst
                                    this.grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                    this.grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                    // On text lines, tabbing also skips cost, list price and
                                    // profit. A Finans line only removes the tab stop from Antal,
                                    // so those other cells stay reachable there.
                                    this.grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                    this.grid_lines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                    this.grid_lines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;

                                    // Prices and discount are zeroed before BeregnLinje, so the
                                    // recalculated line starts from 0 instead of from the previous
                                    // type's values.
                                    this.grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;



                                    // ByCommonLog is the recalculation approach used whenever no
                                    // profit percent is meant to drive the price.
                                    BeregnLinje(cal_line_approach.ByCommonLog);
                                }
                                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                {
                                    // A Vare line keeps VareNr and Betegnelse, unlike the other
                                    // types. Only quantity, prices and discount are reset, so an
                                    // already chosen product text survives the type change.
                                    this.grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                    this.grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;

                                    BeregnLinje(cal_line_approach.ByCommonLog);

                                }
                                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                {
                                    // A Finans line clears the product the same way as Tekst and
                                    // also locks quantity at 1, but leaves the tab stops on cost,
                                    // list price and profit as they were.
                                    this.grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                    // set som låst
                                    this.grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                    this.grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;

                                    this.grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;

                                    BeregnLinje(cal_line_approach.ByCommonLog);

                                }
                                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                                {
                                    // A Ressource line clears the product and resets prices, but
                                    // quantity stays editable because the unlock above is not
                                    // undone.
                                    this.grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    this.grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;

                                    this.grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                    this.grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;

                                    BeregnLinje(cal_line_approach.ByCommonLog);

                                }
                            }
                            else
                            {
                                // With no line type, quantity is unlocked and every product and
                                // price field is reset. The VareNr cell also loses its ValueList,
                                // so it no longer offers a dropdown of choices.
                                this.grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                                this.grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;



                                this.grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                this.grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                                this.grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                                this.grid_lines.ActiveRow.Cells["PrisRV"].Value = 0.00M;
                                this.grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;

                                this.grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                                BeregnLinje(cal_line_approach.ByCommonLog);
                            }
                            break;
                        case "varenr":
                            // The branch depends on the numeric LinieType of CurrentWo_TmpLine,
                            // not on the grid text. Value 0 only clears the description. Value 1
                            // runs the full product lookup. Any other value leaves the row
                            // unchanged, and in none of the other cases is BeregnLinje called
                            // here.
                            if (CurrentWo_TmpLine.LinieType == 0)
                                this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            else if (CurrentWo_TmpLine.LinieType == 1)
                            {
                                // One db_conn serves every lookup in this branch and is disposed
                                // when the block ends. Its da is passed to the product, price and
                                // discount calls, and its cn is also passed to GetFromAvance.
                                using (db_conn myConn = new db_conn(this.Name))
                                {
                                    string product_no = this.grid_lines.ActiveRow.Cells["VareNr"].Text;

                                    DataTable ptable = new DataTable();
                                    // Looks the typed number up. If the stored VareNr in the
                                    // returned row differs from what was typed, the stored number
                                    // replaces it in product_no, and the later price and remark
                                    // calls use that number.
                                    ptable = db_products_func.get_product_by_product_no(product_no, true,  myConn.da);

                                    // With no matching product, nothing further happens for this
                                    // edit: no fields are filled and no recalculation runs.
                                    if (ptable.Rows.Count > 0)
                                    {
                                        // brug fast produktnr i stedet
                                        if (product_no != ptable.Rows[0]["VareNr"].ToString()) product_no = ptable.Rows[0]["VareNr"].ToString();


                                        // show product remarks if set
                                        string prod_description = ptable.Rows[0]["Navn"].ToString();
                                        // bool.TryParse on the string form of VisPopupBem treats
                                        // DBNull or any unparsable text as false, so the remark
                                        // popup is shown only for a stored true value.
                                        bool tmp_visPopupBem = false;
                                        bool.TryParse(System.Convert.ToString(ptable.Rows[0]["VisPopupBem"]), out tmp_visPopupBem);
                                        string prod_remark = System.Convert.ToString(ptable.Rows[0]["PopupBem"]);
                                        if (tmp_visPopupBem)
                                            ShowLineRemarkPopup(product_no, prod_description, prod_remark);

                                        // _change_vareNr holds a previously set product number.
                                        // When it is non-empty and differs from the resolved
                                        // number, _change_vare becomes true, which forces the
                                        // description and price blocks below to refill even when
                                        // the cells already hold values. This method only ever
                                        // sets it to true.
                                        if (_change_vareNr != "" && _change_vareNr != product_no)
                                        {
                                            _change_vare = true;
                                        }

                                        // VareType starts at -1 and stays -1 if the column cannot
                                        // be parsed. Cast to LagerVareTyper, it then matches none
                                        // of the profit cases, and the type label ends up empty.
                                        short VareType = -1;
                                        short.TryParse(ptable.Rows[0]["VareType"].ToString(), out VareType);
                                        decimal item_special_excise_tax_pr_unit = 0.00M;
                                        // A missing or unparsable excise_tax leaves the per-unit
                                        // excise at 0.
                                        decimal.TryParse(ptable.Rows[0]["excise_tax"].ToString(), out item_special_excise_tax_pr_unit);

                                        // Descriptive fields and cost are filled only when the row
                                        // has no description yet or the product has changed. An
                                        // exception inside this block is caught and dropped, and
                                        // execution continues with the remark, price and batch
                                        // steps below.
                                        try
                                        {
                                            // or if _change_vare
                                            if (this.grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "" || _change_vare)
                                            {
                                                // Uses the product's stock location when it is
                                                // positive. A zero, negative or unparsable value
                                                // (for example an empty column, parsed as -1) falls
                                                // back to the inventory default location. The result
                                                // is stored as text.
                                                int temp_lokation = -1;
                                                int.TryParse(ptable.Rows[0]["Lokation"].ToString(), out temp_lokation);
                                                if (!(temp_lokation > 0))
                                                    temp_lokation = Landaro.Parameters.inventory_settings.default_location;
                                                this.grid_lines.ActiveRow.Cells["Lokation"].Value = temp_lokation.ToString();

                                                this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = ptable.Rows[0]["Navn"].ToString();
                                                this.grid_lines.ActiveRow.Cells["Enhed"].Value = ptable.Rows[0]["Enhedsalg"].ToString();

                                                // A DBNull cost becomes 0. Otherwise the value is
                                                // unboxed directly as decimal, so a column of
                                                // another type throws here and ends up in the catch
                                                // below.
                                                decimal temp_StdKost = ptable.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)ptable.Rows[0]["StdKost"] : 0.00M;
                                                this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = temp_StdKost;
                                                decimal temp_StdKostDiscount = ptable.Rows[0]["StdKostDiscount"] != System.DBNull.Value ? (decimal)ptable.Rows[0]["StdKostDiscount"] : 0.00M;
                                                this.grid_lines.ActiveRow.Cells["list_price"].Value = temp_StdKostDiscount;




                                                // tilføj avancen her (skal stå før beregn linje, da den udregne prisen)
                                                if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                                {
                                                    // Set when the header defines a profit percent for
                                                    // this product type and that percent has been
                                                    // written into Avance. BeregnLinje then uses
                                                    // ByPercent, with the header's profit as input.
                                                    bool toosettvaluefromheader = false;
                                                    // Package, service, product and BOM types each have
                                                    // their own header switch and value. An unknown or
                                                    // -1 type matches no case, so the flag stays false
                                                    // and ByCommonLog is used.
                                                    switch ((LagerVareTyper)VareType)
                                                    {
                                                        case LagerVareTyper.Vare:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                            {
                                                                this.grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                                                toosettvaluefromheader = true;
                                                            }
                                                            break;
                                                        case LagerVareTyper.Ydelse:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                            {
                                                                this.grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                                                toosettvaluefromheader = true;
                                                            }
                                                            break;
                                                        case LagerVareTyper.Pakke:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                            {
                                                                this.grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                                                toosettvaluefromheader = true;
                                                            }
                                                            break;
                                                        case LagerVareTyper.Stykliste:
                                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                            {
                                                                this.grid_lines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                                                toosettvaluefromheader = true;
                                                            }
                                                            break;
                                                    }

                                                    if (toosettvaluefromheader)
                                                        BeregnLinje(cal_line_approach.ByPercent);
                                                    else
                                                        BeregnLinje(cal_line_approach.ByCommonLog);
                                                }
                                                else
                                                    BeregnLinje(cal_line_approach.ByCommonLog);
                                                // set kostpris i underinfo
                                                tbLinjeKostPris.Text = string.Format("{0:F2}", (temp_StdKost.ToString("#,##0.00")));
                                            }
                                        }
                                        catch (Exception)
                                        {
                                        }

                                        //set linje remark
                                        this.grid_lines.ActiveRow.Cells["remark"].Value = prod_remark;

                                        // Only type 0 gets the label "Vare" and type 1 gets
                                        // "Ydelse". A parse failure (-1) and any other type, for
                                        // example 2, leave the label empty.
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

                                        // The price block runs only when the agreed price
                                        // currently parses to 0 or the product changed.
                                        // Re-entering the same product over a manually typed
                                        // PrisRV of 150 keeps 150. Either way, the line is
                                        // recalculated afterwards: ByPercent when ModAvance is
                                        // licensed and myProfitPct2 came out non-zero, otherwise
                                        // ByCommonLog. When the block is skipped, myProfitPct2
                                        // stays 0 and ByCommonLog follows.
                                        decimal temp_pris = 0.00M;
                                        decimal.TryParse(this.grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out temp_pris);
                                        // Cleared here so that only this edit's lookup can select
                                        // the ByPercent recalculation at the end of the branch.
                                        myProfitPct2 = 0.00M;
                                        if (temp_pris == 0.00M || _change_vare)
                                        {
                                            // An unparsable sales VAT code stays -1 and, like any
                                            // other code that is neither VAT_code.Non nor
                                            // VAT_code.Vat, gets a rate of 0.
                                            int temp_salgsmomskoder = -1;
                                            int.TryParse(ptable.Rows[0]["Salgsmomskode"].ToString(), out temp_salgsmomskoder);

                                            decimal tempMomsPct = 0.00M;
                                            // The order's VAT percent comes from the tbMomsPct
                                            // text; unparsable text gives 0.
                                            decimal.TryParse(tbMomsPct.Text, out tempMomsPct);

                                            decimal temp_vat_rate = 0.00M;
                                            // Both Non and Vat take the rate from tbMomsPct. Every
                                            // other code is charged 0 percent.
                                            if (temp_salgsmomskoder == (int)Landaro.BusinessLogic.tax_code.VAT_code.Non)
                                            {
                                                temp_vat_rate = tempMomsPct;
                                            }
                                            else if (temp_salgsmomskoder == (int)Landaro.BusinessLogic.tax_code.VAT_code.Vat)
                                            {
                                                temp_vat_rate = tempMomsPct;
                                            }
                                            else
                                            {
                                                temp_vat_rate = 0.00M;
                                            }

                                            // The rate is stored on the line as well as passed to
                                            // GetPriceItem. The quantity branch later reads it
                                            // back from MomsPct when it fetches the price again.
                                            this.grid_lines.ActiveRow.Cells["MomsPct"].Value = temp_vat_rate;


                                            // The price code comes from the form's cbPrisKode text
                                            // and selects which price GetPriceItem returns.
                                            string temp_pricecode = cbPrisKode.Text;
                                            decimal temp_pricecode_agreed_price = 0.00M;
                                            decimal temp_default_price = 0.00M;

                                            myAssembleProductSalesPrice = assemble_product_salesprice_method.None;

                                            LagerVareTyper tempvarenrtypem;
                                            tempvarenrtypem = LagerVareTyper.Vare;
                                            tempvarenrtypem = (LagerVareTyper)VareType;
                                            // Only a package (Pakke) consults the inventory
                                            // setting for its price assembly method. Every other
                                            // type uses None and therefore gets a looked-up price.
                                            if (tempvarenrtypem == LagerVareTyper.Pakke)
                                            {
                                                myAssembleProductSalesPrice = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                            }
                                            else
                                            {
                                                myAssembleProductSalesPrice = assemble_product_salesprice_method.None;
                                            }

                                            // GetPriceItem's return value is converted to a string
                                            // and parsed into Pris, and its out parameter becomes
                                            // PrisRV. PrisRV is the price in the customer's
                                            // currency, since Pris is later derived from it as
                                            // PrisRV / (rate / 100).
                                            if (!(myAssembleProductSalesPrice == assemble_product_salesprice_method.Lite))
                                            {
                                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(product_no, temp_pricecode, this.CustomerCurrencyRate, this.CustomerCurrency, temp_vat_rate, out temp_pricecode_agreed_price, ptable, myConn.da).ToString(), out temp_default_price);
                                                this.grid_lines.ActiveRow.Cells["PrisRV"].Value = temp_pricecode_agreed_price;
                                                this.grid_lines.ActiveRow.Cells["Pris"].Value = temp_default_price;
                                            }
                                            else
                                            {
                                                // Lite package pricing writes zero for both prices,
                                                // leaving the price to be assembled elsewhere.
                                                temp_default_price = 0.00M;
                                                temp_pricecode_agreed_price = 0.00M;
                                                this.grid_lines.ActiveRow.Cells["PrisRV"].Value = temp_pricecode_agreed_price;
                                                this.grid_lines.ActiveRow.Cells["Pris"].Value = temp_default_price;
                                            }

                                            // Excise is converted only when the customer's
                                            // currency differs from the active standard currency.
                                            // In the standard currency, calExiseTax stays 0 and
                                            // that 0 is written to AfgiftPrEnhed.
                                            decimal calExiseTax = 0.00M;
                                            decimal skatpris = 0.00M;
                                            decimal moms_pctUse = 0.00M;

                                            if (!(myAssembleProductSalesPrice == assemble_product_salesprice_method.Lite))
                                            {
                                                if (this.CustomerCurrency != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                                {
                                                    decimal temp_antal2 = 0.00M;
                                                    // The quantity used for the excise calculation is
                                                    // whatever Antal holds now. After a product entry
                                                    // this is normally the 1 set when the line type was
                                                    // chosen.
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out temp_antal2);
                                                    GlobalFunctionsFunc.CalcTotalLine_excise_tax(temp_antal2, item_special_excise_tax_pr_unit, this.CustomerCurrencyRate, this.CustomerCurrency, ref calExiseTax, ref skatpris, ref moms_pctUse);
                                                }
                                            }
                                            if (!(myAssembleProductSalesPrice == assemble_product_salesprice_method.Lite))
                                            {
                                                this.grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = calExiseTax;
                                            }
                                            else
                                            {
                                                // For Lite packages, both the per-unit excise and
                                                // the calculated excise are forced to 0 before being
                                                // written.
                                                item_special_excise_tax_pr_unit = 0.00M;
                                                calExiseTax = 0.00M;
                                                this.grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = calExiseTax;
                                            }

                                            // update avance here
                                            if (!(myAssembleProductSalesPrice == assemble_product_salesprice_method.Lite))
                                            {
                                                // With the profit module licensed, GetFromAvance
                                                // looks up a profit percent by product, invoicing
                                                // customer (FakKundeNr) and currency. Customer and
                                                // currency come from grid_list's active row, so that
                                                // grid must have an active row here.
                                                if (Landaro.Utilities.LicenseUtils.ModAvance)
                                                {
                                                    decimal tmp_product_qty = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out tmp_product_qty);

                                                    ItemCustAvance.GetFromAvance(this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                                                 this.grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                                 tmp_product_qty,
                                                                                 this.grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                                                 ref myProfitPct2,
                                                                                 myConn.cn,
                                                                                 myConn.da);

                                                    decimal grid_AvancePct = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out grid_AvancePct);

                                                    // A non-zero looked-up percent replaces the grid
                                                    // value, whether the grid value was 0 or different.
                                                    // A lookup of 0 keeps what the grid has. Example:
                                                    // grid 25, lookup 30 gives 30; grid 25, lookup 0
                                                    // keeps 25.
                                                    if (grid_AvancePct == 0.00M && myProfitPct2 != 0.00M)
                                                    {
                                                        this.grid_lines.ActiveRow.Cells["Avance"].Value = myProfitPct2;
                                                    }
                                                    else if (!(grid_AvancePct == 0.00M) && !(myProfitPct2 == 0.00M))
                                                    {
                                                        if (myProfitPct2 != grid_AvancePct)
                                                        {
                                                            this.grid_lines.ActiveRow.Cells["Avance"].Value = myProfitPct2;
                                                        }
                                                    }

                                                    // With MasterStatus set, a message box shows the
                                                    // percent that was found before pricing continues.
                                                    if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        MessageBox.Show("Efter avance = Procent:" + myProfitPct2.ToString());
                                                    }
                                                }

                                                // With the price-book module licensed,
                                                // GetFromDiscount returns three values: a fixed
                                                // price, a discount amount and a discount percent. A
                                                // value of 0 means none applies.
                                                if (Landaro.Utilities.LicenseUtils.ModPriceBook)
                                                {
                                                    decimal discProfitPriceAmountFromDisc = 0.00M;
                                                    decimal discProfitPriceAmountFromDiscAmt = 0.00M;
                                                    decimal discProfitPriceAmountFromDiscPct = 0.00M;
                                                    decimal tmp_product_qty = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out tmp_product_qty);
                                                    decimal grid_RabatValutaBelob = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out grid_RabatValutaBelob);
                                                    decimal grid_RabatBelob = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out grid_RabatBelob);

                                                    // This path passes the product number from the
                                                    // database row. The quantity branch passes the
                                                    // grid's VareNr cell instead.
                                                    ItemCustDiscount.GetFromDiscount(ptable.Rows[0]["VareNr"].ToString(),
                                                                                     this.grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                                     tmp_product_qty,
                                                                                     this.grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                                                     ref discProfitPriceAmountFromDisc,
                                                                                     ref discProfitPriceAmountFromDiscAmt,
                                                                                     ref discProfitPriceAmountFromDiscPct,
                                                                                     myConn.da);

                                                    // A discount amount is subtracted from PrisRV only
                                                    // when PrisRV is positive. Pris is then PrisRV
                                                    // divided by rate/100 and rounded to 2 places away
                                                    // from zero. Example: PrisRV 120, amount 20, rate
                                                    // 745 gives PrisRV 100 and Pris 100 / 7.45 = 13.42.
                                                    // CustomerCurrencyRate must be non-zero, since
                                                    // decimal division by zero throws.
                                                    if (discProfitPriceAmountFromDiscAmt != 0.00M && grid_RabatValutaBelob > 0.00M)
                                                    {
                                                        decimal tempPrisRV = grid_RabatValutaBelob - discProfitPriceAmountFromDiscAmt;
                                                        this.grid_lines.ActiveRow.Cells["PrisRV"].Value = tempPrisRV;
                                                        this.grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(tempPrisRV / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                                                    }
                                                    // A fixed price is checked after the amount, so a
                                                    // non-zero fixed price overrides the
                                                    // amount-discounted result. Pris is converted from
                                                    // it in the same way.
                                                    if (discProfitPriceAmountFromDisc != 0.00M)
                                                    {
                                                        this.grid_lines.ActiveRow.Cells["PrisRV"].Value = discProfitPriceAmountFromDisc;
                                                        this.grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(discProfitPriceAmountFromDisc / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                                                    }

                                                    decimal grid_RabatPct = 0.00M;
                                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out grid_RabatPct);
                                                    // On product entry, a discount percent is filled in
                                                    // only when the line has none. The quantity branch
                                                    // also replaces a differing non-zero percent.
                                                    if (grid_RabatPct == 0.00M && discProfitPriceAmountFromDiscPct != 0.00M)
                                                    {
                                                        this.grid_lines.ActiveRow.Cells["RabatPct"].Value = discProfitPriceAmountFromDiscPct;
                                                    }

                                                    if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                    {
                                                        MessageBox.Show("Efterrabat = Pris:" + discProfitPriceAmountFromDisc.ToString() + " Beløb:" + discProfitPriceAmountFromDiscAmt.ToString() + " Procent:" + discProfitPriceAmountFromDiscPct.ToString());
                                                    }

                                                }

                                            }
                                        }

                                        // hvis cal_with_profit brug oprind beregn method (vi gemmer om vi skal beregne med avance 5. okt. 2010)

                                        if (Landaro.Utilities.LicenseUtils.ModAvance && myProfitPct2 != 0.00M)
                                            BeregnLinje(cal_line_approach.ByPercent);
                                        else
                                            BeregnLinje(cal_line_approach.ByCommonLog);

                                        // With batch/serial numbering licensed, the product's
                                        // batch and serial codes are copied to the row and kept in
                                        // the form fields. An unparsable code becomes 0. BatchNr
                                        // receives the code as text, while SnBnKode receives the
                                        // short value.
                                        if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                                        {
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.None;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.None;
                                            short tempbatchkode = 0;
                                            short.TryParse(ptable.Rows[0]["BatchKode"].ToString(), out tempbatchkode);
                                            this.grid_lines.ActiveRow.Cells["BatchNr"].Value = tempbatchkode.ToString();
                                            _item_batch_no_code = (LagerBatch_SerieNrkoder)tempbatchkode;

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.None;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.None;
                                            short tempserienrkode = 0;
                                            short.TryParse(ptable.Rows[0]["SerieNrKode"].ToString(), out tempserienrkode);
                                            this.grid_lines.ActiveRow.Cells["SnBnKode"].Value = tempserienrkode;
                                            _item_serie_no_code = (LagerBatch_SerieNrkoder)tempserienrkode;
                                        }
                                        else
                                        {
                                            // Without the licence, both cells get 0 and both
                                            // fields are set to None, regardless of the product's
                                            // stored codes.
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.None;
                                            _item_batch_no_code = LagerBatch_SerieNrkoder.None;
                                            short tempbatchkode = 0;
                                            this.grid_lines.ActiveRow.Cells["BatchNr"].Value = tempbatchkode.ToString();

                                            _item_serie_no_code = LagerBatch_SerieNrkoder.None;
                                            _item_serie_no_code = LagerBatch_SerieNrkoder.None;
                                            short tempserienrkode = 0;
                                            this.grid_lines.ActiveRow.Cells["SnBnKode"].Value = tempserienrkode;
                                        }
                                    }
                                }
                            }
                            break;
                        // Quantity, price, agreed price and discount percent share this branch.
                        // Only a quantity edit runs the profit and discount lookups; the others go
                        // straight to the recalculation at the end.
                        case "antal":
                        case "pris":
                        case "prisrv":
                        case "rabatpct":
                            myProfitPct2 = 0.00M;
                            // Both sides are lowercased, so this matches the "antal" case label
                            // above.
                            if (column_key.ToLower() == "Antal".ToLower())
                            {
                                short temp_type = -1;
                                // The product type is read from the grid's Varetype cell, not from
                                // the database. An unparsable value becomes -1, which is not
                                // Pakke.
                                short.TryParse(this.grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out temp_type);

                                decimal tempLevAntal = 0.00M;
                                decimal.TryParse(this.grid_lines.ActiveRow.Cells["LevAntal"].Value.ToString(), out tempLevAntal);
                                decimal tempAntal = 0.00M;
                                decimal.TryParse(System.Convert.ToString(this.grid_lines.ActiveCell.Value), out tempAntal);
                                // LevAntal is set to the newly edited quantity. The value comes
                                // through Convert.ToString, so an empty (null) cell becomes "" and
                                // parses to 0.
                                this.grid_lines.ActiveRow.Cells["LevAntal"].Value = tempAntal;

                                myAssembleProductSalesPrice = assemble_product_salesprice_method.None;

                                LagerVareTyper tempvarenrtypem;
                                tempvarenrtypem = LagerVareTyper.Vare;
                                tempvarenrtypem = (LagerVareTyper)temp_type;
                                if (tempvarenrtypem == LagerVareTyper.Pakke)
                                    myAssembleProductSalesPrice = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                else
                                    myAssembleProductSalesPrice = assemble_product_salesprice_method.None;

                                // Lite packages skip every lookup, and the line is only
                                // recalculated.
                                if (!(myAssembleProductSalesPrice == assemble_product_salesprice_method.Lite))
                                {
                                    using (db_conn myConn = new db_conn(this.Name))
                                    {
                                        // recalc avance
                                        if (LicenseUtils.ModAvance)
                                        {
                                            decimal tmp_product_qty = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out tmp_product_qty);

                                            ItemCustAvance.GetFromAvance(this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                                         this.grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                         tmp_product_qty,
                                                                         this.grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                                         ref myProfitPct2,
                                                                         myConn.cn, myConn.da);

                                            decimal grid_AvancePct = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out grid_AvancePct);

                                            if (grid_AvancePct == 0.00M && myProfitPct2 != 0.00M)
                                            {
                                                this.grid_lines.ActiveRow.Cells["Avance"].Value = myProfitPct2;
                                            }
                                            else if (grid_AvancePct != 0.00M && myProfitPct2 != 0.00M)
                                            {
                                                if (myProfitPct2 != grid_AvancePct)
                                                {
                                                    this.grid_lines.ActiveRow.Cells["Avance"].Value = myProfitPct2;
                                                }
                                            }

                                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                MessageBox.Show("Efter avance = Procent:" + myProfitPct2.ToString());
                                            }
                                        }

                                        if (Landaro.Utilities.LicenseUtils.ModPriceBook)
                                        {
                                            decimal discProfitPriceAmountFromDisc = 0.00M;
                                            decimal discProfitPriceAmountFromDiscAmt = 0.00M;
                                            decimal discProfitPriceAmountFromDiscPct = 0.00M;
                                            decimal tmp_product_qty = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out tmp_product_qty);
                                            decimal grid_RabatValutaBelob = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["PrisRV"].Value.ToString(), out grid_RabatValutaBelob);
                                            decimal grid_RabatBelob = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out grid_RabatBelob);

                                            // Here the product number comes from the grid's VareNr
                                            // cell.
                                            ItemCustDiscount.GetFromDiscount(this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                                             this.grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                                             tmp_product_qty,
                                                                             this.grid_list.ActiveRow.Cells["Valuta"].Value.ToString(),
                                                                             ref discProfitPriceAmountFromDisc,
                                                                             ref discProfitPriceAmountFromDiscAmt,
                                                                             ref discProfitPriceAmountFromDiscPct,
                                                                             myConn.da);

                                            // The discount amount is applied to the agreed price
                                            // looked up again for the item, so editing the quantity
                                            // several times subtracts the amount only once.
                                            if (discProfitPriceAmountFromDiscAmt != 0.00M && grid_RabatValutaBelob > 0.00M)
                                            {
                                                // Only the out parameter of GetPriceItem is used
                                                // here; its return value is discarded. The VAT rate
                                                // is read back from the line's MomsPct. Example:
                                                // fetched agreed price 120, amount 20, rate 100
                                                // gives PrisRV 100 and Pris 100 / 1 = 100.
                                                string price_product_no = this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString();
                                                DataTable price_table = db_products_func.get_product_by_product_no(price_product_no, true, myConn.da);
                                                decimal price_vat_rate = 0.00M;
                                                decimal.TryParse(Convert.ToString(this.grid_lines.ActiveRow.Cells["MomsPct"].Value), out price_vat_rate);
                                                GlobalFunctionsFunc.GetPriceItem(price_product_no, cbPrisKode.Text, this.CustomerCurrencyRate, this.CustomerCurrency, price_vat_rate, out grid_RabatValutaBelob, price_table, myConn.da);
                                                decimal tempPrisRV = grid_RabatValutaBelob - discProfitPriceAmountFromDiscAmt;
                                                this.grid_lines.ActiveRow.Cells["PrisRV"].Value = tempPrisRV;
                                                this.grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(tempPrisRV / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                                            }
                                            // As on product entry, a non-zero fixed price
                                            // overrides the amount-based result.
                                            if (discProfitPriceAmountFromDisc != 0.00M)
                                            {
                                                this.grid_lines.ActiveRow.Cells["PrisRV"].Value = discProfitPriceAmountFromDisc;
                                                this.grid_lines.ActiveRow.Cells["Pris"].Value = Math.Round(discProfitPriceAmountFromDisc / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                                            }

                                            decimal grid_RabatPct = 0.00M;
                                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out grid_RabatPct);
                                            if (grid_RabatPct == 0.00M && discProfitPriceAmountFromDiscPct != 0.00M)
                                            {
                                                this.grid_lines.ActiveRow.Cells["RabatPct"].Value = discProfitPriceAmountFromDiscPct;
                                            }
                                            else if (grid_RabatPct != 0.00M && discProfitPriceAmountFromDiscPct != 0.00M)
                                            {
                                                if (discProfitPriceAmountFromDiscPct != grid_RabatPct)
                                                {
                                                    this.grid_lines.ActiveRow.Cells["RabatPct"].Value = discProfitPriceAmountFromDiscPct;
                                                }
                                            }

                                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                MessageBox.Show("Efterrabat = Pris:" + discProfitPriceAmountFromDisc.ToString() + " Beløb:" + discProfitPriceAmountFromDiscAmt.ToString() + " Procent:" + discProfitPriceAmountFromDiscPct.ToString());
                                            }
                                        }
                                    }
                                }
                            }

                            // myProfitPct2 can be non-zero only after a quantity edit with a
                            // successful profit lookup. Edits to Pris, PrisRV or RabatPct leave it
                            // at 0 and so recalculate with ByCommonLog.
                            if (Landaro.Utilities.LicenseUtils.ModAvance && myProfitPct2 != 0.00M)
                                BeregnLinje(cal_line_approach.ByPercent);
                            else
                                BeregnLinje(cal_line_approach.ByCommonLog);

                            break;
                        // Cost and list-price edits use ByPercent only when the header enables
                        // line-profit calculation and also enables it for this product's type.
                        // Every other case recalculates with ByCommonLog.
                        case "list_price":
                        case "varekøbspris":
                            // calc when specified to for product or service (hvis der er beregning på distince ting)
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                // Starts as ByCommonLog, so a missing product row or an unmatched
                                // type keeps the common recalculation.
                                cal_line_approach approach_method = cal_line_approach.ByCommonLog;

                                // have to find producttype
                                DataTable pdt = new DataTable();
                                // The product type is read from the database using the line's
                                // VareNr. The connection is closed before the type is examined.
                                using (db_conn dBaseLogDal = new db_conn(this.Name))
                                {
                                    string pNr = Convert.ToString(this.grid_lines.ActiveRow.Cells["VareNr"].Value);
                                    pdt = db_products_func.get_product_by_product_no(pNr, true, dBaseLogDal.da);
                                }
                                if (pdt.Rows.Count > 0)
                                {
                                    // An unparsable type stays 0 and is compared against the enum
                                    // cases like any other value.
                                    int prodtype = 0;
                                    int.TryParse(Convert.ToString(pdt.Rows[0]["VareType"]), out prodtype);
                                    switch (prodtype)
                                    {
                                        case (int)LagerVareTyper.Vare:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                approach_method = cal_line_approach.ByPercent;
                                            break;
                                        case (int)LagerVareTyper.Ydelse:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                approach_method = cal_line_approach.ByPercent;
                                            break;
                                        case (int)LagerVareTyper.Pakke:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                approach_method = cal_line_approach.ByPercent;
                                            break;
                                        case (int)LagerVareTyper.Stykliste:
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                approach_method = cal_line_approach.ByPercent;
                                            break;
                                    }
                                }
                                // The chosen approach is applied once, after the connection has
                                // already been disposed.
                                BeregnLinje(approach_method);
                            }
                            else
                                BeregnLinje(cal_line_approach.ByCommonLog);
                            break;
                        // An edited profit percent always recalculates by percent, so the new
                        // Avance value is used as the input to BeregnLinje.
                        case "avance":
                            BeregnLinje(cal_line_approach.ByPercent);
                            break;
                    }
            }
        }




#endregion

    }
}
