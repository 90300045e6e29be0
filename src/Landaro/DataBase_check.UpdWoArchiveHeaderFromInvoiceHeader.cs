/*
 * Builds a work-order header out of an invoice header: UpdWoArchiveHeaderFromInvoiceHeader
 * overwrites the fields of a caller-supplied OPGHVD object in place and returns nothing, so the
 * caller keeps and later uses WorkOrderHead. Customer, delivery and text fields are copied from
 * the FAKHVD, and dates come from the first and last line dates. The rest comes from lookups on
 * one db_conn (debitor, currency, payment terms, a proforma number), from the in-memory VAT code
 * list and from the static workorder_settings. When InvoiceHead is null nothing is assigned.
 */
using logn;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Plugin;

using System.Data.SqlClient;
using System.Linq.Expressions;
using Landaro.Utilities.Features;
using System.Runtime.Remoting.Lifetime;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        #region Finance 

        #region Finans
        /// <summary>
        /// WorkordreNo becomes BilagsNr, starts the title and feeds the document folder and
        /// second_wo_no, while ExtraSolutionText is appended to the invoice's solution text.
        /// WorkOrderHead is dereferenced without a check whenever InvoiceHead is non-null, so
        /// callers must pass both or pass a null InvoiceHead.
        /// </summary>
        public static void UpdWoArchiveHeaderFromInvoiceHeader(int WorkordreNo
          , Utilities.EF.FAKHVD InvoiceHead
          , Utilities.EF.OPGHVD WorkOrderHead
          , string ExtraSolutionText
           , DateTime FirstLineDate
           , DateTime LastLineDate
            )
        {
            

            // Every DAL lookup below shares db_conn.da, and the connection is disposed when this
            // block ends, so all lookups must happen inside it.
            using (DAL.db_conn db_conn = new DAL.db_conn())
            {
                
               
                DataTable _InvoicesHeadDeleted = DAL.db_get_empty_tables_func.get_empty_table(db_conn.da, "OPGHVD_TMP");
                _InvoicesHeadDeleted.Rows.Clear();

               

                // With a null InvoiceHead the whole body is skipped and WorkOrderHead keeps
                // whatever values it already had.
                if (InvoiceHead != null)
                {

                    // The debitor lookup is used only for time_entry_types_id further down,
                    // where Rows[0] is read only when a debitor row exists.
                    DataTable _db_Debitor = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(InvoiceHead.FakKundeNr, db_conn.da);

                    // Identity and lock state: the header belongs to the active company, is typed
                    // as a work order numbered WorkordreNo, and starts unlocked with an empty
                    // LockedBy.
                    WorkOrderHead.Company = Landaro.Utilities.GlobalVar.ActiveId;                    
                    WorkOrderHead.BilagsType = (int)Utilities.BilagsTyper.WorkOrder;
                    WorkOrderHead.BilagsNr = WorkordreNo;
                    WorkOrderHead.Locked = false;
                    WorkOrderHead.LockedBy = "";
                    // Start-type dates take FirstLineDate and end-type dates take LastLineDate.
                    // ForfaldsDato set here is only a default that the payment-term block below
                    // replaces.
                    WorkOrderHead.OpgCreatedDate = FirstLineDate;
                    WorkOrderHead.OpgPlanStartDate = FirstLineDate;
                    WorkOrderHead.BilagsDato = LastLineDate;
                    WorkOrderHead.LeveringsDato = LastLineDate;
                    WorkOrderHead.OpgPlanSlutDate = LastLineDate;
                    WorkOrderHead.ForfaldsDato = LastLineDate;
                    WorkOrderHead.c_date = FirstLineDate;
                    WorkOrderHead.m_date = LastLineDate;

                    // Invoice and delivery customer fields are copied one to one, with no lookup
                    // against the debitor table.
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
                    // A null delivery_id converts to an empty string and so becomes 0.
                    WorkOrderHead.delivery_id = string.IsNullOrEmpty(Convert.ToString(InvoiceHead.delivery_id)) ? 0 : InvoiceHead.delivery_id;

                    WorkOrderHead.OrdreNr = InvoiceHead.OrdreNr;
                    WorkOrderHead.DebPrisKode = InvoiceHead.DebPrisKode;
                   
                    // Defaults to 0 when the debitor is missing, and also when the column is
                    // DBNull or not an integer, because TryParse then fails and leaves 0.
                    int _time_entry_types_id = 0;
                    if (_db_Debitor.Rows.Count > 0)
                        int.TryParse(Convert.ToString(_db_Debitor.Rows[0]["time_entry_types_id"]), out _time_entry_types_id);
                    WorkOrderHead.time_entry_types_id = _time_entry_types_id;


                    // The invoice currency code is kept in tempValuta for the exchange-rate lookup
                    // further down.
                    WorkOrderHead.Valuta = InvoiceHead.Valuta;
                    string tempValuta = InvoiceHead.Valuta;
                    int _default_sales_vat = Landaro.Parameters.finance_settings.default_sales_vat;
                    // The standard VAT account comes from finance_settings, not from the invoice.
                    WorkOrderHead.StdMomsKtoNr = Landaro.Parameters.finance_settings.default_sales_vat;
                    WorkOrderHead.MomsKode = InvoiceHead.MomsKode;
                    DataTable _tax_code_list = new DataTable();
                   
                    // Only the active company's SALES and PURCHACE VAT codes count. This list
                    // decides only whether the tax-code block runs, since the rate itself is
                    // looked up again by id.
                    _tax_code_list = Utilities.ListConverter.ListConverter_ToDataTable<Landaro.Utilities.EF.tax_code>(
                        Landaro.Functions.InMemoryLists.VatCodes()
                        .Where(w => w.Company  == Utilities.GlobalVar.ActiveId && (w.vat_type == (int)Utilities.VatTypes.SALES || w.vat_type == (int)Utilities.VatTypes.PURCHACE))
                        .OrderBy(ob =>ob.vat_code_txt)                        
                        .ToList()
                        ,"tax_code");
                    
                    // When the filtered list is empty, tax_code is set to null and MomsPct is left
                    // unchanged.
                    if (_tax_code_list.Rows.Count > 0)
                    {
                        int _tax_code_one_int = 0;
                        DataTable _tax_code_one_table = new DataTable("tax_code_tmp");

                        decimal _tax_code_one_decimal = 0.00m;
                        if (_tax_code_list.Rows.Count > 0)
                        {
                            _tax_code_one_table = _tax_code_list.Copy();
                            _tax_code_one_table.Clear();
                            if (_tax_code_one_int <= 0)
                            {
                                if (InvoiceHead.tax_code != null)
                                {
                                    // A null or non-numeric invoice tax_code gives 0 and takes the
                                    // null branch, which leaves MomsPct untouched.
                                    int.TryParse(Convert.ToString(InvoiceHead.tax_code), out _tax_code_one_int);

                                    if (_tax_code_one_int > 0)
                                    {

                                        // The later assignment from InvoiceHead.tax_code near the
                                        // end of the method replaces this value, so the lasting
                                        // effect of this block is MomsPct.
                                        WorkOrderHead.tax_code = _tax_code_one_int;
                                        _tax_code_one_table = Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.VatCodes()
                                            .Where(w => w.Company == Utilities.GlobalVar.ActiveId && w.id == _tax_code_one_int)
                                            .ToList()
                                            , "tax_code");
                                        if (_tax_code_one_table != null)
                                        {
                                            // The rate is used only when exactly one code matches
                                            // the id; no match or several matches give a rate of
                                            // 0.
                                            if (_tax_code_one_table.Rows.Count == 1)
                                                decimal.TryParse(Convert.ToString(_tax_code_one_table.Rows[0]["vat_rate"]), out _tax_code_one_decimal);
                                            else
                                                _tax_code_one_decimal = 0.00m;

                                            // Rows[0] is read here only when the id lookup
                                            // returned at least one row, so an empty table leaves
                                            // the text empty.
                                            string _tax_code_one_txt = "";
                                            if (_tax_code_one_table.Rows.Count > 0 && _tax_code_one_table.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                _tax_code_one_txt = _tax_code_one_table.Rows[0]["vat_import_offset_account"].ToString();

                                            // A code with a non-empty vat_import_offset_account
                                            // forces MomsPct to 0. Example: tax_code 5 with
                                            // vat_rate 25 and no offset account gives MomsPct 25,
                                            // but with an offset account set it gives 0. If the id
                                            // lookup returned no rows, the text stays empty and
                                            // MomsPct becomes the 0 rate.
                                            if (_tax_code_one_txt != "")
                                                WorkOrderHead.MomsPct = 0.00m;
                                            else
                                                WorkOrderHead.MomsPct = _tax_code_one_decimal;
                                        }
                                    }
                                    else
                                        WorkOrderHead.tax_code = null;
                                }
                                else
                                    WorkOrderHead.tax_code = null;
                            }
                            else
                                WorkOrderHead.tax_code = null;
                        }
                    }
                    else
                        WorkOrderHead.tax_code = null;


                    string _payment_text;
                    DateTime _forfaldsDato;
                    try
                    {
                        _payment_text = "";
                        _forfaldsDato = LastLineDate;
                        short _payment_term_id = -1;
                        // short.TryParse sets the result to 0 on failure, so a null or unparseable
                        // BetalBetNr becomes 0, not the initial -1.
                        short.TryParse(Convert.ToString(InvoiceHead.BetalBetNr), out _payment_term_id);
                        _payment_text = Landaro.Functions.@global.get_payment_text(_payment_term_id);
                        WorkOrderHead.BetalBetNr = _payment_term_id;
                        WorkOrderHead.BetalBetTxt = _payment_text;
                        // The due date is worked out from the payment term and LastLineDate,
                        // replacing the earlier default.
                        WorkOrderHead.ForfaldsDato = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(_payment_term_id, LastLineDate, db_conn.da);
                    }
                    catch
                    {
                        // If the payment text or due-date lookup throws, the header falls back to
                        // term -1, empty text and LastLineDate as due date.
                        WorkOrderHead.BetalBetNr = -1;
                        WorkOrderHead.BetalBetTxt = "";
                        WorkOrderHead.ForfaldsDato = LastLineDate;
                    }

                    DataTable _currencyData = new DataTable();
                    _currencyData = Landaro.DAL.db_currency_func.get_currency_by_code(tempValuta, db_conn.da);
                    try
                    {
                        // The rate is taken only when exactly one currency row matches. Zero or
                        // several rows give 100, and so does a DBNull or non-decimal Kurs, because
                        // the cast then throws into the catch.
                        if (_currencyData.Rows.Count == 1)
                            WorkOrderHead.Kurs = (decimal)_currencyData.Rows[0]["Kurs"];
                        else
                            WorkOrderHead.Kurs = 100.00m;
                    }
                    catch
                    {
                        WorkOrderHead.Kurs = 100.00m;
                    }
                    // Amount totals are reset to zero, not copied from the invoice; only
                    // BundRabatPct carries over.
                    WorkOrderHead.Subtotal = 0.00m;
                    WorkOrderHead.BundRabatPct = InvoiceHead.BundRabatPct;
                    WorkOrderHead.Fragt = 0.00m;
                    WorkOrderHead.Momspligtigt = 0.00m;
                    WorkOrderHead.Moms = 0.00m;
                    WorkOrderHead.Ialt = 0.00m;

                    WorkOrderHead.Alfa1 = "";
                    // Example: WorkordreNo 1042 gives a title of "1042 - " followed by the invoice
                    // customer name.
                    WorkOrderHead.OpgTitle = WorkordreNo + " - " + InvoiceHead.FakKundeNavn;
                    WorkOrderHead.OpgBeskrivelse = InvoiceHead.WoDescription;
                    WorkOrderHead.OpgInternTxt = InvoiceHead.WoInternalText;
                    // Trim removes the joining newline when either part is empty. A null
                    // WoSolution with ExtraSolutionText "Done" gives "Done", and both empty gives
                    // "".
                    WorkOrderHead.OpgLoesning = (InvoiceHead.WoSolution + Environment.NewLine + ExtraSolutionText).Trim();
                    WorkOrderHead.Alfa2 = InvoiceHead.Alfa2;
                    WorkOrderHead.Alfa3 = InvoiceHead.Alfa3;
                    WorkOrderHead.Alfa4 = InvoiceHead.Alfa4;
                    WorkOrderHead.Alfa5 = InvoiceHead.Alfa5;

                    WorkOrderHead.VægtIalt = InvoiceHead.VægtIalt;
                    // TransaktionsArt is always the constant "F", whatever the invoice holds.
                    WorkOrderHead.TransaktionsArt = "F";
                    WorkOrderHead.TransportMåde = InvoiceHead.TransportMåde;

                    WorkOrderHead.ProjNr = 0;
                    WorkOrderHead.KontantRabat = InvoiceHead.KontantRabat;
                    WorkOrderHead.EkspNr = InvoiceHead.EkspNr;
                    WorkOrderHead.Kasse = InvoiceHead.Kasse;
                    WorkOrderHead.PBSNr = InvoiceHead.PBSNr;
                    // EDato is stamped with the current clock time rather than a line date.
                    WorkOrderHead.EDato = DateTime.Now;
                    WorkOrderHead.PDFviaEmail = InvoiceHead.PDFviaEmail;
                    bool _pdf_at_email = false;
                    bool.TryParse(InvoiceHead.PDFEmail, out _pdf_at_email);
                    WorkOrderHead.PDFEmail = InvoiceHead.PDFEmail;
                    bool _oio_invoice = false;
                    // Convert.ToString of a null flag gives an empty string, which fails to parse,
                    // so a null OIO_invoice or print_invoice is stored as false.
                    bool.TryParse(Convert.ToString(InvoiceHead.OIO_invoice), out _oio_invoice);
                    WorkOrderHead.OIO_invoice = _oio_invoice;
                    bool _print = false;
                    bool.TryParse(Convert.ToString(InvoiceHead.print_invoice), out _print);
                    WorkOrderHead.print_invoice = _print;
                    WorkOrderHead.Betalingskontrol = InvoiceHead.Betalingskontrol;
                    WorkOrderHead.FIK_ID = InvoiceHead.FIK_ID;
                    WorkOrderHead.EANNr = InvoiceHead.EANNr;
                    WorkOrderHead.EANKontakt = InvoiceHead.EANKontakt;
                    WorkOrderHead.KundeReference = InvoiceHead.KundeReference;
                    WorkOrderHead.OrdreReference = InvoiceHead.OrdreReference;
                    WorkOrderHead.FinansKontoNo = InvoiceHead.FinansKontoNo;

                    
                    // The header is always given OpgaveStatusTypes.AFSLUTTET, never a status taken
                    // from the invoice.
                    OpgaveStatusTypes _OpgStatus = OpgaveStatusTypes.AFSLUTTET;

                    WorkOrderHead.OpgStatus = (int)_OpgStatus;

                    int _medarbejderId;



                    // The settings call runs for the active company and current user before the
                    // workorder_settings values below are read: the mobile flag, the line-profit
                    // and surcharge fields and the clocking flag.
                    Landaro.Parameters.workorder_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Utilities.GlobalVar._CurrentUserId);
                    bool set_mobile_at_create = false;
                    bool.TryParse(Landaro.Parameters.workorder_settings.set_mobile_at_create.ToString(), out set_mobile_at_create);
                    if (set_mobile_at_create == true)
                        WorkOrderHead.sync_to_mobil = true;
                    else
                        WorkOrderHead.sync_to_mobil = false;

                    WorkOrderHead.OpgPlanTo = "";

                    // Creator and responsible person are the current user and employee, not anyone
                    // recorded on the invoice.
                    WorkOrderHead.OpgCreatedBy = Utilities.GlobalVar._CurrentUser;
                    WorkOrderHead.OpgAnsvarlig = Utilities.GlobalVar._CurrentMedarbejderId;

                    string _responsible_dim = "";

                    // The responsible employee id is parsed back out of OpgAnsvarlig; when it is
                    // not an integer, 0 is passed to the dimension lookup.
                    _responsible_dim = Landaro.Functions.@global.get_dim_from_employee(int.TryParse(Convert.ToString(WorkOrderHead.OpgAnsvarlig), out _medarbejderId) ? _medarbejderId : 0);

                    WorkOrderHead.Dim = _responsible_dim;

                    WorkOrderHead.is_fixed_price = false;
                    WorkOrderHead.material_price = 0.00m;
                    WorkOrderHead.ydelser_price = 0.00m;
                    WorkOrderHead.fixed_price = 0.00m;
                    WorkOrderHead.excise_tax_hvd = 0.00m;
                    WorkOrderHead.excise_tax_hvd_RV = 0.00m;

                    WorkOrderHead.department = 0;
                    // This assignment replaces the tax_code set in the VAT block, so the header
                    // always ends with the invoice's own tax_code, including null.
                    WorkOrderHead.tax_code = InvoiceHead.tax_code;
                    // A null sales_person converts to an empty string and becomes 0.
                    WorkOrderHead.sales_person = string.IsNullOrEmpty(Convert.ToString(InvoiceHead.sales_person))?0 : InvoiceHead.sales_person;

                    WorkOrderHead.UseCalcLineProfit = workorder_settings.wo_use_calc_line_profit;
                    WorkOrderHead.CalcLineProfitPriceType = workorder_settings.wo_calc_line_profit_price_type;
                    WorkOrderHead.CalcLineProfitProduct = workorder_settings.wo_calc_line_profit_product;
                    WorkOrderHead.CalcLineProfitServices = workorder_settings.wo_calc_line_profit_services;
                    WorkOrderHead.CalcLineProfitCollection = workorder_settings.wo_calc_line_profit_collection;
                    WorkOrderHead.CalcLineProfitBOM = workorder_settings.wo_calc_line_profit_BOM;
                    WorkOrderHead.UseCalcLineProfitProduct = workorder_settings.wo_use_calc_line_profit_product;
                    WorkOrderHead.UseCalcLineProfitServices = workorder_settings.wo_use_calc_line_profit_services;
                    WorkOrderHead.UseCalcLineProfitCollection = workorder_settings.wo_use_calc_line_profit_collection;
                    WorkOrderHead.UseCalcLineProfitBOM = workorder_settings.wo_use_calc_line_profit_BOM;

                    // Each call requests a number from the "Proforma"/"Salg" series for the active
                    // company over the shared connection, so calling the method again for the same
                    // work order gives another number.
                    int _new_ProFormaNo = DAL.db_no_serie_func.NummerSerie_Next_No(Utilities.GlobalVar.ActiveId, "Proforma", "Salg", db_conn.da);
                    WorkOrderHead.ProFormaNo = _new_ProFormaNo;

                    WorkOrderHead.ProductSurchargeProduct = workorder_settings.wo_product_surcharge_product;
                    WorkOrderHead.ProductSurchargeText = workorder_settings.wo_product_surcharge_text;
                    WorkOrderHead.ProductSurchargePct = workorder_settings.wo_product_surcharge_pct;
                    WorkOrderHead.ServiceSurchargeProduct = workorder_settings.wo_service_surcharge_product;
                    WorkOrderHead.ServiceSurchargeText = workorder_settings.wo_service_surcharge_text;
                    WorkOrderHead.ServiceSurchargePct = workorder_settings.wo_service_surcharge_pct;

                    WorkOrderHead.is_critical = false;
                    WorkOrderHead.ParentId = 0;
                    WorkOrderHead.ParentNo = 0;

                    // Works like the mobile flag: the header's clocking sync follows the
                    // set_clocking_at_create setting.
                    bool sync_to_clocking_system = false;
                    bool.TryParse(Landaro.Parameters.workorder_settings.set_clocking_at_create.ToString(), out sync_to_clocking_system);
                    if (sync_to_clocking_system == true)
                        WorkOrderHead.sync_to_clocking_system = true;
                    else
                        WorkOrderHead.sync_to_clocking_system = false;

                    WorkOrderHead.clocking_id = "";
                    WorkOrderHead.cost_price_rest = 0.00m;
                    WorkOrderHead.list_price = 0.00m;
                    WorkOrderHead.list_price_rest = 0.00m;
                    string _customer_id = Convert.ToString(InvoiceHead.FakKundeNr);
                    string _title = Convert.ToString(WorkOrderHead.OpgTitle);
                    // The folder path is built from the invoice customer number, WorkordreNo and
                    // the title set above, so the title must be assigned before this call.
                    string wo_folder = Landaro.Functions.Document_tools.BuildWoDocPath(_customer_id, WorkordreNo, "", _title, false);
                    WorkOrderHead.doc_folder_path = wo_folder;
                    WorkOrderHead.link_id = InvoiceHead.link_id;
                    WorkOrderHead.second_wo_no = Convert.ToString(WorkordreNo);

                    DateTime follow_up_date = DateTime.MinValue;
                    // A null or unparseable follow_up_date leaves DateTime.MinValue, which is
                    // replaced by the current time. A stored MinValue is replaced the same way.
                    DateTime.TryParse(Convert.ToString(InvoiceHead.follow_up_date), out follow_up_date);
                    WorkOrderHead.follow_up_date = follow_up_date == DateTime.MinValue? DateTime.Now: follow_up_date;
                    // Convert.ToString turns null values into empty strings for both fields.
                    WorkOrderHead.FakKundeNr_02 = Convert.ToString(InvoiceHead.FakKundeNr_02);
                    WorkOrderHead.LevKundeEANNr = Convert.ToString(InvoiceHead.LevKundeEANNr);





                }


            }
        }

         

        #endregion


        #endregion
    }
}
