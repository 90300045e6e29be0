/*
 * Builds and saves one work-order header row from data received from the mobile app, and returns
 * the document number it assigned. It first resolves the customer by trying, in turn, the ERP
 * number in the database, then name, CVR and the configured fallback number in the in-memory
 * customer list. The customer's first delivery address, VAT code, payment terms, currency rate and
 * the company's work-order settings then fill the row. The row goes into an empty OPGHVD_TMP table
 * bound through a DataSet and BindingSource, which DbFunctionsAll.DoInsertUpdateCancel saves. A
 * saved order may then be linked to a project.
 */
using System;
using System.Web;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Net.Http;
using System.Data;
using Landaro.Parameters;
using Landaro.DAL;
using ToolLib;
using Landaro.Utilities;
using Landaro.ImportDef;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities.EF;
using System.Web.Script.Serialization;
using Landaro.Functions;

namespace Landaro.ThirdParty.Apacta
{
    public partial class runs
    {
        /// <summary>
        /// Returns the work-order document number drawn from the "Arbejdsordre" series. When no
        /// customer is found, the order is still saved with placeholder customer fields, and a line
        /// naming that number is appended to error_msg.
        /// </summary>
        private static int add_work_order_header(List<get_ordre_header> json_Obj, db_conn conn, string contact_id, string mobil_id, DateTime created, string name, string description, string start_time, string created_by_id, int OPGStatus, ref string error_msg)
        {
            int ret = 0;
            string global_Currency = GlobalVar.ActiveStdValuta;
            DataTable dt = new DataTable();
            get_ApactaDebitor _debitor = new get_ApactaDebitor(null);
            List<Landaro.Utilities.EF.Debitor> lst = new List<Landaro.Utilities.EF.Debitor>();
            _debitor = new get_ApactaDebitor(contact_id);
            // kig efter debitor ud fra contact_id = erp_id
            if (!String.IsNullOrEmpty(contact_id)) dt = db_debitor_func.get_debitor_by_debitor_no(_debitor.erp_id, conn.da);
            // kig efter debitor ud fra name
            if (dt.Rows.Count == 0 && !String.IsNullOrEmpty(_debitor.name)) lst = InMemoryLists.Customers().Where(w => w.Navn.ToLower() == _debitor.name.ToLower()).ToList();
            // kig efter debitor ud fra cvr
            if (dt.Rows.Count == 0 && lst.Count == 0 && !String.IsNullOrEmpty(_debitor.cvr)) lst = InMemoryLists.Customers().Where(w => w.SECVR.ToLower() == _debitor.cvr.ToLower()).ToList();
            // kig ved fallback debitor nummer
            if (dt.Rows.Count == 0 && lst.Count == 0 && !String.IsNullOrEmpty(company_settings.mobil_app_fallback_customer)) lst = InMemoryLists.Customers().Where(w => w.DebitorNr.ToLower() == company_settings.mobil_app_fallback_customer.ToLower()).ToList();

            // List matches are turned into a "Debitor" table so the code below reads dt.Rows[0]
            // the same way whichever lookup matched; with several matches only the first row is
            // used.
            if (lst.Count > 0)
                dt = ListConverter.ListConverter_ToDataTable(lst, "Debitor");
            bool debitor_found = false;
            if (dt.Rows.Count != 0) debitor_found = true;


            DataTable dtOPGHVD_TMP = db_work_order_func.get_OPGHVD_TMP_tbl_structure(conn.da);

            var JTableOPGHVD_TMP = new BindingSource();

            var ds = new DataSet();
            // AcceptChanges marks whatever the table holds as unchanged, so the row added later is
            // the pending insert at save time. DataMember must match the table's name for the
            // BindingSource to bind to it.
            ds.Tables.Add(dtOPGHVD_TMP);
            ds.AcceptChanges();
            JTableOPGHVD_TMP.DataSource = ds;
            JTableOPGHVD_TMP.DataMember = "OPGHVD_TMP";

            int _BilagsType = 0;
            // Drawn before the row is built, so a number is taken from the series even if the save
            // later fails.
            ret = db_global_func.get_next_doc_no_series("Arbejdsordre", "Arbejdsordre", conn.da);

            DataTable dt_employees = db_employees_func.get_all_employees_by_active_status(active_status.Active, conn.da);

            DataTable dt_address = new DataTable();
            var aFakeAddressExist = false;

            // Only the first delivery address is used. Any exception leaves dt_address empty and
            // the flag false, so the delivery fields are blanked.
            if (debitor_found)
            {
                // kig om debitor har adresser, da det så skal bruges når arbejdsordre / servicesagen oprttes
                try
                {
                    var source_address = db_addresses_func.get_address_by_type(dt.Rows[0]["DebitorNr"].ToString(), "debitor", AddresseTypes.Leveringsaddresse, conn.da);
                    // Copied so the address data stays separate from the table the lookup
                    // returned.
                    dt_address = source_address.Copy();
                    if (source_address.Rows.Count != 0)
                        aFakeAddressExist = true;
                    else
                        aFakeAddressExist = false;
                }
                catch
                {
                }
            }

            DataRow newRow = dtOPGHVD_TMP.NewRow();
            newRow["mobil_id"] = mobil_id;
            newRow["Company"] = GlobalVar.ActiveId;
            newRow["BilagsType"] = _BilagsType;
            newRow["BilagsNr"] = ret;
            newRow["Locked"] = false;
            newRow["LockedBy"] = "";
            newRow["BilagsDato"] = created;
            // DataTable column lookup falls back to a case-insensitive match, so the value set
            // here is replaced by the ForfaldsDato assignment in the payment-terms block.
            newRow["ForFaldsDato"] = DateTime.Now.Date;
            newRow["LeveringsDato"] = DateTime.Now.Date; ;
            if (debitor_found)
            {
                newRow["FakKundeNr"] = dt.Rows[0]["DebitorNr"].ToString();
                newRow["SECVR"] = dt.Rows[0]["SECVR"].ToString();
                newRow["FakKundeNavn"] = dt.Rows[0]["Navn"].ToString();
                newRow["FakKundeAtt"] = dt.Rows[0]["Kontakt"].ToString();
                newRow["FakKundeAdr1"] = dt.Rows[0]["Adresse1"].ToString();
                newRow["FakKundeAdr2"] = dt.Rows[0]["Adresse2"].ToString();
                newRow["FakKundePostNr"] = dt.Rows[0]["PostNr"].ToString();
                newRow["FakKundeBy"] = dt.Rows[0]["Bynavn"].ToString();
                newRow["FakKundeLand"] = dt.Rows[0]["Land"].ToString();
                newRow["FakKundeGruppe"] = dt.Rows[0]["Gruppe"].ToString();
                newRow["PDFEmail"] = dt.Rows[0]["Email"].ToString();
                newRow["EANNr"] = dt.Rows[0]["EANNr"].ToString();
                newRow["EANKontakt"] = dt.Rows[0]["EANKontakt"].ToString();
            }
            else
            {
                // Keeps the incoming ERP id, CVR, address, city and email so the unmatched
                // customer can still be identified on the order.
                newRow["FakKundeNr"] = _debitor.erp_id;
                newRow["SECVR"] = _debitor.cvr;
                // Worked example: ret 1042, name "Hansen", erp_id "77" gives "debitor Hansen (77)
                // findes ikke" here and "(1042) - debitor Hansen (77) findes ikke" in error_msg.
                newRow["FakKundeNavn"] = "debitor " + _debitor.name + " (" + _debitor.erp_id + ") findes ikke";
                newRow["FakKundeAtt"] = "";
                newRow["FakKundeAdr1"] = _debitor.address;
                newRow["FakKundeAdr2"] = "";
                newRow["FakKundePostNr"] = "";
                newRow["FakKundeBy"] = _debitor.city;
                newRow["FakKundeLand"] = "";
                newRow["PDFEmail"] = _debitor.email;
                newRow["EANNr"] = "";
                newRow["EANKontakt"] = "";
                error_msg += "(" + ret.ToString() + ") - debitor " + _debitor.name + " (" + _debitor.erp_id + ") findes ikke" + Environment.NewLine;
            }
            newRow["KundeReference"] = "";
            newRow["FakKundeFinansKonto"] = "";
            newRow["FakKundeDim"] = "";
            // Delivery fields come from the first delivery address when one exists and are
            // otherwise empty. LevKundeNr stays empty either way.
            if (aFakeAddressExist)
            {
                newRow["LevKundeNr"] = "";
                newRow["LevKundeNavn"] = dt_address.Rows[0]["name"];
                newRow["LevKundeAtt"] = dt_address.Rows[0]["att"];
                newRow["LevKundeAdr1"] = dt_address.Rows[0]["addr_1"];
                newRow["LevKundeAdr2"] = dt_address.Rows[0]["addr_2"];
                newRow["LevKundePostNr"] = dt_address.Rows[0]["zipcode"];
                newRow["LevKundeBy"] = dt_address.Rows[0]["city"];
                newRow["LevKundeGruppe"] = 0;
            }
            else if (!aFakeAddressExist)
            {
                newRow["LevKundeNr"] = "";
                newRow["LevKundeNavn"] = "";
                newRow["LevKundeAtt"] = "";
                newRow["LevKundeAdr1"] = "";
                newRow["LevKundeAdr2"] = "";
                newRow["LevKundePostNr"] = "";
                newRow["LevKundeBy"] = "";
                newRow["LevKundeGruppe"] = 0;
            }
            newRow["Levering"] = "";
            newRow["OrdreNr"] = 0;
            if (debitor_found)
            {
                newRow["DebPrisKode"] = dt.Rows[0]["SalgPrisKode"].ToString();
                newRow["Valuta"] = dt.Rows[0]["Valuta"].ToString();
                global_Currency = dt.Rows[0]["Valuta"].ToString();
            }
            if (debitor_found)
                newRow["MomsKode"] = dt.Rows[0]["MomsKode"].ToString();
            else
                newRow["MomsKode"] = 0;
            newRow["StdMomsKtoNr"] = 0;
            // VAT fields are set only when the table has a tax_code column.
            if (dtOPGHVD_TMP.Columns.Contains("tax_code"))
            {
                int vat_code = finance_settings.default_no_vat;
                // int.TryParse writes 0 to vat_code on failure, so an unparsable customer VAT code
                // replaces the default with 0 instead of keeping it.
                if (debitor_found) int.TryParse(Convert.ToString(dt.Rows[0]["vat_code"]), out vat_code);
                var _vat_code = InMemoryLists.VatCodes().Where(v => v.id == vat_code).FirstOrDefault();
                // If the code is not among the known VAT codes, the default sales VAT code is
                // tried next.
                if (_vat_code == null)
                    _vat_code = InMemoryLists.VatCodes().Where(v => v.id == finance_settings.default_sales_vat).FirstOrDefault();
                if (_vat_code != null)
                {
                    newRow["tax_code"] = _vat_code.id;
                    // The rate is applied only for a positive id with no import offset account;
                    // any other code gets 0 percent.
                    if (_vat_code.id > 0 && String.IsNullOrEmpty(_vat_code.vat_import_offset_account))
                        newRow["MomsPct"] = _vat_code.vat_rate;
                    else
                        newRow["MomsPct"] = 0;
                }
                else
                {
                    newRow["MomsPct"] = 0;
                    newRow["tax_code"] = finance_settings.default_sales_vat;
                }
            }
            try
            {
                string s_term_of_payment = "";
                DateTime d_term_of_payment = DateTime.Today;
                // Without a customer, dt has no rows and this throws. Parse and cast failures also
                // throw. Each case lands in the catch, which sets -1, empty text and today's date.
                int i_term_of_payment = int.Parse(dt.Rows[0]["Betalingskode"].ToString());
                s_term_of_payment = Landaro.Functions.global.get_payment_text(i_term_of_payment, null);
                newRow["BetalBetNr"] = (int)dt.Rows[0]["Betalingskode"];
                newRow["BetalBetTxt"] = s_term_of_payment;
                // The due date is computed from today, not from the document date.
                newRow["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(i_term_of_payment, System.DateTime.Today);
            }
            catch
            {
                newRow["BetalBetNr"] = -1;
                newRow["BetalBetTxt"] = "";
                newRow["ForfaldsDato"] = System.DateTime.Today;
            }

            DataTable valuta_dt = new DataTable();
            valuta_dt = db_currency_func.get_currency_by_code(global_Currency, conn.da);
            try
            {
                // Any result other than exactly one currency row, or a failed cast, gives the rate
                // 100.00.
                if (valuta_dt.Rows.Count == 1)
                    newRow["Kurs"] = (decimal)valuta_dt.Rows[0]["Kurs"];
                else
                    newRow["Kurs"] = 100.00m;
            }
            catch
            {
                newRow["Kurs"] = 100.00m;
            }

            newRow["Subtotal"] = 0;
            newRow["BundRabatPct"] = 0;
            newRow["Fragt"] = 0;
            newRow["Momspligtigt"] = 0;
            newRow["Moms"] = 0;
            newRow["Ialt"] = 0;
            newRow["Alfa1"] = "";
            newRow["Alfa2"] = "";
            newRow["Alfa3"] = "";
            newRow["Alfa4"] = "";
            newRow["Alfa5"] = "";
            newRow["VægtIalt"] = 0;
            newRow["TransaktionsArt"] = "F";
            newRow["TransportMåde"] = "";
            newRow["ProjNr"] = 0;
            newRow["KontantRabat"] = 0;
            newRow["EkspNr"] = "";
            newRow["Kasse"] = "";
            newRow["PBSNr"] = "";
            newRow["EDato"] = System.DateTime.Now;
            // These later assignments replace values set in the customer block above; PDFEmail now
            // comes from the PDFMail column instead of Email.
            if (debitor_found) newRow["PDFEmail"] = dt.Rows[0]["PDFMail"];
            newRow["Betalingskontrol"] = "";
            newRow["FIK_ID"] = "";

            if (debitor_found)
            {
                newRow["EANNr"] = dt.Rows[0]["EANNr"];
                newRow["EANKontakt"] = dt.Rows[0]["EANKontakt"];
                newRow["KundeReference"] = dt.Rows[0]["KundeReference"];
                newRow["Dim"] = dt.Rows[0]["Dim"];
                // An empty customer order reference is filled with the current employee's
                // initials. The current user name is used when no employee id is set or no active
                // employee has that id.
                if (String.IsNullOrEmpty(dt.Rows[0]["OrdreReference"].ToString()))
                {
                    var _referanceInitials = "";
                    if (GlobalVar._CurrentMedarbejderId != 0)
                    {
                        var dv = new DataView(dt_employees);
                        dv.RowFilter = "id = " + GlobalVar._CurrentMedarbejderId.ToString();
                        var dt0 = new DataTable();
                        dt0 = dv.ToTable();
                        if (dt0.Rows.Count > 0)
                            _referanceInitials = dt0.Rows[0]["Initials"].ToString();
                        else
                            _referanceInitials = GlobalVar._CurrentUser;
                    }
                    else
                        _referanceInitials = GlobalVar._CurrentUser;
                    newRow["OrdreReference"] = _referanceInitials;
                }
                else
                {
                    newRow["OrdreReference"] = dt.Rows[0]["OrdreReference"];
                }
                newRow["FinansKontoNo"] = dt.Rows[0]["FinansKontoNo"];
                // bool.TryParse leaves false for any value it cannot parse, so each of these flags
                // defaults to off.
                var PDFViaEmail = false; bool.TryParse(dt.Rows[0]["PDF"].ToString(), out PDFViaEmail); newRow["PDFViaEmail"] = PDFViaEmail;
                var OIO_invoice = false; bool.TryParse(dt.Rows[0]["OIO_invoice"].ToString(), out OIO_invoice); newRow["OIO_invoice"] = OIO_invoice;
                var print_invoice = false; bool.TryParse(dt.Rows[0]["print_invoice"].ToString(), out print_invoice); newRow["print_invoice"] = print_invoice;
            }

            DateTime opgPlanStart = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
            DateTime opgPlanEnd = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
            DateTime opgPlanDate = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);

            // If the default-time helper returns false, start is 07:00 and end 08:00 today, and
            // the plan date is 08:00 tomorrow.
            if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref opgPlanStart,
                                                                                 ref opgPlanEnd,
                                                                                 ref opgPlanDate))
            {
                opgPlanStart = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                opgPlanEnd = new DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, System.DateTime.Today.Day);
                opgPlanStart = opgPlanStart.AddHours(7);
                opgPlanEnd = opgPlanEnd.AddHours(8);
                opgPlanDate = opgPlanEnd.AddDays(1);
            }

            string temp_str1 = name;
            temp_str1 = temp_str1.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
            newRow["OpgTitle"] = temp_str1;
            string temp_str = "";
            if (description != null) temp_str = description.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
            newRow["OpgBeskrivelse"] = temp_str;
            newRow["OpgLoesning"] = "";
            newRow["OpgInternTxt"] = "";
            newRow["OpgStatus"] = OPGStatus;
            newRow["OpgCreatedDate"] = DateTime.Now;
            DateTime x2 = DateTime.MinValue;
            // A start time that cannot be parsed leaves MinValue, which is replaced by today.
            DateTime.TryParse(start_time, out x2);
            if (x2 == DateTime.MinValue)
                x2 = DateTime.Today;
            newRow["OpgPlanTo"] = "";
            newRow["OpgCreatedBy"] = "";
            newRow["OpgPlanStartDate"] = x2;
            newRow["OpgPlanSlutDate"] = DateTime.Today;
            newRow["OpgPlanTo"] = "";
            newRow["OpgCreatedBy"] = GlobalVar._CurrentUser;
            newRow["c_date"] = System.DateTime.Now;
            newRow["c_by"] = GlobalVar._CurrentUserId;
            newRow["m_date"] = System.DateTime.Now;
            newRow["m_by"] = GlobalVar._CurrentUserId;
            newRow["sync_to_mobil"] = 1;
            newRow["is_fixed_price"] = 0;
            newRow["material_price"] = 0;
            newRow["ydelser_price"] = 0;
            newRow["fixed_price"] = 0;

            // The creator's mobile id is mapped to a local employee id; -1 marks that no employee
            // matched.
            DataTable dtEmployee = db_employees_func.get_employee_by_mobil_id(created_by_id, conn.da);
            if (dtEmployee.Rows.Count != 0)
            {
                string local_employee_id = dtEmployee.Rows[0]["id"].ToString();
                newRow["OpgAnsvarlig"] = local_employee_id;
            }
            else
                newRow["OpgAnsvarlig"] = -1;


            // The profit-calculation options are copied from the company's work-order settings at
            // creation time.
            newRow["UseCalcLineProfit"] = workorder_settings.wo_use_calc_line_profit;
            newRow["CalcLineProfitPriceType"] = workorder_settings.wo_calc_line_profit_price_type;
            newRow["CalcLineProfitProduct"] = workorder_settings.wo_calc_line_profit_product;
            newRow["CalcLineProfitServices"] = workorder_settings.wo_calc_line_profit_services;
            newRow["CalcLineProfitCollection"] = workorder_settings.wo_calc_line_profit_collection;
            newRow["CalcLineProfitBOM"] = workorder_settings.wo_calc_line_profit_BOM;
            newRow["UseCalcLineProfitProduct"] = workorder_settings.wo_use_calc_line_profit_product;
            newRow["UseCalcLineProfitServices"] = workorder_settings.wo_use_calc_line_profit_services;
            newRow["UseCalcLineProfitCollection"] = workorder_settings.wo_use_calc_line_profit_collection;
            newRow["UseCalcLineProfitBOM"] = workorder_settings.wo_use_calc_line_profit_BOM;

            int serie_no = 0;
            // A pro forma number is drawn from the "Proforma"/"Salg" series for every order,
            // before the save.
            serie_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", conn.da);
            newRow["ProFormaNo"] = serie_no;

            dtOPGHVD_TMP.Rows.Add(newRow);
            int succeded = 0;
            // With an identity key the save returns this insert's own new id, or 0 when the insert
            // failed.
            succeded = DbFunctionsAll.DoInsertUpdateCancel("save", JTableOPGHVD_TMP, ds, "OPGHVD_TMP", 1, true, "id");
            int workOrderId = succeded;
            // Only a positive id (a saved order) together with a configured mobil_app_data_02 value
            // triggers the project link. mobil_id is passed by ref, so the call may change it.
            if (workOrderId > 0 && !String.IsNullOrEmpty(company_settings.mobil_app_data_02))
                add_upd_project(ref mobil_id, workOrderId, company_settings.mobil_app_data_02);

            // The document number is returned even when the save produced no id, so callers cannot
            // tell a failed insert from this value.
            return ret;
        }
    }
}
