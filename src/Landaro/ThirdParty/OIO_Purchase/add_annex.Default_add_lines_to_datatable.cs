/*
 * Turns parsed electronic invoice data into rows of a purchase-line DataTable for the header in
 * dt_header. That data is held in static members of this class such as oio_InvoiceLine,
 * oio_CreditNoteLine and oio_AllowanceCharge. Default_add_lines_to_datatable reads header values
 * from the first header row and starts from the table returned by
 * GetPurchLine_TMP_ByPurchTableId(0). It appends invoice lines, then credit note lines, then
 * positive allowances and charges built by simple_row_line, and numbers them all with one shared
 * LinieNr counter. Each line looks up its product, resolves posting accounts with an error-account
 * fallback and derives a margin. get_BankOcrArtId maps a payment id to a PaymentCardType enum id.
 */
using System;
using System.Data;
using System.Linq;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        /// Requires dt_header to have at least one row, because Rows[0] is read without a check.
        /// The static oio_* members must be filled before the call, since every block below reads
        /// them. Each DataRow assignment throws if the purchase-line table lacks that column.
        /// Returns the same table that every built row has been appended to.
        /// </summary>
        static System.Data.DataTable Default_add_lines_to_datatable(System.Data.DataTable dt_header, string product_no)
        {
            int hvd_id = 0;
            // TryParse writes 0 when the value does not parse, so an empty or DBNull id gives
            // hvd_id 0.
            Int32.TryParse(dt_header.Rows[0]["id"].ToString(), out hvd_id);

            int BilagsType = 4;
            // A failed parse sets BilagsType to 0, replacing the initial 4, as with the other
            // unguarded TryParse calls here.
            Int32.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out BilagsType);
            
            int BilagsNr = 0;
            Int32.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

            int tax_code = Parameters.finance_settings.default_no_vat;
            int _parsed_tax_code = 0;
            // Unlike the calls above, this guard keeps the finance default when tax_code is empty
            // or not a number. The result also selects the VAT rate below and is written to every
            // document line's tax_code column.
            if (Int32.TryParse(System.Convert.ToString(dt_header.Rows[0]["tax_code"]), out _parsed_tax_code)) tax_code = _parsed_tax_code;

            int FakKundeGruppe = 0;
            Int32.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out FakKundeGruppe);    //Debitor Creditor Group from header datatable

            string FakKundeNr = System.Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            string KreBilagsNr = System.Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string KundeReference = System.Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            string requisition_number = System.Convert.ToString(dt_header.Rows[0]["requisition_number"]);

            // Shared line counter. It starts at 0 and advances once per added row across invoice
            // lines, credit note lines and charges, e.g. two invoice lines get 0 and 1 and a
            // charge after them gets 2.
            int LinieNr = 0;

            // The table returned for id 0 supplies the purchase-line columns that NewRow uses.
            // Every built row is appended to it, and it is the return value.
            System.Data.DataTable _dtPurchLine = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);

            // These flags record which kind of document lines were present. The allowance and
            // charge block uses them to choose a sign.
            bool _FoundInvoiceLine = false;
            bool _FoundCreditNoteLine = false;

            decimal _TaxPercent = 25;
            // The header tax_code selects a VAT code from the in-memory list, and its vat_rate
            // becomes the percent for all lines. No matching code, or a rate that does not parse,
            // leaves 0, which sends each line to the document-level percent fallback further down.
            tax_code vat_code_by_code =  InMemoryLists.VatCodes().Where(tc => tc.id == tax_code).FirstOrDefault();
            if (vat_code_by_code != null)
                decimal.TryParse(System.Convert.ToString(vat_code_by_code.vat_rate), out _TaxPercent);
            else
                _TaxPercent = 0;

            //InvoiceLines
            if (oio_InvoiceLine.InvoiceLines != null)
            {
                // Set as soon as the invoice line list exists, even if it holds no lines.
                _FoundInvoiceLine = true;

                int proj_incoming = 0;
                int proj_order = 0;
                // Project values are derived from the document's order reference using the
                // configured start and split characters and come back through the ref arguments.
                // They are computed once and used for every invoice line.
                Landaro.Functions.WoFunctions.GetWorkOrderValues(ref proj_order, ref proj_incoming, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (var InvoiceLine in oio_InvoiceLine.InvoiceLines)
                {
                    DataTable _ProductDatatable = new System.Data.DataTable();
                    using (db_conn conn_product = new db_conn())
                    {
                        // Each line opens its own connection, which the using block disposes. The
                        // lookup is by the seller's item id, and an empty result means the product
                        // is unknown, so the fallbacks below apply.
                        _ProductDatatable = db_products_func.get_product_by_no(InvoiceLine.Item_SellersItem_ID, true, conn_product.da, conn_product.cn);
                    }

                    Boolean _ProductFound = false;
                    if (_ProductDatatable.Rows.Count != 0) _ProductFound = true;

                    System.Data.DataRow new_row = _dtPurchLine.NewRow();

                    new_row["Company"] = GlobalVar.ActiveId;
                    new_row["Hvd_id"] = hvd_id;
                    new_row["BilagsType"] = BilagsType;
                    new_row["BilagsNr"] = BilagsNr;
                    // The counter is written first and then advanced, so the next row gets the
                    // following number.
                    new_row["LinieNr"] = LinieNr; LinieNr++;
                    new_row["LinieType"] = 1;
                    // A known product contributes its own item number; otherwise the seller's item
                    // id is stored as given.
                    if (_ProductFound) new_row["VareNr"] = _ProductDatatable.Rows[0]["VareNr"].ToString(); else new_row["VareNr"] = InvoiceLine.Item_SellersItem_ID;
                    new_row["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(FakKundeNr, KreBilagsNr, KundeReference, requisition_number, 1, product_no, InvoiceLine.Item_Description);

                    decimal _Qty = 0;
                    // The parse uses the current culture, so dots are first turned into commas.
                    // Under a culture with a comma decimal separator, "2.5" is then read as 2.5. A
                    // value that does not parse gives 0.
                    decimal.TryParse(InvoiceLine.InvoicedQuantity.Replace('.', ','), out _Qty);
                    new_row["Antal"] = _Qty;
                    // Unknown products get the unit "STK".
                    if (_ProductFound) new_row["Enhed"] = _ProductDatatable.Rows[0]["Enhedkøb"].ToString(); else new_row["Enhed"] = "STK";
                    
                    // Discount is fixed at 0, so RabatPct is always 0 and the discount step below
                    // does not run for invoice lines.
                    decimal _DiscountPercent = 0;
                    new_row["RabatPct"] = _DiscountPercent;

                    decimal _LineExtensionAmount = 0;
                    decimal.TryParse(InvoiceLine.LineExtensionAmount.Replace('.', ','), out _LineExtensionAmount);
                    // Rounded to two decimals with halves away from zero, e.g. 12.345 becomes
                    // 12.35 and -12.345 becomes -12.35.
                    decimal _LineExtensionAmount_Rounded = Math.Round(_LineExtensionAmount, 2, System.MidpointRounding.AwayFromZero);

                    decimal _Price = 0;
                    // A negative unit price marks a credit line. The next block moves the sign
                    // onto the quantity, so Pris is stored without a minus.
                    decimal.TryParse(InvoiceLine.Price_PriceAmount.Replace('.', ','), out _Price);

                    //Kreditnotalinje
                    if (_Price < 0) //Linjen indeholder en negativ pris
                    {
                        _Price = Math.Abs(_Price); //Skal være positiv
                        _Qty = _Qty * -1; //Skal være negativ
                        new_row["Antal"] = _Qty; //Antal opdateres igen, nu med fortegn
                    }

                    //Step 1 - Positiv eller negativ værdi inkl. fortegnsændring
                    if (_Qty < 0) //Negative quantities, means the total amount should be negative also
                        _LineExtensionAmount_Rounded = (Math.Abs(_LineExtensionAmount_Rounded) * -1);
                    else //Positive quantities, means the total amount should be positive also
                        _LineExtensionAmount_Rounded = Math.Abs(_LineExtensionAmount_Rounded);

                    //Step 2 - Remove discount from _LineExtensionAmount_Rounded, if we have a discount percent greater than 0
                    //CALCULATIONS REQUIRES THAT THE DISCOUNT IS REMOVED FROM THE AMOUNT ALREADY!
                    if (_DiscountPercent > 0)
                    {
                        // Example: a total of 200 at 10 percent gives a discount of 20.00 and a
                        // net of 180.00. Both steps round to two decimals.
                        decimal _DiscountAsAmount = Math.Round((_LineExtensionAmount_Rounded / 100 * _DiscountPercent), 2, System.MidpointRounding.AwayFromZero);
                        _LineExtensionAmount_Rounded = Math.Round((_LineExtensionAmount_Rounded - _DiscountAsAmount), 2, System.MidpointRounding.AwayFromZero);
                    }

                    // Example: quantity "3", price "-10" and amount "30.00" end as Antal -3, Pris
                    // 10 and Ialt -30.00.
                    new_row["Pris"] = _Price;
                    new_row["Ialt"] = _LineExtensionAmount_Rounded;

                    //if calculation of TaxPercent was not possible then try with reading OIO TaxPercent as a last resort ... OIO TaxPercent should NOT contain Decimals!
                    if (_TaxPercent == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace('.', ','), out _TaxPercent);
                    
                    // _TaxPercent is declared outside the loop, so a percent taken from the
                    // fallback on one line stays for every later line, including credit note
                    // lines.
                    new_row["MomsPct"] = _TaxPercent;

                    decimal _TaxAmount_Total = 0;
                    // Tax is the rounded line total times the percent, e.g. -30.00 at 25 gives
                    // -7.5000. The result is not rounded, and the ToString and TryParse round trip
                    // uses the current culture on both sides.
                    decimal.TryParse((_LineExtensionAmount_Rounded * (_TaxPercent / 100)).ToString(), out _TaxAmount_Total);
                    new_row["Moms"] = _TaxAmount_Total;

                    // The product's purchase VAT code, group and standard cost are copied only for
                    // known products. For unknown products these columns keep whatever default the
                    // table gives them.
                    if (_ProductFound)
                    {
                        new_row["VareMomsKode"] = _ProductDatatable.Rows[0]["Kobsmomskode"].ToString();
                        new_row["VareGruppe"] = _ProductDatatable.Rows[0]["Gruppe"].ToString();
                        new_row["ItemPrics"] = _ProductDatatable.Rows[0]["StdKost"].ToString();
                    }

                    // The outer catch swallows failures from the posting lookup or from reading
                    // the error account. The row is still added, with these account columns left
                    // unset.
                    try
                    {
                        System.Data.DataTable _dtKøbskontering = new DataTable();

                        int _VareGruppe = 0;
                        // The product group, together with the creditor group from the header,
                        // picks the purchase posting accounts. Group 0 skips the lookup and leaves
                        // an empty table; it also results from an unknown product or an unparsable
                        // group.
                        if (_ProductFound) Int32.TryParse(_ProductDatatable.Rows[0]["Gruppe"].ToString(), out _VareGruppe);

                        if (_VareGruppe != 0)
                            _dtKøbskontering = DBKøbskonteringFunc.GetKøbskonteringskonti(_VareGruppe, FakKundeGruppe);

                        DBFaste database_faste = new DBFaste();
                        // The error account from fixed settings fills any posting account that
                        // cannot be resolved.
                        var _FejlkontoNr = database_faste.GetfejlkontoKonto();
                        try
                        {
                            // Only the first posting row is used. Its VareKøbFinansNr goes to
                            // VareSalgsFinansNr and its LagerRegFinansNr to VareForbrugFinansNr,
                            // and each empty value is then replaced by the error account.
                            if (_dtKøbskontering.Rows.Count > 0)
                            {
                                new_row["VareSalgsFinansNr"] = _dtKøbskontering.Rows[0]["VareKøbFinansNr"];
                                new_row["VareForbrugFinansNr"] = _dtKøbskontering.Rows[0]["LagerRegFinansNr"];
                                new_row["LagerFinansNr"] = _dtKøbskontering.Rows[0]["LagerFinansNr"];

                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["VareKøbFinansNr"]) == "") new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerRegFinansNr"]) == "") new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerFinansNr"]) == "") new_row["LagerFinansNr"] = _FejlkontoNr;
                            }
                            else
                            {
                                // No posting row, which includes every group-0 case, sends all
                                // three accounts to the error account.
                                new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                                new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                                new_row["LagerFinansNr"] = _FejlkontoNr;
                            }
                        }
                        catch
                        {
                            // Any failure while copying the accounts also falls back to the error
                            // account for all three.
                            new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                            new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                            new_row["LagerFinansNr"] = _FejlkontoNr;
                        }
                    }
                    catch { }

                    // When present, the document issue date is stored as the delivery date, in its
                    // string form.
                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate)) new_row["LeveringsDato"] = oio_document_settings.IssueDate;

                    if (_ProductFound)
                    {
                        // Stock-related fields come from the product. For unknown products these
                        // columns are not set here.
                        new_row["WeightPrEnhed"] = 0.00;
                        new_row["LagerKode"] = _ProductDatatable.Rows[0]["Lagerkode"].ToString();
                        new_row["Lokation"] = _ProductDatatable.Rows[0]["Lokation"].ToString();
                        new_row["IntrastatNr"] = 0;
                        new_row["TransaktionsArt"] = "F";
                        new_row["TransportMaade"] = _ProductDatatable.Rows[0]["Transportmaade"].ToString();
                        new_row["Lager"] = "";
                        new_row["BatchNr"] = 0;
                        new_row["SnBnKode"] = 0;
                    }

                    new_row["AfgiftPrEnhed"] = 0;
                    new_row["EkspNr"] = "";
                    new_row["StrTab"] = 0;
                    new_row["StrKod"] = 0;

                    // Known products give their own item type; unknown ones give 0.
                    if (_ProductFound)
                        new_row["Varetype"] = _ProductDatatable.Rows[0]["VareType"].ToString();
                    else
                        new_row["Varetype"] = 0;

                    new_row["HovedVareNr"] = "";
                    new_row["OrdreAntal"] = 0;
                    new_row["LevAntal"] = 0;
                    new_row["RestAntal"] = 0;
                    new_row["InColli"] = false;
                    new_row["FakAntal"] = 0.00;
                    new_row["FlgseddelAntal"] = 0.00;
                    new_row["LevAntal_tmp"] = 0.00;
                    
                    decimal _List_Price = 0.00M;
                    // Margin inputs: the cost price is this line's unsigned invoice price. List
                    // and sales prices come from the product and stay 0 for unknown products or
                    // unparsable values.
                    decimal _Cost_Price = _Price;
                    decimal _Sales_Price = 0.00M;

                    if (_ProductFound)
                    {
                        decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdKostDiscount"]), out _List_Price);
                        decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdSalg"]), out _Sales_Price);
                    }

                    new_row["list_price"] = _List_Price;
                    new_row["sales_price"] = _Sales_Price;

                    decimal _Dividend = 0;

                    // The creditor setting chooses the margin base. Any value other than
                    // cost_price or list_price leaves the base at 0.
                    if (creditor_settings.cal_avance_from == "cost_price")
                        _Dividend = _Cost_Price;
                    else if (creditor_settings.cal_avance_from == "list_price")
                        _Dividend = _List_Price;

                    decimal _Avance = 0;

                    // The margin is the sales price's gain over the base as a percent, e.g. sales
                    // 150 over base 100 gives (1.5 - 1) * 100 = 50. A zero base gives -100, which
                    // includes an unknown product with list_price selected and a zero invoice
                    // price with cost_price selected.
                    if (_Dividend != decimal.Zero)
                        _Avance = ((_Sales_Price / _Dividend) - 1) * 100;
                    else
                        _Avance = -100.00M;

                    new_row["Avance"] = _Avance;

                    new_row["art_id"] = DBNull.Value;

                    new_row["Employee_id"] = 0;

                    // A positive incoming project id links the line to that project, with the
                    // order value as its type. Otherwise the link is null and the type is 0.
                    if (proj_incoming > 0)
                    {
                        new_row["Proj_hvd_id"] = proj_incoming;
                        new_row["arbj_proj_type"] = proj_order;
                    }
                    else
                    {
                        new_row["Proj_hvd_id"] = DBNull.Value;
                        new_row["arbj_proj_type"] = 0;
                    }

                    // Creation time and user are stamped on each row when it is built.
                    new_row["c_date"] = System.DateTime.Now;
                    new_row["c_by"] = GlobalVar._CurrentUserId;

                    new_row["tax_code"] = tax_code;

                    _dtPurchLine.Rows.Add(new_row);
                    // AcceptChanges after each add leaves every row in state Unchanged rather than
                    // Added, so the returned table holds no pending changes.
                    _dtPurchLine.AcceptChanges();
                }
            }

            //CreditNoteLines
            if (oio_CreditNoteLine.CreditNoteLines != null)
            {
                // Set whenever the credit note list exists. In the charge block it counts only
                // when no invoice lines were found.
                _FoundCreditNoteLine = true;

                int proj_incoming = 0;
                int proj_order = 0;
                // This is the same work order lookup from the same order reference, so credit note
                // lines get the same project values as invoice lines.
                Landaro.Functions.WoFunctions.GetWorkOrderValues(ref proj_order, ref proj_incoming, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (var CreditNoteLine in oio_CreditNoteLine.CreditNoteLines)
                {
                    DataTable _ProductDatatable = new System.Data.DataTable();
                    using (db_conn conn_product = new db_conn())
                    {
                        _ProductDatatable = db_products_func.get_product_by_no(CreditNoteLine.Item_SellersItem_ID, true, conn_product.da, conn_product.cn);
                    }

                    Boolean _ProductFound = false;
                    if (_ProductDatatable.Rows.Count != 0) _ProductFound = true;

                    System.Data.DataRow new_row = _dtPurchLine.NewRow();

                    new_row["Company"] = GlobalVar.ActiveId;
                    new_row["Hvd_id"] = hvd_id;
                    new_row["BilagsType"] = BilagsType;
                    new_row["BilagsNr"] = BilagsNr;
                    new_row["LinieNr"] = LinieNr; LinieNr++;
                    new_row["LinieType"] = 1;
                    if (_ProductFound) new_row["VareNr"] = _ProductDatatable.Rows[0]["VareNr"].ToString(); else new_row["VareNr"] = CreditNoteLine.Item_SellersItem_ID;

                    // The item description is preferred, then the item name. With neither, the
                    // line text is empty rather than built from header values.
                    if (!String.IsNullOrEmpty(CreditNoteLine.Item_Description)) new_row["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(FakKundeNr, KreBilagsNr, KundeReference, requisition_number, 1, product_no, CreditNoteLine.Item_Description);
                    else if (!String.IsNullOrEmpty(CreditNoteLine.Item_Name)) new_row["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(FakKundeNr, KreBilagsNr, KundeReference, requisition_number, 1, product_no, CreditNoteLine.Item_Name);
                    else new_row["Betegnelse"] = "";

                    decimal _Qty = 0;
                    decimal.TryParse(CreditNoteLine.CreditedQuantity.Replace('.', ','), out _Qty);
                    // Credited quantities are stored negative: "3" becomes -3.
                    _Qty = (_Qty * -1);
                    new_row["Antal"] = _Qty;

                    if (_ProductFound) new_row["Enhed"] = _ProductDatatable.Rows[0]["Enhedkøb"].ToString(); else new_row["Enhed"] = "STK";

                    decimal _DiscountPercent = 0;
                    new_row["RabatPct"] = _DiscountPercent;

                    decimal _LineExtensionAmount = 0;
                    decimal.TryParse(CreditNoteLine.LineExtensionAmount.Replace('.', ','), out _LineExtensionAmount);
                    decimal _LineExtensionAmount_Rounded = Math.Round(_LineExtensionAmount, 2, System.MidpointRounding.AwayFromZero);

                    decimal _Price = 0;
                    decimal.TryParse(CreditNoteLine.Price_PriceAmount.Replace('.', ','), out _Price);

                    //Remove price and quantity minus sign, if both are negative
                    if (_Price < 0.00M)
                    {
                        // A negative price flips the already negated quantity back. Quantity "3"
                        // with price "-10" ends as Antal 3, Pris 10 and a positive total.
                        _Price = Math.Abs(_Price);
                        _Qty = _Qty * -1;
                        new_row["Antal"] = _Qty;
                    }
 
                    //CreditNote InvoiceLine is always negative
                    if (_Qty < 0) //Negative quantities, means the total amount should be negative also
                        _LineExtensionAmount_Rounded = Math.Abs(_LineExtensionAmount_Rounded) * -1; //Abs handles minus on _LineExtensionAmount_Rounded for safety
                    else //Positive quantities, means the total amount should be positive also
                        _LineExtensionAmount_Rounded = Math.Abs(_LineExtensionAmount_Rounded);

                    //Step 2 - Remove discount from _LineExtensionAmount_Rounded, if we have a discount percent greater than 0
                    //CALCULATIONS REQUIRES THAT THE DISCOUNT IS REMOVED FROM THE AMOUNT ALREADY!
                    if (_DiscountPercent > 0)
                    {
                        decimal _DiscountAsAmount = Math.Round((_LineExtensionAmount_Rounded / 100 * _DiscountPercent), 2, System.MidpointRounding.AwayFromZero);
                        _LineExtensionAmount_Rounded = Math.Round((_LineExtensionAmount_Rounded - _DiscountAsAmount), 2, System.MidpointRounding.AwayFromZero);
                    }

                    new_row["Pris"] = _Price;
                    new_row["Ialt"] = _LineExtensionAmount_Rounded;

                    //if calculation of TaxPercent was not possible then try with reading OIO TaxPercent as a last resort ... OIO TaxPercent should NOT contain Decimals!
                    if (_TaxPercent == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace('.', ','), out _TaxPercent);

                    new_row["MomsPct"] = _TaxPercent;

                    decimal _TaxAmount_Total = 0;
                    decimal.TryParse((_LineExtensionAmount_Rounded * (_TaxPercent / 100)).ToString(), out _TaxAmount_Total);
                    new_row["Moms"] = _TaxAmount_Total;

                    if (_ProductFound)
                    {
                        new_row["VareMomsKode"] = _ProductDatatable.Rows[0]["Kobsmomskode"].ToString();
                        new_row["VareGruppe"] = _ProductDatatable.Rows[0]["Gruppe"].ToString();
                        new_row["ItemPrics"] = _ProductDatatable.Rows[0]["StdKost"].ToString();
                    }

                    try
                    {
                        System.Data.DataTable _dtKøbskontering = new DataTable();

                        int _VareGruppe = 0;
                        if (_ProductFound) Int32.TryParse(_ProductDatatable.Rows[0]["Gruppe"].ToString(), out _VareGruppe);

                        if (_VareGruppe != 0)
                            _dtKøbskontering = DBKøbskonteringFunc.GetKøbskonteringskonti(_VareGruppe, FakKundeGruppe);

                        DBFaste database_faste = new DBFaste();
                        // Posting accounts resolve exactly as for invoice lines, with the error
                        // account for anything missing.
                        var _FejlkontoNr = database_faste.GetfejlkontoKonto();
                        try
                        {
                            if (_dtKøbskontering.Rows.Count > 0)
                            {
                                new_row["VareSalgsFinansNr"] = _dtKøbskontering.Rows[0]["VareKøbFinansNr"];
                                new_row["VareForbrugFinansNr"] = _dtKøbskontering.Rows[0]["LagerRegFinansNr"];
                                new_row["LagerFinansNr"] = _dtKøbskontering.Rows[0]["LagerFinansNr"];

                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["VareKøbFinansNr"]) == "") new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerRegFinansNr"]) == "") new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                                if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerFinansNr"]) == "") new_row["LagerFinansNr"] = _FejlkontoNr;
                            }
                            else
                            {
                                new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                                new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                                new_row["LagerFinansNr"] = _FejlkontoNr;
                            }
                        }
                        catch
                        {
                            new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                            new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                            new_row["LagerFinansNr"] = _FejlkontoNr;
                        }
                    }
                    catch { }

                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate)) new_row["LeveringsDato"] = oio_document_settings.IssueDate;

                    if (_ProductFound)
                    {
                        new_row["WeightPrEnhed"] = 0.00;
                        new_row["LagerKode"] = _ProductDatatable.Rows[0]["Lagerkode"].ToString();
                        new_row["Lokation"] = _ProductDatatable.Rows[0]["Lokation"].ToString();
                        new_row["IntrastatNr"] = 0;
                        new_row["TransaktionsArt"] = "F";
                        new_row["TransportMaade"] = _ProductDatatable.Rows[0]["Transportmaade"].ToString();
                        new_row["Lager"] = "";
                        new_row["BatchNr"] = 0;
                        new_row["SnBnKode"] = 0;
                    }

                    new_row["AfgiftPrEnhed"] = 0;
                    new_row["EkspNr"] = "";
                    new_row["StrTab"] = 0;
                    new_row["StrKod"] = 0;

                    if (_ProductFound)
                        new_row["Varetype"] = _ProductDatatable.Rows[0]["VareType"].ToString();
                    else
                        new_row["Varetype"] = 0;

                    new_row["HovedVareNr"] = "";
                    new_row["OrdreAntal"] = 0;
                    new_row["LevAntal"] = 0;
                    new_row["RestAntal"] = 0;
                    new_row["InColli"] = false;
                    new_row["FakAntal"] = 0.00;
                    new_row["FlgseddelAntal"] = 0.00;
                    new_row["LevAntal_tmp"] = 0.00;

                    decimal _List_Price = 0.00M;
                    // The cost price for the margin is the unsigned credit note price.
                    decimal _Cost_Price = _Price;
                    decimal _Sales_Price = 0.00M;

                    if (_ProductFound)
                    {
                        decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdKostDiscount"]), out _List_Price);
                        decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdSalg"]), out _Sales_Price);
                    }

                    new_row["list_price"] = _List_Price;
                    new_row["sales_price"] = _Sales_Price;

                    decimal _Dividend = 0;

                    if (creditor_settings.cal_avance_from == "cost_price")
                        _Dividend = _Cost_Price;
                    else if (creditor_settings.cal_avance_from == "list_price")
                        _Dividend = _List_Price;

                    decimal _Avance = 0;

                    if (_Dividend != decimal.Zero)
                        _Avance = ((_Sales_Price / _Dividend) - 1) * 100;
                    else
                        _Avance = -100.00M;

                    new_row["Avance"] = _Avance;

                    new_row["art_id"] = DBNull.Value;

                    new_row["Employee_id"] = 0;

                    if (proj_incoming > 0)
                    {
                        new_row["Proj_hvd_id"] = proj_incoming;
                        new_row["arbj_proj_type"] = proj_order;
                    }
                    else
                    {
                        new_row["Proj_hvd_id"] = DBNull.Value;
                        new_row["arbj_proj_type"] = 0;
                    }

                    new_row["c_date"] = System.DateTime.Now;
                    new_row["c_by"] = GlobalVar._CurrentUserId;

                    new_row["tax_code"] = tax_code;

                    _dtPurchLine.Rows.Add(new_row);
                    _dtPurchLine.AcceptChanges();
                }
            }

            //Header allowances and charges
            if (oio_AllowanceCharge.AllowanceCharge != null)
            {
                // Each entry is handled on its own, because amount, percent and text are reset on
                // every pass. _ChargeAmount therefore equals that entry's amount, and Description
                // is its reason followed by a newline.
                foreach (var _AllowanceCharge in oio_AllowanceCharge.AllowanceCharge)
                {
                    decimal _ChargeAmount = 0;
                    decimal _ChargeTaxPercent = 0;
                    string Description = "";

                    bool ChargeIndicator = false;
                    // bool.TryParse accepts "true" or "false" in any letter case. Anything else
                    // sets false, so the entry is treated as an allowance.
                    bool.TryParse(_AllowanceCharge.ChargeIndicator, out ChargeIndicator);

                    decimal _Amount = 0;
                    decimal.TryParse(_AllowanceCharge.Amount.Replace('.', ','), out _Amount);

                    _ChargeAmount += _Amount;
                    // The entry's own tax percent is used, not the header VAT code. A percent that
                    // does not parse gives 0, and so no tax on the line.
                    decimal.TryParse(_AllowanceCharge.TaxCategory_Percent.Replace('.', ','), out _ChargeTaxPercent);
                    Description += _AllowanceCharge.AllowanceChargeReason + System.Environment.NewLine;

                    // Only positive amounts become lines. Zero, negative or unparsable amounts are
                    // skipped and use no line number.
                    if (_ChargeAmount > 0)
                    {
                        int _Sign = 0;
                        // The sign becomes the quantity. With invoice lines present, a charge
                        // gives +1 and an allowance -1; with only credit note lines the signs
                        // reverse; with neither, the quantity is 0. Example: an allowance of 50 on
                        // an invoice gives quantity -1, price 50 and total -50.
                        if (_FoundInvoiceLine && ChargeIndicator) _Sign = 1;
                        else if (_FoundInvoiceLine && !ChargeIndicator) _Sign = -1;
                        else if (_FoundCreditNoteLine && ChargeIndicator) _Sign = -1;
                        else if (_FoundCreditNoteLine && !ChargeIndicator) _Sign = 1;

                        // The method's product_no becomes the line's product number and the reason
                        // text its name. The current counter value becomes the line number.
                        _dtPurchLine.Rows.Add(
                            simple_row_line(_dtPurchLine, dt_header, hvd_id, product_no, Description, _Sign, _ChargeAmount, _ChargeTaxPercent, LinieNr)
                           );
                        _dtPurchLine.AcceptChanges();

                        // simple_row_line advances only its own copy of the line number, so the
                        // shared counter is advanced here.
                        LinieNr++;
                    }
                }
            }

            return _dtPurchLine;
        }

        public static void simple_add_line(int annex_no, int annex_type, int hvd_id, string product_no, string product_name, decimal quantity, decimal unit_price, decimal tax_pct, int line_no)
        {
        }

        /// <summary>
        /// Builds one simple line row for _dtPurchLine but does not add it; the caller adds it.
        /// Header values come from dt_header's first row when it has one and otherwise from the
        /// defaults below. Hvd_id is always taken from the hvd_id argument.
        /// </summary>
        public static System.Data.DataRow simple_row_line(System.Data.DataTable _dtPurchLine, System.Data.DataTable dt_header, int hvd_id, string product_no, string product_name, decimal quantity, decimal unit_price, decimal tax_pct, int line_no)
        {
            //Default Header Data - user interface datatable should always exist, use this datatable only to fetch header information!
            int _hvd_id = 0;
            int _BilagsType = 4;
            int _BilagsNr = 0;
            // Starts at the finance default so that an empty header still yields a tax code.
            int _default_no_vat = Landaro.Parameters.finance_settings.default_no_vat;

            int _FakKundeGruppe = 0;
            string _FakKundeNr = "";
            string _KreBilagsNr = "";
            string _KundeReference = "";
            string _requisition_number = "";

            if (dt_header.Rows.Count != 0)
            {
                Int32.TryParse(dt_header.Rows[0]["id"].ToString(), out _hvd_id);
                Int32.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out _BilagsType);
                Int32.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out _BilagsNr);
                // TryParse writes 0 on failure, so the default is set again when the header tax
                // code is not a number.
                if (!Int32.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out _default_no_vat)) _default_no_vat = Landaro.Parameters.finance_settings.default_no_vat;
                Int32.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out _FakKundeGruppe);
                _FakKundeNr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
                _KreBilagsNr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
                _KundeReference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
                _requisition_number = Convert.ToString(dt_header.Rows[0]["requisition_number"]);
            }

            System.Data.DataRow new_row = _dtPurchLine.NewRow();

            System.Data.DataTable _ProductDatatable = new System.Data.DataTable();
            using (db_conn conn_product = new db_conn())
            {
                _ProductDatatable = db_products_func.get_product_by_no(product_no, true, conn_product.da, conn_product.cn);
            }

            bool _ProductFound = false;
            if (_ProductDatatable.Rows.Count != 0) _ProductFound = true;

            new_row["Company"] = GlobalVar.ActiveId;
            new_row["Hvd_id"] = hvd_id;
            new_row["BilagsType"] = _BilagsType;
            new_row["BilagsNr"] = _BilagsNr;
            // The increment changes only the local parameter and has no effect on the caller's
            // counter.
            new_row["LinieNr"] = line_no; line_no++;
            new_row["LinieType"] = 1;
            // The given product number is stored as is, even when no product matches it.
            new_row["VareNr"] = product_no;
            new_row["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(_FakKundeNr, _KreBilagsNr, _KundeReference, _requisition_number, 1, product_no, product_name); ;
            new_row["Antal"] = quantity;

            if (_ProductFound) new_row["Enhed"] = _ProductDatatable.Rows[0]["Enhedkøb"].ToString(); else new_row["Enhed"] = "STK";

            new_row["RabatPct"] = 0;
            new_row["Pris"] = unit_price;
            // The total is not rounded: quantity -1 at price 50 gives Ialt -50.
            new_row["Ialt"] = (quantity * unit_price);

            if (_ProductFound)
            {
                new_row["VareMomsKode"] = _ProductDatatable.Rows[0]["Kobsmomskode"].ToString();
                new_row["VareGruppe"] = _ProductDatatable.Rows[0]["Gruppe"].ToString();
                new_row["ItemPrics"] = _ProductDatatable.Rows[0]["StdKost"].ToString();
            }

            // Posting accounts resolve as for document lines, using the header's creditor group
            // and the error account as fallback. The outer catch leaves the account columns unset
            // on failure.
            try
            {
                System.Data.DataTable _dtKøbskontering = new DataTable();

                int _VareGruppe = 0;
                if (_ProductFound) Int32.TryParse(_ProductDatatable.Rows[0]["Gruppe"].ToString(), out _VareGruppe);

                if (_VareGruppe != 0)
                    _dtKøbskontering = DBKøbskonteringFunc.GetKøbskonteringskonti(_VareGruppe, _FakKundeGruppe);

                DBFaste database_faste = new DBFaste();
                var _FejlkontoNr = database_faste.GetfejlkontoKonto();
                try
                {
                    if (_dtKøbskontering.Rows.Count > 0)
                    {
                        new_row["VareSalgsFinansNr"] = _dtKøbskontering.Rows[0]["VareKøbFinansNr"];
                        new_row["VareForbrugFinansNr"] = _dtKøbskontering.Rows[0]["LagerRegFinansNr"];
                        new_row["LagerFinansNr"] = _dtKøbskontering.Rows[0]["LagerFinansNr"];

                        if (System.Convert.ToString(_dtKøbskontering.Rows[0]["VareKøbFinansNr"]) == "") new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                        if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerRegFinansNr"]) == "") new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                        if (System.Convert.ToString(_dtKøbskontering.Rows[0]["LagerFinansNr"]) == "") new_row["LagerFinansNr"] = _FejlkontoNr;
                    }
                    else
                    {
                        new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                        new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                        new_row["LagerFinansNr"] = _FejlkontoNr;
                    }
                }
                catch
                {
                    new_row["VareSalgsFinansNr"] = _FejlkontoNr;
                    new_row["VareForbrugFinansNr"] = _FejlkontoNr;
                    new_row["LagerFinansNr"] = _FejlkontoNr;
                }
            }
            catch { }

            if (!String.IsNullOrEmpty(oio_document_settings.IssueDate)) new_row["LeveringsDato"] = oio_document_settings.IssueDate;

            if (_ProductFound)
            {
                new_row["WeightPrEnhed"] = 0.00;
                new_row["LagerKode"] = _ProductDatatable.Rows[0]["Lagerkode"].ToString();
                new_row["Lokation"] = _ProductDatatable.Rows[0]["Lokation"].ToString();
                new_row["IntrastatNr"] = 0.00M;
                new_row["TransaktionsArt"] = "F";
                new_row["TransportMaade"] = _ProductDatatable.Rows[0]["Transportmaade"].ToString();
                new_row["Lager"] = "";
                new_row["BatchNr"] = 0;
                new_row["SnBnKode"] = 0;
            }

            new_row["MomsPct"] = tax_pct;
            // Tax is the unrounded total times the percent, e.g. -1 * 50 * (25 / 100) gives Moms
            // -12.50.
            new_row["Moms"] = (quantity * unit_price * (tax_pct / 100));
            new_row["AfgiftPrEnhed"] = 0;
            new_row["EkspNr"] = "";
            new_row["StrTab"] = 0;
            new_row["StrKod"] = 0;
            // Varetype is 0 even for a known product, unlike the document lines.
            new_row["Varetype"] = 0;
            new_row["HovedVareNr"] = "";
            new_row["OrdreAntal"] = 0;
            new_row["LevAntal"] = 0;
            new_row["RestAntal"] = 0;
            new_row["InColli"] = false;
            new_row["FakAntal"] = 0.00;
            new_row["FlgseddelAntal"] = 0.00;
            new_row["LevAntal_tmp"] = 0.00;

            decimal _List_Price = 0.00M;
            // The margin uses the unit price as its cost base when cost_price is selected, as the
            // document lines do.
            decimal _Cost_Price = unit_price;
            decimal _Sales_Price = 0.00M;

            if (_ProductFound)
            {
                decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdKostDiscount"]), out _List_Price);
                decimal.TryParse(Convert.ToString(_ProductDatatable.Rows[0]["StdSalg"]), out _Sales_Price);
            }

            new_row["list_price"] = _List_Price;
            new_row["sales_price"] = _Sales_Price;

            decimal _Dividend = 0;

            if (creditor_settings.cal_avance_from == "cost_price")
                _Dividend = _Cost_Price;
            else if (creditor_settings.cal_avance_from == "list_price")
                _Dividend = _List_Price;

            decimal _Avance = 0;

            if (_Dividend != decimal.Zero)
                _Avance = ((_Sales_Price / _Dividend) - 1) * 100;
            else
                _Avance = -100.00M;

            new_row["Avance"] = _Avance;
            new_row["art_id"] = DBNull.Value;
            // Both project fields are null here, whereas document lines without a project use 0
            // for the type.
            new_row["Proj_hvd_id"] = DBNull.Value;
            new_row["arbj_proj_type"] = DBNull.Value;
            new_row["c_date"] = System.DateTime.Now;
            new_row["c_by"] = GlobalVar._CurrentUserId;

            // The header tax code, or the finance default, goes on the row.
            new_row["tax_code"] = _default_no_vat;

            return new_row;
        }

        /// <summary>
        /// Returns the id of the PaymentCardType entry whose Description, or failing that whose Id,
        /// equals the payment id with a leading '+'. Null, empty or unmatched input gives 0.
        /// </summary>
        public static int get_BankOcrArtId(string PaymentID)
        {
            int _BankOcrArt = 0;

            if (!String.IsNullOrEmpty(PaymentID))
            {
                // Index 0 exists because the check above excludes empty strings. "X1" becomes
                // "+X1", while "+X1" stays as it is.
                if (PaymentID[0] != '+') PaymentID = "+" + PaymentID;

                Landaro.Utilities.PaymentCardType _PaymentCardType = new PaymentCardType();
                // The enum becomes a table whose Description and Id columns the filters below
                // read.
                DataTable dt_PaymentCardType = SystemEnums.EnumToDataTable(_PaymentCardType.GetType());

                // Single quotes are doubled so the value stays one string literal inside the
                // RowFilter expression, e.g. a'b becomes 'a''b'.
                string _FilterValue = PaymentID.Replace("'", "''");

                DataView dv = new DataView(dt_PaymentCardType);
                dv.RowFilter = "Description = '" + _FilterValue + "'";

                if (dv.Count == 0)
                {
                    // The Id is tried only when no Description matches, and this filter replaces
                    // the first one.
                    dv.RowFilter = "Id = '" + _FilterValue + "'";
                }

                DataTable dt_NewRowEnum = dv.ToTable();

                // The first matching row wins. An Id that does not parse as an integer leaves 0.
                if (dt_NewRowEnum.Rows.Count != 0) Int32.TryParse(dt_NewRowEnum.Rows[0]["Id"].ToString(), out _BankOcrArt);
            }

            return _BankOcrArt;
        }
    }
}
