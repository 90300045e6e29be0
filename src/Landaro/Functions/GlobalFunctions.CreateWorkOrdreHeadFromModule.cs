/*
 * Builds sales documents and work orders from DataTables supplied by other modules. Each public
 * Create method runs three steps in a fixed order: create a header, create lines tied to that
 * header's id and number, then recalculate the document. Each step runs only if the one before it
 * succeeded, and the returned bool is true only when all three succeed. The work-order header step
 * builds one new row on the column layout of the work-order header table. It copies customer,
 * delivery, VAT, payment, currency and origin fields from the single source row, inserts the row
 * directly or inside the shared transaction held in GlobalVar, and writes the new id back into the
 * row for the line step.
 */
using System;
using System.CodeDom;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Microsoft.Exchange.WebServices.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using MailBee;
using MailBee.ImapMail;
using MailBee.Mime;
using MailBee.SmtpMail;
using ToolLib;
namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        #region CreateInvoiceFromModule
        /// <summary>
        /// Doc1.
        ///Opretter en ny fakturahoved og dernæst alle fakturalinjer i databasen.
        /// </summary>
        /// <param name="_bilagstype"> '0' = 'Tilbud', '1' = 'Tilbudsfaktura', '2' = 'Salgsordre',
        ///                            '3' = 'Fakurakladde', '4' = 'Faktura', '5' = 'Kreditnota', '6' = 'Saldohviddeseddel'</param>
        /// <param name="_bilagsNr">Genereret bilags nr.</param>
        /// <param name="_dtHvdFrom">Datakilden til feltene i fakuturahovedet (Tombev)</param>
        /// <param name="_dtLineFrom">Datakilden til feltene til et nyt at oprette satz af linjer (XXXXLIN)</param>
        /// <param name="_dtTempLine">Datakilden til feltene til et nyt at oprette satz af linjer (XXXXLIN_TMP)</param>
        /// <param name="_createdFrom">hvor faktura er oprettet fra</param>
        /// <param name="_projNr">hvis oprettet fra Projekt</param>
        /// <param name="_slutRabatProcent">slutrabatprocenten</param>
        /// <param name="_invoiceType">type: Projektfaktura, Lagerfaktura</param>
        /// <param name="_popup_text_to_invoice">tilegnet projektfakturaer, hvis der er tekst til fakturaen.</param>
        /// <param name="_sqlType">sql transaktion eller ej</param>
        public bool CreateInvoiceFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice, SqlConnectTranactionsType _sqlType, DateTime delivery_date)
        {
            // The out parameter must be assigned on every path before the method returns, so it
            // starts at 0 and is then overwritten by the header call.
            _bilagsNr = 0;
            var resultsArray = true;

            if (resultsArray)
            {
                #region Opretter faktura hovedet i FAKHVD_TMP

                var _postId = 0;
                _bilagsNr = 0;
                // The header call sets both the document number and the new header id through its
                // out parameters; those two values are then passed to every line so the lines
                // attach to this header.
                var invHeader = CreateInvoiceHeadFromModule(_bilagstype, out _bilagsNr, _dtHvdFrom, _createdFrom, _projNr, _slutRabatProcent, _invoiceType, _popup_text_to_invoice, _sqlType, out _postId);
                // The header is usable only when it came back as exactly one row with a positive
                // id; an id of 0 means no id was obtained, and the lines would have no header to
                // link to.
                if (_postId > 0 && invHeader.Rows.Count == 1)
                {
                    // The flag is cleared before the line call so that only the out value from
                    // line creation decides whether the calculation runs.
                    resultsArray = false;

                    #region Opretter fakturalinjerne i FAKLIN_TMP

                    // Lines are built from the module's line table and its temporary line table.
                    // They receive the header table, type, number and id, so the values on each
                    // line match the header just created.
                    var invLines = CreateInvoiceLines_FAKLIN_TMP_From(invHeader, _dtLineFrom, _dtTempLine, _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out resultsArray, delivery_date);
                    if (resultsArray)
                    {
                        #region beregner alt

                        resultsArray = false;
                        // The calculation gets the header and the lines just created, and its
                        // result becomes the method's return value, so a failed calculation
                        // reports failure even though the header and lines already exist.
                        resultsArray = CalculateUpdateInvoice(invHeader, invLines, _sqlType);

                        #endregion
                    }

                    #endregion
                }
                else
                {
                    // skal/kan ikke få opdateret fakturahovedet.
                    resultsArray = false;
                }

                #endregion
            }

            // True only when header, lines and calculation all succeeded; false from any step is
            // carried through unchanged.
            return resultsArray;
        }
        #endregion

        #region CreateInvoiceFromDebitor
        /// <summary>
        ///Doc1.
        /// Opretter en ny fakturahoved og dernæst alle fakturalinjer i databasen via Debitor.
        /// </summary>
        /// <param name="_bilagstype"> '0' = 'Tilbud', '1' = 'Tilbudsfaktura', '2' = 'Salgsordre',
        ///                            '3' = 'Fakurakladde', '4' = 'Faktura', '5' = 'Kreditnota', '6' = 'Saldohviddeseddel'</param>
        /// <param name="_dtDebitorFrom">Datakilden til feltene i fakuturahovedet</param>
        /// <param name="_dtLineFrom">Datakilden til feltene til et nyt at oprette satz af linjer</param>
        /// <param name="_dtTempLine">Datakilden til feltene til et nyt at oprette satz af linjer</param>
        public bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, DateTime delivery_date, DateTime annex_date, string _dimension)
        {
            // _postId is an out parameter here, so the caller receives the header id even when
            // line creation or calculation fails afterwards.
            _postId = 0;
            _bilagsNr = 0;
            var resultsArray = true;

            if (resultsArray)
            {
                //Opretter faktura hovedet i FAKHVD_TMP
                _postId = 0; _bilagsNr = 0;
                // Unlike the module variant, the header source is the debtor table, and annex_date
                // and _dimension are passed into the header step while delivery_date goes only to
                // the line step.
                var invHeader = CreateInvoiceHeadFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _postId, annex_date, _dimension);
                // Same gate as the module variant: exactly one header row and a positive id are
                // both required before any line is created.
                if (_postId > 0 && invHeader.Rows.Count == 1)
                {
                    resultsArray = false;
                    // The out flag from line creation replaces the false set just above, so the
                    // calculation runs only if every line was created.
                    var invLines = CreateInvoiceLines_FAKLIN_TMP_From(invHeader, _dtLineFrom, _dtTempLine, _createdFrom,
                        _bilagstype, _bilagsNr, _postId, _sqlType, out resultsArray, delivery_date);
                    if (resultsArray)
                    {
                        //beregner alt
                        resultsArray = false;
                        // The calculation result is the final answer; a false here still leaves
                        // the header and lines in place.
                        resultsArray = CalculateUpdateInvoice(invHeader, invLines, _sqlType);
                    }
                }
                else
                {
                    // skal/kan ikke få opdateret fakturahovedet.
                    resultsArray = false;
                }
            }
            // Returns true only after header, lines and calculation all succeeded.
            return resultsArray;
        }


        /// <summary>
        /// Same three-step flow as the overload above, but the caller's SqlDataAdapter and
        /// SqlConnection are handed to the header and line steps instead of the dates and
        /// dimension, so both steps can work through the caller's connection.
        /// </summary>
        public bool CreateInvoiceFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtDebitorFrom, DataTable _dtLineFrom, DataTable _dtTempLine, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, SqlDataAdapter da, SqlConnection cn)
        {
            _postId = 0;
            _bilagsNr = 0;
            var resultsArray = true;

            if (resultsArray)
            {
                //Opretter faktura hovedet i FAKHVD_TMP
                _postId = 0; _bilagsNr = 0;
                // The caller's adapter is passed to the header step; the id and number still come
                // back through the out parameters.
                var invHeader = CreateInvoiceHeadFromDebitor(_bilagstype, out _bilagsNr, _dtDebitorFrom, _createdFrom, _projNr, _slutRabatProcent, _sqlType, out _postId, da);
                if (_postId > 0 && invHeader.Rows.Count == 1)
                {
                    resultsArray = false;
                    // The line step receives both the adapter and the connection, and reports
                    // success through resultsArray.
                    var invLines = CreateInvoiceLines_FAKLIN_TMP_From(invHeader, _dtLineFrom, _dtTempLine, _createdFrom, _bilagstype, _bilagsNr, _postId, _sqlType, out resultsArray, da, cn);
                    if (resultsArray)
                    {
                        //beregner alt
                        resultsArray = false;
                        // Recalculation runs only after every line was created, and its result is
                        // returned.
                        resultsArray = CalculateUpdateInvoice(invHeader, invLines, _sqlType);
                    }
                }
                else
                {
                    // skal/kan ikke få opdateret fakturahovedet.
                    resultsArray = false;
                }
            }
            return resultsArray;
        }
        #endregion  
 
        /// <summary>
        /// Work-order counterpart of the invoice flow: header into the temporary work-order tables,
        /// then lines, then recalculation, each step gated by the one before it.
        /// </summary>
        public bool CreateWorkOrdreFromModule(Int32 _workordre_type,out Int32 _workordre_no, DataTable _dtHvdFrom, DataTable _dtLineFrom, DataTable _dtTempLine, WorkOrdreCreatedFrom _createdFrom, Int32 _projNr, SqlConnectTranactionsType _sqlType)
        {
            _workordre_no = 0;
            Boolean rb = true;

            if (rb)
            {
                #region Opretter opgave hovedet i OPGHVD_TMP
                // Holds the header id from the header step; it links the lines to the header.
                var _postId = 0;
                _workordre_no = 0;

                DataTable dtHvd = CreateWorkOrdreHeadFromModule(_workordre_type, out _workordre_no, _dtHvdFrom,
                                                               _createdFrom, _projNr, _sqlType,
                                                               out _postId);

                // Only the row count is checked here, not the id. The header method clears its
                // rows when the insert throws and returns an empty table when the source has not
                // exactly one row, so both cases stop here.
                if (dtHvd.Rows.Count == 1)
                {

                    #region Opretter opgavelinjerne
                    // Cleared before the call so the out value from line creation alone decides
                    // whether the calculation runs.
                    rb = false;

                    // Lines are created from the module's line tables and linked through the
                    // header table, type, number and id produced above.
                    DataTable dtLineCreartedFrom = CreateWorkOrdreLinesFromModule(dtHvd,
                                                                            _dtLineFrom,
                                                                            _dtTempLine,
                                                                            _createdFrom,
                                                                            _workordre_type,
                                                                            _workordre_no,
                                                                            _postId,
                                                                            _sqlType, out rb);
                    if (rb)
                    {
                        #region beregner alt
                        rb = false;
                        // The calculation gets the header and the new lines; its result is the
                        // method's return value.
                        rb =CalculateUpdateWorkOrder(dtHvd, dtLineCreartedFrom,_sqlType);

                        #endregion
                    }
                    #endregion

                }
                else
                {
                    // skal/kan ikke få opdateret opgavehovedet.
                    rb = false;
                }
                #endregion
            }

            // True only when the header was created with one row and both line creation and
            // calculation succeeded.
            return rb;
        }


        #region CreateWorkOrdreHeadFromModule
        /// <summary>
        ///Doc1
        /// Funktion der skaber opgavehovedet fra et modul tabel.
        /// </summary>
        public DataTable CreateWorkOrdreHeadFromModule(Int32 _workordre_type, out Int32 _workordre_no, DataTable _dtHeadFrom, WorkOrdreCreatedFrom _createdFrom, Int32 _projNr, SqlConnectTranactionsType _sqlType, out Int32 _postId)
        {

            // The connection object is disposed when the method returns; its adapter serves the
            // debtor and currency lookups below.
            using (db_conn vindiDB = new db_conn())
            {
                #region Opretter opgave hovedet i OPGHVD_TMP
                // Both out values are zeroed first, so when the source does not hold exactly one
                // row the caller gets 0 for number and id together with an empty table.
                _workordre_no = 0;
                _postId = 0;

                // henter opgavehoved strukturen.
                DataTable dtHvdStructure = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(-1);
                // The fetched table is used only for its column layout; clearing it means the
                // returned table holds at most the one new row.
                dtHvdStructure.Rows.Clear();

                // The header is built only from a source with exactly one row; any other count
                // skips everything and returns the empty structure.
                if (_dtHeadFrom.Rows.Count == 1)
                {
                    // henter debitor op.
                    DataTable dtDeb = db_debitor_func.get_debitor_by_debitor_no(_dtHeadFrom.Rows[0]["FakKundeNr"].ToString(), vindiDB.da);

                    _workordre_no = 0;
                    // sværger seriecoden til det rigtige.

                    switch (_workordre_type)
                    {
                        // Every type listed in this switch draws the next number from the same
                        // "Opgave"/"Salg" series, so they share one counter; a type value not
                        // listed leaves the work-order number at 0.
                        case (int)GraabogsTypes.Tilbud:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case (int)GraabogsTypes.Tilbudsfaktura:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case (int)GraabogsTypes.Salgsordre:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case (int)GraabogsTypes.Fakturakladde:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case (int)GraabogsTypes.Faktura:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                        case (int)GraabogsTypes.Kreditnota:
                            _workordre_no = NummerSerie_Next_No("Opgave", "Salg");
                            break;
                    }

                    #region Opgavehoved
                    // NewRow gives a row carrying the structure's columns, filled in below before
                    // it is added to the table.
                    DataRow sourceRow = dtHvdStructure.NewRow();

                    // The header belongs to the currently active company.
                    sourceRow["Company"] = GlobalVar.ActiveId; // Current Company.
                    sourceRow["BilagsType"] = _workordre_type;
                    sourceRow["BilagsNr"] = _workordre_no;
                    sourceRow["Locked"] = false;
                    sourceRow["LockedBy"] = "";
                    // Document, due and delivery dates all start as today; the payment-terms block
                    // below sets the due date again from the payment terms.
                    sourceRow["BilagsDato"] = DateTime.Now.Date;
                    sourceRow["ForFaldsDato"] = DateTime.Now.Date;
                    sourceRow["LeveringsDato"] = DateTime.Now.Date;

                    // Reading a column the source table lacks throws outside any try, so the
                    // source must have every column read here; ToString turns DBNull into an empty
                    // string.
                    sourceRow["FakKundeNr"] = _dtHeadFrom.Rows[0]["FakKundeNr"].ToString();
                    sourceRow["FakKundeNavn"] = _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();
                    sourceRow["FakKundeAtt"] = _dtHeadFrom.Rows[0]["FakKundeAtt"].ToString();
                    sourceRow["FakKundeAdr1"] = _dtHeadFrom.Rows[0]["FakKundeAdr1"].ToString();
                    sourceRow["FakKundeAdr2"] = _dtHeadFrom.Rows[0]["FakKundeAdr2"].ToString();
                    sourceRow["FakKundePostNr"] = _dtHeadFrom.Rows[0]["FakKundePostNr"].ToString();
                    sourceRow["FakKundeBy"] = _dtHeadFrom.Rows[0]["FakKundeBy"].ToString();
                    sourceRow["FakKundeLand"] = _dtHeadFrom.Rows[0]["FakKundeLand"].ToString();
                    sourceRow["FakKundeGruppe"] = _dtHeadFrom.Rows[0]["FakKundeGruppe"].ToString();
                    sourceRow["FakKundeFinansKonto"] =
                        _dtHeadFrom.Rows[0]["FakKundeFinansKonto"].ToString();
                    sourceRow["FakKundeDim"] = _dtHeadFrom.Rows[0]["FakKundeDim"].ToString();

                    sourceRow["LevKundeNr"] = _dtHeadFrom.Rows[0]["LevKundeNr"].ToString();
                    sourceRow["LevKundeNavn"] = _dtHeadFrom.Rows[0]["LevKundeNavn"].ToString();
                    sourceRow["LevKundeAtt"] = _dtHeadFrom.Rows[0]["LevKundeAtt"].ToString();
                    sourceRow["LevKundeAdr1"] = _dtHeadFrom.Rows[0]["LevKundeAdr1"].ToString();
                    sourceRow["LevKundeAdr2"] = _dtHeadFrom.Rows[0]["LevKundeAdr2"].ToString();
                    sourceRow["LevKundePostNr"] = _dtHeadFrom.Rows[0]["LevKundePostNr"].ToString();
                    sourceRow["LevKundeBy"] = _dtHeadFrom.Rows[0]["LevKundeBy"].ToString();
                    sourceRow["LevKundeGruppe"] = _dtHeadFrom.Rows[0]["LevKundeGruppe"].ToString();
                    // These three contact columns are optional in the source and are copied only
                    // when present, leaving the target's default otherwise.
                    if (_dtHeadFrom.Columns.Contains("LevKundeEmail")) sourceRow["LevKundeEmail"] = _dtHeadFrom.Rows[0]["LevKundeEmail"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeTlf")) sourceRow["LevKundeTlf"] = _dtHeadFrom.Rows[0]["LevKundeTlf"].ToString();
                    if (_dtHeadFrom.Columns.Contains("LevKundeMobil")) sourceRow["LevKundeMobil"] = _dtHeadFrom.Rows[0]["LevKundeMobil"].ToString();

                    sourceRow["Levering"] = _dtHeadFrom.Rows[0]["Levering"].ToString();
                    sourceRow["OrdreNr"] = _dtHeadFrom.Rows[0]["OrdreNr"].ToString();
                    sourceRow["DebPrisKode"] = _dtHeadFrom.Rows[0]["DebPrisKode"].ToString();
                    sourceRow["Valuta"] = _dtHeadFrom.Rows[0]["Valuta"].ToString();

                    // Currency and the company's standard VAT code together select the VAT row
                    // below.
                    var valuta = _dtHeadFrom.Rows[0]["Valuta"].ToString();
                    var stdMomsKodeDebitorNr = GlobalVar.ActiveStdMomsKode;

                    // The standard VAT account comes from the active company setting, not from the
                    // source row, while MomsKode is copied from the source.
                    sourceRow["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    sourceRow["MomsKode"] = _dtHeadFrom.Rows[0]["MomsKode"].ToString();

                    var dtMoms = new DataTable();
                    // henter moms op iht debitor.
                    dtMoms = DBMomskontiFunc.GetMoms(stdMomsKodeDebitorNr, valuta);

                    // A VAT percentage is taken only when the lookup returns exactly one row; zero
                    // or several matches give 0.
                    if (dtMoms.Rows.Count == 1)
                    {
                        try
                        {
                            // A VAT code of zero or below means no VAT. For example, code 1 with a
                            // looked-up percentage of 25 gives MomsPct 25, and code 0 gives 0. If
                            // MomsKode or MomsPct cannot be read as int or decimal, the catch also
                            // sets 0.
                            if ((int)sourceRow["MomsKode"] > 0)
                            {
                                sourceRow["MomsPct"] = (decimal)dtMoms.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                sourceRow["MomsPct"] = 0.00m;
                            }
                        }
                        catch
                        {
                            sourceRow["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        sourceRow["MomsPct"] = 0.00m;
                    }
                    // Slut Moms.
                    try
                    {

                        //betalingsbetingelse
                        string bet_txt = "";
                        // Payment defaults are overwritten when parsing succeeds; any exception in
                        // the block falls back to payment id -1, no text and a due date of today.
                        DateTime forfaldsdato = System.DateTime.Today;
                        Int32 paymentId = -1;
                        // Int32.TryParse sets paymentId to 0 when the text is not a number, so a
                        // blank BetalBetNr goes on as 0 rather than -1.
                        Int32.TryParse(_dtHeadFrom.Rows[0]["BetalBetNr"].ToString(), out paymentId);
                        bet_txt = @global.get_payment_text(paymentId, null);
                        sourceRow["BetalBetNr"] = paymentId;
                        sourceRow["BetalBetTxt"] = bet_txt;
                        // The due date is derived from the payment terms, counted from today.
                        sourceRow["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paymentId, System.DateTime.Today);
                    }
                    catch
                    {
                        sourceRow["BetalBetNr"] = -1;
                        sourceRow["BetalBetTxt"] = "";
                        sourceRow["ForfaldsDato"] = System.DateTime.Today;
                    }


                    var dtKurs = new DataTable();
                    // The currency row is looked up by the header's currency code through the open
                    // connection's adapter.
                    dtKurs = db_currency_func.get_currency_by_code(valuta, vindiDB.da);
                    try
                    {
                        // The rate is copied only when exactly one currency row matches;
                        // otherwise, or when the value is not a decimal, the fixed 100.00 is used.
                        if (dtKurs.Rows.Count == 1)
                        {
                            sourceRow["Kurs"] = (decimal)dtKurs.Rows[0]["Kurs"]; // returnere kurs for valuta.
                        }
                        else
                        {
                            sourceRow["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        sourceRow["Kurs"] = 100.00m;
                    }



                    // The amount fields start at zero because no lines exist yet when the header
                    // is built.
                    sourceRow["Subtotal"] = 0.00m;
                    // BundRabatPct is assigned as text and converted to the column's type when
                    // stored.
                    sourceRow["BundRabatPct"] = _dtHeadFrom.Rows[0]["BundRabatPct"].ToString();
                    sourceRow["Fragt"] = 0.00m;
                    sourceRow["Momspligtigt"] = 0.00m;
                    sourceRow["Moms"] = 0.00m;
                    sourceRow["Ialt"] = 0.00m;
                    sourceRow["Alfa1"] = "";
                    sourceRow["OpgBeskrivelse"] = "";

                    // The origin decides the label and title. From Projekt with _projNr 42, Alfa1
                    // becomes "Projekt 42", and with 0 just "Projekt". An origin outside these
                    // three cases leaves Alfa1 empty and CreatedFrom unset.
                    switch (_createdFrom)
                    {
                        case WorkOrdreCreatedFrom.SalgsOrdre:
                            sourceRow["Alfa1"] = _projNr != 0 ? "SalgsOrdre " + _projNr : "SalgsOrdre";
                            sourceRow["CreatedFrom"] = (int)_createdFrom;
                            // The title joins the new work-order number and the customer name,
                            // e.g. number 1005 gives "1005 - " followed by the name; with no
                            // number drawn it starts with "0 - ".
                            sourceRow["OpgTitle"] = _workordre_no + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();

                            break;
                        case WorkOrdreCreatedFrom.Serviceordre:
                            sourceRow["Alfa1"] = _projNr != 0 ? "Serviceordre " + _projNr : "Serviceordre";
                            sourceRow["CreatedFrom"] = (int)_createdFrom;
                            sourceRow["OpgTitle"] = _workordre_no + " - " + _dtHeadFrom.Rows[0]["FakKundeNavn"].ToString();

                            break;
                        case WorkOrdreCreatedFrom.Projekt:
                            sourceRow["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr : "Projekt";
                            sourceRow["CreatedFrom"] = (int)_createdFrom;

                            // Only the Projekt origin needs these project columns in the source;
                            // it copies the project number, header id, description, responsible
                            // person and type.
                            sourceRow["proj_no"] = _dtHeadFrom.Rows[0]["BilagsNr"];
                            sourceRow["proj_hvd_id"] = _dtHeadFrom.Rows[0]["id"];
                            sourceRow["OpgBeskrivelse"] = _dtHeadFrom.Rows[0]["ProjBeskrivelse"];
                            sourceRow["OpgAnsvarlig"] = _dtHeadFrom.Rows[0]["ProjAnsvarlig"];
                            sourceRow["ProjType"] = _dtHeadFrom.Rows[0]["ProjType"];
                            break;
                    }

                    sourceRow["Alfa2"] = _dtHeadFrom.Rows[0]["Alfa2"].ToString();
                    sourceRow["Alfa3"] = _dtHeadFrom.Rows[0]["Alfa3"].ToString();
                    sourceRow["VægtIalt"] = _dtHeadFrom.Rows[0]["VægtIalt"].ToString();
                    sourceRow["TransaktionsArt"] = "F";
                    sourceRow["TransportMåde"] = _dtHeadFrom.Rows[0]["TransportMåde"].ToString();
                    sourceRow["ProjNr"] = _projNr;
                    sourceRow["KontantRabat"] = _dtHeadFrom.Rows[0]["KontantRabat"].ToString();
                    sourceRow["EkspNr"] = _dtHeadFrom.Rows[0]["EkspNr"].ToString();
                    sourceRow["Kasse"] = _dtHeadFrom.Rows[0]["Kasse"].ToString();

                    sourceRow["PBSNr"] = _dtHeadFrom.Rows[0]["PBSNr"].ToString();
                    sourceRow["EDato"] = DateTime.Now;
                    // PDFViaEmail is copied as the raw object, so DBNull in the source stays
                    // DBNull.
                    sourceRow["PDFViaEmail"] = _dtHeadFrom.Rows[0]["PDFViaEmail"];
                    var pDFEmail = false;
                    Boolean.TryParse(_dtHeadFrom.Rows[0]["PDFEmail"].ToString(), out pDFEmail);
                    sourceRow["PDFEmail"] = _dtHeadFrom.Rows[0]["PDFEmail"].ToString();
                    var oIO = false;
                    // Boolean.TryParse accepts only "True" or "False" text, ignoring case, so a
                    // source value of "1" or an empty value gives false.
                    Boolean.TryParse(_dtHeadFrom.Rows[0]["OIO_invoice"].ToString(), out oIO);
                    sourceRow["OIO_invoice"] = oIO;
                    var print_invoice = false;
                    // The print flag is parsed the same way, defaulting to false.
                    Boolean.TryParse(_dtHeadFrom.Rows[0]["print_invoice"].ToString(), out print_invoice);
                    sourceRow["print_invoice"] = print_invoice;
                    sourceRow["Betalingskontrol"] = _dtHeadFrom.Rows[0]["Betalingskontrol"].ToString();

                    sourceRow["FIK_ID"] = _dtHeadFrom.Rows[0]["FIK_ID"].ToString();

                    sourceRow["EANNr"] = _dtHeadFrom.Rows[0]["EANNr"].ToString();
                    sourceRow["EANKontakt"] = _dtHeadFrom.Rows[0]["EANKontakt"].ToString();

                    sourceRow["KundeReference"] = _dtHeadFrom.Rows[0]["KundeReference"].ToString();
                    sourceRow["OrdreReference"] = _dtHeadFrom.Rows[0]["OrdreReference"].ToString();

                    sourceRow["FinansKontoNo"] = _dtHeadFrom.Rows[0]["FinansKontoNo"].ToString();

                    // A new work order starts with order status 0 and the Ny task status, with
                    // empty solution and internal text.
                    sourceRow["OrdreStatus"] = 0;
                    sourceRow["OpgLoesning"] = "";
                    sourceRow["OpgInternTxt"] = "";
                    OpgaveStatusTypes opgaveStatus = OpgaveStatusTypes.Ny;
                    sourceRow["OpgStatus"] = (int)opgaveStatus;
                    sourceRow["OpgCreatedDate"] = System.DateTime.Now;
                    // Start and end both begin at today's midnight and are passed by ref so the
                    // helper can set the default planned times.
                    DateTime opg_start_dato = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                    DateTime opg_slut_dato = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                    bool a = GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref opg_start_dato, ref opg_slut_dato);
                    // If the helper reports failure, the times are reset to today and fixed at one
                    // hour, 07:00 to 08:00.
                    if (!a)
                    {
                        opg_start_dato = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                        opg_slut_dato = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                        opg_start_dato = opg_start_dato.AddHours(7);
                        opg_slut_dato = opg_slut_dato.AddHours(8);
                    }
                    sourceRow["OpgPlanStartDate"] = opg_start_dato;
                    sourceRow["OpgPlanSlutDate"] = opg_slut_dato;
                    // Settings are loaded for the active company and current user before
                    // set_mobile_at_create is read.
                    workorder_settings.get_settings(GlobalVar.ActiveId, 0,
                                                    GlobalVar._CurrentUserId);
                    a = false;
                    // Parsing the ToString form handles both a bool and "True"/"False" text;
                    // anything else leaves the work order unsynced (0).
                    Boolean.TryParse(workorder_settings.set_mobile_at_create.ToString(), out a);
                    if (a) sourceRow["sync_to_mobil"] = 1;
                    else sourceRow["sync_to_mobil"] = 0;
                    sourceRow["OpgPlanTo"] = "";
                    sourceRow["OpgCreatedBy"] = GlobalVar._CurrentUser;
                    sourceRow["c_date"] = System.DateTime.Now;
                    sourceRow["c_by"] = GlobalVar._CurrentUserId;
                    sourceRow["m_date"] = System.DateTime.Now;
                    sourceRow["m_by"] = GlobalVar._CurrentUserId;

                    string dimension_code = "";
                    // OpgAnsvarlig is set only in the Projekt branch. For other origins the column
                    // keeps its default, so Convert.ToString gives an empty string and employee_no
                    // stays 0 before the dimension lookup.
                    object OpgAnsvarlig = sourceRow["OpgAnsvarlig"];
                    Int32 employee_no = 0;


                    Int32.TryParse(System.Convert.ToString(OpgAnsvarlig), out employee_no);
                    // The dimension code comes from the responsible employee's number.
                    dimension_code = @global.get_dim_from_employee(employee_no);

                    sourceRow["Dim"] = dimension_code;

                    // AcceptChanges marks the new row as unchanged right after Rows.Add, before
                    // the table is handed to the insert helpers.
                    dtHvdStructure.Rows.Add(sourceRow); // tilføjer mit redigerede row.
                    dtHvdStructure.AcceptChanges();

                    // Opdaterer tabellen med id'et
                    try
                    {
                        // Either branch stores the new header's id in the row's id, which the
                        // line step uses as the header link: the plain insert returns its own id
                        // (0 when it failed), the transaction branch reads the identity of
                        // OPGHVD_TMP right after the insert.
                        if (_sqlType == SqlConnectTranactionsType.NormalHardConn)
                        {
                            // Any _sqlType other than these two performs no insert, so the row is
                            // returned with id and _postId still 0.
                            _postId = DbFunctionsAll.DoInsert(dtHvdStructure, 0, 1, true);
                            dtHvdStructure.Rows[0]["id"] = _postId; // tilføjer id'et til det rigitige felt.
                            dtHvdStructure.AcceptChanges();
                        }
                        else if (_sqlType == SqlConnectTranactionsType.SqlTransaction)
                        {
                            // This branch inserts through the connection and transaction held in
                            // GlobalVar, so both must already be open when it runs.
                            DbFunctionsAll.DoInsertTA(dtHvdStructure, 0, 1, true,
                                                      GlobalVar.sqlTransactiontrackingConnection,
                                                      GlobalVar.Transaction);
                            _postId = 0;
                            var ident = new DB_ToolBox();
                            // The identity is read from the temporary work-order header table
                            // right after the insert.
                            var id = ident.GetIdentityFromTable("OPGHVD_TMP");
                            // A non-numeric identity text leaves _postId at 0.
                            Int32.TryParse(id, out _postId);
                            dtHvdStructure.Rows[0]["id"] = _postId; // tilføjer id'et til det rigitige felt.
                            dtHvdStructure.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // Any exception during the insert is swallowed here; clearing the rows is
                        // how failure reaches the caller, whose row-count check then stops.
                        dtHvdStructure.Rows.Clear();
                    }
                    #endregion
                }
                // One row carrying the new id on success; an empty table when the source did not
                // have exactly one row or the insert threw.
                return dtHvdStructure;
                #endregion
            }

        }
        #endregion
    }
}
