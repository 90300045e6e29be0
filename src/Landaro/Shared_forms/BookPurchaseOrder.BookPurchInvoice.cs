/*
 * Posts one supplier purchase invoice or credit note to the ledger and to inventory. The header
 * and every line are parsed first: item lines add stock movements and, where enabled, queued
 * serial and batch rows and new cost prices, plus amounts in several in-memory collections, while
 * account lines go straight into the journal. After the loop the collections are summed into
 * system journal rows for purchases, line discounts, cost, inventory value, bottom discount, VAT,
 * rounding and the supplier. All of these rows are numbered by one shared counter and are inserted
 * one by one unless is_test is set. BogførSystemKladdeBuy then books the journal, and only when it
 * succeeds are cost prices updated, stock movements stamped with its transaction id and written,
 * the order archived, serial and batch rows saved and the temporary order deleted. ErrorMsgList is
 * shared state throughout: any ERROR in it skips the summed rows, blocks the posting and makes the
 * result false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System.Data;
using Landaro.DAL;
using System.Windows.Forms;

using ToolLib;
using Landaro.Parameters;


using Landaro.Functions;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.ProductEnities;
using PostingAnnex = Landaro.Utilities.PostingAnnex;
using tax_code = Landaro.Utilities.EF.tax_code;
using inven_serie_no_Enities = Landaro.Utilities.Enities.inven_class.inven_serie_no;


namespace Landaro.Shared_forms
{
    public partial class BookPurchaseOrder
    {
        /// <summary>
        /// Posts one supplier purchase invoice or credit note and its lines. ErrorMsgList collects
        /// WARNINGs, for amounts sent to the error account, and ERRORs, which block posting. The
        /// method returns true only when no ERROR is in the list at the end. New_hvd_id receives
        /// the archive id, and _Syskladde receives the journal rows that were built.
        /// </summary>
        public static bool BookPurchInvoice(PurchTable_TMP ThisOrderDetail, List<PurchLine_TMP> ThisOrderLines, int _bilagsnr, ref DataTable _Syskladde, bool costPriceUpdate, ref int New_hvd_id,
           db_conn conn, ref List<MsgList> ErrorMsgList, bool is_test)
        {
            // Success starts true and is set false only by a failed posting call or by the outer
            // catch. The ERROR check just before the return overrides it in every case, so that
            // check decides the final result.
            bool Success = true;

            // The outer try wraps the whole method, including the journal inserts, the posting
            // call, the stock writes and the archive move. An exception thrown by any of those
            // calls therefore skips every step after it and goes straight to the catch at the end.
            try
            {

                // The system journal is cleared before anything is added. Every row built below is
                // numbered from 0 by i, and leftover rows from an earlier attempt would otherwise
                // be posted together with this document.
                DBSysKladdeFunc.DeleteSysKladde();
                // trans_akt holds -1 until BogførSystemKladdeBuy assigns it through its out
                // parameter. After a successful posting the stock movements, the new serial and
                // batch rows and the updated pre-sold serial rows all receive this value, and it
                // is also passed to the archive move.
                long trans_akt = -1;
                // lnkluind is assigned only by the posting call's out parameter, and its only use
                // is as an argument to MoveToBooked_Purch_Enclosure once posting has succeeded.
                Guid lnkluind;

                // Credit stays false when no line reaches the VAT block, for example when every
                // line has a type other than vare or konto. In that case false is the value handed
                // to the posting call.
                bool Credit = false;
                // i numbers journal rows across the whole method. Konto rows added during the loop
                // take the first values, and the purchase, discount, cost, inventory,
                // bottom-discount, VAT, rounding and supplier sections continue from wherever it
                // stands. Example: two konto lines use 0 and 1, so the first grouped purchase row
                // gets 2.
                int i = 0;
                string KontoDebetFakBareMoms = "";
                string AfrundingKonto = "";
                string LinjeRabatKonto = "";
                string LinjeRabatKontoRaw = "";
                PurchaseLineTypes LineType;
                // LagerKode is assigned only inside the vare branch, after the product has been
                // found, and it is read only there too. A value left over from an earlier line is
                // therefore never consulted.
                Lagerkoder LagerKode;
                LagerVareTyper itemVareType;
                // CostPriceModel is read again from the product for every vare line when cost
                // price update is on. Only ProduktFaktura and Average2 add or change a row in
                // CostPriceNewOld, and any other model leaves that table untouched for the line.
                VareKostPrisModel CostPriceModel = VareKostPrisModel.None;
                // SysKlad_F_Amount receives one gross purchase item for each booked vare or Lager
                // line, carrying the account, dimension, tax code, rounded amount and rounded VAT.
                // The Varesalg section later sums these items per tax code, account and dimension
                // into single journal rows.
                List<PostingAnnex.CollectionFinancialItems> SysKlad_F_Amount = new List<PostingAnnex.CollectionFinancialItems>();
                // SysKlad_F_COGS_Amount receives only the negative net cost amounts of items whose
                // stock code is PerBog and whose product line has a cost account.
                List<PostingAnnex.CollectionFinancialItems> SysKlad_F_COGS_Amount = new List<PostingAnnex.CollectionFinancialItems>();
                // SysKlad_F_InventoryValue_Amount receives the positive counterparts of the same
                // PerBog items. When both the cost and the inventory account are set, the two
                // lists cancel each other out for every line.
                List<PostingAnnex.CollectionFinancialItems> SysKlad_F_InventoryValue_Amount = new List<PostingAnnex.CollectionFinancialItems>();
                // CostPriceNewOld ends up with one row per item number, holding the new KostPris
                // and the product's previous StdKost. It is filled during the loop and applied to
                // the products only after the posting call has returned true.
                DataTable CostPriceNewOld = new DataTable();
                CostPriceNewOld = CreateTableToSamlingAfVareKostPriser();

                // Discount items are kept apart from purchase items because they are posted as one
                // row per item and never grouped. They also carry their value in Amount rather
                // than in Balance.
                List<PostingAnnex.CollectionFinancialItems> SysKlad_F_BundRabatKonto_Amount = new List<PostingAnnex.CollectionFinancialItems>();
                // SysKlad_MomsKonto_Amount gathers the unrounded VAT of each vare and konto line,
                // with an offset account and amount for reverse-charge codes. It is grouped by tax
                // code and rounded only at the end.
                List<PostingAnnex.CollectionVATItems> SysKlad_MomsKonto_Amount = new List<PostingAnnex.CollectionVATItems>();
                // _inventranstable takes its columns from the InvenTransactions table through
                // conn.da. It receives every stock movement built for this document, both new rows
                // and merged existing rows, and nothing in it is written until the posting call
                // has succeeded.
                DataTable _inventranstable = new DataTable();
                _inventranstable = db_get_empty_tables_func.get_empty_table(conn.da, "InvenTransactions");
                DataTable _invenSerieno = new DataTable();
                _invenSerieno = db_get_empty_tables_func.get_empty_table(conn.da, "inven_serie_no"); // not used !!!!!

                // The fixed error account, Fejlkonto, is the fallback for every account that is
                // missing or unknown throughout this method.
                KontoDebetFakBareMoms = Landaro.Functions.InMemoryLists.FixedAccounts().Fejlkonto;
                LinjeRabatKonto = Landaro.Functions.InMemoryLists.FixedAccounts().LinjeRabatKob;
                AfrundingKonto = Landaro.Functions.InMemoryLists.FixedAccounts().RoundingAccount;
                // list_inven_Serie_no collects new purchase rows for batch and serial numbers.
                // Their purch_id and trans_akt stay 0 until the archive move has produced
                // New_hvd_id.
                List<inven_serie_no_Enities> list_inven_Serie_no = new List<inven_serie_no_Enities>();
                // list_inven_Serie_no_new collects updates for existing serial rows that were
                // issued before this purchase. Each update may later receive, as its invoice_id,
                // the identity of the new purchase row with the same serial.
                List<inven_serie_no_Enities> list_inven_Serie_no_new = new List<inven_serie_no_Enities>();

                // A missing rounding account is redirected to the error account and only produces
                // a warning, so the document can still be posted.
                if (AfrundingKonto == "" || AfrundingKonto == null)
                {
                    // Type decides how a message counts. WARNING entries only inform, while a
                    // single ERROR entry blocks the grouped journal rows and the posting and makes
                    // the method return false. BreakSwitch is false on every message this method
                    // creates.
                    MsgList _Msg = new MsgList();
                    _Msg.Type = "WARNING";
                    _Msg.NameLabel = "Bogfør købsordre";
                    _Msg.Name = "Afrunding";
                    _Msg.ShortText = "Afrunding er blevet sat på fejlkonto";
                    _Msg.Text = "Afrunding er blevet sat på fejlkonto";
                    _Msg.ExtraText = "";
                    _Msg.BreakSwitch = false;
                    ErrorMsgList.Add(_Msg);
                    AfrundingKonto = KontoDebetFakBareMoms;
                }

                // A missing line-discount account is handled the same way. LinjeRabatKontoRaw
                // below keeps the resolved value, so that each line can restart from it.
                if (LinjeRabatKonto == "" || LinjeRabatKonto == null)
                {
                    MsgList _Msg = new MsgList();
                    _Msg.Type = "WARNING";
                    _Msg.NameLabel = "Bogfør købsordre";
                    _Msg.Name = "Linjerabat";
                    _Msg.ShortText = "Linjerabat er blevet sat på fejlkonto";
                    _Msg.Text = "Linjerabat er blevet sat på fejlkonto";
                    _Msg.ExtraText = "";
                    _Msg.BreakSwitch = false;
                    ErrorMsgList.Add(_Msg);
                    LinjeRabatKonto = KontoDebetFakBareMoms;
                }

                // The raw copy must be taken after the fallback above. Otherwise the reset at the
                // top of each line would bring back an empty account instead of the error account.
                LinjeRabatKontoRaw = LinjeRabatKonto;

                // _Syskladde is replaced with a table read from the system journal, so whatever
                // the caller passed in is discarded. The caller receives the rows built here
                // through the ref parameter, in test mode as well.
                _Syskladde = new DataTable();
                _Syskladde = db_system_kladde_func.GetSysKladde(conn.da);
                DataTable _GL_Accounts = new DataTable();
                // Creditor settings are loaded before the lines are read, because
                // buy_book_line_discount_separately decides the line-discount account for each
                // vare line.
                creditor_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // OrderKontoNr and OrderKontoNavn hold the supplier number and name from the
                // header. They appear in every posting text, and an empty supplier number
                // suppresses the supplier row at the end.
                string OrderKontoNr = "";
                string OrderKontoNavn = "";

                // Posting runs only when the order, its lines and the error account are present.
                // Otherwise nothing is booked and Success stays true unless an ERROR was logged.
                // AfrundingKonto has already fallen back to the error account above, so its check
                // here only fails if the error account is itself empty.
                if (ThisOrderLines != null && ThisOrderDetail != null && KontoDebetFakBareMoms != "" && AfrundingKonto != "")
                {
                    LinjeRabatKonto = LinjeRabatKontoRaw;
                    // FakNr is the order's own number, used in error texts and as the document
                    // argument to the average cost calculation. _bilagsnr is the number written on
                    // the journal, stock and serial rows.
                    int FakNr = ThisOrderDetail.BilagsNr;
                    // Valuta is compared with GlobalVar.ActiveStdValuta for every line, and an
                    // order in the standard currency is never multiplied by VK.
                    string Valuta = ThisOrderDetail.Valuta;
                    // A null supplier document number becomes an empty string, so the supplier row
                    // text is then just the document type followed by a space.
                    string LeverandorsOrdreNr = ThisOrderDetail.KreBilagsNr == null ? "" : ThisOrderDetail.KreBilagsNr;

                    // Kurs is the rate per 100 units of foreign currency. VK converts one unit.
                    // Example: Kurs 745 gives VK 7.45, so a line Ialt of 100.00 becomes BeloebRV
                    // 745.00. A Kurs that fails to parse leaves 0, and VK is then 0 too.
                    decimal Kurs; decimal.TryParse(Convert.ToString(ThisOrderDetail.Kurs), out Kurs);
                    decimal.TryParse((Kurs / 100).ToString(), out decimal VK);
                    // The header totals are parsed once. Subtotal and Momspligtigt drive the
                    // bottom-discount row, Moms the supplier row's VAT, and BundRabatPct both the
                    // bottom-discount check and the bottom_discount field on stock rows.
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Subtotal), out decimal FordelingSalgsprisEfterLinjerabat);
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Moms), out decimal FordelingMomsBeloeb);
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Momspligtigt), out decimal FordelingMomsPligtigt);
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Ialt), out decimal FordelingIAlt);
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.BundRabatPct), out decimal FordelingBundRabatPct);

                    OrderKontoNr = ThisOrderDetail.FakKundeNr; // Leverandør nr.
                    OrderKontoNavn = ThisOrderDetail.FakKundeNavn;
                    // The header dimension is the default on every journal row. A line's own
                    // positive dimension overrides it only on the items collected for that line,
                    // while the bottom-discount, VAT, rounding and supplier rows keep the header
                    // value.
                    string Dim = ThisOrderDetail.Dim;
                    if (string.IsNullOrEmpty(Dim))
                    {
                        Dim = "";
                    }

                    // The document date defaults to today and is used as the journal and stock
                    // date. An unparsable value leaves DateTime.MinValue, because TryParse writes
                    // its out value even when it fails.
                    DateTime Velutcham_BilagsDato = System.DateTime.Today;
                    if (ThisOrderDetail.BilagsDato != null)
                    {
                        DateTime.TryParse(Convert.ToString(ThisOrderDetail.BilagsDato), out Velutcham_BilagsDato);
                    }

                    // The due date is handled the same way and is passed to the posting call.
                    DateTime DatoForfald = System.DateTime.Today;
                    if (ThisOrderDetail.ForfaldsDato != null)
                    {
                        DateTime.TryParse(Convert.ToString(ThisOrderDetail.ForfaldsDato), out DatoForfald);
                    }

                    // tax_code_item, the header tax code, is written on every stock movement and
                    // on the bottom-discount, rounding and supplier rows. The per-line collections
                    // carry each line's own tax code instead.
                    int tax_code_item = 0;
                    if (ThisOrderDetail.tax_code != null)
                    {
                        // int.TryParse writes 0 when it fails, so a header field that is present
                        // but not numeric ends up as 0, the same as a null field.
                        int.TryParse(Convert.ToString(ThisOrderDetail.tax_code), out tax_code_item);
                    }

                    int OrdreStatus = 0;
                    if (ThisOrderDetail.OrdreStatus_id != null)
                    {
                        int.TryParse(Convert.ToString(ThisOrderDetail.OrdreStatus_id), out OrdreStatus);
                    }

                    // MomsKodefaktura, the header VAT code, becomes the MomsKode on every journal
                    // row that carries VAT. It is also set on the VAT and supplier rows whatever
                    // their amount.
                    int MomsKodefaktura = 0;
                    if (ThisOrderDetail.MomsKode != null)
                    {
                        int.TryParse(Convert.ToString(ThisOrderDetail.MomsKode), out MomsKodefaktura);
                    }

                    // Afrunding is the header's rounding amount. If it is 0 or fails to parse, no
                    // rounding row is written at the end.
                    decimal Afrunding;
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.RoundingAmount), out Afrunding);

                    // IAlt is parsed from the same header Ialt as FordelingIAlt above. Its sign
                    // chooses between invoice and credit note, and the supplier row books it
                    // negated.
                    decimal.TryParse(Convert.ToString(ThisOrderDetail.Ialt), out decimal IAlt);
                    // sign is set to 1 for both invoices and credit notes. Every "* sign" below
                    // therefore leaves amounts as they are, and a credit note is booked with the
                    // negative amounts it already carries. The invoice/credit split only affects
                    // FakType and doc_type_value (4 or 5).
                    int sign = 1;
                    string FakType = "";
                    int doc_type_value = 4;

                    // An Ialt of exactly 0 counts as an invoice.
                    if (IAlt >= 0)
                    {
                        sign = 1;
                        FakType = "Faktura";
                        doc_type_value = 4;
                    }
                    else
                    {
                        sign = 1;
                        FakType = "Kreditnota";
                        doc_type_value = 5;
                    }

                    #region FOR MED VAREORDRELINJER

                    // Each line adds rows to one or more collections. The collections are summed
                    // and posted only after all lines are read, so the order of lines does not
                    // change the final journal. The only exception is konto lines, which are
                    // inserted immediately with the current i.
                    for (int LineCount = 0; LineCount < ThisOrderLines.Count; LineCount++)
                    {
                        // TaxCodeLine is parsed from the line's tax_code further down and groups
                        // every amount collected for the line. A missing or non-numeric code
                        // leaves 0, and with 0 no VAT item is collected for the line.
                        int TaxCodeLine = 0;
                        // The line-discount account can be replaced per line when discounts are
                        // not booked separately. It is reset here so that one line's purchase
                        // account never carries over to the next line.
                        LinjeRabatKonto = LinjeRabatKontoRaw;

                        int LineId = ThisOrderLines[LineCount].Id;

                        // A missing or unparsable delivery date leaves DateTime.MinValue, which is
                        // stored as in_stock_date on serial rows.
                        DateTime LeveringsDato = new DateTime();
                        DateTime.TryParse(Convert.ToString(ThisOrderLines[LineCount].LeveringsDato), out LeveringsDato);

                        decimal Antal = 0.00M;
                        // Antal keeps its sign. With a positive price, a negative quantity gives
                        // negative gross, cost and inventory amounts and a line_type of 0 on the
                        // stock row.
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Antal), out Antal);

                        decimal SalesPrice = 0.00M;
                        // Pris is the unit price used for the gross amount, for the konto row and
                        // as cost_price on the stock movement. It is never converted to the
                        // standard currency.
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Pris), out SalesPrice);

                        decimal Beloeb = 0.00M;
                        // Beloeb stays in the order currency and drives the discount amount, the
                        // per-line VAT and the unit cost price. BeloebRV is only written to
                        // amount_total_rv on the stock movement.
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Ialt), out Beloeb);

                        decimal BeloebRV = 0.00M;
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Ialt), out BeloebRV);

                        // BeloebRV is the line total in the company's standard currency. When the
                        // order is already in that currency, it is simply Ialt. Moms and MomsRV
                        // are never converted: both take the line's Moms as stated.
                        if (Valuta != GlobalVar.ActiveStdValuta)
                        {
                            // The conversion runs whenever the currency differs, even with Kurs 0.
                            // In that case BeloebRV becomes 0 and the movement's amount_total_rv
                            // is 0.
                            BeloebRV = (Beloeb * VK);
                        }

                        decimal Moms = 00.00M;
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Moms), out Moms);

                        decimal MomsRV = 0.00M;
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].Moms), out MomsRV);

                        decimal MomsPct = 0.00M;
                        // MomsPct is the line's VAT percentage, used for the VAT on gross,
                        // discount and konto rows. The VAT journal rows themselves are computed
                        // from the tax code's rate instead.
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].MomsPct), out MomsPct);

                        decimal RabatPct = 0.00M;
                        // RabatPct only switches the discount item on. The discount amount is
                        // derived from gross minus Ialt, never from the percentage.
                        decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].RabatPct), out RabatPct);

                        int ProjectTypeId = 0;
                        if (ThisOrderLines[LineCount].arbj_proj_type != null)
                        {
                            // A positive project type makes the line carry a project sales price
                            // onto the stock movement. Zero or a parse failure leaves both project
                            // price fields at 0.
                            int.TryParse(Convert.ToString(ThisOrderLines[LineCount].arbj_proj_type), out ProjectTypeId);
                        }

                        decimal ProjectSalespricePre = 0.00M;
                        decimal ProjectSalespricePost = 0.00M;
                        if (ProjectTypeId > 0)
                        {
                            if (ThisOrderLines[LineCount].sales_price != null)
                            {
                                // A null sales_price leaves 0. A price of 0 is then never
                                // converted, because the conversion requires a positive price.
                                decimal.TryParse(Convert.ToString(ThisOrderLines[LineCount].sales_price), out ProjectSalespricePre);
                            }

                            ProjectSalespricePost = ProjectSalespricePre;

                            // The project sales price is converted only with a positive rate and a
                            // positive price. With Kurs 0, the foreign price is stored unchanged
                            // in both fields.
                            if (Valuta != GlobalVar.ActiveStdValuta && Kurs > 0.00M && ProjectSalespricePre > 0.00M)
                            {
                                // Example: a project price of 100.00 at Kurs 745 gives 745.00 in
                                // sales_price_rv, while sales_price keeps 100.00.
                                ProjectSalespricePost = (ProjectSalespricePre * VK);
                            }
                        }
                        else
                        {
                            ProjectSalespricePre = 0.00M;
                            ProjectSalespricePost = 0.00M;
                        }

                        int Lokation = 0;
                        int.TryParse(Convert.ToString(ThisOrderLines[LineCount].Lokation), out Lokation);
                        // A line without a location falls back to the inventory default location,
                        // so every stock movement gets a location_id.
                        if (Lokation == 0)
                        {
                            // If the inventory default location is also 0, the movement is written
                            // with location 0.
                            int LokationDef = inventory_settings.default_location;
                            int.TryParse(LokationDef.ToString(), out Lokation);
                        }

                        int LineDim = 0;
                        // LineDim is parsed as a number, and only a positive value replaces the
                        // header dimension. It is then written as its decimal string, so a line
                        // dimension of 007 is stored as "7".
                        int.TryParse(Convert.ToString(ThisOrderLines[LineCount].Dim), out LineDim);

                        int.TryParse(Convert.ToString(ThisOrderLines[LineCount].tax_code), out TaxCodeLine);

                        decimal KostPris = 0.00M;
                        decimal KostPrisOld = 0.00M;

                        string batch_number = ThisOrderLines[LineCount].batch_number;
                        string serial_number = ThisOrderLines[LineCount].serial_number;

                        // LineVareNr identifies the product, the cost-price row and the serial
                        // rows. It also appears in discount texts and error messages.
                        string LineVareNr = ThisOrderLines[LineCount].VareNr;
                        string LineBetegnelse = ThisOrderLines[LineCount].Betegnelse;

                        int.TryParse(Convert.ToString(ThisOrderLines[LineCount].LinieType), out int ilinieType);
                        // An unparsable line type becomes 0 and is cast without a range check, so
                        // only values equal to vare or konto lead to any booking.
                        LineType = (PurchaseLineTypes)ilinieType;

                        int.TryParse(Convert.ToString(ThisOrderLines[LineCount].Varetype), out int iVaretype);
                        // The line's own Varetype chooses between the vare branch and the Lager
                        // branch. The product record is not consulted for that choice.
                        itemVareType = (LagerVareTyper)iVaretype;

                        Int64 identification_id = 0;
                        // identification_id links the line to an existing stock transaction. 0, a
                        // negative value or a failed parse means a new movement row is created.
                        long.TryParse(Convert.ToString(ThisOrderLines[LineCount].identification_id), out identification_id);
                        // The three accounts are taken from the order line, not from the product.
                        // VareSalgsFinansNr receives the gross purchase, VareForbrugFinansNr the
                        // cost item and LagerFinansNr the inventory item.
                        string ProductSalesAccountNo = Convert.ToString(ThisOrderLines[LineCount].VareSalgsFinansNr);
                        string ProductCostAccountNo = Convert.ToString(ThisOrderLines[LineCount].VareForbrugFinansNr);
                        string ProductInventoryAccountNo = Convert.ToString(ThisOrderLines[LineCount].LagerFinansNr);


                        #region Vare/Lager

                        // Only "vare" and "konto" line types are booked. Any other LineType skips
                        // both regions and the VAT block, and is only marked with line_action 5 at
                        // the end of the loop.
                        if (LineType == PurchaseLineTypes.vare)
                        {
                            // The product is read from the in-memory static list. A null result
                            // logs an ERROR for the line, which later blocks the whole posting.
                            product_static_list _product = ProductTools.GetStaticProduct(LineVareNr);
                            if (_product != null)
                            {
                                LagerKode = Lagerkoder.Ingen;
                                int.TryParse(Convert.ToString(_product.Lagerkode), out int inttemp);
                                // An unparsable Lagerkode becomes 0 and is cast to Lagerkoder.
                                // Only PerBog makes a difference further down.
                                LagerKode = (Lagerkoder)inttemp;

                                // Vare, Fri_vare, Ydelse and Kit go through this branch, which
                                // also records serial and batch numbers. Lager goes through the
                                // branch further down, which writes blank serial and batch numbers
                                // and never touches cost prices. Any other item type books nothing
                                // for the line.
                                if (itemVareType == LagerVareTyper.Vare || itemVareType == LagerVareTyper.Fri_vare || itemVareType == LagerVareTyper.Ydelse || itemVareType == LagerVareTyper.Kit)
                                {
                                    #region Try VareBeh
                                    // This try covers one line only. An exception logs an ERROR
                                    // and the loop goes on with the next line, but that ERROR
                                    // still prevents the grouped journal and the posting.
                                    try
                                    {
                                        // Cost prices are only collected here. They are written to
                                        // the products after posting succeeds, so a failed posting
                                        // leaves every product's cost unchanged.
                                        if (costPriceUpdate == true)
                                        {
                                            CostPriceModel = VareKostPrisModel.None;
                                            int.TryParse(Convert.ToString(_product.KostPrisModel), out inttemp);
                                            // The model comes from the product record, so every
                                            // line of the same item uses the same model.
                                            CostPriceModel = (VareKostPrisModel)inttemp;

                                            // ProduktFaktura sets the new cost to the unit price
                                            // on this invoice. Example: Ialt 250.00 for 10 units
                                            // gives 25.00, or 186.25 at Kurs 745. If quantity or
                                            // total is 0, the list price Pris is used instead. A
                                            // repeated item number overwrites its earlier row, so
                                            // the last line for an item decides.
                                            if (CostPriceModel == VareKostPrisModel.ProduktFaktura)
                                            {
                                                bool found = false;
                                                int _foundindex = -1;
                                                // The loop counts rows until a match. _foundindex is
                                                // only a valid row index when found is true, and
                                                // that is why both are tested.
                                                foreach (DataRow drowcollec in CostPriceNewOld.Rows)
                                                {
                                                    _foundindex++;

                                                    // Item numbers are compared as exact strings, so a
                                                    // difference in case or spacing creates a separate
                                                    // row for what may be the same item.
                                                    if (drowcollec["VareNr"].ToString() == LineVareNr)
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                }

                                                if (found == true && _foundindex > -1)
                                                {
                                                    KostPris = 0.00M;
                                                    if (Antal != 0.00M && Beloeb != 0.00M)
                                                    {
                                                        decimal.TryParse((Beloeb / Antal).ToString(), out KostPris);

                                                        // Here the conversion only requires a different,
                                                        // non-empty currency, not a positive rate. Kurs 0
                                                        // therefore gives a KostPris of 0.
                                                        if (Valuta != "" && Valuta != GlobalVar.ActiveStdValuta)
                                                        {
                                                            KostPris = KostPris * VK;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Example: Antal 0 with Pris 12.00 stores 12.00 as
                                                        // the new cost, taken without currency conversion.
                                                        KostPris = SalesPrice;
                                                    }

                                                    KostPrisOld = 0.00M;
                                                    // KostPrisOld is the product's current StdKost. It
                                                    // is kept so that the update step after posting can
                                                    // skip items whose price did not change.
                                                    decimal.TryParse(Convert.ToString(_product.StdKost), out KostPrisOld);


                                                    CostPriceNewOld.Rows[_foundindex]["KostPris"] = KostPris;
                                                    CostPriceNewOld.Rows[_foundindex]["KostPrisOld"] = KostPrisOld;
                                                    // Both columns are overwritten in place, which keeps
                                                    // exactly one row per item number in
                                                    // CostPriceNewOld.
                                                    CostPriceNewOld.AcceptChanges();
                                                }
                                                else
                                                {
                                                    KostPris = 0.00M;
                                                    if (Antal != 0.00M && Beloeb != 0.00M)
                                                    {
                                                        decimal.TryParse((Beloeb / Antal).ToString(), out KostPris);

                                                        if (Valuta != "" && Valuta != GlobalVar.ActiveStdValuta)
                                                        {
                                                            KostPris = KostPris * VK;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        KostPris = SalesPrice;
                                                    }

                                                    KostPrisOld = 0.00M;
                                                    decimal.TryParse(Convert.ToString(_product.StdKost), out KostPrisOld);

                                                    // The first line for an item adds its row. Later
                                                    // lines for the same item find it and go through the
                                                    // found branch above.
                                                    DataRow _drow = CostPriceNewOld.NewRow();
                                                    _drow["VareNr"] = LineVareNr;
                                                    _drow["KostPris"] = KostPris;
                                                    _drow["KostPrisOld"] = KostPrisOld;
                                                    CostPriceNewOld.Rows.Add(_drow);
                                                    CostPriceNewOld.AcceptChanges();
                                                }
                                            }
                                            else if (CostPriceModel == VareKostPrisModel.Average2)
                                            {
                                                // For Average2 the value stored in CostPriceNewOld
                                                // is tmpKostPris from CalcItemAverageCostPrice, not
                                                // the KostPris computed in the next steps.
                                                decimal tmpKostPris = 0.00M;
                                                KostPris = 0.00M;

                                                if (Antal != 0.00M && Beloeb != 0.00M)
                                                {
                                                    decimal.TryParse((Beloeb / Antal).ToString(), out KostPris);

                                                    // Example: in the standard currency, Antal 10 and
                                                    // Ialt 250.00 first give 25.00, and then the else
                                                    // branch replaces it with Pris.
                                                    if (Valuta != "" && Valuta != GlobalVar.ActiveStdValuta && VK > 0.00M)
                                                    {
                                                        KostPris = KostPris * VK;
                                                    }
                                                    else
                                                    {
                                                        KostPris = SalesPrice;
                                                    }
                                                }
                                                else if (Valuta != "" && Valuta != GlobalVar.ActiveStdValuta && VK > 0.00M)
                                                {
                                                    KostPris = KostPris * VK;
                                                }
                                                else
                                                {
                                                    KostPris = SalesPrice;
                                                }

                                                bool found = false;
                                                int _foundindex = -1;
                                                foreach (DataRow drowcollec in CostPriceNewOld.Rows)
                                                {
                                                    _foundindex++;

                                                    if (drowcollec["VareNr"].ToString() == LineVareNr)
                                                    {
                                                        found = true;
                                                        break;
                                                    }
                                                }

                                                if (found == true && _foundindex > -1)
                                                {
                                                    tmpKostPris = 0.00M;
                                                    decimal tmpAntal = 0.00M;
                                                    // The quantity passed in is the sum of Antal over
                                                    // this item's lines of the order. Lines with a
                                                    // null Antal are left out of that sum.
                                                    decimal.TryParse(Convert.ToString(ThisOrderLines.Where(w => w.Antal.HasValue && w.VareNr == LineVareNr).Sum(s => s.Antal)), out tmpAntal);

                                                    // The average comes from InventoryFunctions, called
                                                    // with conn.da, the item number, the order number
                                                    // FakNr and the summed quantity of the item on this
                                                    // order.
                                                    tmpKostPris = Landaro.Functions.InventoryFunctions.CalcItemAverageCostPrice(conn.da, LineVareNr, FakNr, tmpAntal, true, false);

                                                    KostPrisOld = 0.00M;
                                                    decimal.TryParse(Convert.ToString(_product.StdKost), out KostPrisOld);


                                                    // A repeated item overwrites its row with a newly
                                                    // calculated average and the product's current
                                                    // StdKost.
                                                    CostPriceNewOld.Rows[_foundindex]["KostPris"] = tmpKostPris;
                                                    CostPriceNewOld.Rows[_foundindex]["KostPrisOld"] = KostPrisOld;
                                                    CostPriceNewOld.AcceptChanges();
                                                }
                                                else
                                                {
                                                    tmpKostPris = 0.00M;
                                                    decimal tmpAntal = 0.00M;
                                                    // This sum includes all of this item's lines, and Sum
                                                    // over nullable decimals skips nulls. For the first
                                                    // occurrence of an item it therefore gives the same
                                                    // total as the found branch.
                                                    decimal.TryParse(Convert.ToString(ThisOrderLines.Where(w => w.VareNr == LineVareNr).Sum(s => s.Antal)), out tmpAntal);

                                                    tmpKostPris = Landaro.Functions.InventoryFunctions.CalcItemAverageCostPrice(conn.da, LineVareNr, FakNr, tmpAntal, true, false);

                                                    KostPrisOld = 0.00M;
                                                    decimal.TryParse(Convert.ToString(_product.StdKost), out KostPrisOld);


                                                    // The first line of the item records the average.
                                                    // Any later line of the same item recalculates it in
                                                    // the found branch.
                                                    DataRow _drow = CostPriceNewOld.NewRow();
                                                    _drow["VareNr"] = LineVareNr;
                                                    _drow["KostPris"] = tmpKostPris;
                                                    _drow["KostPrisOld"] = KostPrisOld;
                                                    CostPriceNewOld.Rows.Add(_drow);
                                                    CostPriceNewOld.AcceptChanges();
                                                }
                                            }
                                        }

                                        // CreateInventTransaction
                                        DataTable _serie_no_table = new DataTable();
                                        // serie_no and batch_no carry the raw serial and batch
                                        // text onto the stock movement. A serial field listing
                                        // several numbers is stored there as one string.
                                        string serie_no = "";
                                        DataTable _batch_no_table = new DataTable();
                                        string batch_no = "";

                                        // Serial and batch tracking applies only when the licence
                                        // flag is set. Without it, serie_no and batch_no stay
                                        // empty on the stock movement.
                                        if (LicenseUtils.BatchSerie == true)
                                        {
                                            // A batch number creates one purchase row for the
                                            // whole quantity. line_type is 2 when a serial number
                                            // is also given and 0 otherwise. purch_id and
                                            // trans_akt are 0 here and are filled in after
                                            // posting.
                                            if (batch_number != null && batch_number != "")
                                            {
                                                batch_no = batch_number;
                                                // rest_quantity equals the purchased quantity, so
                                                // the whole batch starts as unsold stock.
                                                // serie_number is empty because serials get their
                                                // own rows below.
                                                inven_serie_no_Enities item = new inven_serie_no_Enities()
                                                {
                                                    batch_no = batch_number,
                                                    Company = GlobalVar.ActiveId,
                                                    creditor_no = OrderKontoNr,
                                                    debitor_no = "",
                                                    invoice_date = null,
                                                    invoice_id = 0,
                                                    invoice_no = 0,
                                                    item_no = LineVareNr,
                                                    line_module = 1,
                                                    line_type = (short)((serial_number != null && serial_number != "") ? 2 : 0),
                                                    mps_date = null,
                                                    mps_id = 0,
                                                    mps_no = 0,
                                                    purch_date = Velutcham_BilagsDato,
                                                    purch_id = 0,
                                                    purch_no = _bilagsnr,
                                                    purch_quantity = Antal,
                                                    rest_quantity = Antal,
                                                    sales_id = 0,
                                                    sales_quantity = 0.00M,
                                                    serie_number = "",
                                                    trans_akt = 0,
                                                    mps_quantity = 0.00M
                                                };

                                                list_inven_Serie_no.Add(item);
                                            }

                                            // A line can have both a batch and serial numbers. It
                                            // then queues one batch row with line_type 2 and one
                                            // serial row per number, each also with line_type 2.
                                            if (serial_number != null && serial_number != "")
                                            {
                                                serie_no = serial_number;
                                                List<string> serie_string_ids = new List<string>();
                                                // The serial field can list several numbers. Each
                                                // non-empty entry becomes its own purchase row with
                                                // a quantity of 1, so ten serials for ten units give
                                                // ten rows.
                                                serie_string_ids = module_functions.serie_no_string_to_list(serial_number);
                                                // If the parsed list is empty, no serial rows are
                                                // queued, but serie_no still carries the raw text to
                                                // the movement.
                                                if (serie_string_ids.Count() > 0)
                                                {
                                                    List<inven_serie_no_Enities> inven_serie_no_DB = new List<inven_serie_no_Enities>();
                                                    // The existing serial rows for the item are fetched
                                                    // once per line and then matched in memory for each
                                                    // serial.
                                                    inven_serie_no_DB = list_converter.make_inven_serie_no_list_from_table(db_batch_serie_func.get_inven_serie_no_by_item_no(LineVareNr, conn.da));

                                                    string useSerie_no = "";
                                                    int line_count = 0;

                                                    #region foreach (string s in serie_string_ids)
                                                    foreach (string s in serie_string_ids)
                                                    {
                                                        // Each serial starts as one unit of unsold stock,
                                                        // and only the pre-sold case below changes this.
                                                        decimal rest_quantity = 1.00M;
                                                        decimal sales_quantity = 0.00M;
                                                        line_count++;
                                                        useSerie_no = s;

                                                        #region if (s != "")

                                                        if (s != "")
                                                        {
                                                            #region List<inven_serie_no_Enities> List_inven_serie_no_SER = new List<inven_serie_no_Enities>();
                                                            List<inven_serie_no_Enities> List_inven_serie_no_SER = new List<inven_serie_no_Enities>();
                                                            // The match against existing serial rows for the
                                                            // item ignores case. Only an exact single match is
                                                            // acted on. If there are zero or several matches,
                                                            // the serial is treated as new stock.
                                                            List_inven_serie_no_SER = inven_serie_no_DB.Where(sn => sn.serie_number.Equals(useSerie_no, StringComparison.OrdinalIgnoreCase)).ToList();
                                                            if (List_inven_serie_no_SER != null && List_inven_serie_no_SER.Count() == 1)
                                                            {
                                                                // A serial already registered under module 4 or 6
                                                                // has been issued before it was purchased. The new
                                                                // purchase row is then written with rest 0 and sold
                                                                // 1, so stock is not counted twice. The existing row
                                                                // is queued for an update: module 4 becomes 0 and
                                                                // any other becomes 5.
                                                                if (List_inven_serie_no_SER[0].line_module == 4 || List_inven_serie_no_SER[0].line_module == 6)
                                                                {
                                                                    // Example: a serial already delivered under module 4
                                                                    // gets a new purchase row with purchased 1, rest 0
                                                                    // and sold 1, and its old row is queued with module
                                                                    // 0.
                                                                    rest_quantity = 0.00M;
                                                                    sales_quantity = 1.00M;

                                                                    // The queued update keeps the existing row's id,
                                                                    // debtor, invoice number and item number. It records
                                                                    // this purchase's supplier, batch, date and document
                                                                    // number on that row.
                                                                    inven_serie_no_Enities item2 = new inven_serie_no_Enities()
                                                                    {
                                                                        id = List_inven_serie_no_SER[0].id,
                                                                        batch_no = batch_number,
                                                                        Company = GlobalVar.ActiveId,
                                                                        creditor_no = OrderKontoNr,
                                                                        debitor_no = List_inven_serie_no_SER[0].debitor_no,
                                                                        invoice_date = null,
                                                                        invoice_id = 0,
                                                                        invoice_no = List_inven_serie_no_SER[0].invoice_no,
                                                                        item_no = List_inven_serie_no_SER[0].item_no,
                                                                        line_module = (short)(List_inven_serie_no_SER[0].line_module == 4 ? 0 : 5),
                                                                        purch_id = 0,
                                                                        purch_date = Velutcham_BilagsDato,
                                                                        purch_no = _bilagsnr,
                                                                        mps_date = null,
                                                                        mps_id = 0,
                                                                        mps_no = 0,
                                                                        purch_quantity = 1.00M,
                                                                        rest_quantity = rest_quantity,
                                                                        sales_id = 0,
                                                                        sales_quantity = sales_quantity,
                                                                        serie_number = useSerie_no,
                                                                        trans_akt = 0,
                                                                        mps_quantity = 0.00M,
                                                                        c_by = GlobalVar._CurrentUserId,
                                                                        m_by = GlobalVar._CurrentUserId,
                                                                        in_stock_date = LeveringsDato
                                                                    };

                                                                    list_inven_Serie_no_new.Add(item2);
                                                                }
                                                            }

                                                            // This row is added for every serial, whether or not
                                                            // it was pre-sold. rest_quantity and sales_quantity
                                                            // are 1/0 for new stock and 0/1 for a pre-sold
                                                            // serial. line_type is 2 when a batch number is
                                                            // present and 1 otherwise.
                                                            inven_serie_no_Enities item = new inven_serie_no_Enities()
                                                            {
                                                                batch_no = batch_number,
                                                                Company = GlobalVar.ActiveId,
                                                                creditor_no = OrderKontoNr,
                                                                debitor_no = "",
                                                                invoice_date = null,
                                                                invoice_id = 0,
                                                                invoice_no = 0,
                                                                item_no = LineVareNr,
                                                                line_module = 1,
                                                                line_type = (short)((batch_number != null && batch_number != "") ? 2 : 1),
                                                                mps_date = null,
                                                                mps_id = 0,
                                                                mps_no = 0,
                                                                purch_date = Velutcham_BilagsDato,
                                                                purch_id = 0,
                                                                purch_no = _bilagsnr,
                                                                purch_quantity = 1.00M,
                                                                rest_quantity = rest_quantity,
                                                                sales_id = 0,
                                                                sales_quantity = sales_quantity,
                                                                serie_number = useSerie_no,
                                                                trans_akt = 0,
                                                                mps_quantity = 0.00M,
                                                                c_by = GlobalVar._CurrentUserId,
                                                                m_by = GlobalVar._CurrentUserId,
                                                                in_stock_date = LeveringsDato
                                                            };

                                                            list_inven_Serie_no.Add(item);
                                                            #endregion
                                                        }

                                                        #endregion if (s != "")
                                                    }
                                                    #endregion foreach (string s in serie_string_ids)
                                                }
                                            }
                                        }

                                        // A positive identification_id points at an existing stock
                                        // transaction, which is updated in place. If the lookup
                                        // returns anything other than exactly one row, a new
                                        // movement row is created instead, with identification_id
                                        // 0, so it is inserted rather than updated.
                                        if (identification_id > 0)
                                        {
                                            DataTable dtrans_id = new DataTable();
                                            dtrans_id = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                            if (dtrans_id.Rows.Count == 1)
                                            {
                                                // The existing row keeps its own item number and
                                                // location. Only the posting fields are overwritten,
                                                // and order_status 5 and closed mark it as booked.
                                                dtrans_id.Rows[0]["trans_date"] = Velutcham_BilagsDato;
                                                // line_status 0 and line_action 1 are written on
                                                // merged and new rows alike. Apart from
                                                // identification_id, both kinds look the same to the
                                                // write loop after posting.
                                                dtrans_id.Rows[0]["line_status"] = 0;
                                                dtrans_id.Rows[0]["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                                dtrans_id.Rows[0]["annex_no"] = _bilagsnr;
                                                dtrans_id.Rows[0]["currency"] = Valuta;
                                                // exchange_rate stores the raw Kurs per 100 units,
                                                // not the per-unit factor VK.
                                                dtrans_id.Rows[0]["exchange_rate"] = Kurs;
                                                dtrans_id.Rows[0]["quantity"] = Antal;
                                                // The movement's dimension is always written empty,
                                                // whatever the header and line dimensions are.
                                                dtrans_id.Rows[0]["dimension"] = "";
                                                dtrans_id.Rows[0]["serial_number"] = serie_no;
                                                dtrans_id.Rows[0]["batch_number"] = batch_no;
                                                dtrans_id.Rows[0]["closed"] = true;
                                                // cost_price on the movement is the purchase price
                                                // Pris from the order line, not the computed
                                                // KostPris.
                                                dtrans_id.Rows[0]["cost_price"] = SalesPrice;
                                                // sales_price holds the project price in the order
                                                // currency and sales_price_rv the converted price.
                                                // Both are 0 for lines without a project type.
                                                dtrans_id.Rows[0]["sales_price"] = ProjectSalespricePre;
                                                dtrans_id.Rows[0]["sales_price_rv"] = ProjectSalespricePost;
                                                // For an order in the standard currency,
                                                // amount_total and amount_total_rv both hold the
                                                // line's Ialt.
                                                dtrans_id.Rows[0]["amount_total"] = Beloeb;
                                                dtrans_id.Rows[0]["amount_total_rv"] = BeloebRV;
                                                // vat_code comes from the default sales VAT setting,
                                                // not from the line's tax code. The tax_code field
                                                // further down takes the header's tax_code_item.
                                                dtrans_id.Rows[0]["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                                dtrans_id.Rows[0]["vat_amount"] = Moms;
                                                dtrans_id.Rows[0]["vat_amount_rv"] = MomsRV;
                                                // line_discount stores the line's percentage, while
                                                // bottom_discount stores the header's bottom
                                                // discount percentage.
                                                dtrans_id.Rows[0]["line_discount"] = RabatPct;
                                                dtrans_id.Rows[0]["account"] = OrderKontoNr;
                                                dtrans_id.Rows[0]["account_name"] = OrderKontoNavn;
                                                dtrans_id.Rows[0]["bottom_discount"] = FordelingBundRabatPct;
                                                dtrans_id.Rows[0]["line_action"] = 1;
                                                // trans_akt is 0 here and is replaced by the value
                                                // from BogførSystemKladdeBuy in the write loop after
                                                // posting.
                                                dtrans_id.Rows[0]["trans_akt"] = 0;
                                                dtrans_id.Rows[0]["m_date"] = DateTime.Now;
                                                dtrans_id.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                dtrans_id.Rows[0]["tax_code"] = tax_code_item;
                                                dtrans_id.Rows[0]["order_status"] = 5;
                                                // AcceptChanges clears the row state before the
                                                // merge. The database write later is driven by
                                                // identification_id, not by row state.
                                                dtrans_id.AcceptChanges();

                                                ToolLib.DbFunctionsAll.DataTableMergeRows(dtrans_id, _inventranstable);
                                            }
                                            else
                                            {
                                                DataRow dr21 = _inventranstable.NewRow();
                                                dr21["Company"] = GlobalVar.ActiveId;
                                                dr21["trans_date"] = Velutcham_BilagsDato;
                                                // Unlike the updated row, this fallback row takes
                                                // its item number and location from the order line.
                                                dr21["item_number"] = LineVareNr;
                                                dr21["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                                dr21["location_id"] = Lokation;
                                                // line_type is 1 for a positive quantity and 0 for
                                                // zero or a negative quantity, so credit-note
                                                // returns are written as line_type 0.
                                                dr21["line_type"] = (Antal > 0.00M) ? 1 : 0;
                                                dr21["line_status"] = 0;
                                                dr21["annex_no"] = _bilagsnr;
                                                dr21["currency"] = Valuta;
                                                dr21["exchange_rate"] = Kurs;
                                                dr21["quantity"] = Antal;
                                                dr21["dimension"] = "";
                                                dr21["serial_number"] = serie_no;
                                                dr21["batch_number"] = batch_no;
                                                dr21["closed"] = true;
                                                dr21["cost_price"] = SalesPrice;
                                                dr21["sales_price"] = ProjectSalespricePre;
                                                dr21["sales_price_rv"] = ProjectSalespricePost;
                                                dr21["amount_total"] = Beloeb;
                                                dr21["amount_total_rv"] = BeloebRV;
                                                dr21["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                                dr21["vat_amount"] = Moms;
                                                dr21["vat_amount_rv"] = MomsRV;
                                                dr21["line_discount"] = RabatPct;
                                                dr21["bottom_discount"] = FordelingBundRabatPct;
                                                dr21["line_action"] = 1;
                                                dr21["account"] = OrderKontoNr;
                                                dr21["account_name"] = OrderKontoNavn;
                                                dr21["trans_akt"] = 0;
                                                dr21["identification_id"] = 0;
                                                // c_date and m_date both receive the current time
                                                // when the row is built, not the document date.
                                                dr21["c_date"] = DateTime.Now;
                                                dr21["c_by"] = GlobalVar._CurrentUserId;
                                                dr21["m_date"] = DateTime.Now;
                                                dr21["m_by"] = GlobalVar._CurrentUserId;
                                                dr21["tax_code"] = tax_code_item;
                                                dr21["order_status"] = 5;
                                                _inventranstable.Rows.Add(dr21);
                                                dr21.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            DataRow dr2 = _inventranstable.NewRow();
                                            // Company is the active company id, the same value
                                            // written on every journal row and every queued serial
                                            // row.
                                            dr2["Company"] = GlobalVar.ActiveId;
                                            dr2["trans_date"] = Velutcham_BilagsDato;
                                            dr2["item_number"] = LineVareNr;
                                            dr2["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                            dr2["location_id"] = Lokation;
                                            dr2["line_type"] = (Antal > 0.00M) ? 1 : 0;
                                            dr2["line_status"] = 0;
                                            dr2["annex_no"] = _bilagsnr;
                                            dr2["currency"] = Valuta;
                                            dr2["exchange_rate"] = Kurs;
                                            dr2["quantity"] = Antal;
                                            dr2["dimension"] = "";
                                            dr2["serial_number"] = serie_no;
                                            dr2["batch_number"] = batch_no;
                                            dr2["closed"] = true;
                                            dr2["cost_price"] = SalesPrice;
                                            dr2["sales_price"] = ProjectSalespricePre;
                                            dr2["sales_price_rv"] = ProjectSalespricePost;
                                            dr2["amount_total"] = Beloeb;
                                            dr2["amount_total_rv"] = BeloebRV;
                                            dr2["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                            dr2["vat_amount"] = Moms;
                                            dr2["vat_amount_rv"] = MomsRV;
                                            dr2["line_discount"] = RabatPct;
                                            dr2["bottom_discount"] = FordelingBundRabatPct;
                                            dr2["account"] = OrderKontoNr;
                                            dr2["account_name"] = OrderKontoNavn;
                                            dr2["line_action"] = 1;
                                            dr2["trans_akt"] = 0;
                                            dr2["identification_id"] = 0;
                                            dr2["c_date"] = DateTime.Now;
                                            dr2["c_by"] = GlobalVar._CurrentUserId;
                                            dr2["m_date"] = DateTime.Now;
                                            dr2["m_by"] = GlobalVar._CurrentUserId;
                                            dr2["tax_code"] = tax_code_item;
                                            dr2["order_status"] = 5;
                                            _inventranstable.Rows.Add(dr2);
                                            dr2.AcceptChanges();
                                        }

                                        #region Varesalg

                                        // The purchase account must exist in the chart of
                                        // accounts. Account numbers are compared as integers, so a
                                        // non-numeric number parses to 0. If it is missing or
                                        // unknown, the amount goes to the error account with a
                                        // WARNING, and posting still goes ahead.
                                        if (!string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            int ProductSalesAccountNo_int;
                                            int.TryParse(ProductSalesAccountNo, out ProductSalesAccountNo_int);

                                            // The lookup compares the integer account_no with the
                                            // parsed number, so 01010 matches account 1010. A
                                            // non-numeric number becomes 0 and matches only an
                                            // account numbered 0.
                                            if (Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == ProductSalesAccountNo_int).Any() == false)
                                            {
                                                MsgList _Msg = new MsgList();
                                                _Msg.Type = "WARNING";
                                                _Msg.NameLabel = "Bogfør købsordre";
                                                _Msg.Name = "Varesalg";
                                                // The message names the line's account before it is
                                                // replaced, so the user sees which number was not
                                                // found.
                                                _Msg.ShortText = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Kontonr " + ProductSalesAccountNo + " på kontering findes ikke";
                                                _Msg.Text = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Kontonr " + ProductSalesAccountNo + " på kontering findes ikke";
                                                _Msg.ExtraText = "";
                                                _Msg.BreakSwitch = false;
                                                ErrorMsgList.Add(_Msg);
                                                ProductSalesAccountNo = KontoDebetFakBareMoms;
                                            }
                                        }
                                        else if (string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            MsgList _Msg = new MsgList();
                                            _Msg.Type = "WARNING";
                                            _Msg.NameLabel = "Bogfør købsordre";
                                            _Msg.Name = "Varesalg";
                                            _Msg.ShortText = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Mangler kontonr på konteringen";
                                            _Msg.Text = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Mangler kontonr på konteringen";
                                            _Msg.ExtraText = "";
                                            _Msg.BreakSwitch = false;
                                            ErrorMsgList.Add(_Msg);
                                            ProductSalesAccountNo = KontoDebetFakBareMoms;
                                        }

                                        // The gross purchase amount is quantity × price before
                                        // line discount, rounded to 2 decimals away from zero. The
                                        // discount is booked separately below, so the two together
                                        // net to the line total. Example: 3 × 10.005 = 30.015,
                                        // which becomes 30.02.
                                        if (!string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            PostingAnnex.CollectionFinancialItems Bevaegelse = new PostingAnnex.CollectionFinancialItems();
                                            Bevaegelse.AccountNo = ProductSalesAccountNo;
                                            Bevaegelse.Balance = (Math.Round((Antal * SalesPrice), 2, MidpointRounding.AwayFromZero));

                                            Bevaegelse.TaxCode = TaxCodeLine;

                                            if (MomsPct != 0.00M)
                                            {
                                                // VAT is taken on the unrounded gross and then
                                                // rounded. Example: 30.015 at 25% is 7.50375, which
                                                // becomes 7.50.
                                                decimal Beloebmoms = (Antal * SalesPrice) * MomsPct / 100;
                                                Bevaegelse.VAT = (Math.Round(Beloebmoms, 2, MidpointRounding.AwayFromZero));
                                            }
                                            else
                                            {
                                                // A VAT percentage of 0 gives an item without VAT.
                                                // If every item in its group is VAT-free, the
                                                // grouped purchase row is written with an empty
                                                // MomsKode.
                                                Bevaegelse.VAT = 0.00M;
                                            }

                                            // The item's dimension is the line dimension when
                                            // positive, otherwise the header dimension. The
                                            // grouping after the loop compares these as strings.
                                            Bevaegelse.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                            SysKlad_F_Amount.Add(Bevaegelse);

                                        }

                                        // When the line discount is not booked to its own account,
                                        // it is booked to the same account as the purchase, so
                                        // only the net reaches that account. This assignment runs
                                        // after the fallback above, so an unknown account sends
                                        // the discount to the error account as well.
                                        if (!creditor_settings.buy_book_line_discount_separately)
                                        {
                                            LinjeRabatKonto = ProductSalesAccountNo;
                                            if (LinjeRabatKonto == "")
                                            {
                                                MsgList _Msg = new MsgList();
                                                _Msg.Type = "WARNING";
                                                _Msg.NameLabel = "Bogfør købsordre";
                                                _Msg.Name = "Linjerabat";
                                                _Msg.ShortText = "Linjerabat er blevet sat på fejlkonto";
                                                _Msg.Text = "Linjerabat er blevet sat på fejlkonto";
                                                _Msg.ExtraText = "";
                                                _Msg.BreakSwitch = false;
                                                ErrorMsgList.Add(_Msg);
                                                LinjeRabatKonto = KontoDebetFakBareMoms;
                                            }
                                        }
                                        else
                                        {
                                            LinjeRabatKonto = LinjeRabatKontoRaw;
                                        }

                                        // The line discount amount is the rounded gross minus the
                                        // line total. Example: 30.02 − 27.00 = 3.02. A line
                                        // without a discount gives 0 here, apart from rounding
                                        // differences.
                                        decimal Linienettosalgsbelob = Math.Round(Math.Round((Antal * SalesPrice), 2, MidpointRounding.AwayFromZero) - Beloeb, 2, MidpointRounding.AwayFromZero);

                                        // Only items whose stock code is PerBog get a cost line
                                        // and an inventory line. The two carry equal amounts with
                                        // opposite signs, so together they balance.
                                        if (LagerKode == Lagerkoder.PerBog)
                                        {
                                            if (ProductCostAccountNo != "")
                                            {
                                                PostingAnnex.CollectionFinancialItems _PostingAnnex = new PostingAnnex.CollectionFinancialItems();
                                                _PostingAnnex.AccountNo = ProductCostAccountNo;
                                                decimal _kostpris = SalesPrice, _antal = Antal;
                                                // The cost line is the negated net amount. Example:
                                                // gross 30.015 minus discount 3.02 is 26.995, so
                                                // −27.00 after rounding.
                                                decimal _postamount = (((_kostpris * _antal) - Linienettosalgsbelob) * -1) * sign;
                                                _PostingAnnex.Balance = Math.Round(_postamount, 2, MidpointRounding.AwayFromZero);

                                                _PostingAnnex.VAT = 0.00M;
                                                _PostingAnnex.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                                _PostingAnnex.TaxCode = TaxCodeLine;

                                                SysKlad_F_COGS_Amount.Add(_PostingAnnex);
                                            }

                                            // The cost and inventory items each depend only on
                                            // their own account being non-empty. A product line
                                            // with only one of the two accounts therefore gets
                                            // only that item.
                                            if (ProductInventoryAccountNo != "")
                                            {
                                                PostingAnnex.CollectionFinancialItems _PostingAnnex = new PostingAnnex.CollectionFinancialItems();

                                                // This check sits inside a test for a non-empty
                                                // account, so it only catches null. An empty
                                                // inventory account skips the inventory line
                                                // altogether.
                                                if (ProductInventoryAccountNo == "" || ProductInventoryAccountNo == null)
                                                {
                                                    MsgList _Msg = new MsgList();
                                                    _Msg.Type = "WARNING";
                                                    _Msg.NameLabel = "Bogfør købsordre";
                                                    _Msg.Name = "Lagerværdi";
                                                    _Msg.ShortText = "Lagerværdi er blevet sat på fejlkonto";
                                                    _Msg.Text = "Lagerværdi er blevet sat på fejlkonto";
                                                    _Msg.ExtraText = "";
                                                    _Msg.BreakSwitch = false;
                                                    ErrorMsgList.Add(_Msg);
                                                    ProductInventoryAccountNo = KontoDebetFakBareMoms;
                                                }

                                                _PostingAnnex.AccountNo = ProductInventoryAccountNo;
                                                decimal _kostpris = SalesPrice, _antal = Antal;
                                                // The inventory line is the positive counterpart of
                                                // the cost line, for example +27.00.
                                                decimal _postamount = (((_kostpris * _antal) - Linienettosalgsbelob) * sign);
                                                _PostingAnnex.Balance = Math.Round(_postamount, 2, MidpointRounding.AwayFromZero);

                                                _PostingAnnex.VAT = 0.00M;
                                                _PostingAnnex.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                                _PostingAnnex.TaxCode = TaxCodeLine;

                                                SysKlad_F_InventoryValue_Amount.Add(_PostingAnnex);
                                            }
                                        }

                                        #endregion

                                        #region Varerabat

                                        // A discount row is created only when the line has a
                                        // discount percentage. Its amount and VAT are the
                                        // negatives of the computed discount, so they reduce the
                                        // gross purchase booked above. Example: discount 3.02 at
                                        // 25% VAT gives −3.02 and −0.76, since 0.755 rounds away
                                        // from zero.
                                        if (RabatPct != 0.00M)
                                        {
                                            PostingAnnex.CollectionFinancialItems Bevaegelse = new PostingAnnex.CollectionFinancialItems();

                                            Bevaegelse.AccountNo = LinjeRabatKonto;
                                            decimal _Amount = Linienettosalgsbelob;
                                            decimal _CurencyAmount = Linienettosalgsbelob;

                                            // Discount items set Amount and CurencyAmount, not
                                            // Balance, and the discount posting loop reads Amount.
                                            // CurencyAmount holds the same unconverted value.
                                            Bevaegelse.Amount = (_Amount * -1);
                                            Bevaegelse.CurencyAmount = (_CurencyAmount * -1);

                                            if (MomsPct != 0.00M)
                                            {
                                                decimal Beloebmoms = Math.Round((Linienettosalgsbelob * MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                                Bevaegelse.VAT = (Beloebmoms * -1);
                                                Bevaegelse.CurencyVAT = (Beloebmoms * -1);
                                            }
                                            else
                                            {
                                                Bevaegelse.VAT = 0.00M;
                                                Bevaegelse.CurencyVAT = 0.00M;
                                            }

                                            Bevaegelse.Text = LineVareNr;
                                            Bevaegelse.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                            Bevaegelse.TaxCode = TaxCodeLine;

                                            // Discount items from vare, Lager and konto lines all
                                            // go into this one list and are posted together after
                                            // the loop.
                                            SysKlad_F_BundRabatKonto_Amount.Add(Bevaegelse);


                                        }

                                        #endregion
                                    }
                                    #endregion TryvareBeh
                                    catch (Exception ex)
                                    {
                                        // ExtraText keeps the exception text with the tag (#1),
                                        // which tells this handler apart from the Lager handler
                                        // (#2) and the konto handler (#3).
                                        MsgList _Msg = new MsgList();
                                        _Msg.Type = "ERROR";
                                        _Msg.NameLabel = "Bogfør købsordre";
                                        _Msg.Name = "systemkladde";
                                        _Msg.ShortText = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                        _Msg.Text = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                        _Msg.ExtraText = "(#1) " + ex.Message;
                                        _Msg.BreakSwitch = false;
                                        ErrorMsgList.Add(_Msg);
                                    }
                                }
                                // Lager items write a stock movement and book purchase and
                                // discount, but no cost or inventory lines. Serial and batch
                                // numbers are left empty. This check is not an else: the item
                                // types here do not overlap with the branch above.
                                if (itemVareType == LagerVareTyper.Lager)
                                {
                                    #region

                                    // The Lager try has its own handler. A failure logs an ERROR
                                    // tagged (#2) and the loop carries on with the next line.
                                    try
                                    {
                                        // The update-or-insert choice is the same as in the vare
                                        // branch, but the cost price model, the stock code and the
                                        // BatchSerie licence flag are not consulted here.
                                        if (identification_id > 0)
                                        {
                                            DataTable dtrans_id = new DataTable();
                                            dtrans_id = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);

                                            if (dtrans_id.Rows.Count == 1)
                                            {
                                                // The Lager update overwrites the same fields as the
                                                // vare update, except that serial and batch numbers
                                                // are cleared.
                                                dtrans_id.Rows[0]["trans_date"] = Velutcham_BilagsDato;
                                                dtrans_id.Rows[0]["line_status"] = 0;
                                                dtrans_id.Rows[0]["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                                dtrans_id.Rows[0]["annex_no"] = _bilagsnr;
                                                dtrans_id.Rows[0]["currency"] = Valuta;
                                                dtrans_id.Rows[0]["exchange_rate"] = Kurs;
                                                dtrans_id.Rows[0]["quantity"] = Antal;
                                                dtrans_id.Rows[0]["dimension"] = "";
                                                // Clearing these fields overwrites any serial or
                                                // batch text the existing row held before.
                                                dtrans_id.Rows[0]["serial_number"] = "";
                                                dtrans_id.Rows[0]["batch_number"] = "";
                                                dtrans_id.Rows[0]["closed"] = true;
                                                dtrans_id.Rows[0]["cost_price"] = SalesPrice;
                                                dtrans_id.Rows[0]["sales_price"] = ProjectSalespricePre;
                                                dtrans_id.Rows[0]["sales_price_rv"] = ProjectSalespricePost;
                                                dtrans_id.Rows[0]["amount_total"] = Beloeb;
                                                dtrans_id.Rows[0]["amount_total_rv"] = BeloebRV;
                                                dtrans_id.Rows[0]["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                                dtrans_id.Rows[0]["vat_amount"] = Moms;
                                                dtrans_id.Rows[0]["vat_amount_rv"] = MomsRV;
                                                dtrans_id.Rows[0]["line_discount"] = RabatPct;
                                                dtrans_id.Rows[0]["account"] = OrderKontoNr;
                                                dtrans_id.Rows[0]["account_name"] = OrderKontoNavn;
                                                dtrans_id.Rows[0]["bottom_discount"] = FordelingBundRabatPct;
                                                dtrans_id.Rows[0]["line_action"] = 1;
                                                dtrans_id.Rows[0]["trans_akt"] = 0;
                                                dtrans_id.Rows[0]["m_date"] = DateTime.Now;
                                                dtrans_id.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                                dtrans_id.Rows[0]["tax_code"] = tax_code_item;
                                                dtrans_id.Rows[0]["order_status"] = 5;
                                                dtrans_id.AcceptChanges();

                                                ToolLib.DbFunctionsAll.DataTableMergeRows(dtrans_id, _inventranstable);
                                            }
                                            else
                                            {
                                                DataRow dr21 = _inventranstable.NewRow();
                                                dr21["Company"] = GlobalVar.ActiveId;
                                                dr21["trans_date"] = Velutcham_BilagsDato;
                                                dr21["item_number"] = LineVareNr;
                                                dr21["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                                dr21["location_id"] = Lokation;
                                                dr21["line_type"] = (Antal > 0.00M) ? 1 : 0;
                                                dr21["line_status"] = 0;
                                                dr21["annex_no"] = _bilagsnr;
                                                dr21["currency"] = Valuta;
                                                dr21["exchange_rate"] = Kurs;
                                                dr21["quantity"] = Antal;
                                                dr21["dimension"] = "";
                                                dr21["serial_number"] = "";
                                                dr21["batch_number"] = "";
                                                dr21["closed"] = true;
                                                dr21["cost_price"] = SalesPrice;
                                                dr21["sales_price"] = ProjectSalespricePre;
                                                dr21["sales_price_rv"] = ProjectSalespricePost;
                                                dr21["amount_total"] = Beloeb;
                                                dr21["amount_total_rv"] = BeloebRV;
                                                dr21["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                                dr21["vat_amount"] = Moms;
                                                dr21["vat_amount_rv"] = MomsRV;
                                                dr21["line_discount"] = RabatPct;
                                                dr21["bottom_discount"] = FordelingBundRabatPct;
                                                dr21["account"] = OrderKontoNr;
                                                dr21["account_name"] = OrderKontoNavn;
                                                dr21["line_action"] = 1;
                                                dr21["trans_akt"] = 0;
                                                dr21["identification_id"] = 0;
                                                dr21["c_date"] = DateTime.Now;
                                                dr21["c_by"] = GlobalVar._CurrentUserId;
                                                dr21["m_date"] = DateTime.Now;
                                                dr21["m_by"] = GlobalVar._CurrentUserId;
                                                dr21["tax_code"] = tax_code_item;
                                                dr21["order_status"] = 5;
                                                _inventranstable.Rows.Add(dr21);
                                                dr21.AcceptChanges();
                                            }
                                        }
                                        else
                                        {
                                            DataRow dr2 = _inventranstable.NewRow();
                                            dr2["Company"] = GlobalVar.ActiveId;
                                            dr2["trans_date"] = Velutcham_BilagsDato;
                                            dr2["item_number"] = LineVareNr;
                                            dr2["posting_text"] = FakType + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                            // The new Lager movement takes the line's location,
                                            // which may be the inventory default chosen above.
                                            dr2["location_id"] = Lokation;
                                            dr2["line_type"] = (Antal > 0.00M) ? 1 : 0;
                                            dr2["line_status"] = 0;
                                            dr2["annex_no"] = _bilagsnr;
                                            dr2["currency"] = Valuta;
                                            dr2["exchange_rate"] = Kurs;
                                            // quantity is written with the sign of Antal, which
                                            // matches line_type 0 for zero or negative quantities.
                                            dr2["quantity"] = Antal;
                                            dr2["dimension"] = "";
                                            dr2["serial_number"] = "";
                                            dr2["batch_number"] = "";
                                            dr2["closed"] = true;
                                            dr2["cost_price"] = SalesPrice;
                                            dr2["sales_price"] = ProjectSalespricePre;
                                            dr2["sales_price_rv"] = ProjectSalespricePost;
                                            dr2["amount_total"] = Beloeb;
                                            dr2["amount_total_rv"] = BeloebRV;
                                            dr2["vat_code"] = Convert.ToString(Parameters.finance_settings.default_sales_vat);
                                            dr2["vat_amount"] = Moms;
                                            dr2["vat_amount_rv"] = MomsRV;
                                            dr2["line_discount"] = RabatPct;
                                            dr2["bottom_discount"] = FordelingBundRabatPct;
                                            dr2["account"] = OrderKontoNr;
                                            dr2["account_name"] = OrderKontoNavn;
                                            dr2["line_action"] = 1;
                                            dr2["trans_akt"] = 0;
                                            dr2["identification_id"] = 0;
                                            dr2["c_date"] = DateTime.Now;
                                            dr2["c_by"] = GlobalVar._CurrentUserId;
                                            dr2["m_date"] = DateTime.Now;
                                            dr2["m_by"] = GlobalVar._CurrentUserId;
                                            dr2["tax_code"] = tax_code_item;
                                            dr2["order_status"] = 5;
                                            _inventranstable.Rows.Add(dr2);
                                            dr2.AcceptChanges();
                                        }

                                        #region Varesalg

                                        // This account check and fallback mirror those of the vare
                                        // branch. The line-discount account is not replaced here,
                                        // so Lager lines always use the fixed line-discount
                                        // account.
                                        if (!string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            int ProductSalesAccountNo_int;
                                            int.TryParse(ProductSalesAccountNo, out ProductSalesAccountNo_int);

                                            if (Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == ProductSalesAccountNo_int).Any() == false)
                                            {
                                                MsgList _Msg = new MsgList();
                                                _Msg.Type = "WARNING";
                                                _Msg.NameLabel = "Bogfør købsordre";
                                                _Msg.Name = "Varesalg";
                                                _Msg.ShortText = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Kontonr " + ProductSalesAccountNo + " på kontering findes ikke";
                                                _Msg.Text = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Kontonr " + ProductSalesAccountNo + " på kontering findes ikke";
                                                _Msg.ExtraText = "";
                                                _Msg.BreakSwitch = false;
                                                ErrorMsgList.Add(_Msg);
                                                ProductSalesAccountNo = KontoDebetFakBareMoms;
                                            }
                                        }
                                        else if (string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            MsgList _Msg = new MsgList();
                                            _Msg.Type = "WARNING";
                                            _Msg.NameLabel = "Bogfør købsordre";
                                            _Msg.Name = "Varesalg";
                                            _Msg.ShortText = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Mangler kontonr på konteringen";
                                            _Msg.Text = "Varesalg er blevet sat på fejlkonto." + Environment.NewLine + "Mangler kontonr på konteringen";
                                            _Msg.ExtraText = "";
                                            _Msg.BreakSwitch = false;
                                            ErrorMsgList.Add(_Msg);
                                            ProductSalesAccountNo = KontoDebetFakBareMoms;
                                        }

                                        // Gross items of Lager lines go into the same collection
                                        // as those of vare lines, so both are summed together per
                                        // tax code, account and dimension.
                                        if (!string.IsNullOrEmpty(ProductSalesAccountNo))
                                        {
                                            PostingAnnex.CollectionFinancialItems Bevaegelse = new PostingAnnex.CollectionFinancialItems();
                                            Bevaegelse.AccountNo = ProductSalesAccountNo;
                                            Bevaegelse.Balance = (Math.Round((Antal * SalesPrice), 2, MidpointRounding.AwayFromZero));

                                            Bevaegelse.TaxCode = TaxCodeLine;

                                            if (MomsPct != 0.00M)
                                            {
                                                decimal Beloebmoms = (Antal * SalesPrice) * MomsPct / 100;
                                                Bevaegelse.VAT = (Math.Round(Beloebmoms, 2, MidpointRounding.AwayFromZero));
                                            }
                                            else
                                            {
                                                Bevaegelse.VAT = 0.00M;
                                            }

                                            Bevaegelse.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                            SysKlad_F_Amount.Add(Bevaegelse);




                                        }

                                        // The discount is worked out the same way as in the vare
                                        // branch, but only when a discount percentage is set.
                                        if (RabatPct != 0.00M)
                                        {
                                            // Example: 4 × 12.50 = 50.00 with Ialt 45.00 gives a
                                            // discount of 5.00, booked as −5.00. At 25% VAT it
                                            // carries −1.25.
                                            decimal Linienettosalgsbelob2 = Math.Round(Math.Round((Antal * SalesPrice), 2, MidpointRounding.AwayFromZero) - Beloeb, 2, MidpointRounding.AwayFromZero);

                                            PostingAnnex.CollectionFinancialItems Bevaegelse = new PostingAnnex.CollectionFinancialItems();

                                            Bevaegelse.AccountNo = LinjeRabatKonto;
                                            decimal _Amount = 0.00M;
                                            decimal _CurencyAmount = 0.00M;
                                            _Amount = Linienettosalgsbelob2;
                                            _CurencyAmount = Linienettosalgsbelob2;

                                            Bevaegelse.Amount = (_Amount * -1);
                                            Bevaegelse.CurencyAmount = (_CurencyAmount * -1);

                                            if (MomsPct != 0.00M)
                                            {
                                                decimal Beloebmoms = Math.Round((Linienettosalgsbelob2 * MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                                Bevaegelse.VAT = (Beloebmoms * -1);
                                                Bevaegelse.CurencyVAT = (Beloebmoms * -1);
                                            }
                                            else
                                            {
                                                Bevaegelse.VAT = 0.00M;
                                                Bevaegelse.CurencyVAT = 0.00M;
                                            }

                                            Bevaegelse.Text = LineVareNr;
                                            Bevaegelse.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                            Bevaegelse.TaxCode = TaxCodeLine;

                                            SysKlad_F_BundRabatKonto_Amount.Add(Bevaegelse);


                                        }

                                        #endregion
                                    }

                                    #endregion TryvareBeh
                                    catch (Exception ex)
                                    {
                                        MsgList _Msg = new MsgList();
                                        _Msg.Type = "ERROR";
                                        _Msg.NameLabel = "Bogfør købsordre";
                                        _Msg.Name = "systemkladde";
                                        _Msg.ShortText = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                        _Msg.Text = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                        _Msg.ExtraText = "(#2) " + ex.Message;
                                        _Msg.BreakSwitch = false;
                                        ErrorMsgList.Add(_Msg);
                                    }
                                }
                            }
                            else
                            {
                                // An unknown item number logs an ERROR that blocks the posting.
                                // The VAT block below still runs for the line, because it tests
                                // only the line type.
                                MsgList _Msg = new MsgList();
                                _Msg.Type = "ERROR";
                                _Msg.NameLabel = "Bogfør købsordre";
                                _Msg.Name = "Varenummer";
                                _Msg.ShortText = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") findes ikke!";
                                _Msg.Text = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") findes ikke!";
                                _Msg.ExtraText = "";
                                _Msg.BreakSwitch = false;
                                ErrorMsgList.Add(_Msg);
                            }
                        }
                        #endregion

                        #region Konto
                        else if (LineType == PurchaseLineTypes.konto)
                        {
                            // The konto handler tags its ERROR (#3). If the failure comes after
                            // the insert, the row is already in the journal table.
                            try
                            {
                                // Konto lines post straight to the account given in the
                                // item-number field. The row is added and inserted at once with
                                // the current i, so konto lines come before all aggregated rows in
                                // line order.
                                DataRow dr = _Syskladde.NewRow();
                                dr["UserId"] = GlobalVar._CurrentUserId;
                                dr["Company"] = GlobalVar.ActiveId;
                                dr["LineNo"] = i;
                                dr["Dato"] = Velutcham_BilagsDato;
                                dr["BilagsNr"] = _bilagsnr;
                                dr["doc_type"] = doc_type_value;
                                // Every row is written with DType Finans except the supplier row
                                // at the end, which uses Kreditor.
                                dr["DType"] = "Finans";
                                // The item-number field is used directly as the ledger account.
                                // Unlike product accounts, it is not checked against the chart of
                                // accounts.
                                dr["DKontoNr"] = LineVareNr;
                                // The text is the line description followed by the supplier number
                                // and name in parentheses.
                                dr["Tekst"] = LineBetegnelse + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                // The konto row is booked at the rounded gross amount, quantity ×
                                // price. A discount on the line is booked as a separate item
                                // further down.
                                dr["Belob"] = Math.Round(Antal * SalesPrice, 2, MidpointRounding.AwayFromZero);

                                // The row VAT and its VAT code are set only when both the rate and
                                // the line's own Moms are non-zero. Otherwise the row is booked
                                // without VAT.
                                if (MomsPct != 0.00M && Moms != 0.00M)
                                {
                                    // Example: Antal 2 × 50.00 at 25 gives 25.00.
                                    decimal Beloebmoms = (Antal * SalesPrice) * MomsPct / 100;
                                    dr["Moms"] = Math.Round(Beloebmoms, 2, MidpointRounding.AwayFromZero);

                                    dr["MomsKode"] = MomsKodefaktura;
                                }
                                else
                                {
                                    dr["Moms"] = 0.00M;
                                    // An empty string marks a VAT-free row here and in every
                                    // section below.
                                    dr["MomsKode"] = "";
                                }

                                dr["MType"] = "";
                                dr["Mkonto"] = "";
                                dr["Dim"] = LineDim > 0 ? Convert.ToString(LineDim) : Dim;
                                // Valuta and Kurs are copied onto every journal row, so all rows
                                // of the document carry the order currency and the raw rate.
                                dr["Valuta"] = Valuta;
                                dr["Kurs"] = Kurs;

                                dr["tax_code"] = TaxCodeLine;


                                _Syskladde.Rows.Add(dr);
                                _Syskladde.AcceptChanges();

                                // DoInsert takes the row index i, which equals the row's position
                                // in _Syskladde. That holds because every added row increments i
                                // by exactly one, and the order of Add, insert and i++ must stay
                                // this way.
                                if (is_test == false)
                                {
                                    DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                }
                                i++;


                                // A konto line's discount is collected with the other discounts
                                // and posted later, always to the fixed line-discount account.
                                if (RabatPct != 0.00M)
                                {
                                    // Example: Antal 2 × 50.00 with Ialt 90.00 gives a discount of
                                    // 10.00, collected as −10.00.
                                    decimal Linienettosalgsbelob2 = Math.Round(Math.Round((Antal * SalesPrice), 2, MidpointRounding.AwayFromZero) - Beloeb, 2, MidpointRounding.AwayFromZero);

                                    PostingAnnex.CollectionFinancialItems Bevaegelse = new PostingAnnex.CollectionFinancialItems();

                                    Bevaegelse.AccountNo = LinjeRabatKonto;
                                    decimal _Amount = 0.00M;
                                    decimal _CurencyAmount = 0.00M;

                                    _Amount = Linienettosalgsbelob2;
                                    _CurencyAmount = Linienettosalgsbelob2;

                                    Bevaegelse.Amount = (_Amount * -1);
                                    Bevaegelse.CurencyAmount = (_CurencyAmount * -1);

                                    if (MomsPct != 0.00M)
                                    {
                                        decimal Beloebmoms = Math.Round((Linienettosalgsbelob2 * MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                                        Bevaegelse.VAT = (Beloebmoms * -1);
                                        Bevaegelse.CurencyVAT = (Beloebmoms * -1);
                                    }
                                    else
                                    {
                                        Bevaegelse.VAT = 0.00M;
                                        Bevaegelse.CurencyVAT = 0.00M;
                                    }

                                    Bevaegelse.Text = LineVareNr;
                                    Bevaegelse.Dimension = LineDim > 0 ? Convert.ToString(LineDim) : Dim;

                                    Bevaegelse.TaxCode = TaxCodeLine;

                                    SysKlad_F_BundRabatKonto_Amount.Add(Bevaegelse);



                                }
                            }
                            catch (Exception ex)
                            {
                                MsgList _Msg = new MsgList();
                                _Msg.Type = "ERROR";
                                _Msg.NameLabel = "Bogfør købsordre";
                                _Msg.Name = "systemkladde";
                                _Msg.ShortText = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                _Msg.Text = "BilagsNr " + Convert.ToString(FakNr) + ", Varenummer (" + LineVareNr + ") fejlede ved oprettelse af systemkladde!";
                                _Msg.ExtraText = "(#3) " + ex.Message;
                                _Msg.BreakSwitch = false;
                                ErrorMsgList.Add(_Msg);
                            }
                        }
                        #endregion

                        // VAT is worked out per line from the line's tax code and its net total
                        // Beloeb, not from the VAT amounts on the lines. Both vare and konto lines
                        // contribute.
                        if (LineType == PurchaseLineTypes.vare || LineType == PurchaseLineTypes.konto)
                        {
                            #region Moms

                            // All four values are declared inside the block, so one line's
                            // accounts and amounts never leak into the next line.
                            string _VATBooks = "";
                            string _VATBooksOffSet = "";
                            decimal _BeloebmomsVAT = 0.00M;
                            decimal _BeloebmomsOffSetVAT = 0.00M;

                            // The tax code record is looked up by id in the in-memory VAT code
                            // list. An id with no record gives null.
                            tax_code TaxCodeLineData = Landaro.Functions.InMemoryLists.VatCodes().Where(w => w.id == TaxCodeLine).FirstOrDefault();
                            if (TaxCodeLineData != null && String.IsNullOrEmpty(TaxCodeLineData.vat_account) && !Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.KontoNr == TaxCodeLineData.vat_account).Any())
                            {
                                // This replaces the code's VAT account with the default VAT
                                // account. The object comes from the in-memory VAT code list, so
                                // the change is there for later lookups of the same code.
                                TaxCodeLineData.vat_account = Convert.ToString(Parameters.finance_settings.default_account_vat);
                            }

                            // A code without an import offset account is ordinary deductible VAT:
                            // one VAT line and no counter line. Credit is set per line, and the
                            // value passed on to posting is the one left by the last booked line.
                            if (String.IsNullOrEmpty(TaxCodeLineData?.vat_import_offset_account))
                            {
                                Credit = true;

                                string CheckAccount = "";
                                // Tax code 0 leaves _VATBooks empty, so no VAT item is collected
                                // for the line.
                                if (TaxCodeLine > 0)
                                {
                                    CheckAccount = "";
                                    if (TaxCodeLineData != null)
                                    {
                                        CheckAccount = TaxCodeLineData.vat_account;
                                    }

                                    if (CheckAccount != "")
                                    {
                                        // Here the VAT account is matched as a string against
                                        // KontoNr, unlike the integer account_no comparison used
                                        // for product accounts.
                                        if (Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.KontoNr == CheckAccount).Count() > 0)
                                        {
                                            _VATBooks = CheckAccount;
                                        }
                                        else
                                        {
                                            MsgList _Msg = new MsgList();
                                            _Msg.Type = "WARNING";
                                            _Msg.NameLabel = "Bogfør købsordre";
                                            _Msg.Name = "Moms";
                                            _Msg.ShortText = "Moms er blevet sat på fejlkonto";
                                            _Msg.Text = "Moms er blevet sat på fejlkonto. Finanskonto " + CheckAccount + " findes ikke";
                                            _Msg.ExtraText = "(1)";
                                            _Msg.BreakSwitch = false;
                                            ErrorMsgList.Add(_Msg);
                                            _VATBooks = KontoDebetFakBareMoms;
                                        }
                                    }
                                    else
                                    {
                                        // When the tax code has no record, or its VAT account is
                                        // an empty string, the VAT goes to the error account
                                        // without any warning.
                                        _VATBooks = KontoDebetFakBareMoms;
                                    }
                                }

                                // A missing record or rate leaves vatRate2 at 0, so the collected
                                // VAT is 0.
                                decimal vatRate2; decimal.TryParse(Convert.ToString(TaxCodeLineData?.vat_rate), out vatRate2);
                                // Example: Beloeb 27.00 at a rate of 25 gives 6.75. The amount is
                                // left unrounded here and rounded only after summing per tax code.
                                _BeloebmomsVAT = Beloeb * vatRate2 / 100;
                                // Ordinary VAT has no offset. An OffsetAmountVAL of 0 later
                                // selects the single-row case when VAT is posted.
                                _BeloebmomsOffSetVAT = 0.00M;
                            }
                            else
                            {
                                // This branch is reached only with a non-null record, because a
                                // null record makes the offset-account test above true.
                                Credit = false;
                                int CheckAccount = 0;
                                int CheckOffsetAccount = 0;
                                decimal _BeloebmomsRate = 0.00M;

                                if (TaxCodeLine > 0)
                                {
                                    CheckAccount = 0;
                                    _BeloebmomsRate = 0.00M;
                                    CheckOffsetAccount = 0;

                                    if (TaxCodeLineData != null)
                                    {
                                        // Both accounts are parsed as integers, so a non-numeric
                                        // account becomes 0 and fails the check below.
                                        int.TryParse(Convert.ToString(TaxCodeLineData.vat_account), out CheckAccount);
                                        decimal.TryParse(Convert.ToString(TaxCodeLineData.vat_rate), out _BeloebmomsRate);
                                        int.TryParse(Convert.ToString(TaxCodeLineData.vat_import_offset_account), out CheckOffsetAccount);

                                        if (_BeloebmomsRate > 0.00M && CheckAccount != 0 && CheckOffsetAccount != 0)
                                        {
                                            // Both accounts are looked up by integer account_no.
                                            // Each one that is missing falls back to the error
                                            // account on its own, with its own warning.
                                            if (Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == CheckAccount).FirstOrDefault() != null)
                                            {
                                                _VATBooks = CheckAccount.ToString();
                                            }
                                            else
                                            {
                                                MsgList _Msg = new MsgList();
                                                _Msg.Type = "WARNING";
                                                _Msg.NameLabel = "Bogfør købsordre";
                                                _Msg.Name = "Moms";
                                                _Msg.ShortText = "Moms er blevet sat på fejlkonto";
                                                _Msg.Text = "Kan ikke finde konto " + CheckAccount.ToString() + Environment.NewLine + "Moms er blevet sat på fejlkonto";
                                                _Msg.ExtraText = "(3)";
                                                _Msg.BreakSwitch = false;
                                                ErrorMsgList.Add(_Msg);
                                                _VATBooks = KontoDebetFakBareMoms;
                                            }

                                            if (Landaro.Functions.InMemoryLists.FinancialAccounts().Where(w => w.account_no == CheckOffsetAccount).FirstOrDefault() != null)
                                            {
                                                _VATBooksOffSet = CheckOffsetAccount.ToString();
                                            }
                                            else
                                            {
                                                MsgList _Msg = new MsgList();
                                                _Msg.Type = "WARNING";
                                                _Msg.NameLabel = "Bogfør købsordre";
                                                _Msg.Name = "Omvendt moms";
                                                _Msg.ShortText = "Omvendt moms er blevet sat på fejlkonto";
                                                _Msg.Text = "Kan ikke finde konto " + CheckOffsetAccount.ToString() + Environment.NewLine + "Omvendt moms er blevet sat på fejlkonto";
                                                _Msg.ExtraText = "";
                                                _Msg.BreakSwitch = false;
                                                ErrorMsgList.Add(_Msg);
                                                _VATBooksOffSet = KontoDebetFakBareMoms;
                                            }
                                        }
                                    }
                                }

                                // The record cannot be null here, so its rate is read without a
                                // null check. The amounts are computed even when the checks above
                                // left _VATBooks empty.
                                decimal _BeloebmomsRateVAT; decimal.TryParse(Convert.ToString(TaxCodeLineData.vat_rate), out _BeloebmomsRateVAT);
                                _BeloebmomsVAT = Beloeb * _BeloebmomsRateVAT / 100;
                                // Example: 27.00 at 25% gives 6.75 on the VAT account and −6.75 on
                                // the offset account.
                                _BeloebmomsOffSetVAT = _BeloebmomsVAT * -1;
                            }

                            // An item is collected only when a VAT account was found. A
                            // reverse-charge code that fails the rate or account checks keeps
                            // _VATBooks empty and adds nothing.
                            if (_VATBooks != "")
                            {
                                // OffsetTaxCode gets the same line tax code, so the VAT row and
                                // the offset row of one code carry the same tax code.
                                PostingAnnex.CollectionVATItems _CollMoms = new PostingAnnex.CollectionVATItems();
                                _CollMoms.AccountNo = _VATBooks;
                                _CollMoms.AmountVAL = _BeloebmomsVAT;
                                _CollMoms.TaxCode = TaxCodeLine;
                                _CollMoms.OffsetAccountNo = _VATBooksOffSet;
                                _CollMoms.OffsetAmountVAL = _BeloebmomsOffSetVAT;
                                _CollMoms.OffsetTaxCode = TaxCodeLine;
                                SysKlad_MomsKonto_Amount.Add(_CollMoms);
                            }

                            #endregion
                        }

                        // The line is marked with line_action 5 whether or not it was booked or
                        // logged an error.
                        ThisOrderLines[LineCount].line_action = 5;
                    }
                    #endregion

                    #region Bogføring
                    // Journal rows are built only when no ERROR has been logged so far. WARNING
                    // entries do not block posting, because each of them has already redirected
                    // its amount to the error account. An ERROR from any line skips all aggregated
                    // rows below. The konto lines already inserted above stay in the table.
                    if (ErrorMsgList.Where(w => w.Type == "ERROR").Any() == false)
                    {
                        decimal _Beloeb = 0.00M;
                        decimal _Moms = 0.00M;
                        string _posttekst = "";
                        #region Varesalg

                        decimal _totalAmount_saljes = 0.00M;
                        decimal _totalAmount_COGS = 0.00M;
                        string BookedAccount = "", BookedDim = "0";

                        // Purchase amounts are summed per tax code, account and dimension. Sorting
                        // makes identical account/dimension pairs adjacent, and the condition
                        // posts one row for the first item of each pair, carrying that pair's full
                        // sum. Example: two lines of 100.00 and 50.00 on the same account and
                        // dimension give a single row of 150.00.
                        foreach (int taxcode in SysKlad_F_Amount.Select(s => s.TaxCode).Distinct().ToList())
                        {
                            // BookedAccount restarts empty for each tax code, and every purchase
                            // item has a non-empty account. The first item of each tax code
                            // therefore always opens a new row, even when the previous tax code
                            // ended on the same account and dimension.
                            BookedAccount = "";
                            BookedDim = "0";

                            foreach (PostingAnnex.CollectionFinancialItems _colitems in SysKlad_F_Amount.Where(w => w.TaxCode == taxcode).OrderBy(ob => ob.AccountNo).ThenBy(ob => ob.Dimension))
                            {
                                _totalAmount_saljes = 0.00M;
                                _totalAmount_COGS = 0.00M;

                                // The three parts together mean "account or dimension changed".
                                // They must compare against the last posted pair; without that, a
                                // pair would be posted once for each item it holds.
                                if ((_colitems.AccountNo != BookedAccount && _colitems.Dimension == BookedDim) || (_colitems.AccountNo != BookedAccount && _colitems.Dimension != BookedDim) || (_colitems.AccountNo == BookedAccount && _colitems.Dimension != BookedDim))
                                {
                                    // Only a change of pair updates BookedAccount and BookedDim.
                                    // The next item of the same pair fails the condition and adds
                                    // no row.
                                    BookedAccount = _colitems.AccountNo;
                                    BookedDim = _colitems.Dimension;

                                    _totalAmount_saljes = SysKlad_F_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.Balance);

                                    // The row's VAT is the sum of the item VATs in the group, each
                                    // already rounded when collected. Example: 7.50 and 2.50 give
                                    // 10.00.
                                    decimal moms = SysKlad_F_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.VAT);

                                    DataRow dr = _Syskladde.NewRow();
                                    dr["UserId"] = GlobalVar._CurrentUserId;
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["LineNo"] = i;
                                    dr["Dato"] = Velutcham_BilagsDato;
                                    dr["BilagsNr"] = _bilagsnr;
                                    dr["doc_type"] = doc_type_value;
                                    dr["DType"] = "Finans";
                                    dr["DKontoNr"] = BookedAccount;
                                    dr["Tekst"] = "Varekøb (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                    // A VAT code is attached only when the group carries VAT, so
                                    // VAT-free purchase rows are posted without one.
                                    if (moms != 0.00M)
                                    {
                                        dr["MomsKode"] = MomsKodefaktura;
                                    }
                                    else
                                    {
                                        dr["MomsKode"] = "";
                                    }
                                    // Belob is the gross sum before line discount, and the
                                    // discount rows below reduce it.
                                    dr["Belob"] = _totalAmount_saljes;
                                    dr["MType"] = "";
                                    dr["Mkonto"] = "";
                                    // Dim is the grouped dimension string, which may be a line
                                    // dimension rather than the header's.
                                    dr["Dim"] = BookedDim;
                                    dr["Moms"] = moms;
                                    dr["Valuta"] = Valuta;
                                    dr["Kurs"] = Kurs;

                                    dr["tax_code"] = _colitems.TaxCode;

                                    _Syskladde.Rows.Add(dr);
                                    _Syskladde.AcceptChanges();

                                    // In test mode rows are only added to _Syskladde. i still
                                    // advances, so the numbering is the same as in a real run.
                                    if (is_test == false)
                                    {
                                        DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                    }
                                    i++;
                                }
                            }
                        }

                        _Beloeb = 0.00M;
                        _Moms = 0.00M;
                        _posttekst = "";

                        // Discount items are not grouped: every discounted line gets its own row,
                        // with the item number in the text.
                        foreach (int taxcode in SysKlad_F_BundRabatKonto_Amount.Select(s => s.TaxCode).Distinct().ToList())
                        {
                            BookedAccount = "";
                            BookedDim = "0";
                            _posttekst = "";

                            // Within one tax code the items come in the order they were collected,
                            // which is the order of the order lines.
                            foreach (PostingAnnex.CollectionFinancialItems _colitems in SysKlad_F_BundRabatKonto_Amount.Where(w => w.TaxCode == taxcode))
                            {
                                BookedAccount = _colitems.AccountNo;
                                _posttekst = _colitems.Text;
                                BookedDim = _colitems.Dimension;
                                _Beloeb = _colitems.Amount;
                                _Moms = _colitems.VAT;

                                DataRow dr = _Syskladde.NewRow();
                                dr["UserId"] = GlobalVar._CurrentUserId;
                                dr["Company"] = GlobalVar.ActiveId;
                                dr["LineNo"] = i;
                                dr["Dato"] = Velutcham_BilagsDato;
                                dr["BilagsNr"] = _bilagsnr;
                                dr["doc_type"] = doc_type_value;
                                dr["DType"] = "Finans";
                                dr["DKontoNr"] = BookedAccount;
                                dr["Tekst"] = "Linjerabat " + _posttekst + " (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                if (_Moms != 0.00M)
                                {
                                    dr["MomsKode"] = MomsKodefaktura;
                                }
                                else
                                {
                                    dr["MomsKode"] = "";
                                }
                                dr["Belob"] = _Beloeb;
                                dr["MType"] = "";
                                dr["Mkonto"] = "";
                                dr["Dim"] = BookedDim;
                                // The discount row carries its own negative VAT, and MomsKode is
                                // set only when that VAT is non-zero.
                                dr["Moms"] = _Moms;
                                dr["Valuta"] = Valuta;
                                dr["Kurs"] = Kurs;

                                dr["tax_code"] = _colitems.TaxCode;

                                _Syskladde.Rows.Add(dr);
                                _Syskladde.AcceptChanges();

                                if (is_test == false)
                                {
                                    DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                }
                                i++;
                            }
                        }

                        #endregion

                        #region COGS

                        _Beloeb = 0.00M;
                        _Moms = 0.00M;

                        // Cost lines are grouped by tax code, account and dimension in the same
                        // way as the purchase rows. They always carry VAT 0, so MomsKode stays
                        // empty.
                        foreach (int taxcode in SysKlad_F_COGS_Amount.Select(s => s.TaxCode).Distinct().ToList())
                        {
                            BookedAccount = "";
                            BookedDim = "0";

                            foreach (PostingAnnex.CollectionFinancialItems _colitems in SysKlad_F_COGS_Amount.Where(w => w.TaxCode == taxcode).OrderBy(ob => ob.AccountNo).ThenBy(ob => ob.Dimension))
                            {
                                _totalAmount_saljes = 0.00M;
                                _totalAmount_COGS = 0.00M;

                                if ((_colitems.AccountNo != BookedAccount && _colitems.Dimension == BookedDim) || (_colitems.AccountNo != BookedAccount && _colitems.Dimension != BookedDim) || (_colitems.AccountNo == BookedAccount && _colitems.Dimension != BookedDim))
                                {
                                    BookedAccount = _colitems.AccountNo;
                                    BookedDim = _colitems.Dimension;

                                    // Example: two PerBog lines of −27.00 and −13.50 on the same
                                    // account and dimension give one row of −40.50.
                                    _totalAmount_COGS = SysKlad_F_COGS_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.Balance);

                                    decimal moms = SysKlad_F_COGS_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.VAT);

                                    DataRow dr = _Syskladde.NewRow();
                                    dr["UserId"] = GlobalVar._CurrentUserId;
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["LineNo"] = i;
                                    dr["Dato"] = Velutcham_BilagsDato;
                                    dr["BilagsNr"] = _bilagsnr;
                                    dr["doc_type"] = doc_type_value;
                                    dr["DType"] = "Finans";
                                    dr["DKontoNr"] = BookedAccount;
                                    dr["Tekst"] = "Varetilgang (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                    if (moms != 0.00M)
                                    {
                                        dr["MomsKode"] = MomsKodefaktura;
                                    }
                                    else
                                    {
                                        dr["MomsKode"] = "";
                                    }
                                    dr["Belob"] = _totalAmount_COGS;
                                    dr["MType"] = "";
                                    dr["Mkonto"] = "";
                                    dr["Dim"] = BookedDim;
                                    dr["Moms"] = moms;
                                    dr["Valuta"] = Valuta;
                                    dr["Kurs"] = Kurs;

                                    dr["tax_code"] = _colitems.TaxCode;

                                    _Syskladde.Rows.Add(dr);
                                    _Syskladde.AcceptChanges();

                                    if (is_test == false)
                                    {
                                        DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                    }
                                    i++;
                                }
                            }
                        }
                        #endregion

                        #region Inventory Value

                        _Beloeb = 0.00M;
                        _Moms = 0.00M;

                        // Inventory lines are grouped in the same way and mirror the cost rows
                        // with the opposite sign.
                        foreach (int taxcode in SysKlad_F_InventoryValue_Amount.Select(s => s.TaxCode).Distinct().ToList())
                        {
                            BookedAccount = "";
                            BookedDim = "0";

                            foreach (PostingAnnex.CollectionFinancialItems _colitems in SysKlad_F_InventoryValue_Amount.Where(w => w.TaxCode == taxcode).OrderBy(ob => ob.AccountNo).ThenBy(ob => ob.Dimension))
                            {
                                _totalAmount_saljes = 0.00M;
                                _totalAmount_COGS = 0.00M;

                                if ((_colitems.AccountNo != BookedAccount && _colitems.Dimension == BookedDim) || (_colitems.AccountNo != BookedAccount && _colitems.Dimension != BookedDim) || (_colitems.AccountNo == BookedAccount && _colitems.Dimension != BookedDim))
                                {
                                    BookedAccount = _colitems.AccountNo;
                                    BookedDim = _colitems.Dimension;

                                    // Example: the lines from the cost example give one row of
                                    // +40.50 on their inventory account.
                                    _totalAmount_COGS = SysKlad_F_InventoryValue_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.Balance);

                                    decimal moms = SysKlad_F_InventoryValue_Amount.Where(w => w.TaxCode == taxcode && w.AccountNo == BookedAccount && w.Dimension == BookedDim).Sum(s => s.VAT);

                                    DataRow dr = _Syskladde.NewRow();
                                    dr["UserId"] = GlobalVar._CurrentUserId;
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["LineNo"] = i;
                                    dr["Dato"] = Velutcham_BilagsDato;
                                    dr["BilagsNr"] = _bilagsnr;
                                    dr["doc_type"] = doc_type_value;
                                    dr["DType"] = "Finans";
                                    dr["DKontoNr"] = BookedAccount;
                                    dr["Tekst"] = "Lagerværdi (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                    if (moms != 0.00M)
                                    {
                                        dr["MomsKode"] = MomsKodefaktura;
                                    }
                                    else
                                    {
                                        dr["MomsKode"] = "";
                                    }
                                    dr["Belob"] = _totalAmount_COGS;
                                    dr["MType"] = "";
                                    dr["Mkonto"] = "";
                                    dr["Dim"] = BookedDim;
                                    dr["Moms"] = moms;
                                    dr["Valuta"] = Valuta;
                                    dr["Kurs"] = Kurs;
                                    dr["tax_code"] = _colitems.TaxCode;

                                    _Syskladde.Rows.Add(dr);
                                    _Syskladde.AcceptChanges();

                                    if (is_test == false)
                                    {
                                        DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                    }
                                    i++;
                                }
                            }
                        }

                        #endregion

                        #region Bundrabat

                        // The bottom discount is booked as one row, the negated difference between
                        // the subtotal and the taxable amount. Example: subtotal 1000.00 and
                        // taxable 900.00 give −100.00. The fallback to the error account only
                        // warns.
                        if (FordelingBundRabatPct != 0.00M)
                        {
                            string BundRabatAccount = Landaro.Functions.InMemoryLists.FixedAccounts().BundRabatKob;
                            if (BundRabatAccount == "" || BundRabatAccount == null)
                            {
                                MsgList _Msg = new MsgList();
                                _Msg.Type = "WARNING";
                                _Msg.NameLabel = "Bogfør købsordre";
                                _Msg.Name = "Bundrabat";
                                _Msg.ShortText = "Bundrabat er blevet sat på fejlkonto";
                                _Msg.Text = "Bundrabat er blevet sat på fejlkonto";
                                _Msg.ExtraText = "";
                                _Msg.BreakSwitch = false;
                                ErrorMsgList.Add(_Msg);
                                BundRabatAccount = KontoDebetFakBareMoms;
                            }

                            DataRow dr3 = _Syskladde.NewRow();
                            dr3["UserId"] = GlobalVar._CurrentUserId;
                            dr3["Company"] = GlobalVar.ActiveId;
                            // The bottom-discount row follows all grouped rows and takes the next
                            // value of i.
                            dr3["LineNo"] = i;
                            dr3["Dato"] = Velutcham_BilagsDato;
                            dr3["BilagsNr"] = _bilagsnr;
                            dr3["doc_type"] = doc_type_value;
                            dr3["DType"] = "Finans";
                            dr3["DKontoNr"] = BundRabatAccount;
                            dr3["Tekst"] = "Slutrabat (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                            // The bottom-discount row never carries VAT, so its MomsKode is always
                            // empty.
                            dr3["MomsKode"] = "";
                            dr3["Belob"] = ((FordelingSalgsprisEfterLinjerabat - FordelingMomsPligtigt) * -1) * sign;
                            dr3["MType"] = "";
                            dr3["Mkonto"] = "";
                            // This row always uses the header dimension, whatever dimensions the
                            // lines had.
                            dr3["Dim"] = Dim;
                            dr3["Moms"] = 0.00M;
                            dr3["Valuta"] = Valuta;
                            dr3["Kurs"] = Kurs;

                            dr3["tax_code"] = tax_code_item;

                            _Syskladde.Rows.Add(dr3);
                            _Syskladde.AcceptChanges();

                            if (is_test == false)
                            {
                                DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                            }
                            i++;

                        }
                        #endregion

                        #region Moms

                        // Moms
                        List<PostingAnnex.CollectionVATItems> _SysKlad_MomsKonto_Sum = new List<PostingAnnex.CollectionVATItems>();
                        // VAT is summed and rounded per tax code. Each group takes its accounts
                        // from its first item, so all lines sharing a tax code post to the same
                        // accounts. Example: 6.75 + 1.125 = 7.875, which becomes 7.88.
                        _SysKlad_MomsKonto_Sum = (from c in SysKlad_MomsKonto_Amount
                                                  group c by c.TaxCode
                                                  into g
                                                  select new PostingAnnex.CollectionVATItems
                                                  {
                                                      AccountNo = g.First().AccountNo,
                                                      AmountVAL = Math.Round(g.Sum(s => s.AmountVAL), 2, MidpointRounding.AwayFromZero),
                                                      TaxCode = g.First().TaxCode,
                                                      OffsetAccountNo = g.First().OffsetAccountNo,
                                                      OffsetAmountVAL = Math.Round(g.Sum(s => s.OffsetAmountVAL), 2, MidpointRounding.AwayFromZero),
                                                      OffsetTaxCode = g.First().OffsetTaxCode,
                                                  }).ToList();

                        foreach (PostingAnnex.CollectionVATItems XCollMomsKonto_Amount in _SysKlad_MomsKonto_Sum)
                        {
                            // A group with no offset amount is ordinary VAT and gets one row.
                            // Otherwise a VAT row and an offset row are posted, and they net to
                            // zero.
                            if (XCollMomsKonto_Amount.OffsetAmountVAL == 0.00M)
                            {
                                // Belob holds the VAT amount and Moms is 0, so this is a plain
                                // ledger amount on the VAT account. MomsKode is still set to the
                                // header VAT code.
                                DataRow dr5 = _Syskladde.NewRow();
                                dr5["UserId"] = GlobalVar._CurrentUserId;
                                dr5["Company"] = GlobalVar.ActiveId;
                                dr5["LineNo"] = i;
                                dr5["Dato"] = Velutcham_BilagsDato;
                                dr5["BilagsNr"] = _bilagsnr;
                                dr5["doc_type"] = doc_type_value;
                                dr5["DType"] = "Finans";
                                dr5["DKontoNr"] = XCollMomsKonto_Amount.AccountNo;
                                dr5["Tekst"] = "Moms (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                dr5["MomsKode"] = MomsKodefaktura;
                                dr5["Belob"] = XCollMomsKonto_Amount.AmountVAL;
                                dr5["MType"] = "";
                                dr5["Mkonto"] = "";
                                dr5["Dim"] = Dim;
                                dr5["Moms"] = 0.00M;
                                dr5["Valuta"] = Valuta;
                                dr5["Kurs"] = Kurs;

                                dr5["tax_code"] = XCollMomsKonto_Amount.TaxCode;

                                _Syskladde.Rows.Add(dr5);
                                _Syskladde.AcceptChanges();

                                if (is_test == false)
                                {
                                    DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                }
                                i++;

                            }
                            else
                            {
                                // The reverse-charge VAT row and its offset row share the text,
                                // the dimension and MomsKode. Only the account, amount and tax
                                // code field differ between them.
                                DataRow dr5 = _Syskladde.NewRow();
                                dr5["UserId"] = GlobalVar._CurrentUserId;
                                dr5["Company"] = GlobalVar.ActiveId;
                                dr5["LineNo"] = i;
                                dr5["Dato"] = Velutcham_BilagsDato;
                                dr5["BilagsNr"] = _bilagsnr;
                                dr5["doc_type"] = doc_type_value;
                                dr5["DType"] = "Finans";
                                dr5["DKontoNr"] = XCollMomsKonto_Amount.AccountNo;
                                dr5["Tekst"] = "Moms (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                dr5["MomsKode"] = MomsKodefaktura;
                                dr5["Belob"] = XCollMomsKonto_Amount.AmountVAL;
                                dr5["MType"] = "";
                                dr5["Mkonto"] = "";
                                dr5["Dim"] = Dim;
                                dr5["Moms"] = 0.00M;
                                dr5["Valuta"] = Valuta;
                                dr5["Kurs"] = Kurs;

                                dr5["tax_code"] = XCollMomsKonto_Amount.TaxCode;

                                _Syskladde.Rows.Add(dr5);
                                _Syskladde.AcceptChanges();

                                if (is_test == false)
                                {
                                    DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                }
                                i++;

                                // The offset row is added right after the VAT row, so each pair
                                // gets consecutive LineNo values.
                                DataRow dr6 = _Syskladde.NewRow();
                                dr6["UserId"] = GlobalVar._CurrentUserId;
                                dr6["Company"] = GlobalVar.ActiveId;
                                dr6["LineNo"] = i;
                                dr6["Dato"] = Velutcham_BilagsDato;
                                dr6["BilagsNr"] = _bilagsnr;
                                dr6["doc_type"] = doc_type_value;
                                dr6["DType"] = "Finans";
                                // The offset account may be the error account, if its lookup
                                // failed while the line was read.
                                dr6["DKontoNr"] = XCollMomsKonto_Amount.OffsetAccountNo;
                                dr6["Tekst"] = "Moms (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                                dr6["MomsKode"] = MomsKodefaktura;
                                dr6["Belob"] = XCollMomsKonto_Amount.OffsetAmountVAL;
                                dr6["MType"] = "";
                                dr6["Mkonto"] = "";
                                dr6["Dim"] = Dim;
                                dr6["Moms"] = 0.00M;
                                dr6["Valuta"] = Valuta;
                                dr6["Kurs"] = Kurs;

                                dr6["tax_code"] = XCollMomsKonto_Amount.OffsetTaxCode;

                                _Syskladde.Rows.Add(dr6);
                                _Syskladde.AcceptChanges();

                                if (is_test == false)
                                {
                                    DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                                }
                                i++;
                            }



                        }
                        #endregion

                        #region Afrunding

                        // A non-zero rounding amount is posted to the rounding account. It was
                        // already set to fall back to the error account at the start, so the check
                        // here only warns again if that account is empty too.
                        if (Afrunding != 0.00M)
                        {
                            if (AfrundingKonto == "" || AfrundingKonto == null)
                            {
                                MsgList _Msg = new MsgList();
                                _Msg.Type = "WARNING";
                                _Msg.NameLabel = "Bogfør købsordre";
                                _Msg.Name = "Afrunding";
                                _Msg.ShortText = "Afrunding er blevet sat på fejlkonto";
                                _Msg.Text = "Afrunding er blevet sat på fejlkonto";
                                _Msg.ExtraText = "";
                                _Msg.BreakSwitch = false;
                                ErrorMsgList.Add(_Msg);
                                AfrundingKonto = KontoDebetFakBareMoms;
                            }

                            DataRow dr2 = _Syskladde.NewRow();
                            dr2["UserId"] = GlobalVar._CurrentUserId;
                            dr2["Company"] = GlobalVar.ActiveId;
                            dr2["LineNo"] = i;
                            dr2["Dato"] = Velutcham_BilagsDato;
                            dr2["BilagsNr"] = _bilagsnr;
                            dr2["doc_type"] = doc_type_value;
                            dr2["DType"] = "Finans";
                            dr2["DKontoNr"] = AfrundingKonto;
                            dr2["Tekst"] = "Afrunding (K:" + OrderKontoNr + " N:" + OrderKontoNavn + ")";
                            dr2["MomsKode"] = "";
                            // sign is 1, so the rounding amount is booked exactly as stated on the
                            // header, positive or negative.
                            dr2["Belob"] = Afrunding * sign;
                            dr2["MType"] = "";
                            dr2["Mkonto"] = "";
                            dr2["Dim"] = Dim;
                            dr2["Moms"] = 0.00M;
                            dr2["Valuta"] = Valuta;
                            dr2["Kurs"] = Kurs;

                            dr2["tax_code"] = tax_code_item;

                            _Syskladde.Rows.Add(dr2);
                            _Syskladde.AcceptChanges();

                            if (is_test == false)
                            {
                                DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                            }
                            i++;
                        }
                        #endregion

                        #region Debitor

                        // The supplier row carries the negated document total and VAT, and
                        // balances all rows above. Example: an invoice total of 1250.00 with
                        // 250.00 VAT gives −1250.00 and −250.00. It is skipped when the order has
                        // no supplier number.
                        if (OrderKontoNr != "")
                        {
                            DataRow dr4 = _Syskladde.NewRow();
                            dr4["UserId"] = GlobalVar._CurrentUserId;
                            dr4["Company"] = GlobalVar.ActiveId;
                            dr4["LineNo"] = i;
                            dr4["Dato"] = Velutcham_BilagsDato;
                            dr4["BilagsNr"] = _bilagsnr;
                            dr4["doc_type"] = doc_type_value;
                            // DType Kreditor appears only on this row, and DKontoNr then holds the
                            // supplier number instead of a ledger account.
                            dr4["DType"] = "Kreditor";
                            dr4["DKontoNr"] = OrderKontoNr;
                            // The text is FakType followed by the supplier's own document number.
                            dr4["Tekst"] = FakType + " " + LeverandorsOrdreNr;
                            dr4["MomsKode"] = MomsKodefaktura;
                            // Example: an invoice of 1250.00 gives −1250.00, and a credit note of
                            // −500.00 gives +500.00.
                            dr4["Belob"] = (IAlt * -1) * sign;
                            dr4["MType"] = "";
                            dr4["Mkonto"] = "";
                            dr4["Dim"] = Dim;
                            // The supplier row's VAT is the header Moms, negated, not the sum of
                            // the VAT rows posted above.
                            dr4["Moms"] = (FordelingMomsBeloeb * -1) * sign;
                            dr4["Valuta"] = Valuta;
                            dr4["Kurs"] = Kurs;

                            dr4["tax_code"] = tax_code_item;

                            _Syskladde.Rows.Add(dr4);
                            _Syskladde.AcceptChanges();

                            if (is_test == false)
                            {
                                DbFunctionsAll.DoInsert(_Syskladde, i, 0, false);
                            }
                            i++;
                        }
                        #endregion

                    }
                    #endregion

                    // When is_test is true, the journal rows are still built in _Syskladde but
                    // nothing is inserted, posted, archived or deleted. Callers can therefore
                    // inspect the would-be journal without side effects.
                    if (is_test == false)
                    {
                        // This second check stops the posting whenever an ERROR was logged, even
                        // though konto rows may already have been inserted into the journal during
                        // the loop.
                        if (ErrorMsgList.Where(w => w.Type == "ERROR").Any() == false)
                        {
                            // Everything below depends on trans_akt and lnkluind, which are
                            // produced by this posting call. Stock movements, the archive move and
                            // the serial/batch rows must all run after it and only when it returns
                            // true. A false return is reported as an imbalance in the journal.
                            if (BogførSystemKladdeBuy("L", DatoForfald, 0, out trans_akt, out lnkluind, Credit, LeverandorsOrdreNr, _bilagsnr, OrderKontoNavn))
                            {
                                // Cost prices are written only after posting succeeded. Each
                                // changed price is updated through UpdateKostPris, and the
                                // in-memory product list also gets the new value, even when it is
                                // unchanged.
                                if (costPriceUpdate == true && CostPriceNewOld.Rows.Count > 0)
                                {
                                    // CostPriceNewOld holds one row per item, so each item's price
                                    // is updated at most once per posting.
                                    for (int collecRow = 0; collecRow < CostPriceNewOld.Rows.Count; collecRow++)
                                    {
                                        decimal tmpNew = 0.00M;
                                        // Reading the value back through its string form with
                                        // TryParse gives 0 if the cell is empty.
                                        decimal.TryParse(Convert.ToString(CostPriceNewOld.Rows[collecRow]["KostPris"]), out tmpNew);

                                        decimal tmpOld = 0.00M;
                                        decimal.TryParse(Convert.ToString(CostPriceNewOld.Rows[collecRow]["KostPrisOld"]), out tmpOld);

                                        // Decimals compare by value, so 25.0 and 25.00 count as
                                        // equal and no update is made.
                                        if (tmpNew != tmpOld)
                                        {
                                            UpdateKostPris(CostPriceNewOld.Rows[collecRow]["VareNr"].ToString(), tmpNew, tmpOld);
                                        }

                                        // Errors while refreshing the in-memory product are
                                        // ignored, so a cache failure never undoes a posting that
                                        // already succeeded.
                                        try
                                        {
                                            // The product is fetched again from the in-memory
                                            // list, and a missing product is simply skipped.
                                            product_static_list prod = ProductTools.GetStaticProduct(CostPriceNewOld.Rows[collecRow]["VareNr"].ToString());
                                            if (prod != null)
                                            {
                                                decimal.TryParse(Convert.ToString(CostPriceNewOld.Rows[collecRow]["KostPris"]), out decimal _value);
                                                prod.StdKost = _value;
                                            }
                                        }
                                        catch
                                        {

                                        }
                                    }
                                }

                                if (_inventranstable.Rows.Count > 0)
                                {
                                    // Rows are written in the order they were added, which follows
                                    // the order of the item lines.
                                    for (int _itemcount = 0; _itemcount < _inventranstable.Rows.Count; _itemcount++)
                                    {
                                        long _identification_id = 0;
                                        long.TryParse(_inventranstable.Rows[_itemcount]["identification_id"].ToString(), out _identification_id);

                                        string _itemNumber = _inventranstable.Rows[_itemcount]["item_number"].ToString();

                                        // Each stock movement row is stamped with the trans_akt
                                        // returned by the posting. This links it to the booked
                                        // transaction, so it can only happen after
                                        // BogførSystemKladdeBuy succeeds.
                                        _inventranstable.Rows[_itemcount]["trans_akt"] = trans_akt;
                                        _inventranstable.AcceptChanges();

                                        if (is_test == false)
                                        {
                                            // Rows whose identification_id was above zero came
                                            // from an existing transaction merged in earlier, so
                                            // they are updated by id. Rows created here carry
                                            // identification_id 0 and are inserted. Both calls run
                                            // on the shared tracking connection and transaction.
                                            if (_identification_id > 0)
                                            {
                                                // Both writes take part in GlobalVar.Transaction on
                                                // the tracking connection.
                                                DbFunctionsAll.DoUpdateTA(_inventranstable, _itemcount, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }
                                            else
                                            {
                                                DbFunctionsAll.DoInsertTA(_inventranstable, _itemcount, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                            }
                                        }
                                    }
                                }

                                // The system journal is cleared again once posting has succeeded,
                                // so the next posting starts empty. It was also cleared at the
                                // start of this method.
                                DBSysKladdeFunc.DeleteSysKladde();
                                // The order is moved to the archive before the serial and batch
                                // rows are written. Those rows need the returned New_hvd_id as
                                // their purch_id.
                                New_hvd_id = MoveToBooked_Purch_Enclosure(ThisOrderDetail, ThisOrderLines, _bilagsnr, trans_akt, lnkluind);

                                #region serie og batch

                                // Serial and batch rows are written under the same licence flag
                                // that decided whether they were queued during the loop.
                                if (LicenseUtils.BatchSerie == true)
                                {
                                    string inven_serie_no_id = "";
                                    int _invoice_id = 0;

                                    // Rows are inserted in the order they were queued: for each
                                    // line, the batch row first and then its serial rows.
                                    for (int x = 0; x < list_inven_Serie_no.Count(); x++)
                                    {
                                        inven_serie_no_id = "";
                                        list_inven_Serie_no[x].purch_id = New_hvd_id;
                                        list_inven_Serie_no[x].purch_no = _bilagsnr;
                                        list_inven_Serie_no[x].trans_akt = trans_akt;
                                        // If one serial/batch insert fails, the loop stops. Items
                                        // after it are not written and their sold-serial updates
                                        // are not matched.
                                        if (db_batch_serie_func.create_inven_serie_no_TA(list_inven_Serie_no[x]) == false) break;

                                        // When pre-sold serials exist, the identity of the row
                                        // just inserted is read back. It is stored as invoice_id
                                        // on the queued update whose serial matches, compared
                                        // without regard to case.
                                        if (list_inven_Serie_no_new.Count() > 0)
                                        {
                                            inven_serie_no_id = module_functions.get_identity_from_table_WOC("inven_serie_no", conn.cn);
                                            if (inven_serie_no_id != "")
                                            {
                                                int _idx = -1;

                                                // If several queued updates share a serial,
                                                // FindIndex picks the first, ignoring case.
                                                _idx = list_inven_Serie_no_new.FindIndex(a => a.serie_number.Equals(list_inven_Serie_no[x].serie_number, StringComparison.OrdinalIgnoreCase));
                                                if (_idx >= 0)
                                                {
                                                    // A non-numeric or zero identity leaves the queued
                                                    // row's invoice_id at 0, the value it was created
                                                    // with.
                                                    int.TryParse(inven_serie_no_id, out _invoice_id);
                                                    if (_invoice_id > 0)
                                                    {
                                                        list_inven_Serie_no_new[_idx].invoice_id = _invoice_id;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // The queued pre-sold serial rows are updated last, with the
                                    // archive id, the document number and trans_akt of this
                                    // posting.
                                    if (list_inven_Serie_no_new.Count() > 0)
                                    {
                                        for (int x2 = 0; x2 < list_inven_Serie_no_new.Count(); x2++)
                                        {
                                            list_inven_Serie_no_new[x2].purch_id = New_hvd_id;
                                            list_inven_Serie_no_new[x2].purch_no = _bilagsnr;
                                            list_inven_Serie_no_new[x2].trans_akt = trans_akt;
                                            // The same stop-on-first-failure rule applies to
                                            // updates of serial numbers that were sold before they
                                            // were purchased.
                                            if (db_batch_serie_func.update_inven_serie_no_TA(list_inven_Serie_no_new[x2]) == false) break;
                                        }
                                    }
                                }
                                #endregion

                                // The temporary purchase order is deleted last, only after
                                // posting, stock movements and the archive move have run. If an
                                // exception occurs earlier, the temporary order is left in place.
                                DBPurchFunc.DeletePurch_TMP(ThisOrderDetail.id);
                                Success = true;
                            }
                            else
                            {
                                // A false return from posting is recorded with the journal's
                                // current imbalance. The temporary order, the stock movements and
                                // the cost prices are all left untouched.
                                MsgList _Msg = new MsgList();
                                // The imbalance text is read from the journal after the failed
                                // posting. The rows built here stay in _Syskladde for the caller.
                                _Msg.Type = "ERROR";
                                _Msg.NameLabel = "Bogfør købsordre";
                                _Msg.Name = "systemkladde";
                                _Msg.ShortText = "Købsfaktura kunne ikke bogføres! Kladde er i ubalance med " + DBSysKladdeFunc.ReturnSysKladdeInBlance() + " !";
                                _Msg.Text = "Købsfaktura kunne ikke bogføres! Kladde er i ubalance med " + DBSysKladdeFunc.ReturnSysKladdeInBlance() + " !";
                                _Msg.ExtraText = "(#1)";
                                _Msg.BreakSwitch = false;
                                ErrorMsgList.Add(_Msg);
                                Success = false;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception outside the per-line handlers stops the whole posting and is
                // logged as an ERROR. Steps that already ran, such as journal inserts or the
                // archive move, are not undone here.
                MsgList _Msg = new MsgList();
                _Msg.Type = "ERROR";
                _Msg.NameLabel = "Bogfør købsordre";
                _Msg.Name = "Bogføring af Købsordre";
                _Msg.ShortText = "Købsfaktura kunne ikke bogføres!";
                _Msg.Text = "Købsfaktura kunne ikke bogføres!";
                // ExtraText holds only the exception message, without an item number, since the
                // failing step is not tied to a line here.
                _Msg.ExtraText = ex.Message;
                _Msg.BreakSwitch = false;
                ErrorMsgList.Add(_Msg);
                Success = false;
            }

            // This is the final gate: any ERROR in the list, including ones logged by caught
            // per-line exceptions, turns the result into false. That holds even if posting itself
            // went through.
            if (ErrorMsgList.Where(w => w.Type == "ERROR").Any() == true)
            {
                Success = false;
            }
            return Success;
        }
    }
}
