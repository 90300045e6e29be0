/*
 * Handles the toolbar actions of the work_order_2021 form that create, load and unload a work
 * order header. ToolClick_add asks the user for a debtor and builds a new OPGHVD_TMP from that
 * debtor's record, its delivery addresses, VAT, payment and currency data and the current
 * work-order settings. It then saves the header through WorkOrdersContext and selects and loads it
 * in grid_list. The toolbar is switched to a reduced set at the start and restored on cancel or
 * error. ToolClick_load passes control to load_wo. ToolClick_unload passes control to unload_wo
 * and keeps the same grid row selected by its Id.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinSuperToolTip;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinLayout;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.LiveTiles;
using Infragistics.Win.Alerts;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.CalcEngine;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.BusinessLogic;
using Landaro.Utilities.EF;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using tax_code = Landaro.Utilities.EF.tax_code;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region Tool Click Events
        #region Tool Click Event --> Indlæs
        /// <summary>
        /// Flow: lock the toolbar, let the user pick a debtor, fill every header field in a fixed
        /// order, save, then reselect and load the new header. The order matters because later
        /// steps read values set by earlier ones: iValuta, y and LevFromKunde.
        /// </summary>
        private void ToolClick_add()
        //Denne metode tilføjer en ny opgave
        {
            // Any exception not caught by the inner try blocks lands in the outer catch. That
            // catch logs the error, clears _is_add_row and restores the toolbar.
            try
            {
                // Passes an empty first list and the full pipe-separated tool-key list second. The
                // cancel and error paths call the same helper with add, delline, indlæs and others
                // in the first position, so together these calls bracket the add operation.
                MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|print draft|printlabel|arkivere|refresh|exitform|salesdb", ultraToolbarsManager1);

                // Reloads list_debtors before the search so that the lookup by DebitorNr after the
                // dialog sees the current debtor rows.
                refresh_debtors();
                // y later holds the active standard VAT code and is used only for the fallback
                // VAT-account lookup. iValuta starts as the standard currency and is replaced by
                // the debtor's currency once the debtor is known.
                int y = 0;
                string iValuta = GlobalVar.ActiveStdValuta;
                DialogResult goOn = DialogResult.None;
                // The search dialog returns the chosen debtor number and reports through goOn how
                // it was closed. Both an OK result and a non-empty number are required to
                // continue. Anything else goes to the else branch that resets the form.
                string search_select = F5_search.search_of_debitor("", ref goOn, "work_order_cs ToolClick_add", false);
                if (goOn == DialogResult.OK && !string.IsNullOrEmpty(search_select))
                {
                    if (!string.IsNullOrEmpty(search_select))
                    {
                        // imc supplies the data access object (imc.da) used by the address,
                        // VAT-account and currency queries below. It is disposed when the add
                        // finishes or throws.
                        using (db_conn imc = new db_conn(this.Name))
                        {
                            // Set before any header data is built. Only the error path clears it
                            // again, so a completed add leaves it true.
                            this._is_add_row = true;
                            // The debtor record is taken from the in-memory list_debtors rather
                            // than from the database. Every debtor field copied into the header
                            // below comes from this single object.
                            Debitor single_debitor = list_debtors.Where(deb => deb.DebitorNr == search_select).FirstOrDefault();
                            string DebitorNr = single_debitor.DebitorNr;
                            // A desktop alert is shown only when the popup note has text after
                            // trimming, so a note of only spaces raises nothing. The caption is
                            // built as "(" + number + ")  " + name; debtor 1001 named "Hansen"
                            // gives "(1001)  Hansen".
                            if (!string.IsNullOrEmpty(single_debitor.PopupNotat) && !string.IsNullOrEmpty(single_debitor.PopupNotat.Trim()))
                            {
                                string Notat = single_debitor.PopupNotat;
                                string Navn = single_debitor.Navn;
                                GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", Notat, "(" + DebitorNr + ")  " + Navn, DebitorNr);
                            }

                            // Maps the handletype text to the numeric bilagstype 0 to 5. A text
                            // not listed here leaves bilagstype at whatever value it already held.
                            switch (handletype)
                            {
                                case ("Ingen type"):
                                    bilagstype = 0;
                                    break;
                                case ("Tilbud"):
                                    bilagstype = 1;
                                    break;
                                case ("Ordre"):
                                    bilagstype = 2;
                                    break;
                                case ("Arbejdskort"):
                                    bilagstype = 3;
                                    break;
                                case ("Faktura"):
                                    bilagstype = 4;
                                    break;
                                case ("Kreditnota"):
                                    bilagstype = 5;
                                    break;
                            }

                            // Each bilagstype from 0 to 5 draws the next number from the same
                            // "Opgave"/"Salg" number series. A value outside 0 to 5 leaves
                            // BilagsNr unchanged.
                            switch (bilagstype)
                            {
                                case (0):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                                case (1):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                                case (2):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                                case (3):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                                case (4):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                                case (5):
                                    BilagsNr = BookingFuncs.NummerSerie_Next_No("Opgave", "Salg");

                                    break;
                            }

                            //Lev Kunde
                            DataTable dsLeveringsadr = new DataTable();
                            // LevFromKunde decides further down whether the delivery fields are
                            // filled from dsLeveringsadr row 0 or left blank. It stays false
                            // unless a delivery address is actually chosen.
                            bool LevFromKunde = false;
                            // Any exception in the address lookup or the address dialog is
                            // swallowed here. Every call that can throw runs before LevFromKunde
                            // is set to true, so a failure leaves the delivery fields blank.
                            try
                            {
                                dsLeveringsadr = db_addresses_func.get_address_by_type(DebitorNr, "debitor", AddresseTypes.Delivery, imc.da);
                                dsLeveringsadr = dsLeveringsadr.Copy();

                                // Zero delivery addresses leaves LevFromKunde false. Exactly one
                                // is used directly. More than one opens a picker dialog.
                                if (dsLeveringsadr.Rows.Count >= 1)
                                {
                                    if (dsLeveringsadr.Rows.Count > 1)
                                    {
                                        // The picker is limited to this debtor's delivery-type
                                        // addresses. The using block disposes the dialog after the
                                        // choice has been read.
                                        using (AddressesForm search = new AddressesForm(DebitorNr, "debitor", Convert.ToInt32(AddresseTypes.Delivery)))
                                        {
                                        DialogResult search_box_dialog = search.ShowDialog();
                                        LevFromKunde = false;
                                        // The table is emptied before the result is read. A
                                        // cancelled dialog or one with no active row therefore
                                        // leaves no stale first address behind.
                                        dsLeveringsadr.Clear();

                                        if (search_box_dialog == DialogResult.OK)
                                        {

                                            if (search.gridDebitor.ActiveRow != null)
                                            {
                                                // The chosen address is reloaded from the database
                                                // by its addresse_id cell. That result replaces
                                                // dsLeveringsadr, and row 0 of it becomes the
                                                // delivery address.
                                                dsLeveringsadr = db_addresses_func.get_addresse_by_id(search.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", imc.da);
                                                LevFromKunde = true;
                                            }
                                            else
                                            {
                                                LevFromKunde = false;

                                            }
                                        }
                                        }
                                    }
                                    else
                                    {
                                        // With exactly one delivery address, that address is taken
                                        // without asking the user.
                                        LevFromKunde = true;
                                        dsLeveringsadr = dsLeveringsadr.Copy();
                                    }
                                }
                            }
                            catch
                            {
                            }

                            // A fresh header replaces CurrentWo_TmpHeader. It is created locked to
                            // the current user and dated today for the document, due and delivery
                            // dates. The due date is recalculated from the payment terms further
                            // down.
                            CurrentWo_TmpHeader = new OPGHVD_TMP();
                            CurrentWo_TmpHeader.Company = GlobalVar.ActiveId;
                            CurrentWo_TmpHeader.BilagsType = bilagstype;
                            CurrentWo_TmpHeader.BilagsNr = BilagsNr;
                            CurrentWo_TmpHeader.Locked = true;
                            CurrentWo_TmpHeader.LockedBy = GlobalVar._CurrentUser;
                            CurrentWo_TmpHeader.BilagsDato = DateTime.Now.Date;
                            CurrentWo_TmpHeader.ForfaldsDato = DateTime.Now.Date;
                            CurrentWo_TmpHeader.LeveringsDato = DateTime.Now.Date;
                            //FakturaDB-Debitor - start
                            CurrentWo_TmpHeader.FakKundeNr = single_debitor.DebitorNr; ;
                            CurrentWo_TmpHeader.SECVR = single_debitor.SECVR;
                            CurrentWo_TmpHeader.FakKundeNavn = single_debitor.Navn;
                            CurrentWo_TmpHeader.FakKundeAtt = single_debitor.Kontakt;
                            CurrentWo_TmpHeader.FakKundeAdr1 = single_debitor.Adresse1;
                            CurrentWo_TmpHeader.FakKundeAdr2 = single_debitor.Adresse2;
                            CurrentWo_TmpHeader.FakKundePostNr = single_debitor.PostNr;
                            CurrentWo_TmpHeader.FakKundeBy = single_debitor.Bynavn;
                            // The debtor stores a country code or key in Land. The header stores
                            // the name returned by DBLandFunc.get_county_name.
                            CurrentWo_TmpHeader.FakKundeLand = DBLandFunc.get_county_name(single_debitor.Land);
                            CurrentWo_TmpHeader.FakKundeTlf = single_debitor.Telefon;
                            CurrentWo_TmpHeader.FakKundeMobil = single_debitor.Mobil;
                            // Gruppe is cast to the header's nullable short type.
                            CurrentWo_TmpHeader.FakKundeGruppe = (short?)single_debitor.Gruppe;
                            CurrentWo_TmpHeader.FakKundeFinansKonto = "";
                            CurrentWo_TmpHeader.FakKundeDim = "";
                            //Fakturafelter - slut
                            //Leveringsfelter - start
                            if (LevFromKunde)
                            {
                                CurrentWo_TmpHeader.LevKundeNr = "";
                                CurrentWo_TmpHeader.LevKundeNavn = Convert.ToString(dsLeveringsadr.Rows[0]["name"]);
                                CurrentWo_TmpHeader.LevKundeAtt = Convert.ToString(dsLeveringsadr.Rows[0]["att"]);
                                CurrentWo_TmpHeader.LevKundeAdr1 = Convert.ToString(dsLeveringsadr.Rows[0]["addr_1"]);
                                CurrentWo_TmpHeader.LevKundeAdr2 = Convert.ToString(dsLeveringsadr.Rows[0]["addr_2"]);
                                CurrentWo_TmpHeader.LevKundePostNr = Convert.ToString(dsLeveringsadr.Rows[0]["zipcode"]);
                                CurrentWo_TmpHeader.LevKundeBy = Convert.ToString(dsLeveringsadr.Rows[0]["city"]);
                                CurrentWo_TmpHeader.LevKundeGruppe = Convert.ToInt16(0);
                            }
                            else if (!LevFromKunde)
                            {
                                CurrentWo_TmpHeader.LevKundeNr = "";
                                CurrentWo_TmpHeader.LevKundeNavn = "";
                                CurrentWo_TmpHeader.LevKundeAtt = "";
                                CurrentWo_TmpHeader.LevKundeAdr1 = "";
                                CurrentWo_TmpHeader.LevKundeAdr2 = "";
                                CurrentWo_TmpHeader.LevKundePostNr = "";
                                CurrentWo_TmpHeader.LevKundeBy = "";
                                CurrentWo_TmpHeader.LevKundeGruppe = 0;
                            }
                            CurrentWo_TmpHeader.Levering = "";
                            //Leveringsfelter - slut
                            //Undefinerede felter - start
                            CurrentWo_TmpHeader.OrdreNr = 0;
                            //Undefinerede felter - slut
                            //Øvrige felter - start
                            CurrentWo_TmpHeader.DebPrisKode = single_debitor.SalgPrisKode;
                            CurrentWo_TmpHeader.Valuta = single_debitor.Valuta;
                            // From here on iValuta is the debtor's currency. Both the fallback
                            // VAT-account query and the currency lookup below use it.
                            iValuta = single_debitor.Valuta;
                            y = GlobalVar.ActiveStdMomsKode;
                            CurrentWo_TmpHeader.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                            CurrentWo_TmpHeader.MomsKode = single_debitor.Momskode;
                            bool found_tax_code = true;
                            // Looks for the debtor's vat_code among the loaded
                            // GlobalVar.tax_code_list entries. If the code is not in that list,
                            // the fallback branch runs.
                            tax_code selectedvat = GlobalVar.tax_code_list.Where(tc => tc.id == single_debitor.vat_code).FirstOrDefault();


                            if (selectedvat != null)
                            {
                                CurrentWo_TmpHeader.tax_code = selectedvat.id;
                                // The rate of a matched tax code is used only when its id is above
                                // 0 and it has no vat_import_offset_account; otherwise MomsPct is
                                // 0. For example, a code with rate 25 and an empty offset account
                                // gives MomsPct 25, and the same code with an offset account gives
                                // 0.
                                if (selectedvat.id > 0 && string.IsNullOrEmpty(selectedvat.vat_import_offset_account))
                                {
                                    CurrentWo_TmpHeader.MomsPct = selectedvat.vat_rate;
                                }
                                else
                                {
                                    CurrentWo_TmpHeader.MomsPct = 0.00M;
                                }
                            }
                            else
                            {
                                CurrentWo_TmpHeader.MomsPct = 0.00M;
                                // When no tax code matches, the header gets the default tax code
                                // from finance_settings with rate 0. It is then marked for the
                                // VAT-account fallback below.
                                CurrentWo_TmpHeader.tax_code = Landaro.Parameters.finance_settings.default_tax_code;
                                found_tax_code = false;
                            }

                            if (!found_tax_code)
                            {
                                //vat fra finans kontoen
                                DataTable ds1 = new DataTable();
                                // The fallback reads the VAT account for the standard VAT code y
                                // and the debtor's currency iValuta. A rate is taken only when
                                // exactly one row comes back.
                                ds1 = db_VAT_accounts_func.get_VAT_account(y, iValuta, imc.da);
                                if (ds1.Rows.Count == 1)
                                {
                                    try
                                    {
                                        // Even with a single matching VAT account, the rate
                                        // applies only if the debtor's MomsKode is above 0. A
                                        // failed cast of the MomsPct column falls back to 0.
                                        if (CurrentWo_TmpHeader.MomsKode > 0)
                                            CurrentWo_TmpHeader.MomsPct = (decimal)ds1.Rows[0]["MomsPct"];
                                        else
                                            CurrentWo_TmpHeader.MomsPct = 0.00M;
                                    }
                                    catch
                                    {
                                        CurrentWo_TmpHeader.MomsPct = 0.00M;
                                    }
                                }
                                else
                                    CurrentWo_TmpHeader.MomsPct = 0.00M;
                            }

                            try
                            {
                                string Text = "";
                                DateTime dueDate = DateTime.Today;
                                // The payment code goes through its string form before parsing.
                                // Any failure, in parsing, in text lookup or in due-date
                                // calculation, sends the header to the catch with BetalBetNr -1,
                                // no text and today as the due date.
                                int betalingsbetnr = int.Parse(Convert.ToString(single_debitor.Betalingskode));
                                // The payment text is looked up in list_payments after it has been
                                // turned into a DataTable, keyed by the parsed payment number.
                                Text = Landaro.Functions.global.get_payment_text(betalingsbetnr, ListConverter.ListConverter_ToDataTable<BETALBET>(list_payments));
                                CurrentWo_TmpHeader.BetalBetNr = (short)single_debitor.Betalingskode;
                                CurrentWo_TmpHeader.BetalBetTxt = Text;
                                // This replaces the today-only due date set when the header was
                                // created with the date derived from the payment terms.
                                CurrentWo_TmpHeader.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(betalingsbetnr, DateTime.Today);
                            }
                            catch
                            {
                                CurrentWo_TmpHeader.BetalBetNr = (short)-1;
                                CurrentWo_TmpHeader.BetalBetTxt = "";
                                CurrentWo_TmpHeader.ForfaldsDato = DateTime.Today;
                            }


                            DataTable dsValuta = new DataTable();
                            // The currency row for the debtor's currency decides CustomerCurrency,
                            // CustomerCurrencyRate and the header's Kurs.
                            dsValuta = db_currency_func.get_currency_by_code(iValuta, imc.da);
                            try
                            {

                                // With exactly one currency row, its Valuta and Kurs columns are
                                // used. With none or several, the form falls back to "DKK" with
                                // rate 100.00 and resets iValuta to the standard currency.
                                if (dsValuta.Rows.Count == 1)
                                {
                                    CustomerCurrency = dsValuta.Rows[0]["Valuta"].ToString();
                                    CustomerCurrencyRate = (decimal)dsValuta.Rows[0]["Kurs"];
                                    CurrentWo_TmpHeader.Kurs = Convert.ToDecimal(dsValuta.Rows[0]["Kurs"]);
                                }
                                else
                                {
                                    CustomerCurrency = "DKK";
                                    CustomerCurrencyRate = 100.00M;
                                    iValuta = GlobalVar.ActiveStdValuta;
                                    CurrentWo_TmpHeader.Kurs = 100.00M;
                                }
                            }
                            catch
                            {
                                // The catch uses the same "DKK"/100.00 fallback but does not reset
                                // iValuta.
                                CustomerCurrency = "DKK";
                                CustomerCurrencyRate = 100.00M;
                                CurrentWo_TmpHeader.Kurs = 100.00M;
                            }

                            CurrentWo_TmpHeader.Subtotal = 0.00M;

                            // decimal.TryParse writes 0 to value on failure, so a missing or
                            // unparseable fixed discount gives BundRabatPct 0.
                            decimal value = 00.00M;
                            decimal.TryParse(Convert.ToString(single_debitor.FixedDiscountProcent), out value);
                            CurrentWo_TmpHeader.BundRabatPct = value;

                            CurrentWo_TmpHeader.Fragt = 0.00M;
                            CurrentWo_TmpHeader.Momspligtigt = 0.00M;
                            CurrentWo_TmpHeader.Moms = 0.00M;
                            CurrentWo_TmpHeader.Ialt = 0.00M;
                            CurrentWo_TmpHeader.Alfa1 = "";
                            CurrentWo_TmpHeader.Alfa2 = "";
                            CurrentWo_TmpHeader.Alfa3 = "";
                            CurrentWo_TmpHeader.VægtIalt = 0.00M;
                            // The header starts with all totals, freight and VAT amounts at zero
                            // and transaction kind "F". Lines added later are expected to fill the
                            // totals.
                            CurrentWo_TmpHeader.TransaktionsArt = "F";
                            CurrentWo_TmpHeader.TransportMåde = "";
                            CurrentWo_TmpHeader.ProjNr = 0;
                            CurrentWo_TmpHeader.KontantRabat = 0.00M;
                            CurrentWo_TmpHeader.EkspNr = "";
                            CurrentWo_TmpHeader.Kasse = "";
                            CurrentWo_TmpHeader.PBSNr = "";
                            CurrentWo_TmpHeader.EDato = DateTime.Now;
                            CurrentWo_TmpHeader.PDFEmail = single_debitor.PDFMail;
                            CurrentWo_TmpHeader.Betalingskontrol = "";
                            CurrentWo_TmpHeader.FIK_ID = "";
                            CurrentWo_TmpHeader.EANNr = single_debitor.EANNr;
                            CurrentWo_TmpHeader.EANKontakt = single_debitor.EANKontakt;
                            CurrentWo_TmpHeader.KundeReference = single_debitor.KundeReference;
                            CurrentWo_TmpHeader.Dim = single_debitor.Dim;
                            CurrentWo_TmpHeader.sales_person = single_debitor.sales_person;
                            CurrentWo_TmpHeader.SECVR = single_debitor.SECVR;

                            // A reference stored on the debtor is used as-is. Otherwise the
                            // current employee's initials are used when the employee id is
                            // non-zero and found in list_employees, and the current user name in
                            // every other case.
                            if (string.IsNullOrEmpty(single_debitor.OrdreReference))
                            {
                                string oref = "";
                                if (GlobalVar._CurrentMedarbejderId != 0)
                                {
                                    var employee = list_employees.Where(w => w.Id == GlobalVar._CurrentMedarbejderId).ToList();
                                    if (employee.Count() > 0)
                                        oref = employee.First().Initials;
                                    else
                                        oref = GlobalVar._CurrentUser;
                                }
                                else
                                    oref = GlobalVar._CurrentUser;
                                CurrentWo_TmpHeader.OrdreReference = oref;
                            }
                            else
                                CurrentWo_TmpHeader.OrdreReference = single_debitor.OrdreReference;

                            CurrentWo_TmpHeader.FinansKontoNo = single_debitor.FinansKontoNo;

                            bool PDFviaEmail = false;
                            // Boolean.TryParse accepts only "True"/"False" text, ignoring case and
                            // surrounding spaces. Any other string form of the debtor flag,
                            // including an empty one, yields false. The same rule holds for
                            // OIO_invoice and print_invoice below.
                            Boolean.TryParse(Convert.ToString(single_debitor.PDF), out PDFviaEmail);
                            CurrentWo_TmpHeader.PDFviaEmail = PDFviaEmail;

                            bool OIO_invoice = false;
                            Boolean.TryParse(Convert.ToString(single_debitor.OIO_invoice), out OIO_invoice);
                            CurrentWo_TmpHeader.OIO_invoice = OIO_invoice;


                            bool print_invoice = false;
                            Boolean.TryParse(Convert.ToString(single_debitor.print_invoice), out print_invoice);
                            CurrentWo_TmpHeader.print_invoice = print_invoice;


                            // Both times start at today's midnight and are passed by reference to
                            // the default-time helper. If it returns false, the plan defaults to
                            // today 07:00 to 08:00.
                            DateTime oppstart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            DateTime slut = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                            if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref oppstart, ref slut))
                            {
                                oppstart = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                slut = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                                oppstart = oppstart.AddHours(7);
                                slut = slut.AddHours(8);
                            }

                            // The title joins the document number and the debtor name. BilagsNr
                            // 1042 and name "Hansen" give "1042 - Hansen".
                            CurrentWo_TmpHeader.OpgTitle = BilagsNr + " - " + single_debitor.Navn;
                            CurrentWo_TmpHeader.OpgBeskrivelse = "";
                            CurrentWo_TmpHeader.OpgLoesning = "";
                            CurrentWo_TmpHeader.OpgInternTxt = "";
                            OpgaveStatusTypes s = OpgaveStatusTypes.Oprettet;

                            s = OpgaveStatusTypes.Oprettet;
                            // The status is stored as the integer value of
                            // OpgaveStatusTypes.Oprettet.
                            CurrentWo_TmpHeader.OpgStatus = (int)s;
                            CurrentWo_TmpHeader.OpgCreatedDate = DateTime.Now;
                            CurrentWo_TmpHeader.OpgPlanStartDate = oppstart;
                            CurrentWo_TmpHeader.OpgPlanSlutDate = slut;
                            CurrentWo_TmpHeader.OpgPlanTo = "";
                            CurrentWo_TmpHeader.OpgCreatedBy = GlobalVar._CurrentUser;
                            CurrentWo_TmpHeader.c_date = DateTime.Now;
                            CurrentWo_TmpHeader.c_by = GlobalVar._CurrentUserId;
                            CurrentWo_TmpHeader.m_date = DateTime.Now;
                            CurrentWo_TmpHeader.m_by = GlobalVar._CurrentUserId;

                            bool set_mobile_at_create = false;
                            // The setting goes through its string form. Any value that does not
                            // parse as a boolean leaves sync_to_mobil false.
                            Boolean.TryParse(workorder_settings.set_mobile_at_create.ToString(), out set_mobile_at_create);
                            if (set_mobile_at_create)
                                CurrentWo_TmpHeader.sync_to_mobil = true;
                            else
                                CurrentWo_TmpHeader.sync_to_mobil = false;
                            CurrentWo_TmpHeader.is_fixed_price = false;
                            CurrentWo_TmpHeader.material_price = 0.00M;
                            CurrentWo_TmpHeader.ydelser_price = 0.00M;
                            CurrentWo_TmpHeader.fixed_price = 0.00M;
                            CurrentWo_TmpHeader.is_sync_to_mobil = false;
                            CurrentWo_TmpHeader.is_critical = false;
                            // The employee's default department is set only when the departments
                            // module is licensed. Otherwise department keeps the value the new
                            // OPGHVD_TMP starts with.
                            if (LicenseUtils.ModDepartments)
                                CurrentWo_TmpHeader.department = Landaro.Parameters.current_employee.default_departments;

                            // The line-profit and surcharge options are filled from the current
                            // workorder_settings at creation time, so each header holds its own
                            // values for them.
                            CurrentWo_TmpHeader.UseCalcLineProfit = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit;
                            CurrentWo_TmpHeader.CalcLineProfitPriceType = Landaro.Parameters.workorder_settings.wo_calc_line_profit_price_type;
                            CurrentWo_TmpHeader.CalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_calc_line_profit_product;
                            CurrentWo_TmpHeader.CalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_calc_line_profit_services;
                            CurrentWo_TmpHeader.CalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_calc_line_profit_collection;
                            CurrentWo_TmpHeader.CalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_calc_line_profit_BOM;
                            CurrentWo_TmpHeader.UseCalcLineProfitProduct = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_product;
                            CurrentWo_TmpHeader.UseCalcLineProfitServices = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_services;
                            CurrentWo_TmpHeader.UseCalcLineProfitCollection = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_collection;
                            CurrentWo_TmpHeader.UseCalcLineProfitBOM = Landaro.Parameters.workorder_settings.wo_use_calc_line_profit_BOM;

                            CurrentWo_TmpHeader.ProductSurchargeProduct = Landaro.Parameters.workorder_settings.wo_product_surcharge_product;
                            CurrentWo_TmpHeader.ProductSurchargeText = Landaro.Parameters.workorder_settings.wo_product_surcharge_text;
                            CurrentWo_TmpHeader.ProductSurchargePct = Landaro.Parameters.workorder_settings.wo_product_surcharge_pct;
                            CurrentWo_TmpHeader.ServiceSurchargeProduct = Landaro.Parameters.workorder_settings.wo_service_surcharge_product;
                            CurrentWo_TmpHeader.ServiceSurchargeText = Landaro.Parameters.workorder_settings.wo_service_surcharge_text;
                            CurrentWo_TmpHeader.ServiceSurchargePct = Landaro.Parameters.workorder_settings.wo_service_surcharge_pct;

                            // The header is created as a top-level entry: no parent, empty
                            // hierarchy, no children. Its display number is the document number.
                            CurrentWo_TmpHeader.ParentId = 0;
                            CurrentWo_TmpHeader.ParentNo = 0;
                            CurrentWo_TmpHeader.ParentHierarchy = "";
                            CurrentWo_TmpHeader.ChildrenLevelCount = 0;
                            CurrentWo_TmpHeader.ChildDisplayNo = BilagsNr.ToString();
                            // A second number is drawn, this time from the "Proforma"/"Salg"
                            // series, so each add takes one number from each of the two series.
                            CurrentWo_TmpHeader.ProFormaNo = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");

                            //Øvrige felter - slut
                            WorkOrdersContext.OPGHVD_TMP.Add(CurrentWo_TmpHeader);
                            bs_wo_HeaderList.Add(CurrentWo_TmpHeader);

                            SaveWorkOrderContext();
                            wo_hvd_id = CurrentWo_TmpHeader.Id;
                            // The list is refreshed before its rows are searched, so the new
                            // header's row can be found and made active. If no row carries the new
                            // Id, the active row stays as it was.
                            refresh_wo_listview(false, false, "ToolClick_add", true);
                            foreach (UltraGridRow activerow in grid_list.Rows)
                            {
                                if (Convert.ToInt32(activerow.Cells["Id"].Value) == CurrentWo_TmpHeader.Id)
                                {
                                    grid_list.ActiveRow = activerow;
                                    break;
                                }
                            }
                            // The employee data is cleared before load_wo fills the form from the
                            // new header.
                            ClearEmployees();
                            load_wo("ToolClick_add", true);
                        }
                    }
                }
                else
                {
                    // Reached when the search is cancelled or returns no debtor. It restores the
                    // normal toolbar, closes any open debtor alert and sends both tab controls
                    // back to their first tab.
                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                    if (ultraDesktopAlert1.HasOpenWindows)
                    {
                        ultraDesktopAlert1.CloseAll();
                    }



                    if (tcThisBilag.SelectedTab.Index != 0)
                    {
                        tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                        tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                    }

                    // mcTab tabs 1 to 4 are disabled only when another tab than the first is
                    // selected. If tab 0 is already active, their enabled state is left unchanged.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[3].Enabled = false;
                        mcTab.Tabs[4].Enabled = false;

                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }



                }
            }
            catch (Exception ex)
            {
                // The timestamp passed to the error log has "/" and spaces replaced with "_" and
                // ":" removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ToolClick_add (#FULL)", ex, "");
                // The add flag is cleared and the toolbar restored to the same state as the cancel
                // path, so the form can start another add.
                this._is_add_row = false;
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|printoversigt|exitform|salesdb", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

            }

        }
        /// <summary>
        /// Loads the current work order through load_wo, tagged with "ToolClick_load" as the
        /// caller.
        /// </summary>
        private void ToolClick_load()
        {
            load_wo("ToolClick_load", true);

        }
        #endregion
        #region Tool Click Event --> Unload
        private void ToolClick_unload()
        {
            Cursor.Current = Cursors.WaitCursor;

            // The Id is saved before unload_wo, so the same header can be selected again in
            // grid_list once unloading has finished.
            int savedActiveRow = this.CurrentWo_TmpHeader.Id;
            unload_wo(false, "ToolClick_unload");
            GridFunction.select_row_from_id(grid_list, savedActiveRow);
            // FireInitializeRow makes the grid run its InitializeRow handling again for the
            // reselected row, so its display reflects the unloaded state.
            grid_list.ActiveRow.Refresh(RefreshRow.FireInitializeRow);
            Cursor.Current = Cursors.Default;
        }
        #endregion
        #endregion
    }
}
