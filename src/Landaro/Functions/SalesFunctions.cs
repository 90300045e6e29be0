/*
 * Builds temporary sales document headers and routes invoice creation, line creation and header
 * recalculation through instance worker methods. Each static entry point creates a short-lived
 * SalesFunctions, which points the shared DatabaseAll.DatabaseName at "DBCON" and opens a
 * connection and adapter. It then calls the matching _run method and turns any exception into a
 * false result. CreateInvoiceHeadFromModule copies one source header row into an empty FAKHVD_TMP
 * table and fills in number series values, VAT and tax code, payment terms, currency rate and
 * origin-specific fields. It then inserts that row either directly or on the global tracking
 * connection and transaction, depending on the requested SQL mode.
 */
namespace Landaro.Functions
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using ToolLib;
    using LicensLib;
    using Landaro.DAL;
    using Landaro.Parameters;
    using Landaro.Utilities;
    using MenuToolLib;
    using Infragistics.Win.UltraWinToolbars;

    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Connection filled by reference in the constructor; it belongs to this instance for its
        /// lifetime inside the static wrappers' using blocks.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Adapter opened together with cn. CreateInvoiceHeadFromModule reads it directly for the
        /// tax code lookup, while its other lookups go through the db_conn adapter.
        /// </summary>
        private SqlDataAdapter da;
        /// <summary>
        /// Query passed to Open_DBConnection when the instance connection and adapter are opened;
        /// no other member here reads it.
        /// </summary>
        string defaultSQL = "SELECT * FROM Companies";

        /// <summary>
        /// Every construction writes the static DatabaseAll.DatabaseName before opening the
        /// connection. Any code that reads that shared value afterwards therefore sees "DBCON",
        /// whatever it held before.
        /// </summary>
        public SalesFunctions()
        {
            DatabaseAll.DatabaseName = "DBCON";
            // The last argument is a caller label passed to the toolbox along with the query; cn
            // and da come back filled by reference.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "SalesFunctions.cs SalesFunctions");
        }

        /// <summary>
        /// Static entry for building an invoice from module data. It returns the worker's result,
        /// or false if the worker throws, in which case the exception is discarded.
        /// </summary>
        public static bool CreateInvoiceFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, DateTime delivery_date)
        {
            // An out parameter must be assigned before any return, so it starts at 0. If the
            // worker throws after writing it by reference, the caller can still see that partial
            // value.
            _bilagsNr = 0;
            bool _ok = false;
            // The using block disposes the instance and its connection even when the worker
            // throws.
            using (SalesFunctions ifunc = new SalesFunctions())
            {
                try
                {
                    _bilagsNr = 0;
                    _ok = ifunc.CreateInvoiceFromModule_run(_bilagstype, out _bilagsNr, _dtHvdFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _invoiceType, _popup_text_to_invoice, _sqlType, delivery_date);
                }
                catch (Exception ex)
                {
                    // The message is captured but not passed on; the only signal a caller gets is
                    // the false return.
                    string myerror = ex.Message;
                    _ok = false;
                }
            }
            return _ok;
        }

        /// <summary>
        /// Overload that carries delivery date, annex date and a dimension value through to the
        /// worker. It also returns the new header id through _FakHvd_id.
        /// </summary>
        public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, DateTime delivery_date, DateTime annex_date, string _dimension)
        {
            _FakHvd_id = 0;
            _bilagsNr = 0;
            bool _ok = false;
            // A fresh instance, and so a fresh connection and the DatabaseName side effect, is
            // created for each call.
            using (SalesFunctions ifunc = new SalesFunctions()) 
            {
                try
                {
                    _FakHvd_id = 0;
                    _bilagsNr = 0;
                    _ok = ifunc.CreateInvoiceFromDebitor_run(_bilagstype, out _bilagsNr, _dtDebitorFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _FakHvd_id, delivery_date, annex_date, _dimension);
                }
                catch (Exception ex)
                {
                    string myerror = ex.Message;
                    _ok = false;
                }
            }
            return _ok;
        }

        /// <summary>
        /// Overload that takes an existing adapter and connection and hands them to the worker. The
        /// constructor still opens the instance's own pair as well.
        /// </summary>
        public static bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _FakHvd_id, SqlDataAdapter da, SqlConnection cn)
        {
            _FakHvd_id = 0;
            _bilagsNr = 0;
            bool _ok = false;
            // The passed da and cn are forwarded as arguments. They do not replace the instance
            // fields cn and da.
            using (SalesFunctions ifunc = new SalesFunctions()) 
            {
                try
                {
                    _FakHvd_id = 0;
                    _bilagsNr = 0;
                    _ok = ifunc.CreateInvoiceFromDebitor_run(_bilagstype, out _bilagsNr, _dtDebitorFrom, _dtLineFrom, _dtTempLine, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _FakHvd_id, da, cn);
                }
                catch (Exception ex)
                {
                    string myerror = ex.Message;
                    _ok = false;
                }
            }
            return _ok;
        }

        /// <summary>
        /// Recalculates a header from the header table alone. It returns false on any exception
        /// from the worker.
        /// </summary>
        public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)
        {
            bool _ok = false;
            using (SalesFunctions ifunc = new SalesFunctions()) 
            {
                try
                {
                    _ok = ifunc.CalculateUpdateInvoice_run(_dtFakHoved, _sqlType);
                }
                catch (Exception ex)
                {
                    string myerror = ex.Message;
                    _ok = false;
                }
            }
            return _ok;
        }
        
        /// <summary>
        /// Variant that gives the worker an explicit set of lines to calculate the header from.
        /// </summary>
        public static bool CalculateUpdateInvoice(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)
        {
            bool _ok = false;
            using (SalesFunctions ifunc = new SalesFunctions()) 
            {
                try
                {
                    _ok = ifunc.CalculateUpdateInvoice_run(_dtFakHoved, _dtFakLines, _sqlType);
                }
                catch (Exception ex)
                {
                    string myerror = ex.Message;
                    _ok = false;
                }
            }
            return _ok;
        }

        /// <summary>
        /// Creates temporary invoice lines for an existing header and can then recalculate that
        /// header. The returned flag is the creation result or, when a head update ran, the
        /// recalculation result.
        /// </summary>
        public static bool CreateInvoceLines_FAKLIN_TMP(DataTable _dtFakHvd, int _bilagstype, int _bilagsNr, int _Hvd_Id, DataTable _dtLines, SqlConnectTranactionsType _sqlType, out bool _isCreated, bool _withHeadUpdate)
        {
            _isCreated = false;
            // Starts as an empty table, so if the worker throws, dtNew stays empty and _isCreated
            // is false.
            DataTable dtNew = new DataTable();
            using (SalesFunctions ifunc = new SalesFunctions())
            {
                try
                {
                    dtNew = ifunc.CreateInvoiceLines_FAKLIN_TMP(_dtFakHvd, _bilagstype, _bilagsNr, _Hvd_Id, _dtLines, _sqlType, out _isCreated);
                }
                catch (Exception ex)
                {
                    string myerror = ex.Message;
                    _isCreated = false;
                }
            }
            // Both operands are plain bools, so & gives the same result as &&. The header is
            // recalculated only when lines were created and the caller asked for it. For example,
            // lines created with _withHeadUpdate false returns true without touching the header.
            if (_isCreated & _withHeadUpdate)
            {
                // Uses the static overload with the new lines. It opens another SalesFunctions
                // after the first one has already been disposed.
                _isCreated = CalculateUpdateInvoice(_dtFakHvd, dtNew, _sqlType);
            }
            return _isCreated;
        }

        /// <summary>
        /// Builds one FAKHVD_TMP header row from the single row in _dtHvdFrom and inserts it. It
        /// returns the table holding that row, an empty table when the source does not have exactly
        /// one row, or an emptied table when the insert throws. _bilagsNr gets the temporary
        /// document number and _postId the inserted id, or 0 when no insert id is obtained.
        /// </summary>
        public DataTable CreateInvoiceHeadFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, FakturaCreatedFrom _createdFrom,
                                                    int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice,
                                                        SqlConnectTranactionsType _sqlType, out int _postId)
        {
            // This connection's adapter serves the empty table, debitor, number series, VAT,
            // currency and proforma lookups. It is disposed when the method returns.
            using (db_conn _dbConn = new db_conn()) 
            {
                _bilagsNr = 0;
                _postId = 0;
                // Gives a table with the FAKHVD_TMP schema and no rows, so every column written
                // below must exist in that schema.
                DataTable dtFakHvd = db_get_empty_tables_func.get_empty_table(_dbConn.da, "FAKHVD_TMP");
                // Zero or several source rows skip all the work below. The empty table then comes
                // back with both out values at 0.
                if (_dtHvdFrom.Rows.Count == 1)
                {
                    DataTable dtDebitor = new DataTable();
                    // Debitor lookup by the source customer number. It is used later only for its
                    // vat_code and the four email columns, each after a row-count check.
                    dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_dtHvdFrom.Rows[0]["FakKundeNr"].ToString(), _dbConn.da);
                    _bilagsNr = 0;
                    // Each listed document type takes the next number from the same "Temp"/"Salg"
                    // series for the active company. Any other type value leaves _bilagsNr at 0 in
                    // the new row.
                    switch(_bilagstype)
                    {
                        case (int)bilags_typer.Tilbud:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        case (int)bilags_typer.Ordre:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        case (int)bilags_typer.Følgeseddel:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        case (int)bilags_typer.Salgsfaktura:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        case (int)bilags_typer.Salgskredit:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        case (int)bilags_typer.Påmindelser:
                            _bilagsNr = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", _dbConn.da);
                            break;
                        default: break;
                    }
                    DataRow newFakHvdRow = dtFakHvd.NewRow();
                    newFakHvdRow["Company"] = GlobalVar.ActiveId;
                    newFakHvdRow["BilagsType"] = _bilagstype;
                    newFakHvdRow["BilagsNr"] = _bilagsNr;
                    newFakHvdRow["Locked"] = false;
                    newFakHvdRow["LockedBy"] = "";
                    // Document, due and delivery dates start as today's date without time. The
                    // payment term block below can replace the due date with one derived from the
                    // payment terms.
                    newFakHvdRow["BilagsDato"] = DateTime.Now.Date;
                    newFakHvdRow["ForFaldsDato"] = DateTime.Now.Date;
                    newFakHvdRow["LeveringsDato"] = DateTime.Now.Date;

                    // Customer, delivery address and reference fields are copied as strings, so a
                    // DBNull in the source becomes an empty string here.
                    newFakHvdRow["FakKundeNr"] = _dtHvdFrom.Rows[0]["FakKundeNr"].ToString();
                    newFakHvdRow["SECVR"] = _dtHvdFrom.Rows[0]["SECVR"].ToString();
                    newFakHvdRow["FakKundeNavn"] = _dtHvdFrom.Rows[0]["FakKundeNavn"].ToString();
                    newFakHvdRow["FakKundeAtt"] = _dtHvdFrom.Rows[0]["FakKundeAtt"].ToString();
                    newFakHvdRow["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["FakKundeAdr1"].ToString();
                    newFakHvdRow["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["FakKundeAdr2"].ToString();
                    newFakHvdRow["FakKundePostNr"] = _dtHvdFrom.Rows[0]["FakKundePostNr"].ToString();
                    newFakHvdRow["FakKundeBy"] = _dtHvdFrom.Rows[0]["FakKundeBy"].ToString();
                    newFakHvdRow["FakKundeLand"] = _dtHvdFrom.Rows[0]["FakKundeLand"].ToString();
                    newFakHvdRow["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["FakKundeGruppe"].ToString();
                    newFakHvdRow["FakKundeFinansKonto"] = _dtHvdFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    newFakHvdRow["FakKundeDim"] = _dtHvdFrom.Rows[0]["FakKundeDim"].ToString();

                    newFakHvdRow["LevKundeNr"] = _dtHvdFrom.Rows[0]["LevKundeNr"].ToString();
                    newFakHvdRow["LevSECVR"] = _dtHvdFrom.Rows[0]["LevSECVR"].ToString();
                    newFakHvdRow["LevKundeNavn"] = _dtHvdFrom.Rows[0]["LevKundeNavn"].ToString();
                    newFakHvdRow["LevKundeAtt"] = _dtHvdFrom.Rows[0]["LevKundeAtt"].ToString();
                    newFakHvdRow["LevKundeAdr1"] = _dtHvdFrom.Rows[0]["LevKundeAdr1"].ToString();
                    newFakHvdRow["LevKundeAdr2"] = _dtHvdFrom.Rows[0]["LevKundeAdr2"].ToString();
                    newFakHvdRow["LevKundePostNr"] = _dtHvdFrom.Rows[0]["LevKundePostNr"].ToString();
                    newFakHvdRow["LevKundeBy"] = _dtHvdFrom.Rows[0]["LevKundeBy"].ToString();
                    newFakHvdRow["LevKundeGruppe"] = _dtHvdFrom.Rows[0]["LevKundeGruppe"].ToString();
                    newFakHvdRow["LevKundeEmail"] = _dtHvdFrom.Rows[0]["LevKundeEmail"].ToString();
                    newFakHvdRow["LevKundeTlf"] = _dtHvdFrom.Rows[0]["LevKundeTlf"].ToString();
                    newFakHvdRow["LevKundeMobil"] = _dtHvdFrom.Rows[0]["LevKundeMobil"].ToString();
                    newFakHvdRow["LevKundeLand"] = _dtHvdFrom.Rows[0]["LevKundeLand"].ToString();
                    newFakHvdRow["Levering"] = _dtHvdFrom.Rows[0]["Levering"].ToString();
                    // Convert.ToString turns DBNull into an empty string, so a null or empty
                    // delivery_id is stored as 0; otherwise the source value is stored unchanged.
                    newFakHvdRow["delivery_id"] = string.IsNullOrEmpty(Convert.ToString(_dtHvdFrom.Rows[0]["delivery_id"])) ? 0 : _dtHvdFrom.Rows[0]["delivery_id"];
                    newFakHvdRow["OrdreNr"] = _dtHvdFrom.Rows[0]["OrdreNr"].ToString();
                    newFakHvdRow["DebPrisKode"] = _dtHvdFrom.Rows[0]["DebPrisKode"].ToString();
                    newFakHvdRow["Valuta"] =  _dtHvdFrom.Rows[0]["Valuta"].ToString();

                    string strValuta = _dtHvdFrom.Rows[0]["Valuta"].ToString();
                    // VAT account lookup uses the company's standard VAT code together with the
                    // header currency. The same code is stored as StdMomsKtoNr.
                    int stdMomsKode = GlobalVar.ActiveStdMomsKode;                    
                    newFakHvdRow["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    newFakHvdRow["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();

                    DataTable dtVatAccount = new DataTable();
                    dtVatAccount = db_VAT_accounts_func.get_VAT_account(stdMomsKode, strValuta, _dbConn.da);
                    try
                    {
                        // MomsPct takes the account's rate only when exactly one account matches
                        // and the header's MomsKode is above 0. No match, several matches, a
                        // MomsKode of 0 or less, or any cast failure gives 0.00. The tax code
                        // block below can override this value.
                        if (dtVatAccount.Rows.Count == 1)
                        {
                            if ((int)newFakHvdRow["MomsKode"] > 0)
                                newFakHvdRow["MomsPct"] = (decimal)dtVatAccount.Rows[0]["MomsPct"];
                            else
                                newFakHvdRow["MomsPct"] = 0.00;
                        }
                        else
                            newFakHvdRow["MomsPct"] = 0.00;
                    }
                    catch
                    {
                        newFakHvdRow["MomsPct"] = 0.00;
                    }                    

                    DataTable dt_tax_code = new DataTable();
                    // Lists every tax code of the DebitCredit VAT type through the instance
                    // adapter. An empty list sets tax_code to DBNull and leaves MomsPct as set
                    // above.
                    dt_tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.DebitCredit, da);
                    if (dt_tax_code.Rows.Count > 0)
                    {
                        int fromOrderTax = 0;
                        // A null tax_code keeps fromOrderTax at 0. A non-numeric value also ends
                        // at 0, because int.TryParse writes 0 on failure.
                        if (_dtHvdFrom.Rows[0]["tax_code"] != DBNull.Value)
                            int.TryParse(_dtHvdFrom.Rows[0]["tax_code"].ToString(), out fromOrderTax);
                        DataTable dt_tax_code_tmp = new DataTable("tax_code_tmp");
                        int tax_code = 0;
                        if (fromOrderTax > 0)
                            tax_code = fromOrderTax;
                        decimal vat_rate = 0.00M;
                        // The tax_code column must exist in the FAKHVD_TMP schema. Without it
                        // nothing in this block runs, so neither tax_code nor MomsPct is changed
                        // here.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", dtFakHvd) && dt_tax_code.Rows.Count > 0)
                        {
                            // Copy then Clear leaves an empty table with the tax code schema. It
                            // is replaced by the lookup result in either branch.
                            dt_tax_code_tmp = dt_tax_code.Copy();
                            dt_tax_code_tmp.Clear();

                            // An order-level tax_code takes priority and is written to the
                            // header. The
                            // debitor's vat_code is only consulted when the order gives none (0,
                            // null or not a number).
                            if (tax_code > 0)
                            {
                                newFakHvdRow["tax_code"] = tax_code;
                                // Filters the already loaded tax code list to the chosen code
                                // instead of querying again. A null result leaves MomsPct as the
                                // VAT account step set it, while tax_code is still written.
                                dt_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(dt_tax_code, tax_code);
                                if (dt_tax_code_tmp != null)
                                {
                                    if (dt_tax_code_tmp.Rows.Count == 1)
                                        decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate);
                                    else
                                        vat_rate = 0.00M;

                                    string import_offset_account = "";
                                    // Rows[0] is read only when the lookup returned at least
                                    // one row. A non-empty import offset account forces MomsPct to
                                    // 0 whatever vat_rate was found.
                                    if (dt_tax_code_tmp.Rows.Count > 0 && dt_tax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                        import_offset_account = dt_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                    if (import_offset_account != "")
                                        newFakHvdRow["MomsPct"] = 0.00m;
                                    else
                                        newFakHvdRow["MomsPct"] = vat_rate;
                                }
                            }
                            else if ((tax_code <= 0))
                            {
                                // Fallback to the debitor's vat_code. Example: the order has no
                                // tax_code and the debitor's vat_code is "5", so tax_code becomes
                                // 5 and the rate of code 5 is used. A vat_code that parses to 0 or
                                // less, a null vat_code, or no debitor row stores tax_code as
                                // DBNull.
                                if (dtDebitor.Rows.Count > 0 && dtDebitor.Rows[0]["vat_code"] != DBNull.Value)
                                {
                                    int.TryParse(dtDebitor.Rows[0]["vat_code"].ToString(), out tax_code);
                                    if (tax_code > 0)
                                    {
                                        newFakHvdRow["tax_code"] = tax_code;
                                        // Same rate and import offset rule as the order branch:
                                        // one matching row supplies vat_rate, and a non-empty
                                        // offset account forces MomsPct to 0.
                                        dt_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(dt_tax_code, tax_code);
                                        if (dt_tax_code_tmp != null)
                                        {
                                            if (dt_tax_code_tmp.Rows.Count == 1)
                                                decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate);
                                            else
                                                vat_rate = 0.00M;

                                            string import_offset_account = "";
                                            if (dt_tax_code_tmp.Rows.Count > 0 && dt_tax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                import_offset_account = dt_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                            if (import_offset_account != "")
                                                newFakHvdRow["MomsPct"] = 0.00m;
                                            else
                                                newFakHvdRow["MomsPct"] = vat_rate;
                                        }
                                    }
                                    else
                                        newFakHvdRow["tax_code"] = DBNull.Value;
                                }
                                else
                                    newFakHvdRow["tax_code"] = DBNull.Value;
                            }
                            else
                                newFakHvdRow["tax_code"] = DBNull.Value;
                        }
                    }
                    else
                        newFakHvdRow["tax_code"] = DBNull.Value;

                    try
                    {
                        string payment_text = "";
                        int deb = -1;
                        // int.TryParse sets deb to 0 when BetalBetNr is not a number, so the -1
                        // default survives only through the catch block below. The payment text
                        // and due date are both derived from deb, with the due date counted from
                        // today.
                        int.TryParse(_dtHvdFrom.Rows[0]["BetalBetNr"].ToString(), out deb);
                        payment_text = Landaro.Functions.global.get_payment_text(deb, null);
                        newFakHvdRow["BetalBetNr"] = deb;
                        newFakHvdRow["BetalBetTxt"] = payment_text;
                        newFakHvdRow["ForfaldsDato"] = Landaro.Functions.GlobalFunctionsFunc.GetdueDate(deb, DateTime.Today);
                    }
                    catch
                    {
                        // Any failure in the payment term lookups stores -1, an empty text and
                        // today's date as the due date.
                        newFakHvdRow["BetalBetNr"] = -1;
                        newFakHvdRow["BetalBetTxt"] = "";
                        newFakHvdRow["ForfaldsDato"] = DateTime.Today;
                    }

                    DataTable dtCurrency = new DataTable();
                    // Currency lookup by the same code used for the VAT account.
                    dtCurrency = db_currency_func.get_currency_by_code(strValuta, _dbConn.da);
                    try
                    {
                        // Kurs is read only when exactly one currency row matches. No row, several
                        // rows, or a value that is not a boxed decimal gives 100.00. Example: an
                        // unknown currency code stores Kurs 100.00.
                        if (dtCurrency.Rows.Count == 1)
                        {
                            newFakHvdRow["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                        }
                        else
                            newFakHvdRow["Kurs"] = 100.00;
                    }
                    catch
                    {
                        newFakHvdRow["Kurs"] = 100.00;
                    }

                    // All amount fields start at 0; only BundRabatPct carries a caller value, the
                    // end discount percent.
                    newFakHvdRow["Subtotal"] = 0.00;
                    newFakHvdRow["BundRabatPct"] = _slutRabatProcent;
                    newFakHvdRow["Fragt"] = 0.00;
                    newFakHvdRow["Momspligtigt"] = 0.00;
                    newFakHvdRow["Moms"] = 0.00;
                    newFakHvdRow["Ialt"] = 0.00;
                    newFakHvdRow["Alfa1"] = "";
                    newFakHvdRow["SubtotalRV"] = 0.00;
                    newFakHvdRow["MomspligtigtRV"] = 0.00;
                    newFakHvdRow["MomsRV"] = 0.00;
                    newFakHvdRow["IaltRV"] = 0.00;
                    // Creation time and user are stamped now; the modified date and user stay null
                    // on a new row.
                    newFakHvdRow["m_date"] = DBNull.Value;
                    newFakHvdRow["c_date"] = DateTime.Now;
                    newFakHvdRow["m_by"] = DBNull.Value;
                    newFakHvdRow["c_by"] = GlobalVar._CurrentUserId;

                    // Defaults used by origins that do not read these values from the source:
                    // TaskType and department are 0 for them.
                    int pofromNR = 0, _taskType = 0, department = 0;

                    // The origin decides the Alfa1 label, CreatedFrom, TaskType, ProFormaNo and
                    // department. An origin not listed leaves those columns unset, apart from
                    // Alfa1, which stays "".
                    switch (_createdFrom)
                    {
                        case FakturaCreatedFrom.Abonnement:
                            // Example: _projNr 17 gives "Abonnement 17", while _projNr 0 gives
                            // just "Abonnement". The other origins build their labels the same
                            // way.
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr.ToString() : "Abonnement";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.Abonnement;
                            newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            newFakHvdRow["TaskType"] = _taskType;
                            // A new number from the "Proforma"/"Salg" series is drawn for this
                            // origin and for Service, Asset, Projekt and RNota. Only work orders
                            // take ProFormaNo from the source row instead.
                            pofromNR = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", _dbConn.da);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            newFakHvdRow["department"] = department;
                            break;

                        case FakturaCreatedFrom.Arbejdsordre:

                            // Loads work order settings for the active company and user so that
                            // wo_titel_to_text2 is current before it is tested.
                            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr.ToString() : "Arbejdsordre";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.Arbejdsordre;
                            newFakHvdRow["Dim"] = _dtHvdFrom.Rows[0]["Dim"].ToString();
                            // With the setting on, Alfa3 comes from the task title, cut to 40
                            // characters and trimmed at the end. Example: a 55-character title
                            // keeps its first 40 characters. An empty title falls back to the
                            // source Alfa3, and any error in this step also falls back to the
                            // source Alfa3.
                            if (workorder_settings.wo_titel_to_text2)
                            {
                                try
                                {
                                    string txt40 = _dtHvdFrom.Rows[0]["OpgTitle"].ToString();
                                    string txt31 = "";
                                    if (txt40 != "")
                                    {
                                        if (txt40.Length > 40)
                                            txt31 = txt40.Substring(0, 40);
                                        else
                                            txt31 = txt40;
                                    }
                                    else
                                        txt31 = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                                    newFakHvdRow["Alfa3"] = txt31.TrimEnd();
                                }
                                catch
                                {
                                    newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                                }
                            }
                            else
                            {
                                newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            }
                            // TaskType, ProFormaNo and department come from the source row. Values
                            // that do not parse become 0.
                            int.TryParse(_dtHvdFrom.Rows[0]["ProjType"].ToString(), out _taskType);
                            newFakHvdRow["TaskType"] = _taskType;
                            int.TryParse(_dtHvdFrom.Rows[0]["ProFormaNo"].ToString(), out pofromNR);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            int.TryParse(_dtHvdFrom.Rows[0]["department"].ToString(), out department);
                            newFakHvdRow["department"] = department;
                            break;

                        case FakturaCreatedFrom.Service:
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "Service " + _projNr.ToString() : "Service";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.Service;
                            newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            newFakHvdRow["TaskType"] = _taskType;
                            pofromNR = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", _dbConn.da);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            // Service reads department from the source column "Department";
                            // Abonnement, Asset, Projekt and RNota keep department at 0.
                            int.TryParse(_dtHvdFrom.Rows[0]["Department"].ToString(), out department);
                            newFakHvdRow["department"] = department;
                            break;

                        case FakturaCreatedFrom.Asset:
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "Pos " + _projNr.ToString() : "Pos";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.Asset;
                            newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            newFakHvdRow["TaskType"] = _taskType;
                            pofromNR = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", _dbConn.da);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            newFakHvdRow["department"] = department;
                            break;

                        case FakturaCreatedFrom.Projekt:
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.Projekt;
                            // Only project invoices link the header to its source through hvd_id,
                            // taken from the source row's id.
                            newFakHvdRow["hvd_id"] = _dtHvdFrom.Rows[0]["id"];
                            newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            newFakHvdRow["TaskType"] = _taskType;
                            pofromNR = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", _dbConn.da);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            newFakHvdRow["department"] = department;
                            break;

                        case FakturaCreatedFrom.RNota:
                            newFakHvdRow["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr.ToString() : "R-Nota";
                            newFakHvdRow["CreatedFrom"] = (int)FakturaCreatedFrom.RNota;
                            newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            newFakHvdRow["TaskType"] = _taskType;
                            pofromNR = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", _dbConn.da);
                            newFakHvdRow["ProFormaNo"] = pofromNR;
                            newFakHvdRow["department"] = department;
                            break;

                        default:
                            break;
                    }
                    
                    newFakHvdRow["Alfa2"] = _dtHvdFrom.Rows[0]["Alfa2"].ToString();
                    // Alfa3 is set again here from the source row for every origin except work
                    // orders, whose Alfa3 from the switch above is kept.
                    if (_createdFrom != FakturaCreatedFrom.Arbejdsordre)
                        newFakHvdRow["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                    newFakHvdRow["Alfa4"] = _dtHvdFrom.Rows[0]["Alfa4"].ToString();
                    newFakHvdRow["Alfa5"] = _dtHvdFrom.Rows[0]["Alfa5"].ToString();
                    newFakHvdRow["VægtIalt"] = _dtHvdFrom.Rows[0]["VægtIalt"].ToString();
                    // The transaction type is always "F", and ProjNr is the caller's project
                    // number, not a value from the source row.
                    newFakHvdRow["TransaktionsArt"] = "F";
                    newFakHvdRow["TransportMåde"] = _dtHvdFrom.Rows[0]["TransportMåde"].ToString();
                    newFakHvdRow["ProjNr"] = _projNr;
                    newFakHvdRow["KontantRabat"] = _dtHvdFrom.Rows[0]["KontantRabat"].ToString();
                    newFakHvdRow["EkspNr"] = _dtHvdFrom.Rows[0]["EkspNr"].ToString();
                    newFakHvdRow["Kasse"] = _dtHvdFrom.Rows[0]["Kasse"].ToString();
                    newFakHvdRow["PBSNr"] = _dtHvdFrom.Rows[0]["PBSNr"].ToString();
                    // EDato records the full current date and time, unlike the date-only
                    // BilagsDato above.
                    newFakHvdRow["EDato"] = DateTime.Now;
                    newFakHvdRow["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDFViaEmail"];
                    newFakHvdRow["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFEmail"].ToString();
                    // The four email columns are copied only when the debitor lookup returned a
                    // row; otherwise they keep the empty table's defaults.
                    if (dtDebitor.Rows.Count != 0)
                    {
                        newFakHvdRow["email_s_offer"] = dtDebitor.Rows[0]["email_s_offer"].ToString();
                        newFakHvdRow["email_s_order"] = dtDebitor.Rows[0]["email_s_order"].ToString();
                        newFakHvdRow["email_s_delivery_note"] = dtDebitor.Rows[0]["email_s_delivery_note"].ToString();
                        newFakHvdRow["email_s_book"] = dtDebitor.Rows[0]["email_s_book"].ToString();
                    }
                    bool bResultOIO = false;
                    // bool.TryParse accepts only "True" or "False", in any letter case. A null,
                    // empty or other value stores false, and the same rule applies to
                    // print_invoice.
                    bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out bResultOIO);
                    newFakHvdRow["OIO_invoice"] = bResultOIO;
                    bool bResultPrint = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out bResultPrint);
                    newFakHvdRow["print_invoice"] = bResultPrint;

                    newFakHvdRow["Betalingskontrol"] = _dtHvdFrom.Rows[0]["Betalingskontrol"].ToString();
                    newFakHvdRow["FIK_ID"] = _dtHvdFrom.Rows[0]["FIK_ID"].ToString();
                    newFakHvdRow["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
                    newFakHvdRow["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
                    newFakHvdRow["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
                    newFakHvdRow["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
                    newFakHvdRow["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();
                    // Every new header starts in the Private order status. The status is stored
                    // both as its description text and as its integer value.
                    OrdreStatus OrdreIDtmp = OrdreStatus.Private;
                    newFakHvdRow["OrdreStatus"] = SystemEnums.GetDescription(OrdreIDtmp);
                    newFakHvdRow["OrdreStatus_id"] = (int)OrdreIDtmp;

                    newFakHvdRow["invoice_type"] = (int)_invoiceType;
                    newFakHvdRow["popuptext_invoice"] = _popup_text_to_invoice;
                    newFakHvdRow["excise_tax_hvd"] = _dtHvdFrom.Rows[0]["excise_tax_hvd"].ToString();
                    newFakHvdRow["excise_tax_hvd_RV"] = _dtHvdFrom.Rows[0]["excise_tax_hvd_RV"].ToString();

                    // A new header is always a detailed invoice, with the summary line fields
                    // cleared and the summary date set to now.
                    newFakHvdRow["is_not_detail_invoice"] = false;
                    newFakHvdRow["not_detail_line_text"] = "";
                    newFakHvdRow["not_detail_line_amount"] = 0.00;
                    newFakHvdRow["not_detail_line_date"] = DateTime.Now;

                    newFakHvdRow["sales_person"] = _dtHvdFrom.Rows[0]["sales_person"].ToString();

                    // AcceptChanges runs after the row is added, so the row is marked Unchanged
                    // before it is given to the insert helpers.
                    dtFakHvd.Rows.Add(newFakHvdRow);
                    dtFakHvd.AcceptChanges();

                    try
                    {
                        // Only nonTransaction and transactiontracking insert. Any other _sqlType
                        // returns the built row without inserting it, and _postId stays 0.
                        if (_sqlType == SqlConnectTranactionsType.nonTransaction)
                        {
                            // Non-transactional insert uses the helper's return value directly as
                            // the new id.
                            int id = DbFunctionsAll.DoInsert(dtFakHvd, 0, 0, true);
                            _postId = id;
                        }
                        else if (_sqlType == SqlConnectTranactionsType.transactiontracking)
                        {
                            // Under transaction tracking the id is read back as this connection's
                            // last identity, not from DoInsertTA's return value. It is then
                            // written back into the row so callers see the same id as in _postId.
                            int id = DbFunctionsAll.DoInsertTA(dtFakHvd, 0, 0, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            _postId = 0;
                            // The identity is queried only when DoInsertTA reports an id above 0.
                            // Otherwise _postId stays 0 and 0 is written into the row's id column.
                            if (id > 0)
                                int.TryParse(Convert.ToString(new SqlCommand("SELECT @@IDENTITY", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction).ExecuteScalar()), out _postId);
                            dtFakHvd.Rows[0]["id"] = _postId;
                            dtFakHvd.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // Any insert failure empties the table. Callers can check for a row count
                        // of 0, while _postId keeps whatever value it held before the failure.
                        dtFakHvd.Rows.Clear();
                    }
                }
                // Returned table is either empty or holds exactly the one header row built above.
                return dtFakHvd;
            }
        }
    }
}
