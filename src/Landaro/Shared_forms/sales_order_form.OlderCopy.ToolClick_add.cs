/*
 * Builds a new FAKHVD_TMP header for one customer, saves it through its own entity context and
 * then reloads the order list and opens the new document. ToolClick_add takes one of two paths: a
 * customer search when no preset _debitor_no is set, or a direct lookup of the preset customer.
 * Each path checks the blocked flag, shows any popup note, draws a document number, picks a
 * delivery address and fills the header from the customer row, with CRM values from _crm_info
 * where present. The form fields _valuta_label, _valuta_kurs, _valuta_kurs_decimal and
 * _dt_currency are overwritten while the header is built. The one db_conn opened at the start
 * serves every lookup and is passed on to IndlaesBilag.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO.Packaging;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Newtonsoft.Json;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts a new sales document header for one customer. With no preset customer the user
        /// picks one through the search dialog; with a preset customer that customer is loaded
        /// directly. Either way the header is saved at once, the order list is reloaded and the new
        /// row is selected and opened. Cancelling at any point leaves no header saved and restores
        /// the toolbar and tab state.
        /// </summary>
        private void ToolClick_add(string ButtonClicked)
        {
            // The connection is named after the form and lasts for the whole method. Every
            // customer, address and employee lookup below reads through conn.da, and IndlaesBilag
            // receives this same connection when the new document is opened.
            using (var conn = new db_conn(Name))
            {
                // The radio buttons are reset with their CheckStateChanged handlers detached, so
                // clearing them does not run the handler logic against the previous document.
                rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                rbNotDetailInvoice.Checked = false;
                // The handler is attached again right after the assignment, so it stays active for
                // the user's own clicks on the new document.
                rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

                rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                // Same detach, clear and reattach sequence as above, here for rb_no_excise_tax.
                rb_no_excise_tax.Checked = false;
                rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;


                // Everything except the listed tools is locked while the new document is being set
                // up. Every cancel path below must restore the toolbar itself, because nothing
                // else re-enables it.
                MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", ultraToolbarsManager1);
                // GridLines stays disabled while the header is built. Every branch below that
                // finishes normally sets it back to true; on success this happens just before the
                // new document is opened.
                GridLines.Enabled = false;
                // Start med nyt dokument
                if (_debitor_no == "")
                {
                    // The search reports OK or cancel through this ref argument. The returned
                    // number is only used when it is OK.
                    DialogResult myDialog = new DialogResult();
                    var debitor_no = F5_search.search_of_debitor("", ref myDialog, "sales_order_form.cs add");
                    if (myDialog == DialogResult.OK)
                    {
                        // The chosen customer number is kept separately for the desktop alert,
                        // which gets it both in its caption and as its last argument.
                        string tideUdlob = debitor_no;

                        // Only Rows[0] of the returned table is read below, so if several rows
                        // come back, the first one supplies every customer field.
                        DataTable dtDB = db_debitor_func.get_debitor_by_debitor_no(debitor_no, conn.da);

                        // When the search returns a number with no matching customer row, no
                        // header is saved and the toolbar, tabs and grid are restored.
                        if (dtDB.Rows.Count != 0)
                        {
                            // null_output holds the parsed Blocked flag. It is definitely assigned
                            // on both branches, either by TryParse or by the else.
                            bool null_output;

                            // A DBNull Blocked value means the customer is not blocked. A value
                            // that does not parse as a bool also gives false, because TryParse
                            // sets its out value to false on failure.
                            if (dtDB.Rows[0]["Blocked"] != DBNull.Value)
                            {
                                bool.TryParse(dtDB.Rows[0]["Blocked"].ToString(), out null_output);
                            }
                            else { null_output = false; }
                            // openNewInvoice starts true, and only a No answer to the
                            // blocked-customer question turns it false. The trailing else-if
                            // branch only assigns true again.
                            bool openNewInvoice = true;
                            // debNo and name are read only for the warning text shown to the user.
                            string debNo = dtDB.Rows[0]["DebitorNr"].ToString();
                            string name = dtDB.Rows[0]["Navn"].ToString();
                            if (null_output == true)
                            {
                                // For a blocked customer the user must confirm before a document
                                // is created. Answering No goes to the cancel path below and saves
                                // nothing.
                                if (LandaroMessageBox.Show("Debitor " + debNo + " " + name + " er spærret!\n\n" + "Vil du oprette faktura?\n" + "For at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    openNewInvoice = true;
                                }
                                else { openNewInvoice = false; }
                            }
                            else if (null_output == false) { openNewInvoice = true; }

                            // When openNewInvoice is false, control goes to the matching else
                            // branch further down. It restores the grid, toolbar and tabs and
                            // closes alerts before any number is drawn or anything is saved.
                            if (openNewInvoice)
                            {
                                // The popup note is shown as a non-modal desktop alert before the
                                // header is built, so the user sees it while the address dialog
                                // may still be open.
                                if (dtDB.Rows[0]["PopupNotat"].ToString() != "")
                                {
                                    // The note and the name are read again from the row. msg
                                    // cannot be empty here because of the check just above.
                                    var msg = dtDB.Rows[0]["PopupNotat"].ToString();
                                    var kunde_navn = dtDB.Rows[0]["Navn"].ToString();
                                    // The cancel paths later close the alerts opened here with
                                    // DesktopAlert_header.CloseAll, so a note does not stay on
                                    // screen after the document is abandoned.
                                    GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", msg, "(" + tideUdlob + ")  " + kunde_navn, tideUdlob);
                                }
                                // The document type is always 4 here, so the switch below always
                                // runs exactly one case. Every case draws the next number from the
                                // same "Salgsordre" series, so a number is used up even if a later
                                // step fails and the header is never saved.
                                int int_OrdreType = 4;
                                // int_OrdreNr stays 0 only if no case matches. The value becomes
                                // the header's BilagsNr.
                                int int_OrdreNr = 0;

                                switch (int_OrdreType)
                                {
                                    case (int)OrdreType.salgs_tilbud:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                    case (int)OrdreType.salgs_ordre:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                    case (int)OrdreType.salgs_følgeseddel:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                    case (int)OrdreType.faktura:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                    case (int)OrdreType.kreditnota:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                    case (int)OrdreType.igangvaerende_ordreforslag:
                                        int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                }
                                // Delivery-address selection. No "Takstblad" address leaves the
                                // delivery fields empty. Exactly one address is used directly.
                                // More than one opens a picker dialog, and the delivery fields
                                // stay empty when it is cancelled or no row is active. Any
                                // exception in this block is swallowed and also leaves the fields
                                // empty.
                                DataTable tblAdressesDebitor = new DataTable();
                                // The flag starts false and the catch does nothing, so it becomes
                                // true only on one of the two success branches inside the try.
                                Boolean visAdresseTakst = false;
                                try
                                {
                                    // Copy gives tblAdressesDebitor rows of its own. The Clear
                                    // further down therefore empties only this copy, while
                                    // result_vis_addr keeps every address for the count checks.
                                    var result_vis_addr = db_addresses_func.get_address_by_type(debitor_no, "debitor", AddresseTypes.Takstblad, conn.da);
                                    tblAdressesDebitor = result_vis_addr.Copy();
                                    if (result_vis_addr.Rows.Count >= 1)
                                    {
                                        // With two or more addresses the user must choose. With
                                        // exactly one, the else branch takes it without asking.
                                        if (result_vis_addr.Rows.Count > 1)
                                        {
                                            // The picker receives the customer number, the owner
                                            // kind "debitor" and the address type as an int,
                                            // matching the arguments of the query above.
                                            var dialogAdrr = new AddressesForm(debitor_no, "debitor", (int)AddresseTypes.Takstblad);
                                            var showBox = dialogAdrr.ShowDialog();
                                            // The flag and the table are reset before the dialog
                                            // result is read. A cancelled picker must not fall
                                            // back to the first of the several addresses.
                                            visAdresseTakst = false;
                                            tblAdressesDebitor.Clear();
                                            if (showBox == DialogResult.OK)
                                            {
                                                if (dialogAdrr.GridAddresses.ActiveRow != null)
                                                {
                                                    // The chosen address is fetched again by its
                                                    // addresse_id cell. The result replaces
                                                    // tblAdressesDebitor, and Rows[0] of that table is
                                                    // read later.
                                                    tblAdressesDebitor = db_addresses_func.get_addresse_by_id(dialogAdrr.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                    visAdresseTakst = true;
                                                }
                                                else { visAdresseTakst = false; }
                                            }
                                            // The dialog is disposed only after the selected row's
                                            // id has been read from its grid.
                                            dialogAdrr.Dispose();
                                        }
                                        else { visAdresseTakst = true; tblAdressesDebitor = result_vis_addr.Copy(); }
                                    }

                                }
                                catch
                                {

                                }
                                // The entity is filled field by field from the customer row, the
                                // address table, CRM data and fixed defaults. Nothing reaches the
                                // database until it is added to the context and saved below.
                                var nyFAK_creator = new FAKHVD_TMP();
                                // Company ties the header to the active company. The same id
                                // filters the VAT codes further down.
                                nyFAK_creator.Company = GlobalVar.ActiveId;
                                nyFAK_creator.BilagsType = int_OrdreType;
                                nyFAK_creator.BilagsNr = int_OrdreNr;
                                // A new header starts unlocked with an empty LockedBy, so
                                // ListValues_2_BindingListValue skips the GetLockedBy rewrite for
                                // it when the list is copied.
                                nyFAK_creator.Locked = false;
                                nyFAK_creator.LockedBy = "";
                                // All three dates take today's date without a time part.
                                // ForfaldsDato is overwritten later by the payment-term block,
                                // either with the computed due date or again with today.
                                nyFAK_creator.BilagsDato = DateTime.Now.Date;
                                nyFAK_creator.ForfaldsDato = DateTime.Now.Date;
                                nyFAK_creator.LeveringsDato = DateTime.Now.Date;
                                // On this path FakKundeNr is read from the DebitorNr column rather
                                // than from the searched number, so the stored value follows the
                                // customer row.
                                nyFAK_creator.FakKundeNr = dtDB.Rows[0]["DebitorNr"].ToString();
                                // When the document is created from CRM, the billing name, address
                                // and e-mail come from the CRM record instead of the customer row.
                                // The customer number, country and all other fields still come
                                // from the customer row.
                                if (_crm_info != null)
                                {
                                    // Each CRM value is copied as it is. An empty CRM value stays
                                    // empty on the header, and none of these fields falls back to
                                    // the customer row.
                                    nyFAK_creator.FakKundeNavn = _crm_info.Name; ;
                                    nyFAK_creator.FakKundeAtt = _crm_info.Contact;
                                    nyFAK_creator.FakKundeAdr1 = _crm_info.Address1;
                                    nyFAK_creator.FakKundeAdr2 = _crm_info.Address2;
                                    nyFAK_creator.FakKundePostNr = _crm_info.ZipCode;
                                    nyFAK_creator.FakKundeBy = _crm_info.City;
                                    nyFAK_creator.PDFEmail = _crm_info.Email;
                                    nyFAK_creator.email_s_offer = _crm_info.Email;
                                }
                                else
                                {
                                    // Convert.ToString turns a DBNull column into an empty string.
                                    // A customer with missing address parts therefore gets empty
                                    // fields instead of an exception.
                                    nyFAK_creator.FakKundeNavn = Convert.ToString(dtDB.Rows[0]["Navn"]);
                                    nyFAK_creator.FakKundeAtt = Convert.ToString(dtDB.Rows[0]["Kontakt"]);
                                    nyFAK_creator.FakKundeAdr1 = Convert.ToString(dtDB.Rows[0]["Adresse1"]);
                                    nyFAK_creator.FakKundeAdr2 = Convert.ToString(dtDB.Rows[0]["Adresse2"]);
                                    nyFAK_creator.FakKundePostNr = Convert.ToString(dtDB.Rows[0]["PostNr"]);
                                    nyFAK_creator.FakKundeBy = Convert.ToString(dtDB.Rows[0]["Bynavn"]);
                                    nyFAK_creator.PDFEmail = Convert.ToString(dtDB.Rows[0]["PDFMail"]);

                                    // Here email_s_offer comes from the customer's own column,
                                    // while the CRM branch puts the CRM e-mail into both PDFEmail
                                    // and email_s_offer.
                                    nyFAK_creator.email_s_offer = Convert.ToString(dtDB.Rows[0]["email_s_offer"]);

                                }
                                // The country always comes from the customer row, even when the
                                // CRM branch supplied the address.
                                nyFAK_creator.FakKundeLand = Convert.ToString(dtDB.Rows[0]["Land"]);
                                short gruppe;
                                // An empty or non-numeric group becomes 0 through TryParse.
                                short.TryParse(Convert.ToString((dtDB.Rows[0]["Gruppe"])), out gruppe);
                                nyFAK_creator.FakKundeGruppe = gruppe;
                                // The billing finance account and dimension start empty on every
                                // new header.
                                nyFAK_creator.FakKundeFinansKonto = "";
                                nyFAK_creator.FakKundeDim = "";
                                // visAdresseTakst is true only when tblAdressesDebitor holds at
                                // least one row, so reading Rows[0] is guarded.
                                if (visAdresseTakst)
                                {
                                    // LevKundeNr is empty in both branches. Only the name and
                                    // address fields come from the chosen address.
                                    nyFAK_creator.LevKundeNr = "";

                                    // The columns name, att, addr_1, addr_2, zipcode and city
                                    // belong to the address table, not to the customer table read
                                    // above.
                                    nyFAK_creator.LevKundeNavn = Convert.ToString(tblAdressesDebitor.Rows[0]["name"]);
                                    nyFAK_creator.LevKundeAtt = Convert.ToString(tblAdressesDebitor.Rows[0]["att"]);
                                    nyFAK_creator.LevKundeAdr1 = Convert.ToString(tblAdressesDebitor.Rows[0]["addr_1"]);
                                    nyFAK_creator.LevKundeAdr2 = Convert.ToString(tblAdressesDebitor.Rows[0]["addr_2"]);
                                    nyFAK_creator.LevKundePostNr = Convert.ToString(tblAdressesDebitor.Rows[0]["zipcode"]);
                                    nyFAK_creator.LevKundeBy = Convert.ToString(tblAdressesDebitor.Rows[0]["city"]);
                                    // The delivery group is 0 whether or not an address was found.
                                    nyFAK_creator.LevKundeGruppe = 0;
                                }
                                else if (!visAdresseTakst)
                                {
                                    nyFAK_creator.LevKundeNr = "";
                                    nyFAK_creator.LevKundeNavn = "";
                                    nyFAK_creator.LevKundeAtt = "";
                                    nyFAK_creator.LevKundeAdr1 = "";
                                    nyFAK_creator.LevKundeAdr2 = "";
                                    nyFAK_creator.LevKundePostNr = "";
                                    nyFAK_creator.LevKundeBy = "";
                                    nyFAK_creator.LevKundeGruppe = 0;
                                }
                                // OrdreNr is 0 on a fresh header. The number drawn from the series
                                // above is stored in BilagsNr, not here.
                                nyFAK_creator.Levering = "";
                                nyFAK_creator.OrdreNr = 0;
                                // These columns are read with ToString. For DBNull that also gives
                                // an empty string.
                                nyFAK_creator.DebPrisKode = dtDB.Rows[0]["SalgPrisKode"].ToString();
                                nyFAK_creator.Dim = dtDB.Rows[0]["Dim"].ToString();


                                // An empty currency on the customer falls back to the company's
                                // standard currency.
                                _valuta_label = dtDB.Rows[0]["Valuta"].ToString() != "" ? dtDB.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                // These defaults apply if ExistValutaGetKurs leaves the out values
                                // unchanged. A rate of 100 corresponds to a factor of 1.0.
                                _valuta_kurs = 100M;
                                _valuta_kurs_decimal = 1.0M;

                                // _dt_currency is passed both in and out, so the currency table
                                // held by the form is replaced by whatever this call returns.
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                // The currency text box is updated before the header is saved, so
                                // the form already shows the new document's currency.
                                tbValutaInvoice.Text = _valuta_label;

                                nyFAK_creator.Valuta = _valuta_label;
                                // Kurs stores _valuta_kurs, the rate on the 100 scale.
                                // _valuta_kurs_decimal is updated on the form but not written to
                                // the header.
                                nyFAK_creator.Kurs = _valuta_kurs;

                                // moms_pct only matters when a VAT code is found. Otherwise
                                // MomsPct and tax_code are never assigned in this method.
                                decimal moms_pct = 0.0M;

                                int _vat_code_one_int = 0;

                                // A missing or non-numeric VAT code parses as 0, and then no VAT
                                // code and no rate are set on the header.
                                int.TryParse(Convert.ToString(dtDB.Rows[0]["vat_code"]), out _vat_code_one_int);

                                // Only VAT codes belonging to the active company are matched. An
                                // id from another company is treated as not found.
                                if (_vat_code_one_int > 0)
                                {

                                    // The VAT codes come from InMemoryLists, not from a query on
                                    // conn.
                                    var _VatCodesEntity = InMemoryLists.VatCodes();

                                    // FirstOrDefault gives null when no code matches both the
                                    // company and the id. In that case tax_code and MomsPct are
                                    // left unset.
                                    var _vat_code_one = _VatCodesEntity.Where(w => w.Company.Equals(GlobalVar.ActiveId) && w.id == _vat_code_one_int).FirstOrDefault();

                                    if (_vat_code_one != null)
                                    {
                                        nyFAK_creator.tax_code = _vat_code_one_int;
                                        // The rate is turned into text and parsed back. A rate
                                        // that fails to parse leaves moms_pct at 0, while tax_code
                                        // is already set.
                                        decimal.TryParse(Convert.ToString(_vat_code_one.vat_rate), out moms_pct);

                                        // importVatconneted starts empty, so a code without an
                                        // offset account keeps its own rate.
                                        var importVatconneted = "";

                                        // A null offset account is treated like an empty one. Only
                                        // a non-empty account makes the percentage 0.
                                        if (_vat_code_one.vat_import_offset_account != null)
                                            importVatconneted = _vat_code_one.vat_import_offset_account;
                                        // A VAT code that has an import offset account gets a VAT
                                        // percentage of 0 on the header, while tax_code still
                                        // records the code. For example, code 3 with a rate of 25
                                        // and an offset account gives tax_code 3 and MomsPct 0.
                                        if (importVatconneted != "")
                                        {
                                            nyFAK_creator.MomsPct = 0.0m;
                                        }
                                        else
                                        {
                                            nyFAK_creator.MomsPct = moms_pct;
                                        }
                                    }
                                }

                                // A missing or non-numeric payment code makes short.Parse throw.
                                // The catch then sets the payment term number to -1, clears the
                                // text and uses today as the due date.
                                try
                                {
                                    // The text starts empty and is replaced only when a matching
                                    // term is found.
                                    var _betalingsBetingText = "";

                                    var _forfaldsdato = DateTime.Today;

                                    // Betalingskode is parsed straight to a short. A value above
                                    // 32767, such as 40000, also throws and takes the catch path.
                                    short _betalingsId = short.Parse(dtDB.Rows[0]["Betalingskode"].ToString());

                                    var _todtlBalBetList = InMemoryLists.TermsOfPayment();

                                    // The term is matched on its Nr field against the parsed code.
                                    var _todtlBalBet = _todtlBalBetList.Where(w => w.Nr == _betalingsId).FirstOrDefault();

                                    // A payment code with no matching term still stores the
                                    // number, with an empty text.
                                    if (_todtlBalBet != null)
                                    {
                                        // The term's text is copied as it is.
                                        _betalingsBetingText = _todtlBalBet.Tekst;
                                    }
                                    nyFAK_creator.BetalBetNr = _betalingsId;
                                    nyFAK_creator.BetalBetTxt = _betalingsBetingText;


                                    // The due date is derived from the payment term, counted from
                                    // today.
                                    nyFAK_creator.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_betalingsId, DateTime.Today);

                                }
                                catch
                                {
                                    // The value -1 marks that no payment term could be read from
                                    // the customer. The text is cleared, and the due date falls
                                    // back to today, the same value set before the try.
                                    nyFAK_creator.BetalBetNr = -1;
                                    nyFAK_creator.BetalBetTxt = "";
                                    nyFAK_creator.ForfaldsDato = System.DateTime.Today;
                                }
                                // Subtotal and the other amount fields below start at zero.
                                nyFAK_creator.Subtotal = 0.0M;
                                decimal discountPct = 0.0M;

                                // A discount that does not parse becomes 0.
                                decimal.TryParse(dtDB.Rows[0]["FixedDiscountProcent"].ToString(), out discountPct);


                                // The customer's fixed discount percentage becomes the header's
                                // BundRabatPct.
                                nyFAK_creator.BundRabatPct = discountPct;

                                nyFAK_creator.Fragt = 0.0M;
                                nyFAK_creator.Momspligtigt = 0.0M;
                                nyFAK_creator.Moms = 0.0M;
                                nyFAK_creator.Ialt = 0.0M;
                                // The five Alfa fields always start empty.
                                nyFAK_creator.Alfa1 = "";
                                nyFAK_creator.Alfa2 = "";
                                nyFAK_creator.Alfa3 = "";
                                nyFAK_creator.Alfa4 = "";
                                nyFAK_creator.Alfa5 = "";
                                nyFAK_creator.VægtIalt = 0.0m;
                                // TransaktionsArt gets the fixed value "F" on both paths.
                                nyFAK_creator.TransaktionsArt = "F";
                                // TransportMåde is copied from the customer's Tekst7 column.
                                nyFAK_creator.TransportMåde = dtDB.Rows[0]["Tekst7"].ToString();
                                nyFAK_creator.ProjNr = 0;
                                nyFAK_creator.KontantRabat = 0.0M;
                                nyFAK_creator.EkspNr = "";
                                nyFAK_creator.Kasse = "";
                                nyFAK_creator.PBSNr = "";
                                // EDato keeps the full current time. The date fields above drop
                                // the time part.
                                nyFAK_creator.EDato = DateTime.Now;
                                // The order, delivery-note and booking e-mails always come from
                                // the customer row, even in the CRM case where the offer e-mail
                                // was replaced.
                                nyFAK_creator.email_s_order = Convert.ToString(dtDB.Rows[0]["email_s_order"]);
                                nyFAK_creator.email_s_delivery_note = Convert.ToString(dtDB.Rows[0]["email_s_delivery_note"]);
                                nyFAK_creator.email_s_book = Convert.ToString(dtDB.Rows[0]["email_s_book"]);


                                // Betalingskontrol and FIK_ID start empty.
                                nyFAK_creator.Betalingskontrol = "";

                                nyFAK_creator.FIK_ID = "";

                                // The EAN fields and the customer reference are copied from the
                                // customer and are empty when the column is DBNull.
                                nyFAK_creator.EANNr = Convert.ToString(dtDB.Rows[0]["EANNr"]);
                                nyFAK_creator.EANKontakt = Convert.ToString(dtDB.Rows[0]["EANKontakt"]);
                                nyFAK_creator.KundeReference = Convert.ToString(dtDB.Rows[0]["KundeReference"]);

                                // An empty order reference on the customer is filled with the
                                // current employee's initials. If no employee is set, or the
                                // employee id is not found, the user name is used instead.
                                if (string.IsNullOrEmpty(Convert.ToString(dtDB.Rows[0]["OrdreReference"])))
                                {
                                    string sign = "";

                                    // A _CurrentMedarbejderId of 0 skips the employee lookup and
                                    // goes straight to the user name.
                                    if (GlobalVar._CurrentMedarbejderId != 0)
                                    {
                                        var result_medarbejder = db_employees_func.get_employee_by_id(GlobalVar._CurrentMedarbejderId, conn.da);
                                        if (result_medarbejder.Rows.Count > 0)
                                        {
                                            // Only the Initials column of the first employee row
                                            // is used.
                                            sign = Convert.ToString(result_medarbejder.Rows[0]["Initials"]);
                                        }
                                        else
                                        {
                                            sign = GlobalVar._CurrentUser;
                                        }

                                    }
                                    else
                                    {
                                        sign = GlobalVar._CurrentUser;
                                    }

                                    nyFAK_creator.OrdreReference = sign;
                                }
                                else
                                {
                                    nyFAK_creator.OrdreReference = Convert.ToString(dtDB.Rows[0]["OrdreReference"]);
                                }

                                nyFAK_creator.FinansKontoNo = Convert.ToString(dtDB.Rows[0]["FinansKontoNo"]);

                                Boolean checkPdf = false;
                                // Each flag comes from Boolean.TryParse on the column text.
                                // DBNull, an empty value or any text other than true or false, in
                                // any letter case, gives false.
                                Boolean.TryParse(dtDB.Rows[0]["PDF"].ToString(), out checkPdf);
                                nyFAK_creator.PDFviaEmail = checkPdf;

                                Boolean checkOIO = false;
                                Boolean.TryParse(dtDB.Rows[0]["OIO_invoice"].ToString(), out checkOIO);
                                nyFAK_creator.OIO_invoice = checkOIO;

                                Boolean checkPrint = false;
                                Boolean.TryParse(dtDB.Rows[0]["print_invoice"].ToString(), out checkPrint);
                                nyFAK_creator.print_invoice = checkPrint;

                                // At least one delivery channel must be set. With PDF, OIO and
                                // print all off, print is turned on.
                                if (checkPdf == false && checkOIO == false && checkPrint == false)
                                {
                                    checkPrint = true;
                                    nyFAK_creator.print_invoice = checkPrint;
                                }

                                // The order status comes from the button that was clicked. Any
                                // other button value leaves the status at None.
                                var tilbud = OrdreStatus.None;
                                if (ButtonClicked == "addoffer")
                                {
                                    tilbud = OrdreStatus.salgs_tilbud;
                                }
                                else if (ButtonClicked == "addorder")
                                {
                                    tilbud = OrdreStatus.salgs_ordre;
                                }
                                else if (ButtonClicked == "adddeliverynote")
                                {
                                    tilbud = OrdreStatus.salgs_følgeseddel;
                                }
                                else if (ButtonClicked == "addinvoice")
                                {
                                    tilbud = OrdreStatus.faktura;
                                }

                                // The status is stored twice: as its description text from
                                // SystemEnums.GetDescription and as its integer value in
                                // OrdreStatus_id.
                                nyFAK_creator.OrdreStatus = SystemEnums.GetDescription(tilbud);
                                nyFAK_creator.OrdreStatus_id = (int)tilbud;
                                // CreatedFrom 10 marks a header that came from CRM. The CRM
                                // contact and activity ids are stored in hvd_id and hvd_id_tmp.
                                if (_crm_info != null)
                                {
                                    nyFAK_creator.CreatedFrom = 10;
                                    nyFAK_creator.hvd_id = _crm_info.crm_contacts_id;
                                    nyFAK_creator.hvd_id_tmp = _crm_info.crm_activitys_id;
                                }
                                else
                                {
                                    nyFAK_creator.CreatedFrom = 0;
                                    nyFAK_creator.hvd_id = 0;
                                    nyFAK_creator.hvd_id_tmp = 0;
                                }
                                // The RV totals start at zero like the main totals.
                                nyFAK_creator.SubtotalRV = 0.0M;
                                nyFAK_creator.MomspligtigtRV = 0.0M;
                                nyFAK_creator.MomsRV = 0.0M;
                                nyFAK_creator.IaltRV = 0.0M;

                                // c_date and c_by record the creation. m_date and m_by stay null
                                // here; ListValues_2_BindingListValue later passes m_by on to
                                // GetLockedBy.
                                nyFAK_creator.c_date = DateTime.Now;
                                nyFAK_creator.c_by = GlobalVar._CurrentUserId;

                                nyFAK_creator.m_date = null;
                                nyFAK_creator.m_by = null;

                                // The non-detail invoice fields start switched off, with empty
                                // text and a zero amount. This matches rbNotDetailInvoice being
                                // cleared at the start of the method.
                                nyFAK_creator.invoice_type = 0;
                                nyFAK_creator.popuptext_invoice = "";
                                nyFAK_creator.is_not_detail_invoice = false;
                                nyFAK_creator.not_detail_line_text = "";
                                nyFAK_creator.not_detail_line_amount = 0M;
                                nyFAK_creator.not_detail_line_date = DateTime.Now;

                                // order_processing starts at 0 through _int_order_state.
                                int _int_order_state = 0;

                                nyFAK_creator.order_processing = _int_order_state;

                                int delivery_id_int = 0;
                                int sales_person_int = 0;

                                // delivery_id and sales_person become 0 when the column is DBNull,
                                // empty or non-numeric, because TryParse sets its out value to 0
                                // on failure.
                                int.TryParse(dtDB.Rows[0]["delivery_id"].ToString(), out delivery_id_int);

                                nyFAK_creator.delivery_id = delivery_id_int;

                                int.TryParse(dtDB.Rows[0]["sales_person"].ToString(), out sales_person_int);

                                nyFAK_creator.sales_person = sales_person_int;

                                // Only the billing SECVR comes from the customer. The delivery
                                // SECVR and the delivery country start empty.
                                nyFAK_creator.SECVR = Convert.ToString(dtDB.Rows[0]["SECVR"]);

                                nyFAK_creator.LevSECVR = "";
                                nyFAK_creator.LevKundeLand = "";

                                // Each new header also draws the next number from the "Proforma"
                                // series, whether or not it ever becomes a pro forma.
                                nyFAK_creator.ProFormaNo = BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");

                                // api_id gets a new Guid for every header created on this path.
                                nyFAK_creator.api_id = Guid.NewGuid();

                                // A new header starts as not paid from POS, but paying from POS is
                                // allowed.
                                nyFAK_creator.paid_from_pos = false;
                                nyFAK_creator.allow_paid_from_pos = true;

                                // The header is saved in its own context, separate from conn. The
                                // id is read after the save, once the database has assigned it.
                                using (var dc = new LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                {
                                    // The context is disposed right after SaveSalesOrderContext,
                                    // so the id below is read from the entity object itself and
                                    // not through the context.
                                    dc.FAKHVD_TMP.Add(nyFAK_creator);
                                    SaveSalesOrderContext(dc);
                                }

                                // id_afsted is the key that select_row_from_id looks for in
                                // GridOrders after the reload.
                                var id_afsted = nyFAK_creator.id;

                                // The list is reloaded before the row is selected, because the new
                                // header is not in the grid until then.
                                MainListData();
                                // The row is located by the saved id, and GridOrders is then
                                // repainted to show the selection.
                                GridFunction.select_row_from_id(GridOrders, id_afsted);
                                GridOrders.Refresh();
                                // GridLines is enabled before IndlaesBilag, so the lines grid is
                                // usable once the document has loaded.
                                GridLines.Enabled = true;
                                // The new document is opened only after its row has been selected.
                                IndlaesBilag(conn);
                            }
                            else
                            {
                                // This branch runs when the user answers No for a blocked
                                // customer. Nothing has been saved and no number has been drawn
                                // yet.
                                GridLines.Enabled = true;
                                // This toolbar call, with the same two tool lists, is repeated on
                                // every cancel path of both the search branch and the preset
                                // branch.
                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                // Any alert still open is closed before control returns to the
                                // list.
                                if (DesktopAlert_header.HasOpenWindows)
                                {
                                    DesktopAlert_header.CloseAll();
                                }
                                // When another tab is selected, the second tab is disabled and the
                                // first tab is enabled, selected and made active. This returns the
                                // form to tab 0, the only tab on which the refresh timer reloads.
                                if (mcTabMain.SelectedTab.Index != 0)
                                {
                                    mcTabMain.Tabs[1].Enabled = false; mcTabMain.Tabs[0].Enabled = true; mcTabMain.SelectedTab = mcTabMain.Tabs[0]; mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                }
                            }

                        }
                        else
                        {
                            // Reached when the search returned OK but get_debitor_by_debitor_no
                            // found no row for that number.
                            GridLines.Enabled = true;
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (DesktopAlert_header.HasOpenWindows)
                            {
                                DesktopAlert_header.CloseAll();
                            }
                            if (mcTabMain.SelectedTab.Index != 0)
                            {
                                mcTabMain.Tabs[1].Enabled = false; mcTabMain.Tabs[0].Enabled = true; mcTabMain.SelectedTab = mcTabMain.Tabs[0]; mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                            }
                        }

                    }
                    else
                    {
                        // Reached when the customer search is cancelled. Here GridLines is enabled
                        // last, after the toolbar and tabs; the other cancel paths enable it
                        // first.
                        MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                        if (DesktopAlert_header.HasOpenWindows)
                        {
                            DesktopAlert_header.CloseAll();
                        }
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                            mcTabMain.Tabs[1].Enabled = false; mcTabMain.Tabs[0].Enabled = true; mcTabMain.SelectedTab = mcTabMain.Tabs[0]; mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }
                        GridLines.Enabled = true;
                    }
                }
                else if (_debitor_no != "")
                {
                    // The empty table created here is replaced straight away by the lookup result.
                    DataTable dt_res = new DataTable();

                    dt_res = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);

                    // The preset path requires exactly one matching row, while the search path
                    // accepts any nonzero count. Two rows for the same number go to the cancel
                    // branch at the end.
                    if (dt_res.Rows.Count == 1)
                    {
                        // tideUdlobB is the preset number and is used for the alert, as tideUdlob
                        // is on the search path.
                        string tideUdlobB = _debitor_no;

                        // The blocked check works as on the search path: DBNull means not blocked,
                        // and unparsable text gives false.
                        bool null_output;

                        if (dt_res.Rows[0]["Blocked"] != DBNull.Value)
                        {
                            bool.TryParse(dt_res.Rows[0]["Blocked"].ToString(), out null_output);
                        }
                        else { null_output = false; }

                        bool openNewInvoice = true;
                        // The message shows the preset number as it was given, not the number
                        // stored on the customer row.
                        string debNo = _debitor_no;
                        string name = dt_res.Rows[0]["Navn"].ToString();
                        if (null_output == true)
                        {
                            if (Landaro.Utilities.LandaroMessageBox.Show("Debitor " + debNo + " " + name + " er spærret!\n\n" + "Vil du oprette faktura?\n" + "For at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                openNewInvoice = true;
                            }
                            else { openNewInvoice = false; }
                        }
                        else if (null_output == false) { openNewInvoice = true; }

                        // From here until the save, this path builds the header as the search path
                        // does, except where the comments below note a difference.
                        if (openNewInvoice)
                        {
                            if (dt_res.Rows[0]["PopupNotat"].ToString() != "")
                            {
                                var msg = dt_res.Rows[0]["PopupNotat"].ToString();
                                var kunde_navn = dt_res.Rows[0]["Navn"].ToString();
                                GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", msg, "(" + tideUdlobB + ")  " + kunde_navn, tideUdlobB);
                            }
                            // The type and the number series are the same as on the search path,
                            // so both paths draw from the same "Salgsordre" sequence.
                            int int_OrdreType = 4;
                            int int_OrdreNr = 0;

                            switch (int_OrdreType)
                            {
                                case (int)OrdreType.salgs_tilbud:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case (int)OrdreType.salgs_ordre:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case (int)OrdreType.salgs_følgeseddel:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case (int)OrdreType.faktura:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case (int)OrdreType.kreditnota:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                                case (int)OrdreType.igangvaerende_ordreforslag:
                                    int_OrdreNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                    break;
                            }
                            DataTable tblAdressesDebitor = new DataTable();
                            // As on the search path, the flag starts false, and the empty catch
                            // leaves it false on any error.
                            bool visAdresseTakst = false;
                            try
                            {
                                // With the CRM licence and CRM info present, a contact of crm_type
                                // "E" takes its delivery addresses from the CRM contact; other
                                // types take them from the customer. With the CRM licence but no
                                // CRM info, no address is looked up and the delivery fields stay
                                // empty. Without the licence, the customer's addresses are used.
                                if (LicenseUtils.Crm)
                                {
                                    // This check on LicenseUtils.Crm exists only on the preset
                                    // path. The search path always uses the customer's addresses.
                                    if (_crm_info != null)
                                    {

                                        if (_crm_info.crm_type == "E")
                                        {
                                            // The CRM contact id is turned into text and looked up
                                            // with the owner kind "crm" instead of "debitor".
                                            var result_vis_addr_crm = db_addresses_func.get_address_by_type(_crm_info.crm_contacts_id.ToString(), "crm", AddresseTypes.Takstblad, conn.da);
                                            tblAdressesDebitor = result_vis_addr_crm.Copy();
                                            if (result_vis_addr_crm.Rows.Count >= 1)
                                            {
                                                if (result_vis_addr_crm.Rows.Count > 1)
                                                {
                                                    // The picker receives the same CRM id and the "crm"
                                                    // owner kind, and the get_addresse_by_id call after
                                                    // it also passes "crm".
                                                    var dialogAdrr = new AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", (int)AddresseTypes.Takstblad);
                                                    var showBox = dialogAdrr.ShowDialog();
                                                    // The flag is reset before the dialog result is
                                                    // read, so only OK with an active row marks an
                                                    // address as chosen.
                                                    visAdresseTakst = false;
                                                    // Same rule as for the customer: a cancelled picker
                                                    // clears the delivery address instead of using the
                                                    // first address.
                                                    tblAdressesDebitor.Clear();
                                                    if (showBox == DialogResult.OK)
                                                    {
                                                        if (dialogAdrr.GridAddresses.ActiveRow != null)
                                                        {
                                                            tblAdressesDebitor = db_addresses_func.get_addresse_by_id(dialogAdrr.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", conn.da);
                                                            visAdresseTakst = true;
                                                        }
                                                        else { visAdresseTakst = false; }
                                                    }
                                                    // The dialog is disposed only after its active row
                                                    // has been read.
                                                    dialogAdrr.Dispose();
                                                }
                                                else { visAdresseTakst = true; tblAdressesDebitor = result_vis_addr_crm.Copy(); }
                                            }
                                        }
                                        else
                                        {
                                            // A CRM contact of any other crm_type uses the preset
                                            // customer's addresses, with the same rules as the
                                            // branch without the licence.
                                            var result_vis_addr = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.Takstblad, conn.da);
                                            tblAdressesDebitor = result_vis_addr.Copy();
                                            if (result_vis_addr.Rows.Count >= 1)
                                            {
                                                if (result_vis_addr.Rows.Count > 1)
                                                {
                                                    var dialogAdrr = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.Takstblad);
                                                    var showBox = dialogAdrr.ShowDialog();
                                                    // Same reset rule as in the CRM branch: a cancelled
                                                    // picker leaves no address.
                                                    visAdresseTakst = false;
                                                    tblAdressesDebitor.Clear();
                                                    if (showBox == DialogResult.OK)
                                                    {
                                                        if (dialogAdrr.GridAddresses.ActiveRow != null)
                                                        {
                                                            // The chosen address is fetched again by addresse_id
                                                            // with the owner kind "debitor".
                                                            tblAdressesDebitor = db_addresses_func.get_addresse_by_id(dialogAdrr.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                            visAdresseTakst = true;
                                                        }
                                                        else { visAdresseTakst = false; }
                                                    }
                                                    dialogAdrr.Dispose();
                                                }
                                                else { visAdresseTakst = true; tblAdressesDebitor = result_vis_addr.Copy(); }
                                            }
                                        }

                                    }
                                }
                                else
                                {
                                    // Without the CRM licence the lookup is the same as on the
                                    // search path, keyed by _debitor_no.
                                    var result_vis_addr = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.Takstblad, conn.da);
                                    tblAdressesDebitor = result_vis_addr.Copy();
                                    if (result_vis_addr.Rows.Count >= 1)
                                    {
                                        if (result_vis_addr.Rows.Count > 1)
                                        {
                                            var dialogAdrr = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.Takstblad);
                                            var showBox = dialogAdrr.ShowDialog();
                                            // The table is cleared before the result is checked,
                                            // so cancelling never falls back to the first address.
                                            visAdresseTakst = false;
                                            tblAdressesDebitor.Clear();
                                            if (showBox == DialogResult.OK)
                                            {
                                                if (dialogAdrr.GridAddresses.ActiveRow != null)
                                                {
                                                    tblAdressesDebitor = db_addresses_func.get_addresse_by_id(dialogAdrr.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                    visAdresseTakst = true;
                                                }
                                                else { visAdresseTakst = false; }
                                            }
                                            dialogAdrr.Dispose();
                                        }
                                        else { visAdresseTakst = true; tblAdressesDebitor = result_vis_addr.Copy(); }
                                    }
                                }

                            }
                            catch
                            {

                            }

                            // nyFAK_creator_two gets the same defaults as the header on the search
                            // path, unless a comment below notes a difference.
                            var nyFAK_creator_two = new FAKHVD_TMP();
                            nyFAK_creator_two.Company = GlobalVar.ActiveId;
                            nyFAK_creator_two.BilagsType = int_OrdreType;
                            nyFAK_creator_two.BilagsNr = int_OrdreNr;
                            nyFAK_creator_two.Locked = false;
                            nyFAK_creator_two.LockedBy = "";
                            nyFAK_creator_two.BilagsDato = DateTime.Now.Date;
                            nyFAK_creator_two.ForfaldsDato = DateTime.Now.Date;
                            nyFAK_creator_two.LeveringsDato = DateTime.Now.Date;
                            // On this path the billing customer number is the preset one, not the
                            // one read from the row.
                            nyFAK_creator_two.FakKundeNr = _debitor_no;
                            // The CRM override of billing name, address and e-mails works exactly
                            // as on the search path.
                            if (_crm_info != null)
                            {
                                nyFAK_creator_two.FakKundeNavn = _crm_info.Name; ;
                                nyFAK_creator_two.FakKundeAtt = _crm_info.Contact;
                                nyFAK_creator_two.FakKundeAdr1 = _crm_info.Address1;
                                nyFAK_creator_two.FakKundeAdr2 = _crm_info.Address2;
                                nyFAK_creator_two.FakKundePostNr = _crm_info.ZipCode;
                                nyFAK_creator_two.FakKundeBy = _crm_info.City;
                                nyFAK_creator_two.PDFEmail = _crm_info.Email;
                                nyFAK_creator_two.email_s_offer = _crm_info.Email;
                            }
                            else
                            {
                                nyFAK_creator_two.FakKundeNavn = Convert.ToString(dt_res.Rows[0]["Navn"]);
                                nyFAK_creator_two.FakKundeAtt = Convert.ToString(dt_res.Rows[0]["Kontakt"]);
                                nyFAK_creator_two.FakKundeAdr1 = Convert.ToString(dt_res.Rows[0]["Adresse1"]);
                                nyFAK_creator_two.FakKundeAdr2 = Convert.ToString(dt_res.Rows[0]["Adresse2"]);
                                nyFAK_creator_two.FakKundePostNr = Convert.ToString(dt_res.Rows[0]["PostNr"]);
                                nyFAK_creator_two.FakKundeBy = Convert.ToString(dt_res.Rows[0]["Bynavn"]);
                                nyFAK_creator_two.PDFEmail = Convert.ToString(dt_res.Rows[0]["PDFMail"]);

                                nyFAK_creator_two.email_s_offer = Convert.ToString(dt_res.Rows[0]["email_s_offer"]);
                            }
                            // Country, group, finance account and dimension follow the search
                            // path's rules; a non-numeric Gruppe becomes 0.
                            nyFAK_creator_two.FakKundeLand = Convert.ToString(dt_res.Rows[0]["Land"]);
                            short gruppe;
                            short.TryParse(Convert.ToString(dt_res.Rows[0]["Gruppe"]), out gruppe);
                            nyFAK_creator_two.FakKundeGruppe = gruppe;
                            nyFAK_creator_two.FakKundeFinansKonto = "";
                            nyFAK_creator_two.FakKundeDim = "";
                            // Unlike the search path, this path also copies the delivery e-mail,
                            // phone and mobile number from the chosen address.
                            if (visAdresseTakst)
                            {
                                nyFAK_creator_two.LevKundeNr = "";
                                // Rows[0] is read only when visAdresseTakst is true, and the flag
                                // is set only after the table holds at least one row.
                                nyFAK_creator_two.LevKundeNavn = Convert.ToString(tblAdressesDebitor.Rows[0]["name"]);
                                nyFAK_creator_two.LevKundeAtt = Convert.ToString(tblAdressesDebitor.Rows[0]["att"]);
                                nyFAK_creator_two.LevKundeAdr1 = Convert.ToString(tblAdressesDebitor.Rows[0]["addr_1"]);
                                nyFAK_creator_two.LevKundeAdr2 = Convert.ToString(tblAdressesDebitor.Rows[0]["addr_2"]);
                                nyFAK_creator_two.LevKundePostNr = Convert.ToString(tblAdressesDebitor.Rows[0]["zipcode"]);
                                nyFAK_creator_two.LevKundeBy = Convert.ToString(tblAdressesDebitor.Rows[0]["city"]);
                                // These three columns are read from whichever address table was
                                // chosen, debitor or crm.
                                nyFAK_creator_two.LevKundeEmail = Convert.ToString(tblAdressesDebitor.Rows[0]["email"]);
                                nyFAK_creator_two.LevKundeTlf = Convert.ToString(tblAdressesDebitor.Rows[0]["phone"]);
                                nyFAK_creator_two.LevKundeMobil = Convert.ToString(tblAdressesDebitor.Rows[0]["mobil"]);
                                nyFAK_creator_two.LevKundeGruppe = 0;
                            }
                            else if (!visAdresseTakst)
                            {
                                nyFAK_creator_two.LevKundeNr = "";
                                nyFAK_creator_two.LevKundeNavn = "";
                                nyFAK_creator_two.LevKundeAtt = "";
                                nyFAK_creator_two.LevKundeAdr1 = "";
                                nyFAK_creator_two.LevKundeAdr2 = "";
                                nyFAK_creator_two.LevKundePostNr = "";
                                nyFAK_creator_two.LevKundeBy = "";
                                // The else branch also sets the three extra delivery fields to
                                // empty strings, so this path never leaves them unassigned.
                                nyFAK_creator_two.LevKundeEmail = "";
                                nyFAK_creator_two.LevKundeTlf = "";
                                nyFAK_creator_two.LevKundeMobil = "";
                                nyFAK_creator_two.LevKundeGruppe = 0;
                            }
                            nyFAK_creator_two.Levering = "";
                            nyFAK_creator_two.OrdreNr = 0;
                            // Convert.ToString is used here where the search path calls ToString.
                            // Both give an empty string for DBNull.
                            nyFAK_creator_two.DebPrisKode = Convert.ToString(dt_res.Rows[0]["SalgPrisKode"]);
                            nyFAK_creator_two.Dim = Convert.ToString(dt_res.Rows[0]["Dim"]);

                            // A DBNull or empty currency falls back to the standard currency, as
                            // on the lookup path.
                            _valuta_label = dt_res.Rows[0]["Valuta"].ToString() != "" ? dt_res.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                            // The same currency defaults are set before ExistValutaGetKurs, which
                            // again replaces the form's _dt_currency with the table it returns.
                            _valuta_kurs = 100M;
                            _valuta_kurs_decimal = 1.0M;

                            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                            tbValutaInvoice.Text = _valuta_label;

                            nyFAK_creator_two.Valuta = _valuta_label;
                            nyFAK_creator_two.Kurs = _valuta_kurs;

                            decimal moms_pct = 0.0M;

                            int _vat_code_one_int = 0;

                            // VAT handling matches the search path: only a positive code of the
                            // active company sets tax_code, and an import offset account makes
                            // MomsPct 0.
                            int.TryParse(Convert.ToString(dt_res.Rows[0]["vat_code"]), out _vat_code_one_int);

                            if (_vat_code_one_int > 0)
                            {

                                var _VatCodesEntity = InMemoryLists.VatCodes();

                                var _vat_code_one = _VatCodesEntity.Where(w => w.Company.Equals(GlobalVar.ActiveId) && w.id == _vat_code_one_int).FirstOrDefault();

                                if (_vat_code_one != null)
                                {
                                    nyFAK_creator_two.tax_code = _vat_code_one_int;
                                    decimal.TryParse(Convert.ToString(_vat_code_one.vat_rate), out moms_pct);

                                    var importVatconneted = "";

                                    if (_vat_code_one.vat_import_offset_account != null)
                                        importVatconneted = _vat_code_one.vat_import_offset_account;
                                    if (importVatconneted != "")
                                    {
                                        nyFAK_creator_two.MomsPct = 0.0m;
                                    }
                                    else
                                    {
                                        nyFAK_creator_two.MomsPct = moms_pct;
                                    }
                                }
                            }
                            try
                            {
                                // betalBetTxt stays empty unless a term whose Nr equals term is
                                // found.
                                string betalBetTxt = "";

                                DateTime dt_now = DateTime.Today;

                                // int.Parse throws on a missing or non-numeric payment code, which
                                // sends control to the catch below and gives BetalBetNr -1. A
                                // number that parses as an int but not as a short is stored as 0
                                // by the TryParse that follows.
                                int term = int.Parse(dt_res.Rows[0]["Betalingskode"].ToString());

                                var _todtlBalBetList = InMemoryLists.TermsOfPayment();

                                var _todtlBalBet = _todtlBalBetList.Where(w => w.Nr == term).FirstOrDefault();

                                if (_todtlBalBet != null)
                                {
                                    betalBetTxt = _todtlBalBet.Tekst;
                                }
                                short betalBetNr_two;
                                // BetalBetNr is parsed a second time from the column, this time as
                                // a short, while GetdueDate still receives the int term. For
                                // example, code 40000 gives term 40000, the short TryParse fails
                                // and stores 0, and the due date is still counted for 40000.
                                short.TryParse(Convert.ToString(dt_res.Rows[0]["Betalingskode"]), out betalBetNr_two);
                                nyFAK_creator_two.BetalBetNr = betalBetNr_two;
                                nyFAK_creator_two.BetalBetTxt = betalBetTxt;
                                // The due date is counted from today, as on the search path, but
                                // with the int term.
                                nyFAK_creator_two.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(term, DateTime.Today);
                            }
                            catch
                            {
                                // The catch uses the same fallback as the search path: -1, empty
                                // text and today.
                                nyFAK_creator_two.BetalBetNr = -1;
                                nyFAK_creator_two.BetalBetTxt = "";
                                nyFAK_creator_two.ForfaldsDato = System.DateTime.Today;
                            }
                            nyFAK_creator_two.Subtotal = 0.0M;

                            decimal discountPct = 0.0M;

                            // The fixed discount is parsed the same way; a failed parse leaves 0.
                            decimal.TryParse(dt_res.Rows[0]["FixedDiscountProcent"].ToString(), out discountPct);

                            nyFAK_creator_two.BundRabatPct = discountPct;

                            nyFAK_creator_two.Fragt = 0.0M;
                            nyFAK_creator_two.Momspligtigt = 0.0M;
                            nyFAK_creator_two.Moms = 0.0M;
                            nyFAK_creator_two.Ialt = 0.0M;
                            nyFAK_creator_two.Alfa1 = "";
                            nyFAK_creator_two.Alfa2 = "";
                            nyFAK_creator_two.Alfa3 = "";
                            nyFAK_creator_two.Alfa4 = "";
                            nyFAK_creator_two.Alfa5 = "";
                            nyFAK_creator_two.VægtIalt = 0.0m;
                            // TransaktionsArt and the other fixed defaults here match the search
                            // path.
                            nyFAK_creator_two.TransaktionsArt = "F";
                            nyFAK_creator_two.TransportMåde = dt_res.Rows[0]["Tekst7"].ToString();
                            nyFAK_creator_two.ProjNr = 0;
                            nyFAK_creator_two.KontantRabat = 0.0M;
                            nyFAK_creator_two.EkspNr = "";
                            nyFAK_creator_two.Kasse = "";
                            nyFAK_creator_two.PBSNr = "";
                            nyFAK_creator_two.EDato = DateTime.Now;
                            // email_s_order and email_s_book use ToString, while
                            // email_s_delivery_note uses Convert.ToString. Both give an empty
                            // string for DBNull.
                            nyFAK_creator_two.email_s_order = dt_res.Rows[0]["email_s_order"].ToString();
                            nyFAK_creator_two.email_s_delivery_note = Convert.ToString(dt_res.Rows[0]["email_s_delivery_note"]);
                            nyFAK_creator_two.email_s_book = dt_res.Rows[0]["email_s_book"].ToString();
                            nyFAK_creator_two.Betalingskontrol = "";
                            nyFAK_creator_two.FIK_ID = "";
                            nyFAK_creator_two.EANNr = Convert.ToString(dt_res.Rows[0]["EANNr"]);
                            nyFAK_creator_two.EANKontakt = Convert.ToString(dt_res.Rows[0]["EANKontakt"]);
                            nyFAK_creator_two.KundeReference = Convert.ToString(dt_res.Rows[0]["KundeReference"]);
                            // On this path the customer's order reference is copied as it is. An
                            // empty value is not replaced by the user's initials.
                            nyFAK_creator_two.OrdreReference = Convert.ToString(dt_res.Rows[0]["OrdreReference"]);
                            // The finance account and the three delivery-channel flags follow the
                            // search path, including turning print on when all three are off.
                            nyFAK_creator_two.FinansKontoNo = Convert.ToString(dt_res.Rows[0]["FinansKontoNo"]);

                            Boolean checkPdf = false;
                            Boolean.TryParse(dt_res.Rows[0]["PDF"].ToString(), out checkPdf);
                            nyFAK_creator_two.PDFviaEmail = checkPdf;

                            Boolean checkOIO = false;
                            Boolean.TryParse(dt_res.Rows[0]["OIO_invoice"].ToString(), out checkOIO);
                            nyFAK_creator_two.OIO_invoice = checkOIO;

                            Boolean checkPrint = false;
                            Boolean.TryParse(dt_res.Rows[0]["print_invoice"].ToString(), out checkPrint);
                            nyFAK_creator_two.print_invoice = checkPrint;

                            if (checkPdf == false && checkOIO == false && checkPrint == false)
                            {
                                checkPrint = true;
                                nyFAK_creator_two.print_invoice = checkPrint;
                            }

                            // On this path the order status is always None, whatever button was
                            // clicked.
                            var tilbud = OrdreStatus.None;

                            // With OrdreStatus.None, both the description text and the id stored
                            // here are those of None.
                            nyFAK_creator_two.OrdreStatus = SystemEnums.GetDescription(tilbud);
                            nyFAK_creator_two.OrdreStatus_id = (int)tilbud;

                            if (_crm_info != null)
                            {
                                // CRM origin is marked with CreatedFrom 10 and the two CRM ids,
                                // exactly as on the search path.
                                nyFAK_creator_two.CreatedFrom = 10;
                                nyFAK_creator_two.hvd_id = _crm_info.crm_contacts_id;
                                nyFAK_creator_two.hvd_id_tmp = _crm_info.crm_activitys_id;
                            }
                            else
                            {
                                nyFAK_creator_two.CreatedFrom = 0;
                                nyFAK_creator_two.hvd_id = 0;
                                nyFAK_creator_two.hvd_id_tmp = 0;
                            }
                            nyFAK_creator_two.SubtotalRV = 0.0M;
                            nyFAK_creator_two.MomspligtigtRV = 0.0M;
                            nyFAK_creator_two.MomsRV = 0.0M;
                            nyFAK_creator_two.IaltRV = 0.0M;

                            // The creation and modification stamps follow the search path: created
                            // now by the current user, with the modification fields null.
                            nyFAK_creator_two.c_date = DateTime.Now;
                            nyFAK_creator_two.c_by = GlobalVar._CurrentUserId;

                            nyFAK_creator_two.m_date = null;
                            nyFAK_creator_two.m_by = null;

                            // The invoice type, popup text and non-detail invoice fields start
                            // with the same values as on the search path.
                            nyFAK_creator_two.invoice_type = 0;
                            nyFAK_creator_two.popuptext_invoice = "";
                            nyFAK_creator_two.is_not_detail_invoice = false;
                            nyFAK_creator_two.not_detail_line_text = "";
                            nyFAK_creator_two.not_detail_line_amount = 0M;
                            nyFAK_creator_two.not_detail_line_date = DateTime.Now;

                            int _int_order_state = 0;

                            nyFAK_creator_two.order_processing = _int_order_state;

                            int delivery_id_int = 0;
                            int sales_person_int = 0;

                            // delivery_id and sales_person are read with Convert.ToString before
                            // TryParse, which turns DBNull into an empty string that then parses
                            // to 0.
                            int.TryParse(Convert.ToString(dt_res.Rows[0]["delivery_id"]), out delivery_id_int);

                            nyFAK_creator_two.delivery_id = delivery_id_int;

                            int.TryParse(Convert.ToString(dt_res.Rows[0]["sales_person"]), out sales_person_int);

                            nyFAK_creator_two.sales_person = sales_person_int;

                            // The billing SECVR comes from the customer row; the delivery SECVR
                            // starts empty, as on the search path.
                            nyFAK_creator_two.SECVR = Convert.ToString(dt_res.Rows[0]["SECVR"]);

                            nyFAK_creator_two.LevSECVR = "";
                            // Unlike the search path, no pro forma number is drawn and api_id is
                            // not set here.
                            nyFAK_creator_two.LevKundeLand = "";

                            // A separate context is opened around the save and disposed after it,
                            // as on the search path.
                            using (var dc = new LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                            {
                                dc.FAKHVD_TMP.Add(nyFAK_creator_two);
                                SaveSalesOrderContext(dc);
                            }

                            // The id is read after the save, once the database has assigned it.
                            var id_afsted = nyFAK_creator_two.id;

                            // The reload, the selection by id and the grid refresh run in the same
                            // order as on the search path, and GridLines is enabled before
                            // IndlaesBilag opens the document.
                            MainListData();
                            GridFunction.select_row_from_id(GridOrders, id_afsted);
                            GridOrders.Refresh();
                            GridLines.Enabled = true;
                            IndlaesBilag(conn);
                        }
                        else
                        {
                            // Reached when the user declines a blocked preset customer. Nothing
                            // has been saved and no number has been drawn.
                            GridLines.Enabled = true;
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (DesktopAlert_header.HasOpenWindows)
                            {
                                DesktopAlert_header.CloseAll();
                            }
                            if (mcTabMain.SelectedTab.Index != 0)
                            {
                                mcTabMain.Tabs[1].Enabled = false; mcTabMain.Tabs[0].Enabled = true; mcTabMain.SelectedTab = mcTabMain.Tabs[0]; mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                            }
                        }
                    }
                    else
                    {
                        // Reached when the preset number matches no row or more than one. The form
                        // is restored the same way as when the search is cancelled.
                        MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                        if (DesktopAlert_header.HasOpenWindows)
                        {
                            DesktopAlert_header.CloseAll();
                        }
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                            mcTabMain.Tabs[1].Enabled = false; mcTabMain.Tabs[0].Enabled = true; mcTabMain.SelectedTab = mcTabMain.Tabs[0]; mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }
                        GridLines.Enabled = true;
                    }
                }
            }
        }
    }
}
