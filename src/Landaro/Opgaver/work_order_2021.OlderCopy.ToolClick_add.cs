/*
 * Creates a new work-order header for a debtor the user picks in a search dialog. It fills the
 * header from that debtor's record, a chosen delivery address, the tax code and VAT account,
 * payment terms, currency rate and workorder_settings. It then saves the header through
 * WorkOrdersContext and selects and loads it in grid_list. When the search is cancelled or returns
 * nothing, the toolbar and both tab controls go back to their first state. Any exception is passed
 * to Log_files.Error_log_email and the toolbar gets that same reset. ToolClick_load hands over to
 * load_wo, and ToolClick_unload runs unload_wo and then reselects the header row that was current
 * before the unload.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Utilities.Data_class.WO;
using Landaro.Utilities.Excel_Classes;
using MenuToolLib;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using static Landaro.Utilities.Enities.tax_code_class;
using System.Linq;
using System.Data.Entity;
using Landaro.Utilities.EF;
using Landaro.Utilities.DTO.WorkOrder;
using Landaro.Utilities.DTO.WorkOrderIncludeCollection;

using Landaro.Utilities.Excel_Reader;

using Landaro.Mail;
using Landaro.ThirdParty;
using System.Collections.Generic;
using Landaro.Parameters;

using SystemExcel = System.Data;
using System.Runtime.CompilerServices;
using Landaro.Functions.SMTP;
using Infragistics.Win.UltraWinTabControl;
using Landaro.DTO.Work_Order;
using Landaro.Utilities.Flagging;
using Landaro.Utilities.EF.finance;
using Landaro.Utilities.Functions.WorkOrder;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {



        #region E_CODE

        #region tool bar exce

        #region add

        /// <summary>
        /// Order matters here. Tools are switched first. The debtor list is refreshed before the
        /// search, because the chosen number is looked up in list_debtors. The header is added to
        /// both the context and the binding source before SaveChanges, and its Id is read only
        /// after the save. The grid is refreshed before the row is selected, and load_wo runs last.
        /// </summary>
        void ToolClick_add()
        {
            try
            {
                // The first list is empty and the listed tools go in the second. The cancel and
                // error paths pass add, refresh and related tools in the first list and book,
                // print and related tools in the second, which moves the toolbar back out of this
                // state.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|print draft|printlabel|arkivere|refresh|exitform|salesdb",
                    this.ultraToolbarsManager1);

                // Runs before the search so that the later lookup in list_debtors reads the
                // current debtor list.
                refresh_debtors();

                // Set later to GlobalVar.ActiveStdMomsKode and used only as the key for the VAT
                // account lookup.
                int globalProfilSerialNoId = 0;
                // Starts as the active standard currency and is replaced by the debtor's Valuta.
                // It keys both the VAT account and currency lookups, and it reverts to the active
                // standard when no currency row is found.
                string CurrentStdValuta = GlobalVar.ActiveStdValuta;
                DialogResult dialogResult = new DialogResult();

                // Returns the selected debtor number, and dialogResult receives through ref how
                // the search dialog was closed.
                string search_select = F5_search.search_of_debitor("", ref dialogResult, "work_order_cs ToolClick_add", false);


                // Both a confirmed dialog and a non-empty number are required. Otherwise the else
                // branch resets the toolbar and tabs.
                if (dialogResult == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                {
                    if (!string.IsNullOrEmpty(search_select))
                    {
                    // The connection lives only for this add. Its cn.da is handed to the address,
                    // VAT account and currency lookups.
                    using (db_conn cn = new db_conn(this.Name))
                    {
                        // Marks the form as being in add mode before the header is built.
                        this._is_add_row = true;

                        // Matches on DebitorNr and takes the first hit. If nothing matches,
                        // deb_sel_row is null and the next line throws into the outer catch, which
                        // logs the error and resets the toolbar.
                        Debitor deb_sel_row = list_debtors.Where(deb => deb.DebitorNr == search_select).FirstOrDefault();

                        string BilagsDebitorNr = deb_sel_row.DebitorNr;

                        // Shows the alert only when the note has visible text. A note of "   "
                        // passes the first check but trims to "", so it fails the second.
                        if (!string.IsNullOrEmpty(deb_sel_row.PopupNotat) && !string.IsNullOrEmpty(deb_sel_row.PopupNotat.Trim()))
                        {
                            string _tmptxt = deb_sel_row.PopupNotat;
                            string _tmpdeb_name = deb_sel_row.Navn;
                            GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _tmptxt, $"({BilagsDebitorNr})  {_tmpdeb_name}", BilagsDebitorNr);
                        }


                        // Maps the handletype text to bilagstype 0 to 5. Text that matches no case
                        // leaves bilagstype at whatever value it held before.
                        switch (handletype)
                        {
                            case "Ingen type":
                                bilagstype = 0;
                                break;
                            case "Tilbud":
                                bilagstype = 1;
                                break;
                            case "Ordre":
                                bilagstype = 2;
                                break;
                            case "Arbejdskort":
                                bilagstype = 3;
                                break;
                            case "Faktura":
                                bilagstype = 4;
                                break;
                            case "Kreditnota":
                                bilagstype = 5;
                                break;
                        }
                        // Each of the cases 0 to 5 draws the next number from the same
                        // "Opgave"/"Salg" series. A bilagstype outside 0 to 5 leaves BilagsNr at
                        // its previous value.
                        switch (bilagstype)
                        {
                            case 0:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 1:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 2:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 3:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 4:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                            case 5:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");
                                break;
                        }



                        // deb_adr_ds holds the address whose first row fills the delivery fields.
                        // remove_row says whether that row is used at all.
                        DataTable deb_adr_ds = new DataTable();
                        bool remove_row = false;
                        try
                        {
                            // Loads the debtor's addresses of the Levering type. A failure here
                            // lands in the empty catch, which leaves remove_row false and the
                            // delivery fields empty.
                            DataTable dt_tmp_adr = db_addresses_func.get_address_by_type(BilagsDebitorNr, "debitor", AddresseTypes.Levering, cn.da);
                            deb_adr_ds = dt_tmp_adr.Copy();

                            // With zero rows, remove_row stays false and the header gets blank
                            // delivery fields.
                            if (dt_tmp_adr.Rows.Count >= 1)
                            {
                                // With several addresses, the user chooses one in AddressesForm.
                                // deb_adr_ds is cleared first, so a cancel or no active row leaves
                                // it empty with remove_row false.
                                if (dt_tmp_adr.Rows.Count > 1)
                                {
                                    AddressesForm f_AddForm = new AddressesForm(BilagsDebitorNr, "debitor", (int)AddresseTypes.Levering);
                                    DialogResult return_from_form = f_AddForm.ShowDialog();
                                    remove_row = false;
                                    deb_adr_ds.Clear();
                                    if (return_from_form == DialogResult.OK)
                                    {
                                        if (f_AddForm.gridDebitor.ActiveRow != null)
                                        {
                                            // Reloads the chosen address by the addresse_id cell
                                            // of the active row, so deb_adr_ds holds just that
                                            // address.
                                            deb_adr_ds = db_addresses_func.get_addresse_by_id(f_AddForm.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(),
                                                "debitor", cn.da);
                                            remove_row = true;
                                        }
                                        else
                                            remove_row = false;
                                    }
                                    // Disposed only after the form's grid has been read.
                                    f_AddForm.Dispose();
                                }
                                else
                                {
                                    // With exactly one delivery address, it is used without
                                    // asking.
                                    remove_row = true;
                                    deb_adr_ds = dt_tmp_adr.Copy();
                                }
                            }
                        }
                        catch { }


                        #region create header

                        // The new header starts locked to the current user and dated today.
                        OPGHVD_TMP new_header = new OPGHVD_TMP();

                        new_header.Company = GlobalVar.ActiveId;
                        new_header.BilagsType = bilagstype;
                        new_header.BilagsNr = BilagsNr;
                        new_header.Locked = true;
                        new_header.LockedBy = GlobalVar._CurrentUser;
                        // ForfaldsDato is set here as a default and is overwritten later from the
                        // payment terms.
                        new_header.BilagsDato = DateTime.Now.Date;
                        new_header.ForfaldsDato = DateTime.Now.Date;
                        new_header.LeveringsDato = DateTime.Now.Date;


                        new_header.FakKundeNr = deb_sel_row.DebitorNr;
                        new_header.SECVR = deb_sel_row.SECVR;
                        new_header.FakKundeNavn = deb_sel_row.Navn;
                        new_header.FakKundeAtt = deb_sel_row.Kontakt;
                        new_header.FakKundeAdr1 = deb_sel_row.Adresse1;
                        new_header.FakKundeAdr2 = deb_sel_row.Adresse2;
                        new_header.FakKundePostNr = deb_sel_row.PostNr;
                        new_header.FakKundeBy = deb_sel_row.Bynavn;
                        // Stores a country name looked up from the debtor's Land value rather than
                        // the raw value.
                        new_header.FakKundeLand = DBLandFunc.get_county_name(deb_sel_row.Land);
                        // A customer without a group gives the order no group.
                        new_header.FakKundeGruppe = (short?)deb_sel_row.Gruppe;
                        // The finance account and dimension of the invoicing customer start empty.
                        new_header.FakKundeFinansKonto = "";
                        new_header.FakKundeDim = "";


                        // The delivery fields come from the first row of deb_adr_ds, read by
                        // column name. LevKundeNr and LevKundeGruppe get the same values in both
                        // branches.
                        if (remove_row)
                        {
                            new_header.LevKundeNr = "";
                            new_header.LevKundeNavn = Convert.ToString(deb_adr_ds.Rows[0]["name"]);
                            new_header.LevKundeAtt = Convert.ToString(deb_adr_ds.Rows[0]["att"]);
                            new_header.LevKundeAdr1 = Convert.ToString(deb_adr_ds.Rows[0]["addr_1"]);
                            new_header.LevKundeAdr2 = Convert.ToString(deb_adr_ds.Rows[0]["addr_2"]);
                            new_header.LevKundePostNr = Convert.ToString(deb_adr_ds.Rows[0]["zipcode"]);
                            new_header.LevKundeBy = Convert.ToString(deb_adr_ds.Rows[0]["city"]);
                            new_header.LevKundeGruppe = (short?)0;
                        }
                        else if (!remove_row)
                        {
                            new_header.LevKundeNr = "";
                            new_header.LevKundeNavn = "";
                            new_header.LevKundeAtt = "";
                            new_header.LevKundeAdr1 = "";
                            new_header.LevKundeAdr2 = "";
                            new_header.LevKundePostNr = "";
                            new_header.LevKundeBy = "";
                            new_header.LevKundeGruppe = (short?)0;
                        }


                        new_header.Levering = "";
                        new_header.OrdreNr = 0;

                        // Price code and currency are copied from the debtor.
                        new_header.DebPrisKode = deb_sel_row.SalgPrisKode;
                        new_header.Valuta = deb_sel_row.Valuta;
                        // From here on, the VAT account and currency lookups use the debtor's
                        // currency.
                        CurrentStdValuta = deb_sel_row.Valuta;
                        // Uses the active standard VAT code as the key for get_VAT_account further
                        // down.
                        globalProfilSerialNoId = GlobalVar.ActiveStdMomsKode;

                        new_header.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                        new_header.MomsKode = deb_sel_row.Momskode;
                        // Becomes false when the debtor's vat_code matches no tax code. That sends
                        // the rate through the VAT account lookup.
                        bool _tracker = true;

                        // Finds the tax code whose id equals the debtor's vat_code.
                        tax_code_data _tax_code_data = GlobalVar.tax_code_list.Where(tc => tc.id == deb_sel_row.vat_code).FirstOrDefault();

                        if (_tax_code_data != null)
                        {
                            new_header.tax_code = _tax_code_data.id;

                            // The rate applies only for a positive id with no
                            // vat_import_offset_account. Id 3 with vat_rate 25 and an empty offset
                            // account gives MomsPct 25. The same code with an offset account set
                            // gives 0.
                            if (_tax_code_data.id > 0 && string.IsNullOrEmpty(_tax_code_data.vat_import_offset_account))
                                new_header.MomsPct = _tax_code_data.vat_rate;
                            else
                                new_header.MomsPct = 0.00M;

                        }
                        else
                        {
                            // Without a matching tax code, the header takes
                            // finance_settings.default_tax_code with MomsPct 0, and the rate may
                            // then be replaced from the VAT account.
                            new_header.MomsPct = 0.00M;
                            new_header.tax_code = finance_settings.default_tax_code;
                            _tracker = false;
                        }

                        if (!_tracker)
                        {
                            DataTable dt_vat_pct = new DataTable();
                            dt_vat_pct =
                                db_VAT_accounts_func.get_VAT_account(globalProfilSerialNoId,
                                                                 CurrentStdValuta, cn.da);
                            // Only a single matching VAT account row is used. It supplies the rate
                            // only when the debtor's MomsKode is above zero, and a value that
                            // fails the decimal cast falls back to 0.
                            if (dt_vat_pct.Rows.Count == 1)
                            {
                                try
                                {
                                    if (new_header.MomsKode > 0)
                                        new_header.MomsPct = (decimal)dt_vat_pct.Rows[0]["MomsPct"];
                                    else
                                        new_header.MomsPct = 0.00M;
                                }
                                catch
                                {
                                    new_header.MomsPct = 0.00M;
                                }
                            }
                            else
                                new_header.MomsPct = 0.00M;
                        }

                        #region get_betal_text

                        // Reads the debtor's payment code as net days, builds its text from
                        // list_payments and computes the due date from today. If the code can't be
                        // turned into an int or short, the catch sets BetalBetNr to -1, an empty
                        // text and today as due date.
                        try
                        {
                            string _tmp_betaltekst = "";
                           // Converts through a string. A value that doesn't parse as an int
                           // throws and goes to the catch.
                           int NettoDage = int.Parse(Convert.ToString(deb_sel_row.Betalingskode));

                            // list_payments is turned into a DataTable because get_payment_text
                            // takes its terms in that form.
                            _tmp_betaltekst = global.get_payment_text(NettoDage, list_payments.ListConverter_ToDataTable<BETALBET>());
                            new_header.BetalBetNr = (short)deb_sel_row.Betalingskode;
                            new_header.BetalBetTxt = _tmp_betaltekst;
                            new_header.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(NettoDage, DateTime.Today);
                        }
                        catch
                        {
                            new_header.BetalBetNr = -1;
                            new_header.BetalBetTxt = "";
                            new_header.ForfaldsDato = DateTime.Today;
                        }

                        #endregion

                        // Fetches the currency row for the debtor's currency.
                        DataTable ds_valuta_kurs = new DataTable();
                        ds_valuta_kurs = db_currency_func.get_currency_by_code(CurrentStdValuta, cn.da);
                        try
                        {
                            // Only one matching row is accepted. It sets the form's
                            // CustomerCurrency and CustomerCurrencyRate as well as the header's
                            // Kurs.
                            if (ds_valuta_kurs.Rows.Count == 1)
                            {
                                CustomerCurrency = ds_valuta_kurs.Rows[0]["Valuta"].ToString();
                                CustomerCurrencyRate = (decimal)ds_valuta_kurs.Rows[0]["Kurs"];
                                new_header.Kurs = (decimal)ds_valuta_kurs.Rows[0]["Kurs"];
                            }
                            else
                            {
                                // With zero or several rows, the currency falls back to "DKK" with
                                // rate 100, and CurrentStdValuta returns to the active standard
                                // currency.
                                CustomerCurrency = "DKK";
                                CustomerCurrencyRate = 100.00M;
                                CurrentStdValuta = GlobalVar.ActiveStdValuta;
                                new_header.Kurs = 100.00M;
                            }
                        }
                        catch
                        {
                            // A failed cast of Kurs gives the same fallback, except that
                            // CurrentStdValuta keeps the debtor's currency.
                            CustomerCurrency = "DKK";
                            CustomerCurrencyRate = 100.00M;
                            new_header.Kurs = 100.00M;
                        }

                        // All amount totals start at zero because the header has no lines yet.
                        new_header.Subtotal = 0.00M;

                        var BundRabat = 0.00M;
                        // TryParse leaves BundRabat at 0 when FixedDiscountProcent is empty or not
                        // a number.
                        decimal.TryParse(Convert.ToString(deb_sel_row.FixedDiscountProcent), out BundRabat);
                        new_header.BundRabatPct = BundRabat;


                        new_header.Fragt = 0.00M;
                        new_header.Momspligtigt = 0.00M;
                        new_header.Moms = 0.00M;
                        new_header.Ialt = 0.00M;
                        new_header.Alfa1 = "";
                        new_header.Alfa2 = "";
                        new_header.Alfa3 = "";
                        new_header.VægtIalt = 0.00M;
                        new_header.TransaktionsArt = "F";  // Kontant/faktura
                        new_header.TransportMåde = "";
                        new_header.ProjNr = 0;
                        new_header.KontantRabat = 0.00M;
                        new_header.EkspNr = "";
                        new_header.Kasse = "";
                        new_header.PBSNr = "";
                        new_header.EDato = DateTime.Now;
                        new_header.PDFEmail = deb_sel_row.PDFMail;

                        new_header.Betalingskontrol = "";
                        new_header.FIK_ID = "";
                        new_header.EANNr = deb_sel_row.EANNr;
                        new_header.EANKontakt = deb_sel_row.EANKontakt;
                        new_header.KundeReference = deb_sel_row.KundeReference;
                        new_header.Dim = deb_sel_row.Dim;
                        new_header.sales_person = deb_sel_row.sales_person;
                        new_header.SECVR = deb_sel_row.SECVR;

                        // Uses the debtor's OrdreReference when it is set. Otherwise it uses the
                        // current employee's initials. It falls back to the current user name when
                        // no employee id is set or no employee in list_employees has that id.
                        if (string.IsNullOrEmpty(deb_sel_row.OrdreReference))
                        {
                            string tmp_ordreref = "";
                            var _tmp_med = new List<Medarbejder>();
                            if (GlobalVar._CurrentMedarbejderId != 0)
                            {

                                _tmp_med = list_employees.Where(emp => emp.Id == GlobalVar._CurrentMedarbejderId).ToList<Medarbejder>();

                                if (_tmp_med.Count() > 0)
                                    tmp_ordreref = _tmp_med.First().Initials;
                                else
                                    tmp_ordreref = GlobalVar._CurrentUser;
                            }
                            else
                                tmp_ordreref = GlobalVar._CurrentUser;


                            new_header.OrdreReference = tmp_ordreref;
                        }

                        else
                            new_header.OrdreReference = deb_sel_row.OrdreReference;

                        new_header.FinansKontoNo = deb_sel_row.FinansKontoNo;

                        // Each flag is read through its string form. An empty value or text that
                        // isn't a boolean gives false.
                        bool tmp_PDFviaEmail = false;
                        bool.TryParse(Convert.ToString(deb_sel_row.PDF), out tmp_PDFviaEmail);
                        new_header.PDFviaEmail = tmp_PDFviaEmail;
                        bool tmp_OIO_invoice = false;
                        bool.TryParse(Convert.ToString(deb_sel_row.OIO_invoice), out tmp_OIO_invoice);
                        new_header.OIO_invoice = tmp_OIO_invoice;
                        bool tmp_print_invoice = false;
                        bool.TryParse(Convert.ToString(deb_sel_row.print_invoice), out tmp_print_invoice);
                        new_header.print_invoice = tmp_print_invoice;

                        // Both times start at midnight today and are passed by ref for the default
                        // planned start and end.
                        DateTime timeStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        DateTime timeEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                        if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref timeStart, ref timeEnd))
                        {
                            // When the call reports failure, both times are rebuilt from midnight
                            // so that changes it may have made are dropped. That gives 07:00 to
                            // 08:00 today.
                            timeStart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            timeEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                            timeStart = timeStart.AddHours(7);
                            timeEnd = timeEnd.AddHours(8);
                        }

                        // The title joins the new number and the debtor name. Number 1042 gives
                        // "1042 - " followed by the name.
                        new_header.OpgTitle = $"{BilagsNr} - {deb_sel_row.Navn}";
                        new_header.OpgBeskrivelse = "";
                        new_header.OpgLoesning = "";
                        new_header.OpgInternTxt = "";
                        // Every new header starts in the Åben status.
                        OpgaveStatusTypes opgStatus = OpgaveStatusTypes.Åben;
                        opgStatus = OpgaveStatusTypes.Åben;
                        new_header.OpgStatus = (int)opgStatus;
                        new_header.OpgCreatedDate = DateTime.Now;
                        new_header.OpgPlanStartDate = timeStart;
                        new_header.OpgPlanSlutDate = timeEnd;
                        new_header.OpgPlanTo = "";
                        new_header.OpgCreatedBy = GlobalVar._CurrentUser;
                        new_header.c_date = DateTime.Now;
                        new_header.c_by = GlobalVar._CurrentUserId;
                        new_header.m_date = DateTime.Now;
                        new_header.m_by = GlobalVar._CurrentUserId;

                        // set_mobile_at_create decides whether the header is flagged for mobile
                        // sync. A value that doesn't parse as a boolean means no sync.
                        // is_sync_to_mobil always starts false.
                        bool tmp_sync_to_mobil = false;
                        bool.TryParse(Convert.ToString(workorder_settings.set_mobile_at_create), out tmp_sync_to_mobil);

                        if (tmp_sync_to_mobil)
                            new_header.sync_to_mobil = true;
                        else
                            new_header.sync_to_mobil = false;

                        new_header.is_fixed_price = false;
                        new_header.material_price = 0.00M;
                        new_header.ydelser_price = 0.00M;
                        new_header.fixed_price = 0.00M;
                        new_header.is_sync_to_mobil = false;
                        new_header.is_critical = false;

                        // A department is assigned only when ModDepartments is licensed. Otherwise
                        // the field keeps its default.
                        if(LicenseUtils.ModDepartments)
                            new_header.department = current_employee.default_departments;

                        // The line-profit and surcharge settings are copied onto the header at
                        // creation, so later changes to workorder_settings don't alter this
                        // header.
                        new_header.UseCalcLineProfit = workorder_settings.wo_use_calc_line_profit;
                        new_header.CalcLineProfitPriceType = workorder_settings.wo_calc_line_profit_price_type;
                        new_header.CalcLineProfitProduct = workorder_settings.wo_calc_line_profit_product;
                        new_header.CalcLineProfitServices = workorder_settings.wo_calc_line_profit_services;
                        new_header.CalcLineProfitCollection = workorder_settings.wo_calc_line_profit_collection;
                        new_header.CalcLineProfitBOM = workorder_settings.wo_calc_line_profit_BOM;
                        new_header.UseCalcLineProfitProduct = workorder_settings.wo_use_calc_line_profit_product;
                        new_header.UseCalcLineProfitServices = workorder_settings.wo_use_calc_line_profit_services;
                        new_header.UseCalcLineProfitCollection = workorder_settings.wo_use_calc_line_profit_collection;
                        new_header.UseCalcLineProfitBOM = workorder_settings.wo_use_calc_line_profit_BOM;

                        new_header.ProductSurchargeProduct = workorder_settings.wo_product_surcharge_product;
                        new_header.ProductSurchargeText = workorder_settings.wo_product_surcharge_text;
                        new_header.ProductSurchargePct = workorder_settings.wo_product_surcharge_pct;

                        new_header.ServiceSurchargeProduct = workorder_settings.wo_service_surcharge_product;
                        new_header.ServiceSurchargeText = workorder_settings.wo_service_surcharge_text;
                        new_header.ServiceSurchargePct = workorder_settings.wo_service_surcharge_pct;

                        // The header is created as a top-level order: no parent, an empty
                        // hierarchy and no children. Its display number is BilagsNr as text.
                        new_header.ParentId = 0;
                        new_header.ParentNo = 0;
                        new_header.ParentHierarchy = "";
                        new_header.ChildrenLevelCount = 0;

                        new_header.ChildDisplayNo = BilagsNr.ToString();
                        // Each add also takes a number from the separate "Proforma"/"Salg" series.
                        new_header.ProFormaNo = BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");

                        // The header goes into the EF context for saving and into the binding
                        // source for display.
                        WorkOrdersContext.OPGHVD_TMP.Add(new_header);
                        bs_wo_HeaderList.Add(new_header);

                        WorkOrdersContext.SaveChanges();

                        // Read after SaveChanges so that the key stored by the save is used.
                        wo_hvd_id = new_header.Id;

                        // Refreshes the list so that the saved header has a row to select.
                        refresh_wo_listview(false, false, $"ToolClick_add", true);

                        // Makes the row whose Id cell equals the new header's Id the active row.
                        // If no row matches, the active row is left as it was.
                        foreach (UltraGridRow row_sel in grid_list.Rows)
                        {
                            if (Convert.ToInt32(row_sel.Cells["Id"].Value) == new_header.Id)
                            {
                                grid_list.ActiveRow = row_sel;
                                break;
                            }
                        }


                        // Clears the employee selection before the new header is loaded.
                        ClearEmployees();

                        load_wo($"ToolClick_add", true);
                        #endregion
                    }
                    }
                }
                else
                {
                    // Reached on cancel or an empty result. Add, refresh and related tools return
                    // to the first list and book, print and related tools to the second.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb",
                    "book|udlæs|print draft|printlabel|arkivere",
                    this.ultraToolbarsManager1);

                    // Closes any debtor alert still shown on the desktop.
                    if (ultraDesktopAlert1.HasOpenWindows)
                    {
                        ultraDesktopAlert1.CloseAll();

                    }
                    // Returns tcThisBilag to its first tab.
                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }
                    // Only when mcTab is off its first tab are tabs 1 to 4 disabled and the first
                    // tab selected. On the first tab, the enabled states are left unchanged.
                    if (this.mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                        mcTab.Tabs[4].Enabled = false;

                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                    }
                }
            }
            catch (Exception ex)
            {
                // The name passed to the error log comes from DateTime.Now.ToString(), with "/"
                // and spaces replaced by "_" and ":" removed. The toolbar then gets the same reset
                // as the cancel path.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ToolClick_add (#FULL)", ex, "");
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb",
                "book|udlæs|print draft|printlabel|arkivere",
                this.ultraToolbarsManager1);
            }
        }
        #endregion

        #region load

        /// <summary>
        /// Loading is done entirely by load_wo, tagged with this caller's name.
        /// </summary>
        void ToolClick_load()
        {
            load_wo("ToolClick_load", true);
        }

        #endregion

        #region unload

        /// <summary>
        /// The current header Id is captured before unload_wo so that the same grid row can be
        /// selected afterwards. Refreshing with FireInitializeRow runs the grid's row
        /// initialisation again for that row. The wait cursor is shown for the whole unload.
        /// </summary>
        void ToolClick_unload()
        {
            Cursor.Current = Cursors.WaitCursor;
            int current_id = CurrentWo_TmpHeader.Id;

            unload_wo(false,"ToolClick_unload");

            GridFunction.select_row_from_id(grid_list, current_id);
            grid_list.ActiveRow.Refresh(RefreshRow.FireInitializeRow);

            Cursor.Current = Cursors.Default;
        }

        #endregion

        #endregion



        #endregion
    }
}
