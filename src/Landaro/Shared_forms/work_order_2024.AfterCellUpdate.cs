/*
 * Reacts to an edit of one cell in the active row of GridLines and picks its work by the column
 * key in lower case. A LinieType change resets the row. For type 4 it also creates a work order
 * for the invoice customer, passes it to MoveToParent with the current header, and puts its
 * BilagsNr into VareNr. A VareNr entered on a type 1 line loads the product and fills text, cost,
 * VAT, price, excise, margin, discount and batch and serial codes. Quantity, price, cost and
 * margin edits end in BeregnLinje, and type 4 text and date edits are saved to the sub-order's
 * OPGHVD_TMP record.
 */
using Landaro.shared.Complete.ean_name;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Message = System.Windows.Forms.Message;
using LicensLib;
using Landaro.Functions;
using Landaro.Functions.StockCount;
using Landaro.Shared;
using Landaro.DAL;
using Landaro.DAL.tools;

using F = Landaro.Functions.F;
using Landaro.Functions.barcode;

using GlobalCacheAll;
using Z.BulkOperations;

using ImportData.calculated_work_hours;
using ImportDef;
using Landaro.EDI.EanCalculate;


namespace Landaro.Shared_forms
{
    using Landaro.EDI.EanCalculate;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.Reports.print_props;
    using Landaro.ThirdParty;
    using global::Infragistics.Documents.Excel;
    using System.Windows.Media.Media3D;
    using static Landaro.ImportDef.ImportSettings;
    using static System.Resources.ResXFileRef;

