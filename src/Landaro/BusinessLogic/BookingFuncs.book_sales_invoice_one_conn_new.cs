/*
 * Turns one temporary sales draft into posted records in three phases, and the order of the phases
 * matters. First the draft header and lines are loaded, converted into typed lists, renumbered and
 * recalculated. A single loop over the lines then fills separate in-memory lists for revenue, line
 * discount, consumption, stock value, direct finance lines, stock entries and batch/serial rows.
 * Next, those lists are merged into one ordered journal, which is checked and then handed to
 * book_system_kladde_sales; that call yields the posting id and the finance and customer entries.
 * Only after that is the tracked transaction opened, the final number drawn and stamped, the
 * header and lines archived, documents and batch/serial data moved, and the draft deleted before
 * the commit or rollback. State is shared through class and global members: _runWaitForm,
 * sales_settings, inventory_settings, GlobalVar and SqlTracking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SplashScreen;
using System.IO;
using ToolLib;
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.debtor_transactions;
using static Landaro.Utilities.Enities.system_kladde_sales;
using static Landaro.Utilities.Enities.kont_sale;
using static Landaro.Utilities.Enities.sales_line_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.inven_transaction;
using static Landaro.Utilities.Enities.accounting_record;
using Landaro.Parameters;
using Landaro.Functions;
using static Landaro.Functions.GlobalFunctions;
using list_functions = Landaro.Utilities.Enities.kont_sale;
using InvenTransactions = Landaro.Utilities.inven_transaction.InvenTransactions;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts one draft sales document as a finished invoice or credit note. It loads the draft
        /// header and lines, fills in their accounts and totals, and builds journal lines for
        /// revenue, line discount, consumption, stock value, bottom discount, VAT and the customer
        /// entry. If the journal passes its check, it writes finance, customer and stock entries,
        /// the archived header and lines, document links and batch/serial records inside one
        /// tracked transaction. It returns true only when that transaction was committed.
        /// _bilagsType receives the document type chosen here (4 invoice, 5 credit note).
        /// _bogf_bilagsNr receives the final number, and FakHvd_id receives the identity of the
        /// archived header.
        /// </summary>
        public bool book_sales_invoice_one_conn_new(ref int _bilagsType, string _nummer_serie, ref int _bogf_bilagsNr, int FakHvd_tmp_id, bool show_loader, ref DataTable _Syskladde, StreamWriter _logfile, ref int FakHvd_id, ref string error_msg, ref string _error_accont_used, int annex_no, InvoiceMethod _InvoiceMethod, SqlDataAdapter da, SqlConnection cn)
        {
            string strField = "Antal";
            if (_InvoiceMethod == InvoiceMethod.FromSalesIn)
                strField = "LevAntal";
            // _runWaitForm is a member of the class, not a local. It is created only when
            // show_loader is set, and every later use of it is guarded by the same flag, so
            // callers that pass false never touch it.
            if (show_loader)
                _runWaitForm = new SplashScreen.CWaitFormSmall();
            // ok starts true and is set to false only while the lines are read or a precondition
            // is missing. From the booking call on, it is overwritten with the result of each
            // later phase, and its final value is what the method returns.
            Boolean ok = true;
            // Stays -1 until book_system_kladde_sales hands back the posting id. That id is then
            // stamped as trans_akt on the stock entries and batch/serial rows, and is passed with
            // the archived header and every archived line.
            long system_kladde_trans_akt = -1;
            // Filled by the booking call. Its text form is passed to create_fakhvd and
            // create_faklin together with the posting id.
            Guid recordrowid;
            bool tracking_has_errors = false;
            bool calc_without_vat_amt = false;
            int _affected = 0;
            // Passed unchanged as the rounding argument of calc_sales_lines; nothing else in this
            // method reads it.
            int _rund = 5;
            // Working copy of the document type. It starts as the caller's value, is set to 4 or 5
            // once the header total is known, is written on every journal record as doc_type, and
            // is copied back to _bilagsType at the end. If the posting block is never reached, the
            // caller's value comes back unchanged.
            int _bilagstype = _bilagsType;
            // One counter numbers all journal records across every section below, so each section
            // continues where the previous one stopped. The archive loop reuses it from 0.
            int _lineno = 0;
            string _fejlkonto = "";
            string _Rabatkonto = "";
            string _Afrundkonto = "";
            // Keeps the discount account from the finance setup (or the error account) so that
            // each line can switch _Rabatkonto to its own sales account and the next line can
            // switch it back.
            string _Rabatkonto_tmp = "";

            // Per-line revenue records. The consumption, stock-value and line-discount lists below
            // are filled the same way, and each list is turned into journal lines in its own
            // section after the loop.
            List<accounting_record_1> amount_accounting_record = new List<accounting_record_1>();
            List<accounting_record_1> vareforbrug_accounting_record = new List<accounting_record_1>();
            List<accounting_record_1> lagerforbrug_accounting_record = new List<accounting_record_1>();
            List<accounting_record_1> linjerabat_accounting_record = new List<accounting_record_1>();
            // Journal records built directly from finance lines (DebitorAccount lines) while the
            // loop runs. They are renumbered later so they follow the revenue lines.
            List<SystemKladdeSales> syskladde_amount = new List<SystemKladdeSales>();
            // Stock entries to write. inven_trans_save is only scratch space that receives an
            // existing entry loaded for a line.
            List<InvenTransactions> inven_trans = new List<InvenTransactions>();
            List<InvenTransactions> inven_trans_save = new List<InvenTransactions>();
            DataTable dt_inven_trans = new DataTable();

            try
            {
                // The current system journal rows are loaded into the ref table. Only its layout
                // matters for the success path; when the journal check fails, the rejected records
                // are copied into this table and stored from it.
                _Syskladde = DAL.db_system_kladde_func.GetSysKladdeSales(da);
                dt_inven_trans = db_get_empty_tables_func.get_empty_table(da, "InvenTransactions");
                // Both tables start empty and only give the column layout. serie_tmp collects new
                // batch/serial rows for this sale, and serie_save collects existing purchase-side
                // rows whose trans_akt will be stamped.
                DataTable serie_tmp = db_get_empty_tables_func.get_empty_table(da, "inven_serie_no");
                DataTable serie_save = db_get_empty_tables_func.get_empty_table(da, "inven_serie_no");
                // An empty error account stops the whole posting further down with its own
                // message, because every other account lookup falls back to it.
                _fejlkonto = db_finance_accounts_func.get_error_account(da);
                _Rabatkonto = db_finance_accounts_func.get_line_discount_sale_account(da);
                _Afrundkonto = db_finance_accounts_func.get_rounding_account(da);
                // Rounding and line-discount postings fall back to the error account when no
                // account is set up.
                if (_Afrundkonto == "")
                    _Afrundkonto = _fejlkonto;
                if (_Rabatkonto == "")
                    _Rabatkonto = _fejlkonto;
                _Rabatkonto_tmp = _Rabatkonto;
                // The chart of accounts is read once. Every account check below filters this table
                // by KontoNr instead of querying the database again.
                DataTable dt_finans_accounts = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);
                // Header and lines of the draft are read by the same FakHvd_tmp_id; the lines are
                // selected by their header id.
                DataTable dt_fakhvd_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);
                DataTable dt_faklin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);
                DataTable dt_SalesAccounting = db_accounting_func.get_sales_accounting(da);

                // Both settings objects are loaded here before anything reads them. The excise
                // check below, the default location and the line-discount choice all read these
                // members.
                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                inventory_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                Boolean income_xml_kladde_correct = true;
                if (income_xml_kladde_correct)
                {
                    // The excise tax is added as an extra line before any totals are computed. A
                    // negative amount is entered as quantity -1 with positive amounts, so the line
                    // total keeps the negative sign.
                    if (sales_settings.excise_tax_caculate == true && sales_settings.excise_tax_item_no != "")
                    {
                        decimal _excise_tax_hvd = 0.0m;
                        // A DBNull or missing value prints as an empty string, TryParse fails and
                        // the amount stays 0, so no excise line is added.
                        decimal.TryParse(dt_fakhvd_tmp.Rows[0]["excise_tax_hvd"].ToString(), out _excise_tax_hvd);
                        decimal _excise_tax_hvd_RV = 0.0m;
                        decimal.TryParse(dt_fakhvd_tmp.Rows[0]["excise_tax_hvd_RV"].ToString(), out _excise_tax_hvd_RV);
                        // An excise line is added only when both amounts have the same sign. Mixed
                        // signs or a zero in either amount add nothing. For example, 30.00 and
                        // 30.00 give quantity 1 at 30.00.
                        if (_excise_tax_hvd > 0.00m && _excise_tax_hvd_RV > 0.00m)
                        {
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, 1.00m, _excise_tax_hvd, _excise_tax_hvd_RV, dt_fakhvd_tmp, ref dt_faklin_tmp);
                        }
                        else if (_excise_tax_hvd < 0.00m && _excise_tax_hvd_RV < 0.00m)
                        {
                            // For example, -30.00 and -30.00 become quantity -1 with price 30.00,
                            // so the line total is -30.00.
                            InsertAfgiftLinje(sales_settings.excise_tax_item_no, -1.00m, _excise_tax_hvd * -1, _excise_tax_hvd_RV * -1, dt_fakhvd_tmp, ref dt_faklin_tmp);
                        }
                    }
                }

                List<kont_sale_line> kont_sale = new List<kont_sale_line>();
                // The sales accounting setup is turned into a list; it is used only by
                // get_sales_item_accounting below.
                kont_sale = list_functions.gen_kont_sale_list(dt_SalesAccounting);

                List<sales_head_data> sales_head = new List<sales_head_data>();
                sales_head = list_converter.make_sales_head_data_list_from_table(dt_fakhvd_tmp);

                List<sales_line_data> sales_lines = new List<sales_line_data>();
                // The excise row was added to dt_faklin_tmp before this conversion. Moving the
                // excise step after this call would leave the excise line out of every posting.
                sales_lines = list_converter.make_sales_line_data_list_from_table(dt_faklin_tmp);

                //Opdater linine numre først - for at undgå hængepartier
                short _LinieNr_tmp = 1;
                // Lines are renumbered 1, 2, 3… in their current order. Stock and batch/serial
                // records use this number as their sales id.
                for (int i = 0; i < sales_lines.Count(); i++)
                {
                    // LinieNr is a short, so Convert.ToInt16 throws once the counter passes 32767.
                    // The outer catch then turns that into a false result with no message.
                    sales_lines[i].LinieNr = _LinieNr_tmp;
                    _LinieNr_tmp = Convert.ToInt16(_LinieNr_tmp + 1);
                }

                // Item accounts are filled in only when there is a sales setup, a header, at least
                // one line and an error account. Each later step runs only if the one before it
                // succeeded.
                if (kont_sale.Count() > 0 && sales_head.Count() >= 1 && sales_lines.Count() >= 1 && _fejlkonto != "")
                    income_xml_kladde_correct = get_sales_item_accounting(sales_head, sales_lines, kont_sale, _fejlkonto, ref _error_accont_used);

                if (income_xml_kladde_correct == true)
                    income_xml_kladde_correct = calc_sales_lines(sales_head, sales_lines, _rund, false, false);

                if (income_xml_kladde_correct == true)
                    income_xml_kladde_correct = calc_head_totals_tax_to_subtotal(ref sales_head, sales_lines);

                DataTable dtItem = new DataTable();
                DataTable _Dsp_kassekladde = new DataTable();
                // Customer number, name and header dimension are read once from the header. Number
                // and name are written into the "(D:… N:…)" text of nearly every record, and dim_1
                // is the dimension used when a line has none.
                string str_kundenr = "";
                string kundenavn = "";
                string dim_1 = "";

                if (income_xml_kladde_correct == true)
                {
                    // *********************************
                    // Start bogføring i system kladden
                    // *********************************

                    if (show_loader)
                    {
                        _runWaitForm.Show();
                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                        MyAssemblyInfo.Copyright);
                    }
                }

                // Posting needs exactly one header, at least one line and an error account. Every
                // account that cannot be resolved falls back to that error account.
                if (sales_lines.Count() > 0 && sales_head.Count() == 1 && _fejlkonto != "")
                {
                    decimal _SalesAmount = 0.00m;
                    // Every header value is read through ToString and TryParse. A null nullable
                    // prints as an empty string, so the value becomes 0 instead of throwing.
                    decimal.TryParse(sales_head[0].Ialt.ToString(), out _SalesAmount);

                    decimal _SalesAmountRV = 0.00m;
                    decimal.TryParse(sales_head[0].SubtotalRV.ToString(), out _SalesAmountRV);

                    decimal _SalesAmountVat = 0.00m;
                    decimal.TryParse(sales_head[0].MomspligtigtRV.ToString(), out _SalesAmountVat);
                    decimal _SalesAmountVatrv = 0.0m;
                    decimal.TryParse(sales_head[0].MomsRV.ToString(), out _SalesAmountVatrv);

                    decimal _SalesAmountRV2 = 0.00m;
                    decimal.TryParse(sales_head[0].IaltRV.ToString(), out _SalesAmountRV2);
                    string _valuta = sales_head[0].Valuta;
                    decimal _kurs = 0.0m;
                    decimal.TryParse(sales_head[0].Kurs.ToString(), out _kurs);
                    decimal _kursDIV100 = 0.0m;
                    // The rate is quoted per 100 units of the foreign currency, so it is divided
                    // by 100 before use. For example, a rate of 745 gives 7.45, and a foreign cost
                    // of 74.50 then converts to 10.00.
                    decimal.TryParse((_kurs / 100).ToString(), out _kursDIV100);
                    decimal _SalesAmountVatPct = 0.0m;
                    // The header VAT percent is compared with the tax code's rate below and is
                    // passed on to the booking call.
                    decimal.TryParse(sales_head[0].MomsPct.ToString(), out _SalesAmountVatPct);
                    DataTable dtTax_Code_tmp = new DataTable("tax_code_tmp");
                    int _tax_code = 0;
                    // The resolved _tax_code is used only as vat_code on the stock entries.
                    // Journal records take their VAT code from the header's MomsKode instead.
                    if (GlobalFunctionsFunc.ContainColumn("tax_code", dt_fakhvd_tmp))
                    {
                        int.TryParse(sales_head[0].tax_code.ToString(), out _tax_code);

                        if (_tax_code > 0)
                        {
                            dtTax_Code_tmp = db_tax_code_func.get_tax_code_by_id(_tax_code, da);
                            if (dtTax_Code_tmp.Rows.Count == 1)
                            {
                                decimal _VAT_Rate_db = 0.00m;
                                decimal.TryParse(dtTax_Code_tmp.Rows[0]["vat_rate"].ToString(), out _VAT_Rate_db);

                                // A tax code whose stored rate differs from the header's VAT
                                // percent is not trusted, and the company's standard VAT code is
                                // used instead. The same fallback applies when the code is
                                // missing, zero or not found.
                                if (_VAT_Rate_db != _SalesAmountVatPct)
                                    _tax_code = GlobalVar.ActiveStdMomsKode;
                            }
                            else
                            {
                                _tax_code = GlobalVar.ActiveStdMomsKode;
                            }
                        }
                        else
                        {
                            _tax_code = GlobalVar.ActiveStdMomsKode;
                        }
                    }
                    else
                    {
                        _tax_code = GlobalVar.ActiveStdMomsKode;
                    }

                    decimal _BundRabatPct = 0.00m;
                    decimal.TryParse(sales_head[0].BundRabatPct.ToString(), out _BundRabatPct);
                    str_kundenr = sales_head[0].FakKundeNr;
                    kundenavn = sales_head[0].FakKundeNavn;
                    dim_1 = sales_head[0].Dim;
                    FakturaCreatedFrom _createdfrom = FakturaCreatedFrom.Undefined;
                    int _created = 0;
                    // The stored number is cast straight to the enum. A number with no named
                    // member keeps its value and lands in the default branch of the switches
                    // below.
                    int.TryParse(sales_head[0].CreatedFrom.ToString(), out _created);

                    _createdfrom = (FakturaCreatedFrom)_created;
                    string _salgstype = "";

                    // The sign of the header total alone decides the document kind. Zero or
                    // positive makes an invoice with type 4; negative makes a credit note with
                    // type 5. R-Nota and point-of-sale origins keep their own text in either case.
                    if (_SalesAmount >= 0.00m)
                    {
                        _salgstype = "Faktura";
                        _bilagstype = 4;

                        switch (_createdfrom)
                        {
                            case FakturaCreatedFrom.RNota:
                                _salgstype = "R-Nota";
                                break;
                            case FakturaCreatedFrom.PointOfSales:
                                _salgstype = "P-Salg";
                                break;
                            default:
                                _salgstype = "Faktura";
                                break;
                        }
                    }
                    else
                    {
                        _salgstype = "Kreditnota";
                        _bilagstype = 5;

                        switch (_createdfrom)
                        {
                            case FakturaCreatedFrom.RNota:
                                _salgstype = "R-Nota";
                                break;
                            case FakturaCreatedFrom.PointOfSales:
                                _salgstype = "P-Salg";
                                break;
                            default:
                                _salgstype = "Kreditnota";
                                break;
                        }
                    }

                    // One pass over all lines. Each line either adds to the in-memory lists or
                    // adds an error message; the database is only read here. line_action is set to
                    // 5 for every line that gets through without an exception.
                    for (int j = 0; j < sales_lines.Count(); j++)
                    {
                        // The discount account is reset for every line because the previous line
                        // may have switched it to its own sales account (see the line-discount
                        // setting below).
                        _Rabatkonto = _Rabatkonto_tmp;
                        int identity = 0;
                        int.TryParse(sales_lines[j].id.ToString(), out identity);

                        decimal _qty = 0.00m;
                        decimal.TryParse(sales_lines[j].Antal.ToString(), out _qty);

                        decimal _SalesAmountLine = 0.00m;
                        // Read with the same null-to-zero rule as the header. Some branches below
                        // read Ialt, Moms, IaltRV and MomsRV through .Value instead; a null there
                        // throws and ends in this line's catch.
                        decimal.TryParse(sales_lines[j].Pris.ToString(), out _SalesAmountLine);

                        decimal _SalesAmountLineRV = 0.00m;
                        decimal.TryParse(sales_lines[j].PrisRV.ToString(), out _SalesAmountLineRV);

                        decimal _SalesAmountLineTotal = 0.00m;
                        decimal.TryParse(sales_lines[j].Ialt.ToString(), out _SalesAmountLineTotal);

                        decimal _SalesAmountLineTotalRV = 0.00m;
                        decimal.TryParse(sales_lines[j].IaltRV.ToString(), out _SalesAmountLineTotalRV);

                        decimal _SalesAmountLineVat = 0.00m;
                        decimal.TryParse(sales_lines[j].Moms.ToString(), out _SalesAmountLineVat);

                        decimal _SalesAmountLineVatRV = 0.00m;
                        decimal.TryParse(sales_lines[j].MomsRV.ToString(), out _SalesAmountLineVatRV);

                        decimal _SalesAmountLineVatPct = 0.00m;
                        decimal.TryParse(sales_lines[j].MomsPct.ToString(), out _SalesAmountLineVatPct);

                        decimal _DiscountPct = 0.00m;
                        decimal.TryParse(sales_lines[j].RabatPct.ToString(), out _DiscountPct);

                        decimal _SalesAmountLineCostOfGoods = 0.00m;
                        decimal.TryParse(sales_lines[j].VareKøbsPris.ToString(), out _SalesAmountLineCostOfGoods);

                        // Starts as the unconverted cost and is replaced by the converted cost
                        // only for a foreign-currency document with a positive rate and cost.
                        decimal _SalesAmountLineCostOfGoods2 = _SalesAmountLineCostOfGoods;

                        // Cost prices are held in the company currency. For a foreign-currency
                        // document they are converted into document currency, but only when both
                        // the rate and the cost are positive; otherwise the cost is used
                        // unchanged.
                        if (_valuta != GlobalVar.ActiveStdValuta)
                        {
                            if (_kursDIV100 > 0.00m && _SalesAmountLineCostOfGoods > 0.00m)
                                _SalesAmountLineCostOfGoods2 = _SalesAmountLineCostOfGoods / _kursDIV100;
                            else
                                _SalesAmountLineCostOfGoods2 = _SalesAmountLineCostOfGoods;
                        }
                        else
                        {
                            _SalesAmountLineCostOfGoods2 = _SalesAmountLineCostOfGoods;
                        }

                        // Unit cost multiplied by quantity, once unconverted and once converted.
                        // For example, cost 74.50 at rate 745 with quantity 2 gives 149.00
                        // unconverted and 20.00 converted.
                        decimal _SalesAmountLineCostOfGoods_forbrug = _SalesAmountLineCostOfGoods;
                        decimal _SalesAmountLineCostOfGoods_forbrug_RV = _SalesAmountLineCostOfGoods2;

                        // A zero quantity is not multiplied out. The consumption amount then holds
                        // the cost of one unit instead of zero.
                        if (_qty != 0.00m)
                        {
                            _SalesAmountLineCostOfGoods_forbrug = _qty * _SalesAmountLineCostOfGoods;
                            _SalesAmountLineCostOfGoods_forbrug_RV = _qty * _SalesAmountLineCostOfGoods2;
                        }
                        else
                        {
                            _SalesAmountLineCostOfGoods_forbrug = _SalesAmountLineCostOfGoods;
                            _SalesAmountLineCostOfGoods_forbrug_RV = _SalesAmountLineCostOfGoods2;
                        }

                        string ProductNo = sales_lines[j].VareNr;

                        int location_id_tmp = 0;
                        // Lokation and Dim are read as text; a value that is not a whole number
                        // leaves the id at 0, which means default location and header dimension
                        // below.
                        if (sales_lines[j].Lokation != null)
                            int.TryParse(sales_lines[j].Lokation.ToString(), out location_id_tmp);
                        int dim_id_tmp = 0;

                        if (sales_lines[j].Dim != null)
                            int.TryParse(sales_lines[j].Dim.ToString(), out dim_id_tmp);

                        // Lines without a location are placed on the default stock location from
                        // the inventory settings.
                        if (location_id_tmp == 0)
                        {
                            int std_location_id;
                            // If the default location cannot be parsed, location_id_tmp stays 0
                            // and the stock entry is written with location 0.
                            int.TryParse(inventory_settings.default_location.ToString(), out std_location_id);
                            location_id_tmp = std_location_id;
                        }

                        if (show_loader)
                            _runWaitForm.settext1("Opretter systemkladde - [ Behandler Linje " + (j + 1) + "/" + sales_lines.Count() + "]..");

                        try
                        {
                            // Varelinjer skal bookes på lager hvis der er varelinjer
                            // 
                            // Hvis Varelinetypen er "vare" så skal lagerbog og finanspost opdateres
                            // LineType 1 = produkt
                            int linetype_tmp = 0;
                            // Line type and item type are stored numbers cast to enums. A line
                            // type that is neither Product nor DebitorAccount adds no record at
                            // all and is only marked with line_action 5.
                            int.TryParse(sales_lines[j].LinieType.ToString(), out linetype_tmp);

                            int varetype_tmp = 0;
                            int.TryParse(sales_lines[j].Varetype.ToString(), out varetype_tmp);

                            LineTypes linjetype = LineTypes.Blank;
                            linjetype = (LineTypes)linetype_tmp;
                            LagerVareTyper vareType = (LagerVareTyper)varetype_tmp;
                            // Set to true only for a product line that reaches the item-type check
                            // and for a finance line. This keeps unknown items and other line
                            // types from producing a discount record.
                            bool book_line_discount = false;

                            // Only product lines with exactly one matching item produce stock and
                            // revenue records. An unknown item number adds a message and makes the
                            // whole posting fail, but the remaining lines are still processed so
                            // that every missing item is reported.
                            if (linjetype == LineTypes.Product)
                            {
                                dtItem.Clear();
                                // The item is looked up by item number each time; dtItem is reused
                                // across lines.
                                dtItem = DAL.db_products_func.get_product_by_product_no(ProductNo, true, da);

                                if (dtItem.Rows.Count == 1)
                                {
                                    Lagerkoder _lagerkode;
                                    int _lagerkode_db = 0;
                                    int.TryParse(dtItem.Rows[0]["Lagerkode"].ToString(), out _lagerkode_db);

                                    _lagerkode = (Lagerkoder)_lagerkode_db;

                                    // Produkt and N_åben are both treated as products. That
                                    // affects whether batch/serial numbers are read and how a
                                    // non-stock-controlled item's stock amounts are chosen.
                                    bool is_product = vareType == LagerVareTyper.Produkt || vareType == LagerVareTyper.N_åben;
                                    bool is_service = vareType == LagerVareTyper.Tjenesteydelse;

                                    // Stock entries are written for products, services, kits and
                                    // bills of materials that carry one of the three listed stock
                                    // codes. Other combinations still get revenue and discount
                                    // records, but no stock entry.
                                    if (is_product || is_service || vareType == LagerVareTyper.Samlevare || vareType == LagerVareTyper.Stykliste)
                                    {
                                        if (_lagerkode == Lagerkoder.Lagerstyret || _lagerkode == Lagerkoder.Selvbåret || _lagerkode == Lagerkoder.Ikke_lagerstyret)
                                        {
                                            int lagerlinje_id = 0; //Lagerpost - id
                                            // The renumbered LinieNr becomes sales_id on
                                            // batch/serial rows. The draft line id below is the
                                            // key into the temporary batch and serial tables.
                                            int.TryParse(sales_lines[j].LinieNr.ToString(), out lagerlinje_id);

                                            int _sales_line_id = 0; //Svender til salgslinje
                                            int.TryParse(sales_lines[j].id.ToString(), out _sales_line_id);

                                            DataTable _batch_no = new DataTable();
                                            string _batch_no_str = "";
                                            int _inven_serie_no_id = 0;
                                            DataTable _serie_no = new DataTable();
                                            string _serie_no_str = "";
                                            int _sales_line_inven_serie_no_id = 0;

                                            // Batch and serial numbers are read only for
                                            // non-service lines and only when the batch/serial
                                            // module is licensed.
                                            if (is_service == false && LicenseUtils.ModBatchSerie == true)
                                            {
                                                // Only the first batch row of the draft line is
                                                // used.
                                                _batch_no = db_batch_serie_func.get_SalesLine_batch_TMP(_sales_line_id, da);

                                                if (_batch_no.Rows.Count > 0)
                                                {
                                                    if (_batch_no.Rows[0]["batch_no"] != System.DBNull.Value)
                                                        _batch_no_str = _batch_no.Rows[0]["batch_no"].ToString();

                                                    if (_batch_no.Rows[0]["inven_serie_no_id"] != System.DBNull.Value)
                                                        int.TryParse(_batch_no.Rows[0]["inven_serie_no_id"].ToString(), out _inven_serie_no_id);
                                                    else
                                                        _inven_serie_no_id = 0;
                                                }

                                                // Every batch/serial row written for this sale
                                                // carries the Salgsbilag module.
                                                batch_seriel_line_module_type seriel_line_module = batch_seriel_line_module_type.Salgsbilag;
                                                batch_seriel_line_type seriel_line_type = batch_seriel_line_type.Blank;
                                                _serie_no = db_batch_serie_func.get_SalesLine_serie_TMP(_sales_line_id, da);

                                                // When serial numbers exist, each one becomes its
                                                // own row with quantity 1, and the row type tells
                                                // whether a batch number goes with it. A batch alone
                                                // becomes a single row carrying the full line
                                                // quantity.
                                                if (_serie_no.Rows.Count > 0)
                                                {
                                                    if (_batch_no_str != "")
                                                    {
                                                        // Register batch_no in the serie table!
                                                        seriel_line_type = batch_seriel_line_type.Batch_no;
                                                        DataRow dtrow = serie_tmp.NewRow();
                                                        dtrow["Company"] = GlobalVar.ActiveId;
                                                        dtrow["line_module"] = Convert.ToInt16(seriel_line_module);
                                                        dtrow["line_type"] = Convert.ToInt16(seriel_line_type);
                                                        dtrow["item_no"] = ProductNo;
                                                        dtrow["batch_no"] = _batch_no_str;
                                                        dtrow["serie_number"] = "";
                                                        dtrow["purch_no"] = System.DBNull.Value;
                                                        dtrow["purch_id"] = _inven_serie_no_id;
                                                        dtrow["purch_date"] = System.DBNull.Value;
                                                        dtrow["creditor_no"] = System.DBNull.Value;
                                                        dtrow["purch_quantity"] = System.DBNull.Value;
                                                        dtrow["rest_quantity"] = System.DBNull.Value;
                                                        // invoice_no gets the number passed in, and
                                                        // invoice_id is 0. Both are overwritten with the
                                                        // final number and the new header id just before the
                                                        // rows are inserted.
                                                        dtrow["invoice_no"] = _bogf_bilagsNr;
                                                        dtrow["invoice_id"] = 0;
                                                        dtrow["invoice_date"] = sales_head[0].BilagsDato;
                                                        dtrow["debitor_no"] = str_kundenr;
                                                        dtrow["sales_id"] = lagerlinje_id;
                                                        // The batch row carries the full line quantity,
                                                        // while each serial row below carries 1.
                                                        dtrow["sales_quantity"] = _qty;
                                                        serie_tmp.Rows.Add(dtrow);
                                                        serie_tmp.AcceptChanges();

                                                        // The purchase-side batch/serial record is queued
                                                        // for update only while its trans_akt is still
                                                        // empty. This prevents a record already tied to a
                                                        // posting from being stamped a second time.
                                                        if (_inven_serie_no_id > 0)
                                                        {
                                                            DataTable dtInvenSerieNo = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, da);

                                                            if (dtInvenSerieNo.Rows.Count == 1)
                                                            {
                                                                if (dtInvenSerieNo.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow dtrowInvenSerieNo = dtInvenSerieNo.Rows[0];
                                                                    serie_save.ImportRow(dtrowInvenSerieNo);
                                                                    serie_save.AcceptChanges();
                                                                }
                                                            }
                                                        }

                                                    }
                                                    else
                                                    {
                                                        seriel_line_type = batch_seriel_line_type.Serie_Only;
                                                    }

                                                    // For example, a line with quantity 3 and serial
                                                    // numbers S1, S2 and S3 gives three rows with
                                                    // quantity 1 each. With a batch, one more row holds
                                                    // the batch with quantity 3.
                                                    foreach (DataRow dtRow_serie_tmp in _serie_no.Rows)
                                                    {
                                                        if (_serie_no_str == "")
                                                        {
                                                            _serie_no_str = dtRow_serie_tmp["serie_no"].ToString();
                                                        }
                                                        else
                                                        {
                                                            // Several serial numbers are joined with "|" into
                                                            // the one text stored on the stock entry. For
                                                            // example, A1, A2 and A3 become "A1|A2|A3".
                                                            _serie_no_str = _serie_no_str + "|" + dtRow_serie_tmp["serie_no"].ToString();
                                                        }

                                                        if (dtRow_serie_tmp["inven_serie_no_id"] != System.DBNull.Value)
                                                            int.TryParse(dtRow_serie_tmp["inven_serie_no_id"].ToString(), out _sales_line_inven_serie_no_id);
                                                        else
                                                            _sales_line_inven_serie_no_id = 0;

                                                        // Register serie_no is the serie table!
                                                        DataRow dtrow = serie_tmp.NewRow();
                                                        dtrow["Company"] = GlobalVar.ActiveId;
                                                        dtrow["line_module"] = Convert.ToInt16(seriel_line_module);
                                                        dtrow["line_type"] = Convert.ToInt16(seriel_line_type);
                                                        dtrow["item_no"] = ProductNo;
                                                        dtrow["batch_no"] = _batch_no_str;
                                                        dtrow["serie_number"] = dtRow_serie_tmp["serie_no"].ToString();
                                                        dtrow["purch_no"] = System.DBNull.Value;
                                                        // Each serial row points to its own purchase-side
                                                        // record, not to the batch's record.
                                                        dtrow["purch_id"] = _sales_line_inven_serie_no_id;
                                                        dtrow["purch_date"] = System.DBNull.Value;
                                                        dtrow["creditor_no"] = System.DBNull.Value;
                                                        dtrow["purch_quantity"] = System.DBNull.Value;
                                                        dtrow["rest_quantity"] = System.DBNull.Value;
                                                        dtrow["invoice_no"] = _bogf_bilagsNr;
                                                        dtrow["invoice_id"] = 0;
                                                        dtrow["invoice_date"] = sales_head[0].BilagsDato;
                                                        dtrow["debitor_no"] = str_kundenr;
                                                        dtrow["sales_id"] = lagerlinje_id;
                                                        dtrow["sales_quantity"] = 1.00m;
                                                        serie_tmp.Rows.Add(dtrow);
                                                        serie_tmp.AcceptChanges();

                                                        // The same rule as for the batch applies: only a
                                                        // purchase-side record whose trans_akt is still
                                                        // empty is queued for the stamp.
                                                        if (_sales_line_inven_serie_no_id > 0)
                                                        {
                                                            DataTable dtInvenSerieNo = db_batch_serie_func.get_inven_serie_no(_sales_line_inven_serie_no_id, da);

                                                            if (dtInvenSerieNo.Rows.Count == 1)
                                                            {
                                                                if (dtInvenSerieNo.Rows[0]["trans_akt"] == DBNull.Value)
                                                                {
                                                                    DataRow dtrowInvenSerieNo = dtInvenSerieNo.Rows[0];
                                                                    serie_save.ImportRow(dtrowInvenSerieNo);
                                                                    serie_save.AcceptChanges();
                                                                }
                                                            }
                                                        }

                                                    }
                                                }
                                                else if (_batch_no_str != "")
                                                {
                                                    // Without serial numbers, a batch number alone
                                                    // produces one Batch_only row with the line
                                                    // quantity.
                                                    seriel_line_type = batch_seriel_line_type.Batch_only;
                                                    DataRow dtrow = serie_tmp.NewRow();
                                                    dtrow["Company"] = GlobalVar.ActiveId;
                                                    dtrow["line_module"] = Convert.ToInt16(seriel_line_module);
                                                    dtrow["line_type"] = Convert.ToInt16(seriel_line_type);
                                                    dtrow["item_no"] = ProductNo;
                                                    dtrow["batch_no"] = _batch_no_str;
                                                    dtrow["serie_number"] = "";
                                                    dtrow["purch_no"] = System.DBNull.Value;
                                                    dtrow["purch_id"] = _inven_serie_no_id;
                                                    dtrow["purch_date"] = System.DBNull.Value;
                                                    dtrow["creditor_no"] = System.DBNull.Value;
                                                    dtrow["purch_quantity"] = System.DBNull.Value;
                                                    dtrow["rest_quantity"] = System.DBNull.Value;
                                                    dtrow["invoice_no"] = _bogf_bilagsNr;
                                                    dtrow["invoice_id"] = 0;
                                                    dtrow["invoice_date"] = sales_head[0].BilagsDato;
                                                    dtrow["debitor_no"] = str_kundenr;
                                                    dtrow["sales_id"] = lagerlinje_id;
                                                    dtrow["sales_quantity"] = _qty;
                                                    serie_tmp.Rows.Add(dtrow);
                                                    serie_tmp.AcceptChanges();

                                                    if (_inven_serie_no_id > 0)
                                                    {
                                                        DataTable dtInvenSerieNo = db_batch_serie_func.get_inven_serie_no(_inven_serie_no_id, da);

                                                        if (dtInvenSerieNo.Rows.Count == 1)
                                                        {
                                                            if (dtInvenSerieNo.Rows[0]["trans_akt"] == DBNull.Value)
                                                            {
                                                                DataRow dtrowInvenSerieNo = dtInvenSerieNo.Rows[0];
                                                                serie_save.ImportRow(dtrowInvenSerieNo);
                                                                serie_save.AcceptChanges();
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // For stock-controlled and self-carried items, the
                                            // stock entry carries the line's cost. For a product
                                            // that is not stock-controlled, the amounts come from
                                            // the line's sales totals and the unit cost is left
                                            // unconverted.
                                            decimal _cost_price = _SalesAmountLineCostOfGoods2;
                                            // amount_total takes the converted cost total and
                                            // amount_total_rv the unconverted one. That is the
                                            // same pairing as amount_val and amount_rv on the
                                            // consumption records below.
                                            decimal _amount_total = _SalesAmountLineCostOfGoods_forbrug_RV;
                                            decimal _amount_total_rv = _SalesAmountLineCostOfGoods_forbrug;

                                            if (is_product && _lagerkode == Lagerkoder.Ikke_lagerstyret)
                                            {
                                                _cost_price = _SalesAmountLineCostOfGoods;
                                                _amount_total = _SalesAmountLineTotal;
                                                _amount_total_rv = _SalesAmountLineTotalRV;
                                            }

                                            long _identification_id = 0;
                                            long.TryParse(sales_lines[j].identification_id.ToString(), out _identification_id);

                                            DataTable dtInven_trans = new DataTable();
                                            // A positive identification_id means the line refers
                                            // to an existing stock entry, which is loaded here.
                                            if (_identification_id > 0)
                                                dtInven_trans = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                                            InvenTransactions isp = null;

                                            // A line that already points to exactly one stock
                                            // entry reuses that entry; it is later updated because
                                            // its id is non-zero. Otherwise a new entry is built,
                                            // and it is inserted because its id is still 0.
                                            if (dtInven_trans.Rows.Count == 1)
                                            {
                                                //update
                                                inven_trans_save = inven_transaction.gen_inven_transactions_list(dtInven_trans);

                                                // If the loaded data does not turn into exactly one
                                                // entry, isp stays null. The line then gets no stock
                                                // entry and no error is reported.
                                                if (inven_trans_save != null && inven_trans_save.Count() == 1)
                                                    isp = inven_trans_save[0];
                                            }
                                            else
                                            {
                                                // A new entry gets identification_id 0 and id 0;
                                                // because the id is 0, it is created rather than
                                                // updated when the entries are written.
                                                isp = new InvenTransactions();
                                                isp.Company = GlobalVar.ActiveId;
                                                isp.item_number = ProductNo;
                                                isp.location_id = location_id_tmp;
                                                // A positive quantity is recorded as a delivery (0).
                                                // Zero or negative quantities, as on credit notes,
                                                // are recorded as type 1.
                                                isp.line_type = _qty > 0.00m ? 0 : 1; // 0: udlevering / 1: ændring vare / 2: aflæs / 3: modtagelse
                                                isp.identification_id = 0;
                                                isp.c_date = DateTime.Now;
                                                isp.c_by = GlobalVar._CurrentUserId;
                                            }

                                            if (isp != null)
                                            {
                                                // The document date is turned into text and parsed
                                                // again with the current culture settings.
                                                isp.trans_date = DateTime.Parse(sales_head[0].BilagsDato.ToString());
                                                isp.line_status = 0; // 0: bogført / 1: rykket ud af lager
                                                // For example, an invoice for customer 1001 gets
                                                // "Faktura (D:1001 N:" followed by the customer name
                                                // and ")".
                                                isp.posting_text = _salgstype + " (D:" + str_kundenr + " N:" + kundenavn + ")";

                                                //opdater annex_no
                                                isp.annex_no = _bogf_bilagsNr;
                                                isp.currency = _valuta;
                                                isp.exchange_rate = _kurs;
                                                // Stock quantity and amounts are stored with the
                                                // opposite sign to the sales line. A sale therefore
                                                // lowers stock, and a credit note raises it.
                                                isp.quantity = _qty * -1;
                                                isp.dimension = "";
                                                isp.serial_number = _serie_no_str;
                                                isp.batch_number = _batch_no_str;
                                                // closed, line_action 0 and line_status 0 are fixed
                                                // values for every entry this method writes.
                                                // trans_akt 0 is replaced by the posting id before
                                                // saving.
                                                isp.closed = true;
                                                isp.cost_price = _cost_price;
                                                isp.sales_price = _SalesAmountLine;
                                                isp.sales_price_rv = _SalesAmountLineRV;
                                                isp.amount_total = _amount_total * -1;
                                                isp.amount_total_rv = _amount_total_rv * -1;
                                                // The header-level tax code, after its fallback to
                                                // the standard VAT code, is stored on every stock
                                                // entry of the document.
                                                isp.vat_code = _tax_code.ToString();
                                                isp.vat_amount = _SalesAmountLineVat * -1;
                                                isp.vat_amount_rv = _SalesAmountLineVatRV * -1;
                                                // The stored discounts are percentages, the line's
                                                // and the header's bottom discount, not amounts.
                                                isp.line_discount = _DiscountPct;
                                                isp.bottom_discount = _BundRabatPct;
                                                isp.account = str_kundenr;
                                                isp.account_name = kundenavn;
                                                isp.line_action = 0;
                                                isp.trans_akt = 0;
                                                isp.m_date = DateTime.Now;
                                                isp.m_by = GlobalVar._CurrentUserId;
                                                inven_trans.Add(isp);
                                            }
                                        }

                                        // Bogføring af omsætning
                                        // Hvis linjen indeholder en vare tages finansbogholderikontoen fra fanen finans
                                        // Mangler kontoen, sker posteringen på fejlkontoen
                                        string _SalesAccount = sales_lines[j].VareSalgsFinansNr;
                                        if (_SalesAccount == "")
                                            _SalesAccount = _fejlkonto;

                                        // The posting block requires a non-empty error account, so
                                        // _SalesAccount is never empty here and every accepted
                                        // product line adds one revenue record.
                                        if (_SalesAccount != "")
                                        {
                                            accounting_record_1 new_amount_accounting_record = new accounting_record_1();
                                            new_amount_accounting_record.account_no = _SalesAccount;

                                            // With a line discount, revenue is booked gross, as
                                            // quantity × price, and the discount goes to its own
                                            // record further down, so the two add up to the net
                                            // line. For example, 2 × 100.00 at 10% books -200.00
                                            // revenue and +20.00 discount, giving -180.00.
                                            if (_DiscountPct > 0.00m)
                                            {
                                                // Rounding is AwayFromZero. For example, 3 × 0.335 =
                                                // 1.005 rounds to 1.01, where the default banker's
                                                // rounding would give 1.00.
                                                decimal _SalesAmountLineTotalEXRabat = Math.Round(_qty * _SalesAmountLine, 2, MidpointRounding.AwayFromZero);
                                                decimal _SalesAmountLineTotalEXRabatRV = Math.Round(_qty * _SalesAmountLineRV, 2, MidpointRounding.AwayFromZero);
                                                decimal _Vatamount = 0.00m;
                                                decimal _Vatamountrv = 0.00m;
                                                if (_SalesAmountLineVatPct > 0.00m)
                                                {
                                                    // VAT on the gross amount, for example 200.00 at 25%
                                                    // gives 50.00, which is booked as -50.00.
                                                    _Vatamount = Math.Round(_SalesAmountLineTotalEXRabat * _SalesAmountLineVatPct / 100, 2, MidpointRounding.AwayFromZero);
                                                    _Vatamountrv = Math.Round(_SalesAmountLineTotalEXRabatRV * _SalesAmountLineVatPct / 100, 2, MidpointRounding.AwayFromZero);
                                                }
                                                new_amount_accounting_record.amount_val = _SalesAmountLineTotalEXRabat * -1;
                                                new_amount_accounting_record.vat_val = _Vatamount * -1;
                                                new_amount_accounting_record.amount_rv = _SalesAmountLineTotalEXRabatRV * -1;
                                                new_amount_accounting_record.vat_rv = _Vatamountrv * -1;
                                            }
                                            else
                                            {
                                                // Without a discount, the line's own net total and
                                                // VAT are posted as they are. The sign is reversed
                                                // because revenue is a credit.
                                                new_amount_accounting_record.amount_val = sales_lines[j].Ialt.Value * -1;
                                                new_amount_accounting_record.vat_val = sales_lines[j].Moms.Value * -1;
                                                new_amount_accounting_record.amount_rv = sales_lines[j].IaltRV.Value * -1;
                                                new_amount_accounting_record.vat_rv = sales_lines[j].MomsRV.Value * -1;
                                            }
                                            // A line's own numeric dimension wins. A line without
                                            // one uses the header dimension.
                                            new_amount_accounting_record.dimension = dim_id_tmp > 0 ? dim_id_tmp.ToString() : dim_1;
                                            amount_accounting_record.Add(new_amount_accounting_record);

                                            // Settings are read again on every line, so the
                                            // line-discount choice reflects what is stored at that
                                            // moment.
                                            sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                            // When line discounts are not booked separately, the
                                            // discount lands on the same sales account as the
                                            // revenue, with the error account as the last
                                            // fallback.
                                            if (sales_settings.sales_book_line_discount_separately == false)
                                            {
                                                _Rabatkonto = _SalesAccount;
                                                if (_Rabatkonto == "")
                                                    _Rabatkonto = _fejlkonto;
                                            }
                                            else
                                            {
                                                _Rabatkonto = _Rabatkonto_tmp;
                                            }
                                        }

                                        //****************************
                                        // Forbrug og lagerbogføring
                                        //****************************
                                        // _debit: Forbrugs beløb i kostværdi
                                        // _credit: Lagernetto beløb i kostværdi
                                        if (is_service == false && _lagerkode == Lagerkoder.Selvbåret)
                                        {
                                            // _account1: Forbrug
                                            string _ConsumptionAccount = sales_lines[j].VareForbrugFinansNr;

                                            // _account2: Lager
                                            string _StorageAccount = sales_lines[j].LagerFinansNr;

                                            // An empty consumption or stock account simply skips
                                            // that record. Unlike revenue, there is no fallback to
                                            // the error account.
                                            if (_ConsumptionAccount != "")
                                            {
                                                accounting_record_1 new_accounting_record = new accounting_record_1();
                                                new_accounting_record.account_no = _ConsumptionAccount;
                                                // Cost multiplied by quantity, with consumption
                                                // positive and stock value negative. For example,
                                                // quantity 2 at cost 40.00 gives +80.00 consumption
                                                // and -80.00 stock. A credit note with quantity -2
                                                // reverses both. Unlike the stock entry above, a
                                                // zero quantity gives 0 here.
                                                new_accounting_record.amount_val = Math.Round(_SalesAmountLineCostOfGoods2 * _qty, 2, MidpointRounding.AwayFromZero);
                                                new_accounting_record.vat_val = 0.00m;
                                                new_accounting_record.amount_rv = Math.Round(_SalesAmountLineCostOfGoods * _qty, 2, MidpointRounding.AwayFromZero);
                                                new_accounting_record.vat_rv = 0.00m;
                                                new_accounting_record.dimension = dim_id_tmp > 0 ? dim_id_tmp.ToString() : dim_1;
                                                vareforbrug_accounting_record.Add(new_accounting_record);
                                            }

                                            if (_StorageAccount != "")
                                            {
                                                accounting_record_1 new_accounting_record = new accounting_record_1();
                                                new_accounting_record.account_no = _StorageAccount;
                                                new_accounting_record.amount_val = Math.Round(_SalesAmountLineCostOfGoods2 * _qty * -1, 2, MidpointRounding.AwayFromZero);
                                                new_accounting_record.vat_val = 0.00m;
                                                new_accounting_record.amount_rv = Math.Round(_SalesAmountLineCostOfGoods * _qty * (-1), 2, MidpointRounding.AwayFromZero);
                                                new_accounting_record.vat_rv = 0.00m;
                                                new_accounting_record.dimension = dim_id_tmp > 0 ? dim_id_tmp.ToString() : dim_1;
                                                lagerforbrug_accounting_record.Add(new_accounting_record);
                                            }
                                        }

                                        book_line_discount = true;
                                    }
                                }
                                else
                                {
                                    // The message includes annex_no and the item number. Setting
                                    // ok to false stops the journal from being built after the
                                    // loop.
                                    error_msg = error_msg + "BilagsNr " + annex_no + ", Varenummer (" + sales_lines[j].VareNr + ") findes ikke: " + sales_lines[j].VareNr + "\n\n";
                                    ok = false;
                                }
                            }
                            else if (linjetype == LineTypes.DebitorAccount)
                            {
                                // Finanslinjer opsættes direkte i Systemkladden
                                SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                // A finance line goes straight into the journal on the account
                                // held in VareNr, instead of passing through the grouped revenue
                                // records.
                                new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                new_system_kladde.Company = GlobalVar.ActiveId;
                                new_system_kladde.LineNo = _lineno;
                                new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                                new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                new_system_kladde.doc_type = _bilagstype;
                                new_system_kladde.DType = "Finans";
                                // Only a null VareNr falls back to the error account. An empty
                                // string is kept as the account number.
                                new_system_kladde.DKontoNr = sales_lines[j].VareNr != null ? sales_lines[j].VareNr : _fejlkonto;
                                string _line_text = sales_lines[j].Betegnelse;
                                new_system_kladde.Tekst = _line_text + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                new_system_kladde.MomsKode = "";

                                if (_DiscountPct > 0.00m)
                                {
                                    // With a line discount, the gross amount is posted here and
                                    // the discount record below adds the difference.
                                    new_system_kladde.BelobRV = Math.Round(_qty * _SalesAmountLineRV, 2, MidpointRounding.AwayFromZero) * -1;
                                    new_system_kladde.BelobVAL = Math.Round(_qty * _SalesAmountLine, 2, MidpointRounding.AwayFromZero) * -1;

                                    if (_SalesAmountLineVatPct != 0.00m && _SalesAmountLineVat != 0.00m)
                                    {
                                        // VAT on a discounted finance line is computed from the
                                        // gross amount so that it matches the gross BelobVAL. The
                                        // separate discount record then carries the VAT
                                        // difference.
                                        decimal _Vatamount = _qty * _SalesAmountLine * _SalesAmountLineVatPct / 100;
                                        decimal _Vatamountrv = _qty * _SalesAmountLineRV * _SalesAmountLineVatPct / 100;
                                        new_system_kladde.MomsVAL = Math.Round(_Vatamount, 2, MidpointRounding.AwayFromZero) * -1;
                                        new_system_kladde.MomsRV = Math.Round(_Vatamountrv, 2, MidpointRounding.AwayFromZero) * -1;
                                        new_system_kladde.MomsKode = sales_head[0].MomsKode.ToString();
                                    }
                                    else
                                    {
                                        // With no VAT percent or no line VAT, the line's own VAT
                                        // values are posted and the VAT code stays empty.
                                        new_system_kladde.MomsRV = sales_lines[j].MomsRV.Value * -1;
                                        new_system_kladde.MomsVAL = sales_lines[j].Moms.Value * -1;
                                        new_system_kladde.MomsKode = "";
                                    }
                                }
                                else
                                {
                                    // Without a discount, the line's net total and VAT are posted
                                    // with reversed signs and the header's VAT code.
                                    new_system_kladde.BelobRV = sales_lines[j].IaltRV.Value * -1;
                                    new_system_kladde.BelobVAL = sales_lines[j].Ialt.Value * -1;
                                    new_system_kladde.MomsRV = sales_lines[j].MomsRV.Value * -1;
                                    new_system_kladde.MomsVAL = sales_lines[j].Moms.Value * -1;
                                    new_system_kladde.MomsKode = sales_head[0].MomsKode.ToString();
                                }

                                // As for product lines, the settings are reread, and the choice
                                // decides whether the discount lands on this finance line's own
                                // account.
                                sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                                if (sales_settings.sales_book_line_discount_separately == false)
                                {
                                    string _finance_account = "";
                                    if (sales_lines[j].VareNr != null)
                                        _finance_account = sales_lines[j].VareNr;
                                    _Rabatkonto = _finance_account;
                                    if (_Rabatkonto == "")
                                        _Rabatkonto = _fejlkonto;
                                }
                                else
                                {
                                    _Rabatkonto = _Rabatkonto_tmp;
                                }

                                new_system_kladde.MType = "";
                                new_system_kladde.Mkonto = "";
                                new_system_kladde.Dim = dim_id_tmp > 0 ? dim_id_tmp.ToString() : dim_1;
                                new_system_kladde.Valuta = sales_head[0].Valuta;
                                new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                                new_system_kladde.cdate = DateTime.Now;
                                syskladde_amount.Add(new_system_kladde);
                                // _lineno advances here already; the finance lines are renumbered
                                // once the revenue lines have taken their numbers.
                                _lineno = _lineno + 1;

                                book_line_discount = true;
                            }

                            // The discount record is the gross line minus the net line total. It
                            // is positive, which offsets part of the negative revenue. Its VAT
                            // uses the line's VAT percent, for example 20.00 at 25% gives 5.00.
                            if (book_line_discount && _DiscountPct > 0.00m)
                            {
                                decimal _SalesAmountLineTotalEXRabat = Math.Round(_qty * _SalesAmountLine, 2, MidpointRounding.AwayFromZero);
                                // For a credit note with quantity -2 at 100.00 and 10%, the gross
                                // is -200.00, the net is -180.00 and the discount is -20.00, so
                                // the sign follows the line.
                                decimal _SalesAmountLineTotalEXRabat2 = Math.Round(_SalesAmountLineTotalEXRabat - _SalesAmountLineTotal, 2, MidpointRounding.AwayFromZero);

                                decimal _SalesAmountLineTotalEXRabatRV = Math.Round(_qty * _SalesAmountLineRV, 2, MidpointRounding.AwayFromZero);
                                decimal _SalesAmountLineTotalEXRabatRV2 = Math.Round(_SalesAmountLineTotalEXRabatRV - _SalesAmountLineTotalRV, 2, MidpointRounding.AwayFromZero);

                                accounting_record_1 new_accounting_record = new accounting_record_1();
                                // The account is whatever the setting left in _Rabatkonto for this
                                // line: either the line's own sales or finance account, or the
                                // configured discount account.
                                new_accounting_record.account_no = _Rabatkonto;

                                new_accounting_record.amount_rv = _SalesAmountLineTotalEXRabatRV2;
                                new_accounting_record.amount_val = _SalesAmountLineTotalEXRabat2;

                                if (_SalesAmountLineVatPct != 0.00m)
                                {
                                    decimal _Vatamount = Math.Round(_SalesAmountLineTotalEXRabat2 * _SalesAmountLineVatPct / 100, 2, MidpointRounding.AwayFromZero);
                                    decimal _Vatamountrv = Math.Round(_SalesAmountLineTotalEXRabatRV2 * _SalesAmountLineVatPct / 100, 2, MidpointRounding.AwayFromZero);
                                    new_accounting_record.vat_rv = _Vatamountrv;
                                    new_accounting_record.vat_val = _Vatamount;
                                }
                                else
                                {
                                    new_accounting_record.vat_rv = 0.00m;
                                    new_accounting_record.vat_val = 0.00m;
                                }
                                // The item number (or finance account) is kept so the journal text
                                // can name the line the discount came from.
                                new_accounting_record.text_record = sales_lines[j].VareNr;

                                new_accounting_record.dimension = dim_id_tmp > 0 ? dim_id_tmp.ToString() : dim_1;
                                linjerabat_accounting_record.Add(new_accounting_record);
                            }

                            // Marks the line as handled by this posting. The value is stored with
                            // the archived line.
                            sales_lines[j].line_action = 5;
                        }
                        catch
                        {
                            // Any failure on a line records its line number and item number in the
                            // message and the log file, and marks the posting as failed. The loop
                            // then goes on to the next line.
                            int linetype_tmp = int.Parse(sales_lines[j].LinieType.ToString());
                            int linenr_tmp = 0;
                            int.TryParse(sales_lines[j].LinieNr.ToString(), out linenr_tmp);

                            error_msg = error_msg + "BilagsNr " + annex_no + ", Ukendt Fejl i systemkadde  linjenummer: " + linenr_tmp.ToString() + " varenummer: " + ProductNo + "\n\n";
                            ok = false;
                            LineTypes linjetype = LineTypes.Blank;
                            linjetype = (LineTypes)linetype_tmp;
                            Log_files.write_line(_logfile, "<Ukendt Fejl i systemkadde> BilagsNr: " + sales_lines[j].BilagsNr + ", LinieType: " + linjetype + ", LinieNr: " + sales_lines[j].LinieNr + ", VareNr: " + sales_lines[j].VareNr + ", HovedVareNr: " + sales_lines[j].HovedVareNr + "****");
                        }
                    }

                    // Nothing is written unless every line succeeded. The journal is built in a
                    // fixed order: revenue, finance lines, line discounts, consumption, stock
                    // value, bottom discount, VAT, customer.
                    if (ok == true)
                    {
                        List<SystemKladdeSales> system_kladde_records = new List<SystemKladdeSales>();
                        decimal _Amount = 0.00m;
                        decimal _AmountRV = 0.00m;
                        decimal _Amount2 = 0.00m;
                        decimal _AmountRV2 = 0.00m;
                        string _account_no = "";
                        // Starts with a dimension value meant not to match the first record, so
                        // the first record always opens a group.
                        string _account_no_tmp = "0";
                        // Revenue records with the same account and dimension are summed into one
                        // journal line, so an invoice with many lines on one account yields a
                        // single revenue entry.
                        var sorted = amount_accounting_record.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                        foreach (var accounting_record1 in sorted)
                        {
                            _Amount = 0.00m;
                            _AmountRV = 0.00m;
                            _Amount2 = 0.00m;
                            _AmountRV2 = 0.00m;

                            // The list is sorted by account and then dimension, so equal keys sit
                            // next to each other. A new group starts only when the key changes,
                            // the inner loop sums every record with that key, and later records
                            // with the same key are skipped. For example, -100.00 and -50.00 on
                            // account 4000 plus -30.00 on 4010 give two lines, -150.00 and -30.00.
                            if ((accounting_record1.account_no != _account_no) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)))
                            {
                                if(show_loader)
                                _runWaitForm.settext1("Tilføjer omsætning i systemkladden..");
                                _account_no = accounting_record1.account_no;
                                _account_no_tmp = accounting_record1.dimension;
                                foreach (var accounting_record2 in sorted)
                                {
                                    // The whole sorted list is scanned for each group, so the sum
                                    // does not depend on where the group starts.
                                    if (accounting_record2.account_no == _account_no && accounting_record2.dimension == _account_no_tmp)
                                    {
                                        _Amount = _Amount + accounting_record2.amount_val;
                                        _Amount2 = _Amount2 + accounting_record2.vat_val;
                                        _AmountRV = _AmountRV + accounting_record2.amount_rv;
                                        _AmountRV2 = _AmountRV2 + accounting_record2.vat_rv;
                                    }
                                }

                                string _Konto_tmp = "";
                                // An account that is not in the chart of accounts is replaced by
                                // the error account, and the replacement is reported through
                                // _error_accont_used instead of stopping the posting.
                                DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                if (result.Length != 0)
                                {
                                    _Konto_tmp = _account_no;
                                }
                                else
                                {
                                    _Konto_tmp = _fejlkonto;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _account_no + " skulle bruges!" + "\n";
                                }

                                SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                new_system_kladde.Company = GlobalVar.ActiveId;
                                // The line number comes from the shared counter, and BilagsNr is
                                // the number passed in, not the final number.
                                new_system_kladde.LineNo = _lineno;
                                new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                                new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                new_system_kladde.doc_type = _bilagstype;
                                new_system_kladde.DType = "Finans";
                                new_system_kladde.DKontoNr = _Konto_tmp;
                                new_system_kladde.Tekst = "Omsætning" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                // A VAT code is set only when the group actually carries VAT, so
                                // revenue without VAT posts without a code.
                                new_system_kladde.MomsKode = _AmountRV2 != 0.00m ? sales_head[0].MomsKode.ToString() : "";
                                new_system_kladde.BelobRV = _AmountRV;
                                new_system_kladde.BelobVAL = _Amount;
                                new_system_kladde.MType = "";
                                new_system_kladde.Mkonto = "";
                                // The group's dimension becomes the journal line's dimension, so
                                // revenue is split per dimension as well as per account.
                                new_system_kladde.Dim = _account_no_tmp;
                                new_system_kladde.MomsRV = _AmountRV2;
                                new_system_kladde.MomsVAL = _Amount2;
                                new_system_kladde.Valuta = sales_head[0].Valuta;
                                new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                                new_system_kladde.cdate = DateTime.Now;

                                system_kladde_records.Add(new_system_kladde);
                                _lineno = _lineno + 1;
                            }
                        }

                        // Finance lines were numbered while the lines were read. They are
                        // renumbered here so that line numbers follow on from the revenue lines
                        // without gaps.
                        if (syskladde_amount.Count() > 0)
                        {
                            foreach (var akkother1 in syskladde_amount)
                            {
                                akkother1.LineNo = _lineno;
                                _lineno = _lineno + 1;

                                system_kladde_records.Add(akkother1);
                            }
                        }

                        _Amount = 0.00m;
                        _AmountRV = 0.00m;
                        _Amount2 = 0.00m;
                        _AmountRV2 = 0.00m;
                        _account_no = "";
                        _account_no_tmp = "";
                        string _text_record = "0";
                        // Sorted by account only. The loop below writes one journal line per
                        // record, so two discounts on the same account stay separate.
                        var sorted3 = linjerabat_accounting_record.OrderBy(x => x.account_no).ToList();

                        // Line discounts are not merged. Each record becomes its own journal line,
                        // and its text names the item it came from.
                        foreach (var accounting_record1 in sorted3)
                        {
                            _account_no = accounting_record1.account_no;
                            _text_record = accounting_record1.text_record;
                            _account_no_tmp = accounting_record1.dimension;
                            // The values are already decimals; the ToString and TryParse round
                            // trip only copies them into the shared variables.
                            decimal.TryParse(accounting_record1.amount_val.ToString(), out _Amount);
                            decimal.TryParse(accounting_record1.vat_val.ToString(), out _Amount2);
                            decimal.TryParse(accounting_record1.amount_rv.ToString(), out _AmountRV);
                            decimal.TryParse(accounting_record1.vat_rv.ToString(), out _AmountRV2);

                            SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                            new_system_kladde.UserId = GlobalVar._CurrentUserId;
                            new_system_kladde.Company = GlobalVar.ActiveId;
                            new_system_kladde.LineNo = _lineno;
                            new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                            new_system_kladde.BilagsNr = _bogf_bilagsNr;
                            new_system_kladde.doc_type = _bilagstype;
                            new_system_kladde.DType = "Finans";
                            new_system_kladde.DKontoNr = _account_no;
                            new_system_kladde.Tekst = "Linjerabat " + _text_record + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                            // A discount without VAT posts without a VAT code, the same rule as
                            // for revenue.
                            if (_Amount2 != 0.00m)
                            {
                                new_system_kladde.MomsKode = sales_head[0].MomsKode.ToString();
                            }
                            else
                            {
                                new_system_kladde.MomsKode = "";
                            }
                            new_system_kladde.BelobRV = _AmountRV;
                            new_system_kladde.BelobVAL = _Amount;
                            new_system_kladde.MType = "";
                            new_system_kladde.Mkonto = "";
                            new_system_kladde.Dim = _account_no_tmp;
                            new_system_kladde.MomsRV = _AmountRV2;
                            new_system_kladde.MomsVAL = _Amount2;
                            new_system_kladde.Valuta = sales_head[0].Valuta;
                            new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                            new_system_kladde.cdate = DateTime.Now;
                            system_kladde_records.Add(new_system_kladde);
                            _lineno = _lineno + 1;
                        }

                        _Amount = 0.00m;
                        _AmountRV = 0.00m;
                        _Amount2 = 0.00m;
                        _AmountRV2 = 0.00m;
                        _account_no = "";
                        _account_no_tmp = "0";
                        // Consumption records are grouped by account and dimension exactly like
                        // revenue, and groups that sum to zero are skipped.
                        var sorted2 = vareforbrug_accounting_record.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                        foreach (var accounting_record1 in sorted2)
                        {
                            _Amount = 0.00m;
                            _AmountRV = 0.00m;
                            _Amount2 = 0.00m;
                            _AmountRV2 = 0.00m;
                            if ((accounting_record1.account_no != _account_no) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)))
                            {
                                if(show_loader)
                                _runWaitForm.settext1("Tilføjer vareforbrug i systemkladden..");
                                _account_no = accounting_record1.account_no;
                                _account_no_tmp = accounting_record1.dimension;
                                foreach (var accounting_record2 in sorted2)
                                {
                                    if (accounting_record2.account_no == _account_no && accounting_record2.dimension == _account_no_tmp)
                                    {
                                        _Amount = _Amount + accounting_record2.amount_val;
                                        _Amount2 = _Amount2 + accounting_record2.vat_val;
                                        _AmountRV = _AmountRV + accounting_record2.amount_rv;
                                        _AmountRV2 = _AmountRV2 + accounting_record2.vat_rv;
                                    }
                                }

                                string _Konto_tmp = "";
                                DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                if (result.Length != 0)
                                {
                                    _Konto_tmp = _account_no;
                                }
                                else
                                {
                                    _Konto_tmp = _fejlkonto;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _account_no + " skulle bruges!" + "\n";
                                }

                                // Groups that sum to zero are skipped, so items with no cost add
                                // no empty consumption or stock lines.
                                if (_Amount != 0.00m)
                                {
                                    SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                    new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                    new_system_kladde.Company = GlobalVar.ActiveId;
                                    new_system_kladde.LineNo = _lineno;
                                    new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                                    new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                    new_system_kladde.doc_type = _bilagstype;
                                    new_system_kladde.DType = "Finans";
                                    new_system_kladde.DKontoNr = _Konto_tmp;
                                    new_system_kladde.Tekst = "Vareforbrug" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                    new_system_kladde.MomsKode = "";
                                    new_system_kladde.BelobRV = _AmountRV;
                                    new_system_kladde.BelobVAL = _Amount;
                                    new_system_kladde.MType = "";
                                    new_system_kladde.Mkonto = "";
                                    new_system_kladde.Dim = _account_no_tmp;
                                    new_system_kladde.MomsRV = 0.0m;
                                    new_system_kladde.MomsVAL = 0.0m;
                                    new_system_kladde.Valuta = sales_head[0].Valuta;
                                    new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                                    new_system_kladde.cdate = DateTime.Now;
                                    system_kladde_records.Add(new_system_kladde);
                                    _lineno = _lineno + 1;
                                }
                            }
                        }

                        _Amount = 0.00m;
                        _AmountRV = 0.00m;
                        _Amount2 = 0.00m;
                        _AmountRV2 = 0.00m;
                        _account_no = "";
                        _account_no_tmp = "0";
                        // Stock-value records use the same grouping and the same zero skip. Per
                        // group they mirror the consumption lines with the opposite sign.
                        var sorted1 = lagerforbrug_accounting_record.OrderBy(x => x.account_no).ThenBy(x => x.dimension).ToList();

                        foreach (var accounting_record1 in sorted1)
                        {
                            _Amount = 0.00m;
                            _AmountRV = 0.00m;
                            _Amount2 = 0.00m;
                            _AmountRV2 = 0.00m;
                            if ((accounting_record1.account_no != _account_no) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)) || ((accounting_record1.account_no == _account_no) && (accounting_record1.dimension != _account_no_tmp)))
                            {
                                if(show_loader)
                                _runWaitForm.settext1("Tilføjer lagervædi i systemkladden..");
                                _account_no = accounting_record1.account_no;
                                _account_no_tmp = accounting_record1.dimension;
                                foreach (var accounting_record2 in sorted1)
                                {
                                    if (accounting_record2.account_no == _account_no && accounting_record2.dimension == _account_no_tmp)
                                    {
                                        _Amount = _Amount + accounting_record2.amount_val;
                                        _Amount2 = _Amount2 + accounting_record2.vat_val;
                                        _AmountRV = _AmountRV + accounting_record2.amount_rv;
                                        _AmountRV2 = _AmountRV2 + accounting_record2.vat_rv;
                                    }
                                }

                                string _Konto_tmp = "";
                                DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                if (result.Length != 0)
                                {
                                    _Konto_tmp = _account_no;
                                }
                                else
                                {
                                    _Konto_tmp = _fejlkonto;
                                    _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _account_no + " skulle bruges!" + "\n";
                                }

                                if (_Amount != 0.00m)
                                {
                                    SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                    new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                    new_system_kladde.Company = GlobalVar.ActiveId;
                                    new_system_kladde.LineNo = _lineno;
                                    new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                                    new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                    new_system_kladde.doc_type = _bilagstype;
                                    new_system_kladde.DType = "Finans";
                                    new_system_kladde.DKontoNr = _Konto_tmp;
                                    new_system_kladde.Tekst = "Lagerværdi" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                    new_system_kladde.MomsKode = "";
                                    new_system_kladde.BelobRV = _AmountRV;
                                    new_system_kladde.BelobVAL = _Amount;
                                    new_system_kladde.MType = "";
                                    new_system_kladde.Mkonto = "";
                                    new_system_kladde.Dim = _account_no_tmp;
                                    new_system_kladde.MomsRV = 0;
                                    new_system_kladde.MomsVAL = 0;
                                    new_system_kladde.Valuta = sales_head[0].Valuta;
                                    new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                                    new_system_kladde.cdate = DateTime.Now;
                                    system_kladde_records.Add(new_system_kladde);
                                    _lineno = _lineno + 1;
                                }
                            }
                        }

                        // The bottom discount is the difference between the subtotal and the
                        // VAT-liable amount. For example, a subtotal of 1000.00 with a 5% bottom
                        // discount has 950.00 liable, so 50.00 is posted to the bottom-discount
                        // account, without VAT.
                        decimal _BottomDiscountPct = 0.00m;
                        // The percent is read again from the header. A bottom discount of 0% adds
                        // no line, even if subtotal and liable amount differ.
                        decimal.TryParse(sales_head[0].BundRabatPct.ToString(), out _BottomDiscountPct);
                        if (_BottomDiscountPct != 0.0m)
                        {
                            if(show_loader)
                            _runWaitForm.settext1("Tilføjer bundrabat i systemkladden..");
                            // The bottom-discount account falls back first to the error account
                            // when not set up, and again when it is missing from the chart.
                            string _Discountkonto_db = db_finance_accounts_func.get_bottom_discount_sale_account(da);
                            if (_Discountkonto_db == "")
                                _Discountkonto_db = _fejlkonto;
                            string _account_no3 = "";
                            DataRow[] result2 = dt_finans_accounts.Select("KontoNr='" + _Discountkonto_db + "'");

                            if (result2.Length != 0)
                            {
                                _account_no3 = _Discountkonto_db;
                            }
                            else
                            {
                                _account_no3 = _fejlkonto;
                                _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _Discountkonto_db + " skulle bruges!" + "\n";
                            }

                            // The header values are read through .Value, so a null subtotal or
                            // liable amount throws and the outer catch returns false.
                            decimal _Amount3 = sales_head[0].Subtotal.Value;
                            // For a credit note, both values are negative: a subtotal of -1000.00
                            // with -950.00 liable gives -50.00.
                            decimal _Amount3_2 = _Amount3 - sales_head[0].Momspligtigt.Value;

                            decimal _Amount3_rv = sales_head[0].SubtotalRV.Value;
                            decimal _Amount3_rv2 = _Amount3_rv - sales_head[0].MomspligtigtRV.Value;

                            // A difference of zero adds no line, even when a percent is set.
                            if (_Amount3_2 != 0.00m)
                            {
                                SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                new_system_kladde.Company = GlobalVar.ActiveId;
                                new_system_kladde.LineNo = _lineno;
                                new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                                new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                new_system_kladde.doc_type = _bilagstype;
                                new_system_kladde.DType = "Finans";
                                new_system_kladde.DKontoNr = _account_no3;
                                new_system_kladde.Tekst = "Slutrabat" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                new_system_kladde.MomsKode = "";
                                new_system_kladde.BelobRV = _Amount3_rv2;
                                new_system_kladde.BelobVAL = _Amount3_2;
                                new_system_kladde.MType = "";
                                new_system_kladde.Mkonto = "";
                                new_system_kladde.Dim = dim_1;
                                new_system_kladde.MomsRV = 0.0m;
                                new_system_kladde.MomsVAL = 0.0m;
                                new_system_kladde.Valuta = sales_head[0].Valuta;
                                new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                                new_system_kladde.cdate = DateTime.Now;
                                system_kladde_records.Add(new_system_kladde);
                                _lineno = _lineno + 1;
                            }
                        }

                        decimal _SalesAmountVatrv2 = 0.00m;
                        // Whether a VAT line is posted depends on MomsRV; the amount posted in the
                        // document currency comes from Moms.
                        decimal.TryParse(sales_head[0].MomsRV.ToString(), out _SalesAmountVatrv2);

                        decimal _SalesAmountVat2 = 0.00m;
                        decimal.TryParse(sales_head[0].Moms.ToString(), out _SalesAmountVat2);

                        // When the header has VAT, one VAT line is posted for the whole document
                        // with the opposite sign to the header VAT. It uses the tax code's VAT
                        // account, or the standard outgoing VAT account when the tax code has
                        // none.
                        if (_SalesAmountVatrv2 != 0.00m)
                        {
                            if(show_loader)
                            _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            calc_without_vat_amt = true;
                            _Dsp_kassekladde.Clear();
                            // Receives the account the VAT line is posted on.
                            string selectedVatType = "";

                            dtTax_Code_tmp = new DataTable("tax_code_tmp");
                            int _tax_code2 = 0;
                            if (GlobalFunctionsFunc.ContainColumn("tax_code", dt_fakhvd_tmp))
                            {
                                int.TryParse(sales_head[0].tax_code.ToString(), out _tax_code2);

                                if (_tax_code2 > 0)
                                {
                                    bool _VATAccount_ok = false;

                                    // With a positive tax code, the code's own VAT account is
                                    // tried first.
                                    dtTax_Code_tmp = db_tax_code_func.get_tax_code_by_id(_tax_code2, da);
                                    if (dtTax_Code_tmp.Rows.Count == 1)
                                        _account_no = dtTax_Code_tmp.Rows[0]["vat_account"].ToString();

                                    // An empty account after that lookup sends the VAT to the
                                    // standard outgoing VAT account instead.
                                    if (_account_no == "")
                                        _VATAccount_ok = false;
                                    else if (_account_no != "")
                                        _VATAccount_ok = true;
                                    if (_VATAccount_ok == true)
                                    {
                                        DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                        if (result.Length != 0)
                                        {
                                            selectedVatType = _account_no;
                                        }
                                        else
                                        {
                                            selectedVatType = _fejlkonto;
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _account_no + " skulle bruges!" + "\n";
                                        }
                                    }
                                    if (_VATAccount_ok == false)
                                    {
                                        // The standard VAT account is found from the header's
                                        // StdMomsKtoNr and currency, and its UdgåendeFinansNr
                                        // column gives the finance account.
                                        _Dsp_kassekladde = db_VAT_accounts_func.get_VAT_account(sales_head[0].StdMomsKtoNr.Value, sales_head[0].Valuta, da);
                                        _account_no = _Dsp_kassekladde.Rows[0]["UdgåendeFinansNr"].ToString();
                                        DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                        if (result.Length != 0)
                                        {
                                            selectedVatType = _account_no;
                                        }
                                        else
                                        {
                                            // On this fallback path, an account missing from the
                                            // chart becomes the error account without a note in
                                            // _error_accont_used; only the tax-code path adds that
                                            // note.
                                            selectedVatType = _fejlkonto;
                                        }
                                    }
                                }
                                else
                                {
                                    _Dsp_kassekladde = db_VAT_accounts_func.get_VAT_account(sales_head[0].StdMomsKtoNr.Value, sales_head[0].Valuta, da);
                                    _account_no = _Dsp_kassekladde.Rows[0]["UdgåendeFinansNr"].ToString();
                                    DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                    if (result.Length != 0)
                                    {
                                        selectedVatType = _account_no;
                                    }
                                    else
                                    {
                                        selectedVatType = _fejlkonto;
                                    }
                                }

                            }
                            else
                            {
                                _Dsp_kassekladde = db_VAT_accounts_func.get_VAT_account(sales_head[0].StdMomsKtoNr.Value, sales_head[0].Valuta, da);
                                _account_no = _Dsp_kassekladde.Rows[0]["UdgåendeFinansNr"].ToString();
                                DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                if (result.Length != 0)
                                {
                                    selectedVatType = _account_no;
                                }
                                else
                                {
                                    selectedVatType = _fejlkonto;
                                }
                            }

                            decimal _Amount3 = 0.00m;
                            decimal _Amount3_rv = 0.00m;
                            // The VAT line is the header VAT with the sign reversed. For example,
                            // header VAT of 250.00 on an invoice posts -250.00, and on a credit
                            // note with -250.00 it posts +250.00.
                            _Amount3 = _SalesAmountVat2 * (-1);
                            _Amount3_rv = _SalesAmountVatrv2 * (-1);

                            SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                            new_system_kladde.UserId = GlobalVar._CurrentUserId;
                            new_system_kladde.Company = GlobalVar.ActiveId;
                            new_system_kladde.LineNo = _lineno;
                            new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                            new_system_kladde.BilagsNr = _bogf_bilagsNr;
                            new_system_kladde.doc_type = _bilagstype;
                            new_system_kladde.DType = "Finans";
                            new_system_kladde.DKontoNr = selectedVatType;
                            new_system_kladde.Tekst = "Moms" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                            new_system_kladde.MomsKode = sales_head[0].MomsKode.ToString();
                            new_system_kladde.BelobRV = _Amount3_rv;
                            new_system_kladde.BelobVAL = _Amount3;
                            new_system_kladde.MType = "";
                            new_system_kladde.Mkonto = "";
                            new_system_kladde.Dim = dim_1;
                            new_system_kladde.MomsRV = 0.0m;
                            new_system_kladde.MomsVAL = 0.0m;
                            // The VAT line is posted in the company currency at its current rate,
                            // not in the document's currency.
                            new_system_kladde.Valuta = GlobalVar.ActiveStdValuta;
                            new_system_kladde.Kurs = DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                            new_system_kladde.cdate = DateTime.Now;
                            system_kladde_records.Add(new_system_kladde);
                            _lineno = _lineno + 1;
                        }
                        else
                        {
                            // Header VAT is zero. If the tax code still has a positive rate, a VAT
                            // account and an offset account, VAT is calculated at that rate and
                            // posted twice with opposite signs: on the VAT account and on the
                            // offset account. The pair nets to zero.
                            calc_without_vat_amt = false;
                            if(show_loader)
                            _runWaitForm.settext1("Tilføjer moms i systemkladden..");
                            // Clears any standard-VAT-account data left from an earlier use of
                            // this table before the zero-VAT path runs.
                            _Dsp_kassekladde.Clear();

                            //********************
                            // Calc VAT when it is 0% 
                            //********************
                            bool vat_zero_use = false;
                            decimal vat_rate_value = 0.0m;
                            string vat_account_used = "";
                            string vat_import_offset_account = "";
                            dtTax_Code_tmp = new DataTable("tax_code_tmp");
                            int _tax_code2 = 0;

                            if (GlobalFunctionsFunc.ContainColumn("tax_code", dt_fakhvd_tmp) == true)
                            {
                                // This path reads the tax code straight from the draft header
                                // table, not from the sales_head list.
                                int.TryParse(dt_fakhvd_tmp.Rows[0]["tax_code"].ToString(), out _tax_code2);

                                if (_tax_code2 > 0)
                                {
                                    dtTax_Code_tmp = db_tax_code_func.get_tax_code_by_id(_tax_code2, da);
                                    vat_rate_value = 0.00m;
                                    if (dtTax_Code_tmp.Rows.Count == 1)
                                        decimal.TryParse(dtTax_Code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate_value);
                                    else
                                        vat_rate_value = 0.00m;

                                    vat_import_offset_account = "";
                                    if (dtTax_Code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value)
                                        vat_import_offset_account = dtTax_Code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                    if (dtTax_Code_tmp.Rows.Count == 1)
                                        _account_no = dtTax_Code_tmp.Rows[0]["vat_account"].ToString();

                                    // All three are needed: a rate above zero, a VAT account and
                                    // an offset account. Without any of them, no VAT line is
                                    // posted at all when the header VAT is zero.
                                    if (vat_rate_value > 0.00m && _account_no != "" && vat_import_offset_account != "")
                                    {
                                        DataRow[] result = dt_finans_accounts.Select("KontoNr='" + _account_no + "'");
                                        if (result.Length != 0)
                                        {
                                            vat_account_used = _account_no;
                                        }
                                        else
                                        {
                                            vat_account_used = _fejlkonto;
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + _account_no + " skulle bruges!" + "\n";
                                        }

                                        // A missing offset account is noted and replaced by the
                                        // error account, just like the VAT account above.
                                        DataRow[] result2 = dt_finans_accounts.Select("KontoNr='" + vat_import_offset_account + "'");
                                        if (result2.Length == 0)
                                        {
                                            _error_accont_used = _error_accont_used + "Bogføring på Fejlkonto da konto " + vat_import_offset_account + " skulle bruges!" + "\n";
                                            vat_import_offset_account = _fejlkonto;
                                        }

                                        vat_zero_use = true;

                                    }
                                }
                            }

                            if (vat_zero_use == true && vat_rate_value > 0.00m && vat_account_used != "" && vat_import_offset_account != "")
                            {
                                decimal vat_rate_amount = 0.00m;
                                decimal vat_rate_amount_rv = 0.00m;
                                List<sales_head_data> dt_faklin_Calc = new List<sales_head_data>();
                                // The calculation runs on a copy of the header with the tax code's
                                // rate set, so the posted header keeps its zero VAT.
                                dt_faklin_Calc = list_converter.make_sales_head_data_list_from_list(sales_head);
                                dt_faklin_Calc[0].MomsPct = vat_rate_value;
                                bool vat_zero_use_ok = false;

                                // The VAT is read afterwards from the Moms and MomsRV of the
                                // calculated copy.
                                vat_zero_use_ok = calc_head_totals_vat_with_offset_account(ref dt_faklin_Calc, sales_lines);

                                // For example, 1000.00 at 25% gives Moms 250.00. The VAT account
                                // receives -250.00 and the offset account +250.00, so the pair
                                // cancels out in the journal.
                                vat_rate_amount = dt_faklin_Calc[0].Moms.Value * -1;
                                vat_rate_amount_rv = dt_faklin_Calc[0].MomsRV.Value * -1;

                                SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                                new_system_kladde.UserId = GlobalVar._CurrentUserId;
                                new_system_kladde.Company = GlobalVar.ActiveId;
                                new_system_kladde.LineNo = _lineno;
                                new_system_kladde.Dato = dt_faklin_Calc[0].BilagsDato.Value;
                                new_system_kladde.BilagsNr = _bogf_bilagsNr;
                                new_system_kladde.doc_type = _bilagstype;
                                new_system_kladde.DType = "Finans";
                                new_system_kladde.DKontoNr = vat_account_used;
                                // Both lines of the pair share the "# Moms" text and the company
                                // currency at its current rate, like the ordinary VAT line.
                                new_system_kladde.Tekst = "# Moms" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                new_system_kladde.MomsKode = dt_faklin_Calc[0].MomsKode.ToString();
                                new_system_kladde.BelobRV = vat_rate_amount_rv;
                                new_system_kladde.BelobVAL = vat_rate_amount;
                                new_system_kladde.MType = "";
                                new_system_kladde.Mkonto = "";
                                new_system_kladde.Dim = dim_1;
                                new_system_kladde.MomsRV = 0.0m;
                                new_system_kladde.MomsVAL = 0.0m;
                                new_system_kladde.Valuta = GlobalVar.ActiveStdValuta;
                                new_system_kladde.Kurs = DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                                new_system_kladde.cdate = DateTime.Now;
                                system_kladde_records.Add(new_system_kladde);
                                _lineno = _lineno + 1;

                                decimal vat_rate_amount2 = 0.00m;
                                decimal vat_rate_amount_rv2 = 0.00m;

                                vat_rate_amount2 = dt_faklin_Calc[0].Moms.Value;
                                vat_rate_amount_rv2 = dt_faklin_Calc[0].MomsRV.Value;

                                SystemKladdeSales new_system_kladde2 = new SystemKladdeSales();
                                new_system_kladde2.UserId = GlobalVar._CurrentUserId;
                                new_system_kladde2.Company = GlobalVar.ActiveId;
                                new_system_kladde2.LineNo = _lineno;
                                new_system_kladde2.Dato = dt_faklin_Calc[0].BilagsDato.Value;
                                new_system_kladde2.BilagsNr = _bogf_bilagsNr;
                                new_system_kladde2.doc_type = _bilagstype;
                                new_system_kladde2.DType = "Finans";
                                new_system_kladde2.DKontoNr = vat_import_offset_account;
                                new_system_kladde2.Tekst = "# Moms" + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                                new_system_kladde2.MomsKode = dt_faklin_Calc[0].MomsKode.ToString();
                                new_system_kladde2.BelobRV = vat_rate_amount_rv2;
                                new_system_kladde2.BelobVAL = vat_rate_amount2;
                                new_system_kladde2.MType = "";
                                new_system_kladde2.Mkonto = "";
                                new_system_kladde2.Dim = dim_1;
                                new_system_kladde2.MomsRV = 0.0m;
                                new_system_kladde2.MomsVAL = 0.0m;
                                new_system_kladde2.Valuta = GlobalVar.ActiveStdValuta;
                                new_system_kladde2.Kurs = DAL.db_currency_func.get_currency_rate(GlobalVar.ActiveStdValuta, da);
                                new_system_kladde2.cdate = DateTime.Now;
                                system_kladde_records.Add(new_system_kladde2);
                                _lineno = _lineno + 1;
                            }
                        }

                        // The customer entry carries the header's gross total and VAT with their
                        // own sign. This balances the credits posted above. It is added only when
                        // the document has a customer number.
                        if (str_kundenr != "")
                        {
                             if(show_loader)
                            _runWaitForm.settext1("Tilføjer debitorpost i systemkladden..");
                            //      Beløb på debitorpostlinjen er salgshovedets total.
                            //      Moms typen samt momsbeløb tages fra salgshovedet.

                            SystemKladdeSales new_system_kladde = new SystemKladdeSales();
                            new_system_kladde.UserId = GlobalVar._CurrentUserId;
                            new_system_kladde.Company = GlobalVar.ActiveId;
                            new_system_kladde.LineNo = _lineno;
                            new_system_kladde.Dato = sales_head[0].BilagsDato.Value;
                            new_system_kladde.BilagsNr = _bogf_bilagsNr;
                            new_system_kladde.doc_type = _bilagstype;
                            new_system_kladde.DType = "Debitor";
                            new_system_kladde.DKontoNr = str_kundenr;
                            new_system_kladde.Tekst = _salgstype + " (D:" + str_kundenr + " N:" + kundenavn + ")";
                            new_system_kladde.MomsKode = sales_head[0].MomsKode.ToString();
                            // The header's gross total keeps its own sign. For example, an invoice
                            // of 1250.00 including 250.00 VAT puts +1250.00 on the customer, which
                            // balances the -1000.00 revenue and -250.00 VAT.
                            new_system_kladde.BelobRV = sales_head[0].IaltRV;
                            new_system_kladde.BelobVAL = sales_head[0].Ialt;
                            new_system_kladde.MType = "";
                            new_system_kladde.Mkonto = "";
                            new_system_kladde.Dim = dim_1;
                            new_system_kladde.MomsRV = sales_head[0].MomsRV;
                            new_system_kladde.MomsVAL = sales_head[0].Moms;
                            new_system_kladde.Valuta = sales_head[0].Valuta;
                            new_system_kladde.Kurs = sales_head[0].Kurs.Value;
                            new_system_kladde.cdate = DateTime.Now;
                            system_kladde_records.Add(new_system_kladde);
                            _lineno = _lineno + 1;
                        }

                        //******************************************************************
                        // Insert system kladde in database - and than start posting process
                        //******************************************************************
                        if (list_converter.check_system_kladde_sales(system_kladde_records, ref error_msg) == true)
                        {
                            // Even after a passed check, posting goes on only if error_msg is
                            // empty. error_msg is only ever appended to here, so text the caller
                            // passed in also makes the method return false, without a further
                            // message.
                            if (error_msg == "")
                            {
                                if(show_loader)
                                {
                                    // The wait form is closed before the journal is booked and is
                                    // opened again later for the stock updates.
                                    _runWaitForm.CloseWaitForm(10);
                                    _runWaitForm.Dispose();
                                }
                                List<finance_transaction> finance_trans = new List<finance_transaction>();
                                List<debtor_transaction> debitor_trans = new List<debtor_transaction>();
                                // The booking call returns the finance and customer entries to
                                // write, the posting id and the row guid. It uses the header's due
                                // date through ForfaldsDato.Value, and passes the header VAT
                                // percent, annex_no, the origin and the customer name.
                                ok = book_system_kladde_sales(system_kladde_records, ref finance_trans, ref debitor_trans, "F", sales_head[0].ForfaldsDato.Value, 0, out system_kladde_trans_akt, out recordrowid, _SalesAmountVatPct, "", annex_no, _createdfrom, show_loader, kundenavn, ref _error_accont_used, da);

                                if (ok)
                                {
                                    // From here on, every write joins one tracked transaction.
                                    // tracking_has_errors holds true while every step has
                                    // succeeded; any false leads to a rollback of all of them.
                                    SqlTracking.StartTrackingOpen();
                                    tracking_has_errors = true;
                                    // Records that the rollback in the else branch has already
                                    // run, so the catch below does not roll back a second time.
                                    bool Tracking_Failed = false;

                                    try
                                    {
                                        // The final document number is drawn only after the
                                        // journal has been booked. It is then stamped on every
                                        // finance, customer and stock entry, on the archived
                                        // header and lines, and on batch/serial rows.
                                        _bogf_bilagsNr = NummerSerie_Next_No_TA(_nummer_serie, "Salg");

                                        // Each finance entry gets the final number before it is
                                        // created, and the first failed insert stops the loop and
                                        // fails the transaction.
                                        foreach (var item in finance_trans)
                                        {
                                            item.BilagsNr = _bogf_bilagsNr;
                                            if (!db_finance_poster_func.create_finance_transaction(item))
                                            {
                                                tracking_has_errors = false;
                                                break;
                                            }

                                        }

                                        if (tracking_has_errors == true)
                                        {
                                            // Customer entries are written only when every finance
                                            // entry succeeded, with the same number stamp and the
                                            // same stop on the first failure.
                                            foreach (var item in debitor_trans)
                                            {
                                                item.BilagsNr = _bogf_bilagsNr;
                                                if (!db_debitorpost_func.create_debitor_transaction(item))
                                                {
                                                    tracking_has_errors = false;
                                                    break;
                                                }
                                            }
                                        }

                                        if (tracking_has_errors == true)
                                        {
                                            if (inven_trans != null)
                                            {
                                                if (inven_trans.Count() > 0)
                                                {
                                                    if(show_loader)
                                                    {
                                                        // A new wait form is created because the first one
                                                        // was disposed before the booking call.
                                                        _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                        _runWaitForm.Show();
                                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                                        MyAssemblyInfo.Copyright);
                                                    }
                                                    int _inven_trans_index = 0;

                                                    foreach (InvenTransactions isp in inven_trans)
                                                    {
                                                        // Each stock entry is tied to the journal posting
                                                        // through trans_akt, so it can be traced back to
                                                        // that posting.
                                                        isp.trans_akt = system_kladde_trans_akt;
                                                        // The number passed in on the entry is replaced by
                                                        // the final number.
                                                        isp.annex_no = _bogf_bilagsNr;

                                                        _inven_trans_index = _inven_trans_index + 1;
                                                        if (show_loader)
                                                            _runWaitForm.settext1("Opdatere lagerpost  - [ Behandler Linje " + _inven_trans_index + "/" + inven_trans.Count() + "]..");

                                                        // A non-zero id means the entry was loaded from an
                                                        // existing stock entry and is updated; a new one is
                                                        // created. The first failure stops the loop.
                                                        if (isp.id != 0)
                                                        {
                                                            if (!db_inven_transactions_func.update_inven_transaction(isp))
                                                            {
                                                                tracking_has_errors = false;
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!db_inven_transactions_func.create_inven_transaction(isp))
                                                            {
                                                                tracking_has_errors = false;
                                                                break;
                                                            }
                                                        }

                                                    }

                                                    // The wait form closes here, and the next progress
                                                    // texts go to this disposed form.
                                                    if(show_loader)
                                                    {
                                                        _runWaitForm.CloseWaitForm(10);
                                                        _runWaitForm.Dispose();
                                                    }
                                                }
                                            }
                                        }

                                        if (tracking_has_errors == true)
                                        {
                                            tracking_has_errors = false;
                                            List<sales_head_data> sales2 = new List<sales_head_data>();
                                            sales2 = list_converter.make_sales_head_data_list_from_list(sales_head);
                                            // The archive header is built from sales_head by the
                                            // list converter and gets the final number, the fixed
                                            // status text and status id 5. FIK_ID is cleared and
                                            // rebuilt below.
                                            sales2[0].BilagsNr = _bogf_bilagsNr;
                                            sales2[0].OrdreStatus = "Bogført faktura";
                                            sales2[0].OrdreStatus_id = 5;
                                            sales2[0].FIK_ID = "";
                                            tracking_has_errors = true;

                                            // Totals are recalculated on the copy that will be
                                            // archived, so the stored header matches the posted
                                            // lines.
                                            if (tracking_has_errors == true)
                                                tracking_has_errors = calc_head_totals_tax_to_subtotal(ref sales2, sales_lines);

                                            if (tracking_has_errors == true)
                                            {
                                                int _PaymentMethod = -1;
                                                string _AccountNo = "";
                                                string _RefNo = "";
                                                string _FIK_ID_tmp = "";

                                                try
                                                {
                                                    // The flag is false while the payment lookup runs,
                                                    // so an exception leaves it false; it only becomes
                                                    // true again when the block finishes.
                                                    tracking_has_errors = false;

                                                    // The payment reference is built only when the
                                                    // customer has a payment method. An unreadable
                                                    // method number ends up in the catch and cancels the
                                                    // whole transaction.
                                                    if (sales2[0].FakKundeNr != "")
                                                    {
                                                        DataTable dtDebitor = new DataTable();
                                                        dtDebitor = db_debitor_func.get_debitor_by_debitor_no(sales2[0].FakKundeNr, da);

                                                        // Only exactly one matching customer sets FIK_ID.
                                                        // Otherwise it stays empty, as cleared above.
                                                        if (dtDebitor.Rows.Count == 1)
                                                        {
                                                            if (dtDebitor.Rows[0]["IndBetalingsId"].ToString() != "")
                                                            {
                                                                _PaymentMethod = int.Parse(dtDebitor.Rows[0]["IndBetalingsId"].ToString());
                                                                _AccountNo = sales2[0].FakKundeNr;
                                                                _RefNo = _bogf_bilagsNr.ToString();

                                                                // The payment reference is built from the customer's
                                                                // payment method, the customer number and the final
                                                                // number.
                                                                _FIK_ID_tmp = GlobalFunctionsFunc.get_payment_method_values(_PaymentMethod, _AccountNo, _RefNo, da);
                                                            }
                                                            // A customer without a payment method gets an empty
                                                            // FIK_ID.
                                                            sales2[0].FIK_ID = _FIK_ID_tmp;
                                                        }
                                                    }

                                                    tracking_has_errors = true;
                                                }
                                                catch
                                                {
                                                    tracking_has_errors = false;
                                                }
                                            }

                                            if (tracking_has_errors == true)
                                            {
                                                // FakHvd_id is reset before the insert, so on
                                                // failure the caller sees 0 or the identity read
                                                // below, never an earlier value.
                                                FakHvd_id = 0;
                                                if (db_salgsbilag_func.create_fakhvd(sales2[0], system_kladde_trans_akt, recordrowid.ToString()))
                                                {
                                                    // The identity of the new header is read on the same
                                                    // connection. A value of zero or less cancels the
                                                    // archiving.
                                                    string resid = get_identity_from_table_WOC("FAKHVD", cn);

                                                    FakHvd_id = 0;
                                                    Int32.TryParse(resid, out FakHvd_id);
                                                    if (FakHvd_id > 0)
                                                    {
                                                        // The archive loop reuses the shared counter from 0;
                                                        // every line gets the final number, the new header
                                                        // id and a fresh c_date.
                                                        _lineno = 0;

                                                        for (int j = 0; j < sales_lines.Count(); j++)
                                                        {
                                                             if(show_loader)
                                                            _runWaitForm.settext1("Arkivere linjer - [ Behandler Linje " + (j + 1) + "/" + sales_lines.Count() + "]..");
                                                            _lineno = _lineno + 1;
                                                            sales_lines[j].BilagsNr = _bogf_bilagsNr;

                                                            decimal _DecValue = 0.00m;
                                                            // Only lines with a value in AfgiftPrEnhedRV take
                                                            // part in the excise text handling.
                                                            if (sales_lines[j].AfgiftPrEnhedRV.HasValue)
                                                                decimal.TryParse(sales_lines[j].AfgiftPrEnhedRV.ToString(), out _DecValue);

                                                            // Lines with an excise amount per unit get
                                                            // "Punktafgift på vare: <amount>" as the last line
                                                            // of their description. A line that already holds
                                                            // the correct text is left alone, and an outdated
                                                            // one is cut off and replaced. For example, an
                                                            // amount of 2.50 adds "Punktafgift på vare: 2.50".
                                                            if (_DecValue > 0.00m)
                                                            {
                                                                string punktafgift_on_item = "Punktafgift på vare: ";
                                                                string beskrivelse = sales_lines[j].Betegnelse;

                                                                if (beskrivelse.Contains(punktafgift_on_item))
                                                                {
                                                                    //Hvis det ligger korrekt i FakLin skal beskrivelsen ikke rettes
                                                                    if (beskrivelse.Contains(punktafgift_on_item + _DecValue))
                                                                    {
                                                                        punktafgift_on_item = "";
                                                                    }
                                                                    else
                                                                    {
                                                                        //Hvis den indeholder punktafgift og det ikke er den korrekte så fjern formuleringen og sæt dem sidst
                                                                        int i = beskrivelse.LastIndexOf(Environment.NewLine + punktafgift_on_item);
                                                                        // The old excise text is cut when it follows a line
                                                                        // break. Otherwise the new text is appended after
                                                                        // the existing description.
                                                                        if (i >= 0)
                                                                            beskrivelse = beskrivelse.Substring(0, i);
                                                                        // The amount is added through its default ToString,
                                                                        // so the text follows the current culture's decimal
                                                                        // separator.
                                                                        punktafgift_on_item = punktafgift_on_item + _DecValue.ToString();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    punktafgift_on_item = punktafgift_on_item + _DecValue.ToString();
                                                                }

                                                                // Trailing line-feed and then carriage-return
                                                                // characters are trimmed from the description before
                                                                // the excise text is added on a new line.
                                                                sales_lines[j].Betegnelse = beskrivelse.TrimEnd('\n').TrimEnd('\r') + Environment.NewLine + punktafgift_on_item;
                                                            }

                                                            sales_lines[j].c_date = DateTime.Now;
                                                            sales_lines[j].FakHvd_id = FakHvd_id;

                                                            tracking_has_errors = false;
                                                            // Each line is archived with the posting id and row
                                                            // guid. The first failed insert stops the loop and
                                                            // fails the transaction.
                                                            tracking_has_errors = db_salgsbilag_func.create_faklin(sales_lines[j], system_kladde_trans_akt, recordrowid.ToString());
                                                            if (tracking_has_errors == false)
                                                                break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // An identity of 0 or less, or a failed header
                                                        // insert, fails the transaction before any line is
                                                        // archived.
                                                        tracking_has_errors = false;
                                                    }
                                                }
                                                else
                                                {
                                                    tracking_has_errors = false;
                                                }
                                            }
                                        }

                                        if (tracking_has_errors == true)
                                        {
                                            try
                                            {
                                                // As in the payment step, the flag is false while
                                                // the work runs, so an exception in the document
                                                // moves leaves it false.
                                                tracking_has_errors = false;
                                                if(show_loader)
                                                _runWaitForm.settext1("Arkivere dokumenter - [ Til arkiv ]..");

                                                // Documents are found through the draft's BilagsNr
                                                // and customer, while the history is found through
                                                // the draft header id and then moved to the new
                                                // archived header id.
                                                int _DocHistoryId = sales_head[0].id;
                                                string _strDocHistoryId = _DocHistoryId.ToString();
                                                string _Debitor_no = sales_head[0].FakKundeNr;
                                                int _id = sales_head[0].BilagsNr;
                                                string _strid = _id.ToString();
                                                DocumentFromModule _FromModule = DocumentFromModule.Salgsbilag;
                                                DocumentFromSubModule _FromSubModule = DocumentFromSubModule.Salgsbilag_fakturakladde;
                                                DocumentFromSubModule _FromSubModule_tmp = DocumentFromSubModule.Salgsbilag_Fakturaer;
                                                // Documents attached to the draft are moved to the
                                                // invoice sub-module and linked to the final number.
                                                // The document history is moved to the new header
                                                // id.
                                                DataTable dtDocument = DAL.db_documents_func.get_documents(_Debitor_no, Convert.ToInt32(_FromModule), Convert.ToInt32(_FromSubModule), _strid, da);
                                                if (dtDocument.Rows.Count > 0)
                                                {
                                                    for (int i = 0; i < dtDocument.Rows.Count; i++)
                                                    {
                                                        dtDocument.Rows[i]["FromSubModule"] = Convert.ToInt32(_FromSubModule_tmp);
                                                        dtDocument.Rows[i]["FromLinkId"] = _bogf_bilagsNr;
                                                        dtDocument.AcceptChanges();

                                                        // Each changed document row is written with
                                                        // DoUpdateTA on the tracking connection and
                                                        // transaction; the affected-row count is kept but
                                                        // not checked.
                                                        _affected = DbFunctionsAll.DoUpdateTA(dtDocument, i, 1, true, "DocumentId", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    }
                                                }

                                                DataTable dtDocHistory = DAL.db_documents_func.get_documents_history(0, _strDocHistoryId, da);
                                                if (dtDocHistory.Rows.Count > 0)
                                                {
                                                    for (int i = 0; i < dtDocHistory.Rows.Count; i++)
                                                    {
                                                        dtDocHistory.Rows[i]["DocHistory_Id"] = FakHvd_id;
                                                        dtDocHistory.AcceptChanges();

                                                        _affected = DbFunctionsAll.DoUpdateTA(dtDocHistory, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    }
                                                }

                                                tracking_has_errors = true;
                                            }
                                            catch
                                            {
                                                tracking_has_errors = false;
                                            }
                                        }

                                        if (tracking_has_errors == true)
                                        {
                                            // Without the batch/serial licence, this step is
                                            // skipped and the flag stays true.
                                            if (LicenseUtils.ModBatchSerie == true)
                                            {
                                                // Batch/serial rows get the posting id, the new
                                                // header id and the final number before they are
                                                // inserted. Purchase-side records are updated only
                                                // with the posting id.
                                                if (serie_tmp.Rows.Count > 0 || serie_save.Rows.Count > 0)
                                                {
                                                    try
                                                    {
                                                        tracking_has_errors = false;
                                                        if (serie_tmp.Rows.Count > 0)
                                                        {
                                                            for (int i = 0; i < serie_tmp.Rows.Count; i++)
                                                            {
                                                                // The provisional values on the new rows are
                                                                // replaced with the posting id, the new header id
                                                                // and the final number just before each row is
                                                                // inserted.
                                                                serie_tmp.Rows[i]["trans_akt"] = system_kladde_trans_akt;
                                                                serie_tmp.Rows[i]["invoice_id"] = FakHvd_id;
                                                                serie_tmp.Rows[i]["invoice_no"] = _bogf_bilagsNr;

                                                                serie_tmp.AcceptChanges();

                                                                _affected = DbFunctionsAll.DoInsertTA(serie_tmp, i, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            }
                                                        }

                                                        if (serie_save.Rows.Count > 0)
                                                        {
                                                            for (int i = 0; i < serie_save.Rows.Count; i++)
                                                            {
                                                                // Purchase-side rows only get the posting id. This
                                                                // is what keeps them from being queued again by a
                                                                // later sale, since only rows with an empty
                                                                // trans_akt are queued.
                                                                serie_save.Rows[i]["trans_akt"] = system_kladde_trans_akt;

                                                                serie_save.AcceptChanges();

                                                                _affected = DbFunctionsAll.DoUpdateTA(serie_save, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                            }
                                                        }
                                                        tracking_has_errors = true;
                                                    }
                                                    catch
                                                    {
                                                        tracking_has_errors = false;
                                                    }
                                                }
                                            }
                                        }

                                        // The draft is deleted last, so any earlier failure leaves
                                        // it in place and the posting can be repeated.
                                        if (tracking_has_errors == true)
                                            tracking_has_errors = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(FakHvd_tmp_id);

                                        // Commit only when every step left the flag true;
                                        // otherwise the tracked work is rolled back and the method
                                        // returns false.
                                        if (tracking_has_errors == true)
                                            SqlTracking.CommitTransAction();
                                        else
                                        {
                                            Tracking_Failed = true;
                                            SqlTracking.RollBackTracking();
                                        }
                                    }
                                    catch
                                    {
                                        tracking_has_errors = false;
                                        // Prevents a second rollback when the rollback above has
                                        // already run and then threw.
                                        if(!Tracking_Failed)
                                        SqlTracking.RollBackTracking();
                                    }

                                    // The method's result now reflects the tracked phase alone.
                                    ok = tracking_has_errors;
                                }
                                else
                                {
                                    // The booking call failed; nothing has been written in the
                                    // tracked phase yet, since it was never opened.
                                    error_msg = error_msg + "BilagsNr " + annex_no + " har fejl i systemkladden\n\n";
                                    ok = false;
                                }
                            }
                            else
                                ok = false;
                        }
                        else
                        {
                            try
                            {
                                // The stored journal for this user is replaced by the rejected one
                                // in its own short transaction, so the lines can be inspected. The
                                // posting still counts as failed.
                                DAL.db_system_kladde_func.DeleteSysKladdeSales(da);

                                // The rejected records are turned into rows of _Syskladde and
                                // inserted one by one on the tracking connection.
                                list_converter.insert_datatable_from_system_kladde_sales_list<SystemKladdeSales>(system_kladde_records, _Syskladde);
                                if (_Syskladde.Rows.Count > 0)
                                {
                                    SqlTracking.StartTrackingOpen();
                                    for (int i = 0; i < _Syskladde.Rows.Count; i++)
                                    {
                                        _affected = DbFunctionsAll.DoInsertTA(_Syskladde, i, 0, false, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    }
                                    SqlTracking.CommitTransAction();
                                }
                                else
                                {
                                    // An empty journal is reported but not stored.
                                    error_msg = error_msg + "Systemkladde indeholder ingen poster! \n\n";
                                }
                            }
                            catch
                            {
                                // A failure while storing the rejected journal adds its own
                                // message and rolls back the short transaction.
                                error_msg = error_msg + "Systemkladde kunne ikke gemmes i database!! \n\n";
                                SqlTracking.RollBackTracking();
                            }
                            ok = false;
                        }
                    }
                    else
                        ok = false;
                }
                else
                {
                    // Each missing precondition adds its own message so that every reason is
                    // reported at once.
                    if (sales_lines.Count() <= 0)
                        error_msg = error_msg + "BilagsNr " + annex_no + " har ingen linjer\n\n";
                    if (sales_head.Count() != 1)
                        error_msg = error_msg + "BilagsNr " + annex_no + " har intet hovede data\n\n";
                    if (_fejlkonto == "")
                        error_msg = error_msg + "BilagsNr " + annex_no + " har ingen fejlkonto\n\n";
                    ok = false;
                }
            }
            catch
            {
                ok = false;
            }

            // The wait form is closed and disposed once more on the way out, whatever the result.
            if(show_loader)
            {
                _runWaitForm.CloseWaitForm(10);
                _runWaitForm.Dispose();
            }

            // The document type decided above is handed back even when the posting fails.
            _bilagsType = _bilagstype;

            return ok;
        }
    }
}
