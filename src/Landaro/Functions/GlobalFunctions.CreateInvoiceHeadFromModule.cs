/*
 * Builds one temporary sales invoice header row in the FAKHVD_TMP table from a single source
 * header row handed over by another module, then inserts it. The method draws a voucher number and
 * copies the customer, delivery, payment and reference fields. It works out the VAT percent, first
 * from the standard VAT account and then from a tax code taken from the source row or the debtor
 * record. It also sets the exchange rate, zeroed totals and text that depends on the origin, then
 * inserts the row either directly or inside the shared global transaction. The voucher number and
 * the new row id come back through out parameters, with a table that holds the row on success and
 * is empty otherwise.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

using System.Net.NetworkInformation;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using System.Drawing.Printing;
using System.Drawing.Imaging;

using System.IO.Compression;

using Landaro.Utilities;

using Status = Landaro.Utilities.SystemEnums.Status;

using Landaro.Parameters;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {

        /// <summary>
        /// _dtHvdFrom must hold exactly one row, or nothing is built and an empty FAKHVD_TMP-shaped
        /// table is returned with both out values 0. _bilagstype values 0 to 5 draw a voucher
        /// number; any other value leaves BilagsNr 0. _projNr goes into ProjNr and the Alfa1 label,
        /// _slutRabatProcent becomes BundRabatPct, and _sqlType picks the insert path.
        /// </summary>
        public DataTable CreateInvoiceHeadFromModule(int _bilagstype, out int _bilagsNr, DataTable _dtHvdFrom, FakturaCreatedFrom _createdFrom, int _projNr,
                               decimal _slutRabatProcent, ProjectInvoiceType _invoiceType, string _popup_text_to_invoice,
                               SqlConnectTranactionsType _sqlType, out int _postId)
        {
            // The connection's data adapter is used for every lookup below, and the using block
            // disposes it when the method returns.
            using (DAL.db_conn dbsqlconnection = new DAL.db_conn())
            {
                // Both out values are set before any branch, so every return path leaves them
                // defined; 0 means no number drawn or no row inserted.
                _bilagsNr = 0;
                _postId = 0;
                // The returned table is created from the FAKHVD_TMP schema up front, so callers
                // get the right columns even when nothing is inserted.
                DataTable dt_ingoing = DAL.db_get_empty_tables_func.get_empty_table(dbsqlconnection.da, "FAKHVD_TMP");
                // Zero or several source rows skip all of the building and the insert.
                if (_dtHvdFrom.Rows.Count == 1)
                {
                    // The debtor row is used later for the fallback tax code and the e-mail
                    // settings; when no debtor matches, those steps are skipped.
                    DataTable dt_deb = DAL.db_debitor_func.get_debitor_by_debitor_no(_dtHvdFrom.Rows[0]["FakKundeNr"].ToString(), dbsqlconnection.da);


                    _bilagsNr = 0;

                    // Each case from 0 to 5 draws the next number from the same "Temp"/"Salg"
                    // series for the active company; any other type keeps 0.
                    switch (_bilagstype)
                    {
                        case 0:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                        case 1:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                        case 2:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                        case 3:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                        case 4:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                        case 5:
                            _bilagsNr = DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Temp", "Salg", dbsqlconnection.da);
                            break;
                    }

                    // NewRow gives a row with the table's columns, but the row is not part of the
                    // table until Rows.Add below.
                    DataRow dr = dt_ingoing.NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["BilagsType"] = _bilagstype;
                    dr["BilagsNr"] = _bilagsNr;

                    dr["Locked"] = false;
                    dr["LockedBy"] = "";
                    // All three dates start as today; the due date is replaced further down from
                    // the payment terms, because DataRow column lookup falls back to a
                    // case-insensitive match.
                    dr["BilagsDato"] = DateTime.Now.Date;
                    dr["ForFaldsDato"] = DateTime.Now.Date;
                    dr["LeveringsDato"] = DateTime.Now.Date;
                    // These copies sit outside any try block, so a source table that lacks one of
                    // these columns makes the indexer throw out of the method; DBNull values
                    // become empty strings through ToString.
                    dr["FakKundeNr"] = _dtHvdFrom.Rows[0]["FakKundeNr"].ToString();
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
                    dr["LevKundeNavn"] = _dtHvdFrom.Rows[0]["LevKundeNavn"].ToString();
                    dr["LevKundeAtt"] = _dtHvdFrom.Rows[0]["LevKundeAtt"].ToString();
                    dr["LevKundeAdr1"] = _dtHvdFrom.Rows[0]["LevKundeAdr1"].ToString();
                    dr["LevKundeAdr2"] = _dtHvdFrom.Rows[0]["LevKundeAdr2"].ToString();
                    dr["LevKundePostNr"] = _dtHvdFrom.Rows[0]["LevKundePostNr"].ToString();
                    dr["LevKundeBy"] = _dtHvdFrom.Rows[0]["LevKundeBy"].ToString();
                    dr["LevKundeGruppe"] = _dtHvdFrom.Rows[0]["LevKundeGruppe"].ToString();
                    dr["LevKundeEmail"] = _dtHvdFrom.Rows[0]["LevKundeEmail"].ToString();
                    dr["LevKundeTlf"] = _dtHvdFrom.Rows[0]["LevKundeTlf"].ToString();
                    dr["LevKundeMobil"] = _dtHvdFrom.Rows[0]["LevKundeMobil"].ToString();
                    dr["Levering"] = _dtHvdFrom.Rows[0]["Levering"].ToString();
                    dr["OrdreNr"] = _dtHvdFrom.Rows[0]["OrdreNr"].ToString();
                    dr["DebPrisKode"] = _dtHvdFrom.Rows[0]["DebPrisKode"].ToString();
                    dr["Valuta"] = _dtHvdFrom.Rows[0]["Valuta"].ToString();

                    // The currency code is kept for both the VAT account lookup and the
                    // exchange-rate lookup.
                    string valuta = _dtHvdFrom.Rows[0]["Valuta"].ToString();
                    
                    // The standard VAT account comes from global settings; it is stored on the
                    // header and used to find the base VAT percent.
                    int intStdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                    dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    dr["MomsKode"] = _dtHvdFrom.Rows[0]["MomsKode"].ToString();

                    DataTable dt_momsPct = new DataTable();
                    dt_momsPct = DAL.db_VAT_accounts_func.get_VAT_account(intStdMomsKtoNr, valuta, dbsqlconnection.da);
                    // Only a single matching VAT account yields a rate; none or several give 0.
                    if (dt_momsPct.Rows.Count == 1)
                    {
                        try
                        {
                            // A MomsKode of zero or less means no VAT. If the stored value is not
                            // a boxed int, the cast throws and the catch sets 0.
                            if ((int)dr["MomsKode"] > 0)
                            {
                                dr["MomsPct"] = (decimal)dt_momsPct.Rows[0]["MomsPct"];
                            }
                            else 
                            {
                                dr["MomsPct"] = 0.00M;
                            }
                            
                        }
                        catch
                        {
                            dr["MomsPct"] = 0.00M;
                        }
                    }
                    else
                    {
                        dr["MomsPct"] = 0.00M;
                    }


                    DataTable    dt_mva_tax = new DataTable();
                    // All sales tax codes are loaded; when there are none, tax_code is set to
                    // DBNull and the MomsPct from the VAT account stands.
                    dt_mva_tax = DAL.db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.sales_vat, da);

                    if (dt_mva_tax.Rows.Count > 0)
                    {
                        int _current_tax_code = 0;
                        // A missing or non-numeric source tax code leaves 0, which makes the
                        // debtor's code the fallback below.
                        if (_dtHvdFrom.Rows[0]["tax_code"] != System.DBNull.Value)
                            int.TryParse(_dtHvdFrom.Rows[0]["tax_code"].ToString(), out _current_tax_code);

                        DataTable _found_tax_code = new DataTable("tax_code_tmp");
                        int _find_id = 0;
                        if (_current_tax_code > 0)
                            _find_id = _current_tax_code;

                           decimal _vat_code_rate = 0.00M;
                         

                            // The tax-code override only runs when FAKHVD_TMP has a tax_code
                            // column; otherwise MomsPct keeps the value from the VAT account.
                            if (GlobalFunctionsFunc.ContainColumn("tax_code", dt_ingoing) && dt_mva_tax.Rows.Count > 0)
                            {
                                // Copying and then clearing gives an empty table with the tax-code
                                // schema as a starting value.
                                _found_tax_code = dt_mva_tax.Copy();
                                _found_tax_code.Clear();
                                // An explicit tax code on the source row takes precedence over the
                                // debtor's code.
                                if (_find_id > 0)
                                {
                                    // When the lookup returns null, MomsPct keeps its earlier
                                    // value.
                                    _found_tax_code = DAL.db_tax_code_func.get_tax_code_from_table(dt_mva_tax, _find_id);
                                    if (_found_tax_code != null)
                                    {
                                        // The rate is taken only from exactly one matching row;
                                        // otherwise it is 0.
                                        if (_found_tax_code.Rows.Count == 1)
                                            decimal.TryParse(_found_tax_code.Rows[0]["vat_rate"].ToString(), out _vat_code_rate);
                                        else
                                            _vat_code_rate = 0.00M;

                                        string _vat_offset_account_text = "";
                                        if (_found_tax_code.Rows.Count > 0 && _found_tax_code.Rows[0]["vat_import_offset_account"] != System.DBNull.Value)
                                            _vat_offset_account_text = _found_tax_code.Rows[0]["vat_import_offset_account"].ToString();
                                        // A non-empty vat_import_offset_account forces 0%. For
                                        // example, a code with vat_rate 25 gives MomsPct 25
                                        // without an offset account and 0 with one.
                                        if (_vat_offset_account_text != "")
                                            dr["MomsPct"] = 0.00M;
                                        else
                                            dr["MomsPct"] = _vat_code_rate;
                                    }

                                }
                                else if (_find_id <= 0)
                                {
                                    // This fallback uses the debtor's vat_code. Unlike the branch
                                    // above, this path writes the chosen code into tax_code, and a
                                    // missing or non-positive code sets tax_code to DBNull.
                                    if (dt_deb.Rows.Count > 0 && dt_deb.Rows[0]["vat_code"] != System.DBNull.Value)
                                    {
                                        int.TryParse(dt_deb.Rows[0]["vat_code"].ToString(), out _find_id);
                                        if (_find_id > 0)
                                        {
                                            dr["tax_code"] = _find_id;

                                            _found_tax_code = DAL.db_tax_code_func.get_tax_code_from_table(dt_mva_tax, _find_id);
                                            if (_found_tax_code != null)
                                            {
                                                if (_found_tax_code.Rows.Count == 1)
                                                    decimal.TryParse(_found_tax_code.Rows[0]["vat_rate"].ToString(), out _vat_code_rate);
                                                else
                                                    _vat_code_rate = 0.00M;

                                                string _vat_offset_account_text = "";
                                                if (_found_tax_code.Rows.Count > 0 && _found_tax_code.Rows[0]["vat_import_offset_account"] != System.DBNull.Value)
                                                    _vat_offset_account_text = _found_tax_code.Rows[0]["vat_import_offset_account"].ToString();
                                                if (_vat_offset_account_text != "")
                                                    dr["MomsPct"] = 0.00M;
                                                else
                                                    dr["MomsPct"] = _vat_code_rate;

                                            }
                                        }
                                        else
                                            dr["tax_code"] = System.DBNull.Value;
                                    }
                                    else
                                        dr["tax_code"] = System.DBNull.Value;
                                }
                                else
                                    dr["tax_code"] = System.DBNull.Value;
                             }
                            
                    }
                    else
                        dr["tax_code"] = System.DBNull.Value;

                    // Any exception while setting the payment terms resets them to number -1,
                    // empty text and a due date of today.
                    try
                    {
                        string _payment_text = "";
                        DateTime _newdueDate = DateTime.Today;
                        int _paymentno = -1;

                        // int.TryParse sets the output to 0 on failure, so a non-numeric
                        // BetalBetNr ends up as 0, not the initial -1.
                        int.TryParse(_dtHvdFrom.Rows[0]["BetalBetNr"].ToString(), out _paymentno);
                        _payment_text = @global.get_payment_text(_paymentno);
                       
                            dr["BetalBetNr"] = _paymentno;
                            dr["BetalBetTxt"] = _payment_text;

                            // The due date is derived from the payment-term number, counting from
                            // today.
                            dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_paymentno, DateTime.Today);
                       
                    }
                    catch
                    {
                        dr["BetalBetNr"] = -1;
                        dr["BetalBetTxt"] = "";
                        dr["ForfaldsDato"] = DateTime.Today;
                    }
                   

                    DataTable dt_valuta_kurs = new DataTable();
                    // The exchange rate is used only when exactly one currency row matches; no
                    // match, several matches or a value that is not a decimal gives 100.
                    dt_valuta_kurs = DAL.db_currency_func.get_currency_by_code(valuta, dbsqlconnection.da);
                    try
                    {
                        if (dt_valuta_kurs.Rows.Count == 1)
                        {
                            dr["Kurs"] = (decimal)dt_valuta_kurs.Rows[0]["Kurs"];
                        }
                        else
                        {
                            dr["Kurs"] = 100.00M;
                        }

                    }
                    catch
                    {
                        dr["Kurs"] = 100.00M;
                    }

                    // All amounts start at zero; only the end discount percent comes from the
                    // caller.
                    dr["Subtotal"] = 0.00M;
                    dr["BundRabatPct"] = _slutRabatProcent;
                    dr["Fragt"] = 0.00M;
                    dr["Momspligtigt"] = 0.00M;
                    dr["Moms"] = 0.00M;
                    dr["Ialt"] = 0.00M;
                    dr["Alfa1"] = "";
                    dr["SubtotalRV"] = 0.00M;
                    dr["MomspligtigtRV"] = 0.00M;
                    dr["MomsRV"] = 0.00M;
                    dr["IaltRV"] = 0.00M;

                    // Audit fields mark the row as created now by the current user, with the
                    // modified fields left null.
                    dr["m_date"] = System.DBNull.Value;
                    dr["c_date"] = DateTime.Now;
                    dr["m_by"] = System.DBNull.Value;
                    dr["c_by"] = GlobalVar._CurrentUserId;

                    // The origin sets the Alfa1 label and CreatedFrom. For example, from_workorder
                    // with _projNr 123 gives "Arbejdsordre 123", and with 0 just "Arbejdsordre".
                    // An origin not listed leaves Alfa1 empty and CreatedFrom unset.
                    switch (_createdFrom)
                    {
                        case FakturaCreatedFrom.from_service_subscription:
                            dr["Alfa1"] = _projNr != 0 ? "Abonnement " + _projNr.ToString() : "Abonnement";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_service_subscription;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.from_workorder:

                            // The work-order settings are loaded for the active company and user
                            // before wo_titel_to_text2 is read.
                            workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                            dr["Alfa1"] = _projNr != 0 ? "Arbejdsordre " + _projNr.ToString() : "Arbejdsordre";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_workorder;
                            dr["Dim"] = _dtHvdFrom.Rows[0]["Dim"].ToString();

                            if (workorder_settings.wo_titel_to_text2)
                            {
                                try
                                {
                                    // A work-order title longer than 40 characters is cut to its
                                    // first 40, and trailing spaces are trimmed. An empty title
                                    // falls back to the source Alfa3, and a missing OpgTitle
                                    // column is handled by the catch the same way.
                                    string _titel_wo = _dtHvdFrom.Rows[0]["OpgTitle"].ToString();
                                    string _title_text = "";
                                    if (_titel_wo != "")
                                    {
                                        if (_titel_wo.Length > 40)
                                            _title_text = _titel_wo.Substring(0, 40);
                                        else
                                            _title_text = _titel_wo;
                                    }
                                    else
                                        _title_text = _dtHvdFrom.Rows[0]["Alfa3"].ToString();

                                    dr["Alfa3"] = _title_text.TrimEnd();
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

                            break;
                        
                        case FakturaCreatedFrom.from_customers_service:
                            dr["Alfa1"] = _projNr != 0 ? "Service " + _projNr.ToString() : "Service";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_customers_service;
                            dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;
                        case FakturaCreatedFrom.from_pos:
                            dr["Alfa1"] = _projNr != 0 ? "Pos " + _projNr.ToString() : "Pos";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_pos;
                             dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;

                        case FakturaCreatedFrom.from_project:
                            dr["Alfa1"] = _projNr != 0 ? "Projekt " + _projNr.ToString() : "Projekt";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_project;
                            // Only the project origin links the new header back to the source row
                            // through hvd_id.
                            dr["hvd_id"] = _dtHvdFrom.Rows[0]["id"];
                             dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;

                        case FakturaCreatedFrom.from_r_note:

                               dr["Alfa1"] = _projNr != 0 ? "R-Nota " + _projNr.ToString() : "R-Nota";
                            dr["CreatedFrom"] = (int)FakturaCreatedFrom.from_r_note;
                             dr["Alfa3"] = _dtHvdFrom.Rows[0]["Alfa3"].ToString();
                            break;

                    }

                    dr["Alfa2"] = _dtHvdFrom.Rows[0]["Alfa2"].ToString();

                    // Values copied as strings are converted by the DataRow to each column's
                    // declared type when assigned.
                    dr["VægtIalt"] = _dtHvdFrom.Rows[0]["VægtIalt"].ToString();
                    dr["TransaktionsArt"] = "F";


                   dr["TransportMåde"] = _dtHvdFrom.Rows[0]["TransportMåde"].ToString();
                    dr["ProjNr"] = _projNr;

                    dr["KontantRabat"] = _dtHvdFrom.Rows[0]["KontantRabat"].ToString();
                    dr["EkspNr"] = _dtHvdFrom.Rows[0]["EkspNr"].ToString();

                   dr["Kasse"] = _dtHvdFrom.Rows[0]["Kasse"].ToString();
                    dr["PBSNr"] = _dtHvdFrom.Rows[0]["PBSNr"].ToString();
                    dr["EDato"] = DateTime.Now;

                    // PDFViaEmail is copied as the raw value, so DBNull stays DBNull.
                    dr["PDFViaEmail"] = _dtHvdFrom.Rows[0]["PDFViaEmail"];
                    bool _pdf_email = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["PDFEmail"].ToString(), out _pdf_email);
                    dr["PDFEmail"] = _dtHvdFrom.Rows[0]["PDFEmail"].ToString();

                    // The debtor's e-mail flags are copied only when the debtor was found;
                    // otherwise the columns keep their defaults.
                    if (dt_deb.Rows.Count != 0)
                    {
                        dr["email_s_offer"] = dt_deb.Rows[0]["email_s_offer"].ToString();
                        dr["email_s_order"] = dt_deb.Rows[0]["email_s_order"].ToString();
                        dr["email_s_delivery_note"] = dt_deb.Rows[0]["email_s_delivery_note"].ToString();
                        dr["email_s_book"] = dt_deb.Rows[0]["email_s_book"].ToString();
                    }

                    bool _oio_invoice = false;
                    // bool.TryParse gives false for anything other than "True" or "False" in any
                    // case, including DBNull rendered as an empty string.
                    bool.TryParse(_dtHvdFrom.Rows[0]["OIO_invoice"].ToString(), out _oio_invoice);
                    dr["OIO_invoice"] = _oio_invoice;
                    bool _print_invoice = false;
                    bool.TryParse(_dtHvdFrom.Rows[0]["print_invoice"].ToString(), out _print_invoice);
                    dr["print_invoice"] = _print_invoice;

                    dr["Betalingskontrol"] = _dtHvdFrom.Rows[0]["Betalingskontrol"].ToString();

                    dr["FIK_ID"] = _dtHvdFrom.Rows[0]["FIK_ID"].ToString();
                   
                    dr["EANNr"] = _dtHvdFrom.Rows[0]["EANNr"].ToString();
                    dr["EANKontakt"] = _dtHvdFrom.Rows[0]["EANKontakt"].ToString();

                    dr["KundeReference"] = _dtHvdFrom.Rows[0]["KundeReference"].ToString();
                    string _ins_ordreref = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();

                        dr["OrdreReference"] = _dtHvdFrom.Rows[0]["OrdreReference"].ToString();

                    dr["FinansKontoNo"] = _dtHvdFrom.Rows[0]["FinansKontoNo"].ToString();
                    OrdreStatus orderStatus = 0;

                    // The header is always marked konverteret, stored both as the enum's
                    // description text and as its numeric id.
                    orderStatus = OrdreStatus.konverteret;
                    dr["OrdreStatus"] = SystemEnums.GetDescription(orderStatus);
                    dr["OrdreStatus_id"] = (int)orderStatus;

                    dr["invoice_type"] = (int)_invoiceType;
                    
                    dr["popuptext_invoice"] = _popup_text_to_invoice;
                    dr["excise_tax_hvd"] = _dtHvdFrom.Rows[0]["excise_tax_hvd"].ToString();
                    dr["excise_tax_hvd_RV"] = _dtHvdFrom.Rows[0]["excise_tax_hvd_RV"].ToString();
                    // New headers always start as detailed invoices, with no summary line text or
                    // amount.
                    dr["is_not_detail_invoice"] = false;
                    dr["not_detail_line_text"] = "";
                    dr["not_detail_line_amount"] = 0.00M;

                    int _dim_id = 0;
                    // A missing or non-numeric department becomes 0.
                    int.TryParse(_dtHvdFrom.Rows[0]["department"].ToString(),out _dim_id);
                    dr["department"] = _dim_id;

                    // Adding the row and accepting changes leaves the table with exactly one
                    // unchanged row before the insert.
                    dt_ingoing.Rows.Add(dr);
                    dt_ingoing.AcceptChanges();


                    //Insert into table
                    try
                    {
                        // Only the two listed transaction types insert; any other value skips the
                        // insert, leaves _postId at 0 and still returns the built row.
                        if (_sqlType == SqlConnectTranactionsType.without_transaction)
                        {
                            // Without a transaction, the id returned by the insert helper is used
                            // directly as the post id.
                            int post_id = ToolLib.DbFunctionsAll.DoInsert(dt_ingoing, 0, 1, true);
                            _postId = post_id;
                        }
                        else if(_sqlType == SqlConnectTranactionsType.with_transaction)
                        {
                              // Inside the global transaction, the helper's return value is not
                              // used; the id is read back from the table's identity and written
                              // into the returned row.
                              int post_id = ToolLib.DbFunctionsAll.DoInsertTA(dt_ingoing, 0, 1, true,
                                              GlobalVar.sqlTransactiontrackingConnection,
                                              GlobalVar.Transaction);
                              _postId = 0;
                              DAL.DB_ToolBox toolBox = new DAL.DB_ToolBox();
                              string last_id = toolBox.GetIdentityFromTable("FAKHVD_TMP");
                              int.TryParse(last_id, out _postId);
                              dt_ingoing.Rows[0]["id"] = _postId;
                              dt_ingoing.AcceptChanges();
                        }
                    }
                    catch
                    {
                        // Any failure during the insert empties the returned table, so callers can
                        // detect failure by its row count.
                        dt_ingoing.Rows.Clear();
                    }

                }
                // The result holds one row after a successful insert and no rows when the source
                // was not a single row or the insert failed.
                return dt_ingoing;
            }
        }

    }


}
