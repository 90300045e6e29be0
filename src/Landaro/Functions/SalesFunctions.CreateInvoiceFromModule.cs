using System;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Parameters;
using Infragistics.Win.UltraWinListView;
using Ionic.Zip;
using System.Xml.Serialization;
using Microsoft.Exchange.WebServices.Data;
using System.Net.Mail;
using MenuToolLib;
using System.Data.SqlClient;
using Atp.Mail;
using System.Transactions;
using SplashScreen;
using ToolLib;
using GlobalFormLib;



namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Instance module flow: header, lines, then calculation. The result is true only when all
        /// three succeed. _bilagsNr returns the number given to the header, or 0 when no header was
        /// made.
        /// </summary>
        public bool CreateInvoiceFromModule_run(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom,
            DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent,
            ProjectInvoiceType _invoiceType, string _popup_text_to_invoice,
            SqlConnectTranactionsType _sqlType,
            DateTime delivery_date)
        {
            // _noError starts true, so the block below runs on every call. From there on the flag
            // carries each step's outcome.
            _bilagsNr = 0;
            bool _noError = true;

            if (_noError == true)
            {
                int _postId = 0;
                _bilagsNr = 0;
                DataTable dtHeadFak = CreateInvoiceHeadFromModule(_bilagstype, out _bilagsNr, _dtHvdFrom, _createdFrom, _projNr,
                    _slutRabatProcent, _invoiceType, _popup_text_to_invoice, _sqlType, out _postId);

                // The header step signals failure with an id of 0 or an empty table. In either
                // case the line and calculation steps are skipped and the method returns false.
                if (_postId > 0 && dtHeadFak.Rows.Count == 1)
                {
                    _noError = false;
                    // The line step reports its own success through the out flag, which replaces
                    // the false set just before.
                    DataTable dtLineFak = CreateInvoiceLines_FAKLIN_TMP_From(dtHeadFak, _dtLineFrom, _dtTempLine,
                        _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out _noError, delivery_date);

                    if (_noError == true)
                    {
                        _noError = false;
                        // The calculation step's result becomes the method's result, so a failure
                        // there returns false even though the header and lines already exist.
                        _noError = CalculateUpdateInvoice(dtHeadFak, dtLineFak, _sqlType);
                    }
                }
                else
                {
                    _noError = false;
                }
            }
            return _noError;
        }

        /// <summary>
        /// Same three steps as the module flow, but the header is built from a debitor table and
        /// takes the annex date and the dimension. _postId also returns the header id to the
        /// caller, even when a later step fails.
        /// </summary>
        public bool CreateInvoiceFromDebitor_run(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom,
            DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent,
            SqlConnectTranactionsType _sqlType, out int _postId, DateTime delivery_date, DateTime annex_date, string _dimension)
        {
            _postId = 0;
            _bilagsNr = 0;
            bool _noError = true;

            if (_noError == true)
            {
                _postId = 0;
                _bilagsNr = 0;
                DataTable dtHeadFak = CreateInvoiceHeadFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _createdFrom, _projNr, _slutRabatProcent,
                    _sqlType, out _postId, annex_date, _dimension);

                // The same gate as the module flow: the header id must be above 0 and the header
                // table must hold exactly one row.
                if (_postId > 0 && dtHeadFak.Rows.Count == 1)
                {
                    _noError = false;
                    DataTable dtLineFak = CreateInvoiceLines_FAKLIN_TMP_From(dtHeadFak, _dtLineFrom, _dtTempLine,
                        _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out _noError, delivery_date);

                    if (_noError == true)
                    {
                        _noError = false;
                        _noError = CalculateUpdateInvoice(dtHeadFak, dtLineFak, _sqlType);
                    }
                }
                else
                {
                    _noError = false;
                }
            }
            return _noError;
        }

        /// <summary>
        /// Debitor flow that passes the caller's SqlDataAdapter to the header step and both the
        /// adapter and connection to the line step. The lines therefore get no delivery date.
        /// </summary>
        public bool CreateInvoiceFromDebitor_run(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom,
            DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent,
            SqlConnectTranactionsType _sqlType, out int _postId, SqlDataAdapter da, SqlConnection cn)
        {
            _postId = 0;
            _bilagsNr = 0;
            bool _noError = true;

            if (_noError == true)
            {
                _postId = 0;
                _bilagsNr = 0;
                DataTable dtHeadFak = CreateInvoiceHeadFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _createdFrom, _projNr, _slutRabatProcent,
                    _sqlType, out _postId, da);

                if (_postId > 0 && dtHeadFak.Rows.Count == 1)
                {
                    _noError = false;
                    // This overload of the line step takes da and cn in place of the delivery
                    // date.
                    DataTable dtLineFak = CreateInvoiceLines_FAKLIN_TMP_From(dtHeadFak, _dtLineFrom, _dtTempLine,
                        _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out _noError, da, cn);

                    if (_noError == true)
                    {
                        _noError = false;
                        _noError = CalculateUpdateInvoice(dtHeadFak, dtLineFak, _sqlType);
                    }
                }
                else
                {
                    _noError = false;
                }
            }
            return _noError;
        }

        /// <summary>
        /// Static module flow built on the static helpers in this class. _with_loader is passed to
        /// all three steps, so each may show its own wait form.
        /// </summary>
        public static bool create_invoice_from_module(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine,
            FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice,
            SqlConnectTranactionsType _sqlType, DateTime delivery_date, out int _postId, bool _with_loader)
        {
            _bilagsNr = 0;
            bool _noError = false;
            _postId = 0;
            _bilagsNr = 0;

            DataTable dtHeadFak = SalesFunctions.create_invoice_head_from_module(_bilagstype, out _bilagsNr, _dtHvdFrom,
                _createdFrom, _projNr,_slutRabatProcent, _invoiceType, _popup_text_to_invoice, _sqlType, out _postId, _with_loader);

            // Header created only when the id is above 0 and exactly one row came back. Otherwise
            // the method returns false and _postId stays as the header step left it.
            if (_postId > 0 && dtHeadFak.Rows.Count == 1)
            {
                _noError = false;

                DataTable dtLineFak = create_invoice_line_from_module(dtHeadFak, _dtLineFrom,
                    _dtTempLine, _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out _noError,
                    delivery_date, _with_loader);

                if (_noError == true)
                {
                    _noError = false;
                    // The header totals, set to zero when the header was built, are handed to this
                    // step together with the new lines.
                    _noError = calculate_and_update_invoice_head(dtHeadFak, dtLineFak, _sqlType, _with_loader);
                }
            }
            else
            {
                _noError = false;
            }
            return _noError;
        }

        /// <summary>
        /// Module flow with a reusable draft. With createOuter false and var_sub_code naming an existing
        /// FAKHVD_TMP draft, the lines are added to that draft; otherwise, when canCreateNewDraft allows
        /// it, a new sales order is created. var_FromLinkId and var_sub_code return the order's number
        /// and id. ePenStatus above 0 becomes the order's status.
        /// </summary>
        public static bool create_invoice_from_module(int eFromModule, ref int var_FromLinkId, DataTable dt_From, DataTable dt_lines,
            DataTable dt_to_lines, FakturaCreatedFrom eCreatedFrom, int sales_annex_from_previous, decimal bundrabatPct,
            WorkOrderInvoiceType wo_invoice_type, string fak_linje_free_text, SqlConnectTranactionsType eSqlTransType,
            DateTime RequestedDeliveryDate, ref int var_sub_code, bool canCreateNewDraft, int ePenStatus, bool createOuter)
        {
            // _postId stays 0 unless an existing draft is found or a new header is inserted. The
            // branch further down depends on that.
            bool _noError = false;
            int _bilagsNr = 0;
            int _postId = 0;
            DataTable dtHeadFak = null;
            // Only a positive draft id is looked up, and only when createOuter is false. With
            // createOuter true a draft is always created, whatever var_sub_code holds.
            if (!createOuter && var_sub_code > 0)
            {
                using (db_conn db = new db_conn())
                {
                    dtHeadFak = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(var_sub_code, db.da);
                }
                // A lookup that finds no row, or more than one, leaves _postId at 0, so the code
                // falls through to creating a new draft.
                if (dtHeadFak.Rows.Count == 1)
                {
                    _bilagsNr = Convert.ToInt32(dtHeadFak.Rows[0]["BilagsNr"]);
                    _postId = var_sub_code;
                }
            }
            // Reached when there is no usable draft. If canCreateNewDraft is false the method
            // returns false before anything is written, and both ref values keep the caller's
            // values.
            if (_postId == 0)
            {
                if (!canCreateNewDraft) { return false; }
                // Document type 0 is passed, and the work order invoice type is carried over to
                // ProjectInvoiceType by its integer value. No wait form is shown.
                dtHeadFak = create_invoice_head_from_module(0, out _bilagsNr, dt_From, eCreatedFrom, sales_annex_from_previous, bundrabatPct,
                    (ProjectInvoiceType)(int)wo_invoice_type, fak_linje_free_text, eSqlTransType, out _postId, false);
            }
            // On the reuse path dtHeadFak is the stored draft, so the new lines are added to an
            // existing header and its stored number.
            if (_postId > 0 && dtHeadFak.Rows.Count == 1)
            {
                DataTable dtLineFak = create_invoice_line_from_module(dtHeadFak, dt_lines, dt_to_lines, eCreatedFrom, 0, _bilagsNr, _postId,
                    eSqlTransType, out _noError, RequestedDeliveryDate, false);
                if (_noError)
                {
                    // A new header always starts with status Afsluttet. A positive ePenStatus
                    // replaces both the status text and its id before the calculation step, and
                    // this also applies to a reused draft. A value of 0 or below leaves the status
                    // unchanged.
                    if (ePenStatus > 0)
                    {
                        dtHeadFak.Rows[0]["OrdreStatus"] = SystemEnums.GetDescription((OrdreStatus)ePenStatus);
                        dtHeadFak.Rows[0]["OrdreStatus_id"] = ePenStatus;
                    }
                    _noError = calculate_and_update_invoice_head(dtHeadFak, dtLineFak, eSqlTransType, false);
                }
                // Both ref values are written only when the lines and the calculation succeed. On
                // failure the caller keeps its previous values, even if a new header was already
                // inserted.
                if (_noError)
                {
                    var_FromLinkId = _bilagsNr;
                    var_sub_code = _postId;
                }
            }
            return _noError;
        }

        /// <summary>
        /// The module flow as the work order booking calls it: a new draft may always be made, and
        /// createOuter false adds the lines to the draft var_sub_code names. The flow shows no wait
        /// form, so _with_loader changes nothing.
        /// </summary>
        public static bool create_invoice_from_module(int eFromModule, ref int var_FromLinkId, DataTable dt_From, DataTable dt_lines,
            DataTable dt_to_lines, FakturaCreatedFrom eCreatedFrom, int sales_annex_from_previous, decimal bundrabatPct,
            WorkOrderInvoiceType wo_invoice_type, string fak_linje_free_text, SqlConnectTranactionsType eSqlTransType,
            DateTime RequestedDeliveryDate, ref int var_sub_code, int ePenStatus, bool _with_loader, bool createOuter)
        {
            // canCreateNewDraft is fixed to true. The two static overloads differ only in where
            // the int ePenStatus sits among the trailing bool parameters, so callers select one by
            // argument position.
            return create_invoice_from_module(eFromModule, ref var_FromLinkId, dt_From, dt_lines, dt_to_lines, eCreatedFrom, sales_annex_from_previous, bundrabatPct,
                wo_invoice_type, fak_linje_free_text, eSqlTransType, RequestedDeliveryDate, ref var_sub_code, true, ePenStatus, createOuter);
        }

        /// <summary>
        /// Builds one FAKHVD_TMP row from the single row in _dtHvdFrom and inserts it. It returns
        /// the table with that row and gives back the new id in _postId. If the source does not
        /// hold exactly one row, or the insert throws, the returned table is empty and _postId is
        /// 0.
        /// </summary>
        public static DataTable create_invoice_head_from_module(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom,
            FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType,
            string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, out int _postId, bool _with_loader)
        {
            using (var db = new db_conn())
            {
                // The wait form is always created. When no loader is wanted it is disposed at
                // once, and the finally block only closes it when _with_loader is true.
                var frm_win = new CWaitFormSmall();
                if (_with_loader)
                {
                    frm_win.Show();
                    frm_win.Apptext(Application.ProductName, string.Format("Version: {0} ... {1}",
                        Application.ProductVersion, MyAssemblyInfo.Copyright));
                    frm_win.settext1("Opretter faktura.");
                }
                else
                {
                    frm_win.Dispose();
                }

                _bilagsNr = 0;
                _postId = 0;
                try
                {
                // The empty table supplies the FAKHVD_TMP schema that the new row is built on.
                DataTable dtHeadFak = db_get_empty_tables_func.get_empty_table(db.da, "FAKHVD_TMP");
                if (_dtHvdFrom.Rows.Count == 1)
                {
                    // The debitor looked up by the invoice customer number is used later for the
                    // fallback VAT code and the email columns. An empty result is allowed, because
                    // those uses check for rows first.
                    DataTable dtDebitorFrom = db_debitor_func.get_debitor_by_debitor_no(_dtHvdFrom.Rows[0]["FakKundeNr"].ToString(), db.da);
                    _bilagsNr = 0;
                    // Each listed document type draws the next number from the same "Temp"/"Salg"
                    // series. Any other _bilagstype matches no case and leaves _bilagsNr at 0.
                    switch (_bilagstype)
                    {
                        case 0: // Salgsfaktura
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                        case 1: // Kreditnota                           
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                        case 2: // Forskud
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                        case 3: // Slutning
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                        case 4: // Akonto salg
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                        case 5: // Pro forma faktura
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", db.da);
                            break;
                    }

                    DataRow dr = dtHeadFak.NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = _bilagstype;
                    dr["BilagsNr"] = _bilagsNr;
                    dr["Locked"] = false;
                    dr["LockedBy"] = "";
                    // New drafts take today's date for the document, due and delivery dates. The
                    // due date is recomputed below from the payment terms.
                    dr["BilagsDato"] = DateTime.Now.Date;
                    dr["ForFaldsDato"] = DateTime.Now.Date;
                    dr["LeveringsDato"] = DateTime.Now.Date;
                    dr["FakKundeNr"] = _dtHvdFrom.Rows[0]["FakKundeNr"].ToString();
                    dr["SECVR"] = _dtHvdFrom.Rows[0]["SECVR"].ToString();
                    dr["FakKundeNavn"] = _dtHvdFrom.Rows[0]["FakKundeNavn"].ToString();
                    dr["FakKundeAtt"] = _dtHvdFrom.Rows[0]["FakKundeAtt"].ToString();
                    dr["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["FakKundeAdr1"].ToString();
                    dr["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["FakKundeAdr2"].ToString();
                    dr["FakKundePostNr"] = _dtHvdFrom.Rows[0]["FakKundePostNr"].ToString();
                    dr["FakKundeBy"] = _dtHvdFrom.Rows[0]["FakKundeBy"].ToString();
                    dr["FakKundeLand"] = _dtHvdFrom.Rows[0]["FakKundeLand"].ToString();
                    dr["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["FakKundeGruppe"].ToString();
                    dr["FakKundeFinansKonto"] = _dtHvdFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    dr["FakKundeDim"] = _dtHvdFrom.Rows[0]["FakKundeDim"].ToString();
                    dr["LevKundeNr"] = _dtHvdFrom.Rows[0]["LevKundeNr"].ToString();
                    dr["LevSECVR"] = _dtHvdFrom.Rows[0]["LevSECVR"].ToString();
                    dr["LevKundeNavn"] = _dtHvdFrom.Rows[0]["LevKundeNavn"].ToString();
                    dr["LevKundeAtt"] = _dtHvdFrom.Rows[0]["LevKundeAtt"].ToString();
                    dr["LevKundeAdr1"] = _dtHvdFrom.Rows[0]["LevKundeAdr1"].ToString();
                    dr["LevKundeAdr2"] = _dtHvdFrom.Rows[0]["LevKundeAdr2"].ToString();
                    dr["LevKundePostNr"] = _dtHvdFrom.Rows[0]["LevKundePostNr"].ToString();
                    dr["LevKundeBy"] = _dtHvdFrom.Rows[0]["LevKundeBy"].ToString();
                    dr["LevKundeLand"] = _dtHvdFrom.Rows[0]["LevKundeLand"].ToString();
                    dr["LevKundeGruppe"] = _dtHvdFrom.Rows[0]["LevKundeGruppe"].ToString();
                    dr["LevKundeEmail"] = _dtHvdFrom.Rows[0]["LevKundeEmail"].ToString();
                    dr["LevKundeTlf"] = _dtHvdFrom.Rows[0]["LevKundeTlf"].ToString();
                    dr["LevKundeMobil"] = _dtHvdFrom.Rows[0]["LevKundeMobil"].ToString();
                    dr["Levering"] = _dtHvdFrom.Rows[0]["Levering"].ToString();
                    // DBNull and an empty value both give an empty string from ToString, so a
                    // missing delivery id is stored as 0. A value of 7 is stored as 7.
                    dr["delivery_id"] = string.IsNullOrEmpty(_dtHvdFrom.Rows[0]["delivery_id"].ToString())
                        ? 0 : _dtHvdFrom.Rows[0]["delivery_id"];
                    dr["OrdreNr"] = _dtHvdFrom.Rows[0]["OrdreNr"].ToString();
                    dr["DebPrisKode"] = _dtHvdFrom.Rows[0]["DebPrisKode"].ToString();
                    dr["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();

                    // First pass at the VAT percent: the VAT account for the company's standard
                    // VAT code in the source currency. The tax code logic below may replace this
                    // percent.
                    string currencyCheck = _dtHvdFrom.Rows[0]["Valuta"].ToString();
                    int stdMomsCheck = GlobalVar.ActiveStdMomsKode;
                    dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    dr["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
                    DataTable VATPckAfkrt = new DataTable();
                    VATPckAfkrt = db_VAT_accounts_func.get_VAT_account(stdMomsCheck, currencyCheck, db.da);
                    // The account's percent is used only when exactly one account matches. No
                    // match, or several, gives 0.
                    if (VATPckAfkrt.Rows.Count == 1)
                    {
                        try
                        {
                            // A MomsKode above 0 takes the account's percent, and 0 or below gives
                            // 0. If the cast or the read fails, the catch also sets 0.
                            if (((int)dr["MomsKode"]) > 0)
                            {
                                dr["MomsPct"] = ((decimal)VATPckAfkrt.Rows[0]["MomsPct"]);
                            }
                            else
                            {
                                dr["MomsPct"] = 0.00m;
                            }
                        }
                        catch
                        {
                            dr["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        dr["MomsPct"] = 0.00m;
                    }

                    // new logic based on tax_codes default account
                    DataTable dtTax_codes = new DataTable();
                    // When sales tax codes exist, the percent is taken from a tax code instead. A
                    // code 3 with vat_rate 25 and no import offset account gives MomsPct 25, while
                    // the same code with an offset account gives 0.
                    dtTax_codes = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types._Salg, db.da);
                    if (dtTax_codes.Rows.Count > 0)
                    {
                        int tax_code_int = 0;
                        // A DBNull or non-numeric tax_code in the source leaves tax_code_int at 0,
                        // which sends the code to the debitor fallback.
                        if (_dtHvdFrom.Rows[0]["tax_code"] != System.DBNull.Value) int.TryParse(_dtHvdFrom.Rows[0]["tax_code"].ToString(), out tax_code_int);
                        DataTable dt_tax_code_tmp = new DataTable("tax_code_tmp");
                        int tax_code_select = 0;
                        if (tax_code_int > 0) tax_code_select = tax_code_int;

                        decimal vat_rate = 0;
                        // All of this is skipped when the header schema has no tax_code column. In
                        // that case MomsPct keeps the value from the VAT account step.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", dtHeadFak) && dtTax_codes.Rows.Count > 0)
                        {
                            dt_tax_code_tmp = dtTax_codes.Copy();
                            dt_tax_code_tmp.Clear();
                            if (tax_code_select > 0)
                            {
                                dr["tax_code"] = tax_code_select;
                                dt_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(dtTax_codes, tax_code_select);
                                // A lookup that does not return exactly one code sets vat_rate to
                                // 0. The offset account is then empty, so MomsPct becomes 0.
                                if (dt_tax_code_tmp != null)
                                {
                                    if (dt_tax_code_tmp.Rows.Count == 1) decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate);
                                    else vat_rate = 0;
                                    string reverseAccount = "";
                                    if (dt_tax_code_tmp.Rows.Count == 1 && dt_tax_code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value) reverseAccount = dt_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                    // A filled import offset account forces the header percent to
                                    // 0 whatever the code's vat_rate is.
                                    if (reverseAccount != "") dr["MomsPct"] = 0.00m;
                                    else dr["MomsPct"] = vat_rate;
                                }
                            }
                            else if (tax_code_select <= 0)
                            {
                                // then use debit information 
                                if (dtDebitorFrom.Rows.Count > 0 && dtDebitorFrom.Rows[0]["vat_code"] != System.DBNull.Value)
                                {
                                    // Fallback to the debitor's vat_code. A value that fails to
                                    // parse, or is 0, clears tax_code to DBNull instead of setting
                                    // a percent.
                                    int.TryParse(dtDebitorFrom.Rows[0]["vat_code"].ToString(), out tax_code_select);
                                    if (tax_code_select > 0)
                                    {
                                        dt_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(dtTax_codes, tax_code_select);
                                        if (dt_tax_code_tmp != null)
                                        {
                                            if (dt_tax_code_tmp.Rows.Count == 1) decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate);
                                            else vat_rate = 0;
                                            string reverseAccount = "";
                                            if (dt_tax_code_tmp.Rows.Count == 1 && dt_tax_code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value) reverseAccount = dt_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                            if (reverseAccount != "") dr["MomsPct"] = 0.00m;
                                            else dr["MomsPct"] = vat_rate;
                                        }
                                    }
                                    else dr["tax_code"] = System.DBNull.Value;
                                }
                                else
                                {
                                    // A missing debitor, or a debitor with a DBNull vat_code, also
                                    // clears tax_code.
                                    dr["tax_code"] = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                dr["tax_code"] = System.DBNull.Value;
                            }
                        }
                    }
                    else
                    {
                        // With no sales tax codes at all, tax_code is DBNull and MomsPct keeps the
                        // VAT account result.
                        dr["tax_code"] = System.DBNull.Value;
                    }

                    try
                    {
                        string Payment = "";
                        DateTime _docDate = System.DateTime.Today;
                        int iPayment = -1;
                        // TryParse sets 0 on failure, so a BetalBetNr of "abc" stores terms 0, not
                        // -1. Only an exception in the text or due date lookups leads to the -1
                        // fallback in the catch.
                        int.TryParse(_dtHvdFrom.Rows[0]["BetalBetNr"].ToString(), out iPayment);
                        Payment = global.get_payment_text(iPayment, null);
                        dr["BetalBetNr"] = iPayment;
                        dr["BetalBetTxt"] = Payment;
                        // The due date is computed from the payment terms, starting from today
                        // rather than from the document date in the row.
                        dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(iPayment, DateTime.Today, db.da);
                    }
                    catch
                    {
                        dr["BetalBetNr"] = -1;
                        dr["BetalBetTxt"] = "";
                        dr["ForfaldsDato"] = DateTime.Today;
                    }

                    DataTable ExTable = new DataTable();
                    ExTable = db_currency_func.get_currency_by_code(currencyCheck, db.da);
                    try
                    {
                        // The rate is taken only when exactly one currency row matches the source
                        // currency. No match, or a failed cast, gives 100.
                        if (ExTable.Rows.Count == 1)
                        {
                            dr["Kurs"] = ((decimal)ExTable.Rows[0]["Kurs"]);
                        }
                        else
                        {
                            dr["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        dr["Kurs"] = 100.00m;
                    }
                    // Every total starts at zero because no line exists yet. The callers run the
                    // calculation step after the lines have been added.
                    dr["Subtotal"] = 0.00m;
                    dr["BundRabatPct"] = _slutRabatProcent;
                    dr["Fragt"] = 0.00m;
                    dr["Momspligtigt"] = 0.00m;
                    dr["Moms"] = 0.00m;
                    dr["Ialt"] = 0.00m;
                    dr["Alfa1"] = "";
                    // The links, the report, the excise choice and the API id that the sales order screen and the
                    // posting read from every draft (a project invoice sets its link below).
                    dr["hvd_id"] = 0;
                    dr["hvd_id_tmp"] = 0;
                    dr["ReportFile_Id"] = 0;
                    dr["no_excise_tax"] = false;
                    dr["api_id"] = Guid.NewGuid();

                    dr["SubtotalRV"] = 0.00m;
                    dr["MomspligtigtRV"] = 0.00m;
                    dr["MomsRV"] = 0.00m;
                    dr["IaltRV"] = 0.00m;

                    // A new row has no modified date or user. The creation time and the current
                    // user id are recorded.
                    dr["m_date"] = DBNull.Value;
                    dr["c_date"] = DateTime.Now;
                    dr["m_by"] = DBNull.Value;
                    dr["c_by"] = GlobalVar._CurrentUserId;

                    // Alfa1 gets a label for the source module, with the project number appended
                    // when it is not 0. For example, Abonnement with _projNr 12 gives "Abonnement
                    // 12" and CreatedFrom 2. A _createdFrom with no case here leaves Alfa1 empty
                    // and CreatedFrom unset.
                    switch (_createdFrom)
                    {
                        case FakturaCreatedFrom.Abonnement:
                            dr["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr : "Abonnement";
                            dr["CreatedFrom"] = 2;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.ArbejdsOrdre:
                            // The work order settings are loaded before wo_titel_to_text2 is read
                            // just below.
                            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                            dr["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr : "Arbejdsordre";
                            dr["CreatedFrom"] = 1;
                            dr["Dim"] = _dtHvdFrom.Rows[0]["Dim"].ToString();
                            if (workorder_settings.wo_titel_to_text2)
                            {
                                try
                                {
                                    string title_from_wo = _dtHvdFrom.Rows[0]["OpgTitle"].ToString();
                                    string invoice_title = "";
                                    if (title_from_wo != "")
                                    {
                                        // Titles longer than 40 characters are cut to their first
                                        // 40, so a 55-character title keeps 40, and trailing
                                        // spaces are then trimmed.
                                        if (title_from_wo.Length > 40) invoice_title = title_from_wo.Substring(0, 40);
                                        else invoice_title = title_from_wo;
                                    }
                                    else invoice_title = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                                    dr["Alfa3"] = invoice_title.TrimEnd();
                                }
                                catch
                                {
                                    dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                                }

                            }
                            else
                            {
                                dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            }
                            dr["WoDescription"] = _dtHvdFrom.Rows[0]["OpgBeskrivelse"].ToString();
                            dr["WoInternalText"] = _dtHvdFrom.Rows[0]["OpgInternTxt"].ToString();
                            dr["WoSolution"] = _dtHvdFrom.Rows[0]["OpgLoesning"].ToString();
                            break;
                        case FakturaCreatedFrom.Services:
                            dr["Alfa1"] = _projNr != 0 ? "Service " + _projNr : "Service";
                            dr["CreatedFrom"] = 5;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.Pos:
                            dr["Alfa1"] = _projNr != 0 ? "Pos " + _projNr : "Pos";
                            dr["CreatedFrom"] = 3;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.Projekt:
                            dr["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr : "Projekt";
                            dr["CreatedFrom"] = 4;
                            // Only project drafts link back to their source row through hvd_id.
                            // The other sources keep the 0 set above.
                            dr["hvd_id"] = _dtHvdFrom.Rows[0]["id"];
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.RNota:
                            dr["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr : "R-Nota";
                            dr["CreatedFrom"] = 6;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                    }

                    dr["Alfa2"] = _dtHvdFrom.Rows[0]["Alfa2"].ToString();
                    // For work orders Alfa3 keeps the title chosen above. Every other source gets
                    // the source's Alfa3, the same value its case already wrote.
                    if (_createdFrom != FakturaCreatedFrom.ArbejdsOrdre) dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                    dr["Alfa4"] = _dtHvdFrom.Rows[0]["Alfa4"].ToString();
                    dr["Alfa5"] = _dtHvdFrom.Rows[0]["Alfa5"].ToString();
                    dr["VægtIalt"] = _dtHvdFrom.Rows[0]["VægtIalt"].ToString();
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMåde"] = _dtHvdFrom.Rows[0]["TransportMåde"].ToString();
                    dr["ProjNr"] = _projNr;
                    dr["KontantRabat"] = _dtHvdFrom.Rows[0]["KontantRabat"].ToString();
                    dr["EkspNr"] = _dtHvdFrom.Rows[0]["EkspNr"].ToString();
                    dr["Kasse"] = _dtHvdFrom.Rows[0]["Kasse"].ToString();
                    dr["PBSNr"] = _dtHvdFrom.Rows[0]["PBSNr"].ToString();
                    dr["EDato"] = DateTime.Now;
                    dr["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDFViaEmail"];
                    bool bInvEmail = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["PDFEmail"].ToString(), out bInvEmail);
                    dr["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFEmail"].ToString();
                    // The debitor's email columns are copied only when the debitor lookup found a
                    // row. Otherwise they keep the new row's defaults.
                    if (dtDebitorFrom.Rows.Count > 0)
                    {
                        dr["email_s_offer"] = dtDebitorFrom.Rows[0]["email_s_offer"].ToString();
                        dr["email_s_order"] = dtDebitorFrom.Rows[0]["email_s_order"].ToString();
                        dr["email_s_delivery_note"] = dtDebitorFrom.Rows[0]["email_s_delivery_note"].ToString();
                        dr["email_s_book"] = dtDebitorFrom.Rows[0]["email_s_book"].ToString();
                    }
                    bool oio_invoice = false;
                    // Values that are not valid booleans, including DBNull, are stored as false.
                    bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out oio_invoice);
                    dr["OIO_invoice"] = oio_invoice;
                    bool bPrintInvoice = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out bPrintInvoice);
                    dr["print_invoice"] = bPrintInvoice;
                    dr["Betalingskontrol"] = _dtHvdFrom.Rows[0]["Betalingskontrol"].ToString();
                    dr["FIK_ID"] = _dtHvdFrom.Rows[0]["FIK_ID"].ToString();
                    dr["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
                    dr["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
                    dr["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
                    string OrdreReference = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
                    dr["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
                    dr["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();

                    OrdreStatus enumStatus = new OrdreStatus();
                    // Every header built here starts as Afsluttet. The draft flow may replace this
                    // status with its ePenStatus after the lines are added.
                    enumStatus = OrdreStatus.Afsluttet;
                    dr["OrdreStatus"] = SystemEnums.GetDescription(enumStatus);
                    dr["OrdreStatus_id"] = (int)enumStatus;
                    dr["invoice_type"] = (int)_invoiceType;
                    dr["popuptext_invoice"] = _popup_text_to_invoice;
                    dr["excise_tax_hvd"] = _dtHvdFrom.Rows[0]["excise_tax_hvd"].ToString();
                    dr["excise_tax_hvd_RV"] = _dtHvdFrom.Rows[0]["excise_tax_hvd_RV"].ToString();
                    dr["is_not_detail_invoice"] = false;
                    dr["not_detail_line_text"] = "";
                    dr["not_detail_line_amount"] = 0.00m;
                    dr["not_detail_line_date"] = DateTime.Now;
                    // An empty or DBNull sales person is stored as 0, and the other values are
                    // copied as they are.
                    dr["sales_person"] = string.IsNullOrEmpty(_dtHvdFrom.Rows[0]["sales_person"].ToString())
                        ? 0 : _dtHvdFrom.Rows[0]["sales_person"];

                    int _department = 0;
                    // Unparsable department, project type and pro forma values are stored as 0.
                    int.TryParse(_dtHvdFrom.Rows[0]["department"].ToString(), out _department);
                    dr["department"] = _department;

                    int _proj_type = 0;
                    int.TryParse(_dtHvdFrom.Rows[0]["ProjType"].ToString(), out _proj_type);
                    dr["TaskType"] = _proj_type;

                    int _pro_forma_no = 0;
                    int.TryParse(_dtHvdFrom.Rows[0]["ProFormaNo"].ToString(), out _pro_forma_no);
                    dr["ProFormaNo"] = _pro_forma_no;

                    dtHeadFak.Rows.Add(dr);
                    dtHeadFak.AcceptChanges();
                    try
                    {
                        // Only the two connection types below insert anything. Any other _sqlType
                        // leaves _postId at 0, and the callers then treat the header as not
                        // created.
                        if (_sqlType == SqlConnectTranactionsType.Normal_Connection)
                        {
                            // On a normal connection the insert's return value is taken directly
                            // as the new header id.
                            int dkrNoStatus = DbFunctionsAll.DoInsert(dtHeadFak, 0, 1, true);
                            _postId = dkrNoStatus;
                        }
                        else if (_sqlType == SqlConnectTranactionsType.Transaction_Connection)
                        {
                            // Inside the shared transaction, the insert's return value is not used
                            // as the id. The id is read back as this connection's last identity and
                            // written into the row, so the line step gets the real header id.
                            int dkrNoStatus = DbFunctionsAll.DoInsertTA(dtHeadFak, 0, 1, true,
                                GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _postId = 0;
                            if (dkrNoStatus > 0)
                                int.TryParse(Convert.ToString(new SqlCommand("SELECT @@IDENTITY", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction).ExecuteScalar()), out _postId);

                            dtHeadFak.Rows[0]["id"] = _postId;
                            dtHeadFak.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // A failed insert leaves an empty table and, unless the transaction path
                        // had already read an id, a _postId of 0. Both make the callers stop
                        // before the line step.
                        dtHeadFak.Rows.Clear();
                    }
                }
                // The table is returned from inside the try, so the finally below still closes the
                // wait form.
                return dtHeadFak;
                }
                finally
                {
                    // The form is closed only when it was shown. When no loader was wanted it was
                    // already disposed above.
                    if (_with_loader)
                    {
                        frm_win.CloseWaitForm(10);
                        frm_win.Dispose();
                    }
                }
            }
        }
    }
}
