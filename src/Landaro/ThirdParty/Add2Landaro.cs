/*
 * Turns incoming purchase data into a stored purchase order: one method builds and inserts the
 * header row, and three methods build and insert its lines. add_purchase_invoice_header fills a
 * row of the purchase-table structure from create_header, from a creditor found by FakKundeNr or
 * SECVR, from currency and VAT-code lookups and from the parsed totals, then inserts it and
 * returns the table. The line methods read values such as Company, id, BilagsNr, LeveringsDato,
 * MomsPct, Kurs, FakKundeNr and Valuta from the first row of dt_header, so they need a header
 * table carrying those columns. For each source row with an item number, a line method inserts one
 * line row and then asks InventoryFunctions to record the inventory side, saving the
 * identification id it returns. Every method opens its own db_conn and reads shared state from
 * GlobalVar and the settings classes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using Newtonsoft.Json;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions.Classes;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using ToolLib;

namespace Landaro.ThirdParty
{
    /// <summary>
    /// Has only static methods and no fields; all state the methods share reaches them through
    /// GlobalVar, the settings classes and the DataTables passed from the header method to the line
    /// methods.
    /// </summary>
    public class Add2Landaro
    {
        /// <summary>
        /// Builds one purchase header row from create_header, inserts it and returns the table
        /// holding it. line_count only decides whether Momspligtigt, Moms and Ialt take the
        /// incoming totals or are set to 0. Any exception in the body is logged and swallowed, so
        /// the caller gets the table in whatever state it reached: with no row if the failure came
        /// before Rows.Add, or with the row if it came later, for instance inside DoInsert.
        /// </summary>
        public static DataTable add_purchase_invoice_header(purchase_invoice_header create_header, int line_count)
        {
            // The table comes from DBPurchFunc's TMP structure, so each column name written below
            // must exist in it or the assignment throws into the outer catch; only tax_code is
            // tested with Contains before it is used.
            DataTable dt = DBPurchFunc.GetPurchTable_TMP_structure();

            try
            {
                // The connection serves the creditor and payment-term lookups through d.da; the
                // DoInsert call at the end is not given d.
                using (db_conn d = new db_conn())
                {
                    // Every header built here gets the Købsordre document type, and its number
                    // comes from the Købsordre number series named in the next call.
                    int bilags_type = (int)HVDTypes.Købsordre;
                    int standart_momskode = 0;
                    // The number is drawn before the row is built, so the series call has already
                    // run when a later step throws.
                    int BilagsNr = db_no_serie_func.NummerSerie_Next_No("Købsordre", "Køb");

                    // The creditor is looked up by FakKundeNr first; only when that finds no row
                    // and SECVR is filled is a second lookup made by SECVR. tCred may still be
                    // empty, and every later use of the creditor checks Rows.Count before reading
                    // row 0.
                    DataTable tCred = db_creditor_func.get_creditor(create_header.FakKundeNr, true, active_status.Active, d.da);
                    if (tCred.Rows.Count == 0 && !string.IsNullOrEmpty(create_header.SECVR))
                        tCred = db_creditor_func.get_creditor(create_header.SECVR, true, active_status.Active, d.da);

                    // NewRow creates a detached row with the table's schema; it joins dt only at
                    // Rows.Add near the end, after all columns are filled.
                    DataRow dr = dt.NewRow();
                    // Company is taken from GlobalVar.ActiveId, not from create_header, so the
                    // header belongs to whatever company is active when this runs.
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = bilags_type;
                    dr["BilagsNr"] = BilagsNr;
                    dr["Locked"] = false;
                    dr["LockedBy"] = "";

                    // DateTime.TryParse writes DateTime.MinValue when it fails, so these starting
                    // values are replaced by the fallbacks below whenever a string does not parse.
                    DateTime BilagsDato = DateTime.MinValue;
                    DateTime ForFaldsDato = DateTime.MinValue;
                    DateTime LeveringsDato = DateTime.MinValue;

                    // BilagsDato falls back to today; ForFaldsDato and LeveringsDato fall back to
                    // BilagsDato, so with all three strings empty each date becomes today. Parsing
                    // uses the current culture.
                    if (!DateTime.TryParse(create_header.BilagsDato, out BilagsDato))
                        BilagsDato = DateTime.Today.Date;

                    if (!DateTime.TryParse(create_header.ForfaldsDato, out ForFaldsDato))
                        ForFaldsDato = BilagsDato;

                    if (!DateTime.TryParse(create_header.LevDato, out LeveringsDato))
                        LeveringsDato = BilagsDato;

                    dr["BilagsDato"] = BilagsDato;
                    dr["ForFaldsDato"] = ForFaldsDato;
                    dr["LeveringsDato"] = LeveringsDato;

                    // The FakKunde fields are copied as given; FakKundeNr is the same value used
                    // for the creditor lookup above.
                    dr["FakKundeNr"] = create_header.FakKundeNr;
                    dr["FakKundeNavn"] = create_header.FakKundeNavn;
                    dr["FakKundeAtt"] = create_header.FakKundeAtt;
                    dr["FakKundeAdr1"] = create_header.FakKundeAdr1;
                    dr["FakKundeAdr2"] = create_header.FakKundeAdr2;
                    dr["FakKundePostNr"] = create_header.FakKundePostNr;
                    dr["FakKundeBy"] = create_header.FakKundeBy;
                    dr["FakKundeLand"] = create_header.FakKundeLand;

                    // FakKundeGruppe arrives as text; Int32.TryParse writes 0 when it fails, so a
                    // blank or non-numeric group is stored as 0. The line methods parse this
                    // column back as the second key of the purchase account lookup.
                    Int32 grukd = 0;
                    Int32.TryParse(create_header.FakKundeGruppe, out grukd);
                    dr["FakKundeGruppe"] = grukd;

                    // KreBilagsNr is copied as given, while KreditorFinansKonto and FakKundeDim
                    // are written as empty strings rather than left DBNull.
                    dr["KreBilagsNr"] = create_header.KreBilagsNr;
                    dr["KreditorFinansKonto"] = "";
                    dr["FakKundeDim"] = "";

                    // The LevKunde fields, Levering and OrdreNr get empty strings or 0 so that
                    // none of them is DBNull when the row is inserted.
                    dr["LevKundeNr"] = "";
                    dr["LevKundeNavn"] = "";
                    dr["LevKundeAtt"] = "";
                    dr["LevKundeAdr1"] = "";
                    dr["LevKundeAdr2"] = "";
                    dr["LevKundePostNr"] = "";
                    dr["LevKundeBy"] = "";
                    dr["LevKundeGruppe"] = 0;
                    dr["Levering"] = "";
                    dr["OrdreNr"] = 0;

                    // requisition_number is cut to its first 50 characters, and the cut is written
                    // back into create_header itself, so the caller's object changes too. A null
                    // value throws on Length and ends in the outer catch.
                    if (create_header.requisition_number.Length > 50)
                        create_header.requisition_number = create_header.requisition_number.Substring(0, 50);

                    dr["requisition_number"] = create_header.requisition_number;
                    // dt_Valutas starts empty and is replaced through the out parameter, so the
                    // second lookup below receives the table the first call put out.
                    DataTable dt_Valutas = new DataTable();

                    string Valuta = GlobalVar.ActiveStdValuta;
                    // ExistValutaGetKurs assigns both out parameters on every call, as out
                    // parameters require, so these starting values do not survive the first call.
                    decimal Kurs = (decimal)100.00, Enhed = (decimal)1.00;

                    // The header's Valuta is used when ExistValutaGetKurs accepts it. Otherwise
                    // the creditor's Valuta is used, or GlobalVar.ActiveStdValuta when that is
                    // blank, and its Kurs is looked up again. With no creditor, Valuta stays
                    // ActiveStdValuta while Kurs keeps what the failed first call put out.
                    if (GlobalFunctionsFunc.ExistValutaGetKurs(create_header.Valuta, dt_Valutas, out dt_Valutas, out Kurs, out Enhed))
                        Valuta = create_header.Valuta;
                    else
                    {
                        if (tCred.Rows.Count != 0)
                        {
                            // Example: the header's Valuta is not accepted and the creditor's
                            // Valuta is EUR, so Valuta becomes EUR and Kurs comes from the second
                            // lookup; a blank creditor Valuta gives ActiveStdValuta instead.
                            Valuta = tCred.Rows[0]["Valuta"].ToString() != "" ? tCred.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                            Kurs = (decimal)100.00; Enhed = (decimal)1.00;
                            // The return value of this second lookup is not checked, so Valuta is
                            // written even when this call does not find the currency.
                            GlobalFunctionsFunc.ExistValutaGetKurs(Valuta, dt_Valutas, out dt_Valutas, out Kurs, out Enhed);
                        }
                    }

                    dr["Valuta"] = Valuta;
                    dr["Kurs"] = Kurs;

                    standart_momskode = finance_settings.default_sales_vat;

                    // StdMomsKtoNr takes finance_settings.default_sales_vat. MomsKode comes from
                    // the creditor's MomsKode as text when there is a creditor, otherwise from the
                    // Ydelser value of enumTaxCodesBeforeJune12020.
                    dr["StdMomsKtoNr"] = finance_settings.default_sales_vat;
                    if (tCred.Rows.Count != 0)
                        dr["MomsKode"] = tCred.Rows[0]["MomsKode"].ToString();
                    else
                        dr["MomsKode"] = (int)enumTaxCodesBeforeJune12020.Ydelser;

                    DataColumnCollection columns = dt.Columns;
                    // Runs only when the structure has a tax_code column. The VAT code starts at
                    // default_no_vat and is replaced by the creditor's vat_code; because
                    // Int32.TryParse writes 0 when it fails, a blank or non-numeric creditor
                    // vat_code gives 0, not the default. The default survives only when there is
                    // no creditor.
                    if (columns.Contains("tax_code"))
                    {
                        int vat_code = finance_settings.default_no_vat;

                        if (tCred.Rows.Count != 0)
                            Int32.TryParse(Convert.ToString(tCred.Rows[0]["vat_code"]), out vat_code);

                        // The code is matched by id against the in-memory VAT code list; when
                        // there is no match, default_purchases_vat is tried, and when that is
                        // missing too, MomsPct is 0 and tax_code is still written as
                        // default_purchases_vat.
                        var matchingVATcode = InMemoryLists.VatCodes().Where(tc => tc.id == vat_code).FirstOrDefault();
                        if (matchingVATcode == null)
                            matchingVATcode = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_purchases_vat).FirstOrDefault();

                        if (matchingVATcode != null)
                        {
                            dr["tax_code"] = matchingVATcode.id;

                            // MomsPct carries the code's vat_rate only for a positive id without a
                            // vat_import_offset_account; an id of 0 or a code with an offset
                            // account gives 0. Example: a matched code with vat_rate 25 and no
                            // offset account gives MomsPct 25, which the base calculation below
                            // divides out and which the line methods read from the header for
                            // their VAT.
                            if (matchingVATcode.id > 0 && string.IsNullOrEmpty(matchingVATcode.vat_import_offset_account))
                                dr["MomsPct"] = matchingVATcode.vat_rate;
                            else
                                dr["MomsPct"] = (decimal)0.00;
                        }
                        else
                        {
                            dr["MomsPct"] = (decimal)0.00;
                            dr["tax_code"] = finance_settings.default_purchases_vat;
                        }
                    }

                    // These two dates are parsed again on their own and fall back to today, not to
                    // each other, so an empty ForfaldsDato with a filled BilagsDato gives today
                    // here rather than the document date used for ForFaldsDato above.
                    DateTime dt_ForfaldsDato = DateTime.MinValue;
                    DateTime dt_BilagsDato = DateTime.MinValue;

                    DateTime.TryParse(create_header.ForfaldsDato, out dt_ForfaldsDato);
                    DateTime.TryParse(create_header.BilagsDato, out dt_BilagsDato);

                    if (dt_ForfaldsDato == DateTime.MinValue)
                        dt_ForfaldsDato = DateTime.Now.Date;

                    if (dt_BilagsDato == DateTime.MinValue)
                        dt_BilagsDato = DateTime.Now.Date;

                    // Payment terms come from the creditor's Betalingskode: its text from the
                    // payment-term table and a due date from GetdueDate using the code and
                    // dt_BilagsDato. Without a creditor, or when a step throws, such as int.Parse
                    // on a non-numeric code or the (int) cast when the stored value is not a boxed
                    // int, BetalBetNr is -1, the text is blank and the due date is
                    // dt_ForfaldsDato.
                    try
                    {
                        if (tCred.Rows.Count != 0)
                        {
                            DataTable payments = db_payment_func.get_all_payment_terms(d.da);
                            string PayText = "";
                            DateTime dueDate = DateTime.Today;
                            int payCode = int.Parse(tCred.Rows[0]["Betalingskode"].ToString());
                            PayText = @global.get_payment_text(payCode, payments);
                            dr["BetalBetNr"] = (int)tCred.Rows[0]["Betalingskode"];
                            dr["BetalBetTxt"] = PayText;
                            // DataRow lookup by name falls back to a case-insensitive match, so if
                            // the structure has only one column spelled ForfaldsDato or
                            // ForFaldsDato in any case, this replaces the date written there
                            // earlier from the parsed header.
                            dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(payCode, dt_BilagsDato);
                        }
                        else
                        {
                            dr["BetalBetNr"] = -1;
                            dr["BetalBetTxt"] = "";
                            dr["ForfaldsDato"] = dt_ForfaldsDato;
                        }
                    }
                    catch
                    {
                        dr["BetalBetNr"] = -1;
                        dr["BetalBetTxt"] = "";
                        dr["ForfaldsDato"] = dt_ForfaldsDato;
                    }

                    // BundRabatPct and Fragt are always 0 on headers built here.
                    decimal bund_rabat_pct = ((decimal)0.00);
                    dr["BundRabatPct"] = bund_rabat_pct;

                    dr["Fragt"] = (decimal)0.00;

                    decimal moms_pligtig = (decimal)0.00;
                    decimal total_beløb = (decimal)0.00;
                    decimal decRefIamt = ((decimal)0.00);

                    // Ialt and Moms arrive as text; each '.' is turned into ',' and the result is
                    // parsed in the current culture, so under a culture with a comma decimal
                    // separator '1250.00' reads as 1250.00. A value that does not parse gives 0,
                    // and a null string throws into the outer catch.
                    decimal.TryParse((create_header.Ialt.Replace(".", ",")), out total_beløb);
                    decimal.TryParse((create_header.Moms.Replace(".", ",")), out decRefIamt);

                    // With no lines all three header totals are 0; otherwise Ialt and Moms take
                    // the parsed values and Momspligtigt is derived from Ialt.
                    if (line_count == 0)
                    {
                        dr["Momspligtigt"] = 0;
                        dr["Moms"] = 0;
                        dr["Ialt"] = 0;
                    }
                    else
                    {
                        // moms_pligtig is still 0 from its declaration, so this branch runs on
                        // every header with lines. It removes the VAT from the gross Ialt using
                        // the row's MomsPct: Ialt 1250 with MomsPct 25 gives 1250 × (100 / 125) =
                        // 1000; MomsPct 0 gives Momspligtigt equal to Ialt.
                        if (moms_pligtig == decimal.Zero)
                        {
                            decimal decVarMom = decimal.Zero;
                            var xxx = dr["MomsPct"];
                            // MomsPct is read back from the row as text and parsed; an empty cell
                            // converts to an empty string, which does not parse, so the rate is 0.
                            decimal.TryParse(System.Convert.ToString(xxx), out decVarMom);

                            // Ialt is parsed a second time with the same replacement, so decBelt
                            // equals total_beløb.
                            var xxx2 = create_header.Ialt.Replace(".", ",");
                            decimal decBelt = 0;
                            decimal.TryParse(System.Convert.ToString(xxx2), out decBelt);

                            moms_pligtig = (decBelt) * (100 / (100 + decVarMom));
                        }

                        dr["Momspligtigt"] = moms_pligtig;
                        dr["Moms"] = decRefIamt;
                        dr["Ialt"] = total_beløb;
                    }

                    decimal subtotal = ((decimal)0.00);

                    // Subtotal is parsed with the same '.' to ',' replacement. Example for the
                    // fallback below: Ialt 1250, Moms 250 and an empty Subtotal give a stored
                    // Subtotal of 1000.
                    decimal.TryParse((create_header.Subtotal.Replace(".", ",")), out subtotal);

                    // hvis subjektotal mangler trækker moms fra totalbeløb
                    if (subtotal == decimal.Zero)
                        subtotal = total_beløb - decRefIamt;

                    dr["Subtotal"] = subtotal;

                    // Only Alfa1 comes from the incoming header; Alfa2 to Alfa5 are blank.
                    dr["Alfa1"] = create_header.Alfa1;
                    dr["Alfa2"] = "";
                    dr["Alfa3"] = "";
                    dr["Alfa4"] = "";
                    dr["Alfa5"] = "";
                    dr["Weight"] = (decimal)0.00;
                    // TransaktionsArt "F" matches the value each line row gets in the line
                    // methods.
                    dr["TransaktionsArt"] = "F";
                    dr["TransportMaade"] = "";
                    dr["ProjNr"] = 0;
                    dr["KontantRabat"] = (decimal)0.00;
                    dr["EkspNr"] = "";
                    dr["Kasse"] = "";
                    dr["PBSNr"] = "";
                    // EDato and c_date further down both use DateTime.Now, so they hold the local
                    // time at which the row was built.
                    dr["EDato"] = DateTime.Now;
                    dr["PDFEmail"] = "";
                    dr["Betalingskontrol"] = "";

                    // EANNr and EANKontakt are copied from the creditor only when one was found;
                    // otherwise they are not written.
                    if (tCred.Rows.Count != 0)
                    {
                        dr["EANNr"] = tCred.Rows[0]["EANNr"];
                        dr["EANKontakt"] = tCred.Rows[0]["EANKontakt"];
                    }

                    // KundeReference and OrdreReference are each cut to 100 characters, so a
                    // 130-character reference keeps its first 100. A null value throws on Length
                    // and ends in the outer catch.
                    string KundeReference = create_header.KundeReference;
                    if (KundeReference.Length > 100)
                        KundeReference = KundeReference.Substring(0, 100);

                    dr["KundeReference"] = KundeReference;

                    string OrdreReference = create_header.OrdreReference;
                    if (OrdreReference.Length > 100)
                        OrdreReference = OrdreReference.Substring(0, 100);

                    dr["OrdreReference"] = OrdreReference;

                    // added_from is copied unchanged, and PDFViaEmail is always false for headers
                    // built here.
                    dr["added_from"] = create_header.added_from;
                    bool PDFViaEmail = false;

                    dr["PDFViaEmail"] = PDFViaEmail;

                    // CreatedFrom is always Direkte for headers built here and is stored as the
                    // enum's int value.
                    PurchOrdreCreatedFrom CreatedFrom = PurchOrdreCreatedFrom.Direkte;
                    dr["CreatedFrom"] = (int)CreatedFrom;

                    // OrdreStatus holds the description text from SystemEnums.GetDescription and
                    // OrdreStatus_id the enum's number, so both come from the same status value
                    // and change together if it changes.
                    PurchStatus status = PurchStatus.Ordre;
                    dr["OrdreStatus"] = SystemEnums.GetDescription(status);
                    dr["OrdreStatus_id"] = (int)status;
                    
                    // The bank fields are copied from create_header as given, with no length
                    // checks.
                    dr["BankNavn"] = create_header.BankNavn;
                    dr["BankRegNr"] = create_header.BankRegNr;
                    dr["BankKontoNr"] = create_header.BankKontoNr;
                    dr["BankIBAN"] = create_header.BankIBAN;
                    dr["BankSWITFT"] = create_header.BankSWITFT;
                    // BankOcrArtId arrives as text; a blank or non-numeric value is stored as 0
                    // because TryParse writes 0 on failure.
                    int bank_ocr_art_id = 0;
                    Int32.TryParse(create_header.BankOcrArtId, out bank_ocr_art_id);
                    dr["BankOcrArtId"] = bank_ocr_art_id;
                    dr["FIK_ID"] = create_header.FIK_ID;
                    // KundeReference is written a second time with the same truncated value from
                    // above.
                    dr["KundeReference"] = KundeReference;

                    string bank_creditor_no_ocr = create_header.BankCreditorNoOCR;

                    // BankCreditorNoOCR is cut to 8 characters, so a 10-character value keeps its
                    // first 8. A null value throws into the outer catch.
                    if (bank_creditor_no_ocr.Length > 8)
                        bank_creditor_no_ocr = bank_creditor_no_ocr.Substring(0, 8);
                    
                    dr["BankCreditorNoOCR"] = bank_creditor_no_ocr;
                    // BankOcrLinje takes create_header.DanOCRLinje; the column and the property
                    // names differ, so keep this pairing when editing.
                    dr["BankOcrLinje"] = create_header.DanOCRLinje;

                    // RoundingAmount and order_processing start at 0 for every header built here.
                    dr["RoundingAmount"] = (decimal)0.00;

                    int order_processing = 0;
                    dr["order_processing"] = order_processing;

                    // Dim is copied from the creditor only when one was found; otherwise the
                    // column is not written.
                    if (tCred.Rows.Count != 0)
                    {
                        dr["Dim"] = tCred.Rows[0]["Dim"];

                    }

                    // use_total_check is 1 or 0 from creditor_settings.buy_use_total_check, and
                    // total_check_value always gets the parsed Ialt, even when line_count is 0 and
                    // the row's own Ialt was set to 0.
                    if (creditor_settings.buy_use_total_check)
                        dr["use_total_check"] = 1;
                    else
                        dr["use_total_check"] = 0;

                    dr["total_check_value"] = total_beløb;

                    // scan_id is copied unchanged from the incoming header.
                    dr["scan_id"] = create_header.scan_id;

                    dr["c_date"] = DateTime.Now;
                    // c_by records GlobalVar._CurrentUserId, the user active when the row is
                    // built.
                    dr["c_by"] = GlobalVar._CurrentUserId;

                    // The row has to be in dt before DoInsert, which works on the table passed to
                    // it.
                    dt.Rows.Add(dr);

                    // The value DoInsert returns is not kept here, while the line methods store
                    // the same call's return as the new row's id.
                    DbFunctionsAll.DoInsert(dt, 0, 1, true);
                }
            }
            catch (Exception ex)
            {
                // The log key is DateTime.Now as text with slashes and spaces turned into
                // underscores and colons removed; the exception is logged and not rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Add2Landaro.cs add_purchase_invoice_header (#)", ex, "");
            }

            // The table is returned both after a successful insert and after a caught exception,
            // so the return value alone does not say whether the insert happened.
            return dt;
        }
        /// <summary>
        /// Inserts one purchase line for each source row with a non-empty VareNr and books an
        /// inventory transaction for each inserted line. return_val is overwritten per row, so the
        /// result reflects only the last row: true when that row reached the end of its processing,
        /// false when its VareNr was empty or it threw. An empty dt_lines gives false, and lines
        /// inserted before a failing row stay in place.
        /// </summary>
        public static bool add_purchase_invoice_lines_OLD(DataTable dt_lines, DataTable dt_header)
        {
            bool return_val = false;

            using (db_conn d = new db_conn())
            {
                if (dt_lines.Rows.Count != 0)
                {
                    // varBatch and varSerienr live outside the loop and are reset for each item
                    // row before they are set from the product.
                    LagerBatch_SerieNrkoder varBatch = LagerBatch_SerieNrkoder.Ingen;
                    LagerBatch_SerieNrkoder varSerienr = LagerBatch_SerieNrkoder.Ingen;

                    // Line numbers start at 0 and advance only for rows that pass the VareNr
                    // check: with rows A, blank and B, A gets LinieNr 0 and B gets 1. A row that
                    // throws after being numbered has still used its number.
                    int nextlineno = 0;

                    foreach (DataRow dr in dt_lines.Rows)
                    {
                        // A fresh one-row table is built for each source row so that DoInsert and
                        // DoUpdate below act on this line alone.
                        DataTable dt = DBPurchFunc.GetPurchLine_TMP_structure();

                        DataRow tl = dt.NewRow();

                        try
                        {
                            // Rows whose VareNr is empty or DBNull are skipped without a line
                            // number and set return_val to false.
                            if (!string.IsNullOrEmpty(dr["VareNr"].ToString()))
                            {
                                var LinieType = dr["LinieType"];
                                int LinieType_no = 0;
                                // A LinieType that does not parse becomes 0 before the cast. Types
                                // other than Vare and Tekst match neither branch below, and the
                                // row is still inserted with only the fields set before the
                                // branches.
                                Int32.TryParse(Convert.ToString(LinieType), out LinieType_no);

                                tl["Varetype"] = 0;
                                tl["BatchNr"] = 0;
                                tl["SnBnKode"] = 0;
                                SalesLineTypes forLinieType = SalesLineTypes.Blank;
                                forLinieType = ((SalesLineTypes)LinieType_no);

                                int LagerVareTyper_No = 0;

                                // dt_header must hold at least one row; with an empty header table
                                // this read throws for each line and each line ends in the catch.
                                tl["Company"] = dt_header.Rows[0]["Company"];
                                tl["Hvd_id"] = dt_header.Rows[0]["id"];
                                tl["BilagsType"] = dt_header.Rows[0]["BilagsType"];
                                tl["BilagsNr"] = dt_header.Rows[0]["BilagsNr"];

                                tl["LinieNr"] = nextlineno;
                                nextlineno++;

                                tl["LinieType"] = dr["LinieType"];
                                tl["LeveringsDato"] = dt_header.Rows[0]["LeveringsDato"];
                                tl["WeightPrEnhed"] = (decimal)0.00;
                                tl["Dim"] = null;
                                tl["TransaktionsArt"] = "F";
                                tl["Lager"] = "";
                                tl["IntrastatNr"] = 0;

                                // qty starts at 1, but decimal.TryParse writes 0 when Antal does
                                // not parse, so a blank Antal gives Antal 0 and the price
                                // derivation below then skips the division.
                                decimal qty = ((decimal)1.00);
                                decimal.TryParse(dr["Antal"].ToString(), out qty);
                                tl["Antal"] = qty;

                                // RabatPct is parsed the same way, 0 on failure, and stored only;
                                // no price or total below uses it.
                                decimal discount = ((decimal)0.00);
                                decimal.TryParse(dr["RabatPct"].ToString(), out discount);
                                tl["RabatPct"] = discount;

                                tl["AfgiftPrEnhed"] = ((decimal)0.00);

                                tl["EkspNr"] = "";
                                tl["StrTab"] = 0;
                                tl["StrKod"] = 0;

                                // For item lines the product is fetched by VareNr. When no product
                                // is found nothing in this branch runs and the row is inserted
                                // with only the shared fields: no description, price, accounts or
                                // VAT.
                                if (forLinieType == SalesLineTypes.Vare)
                                {
                                    DataTable dt_product = new DataTable();
                                    dt_product = db_products_func.get_product_by_product_no(dr["VareNr"].ToString(), true, d.da);

                                    if (dt_product.Rows.Count != 0)
                                    {
                                        // The description comes from the source row's Betegnelse,
                                        // or from the product's Navn when the source is blank.
                                        if (!string.IsNullOrEmpty(dr["Betegnelse"].ToString()))
                                            tl["Betegnelse"] = dr["Betegnelse"].ToString();
                                        else
                                        {
                                            if (dt_product.Rows.Count != 0)
                                                tl["Betegnelse"] = dt_product.Rows[0]["Navn"].ToString();
                                        }

                                        // Unit price: Pris when it parses; otherwise Ialt / Antal
                                        // when both are non-zero, else the product's StdKost.
                                        // Example: blank Pris, Ialt 300 and Antal 4 give 75; blank
                                        // Pris and Ialt give StdKost.
                                        decimal dec_pris = ((decimal)0.00); // stykpris
                                        if (!decimal.TryParse(dr["Pris"].ToString(), out dec_pris))
                                        {
                                            decimal dec_total = ((decimal)0.00);
                                            decimal.TryParse(dr["Ialt"].ToString(), out dec_total);

                                            if (dec_total != decimal.Zero && qty != decimal.Zero)
                                                dec_pris = dec_total / qty;
                                            else if (dt_product.Rows.Count != 0)
                                                decimal.TryParse(dt_product.Rows[0]["StdKost"].ToString(), out dec_pris);
                                        }

                                        tl["Pris"] = dec_pris;

                                        // sales_price takes the product's StdSalg and list_price
                                        // its StdKostDiscount, each 0 when it does not parse.
                                        decimal dec_standart_pris = ((decimal)0.00);
                                        if (dt_product.Rows.Count != 0)
                                            decimal.TryParse(dt_product.Rows[0]["StdSalg"].ToString(), out dec_standart_pris);

                                        tl["sales_price"] = dec_standart_pris;

                                        decimal dec_cost_pris = ((decimal)0.00);
                                        if (dt_product.Rows.Count != 0)
                                            decimal.TryParse(dt_product.Rows[0]["StdKostDiscount"].ToString(), out dec_cost_pris);

                                        tl["list_price"] = dec_cost_pris;


                                        // Line total: Ialt when it parses, otherwise Antal × Pris.
                                        // Example: Antal 3, Pris 20 and blank Ialt give 60.
                                        decimal dec_total2 = ((decimal)0.00);
                                        if (!decimal.TryParse(dr["Ialt"].ToString(), out dec_total2))
                                            dec_total2 = qty * dec_pris;

                                        tl["Ialt"] = dec_total2;
                                        LagerVareTyper varVareType = LagerVareTyper.Ingen;

                                        varVareType = LagerVareTyper.Ingen;
                                        // VareType, BatchKode and SerieNrKode are parsed from the
                                        // product and stored as numbers, each 0 when the stored
                                        // text does not parse.
                                        int.TryParse(dt_product.Rows[0]["VareType"].ToString(), out LagerVareTyper_No);

                                        varVareType = (LagerVareTyper)LagerVareTyper_No;
                                        tl["Varetype"] = LagerVareTyper_No;

                                        varBatch = LagerBatch_SerieNrkoder.Ingen;
                                        varBatch = LagerBatch_SerieNrkoder.Ingen;
                                        int VarBatchKode = 0;

                                        int.TryParse(dt_product.Rows[0]["BatchKode"].ToString(), out VarBatchKode);

                                        varBatch = (LagerBatch_SerieNrkoder)VarBatchKode;
                                        tl["BatchNr"] = VarBatchKode;

                                        varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                        varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                        int varSerieNrKode = 0;

                                        int.TryParse(dt_product.Rows[0]["SerieNrKode"].ToString(), out varSerieNrKode);

                                        varSerienr = (LagerBatch_SerieNrkoder)varSerieNrKode;
                                        tl["SnBnKode"] = varSerieNrKode;

                                        // Account lookup needs both the product's Gruppe and the
                                        // header's FakKundeGruppe to parse; otherwise dt_Kotering
                                        // stays empty and the three account columns are not
                                        // written. When a row is found, each blank account is
                                        // replaced by the account from GetfejlkontoKonto, and if
                                        // reading them throws, all three get that account.
                                        DataTable dt_Kotering = new DataTable();
                                        try
                                        {
                                            
                                            int Vargruppe = 0;
                                            bool okVargruppe = int.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out Vargruppe);
                                            int Debt_ot_Credit = 0;
                                            bool okDebt_ot_Credit = int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out Debt_ot_Credit);

                                            if (okVargruppe && okDebt_ot_Credit)
                                                dt_Kotering = DBKøbskonteringFunc.GetKøbskonteringskonti(Vargruppe, Debt_ot_Credit);

                                            DBFaste val_func = new DBFaste();
                                            string err_account = val_func.GetfejlkontoKonto();

                                            try
                                            {
                                                if (dt_Kotering.Rows.Count > 0)
                                                {
                                                    // VareSalgsFinansNr is filled from VareKøbFinansNr
                                                    // and VareForbrugFinansNr from LagerRegFinansNr; the
                                                    // column names differ between the two tables, so
                                                    // keep this pairing when editing.
                                                    tl["VareSalgsFinansNr"] = dt_Kotering.Rows[0]["VareKøbFinansNr"];
                                                    tl["VareForbrugFinansNr"] = dt_Kotering.Rows[0]["LagerRegFinansNr"];
                                                    tl["LagerFinansNr"] = dt_Kotering.Rows[0]["LagerFinansNr"];
                                                    if (Convert.ToString(dt_Kotering.Rows[0]["VareKøbFinansNr"]) == "")
                                                        tl["VareSalgsFinansNr"] = err_account;

                                                    if (Convert.ToString(dt_Kotering.Rows[0]["LagerRegFinansNr"]) == "")
                                                        tl["VareForbrugFinansNr"] = err_account;

                                                    if (Convert.ToString(dt_Kotering.Rows[0]["LagerFinansNr"]) == "")
                                                        tl["LagerFinansNr"] = err_account;
                                                }
                                            }
                                            catch
                                            {
                                                tl["VareSalgsFinansNr"] = err_account;
                                                tl["VareForbrugFinansNr"] = err_account;
                                                tl["LagerFinansNr"] = err_account;
                                            }
                                        }
                                        catch
                                        {
                                            // A failure in the lookup itself or in
                                            // GetfejlkontoKonto shows a message box and sets
                                            // return_val to false, but the row is still inserted
                                            // and return_val is set to true at the end of the row,
                                            // so the message is the only lasting sign.
                                            return_val = false;
                                            LandaroMessageBox.Show("Varegruppe købskontering på vare nr. " + dr["VareNr"] + " findes ikke !!!");
                                        }

                                        // VareNr is taken from the product row as stored, not from
                                        // the source text used for the lookup.
                                        tl["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                        tl["Enhed"] = (dt_product.Rows[0]["Enhedsalg"].ToString() != "" ? dt_product.Rows[0]["Enhedsalg"].ToString() : "");

                                        // The (int) unboxing throws unless the stored value is a
                                        // boxed int, which sends the row to the catch at the end
                                        // of the loop before its insert; DBNull is mapped to 0
                                        // first.
                                        tl["VareMomsKode"] = (dt_product.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)dt_product.Rows[0]["Kobsmomskode"] : 0);
                                        tl["VareGruppe"] = (dt_product.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_product.Rows[0]["Gruppe"] : 0);

                                        // int.Parse on Varetype throws for a blank or non-numeric
                                        // value, with the same effect. For Stykliste products
                                        // ItemPrics is recalculated by CalculateKostPrisStykliste
                                        // when auto_recalc_stykliste is on; in every other case it
                                        // is StdKost, or 0 when StdKost is DBNull or not stored as
                                        // a decimal.
                                        if (int.Parse(dt_product.Rows[0]["Varetype"].ToString()) == (int)LagerVareTyper.Stykliste)
                                        {
                                            if (generally_settings.auto_recalc_stykliste)
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = GlobalFunctionsFunc.CalculateKostPrisStykliste((string)tl["VareNr"]);
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                            }
                                            catch
                                            {
                                                tl["ItemPrics"] = ((decimal)0.00);
                                            }
                                        }

                                        // Lagerkode is unboxed with (int), so a DBNull or non-int
                                        // value throws and the row is not inserted; Lokation and
                                        // Transportmaade are converted to text, DBNull giving an
                                        // empty string.
                                        tl["LagerKode"] = (int)dt_product.Rows[0]["Lagerkode"];
                                        tl["Lokation"] = System.Convert.ToString(dt_product.Rows[0]["Lokation"]);
                                        string current_Lokation = dt_product.Rows[0]["Lokation"].ToString();
                                        tl["TransportMaade"] = System.Convert.ToString(dt_product.Rows[0]["Transportmaade"]);

                                        try
                                        {
                                            // This replaces the list_price set from
                                            // StdKostDiscount above; a stored value that is not a
                                            // decimal makes the cast throw and the catch writes 0.
                                            tl["list_price"] = (dt_product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKostDiscount"] : ((decimal)0.00));
                                        }
                                        catch
                                        {
                                            tl["list_price"] = ((decimal)0.00);
                                        }


                                        // Line VAT uses the header's MomsPct and the product's
                                        // Kobsmomskode. TryParse always runs here because a
                                        // product row exists, and it writes 0 on failure, so the
                                        // -1 start value is replaced and a blank Kobsmomskode acts
                                        // as code 0.
                                        var XXMomsPct = dt_header.Rows[0]["MomsPct"];
                                        decimal Moms_pct = 0;
                                        decimal.TryParse(System.Convert.ToString(XXMomsPct), out Moms_pct);

                                        int extraMomskode = -1;
                                        if (dt_product.Rows.Count != 0)
                                            int.TryParse(dt_product.Rows[0]["Kobsmomskode"].ToString(), out extraMomskode);

                                        if (Moms_pct > decimal.Zero && extraMomskode >= 0)
                                        {
                                            if (extraMomskode == 0 && Moms_pct > decimal.Zero) //moms af
                                            {
                                                // Code 0 adds VAT on top of the line total: Ialt
                                                // 1000 at 25 gives Moms 250.00, rounded to 2
                                                // decimals with midpoints away from zero.
                                                tl["MomsPct"] = Moms_pct;

                                                decimal ItemTotalMoms2 = (dec_total2) * Moms_pct / 100;
                                                tl["Moms"] = Math.Round(ItemTotalMoms2, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (extraMomskode == 1 && Moms_pct > decimal.Zero) //moms til
                                            {
                                                tl["MomsPct"] = Moms_pct;
                                                // Code 1 treats the total as including VAT and
                                                // extracts it: 1250 − 1250 / 1.25 = 250.00, rounded
                                                // the same way.
                                                decimal beregningsgrundlag = dec_total2 - (dec_total2 / (decimal.One + Moms_pct / 100));
                                                tl["Moms"] = Math.Round(beregningsgrundlag, 2, MidpointRounding.AwayFromZero); ;
                                            }
                                            else if (extraMomskode == 2) //momsfri
                                            {
                                                // Code 2 gives zero VAT. Any other code with a
                                                // positive header rate matches none of these three
                                                // branches and leaves MomsPct and Moms unwritten.
                                                tl["MomsPct"] = (decimal)0;
                                                tl["Moms"] = (decimal)0; ;
                                            }
                                        }
                                        else
                                        {
                                            // A header MomsPct of 0 or less, or a negative
                                            // Kobsmomskode, gives zero VAT on the line.
                                            tl["MomsPct"] = (decimal)0;
                                            tl["Moms"] = (decimal)0;
                                        }
                                    }
                                }
                                else if (forLinieType == SalesLineTypes.Tekst)
                                {
                                    // Text lines take their description only from the source row
                                    // and are left without one when it is blank.
                                    if (!string.IsNullOrEmpty(dr["Betegnelse"].ToString()))
                                        tl["Betegnelse"] = dr["Betegnelse"].ToString();

                                    // Unit price follows the item rule without the StdKost
                                    // fallback, so with blank Pris and a zero Ialt or Antal it
                                    // stays 0.
                                    decimal dec_pris = ((decimal)0.00); // stykpris
                                    if (!decimal.TryParse(dr["Pris"].ToString(), out dec_pris))
                                    {
                                        decimal dec_total = ((decimal)0.00);
                                        decimal.TryParse(dr["Ialt"].ToString(), out dec_total);

                                        if (dec_total != decimal.Zero && qty != decimal.Zero)
                                            dec_pris = dec_total / qty;
                                    }

                                    tl["Pris"] = dec_pris;

                                    tl["sales_price"] = (decimal)0.00;
                                    tl["list_price"] = (decimal)0.00;

                                    decimal dec_total2 = ((decimal)0.00);
                                    if (!decimal.TryParse(dr["Ialt"].ToString(), out dec_total2))
                                        dec_total2 = qty * dec_pris;

                                    tl["Ialt"] = dec_total2;

                                    // VareNr is copied from the source row as text, and the item,
                                    // account and stock fields are blanked because no product is
                                    // involved.
                                    tl["VareNr"] = dr["VareNr"].ToString();
                                    tl["Enhed"] = "";
                                    tl["VareMomsKode"] = 0;
                                    tl["VareGruppe"] = 0;
                                    tl["ItemPrics"] = 0;

                                    tl["VareSalgsFinansNr"] = "";
                                    tl["VareForbrugFinansNr"] = "";
                                    tl["LagerFinansNr"] = "";

                                    tl["LagerKode"] = 0;
                                    tl["Lokation"] = "";
                                    tl["TransportMaade"] = "";

                                    tl["HovedVareNr"] = "";
                                    tl["OrdreAntal"] = 0;
                                    tl["LevAntal"] = 0;
                                    tl["RestAntal"] = 0;

                                    tl["InColli"] = false;
                                    // Creation data, the employee and the order quantity fields
                                    // are set in this branch only; item lines do not write them
                                    // here.
                                    tl["c_date"] = DateTime.Now;
                                    tl["c_by"] = GlobalVar._CurrentUserId;
                                    tl["arbj_proj_type"] = 0;
                                    tl["line_action"] = 0;
                                    tl["Employee_id"] = GlobalVar._CurrentMedarbejderId;

                                    DataTable dt_kotering = new DataTable();
                                    // VareNr is looked up as a finance account. When found, its
                                    // Momskode text decides the VAT: if it contains "moms" in any
                                    // case, the header MomsPct applies as added VAT without
                                    // rounding, so 400 at 25 gives 100; otherwise 0. With no
                                    // account row, MomsPct and Moms stay unwritten.
                                    dt_kotering = DBFinansKontiFunc.GetFinanskonto(dr["VareNr"].ToString());

                                    if (dt_kotering.Rows.Count != 0)
                                    {
                                        string sales_CR_Code = dt_kotering.Rows[0]["Momskode"].ToString();

                                        var VarMoms = dt_header.Rows[0]["MomsPct"];
                                        decimal decVarMom = decimal.Zero;
                                        decimal.TryParse(System.Convert.ToString(VarMoms), out decVarMom);

                                        if (sales_CR_Code.ToLower().Contains("moms"))
                                        {
                                            tl["MomsPct"] = decVarMom;
                                            tl["Moms"] = (dec_total2 * decVarMom / 100);
                                        }
                                        else
                                        {
                                            tl["MomsPct"] = (decimal)0;
                                            tl["Moms"] = (decimal)0.00;
                                        }

                                    }
                                }

                                // The row must be in dt before DoInsert, which works on the table
                                // passed to it.
                                dt.Rows.Add(tl);

                                // DoInsert's return value becomes the line's id; it has to be on
                                // the row before the inventory call, which receives tl, and before
                                // DoUpdate, which is keyed on id.
                                tl["id"] = DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                string current_VareNr = tl["VareNr"].ToString();
                                string current_Hvd_Linie_Id = tl["id"].ToString();
                                string current_LagerKode = tl["LagerKode"].ToString();
                                order_processing current_order_line_status = order_processing.to_processing;
                                long identification_id = 0;
                                // The header's Kurs is turned into text and parsed back in the
                                // same culture; if that fails, the rate passed on is 0.
                                string KursInput = dt_header.Rows[0]["Kurs"].ToString();
                                decimal cur_currency_rate = 0;
                                decimal.TryParse(Convert.ToString(KursInput), out cur_currency_rate);

                                // Records the inventory side of the line with status
                                // Kreditorfaktura_17 and the header's creditor number, name and
                                // currency, on this method's connection. Only when it returns true
                                // is the identification_id it wrote through ref stored on the line
                                // and saved by updating the row by id; a false result leaves the
                                // inserted line without it.
                                if (InventoryFunctions.inven_transactions_from_order_lines(
                                    tl,
                                    true,
                                    current_order_line_status,
                                    Inven_trans_line_status.Kreditorfaktura_17,
                                    0,
                                    (decimal)0.00,
                                    ref identification_id,
                                    dt_header.Rows[0]["FakKundeNr"].ToString(),
                                    dt_header.Rows[0]["FakKundeNavn"].ToString(),
                                    1,
                                    dt_header.Rows[0]["Valuta"].ToString(),
                                    cur_currency_rate,
                                    0,
                                    d.da,
                                    d.cn
                                    ))
                                {
                                    tl["identification_id"] = identification_id;
                                    DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
                                }

                                // Set for each row that reaches this point, whatever the inventory
                                // call returned and even after the account lookup showed its
                                // message.
                                return_val = true;
                            }
                            else
                            {
                                // An empty VareNr makes the result false unless a later row sets
                                // it back to true.
                                return_val = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown through DebugErrorDialoge and the loop goes on;
                            // the line may already be inserted when the failure came after
                            // DoInsert, for instance in the inventory call.
                            Log_files.DebugErrorDialoge("", ex);
                            return_val = false;
                        }
                    }

                }
            }

            return return_val;
        }
        /// <summary>
        /// Follows the same per-row flow and last-row return rule as
        /// add_purchase_invoice_lines_OLD, with differences in the item branch and in text-line
        /// VAT. An item line whose VareNr matches no product is still inserted, with blank item
        /// fields; item VAT comes from PurchaseFunctions.SetLineVAT; and text-line VAT is first
        /// taken from the finance account's tax code. Project and supplier data are also copied
        /// from the source row.
        /// </summary>
        public static bool add_purchase_invoice_lines(DataTable dt_lines, DataTable dt_header)
        {
            bool return_val = false;

            using (db_conn d = new db_conn())
            {

                if (dt_lines.Rows.Count != 0)
                {
                    LagerBatch_SerieNrkoder varBatch = LagerBatch_SerieNrkoder.Ingen;
                    LagerBatch_SerieNrkoder varSerienr = LagerBatch_SerieNrkoder.Ingen;

                    // Numbering starts at 0 and advances only for rows that pass the VareNr check,
                    // including rows that later throw.
                    int nextlineno = 0;

                    foreach (DataRow dr in dt_lines.Rows)
                    {
                        DataTable dt = DBPurchFunc.GetPurchLine_TMP_structure();

                        DataRow tl = dt.NewRow();

                        try
                        {
                            // Rows with an empty or DBNull VareNr are skipped without a line
                            // number and set the result to false.
                            if (!string.IsNullOrEmpty(dr["VareNr"].ToString()))
                            {
                                var LinieType = dr["LinieType"];
                                int LinieType_no = 0;
                                // A LinieType that does not parse becomes 0; types other than Vare
                                // and Tekst are inserted with only the shared fields below.
                                Int32.TryParse(Convert.ToString(LinieType), out LinieType_no);

                                tl["Varetype"] = 0;
                                tl["BatchNr"] = 0;
                                tl["SnBnKode"] = 0;
                                SalesLineTypes forLinieType = SalesLineTypes.Blank;
                                forLinieType = ((SalesLineTypes)LinieType_no);

                                int LagerVareTyper_No = 0;

                                // dt_header must hold at least one row, otherwise each line throws
                                // here and ends in the catch.
                                tl["Company"] = dt_header.Rows[0]["Company"];
                                tl["Hvd_id"] = dt_header.Rows[0]["id"];
                                tl["BilagsType"] = dt_header.Rows[0]["BilagsType"];
                                tl["BilagsNr"] = dt_header.Rows[0]["BilagsNr"];

                                tl["LinieNr"] = nextlineno;
                                nextlineno++;

                                tl["LinieType"] = dr["LinieType"];
                                tl["LeveringsDato"] = dt_header.Rows[0]["LeveringsDato"];
                                tl["WeightPrEnhed"] = (decimal)0.00;
                                tl["Dim"] = null;
                                tl["TransaktionsArt"] = "F";
                                tl["Lager"] = "";
                                tl["IntrastatNr"] = 0;

                                decimal qty = ((decimal)1.00);
                                // TryParse writes 0 when Antal does not parse, so the starting 1
                                // does not survive a blank Antal.
                                decimal.TryParse(dr["Antal"].ToString(), out qty);
                                tl["Antal"] = (qty);

                                decimal discount = ((decimal)0.00);
                                decimal.TryParse(dr["RabatPct"].ToString(), out discount);
                                tl["RabatPct"] = (discount);

                                tl["AfgiftPrEnhed"] = ((decimal)0.00);

                                tl["EkspNr"] = "";
                                tl["StrTab"] = 0;
                                tl["StrKod"] = 0;

                                // Set once from the product lookup; each product column read below
                                // is guarded by it, so a missing product leaves those values blank
                                // or 0 instead of throwing.
                                bool dt_product_ok = false;

                                if (forLinieType == SalesLineTypes.Vare)
                                {
                                    DataTable dt_product = new DataTable();

                                    dt_product = db_products_func.get_product_by_product_no(dr["VareNr"].ToString(), true, d.da);

                                    if (dt_product.Rows.Count != 0) dt_product_ok = true;

                                    // The description comes from the source row, or from the
                                    // product's Navn when the source is blank and a product was
                                    // found.
                                    if (!string.IsNullOrEmpty(dr["Betegnelse"].ToString()))
                                        tl["Betegnelse"] = dr["Betegnelse"].ToString();
                                    else
                                    {
                                        if (dt_product_ok) tl["Betegnelse"] = dt_product.Rows[0]["Navn"].ToString();
                                    }

                                    decimal dec_pris = ((decimal)0.00); // stykpris
                                    // Unit price: Pris when it parses, else Ialt / Antal when both
                                    // are non-zero, else StdKost when a product exists. Example:
                                    // blank Pris, Ialt 300 and Antal 4 give 75; with no product
                                    // and no usable Ialt the price is 0.
                                    if (!decimal.TryParse(dr["Pris"].ToString(), out dec_pris))
                                    {
                                        decimal dec_total = ((decimal)0.00);
                                        decimal.TryParse(dr["Ialt"].ToString(), out dec_total);

                                        if (dec_total != decimal.Zero && qty != decimal.Zero)
                                            dec_pris = dec_total / qty;
                                        else if (dt_product_ok) decimal.TryParse(dt_product.Rows[0]["StdKost"].ToString(), out dec_pris);
                                    }

                                    tl["Pris"] = dec_pris;

                                    decimal dec_standart_pris = ((decimal)0.00);
                                    if (dt_product_ok) decimal.TryParse(dt_product.Rows[0]["StdSalg"].ToString(), out dec_standart_pris);

                                    tl["sales_price"] = dec_standart_pris;

                                    decimal dec_cost_pris = ((decimal)0.00);
                                    if (dt_product_ok) decimal.TryParse(dt_product.Rows[0]["StdKostDiscount"].ToString(), out dec_cost_pris);

                                    tl["list_price"] = dec_cost_pris;

                                    decimal dec_total2 = ((decimal)0.00);
                                    // Line total: Ialt when it parses, otherwise Antal × Pris, for
                                    // example 3 × 20 = 60.
                                    if (!decimal.TryParse(dr["Ialt"].ToString(), out dec_total2))
                                        dec_total2 = qty * dec_pris;

                                    tl["Ialt"] = dec_total2;
                                    LagerVareTyper varVareType = LagerVareTyper.Ingen;

                                    varVareType = LagerVareTyper.Ingen;
                                    // Without a product Varetype, BatchNr and SnBnKode all stay 0.
                                    if (dt_product_ok) int.TryParse(dt_product.Rows[0]["VareType"].ToString(), out LagerVareTyper_No);

                                    varVareType = (LagerVareTyper)LagerVareTyper_No;
                                    tl["Varetype"] = LagerVareTyper_No;

                                    varBatch = LagerBatch_SerieNrkoder.Ingen;
                                    varBatch = LagerBatch_SerieNrkoder.Ingen;
                                    int VarBatchKode = 0;

                                    if (dt_product_ok) int.TryParse(dt_product.Rows[0]["BatchKode"].ToString(), out VarBatchKode);

                                    varBatch = (LagerBatch_SerieNrkoder)VarBatchKode;
                                    tl["BatchNr"] = VarBatchKode;

                                    varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                    varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                    int varSerieNrKode = 0;

                                    if (dt_product_ok) int.TryParse(dt_product.Rows[0]["SerieNrKode"].ToString(), out varSerieNrKode);

                                    varSerienr = (LagerBatch_SerieNrkoder)varSerieNrKode;
                                    tl["SnBnKode"] = varSerieNrKode;

                                    DataTable dt_Kotering = new DataTable();
                                    try
                                    {
                                        // okVargruppe stays false without a product, so no account
                                        // lookup is made and the three account columns are not
                                        // written.
                                        int Vargruppe = 0;
                                        bool okVargruppe = false;

                                        if (dt_product_ok) okVargruppe = int.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out Vargruppe);

                                        int Debt_ot_Credit = 0;
                                        bool okDebt_ot_Credit = int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out Debt_ot_Credit);

                                        if (okVargruppe && okDebt_ot_Credit)
                                            dt_Kotering = DBKøbskonteringFunc.GetKøbskonteringskonti(Vargruppe, Debt_ot_Credit);

                                        DBFaste val_func = new DBFaste();
                                        string err_account = val_func.GetfejlkontoKonto();

                                        try
                                        {
                                            if (dt_Kotering.Rows.Count > 0)
                                            {
                                                tl["VareSalgsFinansNr"] = dt_Kotering.Rows[0]["VareKøbFinansNr"];
                                                tl["VareForbrugFinansNr"] = dt_Kotering.Rows[0]["LagerRegFinansNr"];
                                                tl["LagerFinansNr"] = dt_Kotering.Rows[0]["LagerFinansNr"];
                                                if (Convert.ToString(dt_Kotering.Rows[0]["VareKøbFinansNr"]) == "")
                                                    tl["VareSalgsFinansNr"] = err_account;

                                                if (Convert.ToString(dt_Kotering.Rows[0]["LagerRegFinansNr"]) == "")
                                                    tl["VareForbrugFinansNr"] = err_account;

                                                if (Convert.ToString(dt_Kotering.Rows[0]["LagerFinansNr"]) == "")
                                                    tl["LagerFinansNr"] = err_account;
                                            }
                                        }
                                        catch
                                        {
                                            tl["VareSalgsFinansNr"] = err_account;
                                            tl["VareForbrugFinansNr"] = err_account;
                                            tl["LagerFinansNr"] = err_account;
                                        }
                                    }
                                    catch
                                    {
                                        // A failure in the lookup or in GetfejlkontoKonto shows a
                                        // message box, but the row continues and the result is set
                                        // to true at its end.
                                        return_val = false;
                                        LandaroMessageBox.Show("Varegruppe købskontering på vare nr. " + dr["VareNr"] + " findes ikke !!!");
                                    }

                                    if (dt_product_ok)
                                    {
                                        // VareNr is taken from the product row as stored.
                                        tl["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                        tl["Enhed"] = (dt_product.Rows[0]["Enhedsalg"].ToString() != "" ? dt_product.Rows[0]["Enhedsalg"].ToString() : "");

                                        // The (int) unboxing throws unless the stored value is a
                                        // boxed int; that sends the row to the outer catch before
                                        // its insert. DBNull is mapped to 0 first.
                                        tl["VareMomsKode"] = (dt_product.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)dt_product.Rows[0]["Kobsmomskode"] : 0);
                                        tl["VareGruppe"] = (dt_product.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_product.Rows[0]["Gruppe"] : 0);

                                        // int.Parse on Varetype throws for a blank or non-numeric
                                        // value. For Stykliste products ItemPrics comes from
                                        // CalculateKostPrisStykliste when auto_recalc_stykliste is
                                        // on, otherwise from StdKost, with 0 when the value is
                                        // DBNull or not a decimal.
                                        if (int.Parse(dt_product.Rows[0]["Varetype"].ToString()) == (int)LagerVareTyper.Stykliste)
                                        {
                                            if (generally_settings.auto_recalc_stykliste)
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = GlobalFunctionsFunc.CalculateKostPrisStykliste((string)tl["VareNr"]);
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                            }
                                            catch
                                            {
                                                tl["ItemPrics"] = ((decimal)0.00);
                                            }
                                        }

                                        // Lagerkode is unboxed with (int), so a DBNull or non-int
                                        // value throws and the row is not inserted.
                                        tl["LagerKode"] = (int)dt_product.Rows[0]["Lagerkode"];
                                        tl["Lokation"] = System.Convert.ToString(dt_product.Rows[0]["Lokation"]);
                                        string current_Lokation = dt_product.Rows[0]["Lokation"].ToString();
                                        tl["TransportMaade"] = System.Convert.ToString(dt_product.Rows[0]["Transportmaade"]);

                                        try
                                        {
                                            // This replaces the list_price set from
                                            // StdKostDiscount above; a stored value that is not a
                                            // decimal gives 0.
                                            tl["list_price"] = (dt_product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKostDiscount"] : ((decimal)0.00));
                                        }
                                        catch
                                        {
                                            tl["list_price"] = ((decimal)0.00);
                                        }
                                    }
                                    else
                                    {
                                        // VareNr is written as an empty string here even though
                                        // the source row had one, so the inserted line and the
                                        // inventory call below see no item number.
                                        tl["VareNr"] = "";
                                        tl["Enhed"] = "";

                                        tl["VareMomsKode"] = 0;
                                        tl["VareGruppe"] = 0;
                                        tl["ItemPrics"] = ((decimal)0.00);

                                        tl["LagerKode"] = 0;
                                        tl["Lokation"] = "";
                                        tl["TransportMaade"] = "";

                                        tl["list_price"] = ((decimal)0.00);
                                    }

                                    // SetLineVAT receives the header tax_code, the line's
                                    // LinieType parsed into VarTax_code, the line total and
                                    // VareNr, and returns through its ref parameters the tax code,
                                    // rate and amount written to the line. Extra_tax_code starts
                                    // as the source row's tax_code, 0 when it does not parse;
                                    // DecimalMomsenPct starts from tl["MomsPct"], which this
                                    // branch has not written yet.
                                    int HVDTax_code = 0;
                                    int VarTax_code = 0;
                                    int Extra_tax_code = 0;
                                    decimal HVBelt = 0;
                                    int.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out HVDTax_code);
                                    int.TryParse(Convert.ToString(tl["LinieType"]), out VarTax_code);
                                    decimal.TryParse(Convert.ToString(tl["Ialt"]), out HVBelt);
                                    int.TryParse(Convert.ToString(dr["tax_code"]), out Extra_tax_code);

                                    decimal DecimalMomsenPct = 0;
                                    decimal DecimalMomsenbelob = 0;
                                    decimal.TryParse(Convert.ToString(tl["MomsPct"]), out DecimalMomsenPct);

                                    Landaro.Functions.PurchaseFunctions.SetLineVAT(HVDTax_code, VarTax_code, HVBelt,
                                        Convert.ToString(tl["VareNr"]), ref Extra_tax_code, ref DecimalMomsenPct, ref DecimalMomsenbelob);

                                    // These three values come only from SetLineVAT; no other step
                                    // in the item branch writes tax_code, MomsPct or Moms.
                                    tl["tax_code"] = Extra_tax_code;
                                    tl["MomsPct"] = DecimalMomsenPct;
                                    tl["Moms"] = DecimalMomsenbelob;

                                    /// end VAT
                                    var XXMomsPct = dt_header.Rows[0]["MomsPct"];
                                    decimal Moms_pct = 0;
                                    decimal.TryParse(Convert.ToString(XXMomsPct), out Moms_pct);



                                    short arbj_type = 0;
                                    short.TryParse(Convert.ToString(dr["arbj_proj_type"]), out arbj_type);

                                    // A non-zero Proj_hvd_id on the source row links the line to
                                    // that project and sets arbj_proj_type to 1; zero or a value
                                    // that does not parse stores DBNull and type 0, so the stored
                                    // type depends only on this test.
                                    int Proj_Hvd_id = 0;
                                    int.TryParse(Convert.ToString(dr["Proj_hvd_id"]), out Proj_Hvd_id);

                                    if (Proj_Hvd_id != 0)
                                    {
                                        tl["arbj_proj_type"] = 1;
                                        tl["Proj_hvd_id"] = Proj_Hvd_id;
                                    }
                                    else
                                    {
                                        tl["arbj_proj_type"] = 0;
                                        tl["Proj_hvd_id"] = DBNull.Value;
                                    }

                                    // dt_lines must carry supplier_no1, Proj_hvd_id,
                                    // arbj_proj_type and tax_code columns; reading a missing
                                    // column throws, and the row ends in the catch without being
                                    // inserted.
                                    tl["supplier_no1"] = dr["supplier_no1"];
                                }
                                else if (forLinieType == SalesLineTypes.Tekst)
                                {
                                    // Text lines take their description only from the source row.
                                    if (!string.IsNullOrEmpty(dr["Betegnelse"].ToString()))
                                        tl["Betegnelse"] = dr["Betegnelse"].ToString();

                                    // The unit price follows the item rule without a product
                                    // fallback, so with blank Pris and a zero Ialt or Antal it
                                    // stays 0.
                                    decimal dec_pris = ((decimal)0.00); // stykpris
                                    if (!decimal.TryParse(dr["Pris"].ToString(), out dec_pris))
                                    {
                                        decimal dec_total = ((decimal)0.00);
                                        decimal.TryParse(dr["Ialt"].ToString(), out dec_total);

                                        if (dec_total != decimal.Zero && qty != decimal.Zero)
                                            dec_pris = dec_total / Convert.ToDecimal(qty);
                                    }

                                    tl["Pris"] = dec_pris;

                                    tl["sales_price"] = (decimal)0.00;
                                    tl["list_price"] = (decimal)0.00;

                                    decimal dec_total2 = ((decimal)0.00);
                                    // Line total: Ialt when it parses, otherwise Antal × Pris.
                                    if (!decimal.TryParse(dr["Ialt"].ToString(), out dec_total2))
                                        dec_total2 = qty * dec_pris;

                                    tl["Ialt"] = dec_total2;

                                    // VareNr is copied from the source row, and the item, account
                                    // and stock fields are blanked because no product is involved.
                                    tl["VareNr"] = dr["VareNr"].ToString();
                                    tl["Enhed"] = "";
                                    tl["VareMomsKode"] = 0;
                                    tl["VareGruppe"] = 0;
                                    tl["ItemPrics"] = 0;

                                    tl["VareSalgsFinansNr"] = "";
                                    tl["VareForbrugFinansNr"] = "";
                                    tl["LagerFinansNr"] = "";

                                    tl["LagerKode"] = 0;
                                    tl["Lokation"] = "";
                                    tl["TransportMaade"] = "";

                                    tl["HovedVareNr"] = "";
                                    tl["OrdreAntal"] = 0;
                                    tl["LevAntal"] = 0;
                                    tl["RestAntal"] = 0;

                                    tl["InColli"] = false;
                                    // Creation data, the employee and the order quantity fields
                                    // are set in this branch only.
                                    tl["c_date"] = DateTime.Now;
                                    tl["c_by"] = GlobalVar._CurrentUserId;
                                    tl["arbj_proj_type"] = 0;
                                    tl["line_action"] = 0;
                                    tl["Employee_id"] = GlobalVar._CurrentMedarbejderId;

                                    DataTable dt_kotering = new DataTable();
                                    // Both tables come from GetFinanskonto on the same account
                                    // number: dt_Text_finansKonti drives tax_code and the first
                                    // VAT values, and dt_kotering drives the Momskode check
                                    // further down.
                                    dt_kotering = DBFinansKontiFunc.GetFinanskonto(dr["VareNr"].ToString());

                                    DataTable dt_Text_finansKonti = new DataTable();
                                    dt_Text_finansKonti = DBFinansKontiFunc.GetFinanskonto(Convert.ToString(dr["VareNr"]));

                                    // tax_code stays default_no_vat only when no account row is
                                    // found; with a row, TryParse writes the account's tax_code,
                                    // or 0 when it does not parse.
                                    int tax_code = finance_settings.default_no_vat;
                                    decimal vat_rate = (decimal)0.00;
                                    decimal moms_beløb = (decimal)0.00;

                                    if (dt_Text_finansKonti.Rows.Count != 0)
                                    {
                                        int VATtype = 2;

                                        int.TryParse(Convert.ToString(dt_Text_finansKonti.Rows[0]["tax_code"]), out tax_code);

                                        // GetTaxCodeData supplies the VAT type and rate for the
                                        // code; when it returns null, rate and amount are 0.
                                        var tax_data = GlobalFunctionsFunc.GetTaxCodeData(tax_code, true, false);

                                        if (tax_data != null)
                                        {
                                            int.TryParse(Convert.ToString(tax_data.vat_type), out VATtype);

                                            if (tax_data.vat_type == (int)enumVATTypes.Beregningsgrundlag)
                                                VATtype = (int)enumVATTypes.Ingen;
                                            else if (tax_data.vat_type == (int)enumVATTypes.Beløb)
                                                VATtype = (int)enumVATTypes.Beregningsgrundlag;
                                            else
                                                VATtype = (int)enumVATTypes.Beløb;

                                            // The VAT follows tax_data.vat_type: Ingen gives 0;
                                            // Beløb treats the total as including VAT, so 1250 at
                                            // 25 gives 1250 − 1250 / 1.25 = 250;
                                            // Beregningsgrundlag adds VAT on top, so 1000 at 25
                                            // gives 250. Neither amount is rounded, and a null
                                            // vat_rate counts as 0.
                                            if (tax_data.vat_type == (int)enumVATTypes.Ingen)
                                            {
                                                vat_rate = (decimal)0.00;
                                                moms_beløb = (decimal)0.00;
                                            }
                                            else if (tax_data.vat_type == (int)enumVATTypes.Beløb)
                                            {
                                                vat_rate = tax_data.vat_rate == null ? (decimal)0.00 : (decimal)tax_data.vat_rate;
                                                moms_beløb = (dec_total2) - ((dec_total2) / (decimal.One + (vat_rate / 100)));
                                            }
                                            else if (tax_data.vat_type == (int)enumVATTypes.Beregningsgrundlag)
                                            {
                                                vat_rate = tax_data.vat_rate == null ? (decimal)0.00 : (decimal)tax_data.vat_rate;
                                                moms_beløb = (dec_total2) * (vat_rate / 100);
                                            }

                                        }
                                        else
                                        {
                                            vat_rate = (decimal)0.00;
                                            moms_beløb = (decimal)0.00;
                                        }
                                    }

                                    // These values are written to the line before the Momskode
                                    // check below, which may replace MomsPct and Moms.
                                    tl["MomsPct"] = vat_rate;
                                    tl["Moms"] = moms_beløb;
                                    tl["tax_code"] = tax_code;

                                    // When this lookup finds an account, MomsPct and Moms are
                                    // replaced by the header rate, for a Momskode containing
                                    // "moms" in any case, or by 0; tax_code stays as set above.
                                    // The tax-code values therefore remain only when this lookup
                                    // returns no row.
                                    if (dt_kotering.Rows.Count != 0)
                                    {
                                        string sales_CR_Code = dt_kotering.Rows[0]["Momskode"].ToString();

                                        var VarMoms = dt_header.Rows[0]["MomsPct"];
                                        decimal decVarMom = decimal.Zero;
                                        decimal.TryParse(System.Convert.ToString(VarMoms), out decVarMom);

                                        if (sales_CR_Code.ToLower().Contains("moms"))
                                        {
                                            tl["MomsPct"] = decVarMom;
                                            tl["Moms"] = (dec_total2 * decVarMom / 100);
                                        }
                                        else
                                        {
                                            tl["MomsPct"] = (decimal)0;
                                            tl["Moms"] = (decimal)0.00;
                                        }
                                    }
                                }

                                // The row must be in dt before DoInsert, which works on the table
                                // passed to it.
                                dt.Rows.Add(tl);

                                // The returned id must be on the row before the inventory call
                                // gets tl and before DoUpdate, which is keyed on id.
                                tl["id"] = DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                string current_VareNr = tl["VareNr"].ToString();
                                string current_Hvd_Linie_Id = tl["id"].ToString();
                                string current_LagerKode = tl["LagerKode"].ToString();
                                order_processing current_order_line_status = order_processing.to_processing;
                                long identification_id = 0;
                                string KursInput = dt_header.Rows[0]["Kurs"].ToString();
                                decimal cur_currency_rate = 0;
                                // Kurs is turned into text and parsed back in the same culture; if
                                // that fails, the rate passed on is 0.
                                decimal.TryParse(Convert.ToString(KursInput), out cur_currency_rate);

                                // Records the inventory side with status Kreditorfaktura_17 and
                                // the header's creditor and currency on this method's connection;
                                // only a true result stores the returned identification_id on the
                                // line and saves it with DoUpdate.
                                if (InventoryFunctions.inven_transactions_from_order_lines(
                                    tl,
                                    true,
                                    current_order_line_status,
                                    Inven_trans_line_status.Kreditorfaktura_17,
                                    0,
                                    (decimal)0.00,
                                    ref identification_id,
                                    dt_header.Rows[0]["FakKundeNr"].ToString(),
                                    dt_header.Rows[0]["FakKundeNavn"].ToString(),
                                    1,
                                    dt_header.Rows[0]["Valuta"].ToString(),
                                    cur_currency_rate,
                                    0,
                                    d.da,
                                    d.cn
                                    ))
                                {
                                    tl["identification_id"] = identification_id;

                                    DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
                                }

                                // Set for each row that reaches this point, whatever the inventory
                                // call returned.
                                return_val = true;
                            }
                            else
                            {
                                // An empty VareNr makes the result false unless a later row sets
                                // it back to true.
                                return_val = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown through DebugErrorDialoge and the loop goes on; a
                            // line that threw after DoInsert stays inserted.
                            Log_files.DebugErrorDialoge("", ex);
                            return_val = false;
                        }
                    }

                }
            }

            return return_val;
        }
        /// <summary>
        /// Same flow as add_purchase_invoice_lines_OLD, but it reads the columns
        /// LandaroItemNumber, Quantity, DiscountPct, Description, Price and TotalAmount from the
        /// source rows.
        /// </summary>
        public static bool add_purchase_invoice_lines_Delete(DataTable dt_lines, DataTable dt_header)
        {
            // return_val follows the same last-row rule as the other line methods: only the last
            // source row decides the result, and an empty dt_lines gives false.
            bool return_val = false;

            using (db_conn d = new db_conn())
            {

                if (dt_lines.Rows.Count != 0)
                {
                    LagerBatch_SerieNrkoder varBatch = LagerBatch_SerieNrkoder.Ingen;
                    LagerBatch_SerieNrkoder varSerienr = LagerBatch_SerieNrkoder.Ingen;

                    // Numbering starts at 0 and advances only for rows with a LandaroItemNumber,
                    // including rows that later throw.
                    int nextlineno = 0;

                    foreach (DataRow dr in dt_lines.Rows)
                    {
                        // A fresh one-row table per source row keeps DoInsert and DoUpdate acting
                        // on this line alone.
                        DataTable dt = DBPurchFunc.GetPurchLine_TMP_structure();

                        DataRow tl = dt.NewRow();

                        try
                        {
                            // Rows without LandaroItemNumber are skipped and do not use a line
                            // number.
                            if (!string.IsNullOrEmpty(dr["LandaroItemNumber"].ToString()))
                            {
                                // LinieType is still read from a column named LinieType, so
                                // dt_lines needs it next to the English-named columns; a value
                                // that does not parse becomes 0.
                                var LinieType = dr["LinieType"];
                                int LinieType_no = 0;
                                Int32.TryParse(Convert.ToString(LinieType), out LinieType_no);

                                tl["Varetype"] = 0;
                                tl["BatchNr"] = 0;
                                tl["SnBnKode"] = 0;
                                SalesLineTypes forLinieType = SalesLineTypes.Blank;
                                forLinieType = ((SalesLineTypes)LinieType_no);

                                int LagerVareTyper_No = 0;

                                // dt_header must hold at least one row, otherwise each line throws
                                // here and ends in the catch.
                                tl["Company"] = dt_header.Rows[0]["Company"];
                                tl["Hvd_id"] = dt_header.Rows[0]["id"];
                                tl["BilagsType"] = dt_header.Rows[0]["BilagsType"];
                                tl["BilagsNr"] = dt_header.Rows[0]["BilagsNr"];

                                tl["LinieNr"] = nextlineno;
                                nextlineno++;

                                tl["LinieType"] = dr["LinieType"];
                                tl["LeveringsDato"] = dt_header.Rows[0]["LeveringsDato"];
                                tl["WeightPrEnhed"] = (decimal)0.00;
                                tl["Dim"] = null;
                                tl["TransaktionsArt"] = "F";
                                tl["Lager"] = "";
                                tl["IntrastatNr"] = 0;

                                decimal qty = ((decimal)1.00);
                                // Quantity and DiscountPct fill Antal and RabatPct; TryParse
                                // writes 0 on failure, so a blank Quantity gives Antal 0.
                                decimal.TryParse(dr["Quantity"].ToString(), out qty);
                                tl["Antal"] = qty;

                                decimal discount = ((decimal)0.00);
                                decimal.TryParse(dr["DiscountPct"].ToString(), out discount);
                                tl["RabatPct"] = discount;
                                tl["AfgiftPrEnhed"] = ((decimal)0.00);

                                tl["EkspNr"] = "";
                                tl["StrTab"] = 0;
                                tl["StrKod"] = 0;

                                if (forLinieType == SalesLineTypes.Vare)
                                {
                                    DataTable dt_product = new DataTable();
                                    // The product is looked up by LandaroItemNumber; with no match
                                    // nothing in this branch runs and the row is inserted with
                                    // only the shared fields.
                                    dt_product = db_products_func.get_product_by_product_no(dr["LandaroItemNumber"].ToString(), true, d.da);

                                    if (dt_product.Rows.Count != 0)
                                    {
                                        // The description comes from Description, or from the
                                        // product's Navn when Description is blank.
                                        if (!string.IsNullOrEmpty(dr["Description"].ToString()))
                                            tl["Betegnelse"] = dr["Description"].ToString();
                                        else
                                        {
                                            if (dt_product.Rows.Count != 0)
                                                tl["Betegnelse"] = dt_product.Rows[0]["Navn"].ToString();
                                        }

                                        decimal dec_pris = ((decimal)0.00); // stykpris
                                        // Unit price: Price when it parses, else TotalAmount /
                                        // Quantity when both are non-zero, else StdKost. Example:
                                        // blank Price, TotalAmount 300 and Quantity 4 give 75.
                                        if (!decimal.TryParse(dr["Price"].ToString(), out dec_pris))
                                        {
                                            decimal dec_total = ((decimal)0.00);
                                            decimal.TryParse(dr["TotalAmount"].ToString(), out dec_total);

                                            if (dec_total != decimal.Zero && qty != decimal.Zero)
                                                dec_pris = dec_total / qty;
                                            else if (dt_product.Rows.Count != 0)
                                                decimal.TryParse(dt_product.Rows[0]["StdKost"].ToString(), out dec_pris);
                                        }

                                        tl["Pris"] = dec_pris;

                                        decimal dec_standart_pris = ((decimal)0.00);
                                        if (dt_product.Rows.Count != 0)
                                            decimal.TryParse(dt_product.Rows[0]["StdSalg"].ToString(), out dec_standart_pris);

                                        tl["sales_price"] = dec_standart_pris;

                                        decimal dec_cost_pris = ((decimal)0.00);
                                        if (dt_product.Rows.Count != 0)
                                            decimal.TryParse(dt_product.Rows[0]["StdKostDiscount"].ToString(), out dec_cost_pris);

                                        tl["list_price"] = dec_cost_pris;


                                        decimal dec_total2 = ((decimal)0.00);
                                        // Line total: TotalAmount when it parses, otherwise
                                        // Quantity × Price, for example 3 × 20 = 60.
                                        if (!decimal.TryParse(dr["TotalAmount"].ToString(), out dec_total2))
                                            dec_total2 = qty * dec_pris;

                                        tl["Ialt"] = dec_total2;
                                        LagerVareTyper varVareType = LagerVareTyper.Ingen;

                                        varVareType = LagerVareTyper.Ingen;
                                        // VareType, BatchKode and SerieNrKode are stored as
                                        // numbers, each 0 when the product's value does not parse.
                                        int.TryParse(dt_product.Rows[0]["VareType"].ToString(), out LagerVareTyper_No);

                                        varVareType = (LagerVareTyper)LagerVareTyper_No;
                                        tl["Varetype"] = LagerVareTyper_No;

                                        varBatch = LagerBatch_SerieNrkoder.Ingen;
                                        varBatch = LagerBatch_SerieNrkoder.Ingen;
                                        int VarBatchKode = 0;

                                        int.TryParse(dt_product.Rows[0]["BatchKode"].ToString(), out VarBatchKode);

                                        varBatch = (LagerBatch_SerieNrkoder)VarBatchKode;
                                        tl["BatchNr"] = VarBatchKode;

                                        varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                        varSerienr = LagerBatch_SerieNrkoder.Ingen;
                                        int varSerieNrKode = 0;

                                        int.TryParse(dt_product.Rows[0]["SerieNrKode"].ToString(), out varSerieNrKode);

                                        varSerienr = (LagerBatch_SerieNrkoder)varSerieNrKode;
                                        tl["SnBnKode"] = varSerieNrKode;

                                        DataTable dt_Kotering = new DataTable();
                                        try
                                        {
                                            int Vargruppe = 0;
                                            // Both the product's Gruppe and the header's
                                            // FakKundeGruppe must parse for the account lookup to
                                            // run; otherwise the three account columns are not
                                            // written.
                                            bool okVargruppe = int.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out Vargruppe);

                                            int Debt_ot_Credit = 0;
                                            bool okDebt_ot_Credit = int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out Debt_ot_Credit);

                                            if (okVargruppe && okDebt_ot_Credit)
                                                dt_Kotering = DBKøbskonteringFunc.GetKøbskonteringskonti(Vargruppe, Debt_ot_Credit);

                                            DBFaste val_func = new DBFaste();
                                            string err_account = val_func.GetfejlkontoKonto();

                                            try
                                            {
                                                if (dt_Kotering.Rows.Count > 0)
                                                {
                                                    // The same cross-named mapping applies:
                                                    // VareKøbFinansNr fills VareSalgsFinansNr and
                                                    // LagerRegFinansNr fills VareForbrugFinansNr, with
                                                    // blanks replaced by the account from
                                                    // GetfejlkontoKonto.
                                                    tl["VareSalgsFinansNr"] = dt_Kotering.Rows[0]["VareKøbFinansNr"];
                                                    tl["VareForbrugFinansNr"] = dt_Kotering.Rows[0]["LagerRegFinansNr"];
                                                    tl["LagerFinansNr"] = dt_Kotering.Rows[0]["LagerFinansNr"];
                                                    if (Convert.ToString(dt_Kotering.Rows[0]["VareKøbFinansNr"]) == "")
                                                        tl["VareSalgsFinansNr"] = err_account;

                                                    if (Convert.ToString(dt_Kotering.Rows[0]["LagerRegFinansNr"]) == "")
                                                        tl["VareForbrugFinansNr"] = err_account;

                                                    if (Convert.ToString(dt_Kotering.Rows[0]["LagerFinansNr"]) == "")
                                                        tl["LagerFinansNr"] = err_account;
                                                }
                                            }
                                            catch
                                            {
                                                tl["VareSalgsFinansNr"] = err_account;
                                                tl["VareForbrugFinansNr"] = err_account;
                                                tl["LagerFinansNr"] = err_account;
                                            }
                                        }
                                        catch
                                        {
                                            return_val = false;
                                            // The message names the LandaroItemNumber; the row is
                                            // still inserted afterwards and the result is set to
                                            // true at its end.
                                            LandaroMessageBox.Show("Varegruppe købskontering på vare nr. " + dr["LandaroItemNumber"] + " findes ikke !!!");
                                        }

                                        // VareNr comes from the product row as stored, not from
                                        // the LandaroItemNumber text.
                                        tl["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                                        tl["Enhed"] = (dt_product.Rows[0]["Enhedsalg"].ToString() != "" ? dt_product.Rows[0]["Enhedsalg"].ToString() : "");

                                        // The (int) casts and the int.Parse on Varetype below
                                        // throw for values of another type or text that is not
                                        // numeric, sending the row to the catch before its insert.
                                        tl["VareMomsKode"] = (dt_product.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)dt_product.Rows[0]["Kobsmomskode"] : 0);
                                        tl["VareGruppe"] = (dt_product.Rows[0]["Gruppe"] != DBNull.Value ? (int)dt_product.Rows[0]["Gruppe"] : 0);

                                        if (int.Parse(dt_product.Rows[0]["Varetype"].ToString()) == (int)LagerVareTyper.Stykliste)
                                        {
                                            if (generally_settings.auto_recalc_stykliste)
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = GlobalFunctionsFunc.CalculateKostPrisStykliste((string)tl["VareNr"]);
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                            else
                                            {
                                                try
                                                {
                                                    tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                                }
                                                catch
                                                {
                                                    tl["ItemPrics"] = ((decimal)0.00);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            try
                                            {
                                                tl["ItemPrics"] = (dt_product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKost"] : ((decimal)0.00));
                                            }
                                            catch
                                            {
                                                tl["ItemPrics"] = ((decimal)0.00);
                                            }
                                        }

                                        // Lagerkode is unboxed with (int), so DBNull or a non-int
                                        // value throws and the row is not inserted.
                                        tl["LagerKode"] = (int)dt_product.Rows[0]["Lagerkode"];
                                        tl["Lokation"] = System.Convert.ToString(dt_product.Rows[0]["Lokation"]);
                                        string current_Lokation = dt_product.Rows[0]["Lokation"].ToString();
                                        tl["TransportMaade"] = System.Convert.ToString(dt_product.Rows[0]["Transportmaade"]);

                                        try
                                        {
                                            tl["list_price"] = (dt_product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)dt_product.Rows[0]["StdKostDiscount"] : ((decimal)0.00));
                                        }
                                        catch
                                        {
                                            tl["list_price"] = ((decimal)0.00);
                                        }

                                        var XXMomsPct = dt_header.Rows[0]["MomsPct"];
                                        decimal Moms_pct = 0;
                                        // VAT uses the header MomsPct and the product's
                                        // Kobsmomskode; TryParse always runs here and writes 0 on
                                        // failure, so a blank Kobsmomskode acts as code 0.
                                        decimal.TryParse(Convert.ToString(XXMomsPct), out Moms_pct);

                                        int extraMomskode = -1;
                                        if (dt_product.Rows.Count != 0)
                                            int.TryParse(dt_product.Rows[0]["Kobsmomskode"].ToString(), out extraMomskode);

                                        if (Moms_pct > decimal.Zero && extraMomskode >= 0)
                                        {
                                            if (extraMomskode == 0 && Moms_pct > decimal.Zero) //moms af
                                            {
                                                tl["MomsPct"] = Moms_pct;

                                                // Code 0 adds VAT on top: TotalAmount 1000 at 25
                                                // gives Moms 250.00, rounded to 2 decimals with
                                                // midpoints away from zero.
                                                decimal ItemTotalMoms2 = (dec_total2) * Moms_pct / 100;
                                                tl["Moms"] = Math.Round(ItemTotalMoms2, 2, MidpointRounding.AwayFromZero);
                                            }
                                            else if (extraMomskode == 1 && Moms_pct > decimal.Zero) //moms til
                                            {
                                                tl["MomsPct"] = Moms_pct;
                                                // Code 1 extracts VAT from an inclusive total: 1250
                                                // − 1250 / 1.25 = 250.00. Codes other than 0, 1 and
                                                // 2 with a positive rate leave MomsPct and Moms
                                                // unwritten.
                                                decimal beregningsgrundlag = dec_total2 - (dec_total2 / (decimal.One + Moms_pct / 100));
                                                tl["Moms"] = Math.Round(beregningsgrundlag, 2, MidpointRounding.AwayFromZero); ;
                                            }
                                            else if (extraMomskode == 2) //momsfri
                                            {
                                                tl["MomsPct"] = (decimal)0;
                                                tl["Moms"] = (decimal)0; ;
                                            }
                                        }
                                        else
                                        {
                                            // A header rate of 0 or less, or a negative
                                            // Kobsmomskode, gives zero VAT on the line.
                                            tl["MomsPct"] = (decimal)0;
                                            tl["Moms"] = (decimal)0;
                                        }
                                    }
                                }
                                else if (forLinieType == SalesLineTypes.Tekst)
                                {
                                    // Text lines take their description from Description only.
                                    if (!string.IsNullOrEmpty(dr["Description"].ToString()))
                                        tl["Betegnelse"] = dr["Description"].ToString();

                                    // The unit price follows the item rule without the StdKost
                                    // fallback, so it stays 0 with blank Price and a zero
                                    // TotalAmount or Quantity.
                                    decimal dec_pris = ((decimal)0.00); // stykpris
                                    if (!decimal.TryParse(dr["Price"].ToString(), out dec_pris))
                                    {
                                        decimal dec_total = ((decimal)0.00);
                                        decimal.TryParse(dr["TotalAmount"].ToString(), out dec_total);

                                        if (dec_total != decimal.Zero && qty != decimal.Zero)
                                            dec_pris = dec_total / qty;
                                    }

                                    tl["Pris"] = dec_pris;

                                    tl["sales_price"] = (decimal)0.00;
                                    tl["list_price"] = (decimal)0.00;

                                    decimal dec_total2 = ((decimal)0.00);
                                    if (!decimal.TryParse(dr["TotalAmount"].ToString(), out dec_total2))
                                        dec_total2 = qty * dec_pris;

                                    tl["Ialt"] = dec_total2;

                                    // Text lines store the LandaroItemNumber text as VareNr, and
                                    // their item, account and stock fields are blanked.
                                    tl["VareNr"] = dr["LandaroItemNumber"].ToString();
                                    tl["Enhed"] = "";
                                    tl["VareMomsKode"] = 0;
                                    tl["VareGruppe"] = 0;
                                    tl["ItemPrics"] = 0;

                                    tl["VareSalgsFinansNr"] = "";
                                    tl["VareForbrugFinansNr"] = "";
                                    tl["LagerFinansNr"] = "";

                                    tl["LagerKode"] = 0;
                                    tl["Lokation"] = "";
                                    tl["TransportMaade"] = "";

                                    tl["HovedVareNr"] = "";
                                    tl["OrdreAntal"] = 0;
                                    tl["LevAntal"] = 0;
                                    tl["RestAntal"] = 0;

                                    tl["InColli"] = false;
                                    tl["c_date"] = DateTime.Now;
                                    tl["c_by"] = GlobalVar._CurrentUserId;
                                    tl["arbj_proj_type"] = 0;
                                    tl["line_action"] = 0;
                                    tl["Employee_id"] = GlobalVar._CurrentMedarbejderId;

                                    DataTable dt_kotering = new DataTable();
                                    // LandaroItemNumber is looked up as a finance account; a
                                    // Momskode containing "moms" in any case applies the header
                                    // rate without rounding, so 400 at 25 gives 100, any other
                                    // Momskode gives 0, and no account row leaves VAT unwritten.
                                    dt_kotering = DBFinansKontiFunc.GetFinanskonto(dr["LandaroItemNumber"].ToString());

                                    if (dt_kotering.Rows.Count != 0)
                                    {
                                        string sales_CR_Code = dt_kotering.Rows[0]["Momskode"].ToString();

                                        var VarMoms = dt_header.Rows[0]["MomsPct"];
                                        decimal decVarMom = decimal.Zero;
                                        decimal.TryParse(System.Convert.ToString(VarMoms), out decVarMom);

                                        if (sales_CR_Code.ToLower().Contains("moms"))
                                        {
                                            tl["MomsPct"] = decVarMom;
                                            tl["Moms"] = (dec_total2 * decVarMom / 100);
                                        }
                                        else
                                        {
                                            tl["MomsPct"] = (decimal)0;
                                            tl["Moms"] = (decimal)0.00;
                                        }

                                    }
                                }

                                // The row must be in dt before DoInsert, which works on the table
                                // passed to it.
                                dt.Rows.Add(tl);

                                // The returned id has to be on the row before the inventory call
                                // receives tl and before DoUpdate, which is keyed on id.
                                tl["id"] = DbFunctionsAll.DoInsert(dt, 0, 1, true);

                                string current_VareNr = tl["VareNr"].ToString();
                                string current_Hvd_Linie_Id = tl["id"].ToString();
                                string current_LagerKode = tl["LagerKode"].ToString();
                                order_processing current_order_line_status = order_processing.to_processing;
                                long identification_id = 0;
                                string KursInput = dt_header.Rows[0]["Kurs"].ToString();
                                decimal cur_currency_rate = 0;
                                // Kurs is turned into text and parsed back in the same culture; if
                                // that fails, the rate passed on is 0.
                                decimal.TryParse(Convert.ToString(KursInput), out cur_currency_rate);

                                // Records the inventory side with status Kreditorfaktura_17 and
                                // the header's creditor and currency; only a true result stores
                                // the returned identification_id and saves it with DoUpdate.
                                if (InventoryFunctions.inven_transactions_from_order_lines(
                                    tl,
                                    true,
                                    current_order_line_status,
                                    Inven_trans_line_status.Kreditorfaktura_17,
                                    0,
                                    (decimal)0.00,
                                    ref identification_id,
                                    dt_header.Rows[0]["FakKundeNr"].ToString(),
                                    dt_header.Rows[0]["FakKundeNavn"].ToString(),
                                    1,
                                    dt_header.Rows[0]["Valuta"].ToString(),
                                    cur_currency_rate,
                                    0,
                                    d.da,
                                    d.cn
                                    ))
                                {
                                    tl["identification_id"] = identification_id;
                                    DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
                                }

                                // Set for each row that reaches this point, whatever the inventory
                                // call returned.
                                return_val = true;
                            }
                            else
                            {
                                // An empty LandaroItemNumber makes the result false unless a later
                                // row sets it back to true.
                                return_val = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown through DebugErrorDialoge and the loop goes on; a
                            // line that threw after DoInsert stays inserted.
                            Log_files.DebugErrorDialoge("", ex);
                            return_val = false;
                        }
                    }

                }
            }

            return return_val;
        }

    }
}
