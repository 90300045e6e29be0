/*
 * Builds a work-order header from a temporary invoice header and then works out that header's
 * money totals from its stored lines. UpdWoArchiveHeaderFromInvoiceHeaderTMP fills the OPGHVD
 * object passed in, in place. It takes customer, delivery and text fields from the invoice, dates
 * from the first and last line dates, and tax rate, payment term, currency rate, settings and a
 * proforma number from database and in-memory lookups over one db_conn. CalcAndUpdateFakTotal is
 * an instance method. It reads MomsPct, BundRabatPct, BilagsType, BilagsNr and Id from a header,
 * sums that work order's lines through the DAL and writes back Subtotal, Momspligtigt, Moms, Ialt
 * and the excise fields. The first method sets the rate, discount and type fields that the second
 * reads, and it zeroes the amount fields that the second fills.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro
{
    public partial class DataBase_check : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns nothing and saves nothing itself; its only effect is on WorkOrderHead. When
        /// InvoiceHead is null the header is left untouched. When InvoiceHead is set, WorkOrderHead
        /// must not be null or the first assignment throws. FirstLineDate becomes the creation and
        /// planned-start dates, and LastLineDate becomes the voucher, delivery, planned-end and
        /// modified dates.
        /// </summary>
        public static void UpdWoArchiveHeaderFromInvoiceHeaderTMP(int WorkordreNo, FAKHVD_TMP InvoiceHead, OPGHVD WorkOrderHead, string ExtraSolutionText, DateTime FirstLineDate, DateTime LastLineDate)
        {
            // Every lookup below goes through this connection's data adapter, and the connection
            // is disposed when the block ends, including on an exception.
            using (db_conn sqlsCompID = new db_conn())
            {
                DataTable WorkOrderTable = Landaro.DAL.db_get_empty_tables_func.get_empty_table(sqlsCompID.da, "OPGHVD_TMP");
                WorkOrderTable.Rows.Clear();

                #region FilDataRow
                // Every assignment to the header sits inside this check, so a null invoice leaves
                // it exactly as the caller passed it.
                if (InvoiceHead != null)
                {
                    // The debtor is looked up by the invoice customer number. Row 0 is read below
                    // only when a debtor row exists.
                    DataTable DebitorDT = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(InvoiceHead.FakKundeNr, sqlsCompID.da);
                    // The header is stamped as BilagsType 0 with BilagsNr equal to the work-order
                    // number, in the active company, and unlocked.
                    WorkOrderHead.Company = Landaro.Utilities.GlobalVar.ActiveId;
                    WorkOrderHead.BilagsType = 0;
                    WorkOrderHead.BilagsNr = WorkordreNo;
                    WorkOrderHead.Locked = false;
                    WorkOrderHead.LockedBy = "";
                    WorkOrderHead.OpgCreatedDate = FirstLineDate;
                    WorkOrderHead.OpgPlanStartDate = FirstLineDate;
                    WorkOrderHead.BilagsDato = LastLineDate;
                    WorkOrderHead.LeveringsDato = LastLineDate;
                    WorkOrderHead.OpgPlanSlutDate = LastLineDate;
                    // This is only a starting value; the payment-term block below assigns
                    // ForfaldsDato again on both its success and its failure path.
                    WorkOrderHead.ForfaldsDato = LastLineDate;
                    WorkOrderHead.c_date = FirstLineDate;
                    WorkOrderHead.m_date = LastLineDate;
                    WorkOrderHead.FakKundeNr = InvoiceHead.FakKundeNr;
                    WorkOrderHead.SECVR = InvoiceHead.SECVR;
                    WorkOrderHead.FakKundeNavn = InvoiceHead.FakKundeNavn;
                    WorkOrderHead.FakKundeAtt = InvoiceHead.FakKundeAtt;
                    WorkOrderHead.FakKundeAdr1 = InvoiceHead.FakKundeAdr1;
                    WorkOrderHead.FakKundeAdr2 = InvoiceHead.FakKundeAdr2;
                    WorkOrderHead.FakKundePostNr = InvoiceHead.FakKundePostNr;
                    WorkOrderHead.FakKundeBy = InvoiceHead.FakKundeBy;
                    WorkOrderHead.FakKundeLand = InvoiceHead.FakKundeLand;
                    WorkOrderHead.FakKundeTlf = InvoiceHead.FakKundeTlf;
                    WorkOrderHead.FakKundeMobil = InvoiceHead.FakKundeMobil;
                    WorkOrderHead.FakKundeGruppe = InvoiceHead.FakKundeGruppe;
                    WorkOrderHead.FakKundeFinansKonto = InvoiceHead.FakKundeFinansKonto;
                    WorkOrderHead.FakKundeDim = InvoiceHead.FakKundeDim;
                    WorkOrderHead.LevKundeNr = InvoiceHead.LevKundeNr;
                    WorkOrderHead.LevSECVR = InvoiceHead.LevSECVR;
                    WorkOrderHead.LevKundeNavn = InvoiceHead.LevKundeNavn;
                    WorkOrderHead.LevKundeAtt = InvoiceHead.LevKundeAtt;
                    WorkOrderHead.LevKundeAdr1 = InvoiceHead.LevKundeAdr1;
                    WorkOrderHead.LevKundeAdr2 = InvoiceHead.LevKundeAdr2;
                    WorkOrderHead.LevKundePostNr = InvoiceHead.LevKundePostNr;
                    WorkOrderHead.LevKundeBy = InvoiceHead.LevKundeBy;
                    WorkOrderHead.LevKundeLand = InvoiceHead.LevKundeLand;
                    WorkOrderHead.LevKundeGruppe = InvoiceHead.LevKundeGruppe;
                    WorkOrderHead.LevKundeEmail = InvoiceHead.LevKundeEmail;
                    WorkOrderHead.LevKundeTlf = InvoiceHead.LevKundeTlf;
                    WorkOrderHead.LevKundeMobil = InvoiceHead.LevKundeMobil;
                    WorkOrderHead.Levering = InvoiceHead.Levering;
                    // A null delivery_id converts to an empty string here, so it is stored as 0
                    // rather than null.
                    WorkOrderHead.delivery_id = string.IsNullOrEmpty(Convert.ToString(InvoiceHead.delivery_id)) ? 0 : InvoiceHead.delivery_id;

                    WorkOrderHead.OrdreNr = InvoiceHead.OrdreNr;
                    WorkOrderHead.DebPrisKode = InvoiceHead.DebPrisKode;
                    // time_entry_types_id stays 0 when the debtor is not found or when the column
                    // holds DBNull or text that is not a number, because TryParse then yields 0.
                    int _TimeEntryTypes_id = 0;
                    if (DebitorDT.Rows.Count > 0)
                        int.TryParse(Convert.ToString(DebitorDT.Rows[0]["time_entry_types_id"]), out _TimeEntryTypes_id);
                    WorkOrderHead.time_entry_types_id = _TimeEntryTypes_id;
                    WorkOrderHead.Valuta = InvoiceHead.Valuta;
                    string _Valuta = InvoiceHead.Valuta;
                    int _VatCode = Landaro.Parameters.finance_settings.default_sales_vat;
                    // The default VAT account comes from the finance settings, not from the
                    // invoice.
                    WorkOrderHead.StdMomsKtoNr = Landaro.Parameters.finance_settings.default_sales_vat;
                    WorkOrderHead.MomsKode = InvoiceHead.MomsKode;

                    DataTable TaxCodeDT = new DataTable();
                    // Only the row count of this list is read. With no VAT code of type 0 or 1 for
                    // the active company, the tax block is skipped and tax_code is set to null.
                    TaxCodeDT = ListConverter.ListConverter_ToDataTable<tax_code>(InMemoryLists.VatCodes().Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && (w.vat_type == 0 || w.vat_type == 1)).OrderBy(ob => ob.vat_code_txt).ToList(), "tax_code");
                    DataTable dt;

                    if (TaxCodeDT.Rows.Count > 0)
                    {
                        #region TaxCode


                        int _tax_code_one_int = 0;

                        decimal _tax_code_one_rate = 0.00M;

                        dt = new DataTable("tax_code_tmp");

                        // A null, empty or non-numeric invoice tax_code leaves the value at 0,
                        // which leads to the null branch below.
                        if (!string.IsNullOrEmpty(Convert.ToString(InvoiceHead.tax_code)))
                            int.TryParse(Convert.ToString(InvoiceHead.tax_code), out _tax_code_one_int);

                        if (_tax_code_one_int > 0)
                        {
                            WorkOrderHead.tax_code = _tax_code_one_int;

                            // Looks up the invoice's tax code by id within the active company
                            // only. A code that belongs to another company gives no rows.
                            dt = ListConverter.ListConverter_ToDataTable<tax_code>(InMemoryLists.VatCodes().Where(w => w.Company == Landaro.Utilities.GlobalVar.ActiveId && w.id == _tax_code_one_int).ToList(), "tax_code");

                            if (dt != null)
                            {
                                // The rate is taken only when exactly one code matches; no match
                                // gives a rate of 0.
                                if (dt.Rows.Count == 1)
                                    decimal.TryParse(Convert.ToString(dt.Rows[0]["vat_rate"]), out _tax_code_one_rate);
                                else
                                    _tax_code_one_rate = 0.00M;


                                // Example: a code with vat_rate 25 and an empty offset account
                                // gives MomsPct 25, while the same code with any offset account
                                // text gives MomsPct 0. MomsPct is set only on this path, so when
                                // the tax code is 0 or there are no VAT codes it keeps whatever
                                // value the caller's object already had.
                                bool options_vat_import = false;
                                string _vat_import_offset_account = "";

                                if (dt.Rows.Count > 0 && dt.Rows[0]["vat_import_offset_account"] != System.DBNull.Value) _vat_import_offset_account = dt.Rows[0]["vat_import_offset_account"].ToString();

                                if (_vat_import_offset_account != "")
                                    options_vat_import = true;


                                /*Skal være nul for import-moms*/
                                if (options_vat_import)
                                    WorkOrderHead.MomsPct = 0.00M;
                                else
                                    WorkOrderHead.MomsPct = _tax_code_one_rate;
                            }
                        }
                        else
                        {                            
                            WorkOrderHead.tax_code = null;
                        }

                        #endregion

                    }
                    else
                    {
                        WorkOrderHead.tax_code = null;
                    }

                    #region Betalingsbetingelser

                    // Any exception from the text lookup or the due-date calculation falls to the
                    // catch block, which resets all three payment fields together.
                    try
                    {
                        string _PaymentTerm = "";
                        DateTime dueDate = LastLineDate;
                        Int16 _BetalBetNr = -1;
                        // Int16.TryParse writes 0 to its out value when parsing fails, so a null
                        // or non-numeric term becomes term 0, not -1; -1 is stored only by the
                        // catch block.
                        Int16.TryParse(Convert.ToString(InvoiceHead.BetalBetNr), out _BetalBetNr);
                        _PaymentTerm = global.get_payment_text(_BetalBetNr);

                        WorkOrderHead.BetalBetNr = _BetalBetNr;
                        WorkOrderHead.BetalBetTxt = _PaymentTerm;

                        // The due date is computed from the term number, counted from the last
                        // line date.
                        WorkOrderHead.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_BetalBetNr, LastLineDate, sqlsCompID.da);
                    }
                    catch
                    {
                        WorkOrderHead.BetalBetNr = -1;
                        WorkOrderHead.BetalBetTxt = "";
                        // On failure the due date falls back to the last line date, which is the
                        // value already set above.
                        WorkOrderHead.ForfaldsDato = LastLineDate;
                    }

                    #endregion

                    #region Valuta

                    dt = new DataTable();
                    // The currency is looked up by the invoice's currency code.
                    dt = Landaro.DAL.db_currency_func.get_currency_by_code(_Valuta, sqlsCompID.da);
                    try
                    {
                        // The rate is used only when exactly one currency row matches. Any other
                        // count gives 100, and so does a Kurs value that is not a boxed decimal,
                        // such as DBNull, because the unboxing cast throws.
                        if (dt.Rows.Count == 1)
                            WorkOrderHead.Kurs = (decimal)dt.Rows[0]["Kurs"];
                        else
                            WorkOrderHead.Kurs = 100;
                    }
                    catch
                    {
                        WorkOrderHead.Kurs = 100;
                    }

                    #endregion

                    #region beløb

                    // The header totals start at zero; CalcAndUpdateFakTotal fills them from the
                    // stored lines. BundRabatPct is copied because that calculation applies it as
                    // a discount.
                    WorkOrderHead.Subtotal = 0;
                    WorkOrderHead.BundRabatPct = InvoiceHead.BundRabatPct;
                    WorkOrderHead.Fragt = 0;
                    WorkOrderHead.Momspligtigt = 0;
                    WorkOrderHead.Moms = 0;
                    WorkOrderHead.Ialt = 0;

                    #endregion

                    #region Lev

                    WorkOrderHead.Alfa1 = "";
                    // Example: work order 1042 for customer "Customer A" gets the title "1042 -
                    // Customer A". The document path below is built from this title, so it must be
                    // set first.
                    WorkOrderHead.OpgTitle = WorkordreNo.ToString() + " - " + InvoiceHead.FakKundeNavn;
                    WorkOrderHead.OpgBeskrivelse = InvoiceHead.WoDescription;
                    WorkOrderHead.OpgInternTxt = InvoiceHead.WoInternalText;
                    // Trim drops the joining newline when one side is empty. For example,
                    // "Replaced pump" with an empty extra text is stored as "Replaced pump".
                    WorkOrderHead.OpgLoesning = (InvoiceHead.WoSolution + Environment.NewLine + ExtraSolutionText).Trim();
                    WorkOrderHead.Alfa2 = InvoiceHead.Alfa2;
                    WorkOrderHead.Alfa3 = InvoiceHead.Alfa3;
                    WorkOrderHead.Alfa4 = InvoiceHead.Alfa4;
                    WorkOrderHead.Alfa5 = InvoiceHead.Alfa5;
                    WorkOrderHead.VægtIalt = InvoiceHead.VægtIalt;
                    WorkOrderHead.TransaktionsArt = "F";
                    WorkOrderHead.TransportMåde = InvoiceHead.TransportMåde;
                    WorkOrderHead.ProjNr = 0;
                    WorkOrderHead.KontantRabat = InvoiceHead.KontantRabat;
                    WorkOrderHead.EkspNr = InvoiceHead.EkspNr;
                    WorkOrderHead.Kasse = InvoiceHead.Kasse;
                    WorkOrderHead.PBSNr = InvoiceHead.PBSNr;
                    // EDato is the time this method runs, not a date taken from the invoice.
                    WorkOrderHead.EDato = DateTime.Now;
                    WorkOrderHead.PDFviaEmail = InvoiceHead.PDFviaEmail;

                    bool _PDFEmail = false;
                    bool.TryParse(InvoiceHead.PDFEmail, out _PDFEmail);
                    WorkOrderHead.PDFEmail = InvoiceHead.PDFEmail;

                    bool _OIO_invoice = false;
                    // Only text that parses as true or false is accepted here. A null value
                    // converts to an empty string and, like any other text, gives false; the same
                    // holds for print_invoice.
                    bool.TryParse(Convert.ToString(InvoiceHead.OIO_invoice), out _OIO_invoice);
                    WorkOrderHead.OIO_invoice = _OIO_invoice;

                    bool _print_invoice = false;
                    bool.TryParse(Convert.ToString(InvoiceHead.print_invoice), out _print_invoice);
                    WorkOrderHead.print_invoice = _print_invoice;
                    WorkOrderHead.Betalingskontrol = InvoiceHead.Betalingskontrol;
                    WorkOrderHead.FIK_ID = InvoiceHead.FIK_ID;
                    WorkOrderHead.EANNr = InvoiceHead.EANNr;
                    WorkOrderHead.EANKontakt = InvoiceHead.EANKontakt;
                    WorkOrderHead.KundeReference = InvoiceHead.KundeReference;
                    WorkOrderHead.OrdreReference = InvoiceHead.OrdreReference;
                    WorkOrderHead.FinansKontoNo = InvoiceHead.FinansKontoNo;

                    OpgaveStatusTypes _OpgaveStatusTypes = OpgaveStatusTypes.Invoiced;
                    // The new header is marked as already invoiced.
                    WorkOrderHead.OpgStatus = (int)_OpgaveStatusTypes;
                    #region Mobil

                    // The workorder_settings values read from here on are read after this call for
                    // the active company and current user.
                    Landaro.Parameters.workorder_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                    bool _SyncToMobil = false;
                    // The mobile sync flag is true only when the setting's text parses as true.
                    bool.TryParse(Landaro.Parameters.workorder_settings.set_mobile_at_create.ToString(), out _SyncToMobil);

                    if (_SyncToMobil)
                        WorkOrderHead.sync_to_mobil = true;
                    else
                        WorkOrderHead.sync_to_mobil = false;

                    #endregion

                    WorkOrderHead.OpgPlanTo = "";
                    WorkOrderHead.OpgCreatedBy = Landaro.Utilities.GlobalVar._CurrentUser;
                    // The responsible person is the current employee id, and the dimension below
                    // is derived from that same value.
                    WorkOrderHead.OpgAnsvarlig = Landaro.Utilities.GlobalVar._CurrentMedarbejderId;

                    #region dim

                    string _Dim = "";
                    int _CreatedBy;
                    // A responsible id that is not a number gives 0, and that 0 is passed on to
                    // the dimension lookup.
                    int.TryParse(Convert.ToString(WorkOrderHead.OpgAnsvarlig), out _CreatedBy);
                    _Dim = global.get_dim_from_employee(_CreatedBy);
                    WorkOrderHead.Dim = _Dim;

                    #endregion


                    // Fixed price, price splits, excise and department start at zero for the new
                    // header.
                    WorkOrderHead.is_fixed_price = false;
                    WorkOrderHead.material_price = 0;
                    WorkOrderHead.ydelser_price = 0;
                    WorkOrderHead.fixed_price = 0;
                    WorkOrderHead.excise_tax_hvd = 0;
                    WorkOrderHead.excise_tax_hvd_RV = 0;
                    WorkOrderHead.department = 0;
                    // This overwrites the tax_code set in the tax block, so the header always ends
                    // up with the invoice's tax_code whichever branch ran. The tax block's lasting
                    // effect is MomsPct.
                    WorkOrderHead.tax_code = InvoiceHead.tax_code;
                    // A null sales person is stored as 0.
                    WorkOrderHead.sales_person = string.IsNullOrEmpty(Convert.ToString(InvoiceHead.sales_person)) ? 0 : InvoiceHead.sales_person;
                    // The line-profit and surcharge options are copied from the loaded work-order
                    // settings, not from the invoice.
                    WorkOrderHead.UseCalcLineProfit = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit;
                    WorkOrderHead.CalcLineProfitPriceType = Landaro.Parameters.workorder_settings.wo_calc_line_profit_price_type;
                    
                    WorkOrderHead.CalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_calc_line_profit_product;
                    WorkOrderHead.CalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_calc_line_profit_services;
                    WorkOrderHead.CalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_calc_line_profit_collection;
                    WorkOrderHead.CalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_calc_line_profit_BOM;

                    WorkOrderHead.UseCalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_product;
                    WorkOrderHead.UseCalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_services;
                    WorkOrderHead.UseCalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_collection;
                    WorkOrderHead.UseCalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_BOM;

                    // A number from the "Proforma"/"Salg" series is requested each time an invoice
                    // header is processed.
                    int _tmpProfarma = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No(Landaro.Utilities.GlobalVar.ActiveId, "Proforma", "Salg", sqlsCompID.da);
                    WorkOrderHead.ProFormaNo = _tmpProfarma;
                    WorkOrderHead.ProductSurchargeProduct = Landaro.Parameters.workorder_settings.wo_product_surcharge_product;
                    WorkOrderHead.ProductSurchargeText = Landaro.Parameters.workorder_settings.wo_product_surcharge_text;
                    WorkOrderHead.ProductSurchargePct = Landaro.Parameters.workorder_settings.wo_product_surcharge_pct;

                    WorkOrderHead.ServiceSurchargeProduct = Landaro.Parameters.workorder_settings.wo_service_surcharge_product;
                    WorkOrderHead.ServiceSurchargeText = Landaro.Parameters.workorder_settings.wo_service_surcharge_text;
                    WorkOrderHead.ServiceSurchargePct = Landaro.Parameters.workorder_settings.wo_service_surcharge_pct;

                    WorkOrderHead.is_critical = false;

                    WorkOrderHead.ParentId = 0;
                    WorkOrderHead.ParentNo = 0;

                    // Works the same way as the mobile flag: the clocking sync is true only when
                    // the setting parses as true.
                    bool _SyncToClocking = false;
                    bool.TryParse(Landaro.Parameters.workorder_settings.set_clocking_at_create.ToString(), out _SyncToClocking);

                    if (_SyncToClocking)
                        WorkOrderHead.sync_to_clocking_system = true;
                    else
                        WorkOrderHead.sync_to_clocking_system = false;

                    WorkOrderHead.clocking_id = "";
                    WorkOrderHead.cost_price_rest = 0;
                    WorkOrderHead.list_price = 0;
                    WorkOrderHead.list_price_rest = 0;

                    string strCustomerID = Convert.ToString(InvoiceHead.FakKundeNr);
                    string strWoTitel = Convert.ToString(WorkOrderHead.OpgTitle);
                    // The folder path combines the invoice customer number, the work-order number
                    // and the title set above.
                    string doc_folder_path = Document_tools.BuildWoDocPath(strCustomerID, WorkordreNo, "", strWoTitel, false);

                    WorkOrderHead.doc_folder_path = doc_folder_path;
                    WorkOrderHead.link_id = InvoiceHead.link_id;

                    // The second work-order number is the same number as text.
                    WorkOrderHead.second_wo_no = Convert.ToString(WorkordreNo);

                    DateTime _follow_up_date;
                    // A null or unparseable follow-up date leaves DateTime.MinValue, and that is
                    // replaced by the current time.
                    DateTime.TryParse(Convert.ToString(InvoiceHead.follow_up_date), out _follow_up_date);
                    WorkOrderHead.follow_up_date = _follow_up_date == DateTime.MinValue ? DateTime.Now : _follow_up_date;

                    WorkOrderHead.FakKundeNr_02 = Convert.ToString(InvoiceHead.FakKundeNr_02);
                    WorkOrderHead.LevKundeEANNr = Convert.ToString(InvoiceHead.LevKundeEANNr);
                    #endregion

                }
                #endregion
            }
        }
        /// <summary>
        /// Reads rate, discount and ids from the header and sums that work order's lines from the
        /// database. It writes the subtotal, taxable amount, VAT, total and excise back to the
        /// header. A null header does nothing. Any exception is logged and swallowed; if it happens
        /// before the final assignments, the header keeps its earlier values.
        /// </summary>
        private void CalcAndUpdateFakTotal(OPGHVD WorkOrderHead)
        {
            // Declared outside the try block so the catch block can include the voucher number in
            // the log.
            int _bilagsNr = 0;

            decimal _Moms = 0.00M;
            decimal _SUM_subtotal_without_CollectionSurcharge = 0.00M;
            decimal _SUM_vat_base_amount_without_CollectionSurcharge = 0.00M;
            decimal _SUM_excise_tax_without_CollectionSurcharge = 0.00M;
            decimal _Sum_subtotal = 0.00M;
            decimal _Disc_value_Noms = 0.00M;
            decimal _Disc_value_VAT = 0.00M;
            decimal _SUM_Subtotal_without_Discount = 0.00M;
            decimal _SUM_vat_base_amount_without_Discount = 0.00M;
            decimal _SUM_excise_tax_without_Discount = 0.00M;
            decimal _Total_Noms = 0.00M;
            decimal _Total_VAT = 0.00M;
            decimal _Moms_VAT = 0.00M;
            decimal _excise_tax = 0.00M;
            decimal _SUM_vat_base_amount = 0.00M;
            decimal _SUM_subtotal_product = 0.00M;
            decimal _SUM_subtotal_service = 0.00M;
            decimal _SUM_subtotal_collection = 0.0M;
            decimal _SUM_subtotal_bom = 0.00M;
            decimal _cost_ydelser = 0.00M;
            decimal _cost_vare = 0.00M;
            decimal _cost_finans = 0.00M;
            decimal _sales_ydelser = 0.00M;
            decimal _sales_vare = 0.00M;
            decimal _sales_finans = 0.00M;

            int _opg_id = -1;

            try
            {
                if (WorkOrderHead != null)
                {
                    decimal _MomsPct = 0;
                    // Every header value is read through Convert.ToString and TryParse, so a null
                    // field becomes 0 instead of throwing.
                    decimal.TryParse(Convert.ToString(WorkOrderHead.MomsPct), out _MomsPct);

                    int _WorkOrderID = 0;
                    int.TryParse(Convert.ToString(WorkOrderHead.Id), out _WorkOrderID);
                    _opg_id = _WorkOrderID;

                    _bilagsNr = 0;
                    int.TryParse(Convert.ToString(WorkOrderHead.BilagsNr), out _bilagsNr);

                    int _BilagsType = 0;
                    int.TryParse(Convert.ToString(WorkOrderHead.BilagsType), out _BilagsType);

                    decimal _FastPris = 0;
                    decimal.TryParse(Convert.ToString(WorkOrderHead.fixed_price), out _FastPris);

                    decimal _SumVare = 0;
                    decimal.TryParse(Convert.ToString(WorkOrderHead.material_price), out _SumVare);

                    decimal _SumYdelse = 0;
                    decimal.TryParse(Convert.ToString(WorkOrderHead.ydelser_price), out _SumYdelse);

                    // The connection is opened under this form's Name and serves only the line and
                    // invoice queries; the arithmetic after it runs with the connection closed.
                    using (db_conn sqlsCompID = new db_conn(this.Name))
                    {

                        // The line queries are keyed by BilagsType and the header Id: total Ialt,
                        // total AfgiftPrLine excise, and the taxable part of Ialt. The same
                        // queries with the fourth argument true fill the
                        // _Disc_value/_without_Discount set, which feeds only the _VAT results.
                        _Sum_subtotal = Landaro.DAL.db_work_order_func.get_total_amount_workorder_opglin(_BilagsType, _WorkOrderID, "Ialt", false, sqlsCompID.da); 
                        _SUM_excise_tax_without_CollectionSurcharge = Landaro.DAL.db_work_order_func.get_total_amount_workorder_opglin(_BilagsType, _WorkOrderID, "AfgiftPrLine", false, sqlsCompID.da);
                        _SUM_subtotal_without_CollectionSurcharge = Landaro.DAL.db_work_order_func.get_taxable_amount_workorder_opglin(_BilagsType, _WorkOrderID, "Ialt", false, sqlsCompID.da);

                        _Disc_value_Noms = Landaro.DAL.db_work_order_func.get_total_amount_workorder_opglin(_BilagsType, _WorkOrderID, "Ialt", true, sqlsCompID.da);
                        _SUM_Subtotal_without_Discount = Landaro.DAL.db_work_order_func.get_taxable_amount_workorder_opglin(_BilagsType, _WorkOrderID, "Ialt", true, sqlsCompID.da); 
                        _SUM_excise_tax_without_Discount = Landaro.DAL.db_work_order_func.get_taxable_amount_workorder_opglin(_BilagsType, _WorkOrderID, "AfgiftPrLine", false, sqlsCompID.da);

                        #region h

                        decimal _Bilag_SubtotalCost = 0, _Bilag_VareCost = 0, _Bilag_FinansCost = 0, _Bilag_VareSales = 0, _Bilag_YdelseSales = 0, _Bilag_FinansSales = 0;
                        // The six further invoiced-work-order amounts are fetched by BilagsNr only
                        // when invSubtotal is non-zero; otherwise they stay 0.
                        _Bilag_SubtotalCost = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invSubtotal", sqlsCompID.da);

                        if (_Bilag_SubtotalCost != 0)
                        {
                            _Bilag_YdelseSales = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invYdelseCost", sqlsCompID.da);
                            _Bilag_VareSales = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invVareCost", sqlsCompID.da);
                            _Bilag_FinansSales = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invFinansCost", sqlsCompID.da);

                            _cost_ydelser = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invYdelseSales", sqlsCompID.da);
                            _cost_vare = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invVareSales", sqlsCompID.da);
                            _cost_finans = Landaro.DAL.db_work_order_func.get_amount_from_invoiced_workorder(_bilagsNr, "invFinansSales", sqlsCompID.da);
                        }


                        #endregion
                    }


                    // VAT is (taxable amount + excise) × rate / 100, rounded to 2 decimals with
                    // halves away from zero. For example, 1000 taxable, 0 excise and 25% give
                    // 250.00, and a raw 0.125 rounds to 0.13.
                    _Moms = Math.Round(((_SUM_subtotal_without_CollectionSurcharge + _SUM_excise_tax_without_CollectionSurcharge) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                    _Disc_value_VAT = Math.Round(((_SUM_Subtotal_without_Discount + _SUM_excise_tax_without_Discount) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                    // The total adds the full subtotal, taxable or not, plus excise and the VAT
                    // computed on the taxable part only.
                    _Total_Noms = _Sum_subtotal + _SUM_excise_tax_without_CollectionSurcharge + _Moms;

                    _Total_VAT = _Disc_value_Noms + _SUM_excise_tax_without_Discount + _Disc_value_VAT; 

                    decimal _disc_pct = 0.00M;
                    decimal.TryParse(Convert.ToString(WorkOrderHead.BundRabatPct), out _disc_pct);

                    // Example at 10% discount and 25% VAT, with subtotal 1000 of which 800 is
                    // taxable and no excise: the discount is 100.00, taxable becomes 700, VAT
                    // 175.00 and the total 1075.00. A zero or negative percentage takes the else
                    // path and keeps the undiscounted figures.
                    if (_disc_pct > 0)
                    {
                        if (_Sum_subtotal != 0)
                        {
                            decimal _discountValueNom = 0.00M;
                            // The discount is a percentage of the full subtotal but is subtracted
                            // from the taxable amount only, so VAT is reduced by the whole
                            // discount.
                            _discountValueNom = Math.Round(_Sum_subtotal / 100 * _disc_pct, 2, MidpointRounding.AwayFromZero);
                            _SUM_subtotal_without_CollectionSurcharge = _SUM_subtotal_without_CollectionSurcharge - _discountValueNom;
                            
                            _Moms = Math.Round(((_SUM_subtotal_without_CollectionSurcharge + _SUM_excise_tax_without_CollectionSurcharge) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                            _Total_Noms = _Sum_subtotal - _discountValueNom;
                            _Total_Noms = _Total_Noms + _SUM_excise_tax_without_CollectionSurcharge + _Moms;
                        }

                        // This repeats the same discount steps for the second set of sums; a zero
                        // sum there leaves that set undiscounted.
                        if (_Disc_value_Noms != 0)
                        {
                            decimal _DiscountValueVAT = 0.00M;
                            _DiscountValueVAT = Math.Round(_Disc_value_Noms / 100 * _disc_pct, 2, MidpointRounding.AwayFromZero);

                            _SUM_Subtotal_without_Discount = _SUM_Subtotal_without_Discount - _DiscountValueVAT;

                            _Disc_value_VAT = Math.Round(((_SUM_Subtotal_without_Discount + _SUM_excise_tax_without_Discount) * _MomsPct / 100), 2, MidpointRounding.AwayFromZero);

                            _Total_VAT = _Disc_value_Noms - _DiscountValueVAT;

                            _Total_VAT = _Total_VAT + _SUM_excise_tax_without_Discount + _Disc_value_VAT;
                        }
                    }
                    else
                    {
                        _Total_Noms = _Sum_subtotal + _SUM_excise_tax_without_CollectionSurcharge + _Moms;

                        _Total_VAT = _Disc_value_Noms + _SUM_excise_tax_without_Discount + _Disc_value_VAT;
                    }
                                        
                    // Subtotal and Momspligtigt are written before discount, and Momspligtigt is
                    // subtotal plus excise rather than the taxable-only sum. Moms and Ialt include
                    // the discount. In the example above the header gets 1000, 1000, 175.00 and
                    // 1075.00.
                    WorkOrderHead.Subtotal = _Sum_subtotal;
                    WorkOrderHead.Momspligtigt = _Sum_subtotal + _SUM_excise_tax_without_CollectionSurcharge;
                    WorkOrderHead.Moms = _Moms;
                    WorkOrderHead.Ialt = _Total_Noms;

                    // Both excise fields receive the same summed line excise.
                    WorkOrderHead.excise_tax_hvd = _SUM_excise_tax_without_CollectionSurcharge;
                    WorkOrderHead.excise_tax_hvd_RV = _SUM_excise_tax_without_CollectionSurcharge;


                }
            }
            catch (Exception er)
            {
                // The log name is the current time with slashes and spaces turned into underscores
                // and colons removed. The voucher number is attached, and the caller gets no sign
                // of the failure.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs CalcAndUpdateFakTotal (#Calc)", er, "_bilagsNr: " + _bilagsNr.ToString());
            }
        }
    }
}