    public partial class Work_order_2024 : Form
    {
        /// <summary>
        /// Does nothing unless GridLines has an active cell. The branches read and write
        /// GridLines.ActiveRow, and the product branches also read FakKundeNr and Valuta from the
        /// active row of Grid_list. Most branches end in BeregnLinje. They pass the avance approach
        /// when a margin has been written or fetched, and the preset approach otherwise. The
        /// betegnelse, note and leveringsdato branches do not calculate anything. Each opens its
        /// own entity context and saves one field of the sub-order.
        /// </summary>
        private void AfterCellUpdate(string column_key)
        {
            // assemble_method stays none except for collection items, where inventory_settings
            // decides it. Only the assemblies_subparts value changes behaviour below: it zeroes
            // price and excise and skips the customer margin and discount lookups.
            assemble_product_salesprice_method assemble_method = assemble_product_salesprice_method.none;
            assemble_method = assemble_product_salesprice_method.none;

            if (GridLines.ActiveCell != null)
            {
                int i;
                // i holds the row's LinieType. A null or non-numeric cell gives a string that
                // fails to parse, and TryParse then writes 0, so an empty type is treated as type
                // 0 wherever i is tested.
                int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out i);
                // Customer margin from ItemCustAvance. Only the lookups in the varenr and antal
                // branches set it. A nonzero value at the end of those branches selects the avance
                // approach for the final calculation.
                decimal total_avance = 0.00m;

                // The key is lowered once for the whole switch, so callers may pass any casing.
                // Every case label is lower case, including the ø in varekøbspris.
                switch (column_key.ToLower())
                {
                    // Handles LinieType values 0, 1, 2 and 4, and any negative value. A value of
                    // 3, or one above 4, matches no branch, so the row keeps its cells as they
                    // were before the type change.
                    case "linietype":
                        {
                            if (i >= 0)
                            {
                                // Type 0 empties VareNr and Betegnelse, pins Antal at 1 and makes
                                // it read-only, and zeroes Pris, PrisRV and RabatPct. The
                                // recalculation below therefore runs on a line with no item and no
                                // price.
                                if (i == 0)
                                {
                                    GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.NoEdit;
                                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                    // Only the tab stops of the cost, list price and margin cells
                                    // are removed here. Their Activation is left as it was, so
                                    // tabbing passes over them without changing whether they can
                                    // be edited.
                                    GridLines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                    GridLines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                    GridLines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;
                                    GridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["PrisRV"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;

                                    // Preset is used because this line carries no margin. The type
                                    // 1, type 2, type 4 and negative branches end the same way.
                                    BeregnLinje(cal_line_approach.preset);
                                }
                                else if (i == 1)
                                {
                                    //Empty row
                                    GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                    // Each of the four cells is marked enabled. Whether it takes a
                                    // tab stop comes from its own workorder_settings flag, so the
                                    // type 1 layout follows the settings and not fixed values.
                                    SetCellColors(GridLines.ActiveRow.Cells["Antal"], GridLineCellStatus.Enabled, Landaro.Parameters.workorder_settings.quantity_field_tab);
                                    SetCellColors(GridLines.ActiveRow.Cells["VareKøbsPris"], GridLineCellStatus.Enabled, Landaro.Parameters.workorder_settings.cost_price_tab);
                                    SetCellColors(GridLines.ActiveRow.Cells["list_price"], GridLineCellStatus.Enabled, Landaro.Parameters.workorder_settings.list_price_tab);
                                    SetCellColors(GridLines.ActiveRow.Cells["Avance"], GridLineCellStatus.Enabled, Landaro.Parameters.workorder_settings.avance_tab);
                                    // Type 1 keeps its item number and text, and its quantity,
                                    // cost, list price and margin cells are set up as a product
                                    // line's (a type 0 or 2 line had locked them). It resets
                                    // quantity, prices and discount, so entering an item number
                                    // afterwards starts from a zero price.
                                    GridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["PrisRV"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                    BeregnLinje(cal_line_approach.preset);
                                }
                                else if (i == 2)
                                {
                                    // Type 2 clears the item and locks Antal at 1 like type 0. It
                                    // leaves the tab stops of the cost, list price and margin
                                    // cells as they were.
                                    GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                    GridLines.ActiveRow.Cells["Antal"].Activation = Activation.NoEdit;
                                    GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                    GridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["PrisRV"].Value = 0.00m;
                                    GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                    BeregnLinje(cal_line_approach.preset);
                                }
                                else if (i == 4)
                                {
                                    // Type 4 needs the invoice customer. The header's FakKundeNr
                                    // is matched against the active customers of the active
                                    // company from InMemoryLists, and the first match is used.
                                    // With no match, no order is created and the line type is set
                                    // back to 1.
                                    var customer_data = InMemoryLists.Customers(false).Where(w => w.Company == GlobalVar.ActiveId && w.is_active == 1 && w.DebitorNr == CurrentWo_TmpHeader.FakKundeNr).FirstOrDefault();
                                    
                                    if (customer_data != null)
                                    {
                                            
                                        // Title, note, description and delivery date are read from
                                        // the row before anything is created, because MainListData
                                        // and the later grid writes can change what the active row
                                        // holds. A line without a date leaves the new order
                                        // with the delivery date it was created with.
                                        string title = Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value);
                                        string note = Convert.ToString(GridLines.ActiveRow.Cells["note"].Value);
                                        string description = Convert.ToString(GridLines.ActiveRow.Cells["description"].Value);
                                        DateTime delivery_date;
                                        DateTime.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LeveringsDato"].Value), out delivery_date);

                                        // Creates the new work order from the customer, passing
                                        // the title read from the row. CustomerCurrency and
                                        // CustomerCurrencyRate go by ref, so this call can change
                                        // the form fields that later pricing on this form divides
                                        // and converts by.
                                        var new_wo = WoFunctions.CreateWorkOrderHeaderFromInvoiceHeader(customer_data, list_employees, list_payments, ref CustomerCurrency, ref CustomerCurrencyRate, false, default(annex_added_from), title);

                                        // MainListData runs after creation and before
                                        // MoveToParent. MoveToParent gets the new order's Id and
                                        // the current header's Id and BilagsNr. Its return value
                                        // replaces new_wo, so the Id looked up next and the
                                        // BilagsNr and OpgTitle written to the row come from that
                                        // returned record.
                                        MainListData();
                                        new_wo = WoFunctions.MoveToParent(new_wo.Id, CurrentWo_TmpHeader.Id, CurrentWo_TmpHeader.BilagsNr);

                                        // A separate context reloads the new order's OPGHVD_TMP
                                        // record by Id within the active company. It copies in the
                                        // note and description read from the row and the current
                                        // header's plan start and end dates, then saves once.
                                        using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                        {
                                            var tmp_header = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.Id == new_wo.Id).FirstOrDefault();

                                            tmp_header.OpgInternTxt = note;
                                            tmp_header.OpgBeskrivelse = description;
                                            tmp_header.OpgPlanStartDate = CurrentWo_TmpHeader.OpgPlanStartDate;
                                            tmp_header.OpgPlanSlutDate = CurrentWo_TmpHeader.OpgPlanSlutDate;
                                            // DateTime.TryParse writes DateTime.MinValue when it
                                            // fails, so MinValue is the test for a missing date.
                                            if (delivery_date != DateTime.MinValue) tmp_header.LeveringsDato = delivery_date;

                                            entities.SaveChanges();
                                        }

                                        // VareNr now holds the sub-order's BilagsNr and is locked.
                                        // The betegnelse, note and leveringsdato branches parse
                                        // this number back to find the sub-order, so they only
                                        // work while it stays a positive number.
                                        GridLines.ActiveRow.Cells["VareNr"].Value = new_wo.BilagsNr;
                                        GridLines.ActiveRow.Cells["VareNr"].Activation = Activation.NoEdit;
                                        GridLines.ActiveRow.Cells["VareNr"].TabStop = DefaultableBoolean.False;
                                        GridLines.ActiveRow.Cells["Betegnelse"].Value = new_wo.OpgTitle;
                                        // As on a type 0 line, Antal is fixed at 1 and read-only,
                                        // the cost, list price and margin cells lose their tab
                                        // stops, and the price and discount cells are zeroed.
                                        GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                        GridLines.ActiveRow.Cells["Antal"].Activation = Activation.NoEdit;
                                        GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                        GridLines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                        GridLines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                        GridLines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;
                                        GridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                        GridLines.ActiveRow.Cells["PrisRV"].Value = 0.00m;
                                        GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;

                                        BeregnLinje(cal_line_approach.preset);
                                    }
                                    else
                                    {
                                        // Without a matching customer the row falls back to
                                        // LinieType 1 and nothing is written to the database.
                                        GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                                    }
                                }
                            }
                            else
                            {
                                // A negative type undoes the locks. Antal becomes editable and
                                // tab-reachable again, the item and prices are reset, and VareNr
                                // loses any value list attached to it.
                                GridLines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                                GridLines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                                GridLines.ActiveRow.Cells["VareNr"].Value = "";
                                GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                GridLines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                GridLines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                GridLines.ActiveRow.Cells["PrisRV"].Value = 0.00m;
                                GridLines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                GridLines.ActiveRow.Cells["VareNr"].ValueList = null;

                                BeregnLinje(cal_line_approach.preset);
                            }

                        }
                        break;

                    // The line type here comes from CurrentWo_TmpLine, not from the grid cell read
                    // into i. Its LinieType is nullable, and a null matches neither the == 0 test
                    // nor the GetValueOrDefault tests for 1 and 4. A line record without a type
                    // therefore gets no product lookup and no change.
                    case "varenr":
                        {
                            if (CurrentWo_TmpLine != null)
                            {
                                if (CurrentWo_TmpLine.LinieType == 0)
                                {
                                    // Types 0 and 4 carry no product, so an entered number only
                                    // clears Betegnelse. The break leaves the switch before any
                                    // lookup.
                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    break;
                                }

                                else if (CurrentWo_TmpLine.LinieType.GetValueOrDefault(0) == 1)
                                {
                                    //Product
                                    using (var da = new db_conn(this.Name))
                                    {
                                        // The displayed Text of VareNr is looked up, not its
                                        // Value. GetStaticProductByNo may return a product whose
                                        // VareNr differs from what was typed. From there on the
                                        // product's own number is used for the popup and the
                                        // margin lookup, and the discount lookup reads
                                        // st_product.VareNr directly.
                                        var _vareNr = GridLines.ActiveRow.Cells["VareNr"].Text;

                                        product_static_list st_product = ProductTools.GetStaticProductByNo(_vareNr, true, "Wo AfterCellUpdate varenr");

                                        // When no product matches, everything below is skipped.
                                        // The row keeps what was typed and is not recalculated.
                                        if (st_product != null)
                                        {
                                            if (_vareNr != st_product.VareNr)
                                            {
                                                //Pick up updated no
                                                _vareNr = st_product.VareNr;
                                            }

                                            string productName = st_product.Navn;

                                            // VisPopupBem is converted through a string, so a null
                                            // value parses as false and no popup is shown. The
                                            // popup appears before any cell of the row is filled.
                                            bool VisPopupBem;
                                            bool.TryParse(Convert.ToString(st_product.VisPopupBem), out VisPopupBem);
                                            string PopupBem = Convert.ToString(st_product.PopupBem);

                                            if (VisPopupBem)
                                            {
                                                ShowLineRemarkPopup(_vareNr, productName, PopupBem);
                                            }

                                            // _change_vare marks that a different product replaced
                                            // the one stored in _change_vareNr. It forces the
                                            // text, cost and location to be refilled, and the VAT
                                            // and price to be fetched again, even when Betegnelse
                                            // and PrisRV already hold values. An empty
                                            // _change_vareNr never sets it here.
                                            if (_change_vareNr != "" && _change_vareNr != _vareNr)
                                            {
                                                _change_vare = true;
                                            }

                                            short VareType = -1;
                                            // TryParse writes 0 when VareType is missing or not
                                            // numeric. The -1 start value therefore survives only
                                            // when the product itself holds -1.
                                            short.TryParse(Convert.ToString(st_product.VareType), out VareType);

                                            decimal decimal_excise_tax = 0.00m;
                                            decimal.TryParse(Convert.ToString(st_product.excise_tax), out decimal_excise_tax);

                                            try
                                            {
                                                // The row is filled only when Betegnelse is empty or
                                                // the product changed. Re-entering the same number
                                                // on a filled row keeps the user's text, unit,
                                                // location, cost and list price.
                                                if (Convert.ToString(GridLines.ActiveRow.Cells["Betegnelse"].Value) == "" || _change_vare)
                                                {
                                                    // A failed parse also leaves 0, which falls to
                                                    // default_location. A product with no Lokation
                                                    // therefore gets the inventory default, just like
                                                    // one holding 0 or a negative value.
                                                    int Lokation = -1;
                                                    int.TryParse(Convert.ToString(st_product.Lokation), out Lokation);

                                                    if (Lokation <= 0)
                                                        Lokation = Landaro.Parameters.inventory_settings.default_location;

                                                    GridLines.ActiveRow.Cells["Lokation"].Value = Lokation.ToString();
                                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = st_product.Navn;
                                                    GridLines.ActiveRow.Cells["Enhed"].Value = st_product.Enhedsalg;

                                                    // StdKost fills the cost cell and StdKostDiscount
                                                    // fills list_price; a null in either becomes 0.
                                                    decimal decVareKøbsPris = st_product.StdKost.GetValueOrDefault(0.00m);
                                                    GridLines.ActiveRow.Cells["VareKøbsPris"].Value = decVareKøbsPris;

                                                    decimal decVareKøbsPrisRabat = st_product.StdKostDiscount.GetValueOrDefault(0.00m);
                                                    GridLines.ActiveRow.Cells["list_price"].Value = decVareKøbsPrisRabat;


                                                    // UseCalcLineProfit on the header turns on
                                                    // type-based margins. Each of the four item types
                                                    // has its own switch and margin on the header. When
                                                    // the matching switch is on, that margin is written
                                                    // to Avance and the line is calculated by margin.
                                                    // Any other type, or a switch that is off, leaves
                                                    // Avance as it was and uses preset.
                                                    if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                                    {
                                                        bool locCalcLineProfit = false;

                                                        switch (VareType)
                                                        {
                                                            case (short)Landaro.Utilities.varetype.vare:
                                                                //Vare
                                                                if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                                {
                                                                    GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitProduct.Value;
                                                                    locCalcLineProfit = true;
                                                                }
                                                                break;

                                                            case (short)Landaro.Utilities.varetype.ydelse:
                                                                //Ydelse
                                                                if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                                {
                                                                    GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitServices.Value;
                                                                    locCalcLineProfit = true;
                                                                }
                                                                break;

                                                            case (short)Landaro.Utilities.varetype.collection:
                                                                //Samlevare
                                                                if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                                {
                                                                    GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitCollection.Value;
                                                                    locCalcLineProfit = true;
                                                                }

                                                                break;

                                                            case (short)Landaro.Utilities.varetype.sammensat:
                                                                if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                                {
                                                                    GridLines.ActiveRow.Cells["Avance"].Value = CurrentWo_TmpHeader.CalcLineProfitBOM.Value;
                                                                    locCalcLineProfit = true;
                                                                }
                                                                break;
                                                        }

                                                        // locCalcLineProfit records whether a header margin
                                                        // was written. Only then is the line calculated by
                                                        // margin at this point.
                                                        if (locCalcLineProfit)
                                                        {
                                                            BeregnLinje(cal_line_approach.avance);
                                                        }
                                                        else
                                                        {
                                                            BeregnLinje(cal_line_approach.preset);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        BeregnLinje(cal_line_approach.preset);
                                                    }
                                                    
                                                    // The cost is shown in tbLinjeKostPris with the
                                                    // "#,##0.00" pattern, so 1234.5 appears as 1,234.50
                                                    // under an English culture.
                                                    tbLinjeKostPris.Text = $"{decVareKøbsPris.ToString("#,##0.00"):F2}";

                                                }
                                            }
                                            catch (Exception)
                                            {
                                            }

                                            // remark takes PopupBem whenever a product is found,
                                            // whether or not the popup was shown or the row was
                                            // refilled.
                                            GridLines.ActiveRow.Cells["remark"].Value = PopupBem;

                                            // Only with this developer setting on is
                                            // calculated_work_hours_pct set from the product. An
                                            // active product with a pct of 0 or less takes the pct
                                            // from sales_settings, and an inactive product writes
                                            // 0. With the setting off the cell is left untouched.
                                            if (Landaro.Parameters.developer_settings.CustomerSettingLormebexGenerelt)
                                            {
                                                bool calculated_work_hours_active;
                                                bool.TryParse(Convert.ToString(st_product.calculated_work_hours_active), out calculated_work_hours_active);

                                                if (calculated_work_hours_active)
                                                {
                                                    decimal calculated_work_hours_pct;
                                                    decimal.TryParse(Convert.ToString(st_product.calculated_work_hours_pct), out calculated_work_hours_pct);
                                                    if (calculated_work_hours_pct <= 0)
                                                    {
                                                        calculated_work_hours_pct = Landaro.Parameters.sales_settings.calculated_work_hours_pct;
                                                    }
                                                    GridLines.ActiveRow.Cells["calculated_work_hours_pct"].Value = calculated_work_hours_pct;
                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["calculated_work_hours_pct"].Value = 0.00m;
                                                }
                                            }

                                            // Only the vare and ydelse types get a label; every
                                            // other value, -1 included, leaves the text box empty.
                                            tbLinjeVareType.Text = "";
                                            switch (VareType)
                                            {
                                                case -1:
                                                    tbLinjeVareType.Text = "";
                                                    break;
                                                case (short)Landaro.Utilities.varetype.vare:
                                                    tbLinjeVareType.Text = "Vare";
                                                    break;
                                                case (short)Landaro.Utilities.varetype.ydelse:
                                                    tbLinjeVareType.Text = "Ydelse";
                                                    break;
                                                default:
                                                    tbLinjeVareType.Text = "";
                                                    break;
                                            }


                                            // The VAT and price fetch below runs only when PrisRV
                                            // is 0 or the product changed, so a price already on
                                            // the row survives re-entering the same number. The
                                            // customer margin and discount lookups sit inside this
                                            // block too, so they are skipped in that case as well.
                                            decimal decPris = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out decPris);

                                            total_avance = 0.00m;
                                            if (decPris == 0.00m || _change_vare)
                                            {
                                                // The product's VAT code is stored on the row. Codes
                                                // Sale and Buy both give the line the rate shown in
                                                // tbMomsPct, and every other code gives 0. For
                                                // example, with 25 in tbMomsPct and code Sale,
                                                // MomsPct becomes 25.
                                                int intVareMomsKode = -1;
                                                int.TryParse(Convert.ToString(st_product.Salgsmomskode), out intVareMomsKode);

                                                decimal decMoms = 0.00m;
                                                decimal.TryParse(tbMomsPct.Text, out decMoms);

                                                decimal decLineMoms = 0.00m;
                                                if (intVareMomsKode == (int)Landaro.Utilities.vat_item_code.Sale)
                                                {
                                                    decLineMoms = decMoms;
                                                }
                                                else if (intVareMomsKode == (int)Landaro.Utilities.vat_item_code.Buy)
                                                {
                                                    decLineMoms = decMoms;
                                                }
                                                else
                                                {
                                                    decLineMoms = 0.00m;
                                                }

                                                GridLines.ActiveRow.Cells["VareMomsKode"].Value = intVareMomsKode;
                                                GridLines.ActiveRow.Cells["MomsPct"].Value = decLineMoms;

                                                // cbPrisKode's text names the price list that
                                                // GetPriceItem uses.
                                                var p = cbPrisKode.Text;
                                                decimal prisVM_4 = 0.00m;
                                                decimal prisVM_3 = 0.00m;

                                                assemble_method = assemble_product_salesprice_method.none;
                                                if (VareType == (short)varetype.collection)
                                                {
                                                    assemble_method = (assemble_product_salesprice_method)global::Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                                }
                                                else
                                                {
                                                    assemble_method = assemble_product_salesprice_method.none;
                                                }

                                                if (assemble_method != assemble_product_salesprice_method.assemblies_subparts)
                                                {
                                                    // GetPriceItem returns one price and hands back a
                                                    // second through its out parameter. The out value
                                                    // goes to PrisRV. The return value, passed through
                                                    // ToString and TryParse, goes to Pris. If either is
                                                    // negative, both become 0.
                                                    decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(_vareNr, p, CustomerCurrencyRate, CustomerCurrency, decLineMoms, out prisVM_4, st_product, da.da).ToString(), out prisVM_3);

                                                    if (prisVM_4 < 0.00m || prisVM_3 < 0.00m)
                                                    {
                                                        prisVM_4 = 0.00m;
                                                        prisVM_3 = 0.00m;
                                                    }

                                                    GridLines.ActiveRow.Cells["PrisRV"].Value = prisVM_4;
                                                    GridLines.ActiveRow.Cells["Pris"].Value = prisVM_3;
                                                }
                                                else
                                                {
                                                    // With assemblies_subparts both price cells of the
                                                    // collection line are set to 0 and no price lookup
                                                    // runs.
                                                    prisVM_3 = 0.00m;
                                                    prisVM_4 = 0.00m;

                                                    GridLines.ActiveRow.Cells["PrisRV"].Value = prisVM_4;
                                                    GridLines.ActiveRow.Cells["Pris"].Value = prisVM_3;
                                                }

                                                decimal AfgiftskodeTotal = 0.00m;
                                                decimal Afgiftsafregning = 0.00m;
                                                decimal AfgiftsIsoAfvigelse = 0.00m;

                                                if (assemble_method != assemble_product_salesprice_method.assemblies_subparts)
                                                {
                                                    // Excise is computed only when the customer currency
                                                    // differs from ActiveStdValuta; in the standard
                                                    // currency AfgiftskodeTotal stays 0.
                                                    // CalcTotalLine_excise_tax fills three values from
                                                    // the quantity, the product's excise, the rate and
                                                    // the currency. Only AfgiftskodeTotal is written to
                                                    // the row.
                                                    if (CustomerCurrency != GlobalVar.ActiveStdValuta)
                                                    {
                                                        decimal locMængde = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out locMængde);

                                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(locMængde, decimal_excise_tax, CustomerCurrencyRate, CustomerCurrency, ref AfgiftskodeTotal, ref Afgiftsafregning, ref AfgiftsIsoAfvigelse);
                                                    }
                                                }
                                                if (assemble_method != assemble_product_salesprice_method.assemblies_subparts)
                                                {
                                                    GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = AfgiftskodeTotal;
                                                }
                                                else
                                                {
                                                    // With assemblies_subparts the excise is cleared as
                                                    // well, so AfgiftPrEnhed is 0 on such a line.
                                                    decimal_excise_tax = 0.00m;
                                                    AfgiftskodeTotal = 0.00m;
                                                    GridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = AfgiftskodeTotal;
                                                }

                                                if (assemble_method != assemble_product_salesprice_method.assemblies_subparts)
                                                {
                                                    // With the Avance license, the customer's margin is
                                                    // fetched for this product, the invoice customer and
                                                    // currency from the Grid_list row, and the quantity.
                                                    // It replaces Avance when the cell is 0 or holds a
                                                    // different nonzero value, and a 0 result leaves the
                                                    // cell alone. For example, cell 10 and agreement 15
                                                    // give 15, while agreement 0 keeps 10.
                                                    if (LicenseUtils.Avance)
                                                    {
                                                        decimal locMængde = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out locMængde);
                                                        ItemCustAvance.GetFromAvance(_vareNr, Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), locMængde, Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref total_avance, da);

                                                        decimal total_avance_check = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["Avance"].Value.ToString(), out total_avance_check);


                                                        if (total_avance_check == 0.00m && total_avance != 0.00m)
                                                        {
                                                            GridLines.ActiveRow.Cells["Avance"].Value = total_avance;
                                                        }
                                                        else if (total_avance_check != 0.00m && total_avance != 0.00m && total_avance != total_avance_check)
                                                        {
                                                            GridLines.ActiveRow.Cells["Avance"].Value = total_avance;
                                                        }

                                                        // MasterStatus turns on a message box that shows the
                                                        // fetched margin; it does not change the row.
                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                        {
                                                            LandaroMessageBox.Show("Efter avance = Procent:" + total_avance);
                                                        }
                                                    }

                                                    // With the PriceDiscount license, GetFromDiscount
                                                    // fills three values, which the debug text labels
                                                    // Pris, Beløb and Procent. Below, the first replaces
                                                    // the price, the second is subtracted from it, and
                                                    // the third goes to RabatPct.
                                                    if (LicenseUtils.PriceDiscount)
                                                    {
                                                        decimal locdecPrisAltFelt = 0.00m;
                                                        decimal locdecPrisAltFeltView = 0.00m;
                                                        decimal locdecPrisAltFeltBelob = 0.00m;

                                                        decimal locMængde = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out locMængde);
                                                        decimal locprisVM_4 = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out locprisVM_4);
                                                        decimal locprisVM_3 = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["Pris"].Value.ToString(), out locprisVM_3);

                                                        ItemCustDiscount.GetFromDiscount(st_product.VareNr, Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), locMængde, Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref locdecPrisAltFelt, ref locdecPrisAltFeltView, ref locdecPrisAltFeltBelob, da.da);

                                                        // The amount comes off PrisRV only when PrisRV is
                                                        // above 0, and Pris is derived from the result. Pris
                                                        // is PrisRV divided by one hundredth of
                                                        // CustomerCurrencyRate, rounded to two places away
                                                        // from zero. For example, PrisRV 100, amount 10 and
                                                        // rate 750 give PrisRV 90 and Pris 90 / 7.5 = 12. A
                                                        // rate of 0 makes this division throw.
                                                        if (locdecPrisAltFeltView != 0.00m && locprisVM_4 > 0.00m)
                                                        {
                                                            decimal newprisVM_4 = locprisVM_4 - locdecPrisAltFeltView;
                                                            GridLines.ActiveRow.Cells["PrisRV"].Value = newprisVM_4;
                                                            GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(newprisVM_4 / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                        }

                                                        // The fixed price is applied after the amount, so
                                                        // when both are returned the fixed price wins.
                                                        // PrisRV 100, amount 10 and price 80 end at PrisRV
                                                        // 80, with Pris derived the same way.
                                                        if (locdecPrisAltFelt != 0.00m)
                                                        {
                                                            GridLines.ActiveRow.Cells["PrisRV"].Value = locdecPrisAltFelt;
                                                            GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(locdecPrisAltFelt / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                        }

                                                        decimal total_discount_pct = 0.00m;
                                                        decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out total_discount_pct);

                                                        // Here the percent only fills an empty RabatPct. A
                                                        // discount already on the row, such as one left from
                                                        // the previous product, is kept.
                                                        if (total_discount_pct == 0.00m && locdecPrisAltFeltBelob != 0.00m)
                                                        {
                                                            GridLines.ActiveRow.Cells["RabatPct"].Value = locdecPrisAltFeltBelob;
                                                        }

                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                        {
                                                            LandaroMessageBox.Show("Efterrabat = Pris:" + locdecPrisAltFelt + " Beløb:" + locdecPrisAltFeltView + " Procent:" + locdecPrisAltFeltBelob);
                                                        }
                                                    }
                                                }
                                            }

