/*
 * Builds one new work order from a debtor's master data and company settings, and inserts it as a
 * Work_order_tmp_list row, returning its Id. Values flow from the debtor, the optional delivery
 * address lookup and dialog, tax code and VAT account lookups, payment terms and currency lookup
 * into the single object w, and then through a DataContext insert. The ref parameters hand the
 * drawn annex number and the resolved currency code, label and rate back to the caller. Lookups in
 * the delivery, payment and currency steps fall back to blanks or fixed values when they fail, so
 * most lookup errors do not stop creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Functions.Classes;

using System.Data.Linq;
using System.Transactions;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;

using Landaro.DAL;
using Landaro.Utilities.Enities;

namespace Landaro.Functions
{
    public partial class WoFunctions : IDisposable
    {
        #region CreateWorkOrder
        /// <summary>
        /// Draws a work-order number and a proforma number through dbc.da, fills every field of w,
        /// inserts it through a separate DataContext on GlobalVar.ConnectionString and returns w.Id
        /// as it stands after Submit_Changes. askAddress false skips the address dialog even when
        /// the debtor has several delivery addresses, and createdFrom is stored as a nullable int.
        /// </summary>
        public static int CreateWorkOrder(Debitor single_debitor, List<BETALBET> list_payments, List<Medarbejder> list_employees, ref int annex_no, ref string DebitorValuta, ref string CurrencyLabel, ref decimal CurrencyRate, string CameFrom, bool askAddress = true, WorkOrdreCreatedFrom? createdFrom = null)
        {
            // Stays 0 unless the insert block is reached; it is then set to w.Id.
            int id = 0;

            using (Landaro.DAL.db_conn dbc = new Landaro.DAL.db_conn(CameFrom))
            {

                string debitor_nr = single_debitor.DebitorNr;

                // The number is drawn before anything else, so it is used whether or not the rest
                // succeeds; it becomes BilagsNr and the start of OpgTitle and is returned through
                // the ref parameter.
                annex_no = db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Opgave", "Salg", dbc.da);

                //Levering
                DataTable dt_delivery = new DataTable();

                // True only when dt_delivery holds a chosen address row; the Lev* fields below
                // read row 0 whenever this is true.
                bool deliveryAddr = false;

                try
                {
                    //delivery Addresses
                    DataTable dt_address = Landaro.DAL.db_addresses_func.get_address_by_type(debitor_nr, "debitor", AddresseTypes.Levering, dbc.da);
                    dt_delivery = dt_address.Copy();

                    // With exactly one address, or with several and askAddress false, the else
                    // branch uses the first row without asking; with none, deliveryAddr stays
                    // false.
                    if (dt_address.Rows.Count >= 1)
                    {
                        //Vis form med liste med debitors adresser
                        if (dt_address.Rows.Count > 1 && askAddress)
                        {
                            AddressesForm form = new AddressesForm(debitor_nr, "debitor", (int)AddresseTypes.Levering);
                            DialogResult result = form.ShowDialog();

                            // The table is cleared before the dialog result is checked, so Cancel
                            // or no selected row leaves no address and empty delivery fields.
                            deliveryAddr = false;
                            dt_delivery.Clear();

                            if (result == DialogResult.OK)
                            {
                                if (form.gridDebitor.ActiveRow != null)
                                {
                                    // Reloads the picked address by its addresse_id cell instead
                                    // of reusing the listed row.
                                    dt_delivery = Landaro.DAL.db_addresses_func.get_addresse_by_id(form.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dbc.da);
                                    deliveryAddr = true;
                                }
                                else
                                    deliveryAddr = false;
                            }

                            form.Dispose();
                        }
                        else
                        {
                            deliveryAddr = true;
                            dt_delivery = dt_address.Copy();
                        }
                    }
                }
                catch
                {
                } //Ignore

                Work_order_tmp_list w = new Work_order_tmp_list();

                w.Company = GlobalVar.ActiveId;

                w.BilagsType = 0;

                w.BilagsNr = annex_no;

                w.Locked = true;

                w.LockedBy = GlobalVar._CurrentUser;

                w.BilagsDato = DateTime.Now.Date;

                w.ForfaldsDato = DateTime.Now.Date;

                w.LeveringsDato = DateTime.Now.Date;

                w.FakKundeNr = single_debitor.DebitorNr;

                w.FakKundeNavn = single_debitor.Navn;

                w.FakKundeAtt = single_debitor.Kontakt;

                w.FakKundeAdr1 = single_debitor.Adresse1;

                w.FakKundeAdr2 = single_debitor.Adresse2;

                w.FakKundePostNr = single_debitor.PostNr;

                w.FakKundeBy = single_debitor.Bynavn;

                w.FakKundeLand = DBLandFunc.get_county_name(single_debitor.Land);

                w.FakKundeGruppe = (short)single_debitor.Gruppe;

                w.FakKundeFinansKonto = string.Empty;
                
                w.FakKundeDim = string.Empty;

                #region Levering

                // Relies on dt_delivery having at least one row whenever deliveryAddr is true;
                // with false, all delivery fields are empty strings and the group is 0.
                if (deliveryAddr)
                {
                    w.LevKundeNr = string.Empty;
                    w.LevKundeNavn = Convert.ToString(dt_delivery.Rows[0]["name"]);
                    w.LevKundeAtt = Convert.ToString(dt_delivery.Rows[0]["att"]);
                    w.LevKundeAdr1 = Convert.ToString(dt_delivery.Rows[0]["addr_1"]);
                    w.LevKundeAdr2 = Convert.ToString(dt_delivery.Rows[0]["addr_2"]);
                    w.LevKundePostNr = Convert.ToString(dt_delivery.Rows[0]["zipcode"]);
                    w.LevKundeBy = Convert.ToString(dt_delivery.Rows[0]["city"]);
                    w.LevKundeGruppe = 0;
                }
                else if (!deliveryAddr)
                {
                    w.LevKundeNr = string.Empty;
                    w.LevKundeNavn = string.Empty;
                    w.LevKundeAtt = string.Empty;
                    w.LevKundeAdr1 = string.Empty;
                    w.LevKundeAdr2 = string.Empty;
                    w.LevKundePostNr = string.Empty;
                    w.LevKundeBy = string.Empty;
                    w.LevKundeGruppe = 0;
                }

                #endregion

                w.Levering = string.Empty;

                w.OrdreNr = 0;

                w.DebPrisKode = single_debitor.SalgPrisKode;

                w.Valuta = single_debitor.Valuta;
                // Set before the VAT and currency lookups because both use it; the currency step
                // may later replace it with the active standard currency.
                DebitorValuta = single_debitor.Valuta;

                w.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;

                w.MomsKode = single_debitor.Momskode;

                bool VATFinds = true;

                // Matches the debtor's vat_code against the cached tax code list; FirstOrDefault
                // gives null when no code matches, which leads to the fallback branch.
                tax_code_class.tax_code_data tax_code = Landaro.Utilities.GlobalVar.tax_code_list.Where(tc => tc.id == single_debitor.vat_code).FirstOrDefault();

				if (tax_code != null)
				{
                    w.tax_code = tax_code.id;
                    // Example: a matched code with id 3, vat_rate 25 and no import offset account
                    // gives MomsPct 25; the same code with an offset account set, or a code with
                    // id 0, gives 0.
                    if (tax_code.id > 0 && String.IsNullOrEmpty(tax_code.vat_import_offset_account))
                        w.MomsPct = tax_code.vat_rate;
					else
                        w.MomsPct = 0.00m;
				}
				else
				{
                    w.MomsPct = 0.00m;
                    // With no matching code, the company's default sales VAT code is stored and
                    // the rate is looked up again below.
                    w.tax_code = Landaro.Parameters.finance_settings.default_sales_vat;
                    VATFinds = false;
				}

                if (!VATFinds)
                {
                    DataTable dt_VAT_account = new DataTable();
                    dt_VAT_account = db_VAT_accounts_func.get_VAT_account(GlobalVar.ActiveStdMomsKode, DebitorValuta, dbc.da);

                    // The account's MomsPct is used only when exactly one account row matches the
                    // standard code and currency and the debtor's MomsKode is above 0; any other
                    // count, or a failed cast, gives 0.
                    if (dt_VAT_account.Rows.Count == 1)
                    {
                        try
                        {
                            if (w.MomsKode > 0)
                                w.MomsPct = (decimal)dt_VAT_account.Rows[0]["MomsPct"];
                            else
                                w.MomsPct = 0.00m;
                        }
                        catch
                        {
                            w.MomsPct = 0.00m;
                        }
                    }
                    else
                        w.MomsPct = 0.00m;
                }


                //BETBAL
                try
                {
                    string payment_txt = "";

                    DateTime dt_date = DateTime.Today;

                    // Betalingskode goes through string and int parsing; any failure in this block
                    // leaves BetalBetNr -1, an empty text and a due date of today, replacing
                    // values already set.
                    int betBalNr = int.Parse(Convert.ToString(single_debitor.Betalingskode));
                    payment_txt = @global.get_payment_text(betBalNr, ListConverter.ListConverter_ToDataTable(list_payments));

                    w.BetalBetNr = (short)single_debitor.Betalingskode;

                    w.BetalBetTxt = payment_txt;

                    // Replaces the ForfaldsDato set earlier with the date derived from the payment
                    // code and today.
                    w.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(betBalNr, DateTime.Today);
                }
                catch
                {
                    w.BetalBetNr = -1;
                    w.BetalBetTxt = string.Empty;
                    w.ForfaldsDato = DateTime.Today;
                }

                //Find valuta
                DataTable dt_currency = new DataTable();
                dt_currency = db_currency_func.get_currency_by_code(DebitorValuta, dbc.da);

                #region Valuta

                try
                {
                    // Exactly one matching currency row supplies the label and rate; zero or
                    // several rows switch both the work order and the caller's DebitorValuta to
                    // the active standard currency with the fixed label and rate.
                    if (dt_currency.Rows.Count == 1)
                    {
                        CurrencyLabel = dt_currency.Rows[0]["Valuta"].ToString();
                        CurrencyRate = (decimal)dt_currency.Rows[0]["Kurs"];
                        w.Kurs = (decimal)dt_currency.Rows[0]["Kurs"];
                    }
                    else
                    {
                        CurrencyLabel = "DKK";
                        CurrencyRate = 100.00m;
                        DebitorValuta = GlobalVar.ActiveStdValuta;
                        w.Valuta = DebitorValuta;
                        w.Kurs = 100.00m;
                    }
                }
                catch
                {
                    // On an exception only the label and both rates are reset; w.Valuta and
                    // DebitorValuta keep the debtor's currency.
                    CurrencyLabel = "DKK";
                    CurrencyRate = 100.00m;
                    w.Kurs = 100.00m;
                }

                #endregion

                w.Subtotal = 0.00m;

                //Fast rabat
                decimal FixedDisc = 0.00m;
                // An unparsable or empty discount leaves FixedDisc at 0.
                decimal.TryParse(Convert.ToString(single_debitor.FixedDiscountProcent), out FixedDisc);
                w.BundRabatPct = FixedDisc;

                w.Fragt = 0.00m;
                w.Momspligtigt = 0.00m;
                w.Moms = 0.00m;
                w.Ialt = 0.00m;
                w.Alfa1 = string.Empty;
                w.Alfa2 = string.Empty;
                w.Alfa3 = string.Empty;
                w.VægtIalt = 0.00m;
                //Faktura
                w.TransaktionsArt = "F";
                w.TransportMåde = string.Empty;
                w.ProjNr = 0; 
                w.KontantRabat = 0.00m; 
                w.EkspNr = string.Empty;
                w.Kasse = string.Empty;
                w.PBSNr = string.Empty;
                w.EDato = DateTime.Now;
                w.PDFEmail = single_debitor.PDFMail;
                w.Betalingskontrol = string.Empty;
                w.FIK_ID = string.Empty;
                w.EANNr = single_debitor.EANNr;
                w.EANKontakt = single_debitor.EANKontakt;
                w.KundeReference = single_debitor.KundeReference;
                w.Dim = single_debitor.Dim;

                // The debtor's own reference wins; without one, the current employee's initials
                // are used when that Id is found in list_employees, otherwise the current user
                // name.
                if (string.IsNullOrEmpty(single_debitor.OrdreReference))
                {
                    string OrdreReferenceTxt = "";
                    if (GlobalVar._CurrentMedarbejderId != 0)
                    {
                        var dt_employee = (from dw in list_employees
                                           where dw.Id == GlobalVar._CurrentMedarbejderId
                                           select dw).ToList();

                        if (dt_employee.Count() > 0)
                            OrdreReferenceTxt = dt_employee.First().Initials;
                        else
                            OrdreReferenceTxt = GlobalVar._CurrentUser;
                    }
                    else
                        OrdreReferenceTxt = GlobalVar._CurrentUser;

                    w.OrdreReference = OrdreReferenceTxt;
                }
                else
                    w.OrdreReference = single_debitor.OrdreReference;


                w.FinansKontoNo = single_debitor.FinansKontoNo;


                //PDF VIA EMAIL
                bool PDFviaEmail = false;
                // Convert.ToString turns a null into an empty string, which TryParse rejects, so
                // null or unparsable values leave the flag false; the same holds for the next two
                // flags.
                bool.TryParse(Convert.ToString(single_debitor.PDF), out PDFviaEmail);
                w.PDFviaEmail = PDFviaEmail;


                //OIO invoice
                bool OIO_invoice = false;
                bool.TryParse(Convert.ToString(single_debitor.OIO_invoice), out OIO_invoice);
                w.OIO_invoice = OIO_invoice;


                //print invoice
                bool print_invoice = false;
                bool.TryParse(Convert.ToString(single_debitor.print_invoice), out print_invoice);
                w.print_invoice = print_invoice;


                //DEFAULT DATE
                DateTime defaultDateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                DateTime defaultDateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                //find defaut from and to date
                if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref defaultDateFrom, ref defaultDateTo))
                {
                    // When the helper returns false the plan window becomes 07:00 to 08:00 today.
                    defaultDateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    defaultDateTo = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    defaultDateFrom = defaultDateFrom.AddHours(7);
                    defaultDateTo = defaultDateTo.AddHours(8);
                }

                //Opgave
                w.OpgTitle = annex_no + " - " + single_debitor.Navn;
                w.OpgBeskrivelse = string.Empty;
                w.OpgLoesning = string.Empty;
                w.OpgInternTxt = string.Empty;

                // Every new work order starts as NotPlanned with no planned assignee.
                OpgaveStatusTypes OpgStatus = OpgaveStatusTypes.NotPlanned;
                OpgStatus = OpgaveStatusTypes.NotPlanned;
                w.OpgStatus = (int)OpgStatus;

                w.OpgCreatedDate = DateTime.Now;   
                w.OpgPlanStartDate = defaultDateFrom;
                w.OpgPlanSlutDate = defaultDateTo;
                
                w.OpgPlanTo = string.Empty;

                w.OpgCreatedBy = GlobalVar._CurrentUser;

                w.c_date = DateTime.Now;
                w.c_by = GlobalVar._CurrentUserId;
                w.m_date = DateTime.Now;
                w.m_by = GlobalVar._CurrentUserId;


                //Sync to mobile by Rule
                bool set_mobile_by_rule = false;
                // The setting is turned into a string and parsed, so only a value that reads as
                // true enables mobile sync at creation.
                bool.TryParse(Landaro.Parameters.workorder_settings.set_mobile_at_create.ToString(), out set_mobile_by_rule);
                if (set_mobile_by_rule)
                    w.sync_to_mobil = true;
                else
                    w.sync_to_mobil = false;

                w.is_fixed_price = false;

                //BOM COST
                w.material_price = 0;
                //service
                w.ydelser_price = 0;
                //fixed price
                w.fixed_price = 0;

                w.is_sync_to_mobil = false;

                // The employee's default department is stored only when the departments module is
                // licensed; otherwise department keeps its default.
                if (Landaro.Utilities.LicenseUtils.ModDepartments)
                    //Default department
                    w.department = Landaro.Parameters.current_employee.default_departments;

                w.UseCalcLineProfit = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit;
                w.CalcLineProfitPriceType = Landaro.Parameters.workorder_settings.wo_calc_line_profit_price_type;
                w.CalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_calc_line_profit_product;
                w.CalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_calc_line_profit_services;
                w.CalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_calc_line_profit_collection;
                w.CalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_calc_line_profit_BOM;

                w.UseCalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_product;
                w.UseCalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_services;
                w.UseCalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_collection;
                w.UseCalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_BOM;

                // A proforma number is drawn on every call, alongside the annex number, before the
                // insert is attempted.
                int next_proforma_no = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No(GlobalVar.ActiveId, "Proforma", "Salg", dbc.da);
                w.ProFormaNo = next_proforma_no;

                w.ProductSurchargeProduct = Landaro.Parameters.workorder_settings.wo_product_surcharge_product;
                w.ProductSurchargeText = Landaro.Parameters.workorder_settings.wo_product_surcharge_text;
                w.ProductSurchargePct = Landaro.Parameters.workorder_settings.wo_product_surcharge_pct;

                w.ServiceSurchargeProduct = Landaro.Parameters.workorder_settings.wo_service_surcharge_product;
                w.ServiceSurchargeText = Landaro.Parameters.workorder_settings.wo_service_surcharge_text;
                w.ServiceSurchargePct = Landaro.Parameters.workorder_settings.wo_service_surcharge_pct; 
                
                w.is_critical = false; 

                // A null createdFrom is stored as null; ParentId and ParentNo 0 mark the order as
                // having no parent.
                w.CreatedFrom = (int?)createdFrom;
                w.ParentId = 0;
                w.ParentNo = 0;

                // The insert uses its own DataContext on the global connection string, not the dbc
                // connection used for the lookups and number draws.
                using (DataContext con = new DataContext(GlobalVar.ConnectionString))
                {
                Table<Work_order_tmp_list> table =  null;
                 table = con.GetTable<Work_order_tmp_list>();
                table.InsertOnSubmit(w);

                Submit_Changes(con);
                }


                // Reads the Id from w after Submit_Changes; if the insert did not set it, the
                // method returns its initial value.
                id = w.Id;
            }

            return id;
        }
        #endregion

    }
}
