/*
 * Builds and stores a draft sales document header from a debitor record. Each overload reads the
 * first row of the debitor table and draws a temporary document number. It then resolves VAT rate,
 * payment terms, exchange rate and an origin label, and assembles one header row on the table
 * layout from get_all_fakhvd_tmp_by_id. The row is inserted either directly or inside the
 * transaction held in GlobalVar, and the one-row table is returned along with the document number
 * and new row id as out parameters. The first overload takes a document date and dimension and
 * also resolves a sales tax code; the second uses today's date and runs its lookups through a
 * caller-supplied SqlDataAdapter.
 */
using System;
using System.Windows.Forms;

using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;


using Landaro.DAL;
using Landaro.Utilities;



namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Creates a draft header dated annex_date, with an optional dimension, and returns it as a
        /// one-row table; after a failed insert the returned table is empty. _dtHvdFrom must hold
        /// at least one row carrying every debitor column read below, because those reads sit
        /// outside any try block and an exception there leaves the method before anything is
        /// inserted.
        /// </summary>
        public DataTable CreateInvoiceHeadFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom,
                                            FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, DateTime annex_date, String _dimension)
        {
            // Out parameters are set first so every return path has them defined; _postId stays 0
            // unless the insert step assigns it.
            _bilagsNr = 0; _postId = 0;

            // The lookup supplies the header column layout; clearing its rows leaves the row built
            // below as the only one the table will hold.
            DataTable dtFakHvd = Landaro.DAL.DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(0);
            dtFakHvd.Rows.Clear();
            _bilagsNr = 0;

            // Types 0 to 5 all draw from the same Temp/Salg number series, so the type only
            // affects the stored BilagsType; any other value keeps _bilagsNr at 0.
            switch (_bilagstype)
            {
                case 0:     //Faktura
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 1:     //Kredit
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 2:     //Abonnement
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 3:     //Læse Aft
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 4:     //Proformas
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;

                case 5:     //Tilbud
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
            }

            // DateTime.MinValue means no date was given; it becomes today's date before being
            // copied into the document, due and delivery dates.
            if (annex_date == DateTime.MinValue) annex_date = DateTime.Now.Date;

            // NewRow gives a detached row with the table's columns; it joins the table only at
            // Rows.Add further down.
            DataRow row = dtFakHvd.NewRow();
            row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
            row["BilagsType"] = _bilagstype;
            row["BilagsNr"] = _bilagsNr;
            row["Locked"] = false;
            row["LockedBy"] = "";
            row["BilagsDato"] = annex_date;
            row["ForFaldsDato"] = annex_date;
            row["LeveringsDato"] = annex_date;
            // Customer fields come only from row 0 of the source table; ToString turns a DBNull
            // into an empty string.
            row["FakKundeNr"] = _dtHvdFrom.Rows[0]["DebitorNr"].ToString();
            row["FakKundeNavn"] = _dtHvdFrom.Rows[0]["Navn"].ToString();
            row["FakKundeAtt"] = _dtHvdFrom.Rows[0]["Kontakt"].ToString();
            row["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["Adresse1"].ToString();
            row["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["Adresse2"].ToString();
            row["FakKundePostNr"] = _dtHvdFrom.Rows[0]["PostNr"].ToString();
            row["FakKundeBy"] = _dtHvdFrom.Rows[0]["Bynavn"].ToString();
            row["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["Gruppe"].ToString();
            row["FakKundeFinansKonto"] = "";
            row["FakKundeDim"] = "";
            // A non-empty _dimension argument wins; only an empty one falls back to the debitor's
            // Dim column, and a DBNull there leaves Dim empty.
            if (_dimension == "") if (_dtHvdFrom.Rows[0]["Dim"] != DBNull.Value) _dimension = _dtHvdFrom.Rows[0]["Dim"].ToString();
            row["Dim"] = _dimension != "" ? _dimension : "";
            row["LevKundeNr"] = "";
            row["LevKundeNavn"] = "";
            row["LevKundeAtt"] = "";
            row["LevKundeAdr1"] = "";
            row["LevKundeAdr2"] = "";
            row["LevKundePostNr"] = "";
            row["LevKundeBy"] = "";
            row["LevKundeGruppe"] = 0;
            row["Levering"] = "";
            row["OrdreNr"] = 0;
            row["DebPrisKode"] = _dtHvdFrom.Rows[0]["SalgPrisKode"].ToString();
            row["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();
            // strVal is kept for the VAT account and currency lookups further down.
            string strVal = _dtHvdFrom.Rows[0]["Valuta"].ToString();

            // The company-wide standard VAT code, not the debitor's MomsKode, selects the VAT
            // account row.
            int iVAT = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;

            row["StdMomsKtoNr"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;
            // An R-Nota always gets VAT code 0; other origins copy the debitor's code as text into
            // the column.
            if (_createdFrom == FakturaCreatedFrom.rNota)
            {
                row["MomsKode"] = 0;
            }
            else
            {
                row["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
            }

            DataTable dtDA_Moms = new DataTable();
            dtDA_Moms = DBMomskontiFunc.GetMoms(iVAT, strVal);
            // The rate is taken only when exactly one VAT account matches and the header's
            // MomsKode is positive, e.g. code 1 with one matching account copies that account's
            // MomsPct; zero or several matches, a non-positive code, or a cast failure caught
            // below all give 0.00.
            if (_createdFrom == FakturaCreatedFrom.rNota)
            {
                row["MomsPct"] = 0.00m;
            }
            else
            {
                if (dtDA_Moms.Rows.Count == 1)
                {
                    try
                    {
                        if (((int)row["MomsKode"]) > 0)
                        {
                            // The (decimal) unboxing throws if the account's MomsPct holds another
                            // type, and the catch below then stores 0.00.
                            row["MomsPct"] = (decimal)dtDA_Moms.Rows[0]["MomsPct"];
                        }
                        else
                        {
                            row["MomsPct"] = 0.00m;
                        }
                    }
                    catch
                    {
                        row["MomsPct"] = 0.00m;
                    }
                }
                else
                {
                    row["MomsPct"] = 0.00m;
                }
            }

            //Put tax_code instead of vat code
            DataTable dtTaxCode = new DataTable();
            // Sales tax codes are read through this instance's da adapter; when none exist,
            // tax_code is set to DBNull, provided the header has that column.
            dtTaxCode = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.SalesVAT, this.da);
            if (dtTaxCode.Rows.Count > 0)
            {
                int ivat_code = 0;
                DataTable dtTax_code_tmp = new DataTable("tax_code_tmp");
                int iTax_code = 0;

                //Matching on vat_code
                if (ivat_code > 0) iTax_code = (int)ivat_code;

                decimal ldecTaxVat = 0.00m;

                // Nothing in this block touches tax_code unless the header schema has that column,
                // so a layout without it is left alone.
                if (GlobalFunctionsFunc.ContainColumn("tax_code", dtFakHvd))
                {
                    if (dtTaxCode.Rows.Count > 0)
                    {
                        dtTax_code_tmp = dtTaxCode.Copy();
                        dtTax_code_tmp.Clear();

                        // With iTax_code still 0 the code comes from the debitor's vat_code; e.g.
                        // "3" parses to 3, is stored as tax_code and looked up, while an empty or
                        // non-numeric value parses to 0 and stores DBNull.
                        if (!(iTax_code > 0))
                        {
                            //get the right tax_code
                            if (_dtHvdFrom.Rows[0]["vat_code"] != null)
                            {
                                int.TryParse(_dtHvdFrom.Rows[0]["vat_code"].ToString(), out iTax_code);

                                if (iTax_code > 0)
                                {
                                    row["tax_code"] = iTax_code;
                                    dtTax_code_tmp = db_tax_code_func.get_tax_code_from_table(dtTaxCode, iTax_code);
                                    if (dtTax_code_tmp != null)
                                    {
                                        // vat_rate is used only for a single matching row. If the
                                        // code matches no row, the rate falls to 0.00 and
                                        // overwrites the MomsPct chosen earlier, whereas a null
                                        // result from the lookup keeps that earlier rate.
                                        if (dtTax_code_tmp.Rows.Count == 1) decimal.TryParse(dtTax_code_tmp.Rows[0]["vat_rate"].ToString(), out ldecTaxVat);
                                        else ldecTaxVat = 0.00m;

                                        String strMomsImportbar = "";

                                        // The import offset account is only read when exactly one
                                        // matching tax code row is found.
                                        if (dtTax_code_tmp.Rows.Count == 1 && dtTax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value) strMomsImportbar = dtTax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();
                                        // A non-empty import offset account forces a 0.00 rate;
                                        // otherwise the tax code's rate replaces the VAT-account
                                        // rate, e.g. a single row with vat_rate 25 and no offset
                                        // account sets MomsPct to 25.
                                        if (strMomsImportbar != "") row["MomsPct"] = 0.00m;
                                        else row["MomsPct"] = ldecTaxVat;
                                    }
                                }
                                else row["tax_code"] = DBNull.Value;
                            }
                            else row["tax_code"] = DBNull.Value;
                        }
                        else row["tax_code"] = DBNull.Value;
                    }
                }
            }
            else if (GlobalFunctionsFunc.ContainColumn("tax_code", dtFakHvd)) row["tax_code"] = DBNull.Value;

            // Any exception while resolving payment terms resets them to code -1, empty text and
            // annex_date as the due date.
            try
            {
                // An R-Nota keeps the debitor's payment code but always shows the fixed text and
                // falls due on annex_date itself.
                if (_createdFrom == FakturaCreatedFrom.rNota)
                {
                    string strPaym = "Netto kontant";
                    DateTime dtmDue = annex_date;
                    int iPaym = -1;
                    // If Betalingskode is not a number, TryParse sets iPaym to 0, not to the -1 it
                    // started with.
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out iPaym);

                    strPaym = "Netto kontant";

                    row["BetalBetNr"] = iPaym;
                    row["BetalBetTxt"] = strPaym;
                    row["ForfaldsDato"] = dtmDue;
                }
                else
                {
                    string strPaym = "";
                    DateTime dtmDue = annex_date;
                    int iPaym = -1;
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out iPaym);

                    // For other origins the text comes from the payment code, and the due date
                    // from that code applied to today's date rather than to annex_date.
                    strPaym = @global.get_payment_text(iPaym, null);

                    row["BetalBetNr"] = iPaym;
                    row["BetalBetTxt"] = strPaym;
                    row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(iPaym, DateTime.Today);
                }
            }
            catch
            {
                row["BetalBetNr"] = -1;
                row["BetalBetTxt"] = "";
                row["ForfaldsDato"] = annex_date;
            }
            DataTable dtCurrency = new DataTable();
            // The currency lookup runs on its own db_conn, which is disposed as soon as the table
            // has been read.
            using (Landaro.DAL.db_conn conn = new DAL.db_conn())
            {
                dtCurrency = db_currency_func.get_currency_by_code(strVal, conn.da);
            }
            try
            {
                // Kurs is copied only for exactly one currency match; no match, several matches or
                // a non-decimal value all fall back to 100.00.
                if (dtCurrency.Rows.Count == 1)
                {
                    row["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                }
                else
                {
                    row["Kurs"] = 100.00m;
                }
            }
            catch
            {
                row["Kurs"] = 100.00m;
            }

            // Totals start at zero in both the plain and the RV variants; only the end discount
            // percentage comes from the caller.
            row["Subtotal"] = 0.00m;
            row["BundRabatPct"] = _slutRabatProcent;
            row["Fragt"] = 0.00m;
            row["Momspligtigt"] = 0.00m;
            row["Moms"] = 0.00m;
            row["Ialt"] = 0.00m;
            row["Alfa1"] = "";
            row["hvd_id"] = 0;
            row["hvd_id_tmp"] = 0;

            row["SubtotalRV"] = 0.00m;
            row["MomspligtigtRV"] = 0.00m;
            row["MomsRV"] = 0.00m;
            row["IaltRV"] = 0.00m;


            row["m_date"] = System.DBNull.Value;
            // Creation stamps take the current time and user, while the modification stamps stay
            // DBNull on a new row.
            row["c_date"] = DateTime.Now;
            row["m_by"] = System.DBNull.Value;
            row["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

            // Origin sets a label and a numeric CreatedFrom code; e.g. Abonnement with _projNr 42
            // gives "Abonnement 42" and code 2, while _projNr 0 gives just "Abonnement". An origin
            // not listed here keeps Alfa1 empty and assigns no CreatedFrom value.
            switch (_createdFrom)
            {
                case FakturaCreatedFrom.Abonnement:
                    row["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr : "Abonnement";
                    row["CreatedFrom"] = 2;
                    break;
                case FakturaCreatedFrom.Aftale:
                    row["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr : "Arbejdsordre";
                    row["CreatedFrom"] = 1;
                    break;

                case FakturaCreatedFrom.Service:
                    row["Alfa1"] = _projNr != 0 ? "Service " + _projNr : "Service";
                    row["CreatedFrom"] = 5;
                    break;

                case FakturaCreatedFrom.POS:
                    row["Alfa1"] = _projNr != 0 ? "Pos " + _projNr : "Pos";
                    row["CreatedFrom"] = 3;
                    break;

                case FakturaCreatedFrom.Project:
                    row["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr : "Projekt";
                    row["CreatedFrom"] = 4;
                    break;

                case FakturaCreatedFrom.rNota:
                    row["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr : "R-Nota";
                    row["CreatedFrom"] = 6;
                    break;
            }

            row["Alfa2"] = "";
            row["Alfa3"] = "";
            row["VægtIalt"] = 0.00m;
            row["TransaktionsArt"] = "F";
            row["TransportMåde"] = "";
            row["ProjNr"] = _projNr;
            row["KontantRabat"] = 0.00m;
            row["EkspNr"] = "";
            row["Kasse"] = "";
            row["PBSNr"] = "";
            row["EDato"] = DateTime.Now;
            // PDF is copied as the raw value, so a DBNull stays DBNull, unlike the ToString copies
            // around it.
            row["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDF"];
            row["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFMail"].ToString();
            row["email_s_offer"] = _dtHvdFrom.Rows[0]["email_s_offer"].ToString();
            row["email_s_order"] = _dtHvdFrom.Rows[0]["email_s_order"].ToString();
            row["email_s_delivery_note"] = _dtHvdFrom.Rows[0]["email_s_delivery_note"].ToString();
            row["email_s_book"] = _dtHvdFrom.Rows[0]["email_s_book"].ToString();
            row["Betalingskontrol"] = "";
            row["FIK_ID"] = "";
            row["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
            row["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
            row["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
            row["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
            row["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();
            // The new header is marked invoiced but not closed; the enum's description text and
            // its numeric value are stored side by side.
            OrdreStatus newOrdreStatus = new OrdreStatus();
            newOrdreStatus = OrdreStatus.FaktureretIkkeAfsluttet;
            row["OrdreStatus"] = SystemEnums.GetDescription(newOrdreStatus);
            row["OrdreStatus_id"] = (int)newOrdreStatus;
            row["invoice_type"] = 0;
            row["popuptext_invoice"] = "";


            // bool.TryParse sets its result to false on failure, so an empty or unparsable
            // print_invoice yields false despite the initial true.
            bool boolOIO = false; bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out boolOIO);
            row["OIO_invoice"] = boolOIO;
            bool boolPrintFakt = true; bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out boolPrintFakt);
            row["print_invoice"] = boolPrintFakt;

            row["excise_tax_hvd"] = 0.00m;
            row["excise_tax_hvd_RV"] = 0.00m;
            row["is_not_detail_invoice"] = false;
            row["not_detail_line_text"] = "";
            row["not_detail_line_amount"] = 0.00m;
            // The API id that every draft carries (the column takes no null).
            row["api_id"] = Guid.NewGuid();

            // The row is added and accepted before the insert, so the insert helpers receive a
            // single row in the Unchanged state.
            dtFakHvd.Rows.Add(row);
            dtFakHvd.AcceptChanges();

            try
            {
                // Normal mode takes the row id straight from DoInsert; Transaction mode inserts
                // through the shared connection and transaction held in GlobalVar. Any other mode
                // inserts nothing and returns the filled row with _postId 0.
                if (_sqlType == SqlConnectTranactionsType.Normal)
                {
                    int intPost = ToolLib.DbFunctionsAll.DoInsert(dtFakHvd, 0, 1, true);
                    _postId = intPost;
                }
                else if (_sqlType == SqlConnectTranactionsType.Transaction)
                {
                    int intPost = ToolLib.DbFunctionsAll.DoInsertTA(dtFakHvd, 0, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                    //Get post_id of inserted row from the identity of the FAKHVD_TMP table
                    _postId = 0;
                    // In Transaction mode the id is read back as the identity of FAKHVD_TMP and
                    // written into the row's id column; an unparsable identity leaves _postId at
                    // 0.
                    DAL.DB_ToolBox dbToolBox = new DAL.DB_ToolBox();
                    String strIdent = dbToolBox.GetIdentityFromTable("FAKHVD_TMP");
                    int.TryParse(strIdent, out _postId);

                    dtFakHvd.Rows[0]["id"] = _postId;
                    dtFakHvd.AcceptChanges();
                }
            }
            catch
            {
                // A failed insert empties the table, so callers see zero rows rather than an
                // exception, and _postId keeps whatever value it had reached.
                dtFakHvd.Rows.Clear();
            }
            return dtFakHvd;
        }

        /// <summary>
        /// Builds the same draft header as the overload above, but dated today and without
        /// dimension or tax code handling, with its data lookups run through the caller's da
        /// adapter. The insert step still uses DoInsert or the GlobalVar transaction exactly as
        /// above.
        /// </summary>
        public DataTable CreateInvoiceHeadFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom,
                                            FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, SqlDataAdapter da)
        {
            // As above, both out values start at 0, and _postId changes only in the insert step.
            _bilagsNr = 0; _postId = 0;

            // The header layout is read through da; clearing its rows keeps only the row built
            // below.
            DataTable dtFakHvd = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(0, da);
            dtFakHvd.Rows.Clear();
            _bilagsNr = 0;

            // All six document types share the Temp/Salg series; an unknown type leaves the number
            // at 0.
            switch (_bilagstype)
            {
                case 0:     //Faktura
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 1:     //Kredit
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 2:     //Abonnement
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 3:     //Læse Aft
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 4:     //Proformas
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;

                case 5:     //Tilbud
                    _bilagsNr = NummerSerie_Next_No("Temp", "Salg");
                    break;
            }

            // The row stays detached until Rows.Add near the end.
            DataRow row = dtFakHvd.NewRow();
            row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
            row["BilagsType"] = _bilagstype;
            row["BilagsNr"] = _bilagsNr;
            row["Locked"] = false;
            row["LockedBy"] = "";
            // Document, due and delivery dates are always today here; there is no date parameter
            // to override them.
            row["BilagsDato"] = DateTime.Now.Date;
            row["ForFaldsDato"] = DateTime.Now.Date;
            row["LeveringsDato"] = DateTime.Now.Date;
            // Every debitor value comes from row 0, so _dtHvdFrom needs at least one row with
            // these columns, and failures here are not caught.
            row["FakKundeNr"] = _dtHvdFrom.Rows[0]["DebitorNr"].ToString();
            row["FakKundeNavn"] = _dtHvdFrom.Rows[0]["Navn"].ToString();
            row["FakKundeAtt"] = _dtHvdFrom.Rows[0]["Kontakt"].ToString();
            row["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["Adresse1"].ToString();
            row["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["Adresse2"].ToString();
            row["FakKundePostNr"] = _dtHvdFrom.Rows[0]["PostNr"].ToString();
            row["FakKundeBy"] = _dtHvdFrom.Rows[0]["Bynavn"].ToString();
            row["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["Gruppe"].ToString();
            row["FakKundeFinansKonto"] = "";
            row["FakKundeDim"] = "";
            row["LevKundeNr"] = "";
            row["LevKundeNavn"] = "";
            row["LevKundeAtt"] = "";
            row["LevKundeAdr1"] = "";
            row["LevKundeAdr2"] = "";
            row["LevKundePostNr"] = "";
            row["LevKundeBy"] = "";
            row["LevKundeGruppe"] = 0;
            row["Levering"] = "";
            row["OrdreNr"] = 0;
            row["DebPrisKode"] = _dtHvdFrom.Rows[0]["SalgPrisKode"].ToString();
            row["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();
            string strVal = _dtHvdFrom.Rows[0]["Valuta"].ToString();

            int iVAT = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;

            row["StdMomsKtoNr"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;
            // R-Nota forces VAT code 0 here and a 0.00 rate below.
            if (_createdFrom == FakturaCreatedFrom.rNota)
            {
                row["MomsKode"] = 0;
            }
            else
            {
                row["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
            }

            DataTable dtDA_Moms = new DataTable();
            // The VAT account is found from the standard VAT code and the currency through da; its
            // rate is kept only for one match and a positive MomsKode, otherwise 0.00.
            dtDA_Moms = db_VAT_accounts_func.get_VAT_account(iVAT, strVal, da);
            if (_createdFrom == FakturaCreatedFrom.rNota)
            {
                row["MomsPct"] = 0.00m;
            }
            else
            {
                if (dtDA_Moms.Rows.Count == 1)
                {
                    try
                    {
                        if (((int)row["MomsKode"]) > 0)
                        {
                            row["MomsPct"] = (decimal)dtDA_Moms.Rows[0]["MomsPct"];
                        }
                        else
                        {
                            row["MomsPct"] = 0.00m;
                        }
                    }
                    catch
                    {
                        row["MomsPct"] = 0.00m;
                    }
                }
                else
                {
                    row["MomsPct"] = 0.00m;
                }
            }

            try
            {
                // Payment terms follow the same rules as above, but the R-Nota due date and the
                // fallback both use today.
                if (_createdFrom == FakturaCreatedFrom.rNota)
                {
                    string strPaym = "Netto kontant";
                    DateTime dtmDue = DateTime.Today;
                    int iPaym = -1;
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out iPaym);

                    strPaym = "Netto kontant";

                    row["BetalBetNr"] = iPaym;
                    row["BetalBetTxt"] = strPaym;
                    row["ForfaldsDato"] = dtmDue;
                }
                else
                {
                    string strPaym = "";
                    DateTime dtmDue = DateTime.Today;
                    int iPaym = -1;
                    // A non-numeric payment code makes TryParse yield 0, not -1.
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out iPaym);

                    strPaym = @global.get_payment_text(iPaym, null);

                    row["BetalBetNr"] = iPaym;
                    row["BetalBetTxt"] = strPaym;
                    // This GetdueDate call also passes da through.
                    row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(iPaym, DateTime.Today, da);
                }
            }
            catch
            {
                row["BetalBetNr"] = -1;
                row["BetalBetTxt"] = "";
                row["ForfaldsDato"] = DateTime.Today;
            }
            DataTable dtCurrency = new DataTable();
            // Unlike the first overload, the currency lookup reuses da instead of opening its own
            // connection.
            dtCurrency = db_currency_func.get_currency_by_code(strVal, da);
            try
            {
                // One currency match supplies Kurs; anything else, including a cast failure, falls
                // back to 100.00.
                if (dtCurrency.Rows.Count == 1)
                {
                    row["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                }
                else
                {
                    row["Kurs"] = 100.00m;
                }
            }
            catch
            {
                row["Kurs"] = 100.00m;
            }

            row["Subtotal"] = 0.00m;
            row["BundRabatPct"] = _slutRabatProcent;
            row["Fragt"] = 0.00m;
            row["Momspligtigt"] = 0.00m;
            row["Moms"] = 0.00m;
            row["Ialt"] = 0.00m;
            row["Alfa1"] = "";

            row["SubtotalRV"] = 0.00m;
            row["MomspligtigtRV"] = 0.00m;
            row["MomsRV"] = 0.00m;
            row["IaltRV"] = 0.00m;

            row["m_date"] = System.DBNull.Value;
            row["c_date"] = DateTime.Now;
            row["m_by"] = System.DBNull.Value;
            row["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

            // Same origin mapping as above, e.g. Project with _projNr 7 gives "Projekt 7" and
            // CreatedFrom 4.
            switch (_createdFrom)
            {
                case FakturaCreatedFrom.Abonnement:
                    row["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr : "Abonnement";
                    row["CreatedFrom"] = 2;
                    break;
                case FakturaCreatedFrom.Aftale:
                    row["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr : "Arbejdsordre";
                    row["CreatedFrom"] = 1;
                    break;

                case FakturaCreatedFrom.Service:
                    row["Alfa1"] = _projNr != 0 ? "Service " + _projNr : "Service";
                    row["CreatedFrom"] = 5;
                    break;

                case FakturaCreatedFrom.POS:
                    row["Alfa1"] = _projNr != 0 ? "Pos " + _projNr : "Pos";
                    row["CreatedFrom"] = 3;
                    break;

                case FakturaCreatedFrom.Project:
                    row["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr : "Projekt";
                    row["CreatedFrom"] = 4;
                    break;

                case FakturaCreatedFrom.rNota:
                    row["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr : "R-Nota";
                    row["CreatedFrom"] = 6;
                    break;
            }

            row["Alfa2"] = "";
            row["Alfa3"] = "";
            row["VægtIalt"] = 0.00m;
            row["TransaktionsArt"] = "F";
            row["TransportMåde"] = "";
            row["ProjNr"] = _projNr;
            row["KontantRabat"] = 0.00m;
            row["EkspNr"] = "";
            row["Kasse"] = "";
            row["PBSNr"] = "";
            row["EDato"] = DateTime.Now;
            row["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDF"];
            row["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFMail"].ToString();
            row["email_s_offer"] = _dtHvdFrom.Rows[0]["email_s_offer"].ToString();
            row["email_s_order"] = _dtHvdFrom.Rows[0]["email_s_order"].ToString();
            row["email_s_delivery_note"] = _dtHvdFrom.Rows[0]["email_s_delivery_note"].ToString();
            row["email_s_book"] = _dtHvdFrom.Rows[0]["email_s_book"].ToString();
            row["Betalingskontrol"] = "";
            row["FIK_ID"] = "";
            row["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
            row["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
            row["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
            row["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
            row["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();
            // Status is again invoiced but not closed, stored as description text and numeric id.
            OrdreStatus newOrdreStatus = new OrdreStatus();
            newOrdreStatus = OrdreStatus.FaktureretIkkeAfsluttet;
            row["OrdreStatus"] = SystemEnums.GetDescription(newOrdreStatus);
            row["OrdreStatus_id"] = (int)newOrdreStatus;
            row["invoice_type"] = 0;
            row["popuptext_invoice"] = "";
            row["excise_tax_hvd"] = 0.00m;
            row["excise_tax_hvd_RV"] = 0.00m;
            row["is_not_detail_invoice"] = false;
            row["not_detail_line_text"] = "";
            row["not_detail_line_amount"] = 0.00m;
            bool boolOIO = false; bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out boolOIO);
            row["OIO_invoice"] = boolOIO;
            // As above, an unparsable print_invoice becomes false.
            bool boolPrintFakt = true; bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out boolPrintFakt);
            row["print_invoice"] = boolPrintFakt;

            // The row is added and accepted before the insert, as in the first overload.
            dtFakHvd.Rows.Add(row);
            dtFakHvd.AcceptChanges();

            try
            {
                // Normal mode uses DoInsert's result as _postId; Transaction mode reads the
                // FAKHVD_TMP identity afterwards and writes it into the id column.
                if (_sqlType == SqlConnectTranactionsType.Normal)
                {
                    int intPost = ToolLib.DbFunctionsAll.DoInsert(dtFakHvd, 0, 1, true);
                    _postId = intPost;
                }
                else if (_sqlType == SqlConnectTranactionsType.Transaction)
                {
                    int intPost = ToolLib.DbFunctionsAll.DoInsertTA(dtFakHvd, 0, 1, true, Landaro.Utilities.GlobalVar.sqlTransactiontrackingConnection, Landaro.Utilities.GlobalVar.Transaction);
                    //Get post_id of inserted row from the identity of the FAKHVD_TMP table
                    _postId = 0;
                    DAL.DB_ToolBox dbToolBox = new DAL.DB_ToolBox();
                    String strIdent = dbToolBox.GetIdentityFromTable("FAKHVD_TMP");
                    int.TryParse(strIdent, out _postId);

                    dtFakHvd.Rows[0]["id"] = _postId;
                    dtFakHvd.AcceptChanges();
                }
            }
            catch
            {
                // Any insert failure returns an empty table instead of throwing.
                dtFakHvd.Rows.Clear();
            }
            return dtFakHvd;
        }
    }
}
