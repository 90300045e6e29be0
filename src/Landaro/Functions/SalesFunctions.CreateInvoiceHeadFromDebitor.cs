/*
 * Builds a one-row sales document head (table FAKHVD_TMP) from the first row of a debtor table,
 * fills every column with defaults or with values copied from that row, and then inserts it either
 * directly or inside the global SQL transaction. Lookups run in a fixed order: the document
 * number, the VAT account for the standard VAT code and currency, the sales tax codes, the payment
 * terms, the currency rate and, last, the pro forma number for the chosen origin. Each lookup
 * falls back to a zero or empty default when it finds no single match or throws. The caller
 * receives the table together with the document number and the new record id.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using ToolLib;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class SalesFunctions : IDisposable
    {
        /// <summary>
        /// Only row 0 of _dtHvdFrom is read, so it must hold at least one row, or indexing it
        /// throws IndexOutOfRangeException. The table is returned with one row on success and with
        /// no rows if the insert throws, while _bilagsNr and _postId are reported through the out
        /// parameters.
        /// </summary>
        public System.Data.DataTable CreateInvoiceHeadFromDebitor(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, FakturaCreatedFrom _createdFrom, int _projNr, decimal _slutRabatProcent, SqlConnectTranactionsType _sqlType, out int _postId, DateTime annex_date, string _dimension)
        {
            _bilagsNr = 0;
            _postId = 0;

            System.Data.DataTable dt = new System.Data.DataTable();

            // The connection is only held for the schema fetch, which yields an empty table with
            // the FAKHVD_TMP columns so the new row can be built against them.
            using (db_conn _Cdb_conn = new db_conn())
            {
                dt = db_get_empty_tables_func.get_empty_table(_Cdb_conn.da, "FAKHVD_TMP");
            }
            dt.Rows.Clear();
            _bilagsNr = 0;

            // Types 0 to 5 all draw the next number from the same "Temp"/"Salg" series, and any
            // other type leaves _bilagsNr at 0.
            switch (_bilagstype)
            {
                case 0: //Faktura
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 1: //Kreditnota
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 2: //Kontooverført
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 3: //Dækordre
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 4: //Ordre
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
                case 5: //Tilbud
                    _bilagsNr = GlobalFunctions.NummerSerie_Next_No("Temp", "Salg");
                    break;
            }

            // DateTime.MinValue means no date was given, so today's date with the time cut off is
            // used for the document, due and delivery dates.
            if (annex_date == DateTime.MinValue) annex_date= DateTime.Now.Date;

            DataRow dr = dt.NewRow();

            dr["Company"] = GlobalVar.ActiveId;
            dr["BilagsType"] = _bilagstype;
            dr["BilagsNr"] = _bilagsNr;
            dr["Locked"] = false;
            dr["LockedBy"] = "";
            dr["BilagsDato"] = annex_date;
            dr["ForFaldsDato"] = annex_date;
            dr["LeveringsDato"] = annex_date;
            dr["FakKundeNr"] = _dtHvdFrom.Rows[0]["DebitorNr"].ToString();
            dr["FakKundeNavn"] = _dtHvdFrom.Rows[0]["Navn"].ToString();
            dr["FakKundeAtt"] = _dtHvdFrom.Rows[0]["Kontakt"].ToString();
            dr["FakKundeAdr1"] = _dtHvdFrom.Rows[0]["Adresse1"].ToString();
            dr["FakKundeAdr2"] = _dtHvdFrom.Rows[0]["Adresse2"].ToString();
            dr["FakKundePostNr"] = _dtHvdFrom.Rows[0]["PostNr"].ToString();
            dr["FakKundeBy"] = _dtHvdFrom.Rows[0]["Bynavn"].ToString();
            dr["FakKundeGruppe"] = _dtHvdFrom.Rows[0]["Gruppe"].ToString(); ;
            dr["FakKundeFinansKonto"] = "";
            dr["FakKundeDim"] = "";
            // The debtor's Dim value is used only when the caller passes an empty string and the
            // column is not DBNull. A null _dimension is not replaced.
            if (_dimension == "")
                if (_dtHvdFrom.Rows[0]["Dim"] != DBNull.Value)
                    _dimension = _dtHvdFrom.Rows[0]["Dim"].ToString();
            dr["Dim"] = (_dimension != "" ? _dimension : "");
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
            dr["DebPrisKode"] = _dtHvdFrom.Rows[0]["SalgPrisKode"].ToString();
            dr["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();

            string valuta_id = _dtHvdFrom.Rows[0]["Valuta"].ToString();

            // The active standard VAT code is both stored on the head and used, together with the
            // debtor's currency, as the key for the VAT account lookup below.
            int _dk_vat_acc = GlobalVar.ActiveStdMomsKode;
            dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
            // Reminder heads (rykker) always get VAT code 0, and every other origin copies the
            // debtor's VAT code.
            if (_createdFrom == FakturaCreatedFrom.rykker)
            {
                dr["MomsKode"] = 0;
            }
            else
            {

                dr["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();
            }

            System.Data.DataTable dsVat = new System.Data.DataTable();

            using (db_conn _Cdb_conn = new db_conn())
            {
                dsVat = db_VAT_accounts_func.get_VAT_account(_dk_vat_acc, valuta_id, _Cdb_conn.da);
            }
            // The VAT rate is taken from the VAT account only when the lookup returns exactly one
            // row and the head's VAT code is above zero. Zero rows, several rows, a code of 0 or
            // any exception while reading give 0.00.
            if (_createdFrom == FakturaCreatedFrom.rykker)
            {
                dr["MomsPct"] = new decimal(0, 0, 0, false, 2);
            }
            else
            {
                if (dsVat.Rows.Count == 1)
                {
                    try
                    {
                        if ((int)dr["MomsKode"] > 0)
                        {
                            dr["MomsPct"] = (decimal)dsVat.Rows[0]["MomsPct"];
                        }
                        else
                        {
                            dr["MomsPct"] = new decimal(0, 0, 0, false, 2);
                        }
                    }
                    catch
                    {
                        dr["MomsPct"] = new decimal(0, 0, 0, false, 2);
                    }
                }
                else
                {
                    dr["MomsPct"] = new decimal(0, 0, 0, false, 2);
                }
            }
            System.Data.DataTable tax_code = new System.Data.DataTable();

            // Only sales tax codes are loaded. If any exist and the head has a tax_code column,
            // the debtor's tax code can set tax_code and override the VAT rate chosen above.
            tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.salg, da);
            if (tax_code.Rows.Count > 0)
            {
                int tax_code_ex_vat = 0;

                DataTable source_tax_code_tmp = new DataTable("tax_code_tmp");

                int tax_code_tmp_id = 0;               

                if (tax_code_ex_vat > 0)
                {
                    tax_code_tmp_id = tax_code_ex_vat;

                }

                // The constructor with lo 0 and scale 2 gives 0.00, the zero with two decimals
                // used for every amount default in this method.
                decimal vat_rate_v = new decimal(0, 0, 0, false, 2);

                if (GlobalFunctionsFunc.ContainColumn("tax_code", dt) && tax_code.Rows.Count > 0)
                {
                    source_tax_code_tmp = tax_code.Copy();
                    source_tax_code_tmp.Clear();

                    // The debtor's vat_code is parsed, and a value that is not a positive integer
                    // stores DBNull in tax_code.
                    if (tax_code_tmp_id <= 0)
                    {
                        if (_dtHvdFrom.Rows[0]["vat_code"] != null)
                        {
                            int.TryParse(_dtHvdFrom.Rows[0]["vat_code"].ToString(), out tax_code_tmp_id);

                            if (tax_code_tmp_id > 0)
                            {

                                dr["tax_code"] = tax_code_tmp_id;

                                // For example, vat_code "7" stores 7 in tax_code. If the one
                                // matching row has vat_rate 25 and no vat_import_offset_account,
                                // MomsPct becomes 25, but a non-empty offset account forces
                                // MomsPct to 0.00. If the match is not exactly one row, the rate
                                // stays 0.00.
                                source_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(tax_code, tax_code_tmp_id);

                                if (source_tax_code_tmp != null)
                                {
                                    if (source_tax_code_tmp.Rows.Count == 1)
                                        decimal.TryParse(source_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate_v);
                                    else
                                        vat_rate_v = new decimal(0, 0, 0, false, 2);

                                    string vat_import_offset_account_tmp = "";

                                    if (source_tax_code_tmp.Rows.Count > 0 && source_tax_code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value)
                                        vat_import_offset_account_tmp = source_tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                    if (vat_import_offset_account_tmp != "")
                                        dr["MomsPct"] = new decimal(0, 0, 0, false, 2);
                                    else
                                        dr["MomsPct"] = vat_rate_v;
                                }
                            }
                            else
                                dr["tax_code"] = DBNull.Value;
                        }
                        else dr["tax_code"] = DBNull.Value;
                    }
                    else dr["tax_code"] = DBNull.Value;
                }
            }
            else dr["tax_code"] = DBNull.Value;

            // Any exception while resolving payment terms falls back to terms -1, empty text and a
            // due date equal to the document date.
            try
            {
                // Reminders keep the debtor's payment terms number but always use the fixed text
                // "Netto kontant" and a due date equal to the document date.
                if (_createdFrom == FakturaCreatedFrom.rykker)
                {
                    string betalingskode = "Netto kontant";
                    DateTime forfaldsdato = annex_date;

                    int betalingsbetnr_fi = -1;
                    // int.TryParse sets its result to 0 on failure, so a non-numeric Betalingskode
                    // such as "abc" stores 0, not the -1 it was initialised to.
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out betalingsbetnr_fi);
                    betalingskode = "Netto kontant";
                    dr["BetalBetNr"] = betalingsbetnr_fi;
                    dr["BetalBetTxt"] = betalingskode;
                    dr["ForfaldsDato"] = forfaldsdato;
                }
                else
                {

                    string betalingskode = "";
                    DateTime forfaldsdato = annex_date;
                    int betalingsbetnr_fi = -1;
                    int.TryParse(_dtHvdFrom.Rows[0]["Betalingskode"].ToString(), out betalingsbetnr_fi);
                    // For other origins the payment text is looked up by the parsed terms number.
                    betalingskode = @global.get_payment_text(betalingsbetnr_fi, null);
                    

                    dr["BetalBetNr"] = betalingsbetnr_fi;
                    dr["BetalBetTxt"] = betalingskode;
                    // The due date is computed from annex_date, so a back-dated invoice gets a
                    // due date counted from the invoice date.
                    dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betalingsbetnr_fi, annex_date);
                }
            }
            catch
            {
                dr["BetalBetNr"] = -1;
                dr["BetalBetTxt"] = "";
                dr["ForfaldsDato"] = annex_date;
            }

            System.Data.DataTable dsCur = new System.Data.DataTable();

            // The rate is read from the currency table by the debtor's currency code.
            using (db_conn _Cdb_conn = new db_conn())
            {
                dsCur = db_currency_func.get_currency_by_code(valuta_id, _Cdb_conn.da);
            }
            try
            {
                // Exactly one currency row is required. Otherwise, or if the value cannot be cast
                // to decimal, the rate defaults to new decimal(10000, 0, 0, false, 2), that is
                // 10000 scaled by two decimals, which is 100.00.
                if (dsCur.Rows.Count == 1)
                {
                    dr["Kurs"] = (decimal)dsCur.Rows[0]["Kurs"];
                }
                else
                {
                    dr["Kurs"] = new decimal(10000, 0, 0, false, 2);
                }
            }
            catch
            {
                dr["Kurs"] = new decimal(10000, 0, 0, false, 2);
            }
            // The head starts with every total, including the RV variants, at 0.00, and only the
            // bottom discount percentage comes from the caller.
            dr["Subtotal"] = new decimal(0, 0, 0, false, 2);
            dr["BundRabatPct"] = _slutRabatProcent;
            dr["Fragt"] = new decimal(0, 0, 0, false, 2);
            dr["Momspligtigt"] = new decimal(0, 0, 0, false, 2);
            dr["Moms"] = new decimal(0, 0, 0, false, 2);
            dr["Ialt"] = new decimal(0, 0, 0, false, 2);
            dr["Alfa1"] = "";
            dr["SubtotalRV"] = new decimal(0, 0, 0, false, 2);
            dr["MomspligtigtRV"] = new decimal(0, 0, 0, false, 2);
            dr["MomsRV"] = new decimal(0, 0, 0, false, 2);
            dr["IaltRV"] = new decimal(0, 0, 0, false, 2);

            // Only creation is stamped here, with the current time and user, while the modified
            // date and user stay DBNull.
            dr["m_date"] = System.DBNull.Value;
            dr["c_date"] = System.DateTime.Now;
            dr["m_by"] = System.DBNull.Value;
            dr["c_by"] = GlobalVar._CurrentUserId;

            int _prof_no = 0;
            // The origin sets the Alfa1 label, with the project number appended when it is not
            // zero. For example, abonement with _projNr 42 gives "Abonnement 42", and with 0 gives
            // "Abonnement". An origin not listed leaves Alfa1 empty and sets neither CreatedFrom
            // nor ProFormaNo.
            switch (_createdFrom)
            {

                case FakturaCreatedFrom.abonement:
                    dr["Alfa1"] = (_projNr != 0 ? "Abonnement " + _projNr.ToString() : "Abonnement");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.abonement;

                    // The abonement, service, pos, project and rykker origins each consume the
                    // next number from the company's "Proforma"/"Salg" series.
                    _prof_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    dr["ProFormaNo"] = _prof_no;

                    break;
                case FakturaCreatedFrom.arbejdsordre:
                    dr["Alfa1"] = (_projNr != 0 ? "Arbejdsordre " + _projNr.ToString() : "Arbejdsordre");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.arbejdsordre;
                    
                    // Work orders reuse the source row's ProFormaNo rather than drawing a new one,
                    // and a value that does not parse becomes 0.
                    int.TryParse(_dtHvdFrom.Rows[0]["ProFormaNo"].ToString(), out _prof_no);
                    dr["ProFormaNo"] = _prof_no;

                    break;
                case FakturaCreatedFrom.service:
                    dr["Alfa1"] = (_projNr != 0 ? "Service " + _projNr.ToString() : "Service");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.service;
                    
                    _prof_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);                    
                    dr["ProFormaNo"] = _prof_no;

                    break;
                case FakturaCreatedFrom.pos:
                    dr["Alfa1"] = (_projNr != 0 ? "Pos " + _projNr.ToString() : "Pos");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.pos;
                    
                    _prof_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    
                    dr["ProFormaNo"] = _prof_no;

                    break;
                case FakturaCreatedFrom.project:
                    dr["Alfa1"] = (_projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.project;
                    
                    _prof_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    
                    dr["ProFormaNo"] = _prof_no;

                    break;
                case FakturaCreatedFrom.rykker:
                    dr["Alfa1"] = (_projNr != 0 ? "R-Nota " + _projNr.ToString() : "R-Nota");
                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.rykker;
                    
                    _prof_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", da);
                    
                    dr["ProFormaNo"] = _prof_no;

                    break;
            }

            dr["Alfa2"] = "";
            dr["Alfa3"] = "";
            dr["Alfa4"] = "";
            dr["Alfa5"] = "";
            dr["VægtIalt"] = new decimal(0, 0, 0, false, 2);
            dr["TransaktionsArt"] = "F";
            dr["TransportMåde"] = "";
            dr["ProjNr"] = _projNr;
            dr["KontantRabat"] = new decimal(0, 0, 0, false, 2);
            dr["EkspNr"] = "";
            dr["Kasse"] = "";
            dr["PBSNr"] = "";
            dr["EDato"] = System.DateTime.Now;
            // PDFViaEmail is copied as the raw value, so a DBNull passes through, while the
            // neighbouring email fields are turned into strings.
            dr["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDF"];
            dr["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFMail"].ToString();
            dr["email_s_offer"] = _dtHvdFrom.Rows[0]["email_s_offer"].ToString();
            dr["email_s_order"] = _dtHvdFrom.Rows[0]["email_s_order"].ToString();
            dr["email_s_delivery_note"] = _dtHvdFrom.Rows[0]["email_s_delivery_note"].ToString();
            dr["email_s_book"] = _dtHvdFrom.Rows[0]["email_s_book"].ToString();
            dr["Betalingskontrol"] = "";
            dr["FIK_ID"] = "";
            dr["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
            dr["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();
            dr["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
            dr["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();
            dr["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();
            // The status is always afsluttet and is stored twice, as its description text and as
            // its integer value.
            OrdreStatus ordrestatus = new OrdreStatus();

            ordrestatus = OrdreStatus.afsluttet;
            dr["OrdreStatus"] = SystemEnums.GetDescription(ordrestatus);
            dr["OrdreStatus_id"] = (int)ordrestatus;
            dr["invoice_type"] = 0;
            dr["popuptext_invoice"] = "";

            bool OIO_invoice = false;
            // A missing or non-boolean OIO_invoice value leaves the flag false.
            bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out OIO_invoice);
            dr["OIO_invoice"] = OIO_invoice;

            // Defaults to printing; an empty or non-boolean value keeps printing enabled.
            bool print_invoice = true;
            if (!bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out print_invoice)) print_invoice = true;
            dr["print_invoice"] = print_invoice;

            dr["excise_tax_hvd"] = new decimal(0, 0, 0, false, 2);
            dr["excise_tax_hvd_RV"] = new decimal(0, 0, 0, false, 2);
            dr["is_not_detail_invoice"] = false;
            dr["not_detail_line_text"] = "";
            dr["not_detail_line_amount"] = new decimal(0, 0, 0, false, 2);
            dr["not_detail_line_date"] = DateTime.Now;
            dr["sales_person"] = 0;

            // The row is added and accepted as Unchanged before the table is handed to the insert
            // routines.
            dt.Rows.Add(dr);
            dt.AcceptChanges();
            try
            {
                // In classic mode the insert routine's return value becomes _postId directly, and
                // the id column is not updated.
                if (_sqlType == SqlConnectTranactionsType.classic)
                {
                    int posPost = ToolLib.DbFunctionsAll.DoInsert(dt, 0, 1, true);
                    _postId = posPost;
                }
                else if (_sqlType == SqlConnectTranactionsType.Transactional)
                {
                    // In transactional mode the id is read back as this connection's last
                    // identity, once the insert succeeded, and written into the row.
                    int result_id = ToolLib.DbFunctionsAll.DoInsertTA(dt, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                    _postId = 0;
                    // If the insert reports no success (result 0 or less), no identity is read,
                    // and the row's id is set to 0.
                    if (result_id > 0)
                        int.TryParse(Convert.ToString(new SqlCommand("SELECT @@IDENTITY", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction).ExecuteScalar()), out _postId);
                    dt.Rows[0]["id"] = _postId;
                    dt.AcceptChanges();
                }
            }
            catch
            {
                dt.Rows.Clear();
            }

            return dt;
        }
    }
}
