/*
 * Builds and saves a sales document head from a debtor row, and recalculates a head's totals from
 * its lines. CreateInvoiceHeadFromDebitor reads row 0 of the debtor table and fills a fresh row of
 * the temporary head table with customer, VAT, payment, currency and source data. It inserts that
 * row through either a plain connection or the shared global transaction, then returns the table
 * holding that row, or an empty table if the insert threw. Both CalculateUpdateInvoice_run
 * overloads read the VAT code, VAT percent and end-discount percent from row 0 of a head table,
 * sum the line amounts, apply discount and VAT, write the totals back and update the head by Id.
 * The one-table overload loads lines by the head's id, so that id must already be in the row; the
 * two-table overload takes lines from the caller and also folds excise tax into the totals.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using ToolLib;

/// <summary>
/// Funktioner i Salg
/// 
/// </summary>
namespace Landaro.Functions
{
    /// <summary>
    /// Funktioner i Salg
    /// 
    /// </summary>
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Only row 0 of _dtHvdFrom is read, so it must hold at least one row, and a missing column
        /// there throws before any insert. The adapter da is passed to the table, VAT, currency,
        /// due-date and proforma-number lookups. _bilagsNr receives the drawn document number, and
        /// _postId receives the new id, or 0 when nothing was inserted.
        /// </summary>
        public DataTable CreateInvoiceHeadFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, SqlDataAdapter da)
        {
            // Both outs start at 0, so they read 0 whenever no insert succeeds.
            _bilagsNr = 0;
            _postId = 0;

            // Create a new DataTable.
            DataTable dtFromHvdTmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(0, da);
            // The lookup with id 0 supplies the head table's columns, and clearing its rows leaves
            // a table that will hold only the row added below.
            dtFromHvdTmp.Rows.Clear();

            _bilagsNr = 0;
            // Each listed document type, 0 to 5, draws the next number from the same "Temp"/"Salg"
            // series. Any other type leaves BilagsNr at 0.
            switch (_bilagstype)
            {
                // Faktura
                case 0:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                // Tilbud
                case 1:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                // Ordre
                case 2:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                // Faktura D
                case 3:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                // Fri Faktura
                case 4:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                // Salg med rykkere
                case 5:
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                default:
                    break;
            }

            // Add a new row
            DataRow hvd_row = dtFromHvdTmp.NewRow();
            // Company comes from the active id. The head starts unlocked, and the document, due
            // and delivery dates are all today's date with no time part.
            hvd_row["Company"] = GlobalVar.ActiveId;
            hvd_row["BilagsType"] = _bilagstype;
            hvd_row["BilagsNr"] = _bilagsNr;
            hvd_row["Locked"] = false;
            hvd_row["LockedBy"] = "";
            hvd_row["BilagsDato"] = DateTime.Now.Date;
            hvd_row["ForFaldsDato"] = DateTime.Now.Date;
            hvd_row["LeveringsDato"] = DateTime.Now.Date;
            // Customer fields are copied as strings from the debtor row. The delivery (Lev...)
            // fields are left blank, with LevKundeGruppe set to 0.
            hvd_row["FakKundeNr"] = _dtHvdFrom.Rows[0]["DebitorNr"].ToString();
            hvd_row["FakKundeNavn"] = _dtHvdFrom.Rows[0]["Navn"].ToString();
            hvd_row["FakKundeAtt"] = _dtHvdFrom.Rows[0]["Kontakt"].ToString();
            hvd_row["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["Adresse1"].ToString();
            hvd_row["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["Adresse2"].ToString();
            hvd_row["FakKundePostNr"] = _dtHvdFrom.Rows[0]["PostNr"].ToString();
            hvd_row["FakKundeBy"] = _dtHvdFrom.Rows[0]["Bynavn"].ToString();
            hvd_row["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["Gruppe"].ToString();
            hvd_row["FakKundeFinansKonto"] = "";
            hvd_row["FakKundeDim"] = "";
            hvd_row["LevKundeNr"] = "";
            hvd_row["LevKundeNavn"] = "";
            hvd_row["LevKundeAtt"] = "";
            hvd_row["LevKundeAdr1"] = "";
            hvd_row["LevKundeAdr2"] = "";
            hvd_row["LevKundePostNr"] = "";
            hvd_row["LevKundeBy"] = "";
            hvd_row["LevKundeGruppe"] = 0;
            hvd_row["Levering"] = "";
            hvd_row["OrdreNr"] = 0;
            hvd_row["DebPrisKode"] = _dtHvdFrom.Rows[0]["SalgPrisKode"].ToString();
            hvd_row["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();


            //Moms
            string vatPlace = _dtHvdFrom.Rows[0]["Valuta"].ToString();

            // vatPlace comes from the debtor's Valuta column. Together with the active standard
            // VAT code it selects the VAT account, and the same value is used again below as the
            // currency code.
            int vatCode = GlobalVar.ActiveStdMomsKode;
            hvd_row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
            // A credit note from a debtor gets VAT code 0 and VAT percent 0, whatever code the
            // debtor row carries.
            if (_createdFrom == FakturaCreatedFrom.debitorCredit)
            {
                hvd_row["MomsKode"] = 0;
            }
            else
            {
                hvd_row["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
            }

            DataTable dtVAT = new DataTable();
            // The empty table created on the line above is replaced by the lookup result.
            dtVAT = db_VAT_accounts_func.get_VAT_account(vatCode, vatPlace, da);

            if (_createdFrom == FakturaCreatedFrom.debitorCredit)
            {
                hvd_row["MomsPct"] = 0.00M;
            }
            else
            {
                // The account's percent is used only when exactly one VAT account row matches and
                // the stored VAT code is above 0. No match or several matches give 0.
                if (dtVAT.Rows.Count == 1)
                {
                    try
                    {
                        // The unboxing cast to int throws if the stored value is not an int, and
                        // the catch then sets 0 percent.
                        if ((int)hvd_row["MomsKode"] > 0)
                        {
                            hvd_row["MomsPct"] = (decimal)dtVAT.Rows[0]["MomsPct"];
                        }
                        else
                        {
                            hvd_row["MomsPct"] = 0.00M;
                        }
                    }
                    catch
                    {
                        hvd_row["MomsPct"] = 0.00M;
                    }

                }
                else
                {
                    hvd_row["MomsPct"] = 0.00M;
                }

            }
            //Moms

            //Betalingsbetingelser
            try
            {
                // For a debtor credit the payment text is fixed and the due date is today, but the
                // debtor's payment code is still stored.
                if (_createdFrom == FakturaCreatedFrom.debitorCredit)
                {
                    string betalingsbet = "Netto kontant";
                    DateTime dueDate = DateTime.Today;

                    int paymentCode = -1;
                    // int.TryParse sets paymentCode to 0 on failure, so the -1 start value never
                    // survives here. Only the catch below stores -1.
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out paymentCode);
                    betalingsbet = "Netto kontant";
                    hvd_row["BetalBetNr"] = paymentCode;
                    hvd_row["BetalBetTxt"] = betalingsbet;
                    hvd_row["ForfaldsDato"] = dueDate;
                }
                else
                {
                    string betalingsbet = "";
                    DateTime dueDate = DateTime.Today;

                    int paymentCode = -1;
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out paymentCode);

                    betalingsbet = @global.get_payment_text(paymentCode, null);
                    hvd_row["BetalBetNr"] = paymentCode;
                    hvd_row["BetalBetTxt"] = betalingsbet;
                    // The due date is derived from the payment code and today's date through the
                    // adapter.
                    hvd_row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paymentCode, DateTime.Today, da);
                }


            }
            catch
            {
                // Any exception in either branch, such as a missing Betalingskode column, falls
                // back to code -1, no text and today's due date.
                hvd_row["BetalBetNr"] = -1;
                hvd_row["BetalBetTxt"] = "";
                hvd_row["ForfaldsDato"] = DateTime.Today;
            }

            // Valuta kurs           

            DataTable dtCurrency = new DataTable();
            // The currency is looked up by the same Valuta value that was used to select the VAT
            // account.
            dtCurrency = db_currency_func.get_currency_by_code(vatPlace, da);


            try
            {
                // Exactly one match gives its rate. No match, several matches or a failed decimal
                // cast give 100.00.
                if (dtCurrency.Rows.Count == 1)
                {
                    hvd_row["Kurs"] = (decimal)dtCurrency.Rows[0]["Kurs"];
                }
                else
                {
                    hvd_row["Kurs"] = 100.00M;
                }
            }
            catch
            {
                hvd_row["Kurs"] = 100.00M;
            }

            //Rabat og priser på bilaget
            hvd_row["Subtotal"] = 0.00M;
            // The amount fields are left at 0 here, since CalculateUpdateInvoice_run computes them
            // from the lines. Only the end-discount percent comes from the caller.
            hvd_row["BundRabatPct"] = _slutRabatProcent;
            hvd_row["Fragt"] = 0.00M;
            hvd_row["Momspligtigt"] = 0.00M;
            hvd_row["Moms"] = 0.00M;
            hvd_row["Ialt"] = 0.00M;
            hvd_row["Alfa1"] = "";
            hvd_row["SubtotalRV"] = 0.00M;
            hvd_row["MomspligtigtRV"] = 0.00M;
            hvd_row["MomsRV"] = 0.00M;
            hvd_row["IaltRV"] = 0.00M;

            // Modification fields are null, while the creation time is now and the creator is the
            // current user.
            hvd_row["m_date"] = DBNull.Value;
            hvd_row["c_date"] = DateTime.Now;
            hvd_row["m_by"] = DBNull.Value;
            hvd_row["c_by"] = GlobalVar._CurrentUserId;

            int _proformaNo = 0;
            // Each handled source writes a label to Alfa1, with the project number appended when
            // it is not 0. For example, Service with _projNr 42 gives "Service 42". A source not
            // listed here leaves Alfa1 empty and sets neither CreatedFrom nor ProFormaNo.
            switch (_createdFrom)
            {
                case FakturaCreatedFrom.Rykker:
                    hvd_row["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr.ToString() : "Abonnement";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.Rykker;

                    // This draws a new number from the company's "Proforma"/"Salg" series, as the
                    // Service, Pos, Project and debitorCredit cases also do.
                    _proformaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;

                case FakturaCreatedFrom.ArbejdsOrdre:
                    hvd_row["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr.ToString() : "Arbejdsordre";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.ArbejdsOrdre;

                    // A work order reuses the source row's ProFormaNo instead of drawing a new
                    // one, and an unparsable value gives 0.
                    int.TryParse(_dtHvdFrom.Rows[0]["ProFormaNo"].ToString(), out _proformaNo);

                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;

                case FakturaCreatedFrom.Service:
                    hvd_row["Alfa1"] = _projNr != 0 ? "Service " + _projNr.ToString() : "Service";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.Service;

                    _proformaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;

                case FakturaCreatedFrom.Pos:
                    hvd_row["Alfa1"] = _projNr != 0 ? "Pos " + _projNr.ToString() : "Pos";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.Pos;

                    _proformaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;

                case FakturaCreatedFrom.Project:
                    hvd_row["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.Project;

                    _proformaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;
                case FakturaCreatedFrom.debitorCredit:
                    hvd_row["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr.ToString() : "R-Nota";
                    hvd_row["CreatedFrom"] = (int)FakturaCreatedFrom.debitorCredit;//debitor credit

                    _proformaNo = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    hvd_row["ProFormaNo"] = _proformaNo;
                    break;
            }

            hvd_row["Alfa2"] = "";
            hvd_row["Alfa3"] = "";
            hvd_row["Alfa4"] = "";
            hvd_row["Alfa5"] = "";
            hvd_row["VægtIalt"] = 0.00M;
            hvd_row["TransaktionsArt"] = "F";
            hvd_row["TransportMåde"] = "";
            hvd_row["ProjNr"] = _projNr;
            hvd_row["KontantRabat"] = 0.00M;
            hvd_row["EkspNr"] = "";
            hvd_row["Kasse"] = "";
            hvd_row["PBSNr"] = "";
            hvd_row["EDato"] = DateTime.Now;

            // PDF is copied as the raw value, not as a string, so a DBNull in the debtor row
            // passes through unchanged.
            hvd_row["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDF"];
            hvd_row["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFMail"].ToString();
            hvd_row["email_s_offer"] = _dtHvdFrom.Rows[0]["email_s_offer"].ToString();
            hvd_row["email_s_order"] = _dtHvdFrom.Rows[0]["email_s_order"].ToString();
            hvd_row["email_s_delivery_note"] = _dtHvdFrom.Rows[0]["email_s_delivery_note"].ToString();
            hvd_row["email_s_book"] = _dtHvdFrom.Rows[0]["email_s_book"].ToString();

            hvd_row["Betalingskontrol"] = "";
            hvd_row["FIK_ID"] = "";
            hvd_row["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
            hvd_row["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
            hvd_row["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
            hvd_row["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
            hvd_row["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();

            OrdreStatus ordStatus = 0;
            // Every head created here is marked as invoiced, storing both the status's description
            // text and its numeric value.
            ordStatus = OrdreStatus.Faktureret;

            hvd_row["OrdreStatus"] = ordStatus.GetDescription();
            hvd_row["OrdreStatus_id"] = (int)ordStatus;
            hvd_row["invoice_type"] = 0;
            hvd_row["popuptext_invoice"] = "";
            hvd_row["excise_tax_hvd"] = 0.00M;
            hvd_row["excise_tax_hvd_RV"] = 0.00M;
            hvd_row["is_not_detail_invoice"] = false;
            hvd_row["not_detail_line_text"] = "";
            hvd_row["not_detail_line_amount"] = 0.00M;
            hvd_row["not_detail_line_date"] = DateTime.Now;
            hvd_row["sales_person"] = 0;

            bool oioInvoice = false;
            // An unparsable value gives false. For print_invoice a failed parse keeps the initial
            // true.
            bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out oioInvoice);
            hvd_row["OIO_invoice"] = oioInvoice;

            bool _print_inv = true;
            if (!bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out _print_inv))
                _print_inv = true;
            hvd_row["print_invoice"] = _print_inv;

            // Add the new row to the collection.
            dtFromHvdTmp.Rows.Add(hvd_row);
            // AcceptChanges marks the new row as unchanged before the table is handed to the
            // insert helper.
            dtFromHvdTmp.AcceptChanges();

            try
            {
                // If _sqlType matches neither value, nothing is inserted, _postId stays 0 and the
                // unsaved row is still returned.
                if (_sqlType == SqlConnectTranactionsType.SqlCon)
                {
                    int id = DbFunctionsAll.DoInsert(dtFromHvdTmp, 0, 1, ShowException: true);
                    _postId = id;
                }
                else if (_sqlType == SqlConnectTranactionsType.sqlTransactions)
                {
                    // The transaction path reads the new id back as this connection's last
                    // identity and stores it in the row, so later updates by "Id" can find the
                    // row.
                    int id = DbFunctionsAll.DoInsertTA(dtFromHvdTmp, 0, 1, showException: true, sqlConnection: GlobalVar.sqlTransactiontrackingConnection, sqlTrans: GlobalVar.Transaction);

                    // A result of 0 or less from DoInsertTA skips the identity read, which leaves
                    // _postId and the row's id at 0.
                    _postId = 0;
                    if (id > 0)
                        int.TryParse(Convert.ToString(new SqlCommand("SELECT @@IDENTITY", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction).ExecuteScalar()), out _postId);

                    dtFromHvdTmp.Rows[0]["id"] = _postId;
                    dtFromHvdTmp.AcceptChanges();
                }

            }

            catch
            {
                // Any exception in either insert path empties the table, so the caller receives
                // zero rows. The document and proforma numbers drawn earlier are not handed back.
                dtFromHvdTmp.Rows.Clear();
            }

            // Return the new DataTable.
            return dtFromHvdTmp;
        }

        /// <summary>
        /// This overload opens its own db_conn only to get an adapter for loading the lines. The
        /// update itself goes through the plain or global-transaction helper selected by _sqlType.
        /// It returns true whenever no exception occurred, since the affected-row count is not
        /// checked.
        /// </summary>
        public bool CalculateUpdateInvoice_run(DataTable _dtFakHoved, SqlConnectTranactionsType _sqlType)
        {
            using (db_conn db = new db_conn())
            {
                bool flx_result = false;
                decimal flx_SumMoms = 0.00M;
                decimal flx_SumMomsRV = 0.00M;
                decimal flx_Ialt = 0.00M;
                decimal flx_IaltRV = 0.00M;
                decimal flx_Subtotal = 0.00M;
                decimal flx_Subtotal2 = 0.00M;
                decimal flx_SubtotalRV = 0.00M;
                decimal flx_Subtotal2RV = 0.00M;
                decimal flx_momspligtigt = 0.00M;
                decimal flx_momspligtigtRV = 0.00M;
                decimal slutRabPct = 0.00M;
                decimal slutRab = 0.00M;
                decimal slutRab2 = 0.00M;
                decimal slutRabRV = 0.00M;
                decimal slutRab2RV = 0.00M;
                int vatCode = 0;
                decimal vatPct = 0.00M;

                DataTable dtFakLinTmp = new DataTable();
                int _fakhvdtmp_id = 0;
                try
                {
                    vatCode = 0;
                    int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out vatCode);
                    vatPct = 0.00M;
                    decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out vatPct);
                    slutRabPct = 0.00M;
                    decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out slutRabPct);
                    _fakhvdtmp_id = 0;
                    // The head's id must already be in row 0. An empty or unparsable id gives 0,
                    // and the lines are then looked up for head id 0.
                    int.TryParse(_dtFakHoved.Rows[0]["id"].ToString(), out _fakhvdtmp_id);
                    dtFakLinTmp =  db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_fakhvdtmp_id,db.da);

                    flx_Subtotal = 0.00M;
                    // Compute over no matching rows returns DBNull, whose ToString is empty, so
                    // TryParse leaves the sum at 0.
                    object sumSubtotalOb = dtFakLinTmp.Compute("Sum(Ialt)", "");
                    decimal.TryParse(sumSubtotalOb.ToString(), out flx_Subtotal);

                    flx_momspligtigt = 0.00M;
                    // The taxable base counts only lines whose Moms is non-zero. The two RV sums
                    // repeat both totals over the IaltRV column.
                    sumSubtotalOb = dtFakLinTmp.Compute("Sum(Ialt)", "Moms <> 0.00");
                    decimal.TryParse(sumSubtotalOb.ToString(), out flx_momspligtigt);

                    flx_SubtotalRV = 0.00M;
                    sumSubtotalOb = dtFakLinTmp.Compute("Sum(IaltRV)", "");
                    decimal.TryParse(sumSubtotalOb.ToString(), out flx_SubtotalRV);

                    flx_momspligtigtRV = 0.00M;
                    sumSubtotalOb = dtFakLinTmp.Compute("Sum(IaltRV)", "Moms <> 0.00");
                    decimal.TryParse(sumSubtotalOb.ToString(), out flx_momspligtigtRV);

                    // VAT is computed here only when the VAT code is 1. With any other code, Moms
                    // stays 0.
                    if (vatCode == 1)
                    {
                        // AwayFromZero rounds a midpoint away from zero, so 12.345 becomes 12.35
                        // and -12.345 becomes -12.35.
                        flx_SumMoms = Math.Round((flx_momspligtigt) * vatPct / 100, 2, MidpointRounding.AwayFromZero);
                        flx_SumMomsRV = Math.Round((flx_momspligtigtRV) * vatPct / 100, 2, MidpointRounding.AwayFromZero);
                    }

                    if (slutRabPct > (0.00M))
                    {
                        slutRab2 = 0.00M;
                        slutRab = 0.00M;

                        // The discount is a percent of the whole subtotal but is subtracted from
                        // the taxable base alone. In the example the discount is 100, the taxable
                        // base becomes 700, VAT becomes 175, Subtotal2 is 900 and Ialt is 1075.
                        slutRab = Math.Round((flx_Subtotal) / 100 * slutRabPct, 2, MidpointRounding.AwayFromZero);
                        slutRab2 = flx_momspligtigt - slutRab;

                        flx_momspligtigt = slutRab2;

                        // This line recomputes VAT after an end discount, only for VAT code 1.
                        flx_SumMoms = vatCode == 1 ? Math.Round(flx_momspligtigt * vatPct / 100, 2, MidpointRounding.AwayFromZero) : 0.00M;

                        flx_Subtotal2 = flx_Subtotal - slutRab;
                        flx_Ialt = flx_Subtotal2 + flx_SumMoms;

                        slutRabRV = Math.Round((flx_SubtotalRV) / 100 * slutRabPct, 2, MidpointRounding.AwayFromZero);
                        slutRab2RV = flx_momspligtigtRV - slutRabRV;

                        flx_momspligtigtRV = slutRab2RV;


                        flx_SumMomsRV = vatCode == 1 ? Math.Round(flx_momspligtigtRV * vatPct / 100, 2, MidpointRounding.AwayFromZero) : 0.00M;

                        flx_Subtotal2RV = flx_SubtotalRV - slutRabRV;
                        flx_IaltRV = flx_Subtotal2RV + flx_SumMomsRV;
                    }
                    else
                    {
                        // Without a discount, Ialt is subtotal plus VAT, for example 1000 + 200 =
                        // 1200.
                        flx_Ialt = flx_Subtotal + flx_SumMoms;

                        flx_IaltRV = flx_SubtotalRV + flx_SumMomsRV;
                    }

                    // KontantRabat stores the discount amount, or 0 when there is no end-discount
                    // percent. Subtotal is stored before the discount, while Momspligtigt holds
                    // the base after it.
                    _dtFakHoved.Rows[0]["KontantRabat"] = slutRab;

                    _dtFakHoved.Rows[0]["Subtotal"] = flx_Subtotal;
                    _dtFakHoved.Rows[0]["Momspligtigt"] = flx_momspligtigt;
                    _dtFakHoved.Rows[0]["Moms"] = flx_SumMoms;
                    _dtFakHoved.Rows[0]["Ialt"] = flx_Ialt;

                    _dtFakHoved.Rows[0]["SubtotalRV"] = flx_SubtotalRV;
                    _dtFakHoved.Rows[0]["MomspligtigtRV"] = flx_momspligtigtRV;
                    _dtFakHoved.Rows[0]["MomsRV"] = flx_SumMomsRV;
                    _dtFakHoved.Rows[0]["IaltRV"] = flx_IaltRV;
                    // Changes are accepted before the update. The row is then matched on its "Id"
                    // field, which CreateInvoiceHeadFromDebitor writes into the row only in its
                    // transaction path.
                    _dtFakHoved.AcceptChanges();

                    int _affectedRows = 0;
                    if (_sqlType == SqlConnectTranactionsType.SqlCon)
                    {
                        _affectedRows = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, ShowException: true, UpdateField: "Id");
                    }
                    else if (_sqlType == SqlConnectTranactionsType.sqlTransactions)
                    {
                        _affectedRows = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, ShowException: true, UpdateField: "Id", sqlConnection: GlobalVar.sqlTransactiontrackingConnection, sqlTrans: GlobalVar.Transaction);
                    }


                    // True is set even when _sqlType matched neither update path.
                    flx_result = true;
                }
                catch
                {
                    flx_result = false;
                }
                return flx_result;
            }
        }

        /// <summary>
        /// This overload runs the same calculation on lines supplied by the caller, with no
        /// database read for them, and adds excise tax (AfgiftPrLine) to the VAT base and totals.
        /// Like the other overload, it returns true whenever no exception occurred.
        /// </summary>
        public bool CalculateUpdateInvoice_run(DataTable _dtFakHoved, DataTable _dtFakLines, SqlConnectTranactionsType _sqlType)
        {
            bool flx_result = false;
            decimal flx_SumMoms = 0.00M, flx_SumMomsRV = 0.00M, flx_Ialt = 0.00M;
            decimal flx_IaltRV = 0.00M, flx_Subtotal = 0.00M, flx_Subtotal2 = 0.00M;
            decimal flx_SubtotalRV = 0.00M, flx_Subtotal2RV = 0.00M;
            decimal flx_momspligtigt = 0.00M, flx_momspligtigtRV = 0.00M, slutRabPct = 0.00M;
            decimal slutRab = 0.00M, slutRab2 = 0.00M, slutRabRV = 0.00M, slutRab2RV = 0.00M;
            int vatCode = 0; decimal vatPct = 0.00M;

            decimal _excise_tax_line = 0.00M;
            decimal _excise_tax_line_RV = 0.00M;


            try
            {
                vatCode = 0;
                int.TryParse(_dtFakHoved.Rows[0]["MomsKode"].ToString(), out vatCode);
                vatPct = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["MomsPct"].ToString(), out vatPct);
                slutRabPct = 0.00M;
                decimal.TryParse(_dtFakHoved.Rows[0]["BundRabatPct"].ToString(), out slutRabPct);

                flx_Subtotal = 0.00M;
                object sumSubtotalOb = _dtFakLines.Compute("Sum(Ialt)", "");
                decimal.TryParse(sumSubtotalOb.ToString(), out flx_Subtotal);

                flx_momspligtigt = 0.00M;
                sumSubtotalOb = _dtFakLines.Compute("Sum(Ialt)", "Moms <> 0.00");
                decimal.TryParse(sumSubtotalOb.ToString(), out flx_momspligtigt);

                _excise_tax_line = 0.00M;
                // Excise is summed only over lines with non-zero Moms, so excise on VAT-free lines
                // reaches no total.
                sumSubtotalOb = _dtFakLines.Compute("Sum(AfgiftPrLine)", "Moms <> 0.00");
                decimal.TryParse(sumSubtotalOb.ToString(), out _excise_tax_line);

                flx_SubtotalRV = 0.00M;
                sumSubtotalOb = _dtFakLines.Compute("Sum(IaltRV)", "");
                decimal.TryParse(sumSubtotalOb.ToString(), out flx_SubtotalRV);

                flx_momspligtigtRV = 0.00M;
                sumSubtotalOb = _dtFakLines.Compute("Sum(IaltRV)", "Moms <> 0.00");
                decimal.TryParse(sumSubtotalOb.ToString(), out flx_momspligtigtRV);

                _excise_tax_line_RV = 0.00M;
                sumSubtotalOb = _dtFakLines.Compute("Sum(AfgiftPrLineRV)", "Moms <> 0.00");
                decimal.TryParse(sumSubtotalOb.ToString(), out _excise_tax_line_RV);


                if (vatCode == 1)
                {
                    // Excise counts as part of the VAT base. For example, a taxable 800 plus
                    // excise 40 at 25% gives VAT of 210.
                    flx_SumMoms = Math.Round((flx_momspligtigt + _excise_tax_line) * vatPct / 100, 2, MidpointRounding.AwayFromZero);
                    flx_SumMomsRV = Math.Round((flx_momspligtigtRV + _excise_tax_line_RV) * vatPct / 100, 2, MidpointRounding.AwayFromZero);
                }

                if (slutRabPct > (0.00M))
                {
                    slutRab2 = 0.00M;
                    slutRab2RV = 0.00M;

                    slutRab = Math.Round((flx_Subtotal) / 100 * slutRabPct, 2, MidpointRounding.AwayFromZero);
                    slutRab2 = flx_momspligtigt - slutRab;

                    flx_momspligtigt = slutRab2;

                    // This line recomputes VAT after an end discount, only for VAT code 1.
                    flx_SumMoms = vatCode == 1 ? Math.Round((flx_momspligtigt + _excise_tax_line) * vatPct / 100, 2, MidpointRounding.AwayFromZero) : 0.00M;

                    flx_Subtotal2 = flx_Subtotal - slutRab;
                    // Ialt adds excise on top of the discounted subtotal. With Subtotal 1000, a
                    // 10% discount, taxable 800, excise 40 and 25% VAT: the discount is 100, VAT
                    // is (700 + 40) × 25% = 185, and Ialt is 900 + 40 + 185 = 1125.
                    flx_Ialt = flx_Subtotal2 + _excise_tax_line + flx_SumMoms;

                    slutRabRV = Math.Round((flx_SubtotalRV) / 100 * slutRabPct, 2, MidpointRounding.AwayFromZero);
                    slutRab2RV = flx_momspligtigtRV - slutRabRV;

                    flx_momspligtigtRV = slutRab2RV;


                    flx_SumMomsRV = vatCode == 1 ? Math.Round((flx_momspligtigtRV + _excise_tax_line_RV) * vatPct / 100, 2, MidpointRounding.AwayFromZero) : 0.00M;

                    flx_Subtotal2RV = flx_SubtotalRV - slutRabRV;
                    flx_IaltRV = flx_Subtotal2RV + _excise_tax_line_RV + flx_SumMomsRV;
                }
                else
                {
                    // Without a discount, the example gives 1000 + 40 + 210 = 1250.
                    flx_Ialt = flx_Subtotal + _excise_tax_line + flx_SumMoms;

                    flx_IaltRV = flx_SubtotalRV + _excise_tax_line_RV + flx_SumMomsRV;
                }

                _dtFakHoved.Rows[0]["KontantRabat"] = slutRab;
                _dtFakHoved.Rows[0]["Subtotal"] = flx_Subtotal;
                // The stored taxable amount includes excise, for example 740 in the discount case,
                // while the local flx_momspligtigt excludes it.
                _dtFakHoved.Rows[0]["Momspligtigt"] = flx_momspligtigt + _excise_tax_line;
                _dtFakHoved.Rows[0]["Moms"] = flx_SumMoms;
                _dtFakHoved.Rows[0]["Ialt"] = flx_Ialt;

                _dtFakHoved.Rows[0]["SubtotalRV"] = flx_SubtotalRV;
                _dtFakHoved.Rows[0]["MomspligtigtRV"] = flx_momspligtigtRV + _excise_tax_line_RV;
                _dtFakHoved.Rows[0]["MomsRV"] = flx_SumMomsRV;
                _dtFakHoved.Rows[0]["IaltRV"] = flx_IaltRV;
                _dtFakHoved.AcceptChanges();


                int _affectedRows = 0;
                if (_sqlType == SqlConnectTranactionsType.SqlCon)
                {
                    _affectedRows = DbFunctionsAll.DoUpdate(_dtFakHoved, 0, 1, ShowException: true, UpdateField: "Id");
                }
                else if (_sqlType == SqlConnectTranactionsType.sqlTransactions)
                {
                    _affectedRows = DbFunctionsAll.DoUpdateTA(_dtFakHoved, 0, 1, ShowException: true, UpdateField: "Id", sqlConnection: GlobalVar.sqlTransactiontrackingConnection, sqlTrans: GlobalVar.Transaction);
                }


                // The result is true whenever no exception occurred, whatever the update helper
                // reported.
                flx_result = true;
            }
            catch
            {
                flx_result = false;
            }
            return flx_result;
        }
    }
}
