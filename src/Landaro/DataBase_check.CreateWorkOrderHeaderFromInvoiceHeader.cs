/*
 * Fills in missing voucher numbers on work orders and rebuilds their headers from one chosen
 * debitor, and separately runs automatic offsetting of receivables. The first button handler looks
 * up the debitor typed on the form. It gives each work order without a voucher number either the
 * number of its first line or a fresh one from the number series, then rebuilds the header through
 * CreateWorkOrderHeaderFromInvoiceHeader, recalculates totals and saves.
 * CreateWorkOrderHeaderFromInvoiceHeader only writes onto the entity it is given and reads
 * addresses and currencies through its own context, so the caller's context, which tracks that
 * entity, does the saving. The second handler runs a fixed sequence of offsetting strategies over
 * yearly windows, then over the whole span, behind a wait form.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Utilities.Loader;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq.SqlClient;
using System.Data.Entity;

namespace Landaro
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Every work order and line that is loaded or changed here belongs to the single context
        /// opened below, so the SaveChanges calls inside the loop persist both the voucher numbers
        /// and the header fields written by CreateWorkOrderHeaderFromInvoiceHeader.
        /// </summary>
        private void ultraButton47_Click(object sender, EventArgs e)
        {
            using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The debitor number is taken as typed in ultraTextEditor2 and matched within the
                // active company. If no debitor matches, the handler does nothing.
                var FromDebitor = ctx.Debitor.FirstOrDefault(w=>w.Company==GlobalVar.ActiveId && w.DebitorNr==ultraTextEditor2.Text);
                if (FromDebitor != null)
                {
                    //All work orders  with no bilag nr
                    List<OPGHVD> wo_no_bil = ctx.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr==0).ToList();
                    // The query above does not filter by customer, so every numberless work order
                    // in the company is re-headed with this one debitor's data.
                    if (wo_no_bil.Any())
                    {
                        int NewBilagsNr = 0;

                        foreach (OPGHVD WoItem in wo_no_bil)
                        {
                            // Reset for each work order so a number found or drawn for the
                            // previous order is never carried over.
                            NewBilagsNr = 0;
                            // The lines are loaded into the same context, so changes to their
                            // BilagsNr are tracked and saved with the header.
                            List<OPGLIN> line_has_bil = ctx.OPGLIN.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id==WoItem.Id).ToList();
                            if (line_has_bil.Any())
                            {
                                // Only the first line is consulted. For example, if its BilagsNr
                                // is 1234, the header takes 1234 and no new number is drawn; the
                                // lines keep whatever numbers they already had.
                                NewBilagsNr = line_has_bil[0].BilagsNr;
                            }

                            // Reached when the order has no lines or its first line has no
                            // positive number. The next number is drawn from the work order
                            // series, and the header and all of its lines are stamped with it.
                            if (NewBilagsNr <= 0)
                            {
                                // Each call consumes one number from the series, so every order
                                // that reaches this point uses up a number, even if a later step
                                // fails.
                                NewBilagsNr = db_no_serie_func.NummerSerie_Next_No("Arbejdsordre", "Arbejdsordre");
                                // work order bilag
                                WoItem.BilagsNr = NewBilagsNr;
                                //work order lines bilag
                                foreach (OPGLIN SingleOp in line_has_bil)
                                {
                                    SingleOp.BilagsNr = NewBilagsNr;
                                }
                            }

                            // The number is set on the header again here because the first-line
                            // branch above never wrote it to the header.
                            if (NewBilagsNr > 0)
                            {
                                // This text ends up in the work order's solution field
                                // (OpgLoesning) and marks orders whose numbers were filled in by
                                // this run.
                                string ExtraSolutionText = "(Bilag 0)";
                                WoItem.BilagsNr = NewBilagsNr;
                                // BilagsNr must already be set before this call, because the
                                // title, child display number and second number are built from it.
                                CreateWorkOrderHeaderFromInvoiceHeader(WoItem, FromDebitor, ExtraSolutionText);
                                CalcAndUpdateFakTotal(WoItem);
                                // Saving after each order commits the orders one at a time. An
                                // exception partway through leaves the earlier orders saved.
                                ctx.SaveChanges();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites almost every header field of new_wo with the debitor's data, the current
        /// settings and today's dates, and does nothing at all when single_debitor is null. It
        /// reads through a context of its own and never saves, so the changes persist only if
        /// new_wo is tracked by the caller's context and the caller saves it. Addresses of type 4
        /// decide the delivery fields: exactly one is used directly, several open a chooser dialog,
        /// and none leaves the delivery fields blank. Each call also draws a pro forma number from
        /// the "Proforma"/"Salg" series.
        /// </summary>
        public static void CreateWorkOrderHeaderFromInvoiceHeader(OPGHVD new_wo, Debitor single_debitor, string ExtraSolutionText)
        {

            if (single_debitor != null)
            {

                using (LandaroStdDirectoriesEntities ctx = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {

                    int _bilagstype = 0; string _debitorValuta = GlobalVar.ActiveStdValuta;

                    DataTable _dtAdresse = new DataTable();

                    bool _debitorAddressAvailable = false;

                    // Only debitor addresses owned by this debitor number and of address type 4
                    // are candidates for the delivery address.
                    DataTable _dtAddresses = ListConverter.ListConverter_ToDataTable(
                        ctx.Addresses.Where(w => w.Company == GlobalVar.ActiveId && w.type == "debitor" && w.owner_id == single_debitor.DebitorNr && w.addresseType == 4).ToList(), "Addresses");

                    _dtAdresse = _dtAddresses.Copy();
                    if (_dtAddresses.Rows.Count >= 1)
                    {
                        // With several candidates the user picks one in a modal dialog. The
                        // working table is cleared first, so a cancelled dialog or no active row
                        // leaves no address selected.
                        if (_dtAddresses.Rows.Count > 1)
                        {
                            AddressesForm lfrmAddresses1 = new AddressesForm(single_debitor.DebitorNr, "debitor", 4);
                            DialogResult dlgResult = lfrmAddresses1.ShowDialog();
                            _debitorAddressAvailable = false;
                            _dtAdresse.Clear();
                            if (dlgResult == DialogResult.OK)
                            {
                                if (lfrmAddresses1.GridAddresses.ActiveRow != null)
                                {
                                    int addr_id;
                                    // TryParse leaves addr_id at 0 when the cell is empty or not
                                    // numeric, and the check below treats that as no selection.
                                    int.TryParse(Convert.ToString(lfrmAddresses1.GridAddresses.ActiveRow.Cells["addresse_id"].Value), out addr_id);
                                    if (addr_id > 0)
                                    {
                                        // The chosen address is loaded again by its id alone
                                        // within the company and debitor type; the owner and
                                        // address type are not checked again.
                                        _dtAdresse = ListConverter.ListConverter_ToDataTable(ctx.Addresses.Where(w => w.Company == GlobalVar.ActiveId && w.type == "debitor" && w.addresse_id == addr_id).ToList(), "Addresses");
                                        _debitorAddressAvailable = true;
                                    }
                                }
                                else
                                {
                                    _debitorAddressAvailable = false;
                                }
                            }
                            // A form shown with ShowDialog is not disposed when it closes, so it
                            // is disposed here explicitly.
                            lfrmAddresses1.Dispose();
                        }
                        else
                        {
                            // With exactly one candidate it is used without asking the user.
                            _debitorAddressAvailable = true;
                            _dtAdresse = _dtAddresses.Copy();
                        }
                    }

                    new_wo.Company = GlobalVar.ActiveId;
                    new_wo.BilagsType = _bilagstype;
                    new_wo.BilagsNr = new_wo.BilagsNr;
                    // The invoice, due and delivery dates start as today's date without a time;
                    // LeveringsDato is replaced further down by the planned end date.
                    new_wo.BilagsDato = System.DateTime.Now.Date;
                    new_wo.ForfaldsDato = System.DateTime.Now.Date;
                    new_wo.LeveringsDato = System.DateTime.Now.Date;
                    new_wo.FakKundeNr = single_debitor.DebitorNr;
                    new_wo.SECVR = single_debitor.SECVR;
                    new_wo.FakKundeNavn = single_debitor.Navn;
                    new_wo.FakKundeAtt = single_debitor.Kontakt;
                    new_wo.FakKundeAdr1 = single_debitor.Adresse1;
                    new_wo.FakKundeAdr2 = single_debitor.Adresse2;
                    new_wo.FakKundePostNr = single_debitor.PostNr;
                    new_wo.FakKundeBy = single_debitor.Bynavn;
                    new_wo.FakKundeLand = single_debitor.Land;
                    new_wo.FakKundeTlf = single_debitor.Telefon;
                    new_wo.FakKundeMobil = single_debitor.Mobil;
                    new_wo.FakKundeGruppe = (short)single_debitor.Gruppe;
                    // Finance account and dimension on the invoice customer are cleared here
                    // rather than copied; the debitor's finance account goes to FinansKontoNo
                    // further down instead.
                    new_wo.FakKundeFinansKonto = "";
                    new_wo.FakKundeDim = "";
                    if (_debitorAddressAvailable)
                    {
                        new_wo.LevKundeNr = "";
                        // Values come from the first row of the selected address table and are
                        // converted to strings, so a null column becomes an empty string.
                        new_wo.LevKundeNavn = Convert.ToString(_dtAdresse.Rows[0]["name"]);
                        new_wo.LevKundeAtt = Convert.ToString(_dtAdresse.Rows[0]["att"]);
                        new_wo.LevKundeAdr1 = Convert.ToString(_dtAdresse.Rows[0]["addr_1"]);
                        new_wo.LevKundeAdr2 = Convert.ToString(_dtAdresse.Rows[0]["addr_2"]);
                        new_wo.LevKundePostNr = Convert.ToString(_dtAdresse.Rows[0]["zipcode"]);
                        new_wo.LevKundeBy = Convert.ToString(_dtAdresse.Rows[0]["city"]);
                        new_wo.LevKundeGruppe = (short)0;
                    }
                    else if (!_debitorAddressAvailable)
                    {
                        // Without an address every delivery field is set to an empty string, not
                        // null.
                        new_wo.LevKundeNr = "";
                        new_wo.LevKundeNavn = "";
                        new_wo.LevKundeAtt = "";
                        new_wo.LevKundeAdr1 = "";
                        new_wo.LevKundeAdr2 = "";
                        new_wo.LevKundePostNr = "";
                        new_wo.LevKundeBy = "";
                        new_wo.LevKundeGruppe = (short)0;
                    }
                    new_wo.Levering = "";
                    new_wo.OrdreNr = 0;
                    new_wo.DebPrisKode = single_debitor.SalgPrisKode;
                    new_wo.time_entry_types_id = single_debitor.time_entry_types_id;
                    new_wo.Valuta = single_debitor.Valuta;
                    // The currency used for the VALUTA lookup below is switched from the company
                    // standard to the debitor's own currency.
                    _debitorValuta = single_debitor.Valuta;
                    new_wo.StdMomsKtoNr = Parameters.finance_settings.default_sales_vat;
                    new_wo.MomsKode = single_debitor.Momskode;
                    try
                    {
                        // The VAT rate is taken from the debitor's VAT code, falling back to the
                        // code named by default_sales_vat. A reverse_tax_settings of 0 uses the
                        // code's rate, any other value gives 0, and finding neither code also
                        // gives 0.
                        tax_code tmp_tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == single_debitor.vat_code).FirstOrDefault();
                        if (tmp_tax_code == null)
                            tmp_tax_code = InMemoryLists.VatCodes().Where(tc => tc.id == Parameters.finance_settings.default_sales_vat).FirstOrDefault();
                        if (tmp_tax_code != null)
                        {
                            if (tmp_tax_code.reverse_tax_settings == 0)
                            {
                                new_wo.MomsPct = tmp_tax_code.vat_rate;
                            }
                            else if (tmp_tax_code.reverse_tax_settings == 1)
                            {
                                new_wo.MomsPct = 0.00M;
                            }
                            else
                            {
                                new_wo.MomsPct = 0.00M;
                            }
                        }
                        else
                        {
                            new_wo.MomsPct = 0.00M;
                        }
                    }
                    catch (Exception)
                    {
                    }

                    DataTable _dtValuta = new DataTable();

                    _dtValuta = ListConverter.ListConverter_ToDataTable(ctx.VALUTA.Where(w => w.Company == GlobalVar.ActiveId && w.Valuta == _debitorValuta).ToList(), "VALUTA");

                    // All totals start at zero here; the caller's CalcAndUpdateFakTotal call comes
                    // after this method returns.
                    new_wo.Subtotal = 0.00M;
                    decimal pct_discount = 0.00M;
                    // The discount passes through a string and TryParse, so a null or unparsable
                    // value gives a 0 percent discount.
                    decimal.TryParse(Convert.ToString(single_debitor.FixedDiscountProcent), out pct_discount);
                    new_wo.BundRabatPct = pct_discount;
                    new_wo.Fragt = 0.00M;
                    new_wo.Momspligtigt = 0.00M;
                    new_wo.Moms = 0.00M;
                    new_wo.Ialt = 0.00M;
                    new_wo.Alfa1 = "";
                    new_wo.Alfa2 = "";
                    new_wo.Alfa3 = "";
                    new_wo.VægtIalt = 0.00M;
                    new_wo.TransaktionsArt = "F";
                    new_wo.TransportMåde = "";
                    new_wo.ProjNr = 0;
                    new_wo.KontantRabat = 0.00M;
                    new_wo.EkspNr = "";
                    new_wo.Kasse = "";
                    new_wo.PBSNr = "";
                    // EDato keeps the full current timestamp, while the other date fields use
                    // today's date only.
                    new_wo.EDato = DateTime.Now;
                    new_wo.PDFEmail = single_debitor.PDFMail;
                    new_wo.Betalingskontrol = "";
                    new_wo.FIK_ID = "";
                    new_wo.EANNr = single_debitor.EANNr;
                    new_wo.EANKontakt = single_debitor.EANKontakt;
                    new_wo.KundeReference = single_debitor.KundeReference;
                    new_wo.Dim = single_debitor.Dim;
                    new_wo.sales_person = single_debitor.sales_person;
                    new_wo.SECVR = single_debitor.SECVR;
                    new_wo.OrdreReference = single_debitor.OrdreReference;
                    new_wo.FinansKontoNo = single_debitor.FinansKontoNo;

                    bool created_pdf = false;
                    // The flags pass through a string and bool.TryParse, so any value that does
                    // not parse as a boolean, including null, becomes false.
                    bool.TryParse(Convert.ToString(single_debitor.PDF), out created_pdf);
                    new_wo.PDFviaEmail = created_pdf;
                    bool t_OIO_invoice = false;
                    bool.TryParse(Convert.ToString(single_debitor.OIO_invoice), out t_OIO_invoice);
                    new_wo.OIO_invoice = t_OIO_invoice;
                    bool t_print_invoice = false;
                    bool.TryParse(Convert.ToString(single_debitor.print_invoice), out t_print_invoice);
                    new_wo.print_invoice = t_print_invoice;

                    DateTime start_time = new DateTime(System.DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    DateTime time_to = new DateTime(System.DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    DateTime date_to = new DateTime(System.DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                    // The settings routine may adjust the three times through ref. When it returns
                    // false, the fallback is today 07:00 to today 08:00, with date_to one day
                    // after the end, i.e. tomorrow at 08:00.
                    if (!Functions.GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref start_time, ref time_to, ref date_to))
                    {
                        start_time = new DateTime(System.DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        time_to = new DateTime(System.DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                        start_time = start_time.AddHours(7.00);
                        time_to = time_to.AddHours(8.00);
                        date_to = time_to.AddDays(1.00);
                    }
                    // The delivery date follows the planned end date, replacing the today value
                    // set earlier.
                    new_wo.LeveringsDato = date_to;

                    OpgaveStatusTypes my_status;
                    my_status = OpgaveStatusTypes.WaitToPlan;
                    my_status = OpgaveStatusTypes.WaitToPlan;
                    // Every rebuilt order is set to the waiting-to-plan status, whatever status it
                    // had before.
                    new_wo.OpgStatus = (int)my_status;
                    new_wo.OpgCreatedDate = DateTime.Today;
                    new_wo.OpgPlanStartDate = start_time;
                    new_wo.OpgPlanSlutDate = time_to;
                    new_wo.OpgAnsvarlig = GlobalVar._CurrentMedarbejderId;
                    new_wo.OpgPlanTo = "";
                    new_wo.OpgCreatedBy = GlobalVar._CurrentUser;
                    new_wo.c_date = DateTime.Today;
                    new_wo.c_by = GlobalVar._CurrentUserId;
                    new_wo.m_date = DateTime.Today;
                    new_wo.m_by = GlobalVar._CurrentUserId;
                    new_wo.CreatedFrom = 0;

                    bool is_sync_at_create = false;
                    // Whether the order goes to mobile at creation is a workorder setting read as
                    // a boolean; an unparsable value gives false.
                    bool.TryParse(Convert.ToString(Parameters.workorder_settings.set_mobile_at_create), out is_sync_at_create);
                    new_wo.sync_to_mobil = is_sync_at_create;


                    // is_fixed_price
                    new_wo.is_fixed_price = false;
                    new_wo.material_price = 0.00M;
                    new_wo.ydelser_price = 0.00M;
                    new_wo.fixed_price = 0.00M;
                    new_wo.is_sync_to_mobil = false;

                    // is_critical
                    new_wo.is_critical = false;

                    //department
                    if (LicenseUtils.Departments)
                        new_wo.department = Parameters.current_employee.default_departments;

                    // profit_settings
                    new_wo.UseCalcLineProfit = Parameters.workorder_settings.wo_use_calc_line_profit;
                    // The line profit options are copied unchanged from the current workorder
                    // settings, so orders rebuilt at different times can differ.
                    new_wo.CalcLineProfitPriceType = Parameters.workorder_settings.wo_calc_line_profit_price_type;
                    new_wo.CalcLineProfitProduct = Parameters.workorder_settings.wo_calc_line_profit_product;
                    new_wo.CalcLineProfitServices = Parameters.workorder_settings.wo_calc_line_profit_services;
                    new_wo.CalcLineProfitCollection = Parameters.workorder_settings.wo_calc_line_profit_collection;
                    new_wo.CalcLineProfitBOM = Parameters.workorder_settings.wo_calc_line_profit_BOM;
                    new_wo.UseCalcLineProfitProduct = Parameters.workorder_settings.wo_use_calc_line_profit_product;
                    new_wo.UseCalcLineProfitServices = Parameters.workorder_settings.wo_use_calc_line_profit_services;
                    new_wo.UseCalcLineProfitCollection = Parameters.workorder_settings.wo_use_calc_line_profit_collection;
                    new_wo.UseCalcLineProfitBOM = Parameters.workorder_settings.wo_use_calc_line_profit_BOM;

                    // optional amount charge settings

                    new_wo.ProductSurchargeProduct = Parameters.workorder_settings.wo_product_surcharge_product;
                    // Product and service surcharge text and percentage also come from the current
                    // workorder settings.
                    new_wo.ProductSurchargeText = Parameters.workorder_settings.wo_product_surcharge_text;
                    new_wo.ProductSurchargePct = Parameters.workorder_settings.wo_product_surcharge_pct;

                    new_wo.ServiceSurchargeProduct = Parameters.workorder_settings.wo_service_surcharge_product;
                    new_wo.ServiceSurchargeText = Parameters.workorder_settings.wo_service_surcharge_text;
                    new_wo.ServiceSurchargePct = Parameters.workorder_settings.wo_service_surcharge_pct;

                    // child Workorders // parent_id=0 and hierarchy= ""
                    new_wo.ParentId = 0;
                    // Zero ids and an empty hierarchy make the order a top-level order with no
                    // parent.
                    new_wo.ParentNo = 0;
                    new_wo.ParentHierarchy = "";
                    new_wo.ChildrenLevelCount = 0;
                    // The display number is the voucher number as text, e.g. BilagsNr 5001 gives
                    // "5001".
                    new_wo.ChildDisplayNo = Convert.ToString(new_wo.BilagsNr);

                    // proforma_no from NummerSerie_Next_No("Proforma", "Salg");

                    new_wo.ProFormaNo = Landaro.DAL.db_no_serie_func.NummerSerie_Next_No("Proforma", "Salg");
                    // AutoBookSettings is reset to an empty string on every rebuild.
                    new_wo.AutoBookSettings = "";


                    // subtotal_rest ; momspligtigt_rest ; moms_rest ; ialt_rest
                    new_wo.SubtotalRest = 0.00M;
                    // The rest amounts start at zero, like the totals.
                    new_wo.MomspligtigtRest = 0.00M;
                    new_wo.MomsRest = 0.00M;
                    new_wo.IaltRest = 0.00M;

                    new_wo.BookingInProgress = false;
                    new_wo.BookedDate = null;
                    new_wo.time_entry_types_id = single_debitor.time_entry_types_id;

                    bool is_clock_sync_at_create = false;
                    // The clocking-system flag is read the same way as the mobile flag; an
                    // unparsable value gives false.
                    bool.TryParse(Convert.ToString(Parameters.workorder_settings.set_clocking_at_create), out is_clock_sync_at_create);

                    new_wo.sync_to_clocking_system = is_clock_sync_at_create;
                    new_wo.clocking_id = "";

                    // cost_price, cost_price_rest, list_price, list_price_rest
                    new_wo.cost_price = 0.00M;
                    // Cost and list prices, and their rest amounts, start at zero.
                    new_wo.cost_price_rest = 0.00M;
                    new_wo.list_price = 0.00M;
                    new_wo.list_price_rest = 0.00M;

                    // doc_folder_path
                    new_wo.doc_folder_path = "";

                    // link_id / second_wo_no

                    new_wo.link_id = Guid.NewGuid();
                    // A new link Guid is generated on every call, so rebuilding an order replaces
                    // its previous link id.
                    new_wo.second_wo_no = Convert.ToString(new_wo.BilagsNr);

                    // follow_up_date
                    new_wo.follow_up_date = DateTime.Now;

                    new_wo.FakKundeNr_02 = "";

                    bool is_detail_invoice = false;
                    bool.TryParse(Convert.ToString(single_debitor.DetailInvoice), out is_detail_invoice);
                    // The stored flag is the inverse of the debitor's DetailInvoice setting; a
                    // value that does not parse counts as false, so the flag ends up true.
                    new_wo.is_not_detail_invoice = !is_detail_invoice;

                    new_wo.not_detail_line_text = "";
                    new_wo.not_detail_line_amount = 0.00M;
                    new_wo.not_detail_line_date = DateTime.Now;
                    new_wo.LevKundeEANNr = "";

                    // The title joins the voucher number and the debitor name, e.g. 5001 and
                    // "Hansen" give "5001 - Hansen".
                    new_wo.OpgTitle = Convert.ToString(new_wo.BilagsNr) + " - " + single_debitor.Navn;
                    new_wo.OpgBeskrivelse = "";
                    new_wo.OpgInternTxt = "";
                    // Description and internal text are cleared, and the solution field holds only
                    // the caller's text.
                    new_wo.OpgLoesning = ExtraSolutionText;

                }
            }

        }

        /// <summary>
        /// Runs automatic receivables offsetting for the account filter typed in TbxOnlyThis, with
        /// the wait form shown for the whole run.
        /// </summary>
        private void ultraButton48_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {

            // The text box value is passed unchanged to every offsetting call below as the filter.
            string only_this = Convert.ToString(TbxOnlyThis.Text);

            int antAut = 0;
            DateTime[] Dates = {new DateTime(2018, 7, 1)
,new DateTime(2019, 7, 1)
,new DateTime(2020, 7, 1)
,new DateTime(2021, 7, 1)
,new DateTime(2022, 7, 1)
,new DateTime(2023, 7, 1)
,new DateTime(2024, 7, 1)
,new DateTime(2025, 7, 1)};
            // For each start date, the eight strategies run in this fixed order over a window from
            // that date to thirteen months later. Consecutive windows one year apart therefore
            // overlap by one month, and records offset by an earlier strategy are no longer open
            // for the later ones.
            foreach (DateTime d in Dates)
            {
                // Each call's count overwrites antAut, so only the last call's result is held.
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.ExtendedSameAmount, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameDate, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmountAllPostsInDueDate, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmountAllRecordsInDueDate, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.DatePlus2MonthsSameAmount, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.DatePlus1MonthSameAmount, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmountAllUserPostsInDueDate, d, d.AddYears(1).AddMonths(1));
                antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmount, d, d.AddYears(1).AddMonths(1));

            }

            // After the yearly windows, three strategies run once more over the span from the
            // first start date to the last one, so matches whose records fall in different windows
            // can also be offset.
            antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.ExtendedSameAmount, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));
            antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmountAllUserPostsInDueDate, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));
            antAut = AutoOffSetRecords.AutoUdlign(only_this, _runWaitForm, UdligningsPostType.Receivables, AutoOffSetRecords.UdlignStrategy.SameAmount, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));
            // The offsets for the filter are then loaded and passed to the looping offset routine
            // with "Debpost.Dato" as the date field.
            _dtOffsets = DAL.DBUdlignFunc.GetUdligningerByKontoType(only_this, 0);

            FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, only_this, "Debpost.Dato", _runWaitForm, UdligningsPostType.Receivables, false);
            }
            finally
            {
                // The finally block closes and disposes the wait form even when an offsetting call
                // throws.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

    }
}
