/*
 * Assigns numbers to work order headers that have none and refills each such header from one
 * chosen debitor, and runs repeated automatic offsetting of financial entries for one debtor.
 * ultraButton47_Click finds every header with BilagsNr 0 for the active company, gives it and its
 * lines a number, and calls CreateWorkOrderHeaderFromInvoiceHeader and CalcAndUpdateFakTotal
 * before saving it. CreateWorkOrderHeaderFromInvoiceHeader only reads through its own context and
 * changes the passed header in place, so the caller's context must track that header and save it.
 * ultraButton48_Click calls AutoOffSetRecords.AutoUdlign with several strategies over overlapping
 * date windows and then one wide range. It finishes with FinancialOffsetClasses.AutoOffSetLoop,
 * while one wait form shows progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Parameters;
using Landaro.SalgsModule;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Finans;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    public partial class DataBase_check : Form
    {
        /// <summary>
        /// Wait form shared with the offsetting calls; ultraButton48_Click creates a new one on
        /// each click and disposes it when the work ends.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        /// <summary>
        /// Supplies the debtor number that ultraButton48_Click offsets.
        /// </summary>
        private UltraTextEditor TbxOnlyThis;
        /// <summary>
        /// Supplies the debitor number whose data ultraButton47_Click writes into every unnumbered
        /// header.
        /// </summary>
        private UltraTextEditor ultraTextEditor2;
        /// <summary>
        /// Holds the offsets that ultraButton48_Click loads for the debtor just before the final
        /// offset loop.
        /// </summary>
        private DataTable _dtOffsets;

        /// <summary>
        /// Numbers and refills every header of the active company whose BilagsNr is 0, using the
        /// single debitor typed in ultraTextEditor2. If no debitor matches, or no header qualifies,
        /// nothing is changed.
        /// </summary>
        private void ultraButton47_Click(object sender, EventArgs e)
        {
            // One context serves the whole run, so the headers and lines changed below are tracked
            // and saved through it.
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                Debitor singleDebitor =
                    db.Debitor.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.DebitorNr == ultraTextEditor2.Text);
                if (singleDebitor != null)
                {
                    // The qualifying headers are read into a list before the loop, so giving one a
                    // number does not change which headers are visited.
                    List<OPGHVD> hhuList =
                        db.OPGHVD.Where(w => w.Company == GlobalVar.ActiveId && w.BilagsNr == 0).ToList();
                    if (hhuList.Any())
                    {
                        foreach (OPGHVD woItem in hhuList)
                        {
                            var newWoNr = 0;
                            // The header's lines are loaded so that they share the header's
                            // number.
                            List<OPGLIN> oplinesOfWorkOrderInDb =
                                db.OPGLIN.Where(w => w.Company == GlobalVar.ActiveId && w.wo_head_id == woItem.Id).
                                    ToList();
                            if (oplinesOfWorkOrderInDb.Any())
                            {
                                // An existing number on the first line is reused for the header,
                                // so a header whose lines are already numbered keeps that number
                                // and takes no new one from the series.
                                newWoNr = oplinesOfWorkOrderInDb[0].BilagsNr;
                            }
                            if (newWoNr <= 0)
                            {
                                // Only when no positive number exists is one drawn from the
                                // series, and it is written to the header and to every line. For
                                // example, a header whose first line carries 0 gets the next
                                // number from the series, say 1050, and so do all its lines.
                                newWoNr = db_no_serie_func.NummerSerie_Next_No("Arbejdsordre", "Arbejdsordre");
                                woItem.BilagsNr = newWoNr;
                                foreach (OPGLIN oplin in oplinesOfWorkOrderInDb)
                                {
                                    oplin.BilagsNr = newWoNr;
                                }
                            }
                            // A header is refilled and saved only when it ends up with a positive
                            // number. If the series yields 0 or less, the header is left
                            // unchanged.
                            if (newWoNr > 0)
                            {
                                // This text goes into the header's OpgLoesning field through the
                                // call below.
                                string extratext = "(Bilag 0)";

                                woItem.BilagsNr = newWoNr;

                                // The header must have its BilagsNr before this call, because the
                                // title, ChildDisplayNo and second_wo_no are built from it.
                                CreateWorkOrderHeaderFromInvoiceHeader(woItem, singleDebitor, extratext);
                                CalcAndUpdateFakTotal(woItem);

                                // Each header is saved on its own, so headers handled before a
                                // later failure stay stored.
                                db.SaveChanges();
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Overwrites the fields of the given header with values from the debitor, the chosen
        /// delivery address, the tax code and the work order settings. It sets the fixed fields to
        /// defaults and zeroes all totals. The context opened here is used only for reading, and
        /// the header is neither added to it nor saved through it, so the caller must save the
        /// changes. A null debitor leaves the header as it is. Each call takes a new ProFormaNo
        /// from the series and creates a new link_id, so running it again on the same header uses
        /// up further numbers.
        /// </summary>
        public static void CreateWorkOrderHeaderFromInvoiceHeader(OPGHVD new_wo, Debitor single_debitor, string ExtraSolutionText)
        {
            if (single_debitor != null)
            {
                using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // Stays 0, so BilagsType is always set to 0.
                    var debPost_book_no = 0;
                    // Starts as the standard currency and is then replaced by the debitor's
                    // currency before the currency rows are read.
                    var _debitorValuta = GlobalVar.ActiveStdValuta;

                    var lf = new DataTable();
                    bool altDeliveryAddr = false;

                    try
                    {
                        // Only addresses of type 4 that belong to this debitor are candidates for
                        // the delivery address.
                        DataTable singleAdresses =
                                ListConverter.ListConverter_ToDataTable(db.Addresses.Where(w => w.Company == GlobalVar.ActiveId && w.type == "debitor" && w.owner_id == single_debitor.DebitorNr
                                    && w.addresseType == 4).ToList(), "Addresses");

                        // With no candidates, altDeliveryAddr stays false and the delivery fields
                        // are filled with empty values further down.
                        lf = singleAdresses.Copy();
                        if (singleAdresses.Rows.Count >= 1)
                        {
                            if (singleAdresses.Rows.Count > 1)
                            {
                                // With more than one candidate, the user picks one in a dialog
                                // filtered the same way, by debitor, "debitor" and type 4.
                                AddressesForm frmAddresses = new AddressesForm(single_debitor.DebitorNr, "debitor", 4);
                                DialogResult dialogResult = frmAddresses.ShowDialog();

                                altDeliveryAddr = false;
                                // The candidate table is cleared, so only a row the user actually
                                // picks can become the delivery address. Cancel, or OK with no
                                // active row, leaves empty delivery fields.
                                lf.Clear();
                                if (dialogResult == DialogResult.OK)
                                {
                                    if (frmAddresses.GridAddresses.ActiveRow != null)
                                    {
                                        int addrId = 0;
                                        // An addresse_id cell that does not parse leaves addrId at
                                        // 0.
                                        int.TryParse(Convert.ToString(frmAddresses.GridAddresses.ActiveRow.Cells["addresse_id"].Value), out addrId);

                                        // The picked address is read again by its id, so lf holds
                                        // just that row.
                                        lf = ListConverter.ListConverter_ToDataTable(db.Addresses.Where(w => w.Company == GlobalVar.ActiveId && w.type == "debitor" && w.addresse_id == addrId).ToList(),
                                            "Addresses");
                                        altDeliveryAddr = true;
                                    }
                                    else
                                    {
                                        altDeliveryAddr = false;
                                    }
                                }
                                frmAddresses.Dispose();
                            }
                            else
                            {
                                // A single candidate is used directly, without asking the user.
                                altDeliveryAddr = true;
                                lf = singleAdresses.Copy();
                            }
                        }
                    }
                    catch
                    {

                    }

                    new_wo.Company = GlobalVar.ActiveId;

                    new_wo.BilagsType = debPost_book_no;
                    new_wo.BilagsNr = new_wo.BilagsNr;
                    // LeveringsDato is set to today here and replaced further down by the date
                    // from the start and end time helper.
                    new_wo.BilagsDato = DateTime.Now.Date;

                    new_wo.ForfaldsDato = DateTime.Now.Date;
                    new_wo.LeveringsDato = DateTime.Now.Date;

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
                    // A null Gruppe becomes 0 before the narrowing to short.
                    new_wo.FakKundeGruppe = (short)single_debitor.Gruppe.GetValueOrDefault();
                    new_wo.FakKundeFinansKonto = "";
                    new_wo.FakKundeDim = "";

                    // Only the first row of lf is read, and only when a delivery address was
                    // chosen above.
                    if (altDeliveryAddr)
                    {
                        new_wo.LevKundeNr = "";
                        new_wo.LevKundeNavn = Convert.ToString(lf.Rows[0]["name"]);
                        new_wo.LevKundeAtt = Convert.ToString(lf.Rows[0]["att"]);
                        new_wo.LevKundeAdr1 = Convert.ToString(lf.Rows[0]["addr_1"]);
                        new_wo.LevKundeAdr2 = Convert.ToString(lf.Rows[0]["addr_2"]);
                        new_wo.LevKundePostNr = Convert.ToString(lf.Rows[0]["zipcode"]);
                        new_wo.LevKundeBy = Convert.ToString(lf.Rows[0]["city"]);
                        new_wo.LevKundeGruppe = (short)0;
                    }
                    else if (!altDeliveryAddr)
                    {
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
                    _debitorValuta = single_debitor.Valuta;

                    new_wo.StdMomsKtoNr = finance_settings.default_sales_vat;
                    new_wo.MomsKode = single_debitor.Momskode;
                    try
                    {
                        // The debitor's own vat_code is tried first. If no tax code matches it,
                        // the default sales VAT code is tried.
                        tax_code taxCode = InMemoryLists.VatCodes().Where(tc => tc.id == single_debitor.vat_code).FirstOrDefault();
                        if (taxCode == null)
                            taxCode = InMemoryLists.VatCodes().Where(tc => tc.id == finance_settings.default_sales_vat).FirstOrDefault();

                        if (taxCode != null)
                        {
                            new_wo.tax_code = taxCode.id;
                            // The rate is copied only for a positive id with no import offset
                            // account, and every other case gets 0. For example, a code with id 3
                            // and rate 25 and an empty vat_import_offset_account gives MomsPct 25,
                            // while the same code with an offset account gives 0.
                            if (taxCode.id > 0 && String.IsNullOrEmpty(taxCode.vat_import_offset_account))
                                new_wo.MomsPct = taxCode.vat_rate;
                            else
                                new_wo.MomsPct = (decimal)0.00;
                        }
                        else
                        {
                            // With neither code found, the header gets the default sales VAT id
                            // and a rate of 0.
                            new_wo.MomsPct = (decimal)0.00;
                            new_wo.tax_code = finance_settings.default_sales_vat;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    DataTable dtfx = new DataTable();
                    dtfx = ListConverter.ListConverter_ToDataTable(db.VALUTA.Where(w => w.Company == GlobalVar.ActiveId && w.Valuta == _debitorValuta).ToList(), "VALUTA");

                    new_wo.Subtotal = (decimal)0.00;
                    decimal bundRabatPct = (decimal)0.00;
                    // The discount goes through its text form, so a null or unparsable value gives
                    // 0.
                    decimal.TryParse(Convert.ToString(single_debitor.FixedDiscountProcent), out bundRabatPct);
                    new_wo.BundRabatPct = bundRabatPct;
                    new_wo.Fragt = (decimal)0.00;
                    new_wo.Momspligtigt = (decimal)0.00;
                    new_wo.Moms = (decimal)0.00;
                    new_wo.Ialt = (decimal)0.00;
                    new_wo.Alfa1 = "";
                    new_wo.Alfa2 = "";
                    new_wo.Alfa3 = "";
                    new_wo.VægtIalt = (decimal)0.00;
                    new_wo.TransaktionsArt = "F";
                    new_wo.TransportMåde = "";
                    new_wo.ProjNr = 0;


                    new_wo.KontantRabat = (decimal)0.00;
                    new_wo.EkspNr = "";
                    new_wo.Kasse = "";
                    new_wo.PBSNr = "";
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

                    bool booleanValue = false;
                    // These flags also go through their text form, so null or any text other than
                    // a boolean gives false.
                    bool.TryParse(Convert.ToString(single_debitor.PDF), out booleanValue);
                    new_wo.PDFviaEmail = booleanValue;

                    bool OIO_invoice = false;
                    bool.TryParse(Convert.ToString(single_debitor.OIO_invoice), out OIO_invoice);
                    new_wo.OIO_invoice = OIO_invoice;

                    bool print_invoice = false;
                    bool.TryParse(Convert.ToString(single_debitor.print_invoice), out print_invoice);
                    new_wo.print_invoice = print_invoice;

                    // All three values start at today's midnight and are passed by ref, so the
                    // helper can replace them.
                    DateTime startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    DateTime endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    DateTime dtdate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);

                    // When the helper returns false, the plan falls back to 07:00 to 08:00 today,
                    // with delivery one day after the end. For example, today at 08:00 becomes
                    // tomorrow at 08:00.
                    if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref startTime, ref endTime, ref dtdate))
                    {
                        startTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        endTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        startTime = startTime.AddHours(7);
                        endTime = endTime.AddHours(8);
                        dtdate = endTime.AddDays(1);
                    }

                    new_wo.LeveringsDato = dtdate;

                    OpgaveStatusTypes ostatus = OpgaveStatusTypes.Oprettet;
                    // A _fastReg of "2" creates the task with status FaerdigMeldt. Every other
                    // value gives Oprettet.
                    if (sys_settings._fastReg == "2")
                        ostatus = OpgaveStatusTypes.FaerdigMeldt;
                    else
                        ostatus = OpgaveStatusTypes.Oprettet;

                    new_wo.OpgStatus = (int)ostatus;
                    new_wo.OpgCreatedDate = DateTime.Now;
                    new_wo.OpgPlanStartDate = startTime;
                    new_wo.OpgPlanSlutDate = endTime;
                    new_wo.OpgAnsvarlig = GlobalVar._CurrentMedarbejderId;
                    new_wo.OpgPlanTo = "";
                    new_wo.OpgCreatedBy = GlobalVar._CurrentUser;
                    new_wo.c_date = DateTime.Now;
                    new_wo.c_by = GlobalVar._CurrentUserId;
                    new_wo.m_date = DateTime.Now;
                    new_wo.m_by = GlobalVar._CurrentUserId;
                    new_wo.CreatedFrom = 0;
                    bool sync = false;
                    bool.TryParse(Convert.ToString(workorder_settings.set_mobile_at_create), out sync);
                    new_wo.sync_to_mobil = sync;
                    new_wo.is_fixed_price = false;
                    new_wo.material_price = (decimal)0.00;
                    new_wo.ydelser_price = (decimal)0.00;
                    new_wo.fixed_price = (decimal)0.00;
                    new_wo.is_sync_to_mobil = false;
                    new_wo.is_critical = false;
                    // The department is taken from the current employee only when the Departments
                    // license flag is set. Otherwise the header keeps its current value.
                    if (LicenseUtils.Departments)
                        new_wo.department = current_employee.default_departments;
                    new_wo.UseCalcLineProfit = workorder_settings.wo_use_calc_line_profit;
                    new_wo.CalcLineProfitPriceType = workorder_settings.wo_calc_line_profit_price_type;
                    new_wo.CalcLineProfitProduct = workorder_settings.wo_calc_line_profit_product;
                    new_wo.CalcLineProfitServices = workorder_settings.wo_calc_line_profit_services;
                    new_wo.CalcLineProfitCollection = workorder_settings.wo_calc_line_profit_collection;
                    new_wo.CalcLineProfitBOM = workorder_settings.wo_calc_line_profit_BOM;
                    new_wo.UseCalcLineProfitProduct = workorder_settings.wo_use_calc_line_profit_product;
                    new_wo.UseCalcLineProfitServices = workorder_settings.wo_use_calc_line_profit_services;
                    new_wo.UseCalcLineProfitCollection = workorder_settings.wo_use_calc_line_profit_collection;
                    new_wo.UseCalcLineProfitBOM = workorder_settings.wo_use_calc_line_profit_BOM;
                    new_wo.ProductSurchargeProduct = workorder_settings.wo_product_surcharge_product;
                    new_wo.ProductSurchargeText = workorder_settings.wo_product_surcharge_text;
                    new_wo.ProductSurchargePct = workorder_settings.wo_product_surcharge_pct;
                    new_wo.ServiceSurchargeProduct = workorder_settings.wo_service_surcharge_product;
                    new_wo.ServiceSurchargeText = workorder_settings.wo_service_surcharge_text;
                    new_wo.ServiceSurchargePct = workorder_settings.wo_service_surcharge_pct;
                    new_wo.ParentId = 0;
                    new_wo.ParentNo = 0;
                    new_wo.ParentHierarchy = "";
                    new_wo.ChildrenLevelCount = 0;
                    new_wo.ChildDisplayNo = new_wo.BilagsNr.ToString();
                    // Each call draws a new number from the "Proforma" series.
                    new_wo.ProFormaNo = db_no_serie_func.NummerSerie_Next_No("Proforma", "Salg");
                    new_wo.AutoBookSettings = "";
                    new_wo.SubtotalRest = (decimal)0.00;
                    new_wo.MomspligtigtRest = (decimal)0.00;
                    new_wo.MomsRest = (decimal)0.00;
                    new_wo.IaltRest = (decimal)0.00;
                    new_wo.BookingInProgress = false;
                    new_wo.BookedDate = null;
                    new_wo.time_entry_types_id = single_debitor.time_entry_types_id;
                    bool syncclocking = false;
                    bool.TryParse(Convert.ToString(workorder_settings.set_clocking_at_create), out syncclocking);
                    new_wo.sync_to_clocking_system = syncclocking;
                    new_wo.clocking_id = "";
                    new_wo.cost_price = (decimal)0.00;
                    new_wo.cost_price_rest = (decimal)0.00;
                    new_wo.list_price = (decimal)0.00;
                    new_wo.list_price_rest = (decimal)0.00;
                    new_wo.doc_folder_path = "";
                    // A new Guid is generated on each call, so a header that is refilled gets a
                    // different link_id.
                    new_wo.link_id = Guid.NewGuid();
                    new_wo.second_wo_no = Convert.ToString(new_wo.BilagsNr);
                    new_wo.follow_up_date = DateTime.Now;

                    new_wo.FakKundeNr_02 = "";

                    new_wo.is_not_detail_invoice = false;
                    new_wo.not_detail_line_text = "";
                    new_wo.not_detail_line_amount = (decimal)0.00;
                    new_wo.not_detail_line_date = DateTime.Now;
                    new_wo.LevKundeEANNr = "";

                    // The title joins the header number and the debitor name, so number 1050 and
                    // name N give "1050 - N".
                    new_wo.OpgTitle = new_wo.BilagsNr.ToString() + " - " + single_debitor.Navn;
                    new_wo.OpgBeskrivelse = "";
                    new_wo.OpgInternTxt = "";
                    new_wo.OpgLoesning = ExtraSolutionText;
                }
            }
        }

        /// <summary>
        /// Runs automatic offsetting of financial entries for the debtor in TbxOnlyThis. A fixed
        /// sequence of strategies is applied to each yearly window, and then three of them are
        /// applied to the whole range. The debtor's offsets are then loaded and run through the
        /// offset loop.
        /// </summary>
        private void ultraButton48_Click(object sender, EventArgs e)
        {
            _runWaitForm = new WaitFormSmall();
            _runWaitForm.Show();
            try
            {
            var debtor_no = Convert.ToString(TbxOnlyThis.Text);
            var retval = 0;
            // Each from-date opens a window that ends one year and one month later. Neighbouring
            // windows therefore overlap by one month, so entries near a window's end can be
            // matched in either window.
            DateTime[] fromDatesArray = new[]
        {
          new DateTime(2018, 7, 1), new DateTime(2019, 7, 1), new DateTime(2020, 7, 1), new DateTime(2021, 7, 1), new DateTime(2022, 7, 1), new DateTime(2023, 7, 1), new DateTime(2024, 7, 1), new DateTime(2025, 7, 1)
        };
            foreach (DateTime fDt in fromDatesArray)
            {
                // The eight strategies run in this fixed order within each window. Each call works
                // on the entries as the previous calls left them.
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.SamenavnBs, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.Beloeb, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.Kredit, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AlleAai, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AlleBs, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AlleBsOgBel, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AlleBsOgAai, fDt, fDt.AddYears(1).AddMonths(1));
                retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AutoDeb, fDt, fDt.AddYears(1).AddMonths(1));
            }
            // These three strategies then run once over the range from the first from-date to the
            // last one, so matches that cross window borders can still be found.
            retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.SamenavnBs, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));
            retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AlleBsOgAai, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));
            retval = AutoOffSetRecords.AutoUdlign(debtor_no, _runWaitForm, UdligningsPostType.FinansPoster, AutoOffSetRecords.UdlignStrategy.AutoDeb, new DateTime(2018, 7, 1), new DateTime(2025, 7, 1));

            // The debtor's offsets are loaded only after all AutoUdlign calls, so they include the
            // offsets made above.
            _dtOffsets = DBUdlignFunc.GetUdligningerByKontoType(debtor_no, (int)DebitorCreditorType.Debitor);
            // The loaded offsets go to the loop together with the date column name "Debpost.Dato",
            // and the same wait form shows its progress.
            FinancialOffsetClasses.AutoOffSetLoop(_dtOffsets, debtor_no, "Debpost.Dato", _runWaitForm, UdligningsPostType.FinansPoster, false);
            }
            finally
            {
                // The wait form is closed and disposed on every path, also when an exception is thrown above.
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
    }
}