                                            // This calculation runs on the final prices and
                                            // discount; the earlier call in the fill-in ran before
                                            // them. It uses avance only when the Avance license is
                                            // on and a customer margin was found, and preset
                                            // otherwise, whichever approach the header margin
                                            // picked earlier.
                                            if (LicenseUtils.Avance)
                                            {
                                                if (total_avance != 0.00m)
                                                {
                                                    BeregnLinje(cal_line_approach.avance);
                                                }
                                                else
                                                {
                                                    BeregnLinje(cal_line_approach.preset);
                                                }
                                            }
                                            else
                                            {
                                                BeregnLinje(cal_line_approach.preset);
                                            }

                                            // With the BatchSerie license, the product's BatchKode
                                            // goes to the BatchNr cell as text and its SerieNrKode
                                            // to SnBnKode as a number. Both are also cast to
                                            // LagerBatch_SerieNrkoder in the form fields. Missing
                                            // codes parse as 0.
                                            if (LicenseUtils.BatchSerie)
                                            {
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Usaet;

                                                short stBatchKode = 0;
                                                short.TryParse(Convert.ToString(st_product.BatchKode), out stBatchKode);
                                                GridLines.ActiveRow.Cells["BatchNr"].Value = stBatchKode.ToString();
                                                _item_batch_no_code = (LagerBatch_SerieNrkoder)stBatchKode;

                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Usaet;

                                                short stSerieNrKode = 0;
                                                short.TryParse(Convert.ToString(st_product.SerieNrKode), out stSerieNrKode);
                                                GridLines.ActiveRow.Cells["SnBnKode"].Value = stSerieNrKode;
                                                _item_serie_no_code = (LagerBatch_SerieNrkoder)stSerieNrKode;
                                            }
                                            else
                                            {
                                                // Without the license both cells get 0, and the two
                                                // form fields end as Usaet.
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Ingen;
                                                _item_batch_no_code = LagerBatch_SerieNrkoder.Usaet;
                                                short stBatchKode = 0;
                                                GridLines.ActiveRow.Cells["BatchNr"].Value = stBatchKode.ToString();

                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Ingen;
                                                _item_serie_no_code = LagerBatch_SerieNrkoder.Usaet;
                                                short stSerieNrKode = 0;
                                                GridLines.ActiveRow.Cells["SnBnKode"].Value = stSerieNrKode;
                                            }

                                        }

                                    }
                                }
                                else if (CurrentWo_TmpLine.LinieType.GetValueOrDefault(0) == 4)
                                {
                                    GridLines.ActiveRow.Cells["Betegnelse"].Value = "";
                                    break;
                                }
                            }
                        }
                        break;

                    case "prisrv":
                    case "antal":
                    case "pris":
                    case "rabatpct":
                        {
                            // total_avance is reset for each edit. For pris, prisrv and rabatpct
                            // no lookup runs, so it stays 0 and those edits are always calculated
                            // with preset.
                            total_avance = 0.00m;
                            // Only a quantity change refetches the customer margin and discount,
                            // because these may depend on quantity. Price and discount edits only
                            // recalculate the line. column_key is compared in lower case here,
                            // like the switch above.
                            if (column_key.ToLower() == "antal")
                            {
                                // The item type comes from the row's Varetype cell, not from a
                                // product lookup. Only a collection type can switch pricing to
                                // assemblies_subparts.
                                short vareType = -1;
                                short.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Varetype"].Value), out vareType);

                                decimal KolLev = 0.00m;
                                decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LevAntal"].Value), out KolLev);

                                decimal Antal = 0.00m;
                                // The new quantity is read from the active cell and copied to
                                // LevAntal, so Antal 3 gives LevAntal 3.
                                decimal.TryParse(Convert.ToString(GridLines.ActiveCell.Value), out Antal);

                                GridLines.ActiveRow.Cells["LevAntal"].Value = Antal;

                                assemble_method = assemble_product_salesprice_method.none;
                                if (vareType == (short)varetype.collection)
                                {
                                    assemble_method = (assemble_product_salesprice_method)global::Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                }
                                else
                                {
                                    assemble_method = assemble_product_salesprice_method.none;
                                }

                                // A collection priced from subparts skips both agreement lookups;
                                // the line is only recalculated.
                                if (assemble_method != assemble_product_salesprice_method.assemblies_subparts)
                                {
                                    using (var da = new db_conn(this.Name))
                                    {
                                        if (LicenseUtils.Avance)
                                        {
                                            decimal locMængde = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out locMængde);

                                            // Unlike the varenr branch, a fetched margin fills
                                            // Avance only when the cell is 0, and a margin already
                                            // on the row is kept even when the agreement differs.
                                            // With cell 10 and agreement 15 the cell stays 10.
                                            // total_avance is still 15, though, so the line is
                                            // calculated by margin.
                                            ItemCustAvance.GetFromAvance(GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), locMængde, Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref total_avance, da);
                                            decimal total_avance_check = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["Avance"].Value.ToString(), out total_avance_check);

                                            if (total_avance_check == 0.00m && total_avance != 0.00m)
                                            {
                                                GridLines.ActiveRow.Cells["Avance"].Value = total_avance;
                                            }

                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                LandaroMessageBox.Show("Efter avance = Procent:" + total_avance);
                                            }

                                        }

                                        if (LicenseUtils.PriceDiscount)
                                        {
                                            decimal locdecPrisAltFelt = 0.00m;
                                            decimal locdecPrisAltFeltView = 0.00m;
                                            decimal locdecPrisAltFeltBelob = 0.00m;
                                            decimal locMængde = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out locMængde);
                                            decimal locprisVM_4 = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out locprisVM_4);
                                            decimal locprisVM_3 = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["Pris"].Value.ToString(), out locprisVM_3);

                                            ItemCustDiscount.GetFromDiscount(GridLines.ActiveRow.Cells["VareNr"].Value.ToString(), Grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), locMængde, Grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref locdecPrisAltFelt, ref locdecPrisAltFeltView, ref locdecPrisAltFeltBelob, da.da);

                                            if (locdecPrisAltFeltView != 0.00m && locprisVM_4 > 0.00m)
                                            {
                                                // The amount comes off the item's agreed price looked up again, so
                                                // each quantity change subtracts it only once.
                                                string locVareNr = GridLines.ActiveRow.Cells["VareNr"].Value.ToString();
                                                decimal locMomsPct = 0.00m;
                                                decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["MomsPct"].Value), out locMomsPct);
                                                // The price is looked up with the row's MomsPct and
                                                // a product DataTable from db_products_func. Only
                                                // the out value is used, and the returned price is
                                                // discarded.
                                                GlobalFunctionsFunc.GetPriceItem(locVareNr, cbPrisKode.Text, CustomerCurrencyRate, CustomerCurrency, locMomsPct, out locprisVM_4, db_products_func.get_product_by_product_no(locVareNr, true, da.da), da.da);
                                                decimal newprisVM_4 = locprisVM_4 - locdecPrisAltFeltView;
                                                GridLines.ActiveRow.Cells["PrisRV"].Value = newprisVM_4;
                                                GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(newprisVM_4 / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            // As in the varenr branch, a fixed price from the
                                            // agreement overrides the amount and sets both price
                                            // cells.
                                            if (locdecPrisAltFelt != 0.00m)
                                            {
                                                GridLines.ActiveRow.Cells["PrisRV"].Value = locdecPrisAltFelt;
                                                GridLines.ActiveRow.Cells["Pris"].Value = Math.Round(locdecPrisAltFelt / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            decimal total_discount_pct = 0.00m;
                                            decimal.TryParse(GridLines.ActiveRow.Cells["RabatPct"].Value.ToString(), out total_discount_pct);

                                            // Unlike the varenr branch, the agreement percent also
                                            // replaces a different nonzero discount. RabatPct 5
                                            // with agreement 8 becomes 8, while agreement 0 keeps
                                            // 5.
                                            if (total_discount_pct == 0.00m && locdecPrisAltFeltBelob != 0.00m)
                                            {
                                                GridLines.ActiveRow.Cells["RabatPct"].Value = locdecPrisAltFeltBelob;
                                            }
                                            else if (total_discount_pct != 0.00m && locdecPrisAltFeltBelob != 0.00m && locdecPrisAltFeltBelob != total_discount_pct)
                                            {
                                                GridLines.ActiveRow.Cells["RabatPct"].Value = locdecPrisAltFeltBelob;
                                            }

                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                LandaroMessageBox.Show("Efterrabat = Pris:" + locdecPrisAltFelt + " Beløb:" + locdecPrisAltFeltView + " Procent:" + locdecPrisAltFeltBelob);
                                            }
                                        }
                                    }
                                }
                            }

                            // Avance is chosen whenever the lookup found a margin, even when the
                            // row kept its own Avance value above.
                            if (LicenseUtils.Avance && total_avance != 0.00m)
                            {
                                BeregnLinje(cal_line_approach.avance);
                            }
                            else
                            {
                                BeregnLinje(cal_line_approach.preset);
                            }
                        }
                        break;

                    case "list_price":
                    case "varekøbspris":
                        {
                            // A cost or list price edit uses avance only when the header's
                            // type-based margins are on and the switch for the product's type is
                            // on. The product is read from the database by the VareNr value to get
                            // that type. A missing product, another type, or switches that are off
                            // all give preset.
                            if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                            {
                                //Calc option
                                cal_line_approach cal = cal_line_approach.preset;

                                DataTable product_data = new DataTable();
                                using (var db = new db_conn(this.Name))
                                {
                                    product_data = db_products_func.get_product_by_product_no(Convert.ToString(GridLines.ActiveRow.Cells["VareNr"].Value), true, db.da);
                                }

                                if (product_data.Rows.Count > 0)
                                {
                                    int vareType = 0;
                                    int.TryParse(Convert.ToString(product_data.Rows[0]["VareType"]), out vareType);

                                    switch (vareType)
                                    {
                                        case (int)Landaro.Utilities.varetype.vare:
                                            //Vare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitProduct.Value)
                                                cal = cal_line_approach.avance;
                                            break;

                                        case (int)Landaro.Utilities.varetype.ydelse:
                                            //Ydelse
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitServices.Value)
                                                cal = cal_line_approach.avance;
                                            break;

                                        case (int)Landaro.Utilities.varetype.collection:
                                            //samlevare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitCollection.Value)
                                                cal = cal_line_approach.avance;
                                            break;

                                        case (int)Landaro.Utilities.varetype.sammensat:
                                            //Sammensat vare
                                            if (CurrentWo_TmpHeader.UseCalcLineProfitBOM.Value)
                                                cal = cal_line_approach.avance;
                                            break;

                                        default:
                                            //Other
                                            break;

                                    }
                                }



                                BeregnLinje(cal);
                            }
                            else
                            {
                                BeregnLinje(cal_line_approach.preset);
                            }
                        }
                        break;

                    // A margin edit always recalculates by margin, with no license or header
                    // check.
                    case "avance":
                        BeregnLinje(cal_line_approach.avance);
                        break;

                    case "betegnelse":
                        {
                            // On a type 4 line VareNr holds the sub-order's BilagsNr, set when the
                            // line was created, and the new title is saved to that order's
                            // OpgTitle. A VareNr that is 0, negative or not a number saves
                            // nothing. So does a BilagsNr with no record in the active company.
                            if (i == 4) //Customerorder
                            {
                                int LineItemNo;
                                int.TryParse(GridLines.ActiveRow.Cells["VareNr"].Text, out LineItemNo);
                                string tekst = GridLines.ActiveRow.Cells["betegnelse"].Text;

                                if (LineItemNo > 0)
                                {
                                    using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        var tmp_line = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == LineItemNo).FirstOrDefault();

                                        if (tmp_line != null)
                                        {
                                            tmp_line.OpgTitle = tekst;

                                            entities.SaveChanges();
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case "note":
                        {
                            // The note is saved to OpgInternTxt, the same field that received the
                            // row's note when the sub-order was created. Lookup and skipping
                            // follow the betegnelse branch.
                            if (i == 4) //Customerorder
                            {
                                int LineItemNo;
                                int.TryParse(GridLines.ActiveRow.Cells["VareNr"].Text, out LineItemNo);
                                string tekst = GridLines.ActiveRow.Cells["note"].Text;

                                if (LineItemNo > 0)
                                {
                                    using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        var tmp_line = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == LineItemNo).FirstOrDefault();

                                        if (tmp_line != null)
                                        {
                                            tmp_line.OpgInternTxt = tekst;

                                            entities.SaveChanges();
                                        }
                                    }
                                }
                            }
                        }
                        break;

                    case "leveringsdato":
                        {
                            if (i == 4) //Customerorder
                            {
                                int LineItemNo;
                                int.TryParse(GridLines.ActiveRow.Cells["VareNr"].Text, out LineItemNo);
                                DateTime tekst;
                                // A cleared date, or one that does not parse, is not written;
                                // the sub-order keeps its delivery date.
                                bool has_date = DateTime.TryParse(GridLines.ActiveRow.Cells["LeveringsDato"].Text, out tekst);

                                // The date goes to the sub-order's LeveringsDato, the field also
                                // set at creation. The BilagsNr lookup and the skip on a missing
                                // record match the betegnelse branch.
                                if (LineItemNo > 0 && has_date)
                                {
                                    using (var entities = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                    {
                                        var tmp_line = entities.OPGHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == LineItemNo).FirstOrDefault();

                                        if (tmp_line != null)
                                        {
                                            tmp_line.LeveringsDato = tekst;

                                            entities.SaveChanges();
                                        }
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

    }
}
