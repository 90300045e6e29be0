/*
 * Dispatches every toolbar click of the sales order form on e.Tool.Key. The "add" key builds a new
 * draft head row in _ds_heads_list, either from a debitor picked in a search dialog or from the
 * preset _debitor_no, then inserts it and loads it with IndlaesBilag. The "book" key checks the
 * loaded draft, asks for date, payment term and number in FakPrompt, and recalculates the lines
 * for the chosen invoice method. It then books the draft through BookingFuncs, updates stock, and
 * exports, mails or prints the invoice before reloading both lists. The other keys save the head
 * and change its order status, print a draft, show margins, turn the order into a work order
 * inside a tracked transaction, or open related windows. All branches share the form's head and
 * line datasets, grid_sales_order_list, the tab control mcTab and the toolbar's enabled state.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using com.landaro.oio.implementations;
using SplashScreen;
using Landaro.BusinessLogic;
using Landaro.DAL;
using ToolLib;
using Landaro.Parameters;
using Landaro.MailService;

#endregion

using FakPrompt = Landaro.Shared_forms.FakPrompt;
using SelectSearchFromGridForm = GlobalFormLib.SelectSearchFromGridForm;
using DocumentsHistory = Landaro.Shared_forms.DocumentsHistory;
namespace Landaro.Salg {
    public partial class sales_order_form : Form {
        /// <summary>
        /// Toolbar dispatcher: e.Tool.Key is lower-cased before each comparison, so a key matches
        /// whatever its case. Each branch opens its own db_conn when it needs one and disposes it
        /// at the end of the branch.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender,
            ToolClickEventArgs e) {
            // Creating a new order uses one connection for the whole branch. The debitor lookup,
            // the address lookups, the insert of the head and the reload through IndlaesBilag all
            // go through conn, so every step works against the same open connection.
            if (e.Tool.Key.ToLower() == "add") {
                using (db_conn conn = new db_conn(Name)) {
                    // Launch vælg Debitor fra lokalregister FormBrowseFromSearchFunc
                    rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                    // Detaching rbNotDetailInvoice_CheckStateChanged before setting Checked keeps
                    // that handler from running for this reset. Reattaching it right after means
                    // the user's own clicks on the button are still handled as before.
                    rbNotDetailInvoice.Checked = false;
                    rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

                    // Same detach and reattach as above, so the excise-tax handler does not fire
                    // on the reset.
                    rb_no_excise_tax.CheckStateChanged -= rb_no_excise_tax_CheckStateChanged;
                    rb_no_excise_tax.Checked = false;
                    rb_no_excise_tax.CheckStateChanged += rb_no_excise_tax_CheckStateChanged;

                    // Disables every listed tool while the new order is created. Every exit path
                    // below re-enables add, delline, indlæs, refresh, exitform, salesdb and
                    // add_to_workorder.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", ultraToolbarsManager1);

                    // The line grid is locked while no head row exists for the new order. Each
                    // normal exit of this branch sets Enabled back to true, whether an order was
                    // created, the dialog was cancelled, or the debitor lookup found nothing.
                    gridLines.Enabled = false;

                    // An empty _debitor_no means the customer is picked from the debitor grid.
                    // Otherwise the debitor is loaded by number further down.
                    if (_debitor_no == "") {
                        // The picker is fed the cached _dt_debitor table and shows five columns;
                        // only Bynavn is excluded from the search. Every head field set further
                        // down is read from the grid's active row after OK. The source table must
                        // therefore also carry Blocked, PopupNotat, Kontakt, PostNr, Valuta,
                        // MomsKode, vat_code, Betalingskode and the other columns named there, or
                        // the cell lookup throws.
                        var _frmValgFra = new SelectSearchFromGridForm
                            {
                                _dtValgFra = _dt_debitor,
                                _field1_name = "DebitorNr",
                                _field1_title = "Debitor Nr",
                                _field1_search = true,
                                _field1_width = 100,
                                _field2_name = "Navn",
                                _field2_title = "Navn",
                                _field2_search = true,
                                _field2_width = 195,
                                _field3_name = "Telefon",
                                _field3_title = "Telefon",
                                _field3_search = true,
                                _field3_width = 100,
                                _field4_name = "Adresse1",
                                _field4_title = "Adresse",
                                _field4_search = true,
                                _field4_width = 195,
                                _field5_name = "Bynavn",
                                _field5_title = "By",
                                _field5_search = false,
                                _field5_width = 94
                            };
                        // The search box starts empty, so the dialog opens unfiltered.
                        _frmValgFra.tbx_search_col1.Text = "";
                        // The search method and the single-field mode both come from the general
                        // settings. This picker therefore behaves like the other debitor searches
                        // that read the same F5 settings.
                        _frmValgFra.searchtext_method.Value = generally_settings.F5_searchtext_method;
                        _frmValgFra.empty_grid = false;
                        // The dialog width is fixed at 768 here rather than taken from a setting.
                        _frmValgFra.form_width = 768;
                        _frmValgFra.use_single_search_field = generally_settings.F5_single_search_field;
                        // Only OK creates an order. Cancel falls to the final else, which restores
                        // the toolbar and the first tab.
                        DialogResult result1 = _frmValgFra.ShowDialog();
                        // Only an OK result goes on to read the active row. Any other result, such
                        // as closing the window, takes the cancel path at the end of this branch.
                        if (result1 == DialogResult.OK) {
                            // The debitor number is read from the cell once here and again into
                            // DNo below. _debitorNo feeds the popup and the address lookup, while
                            // DNo and DNavn only feed the text of the blocked warning.
                            var _debitorNo =
                                _frmValgFra.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            bool _debitorBlocked = false;
                            // TryParse leaves _debitorBlocked false when the cell text is not
                            // "True" or "False", so such a row counts as not blocked.
                            bool.TryParse(
                                _frmValgFra.gridValgFrom.ActiveRow.Cells["Blocked"].Value.ToString(),
                                out _debitorBlocked);

                            // goOn starts true. Only a No answer to the blocked warning sets it
                            // false.
                            bool goOn = true;
                            string DNo = _frmValgFra.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            string DNavn = _frmValgFra.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();

                            // A blocked debitor still gets an order if the user answers Yes. No
                            // stops creation before any number is drawn.
                            if (_debitorBlocked) {
                                // The warning shows the debitor's number and name and asks whether
                                // to create the invoice anyway. Yes keeps goOn true, and the order
                                // is created as for an unblocked debitor.
                                if (MessageBox.Show("Debitor " + DNo + " " + DNavn + " er spærret!\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!",
                                    "www.salesapp.example",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) ==
                                    DialogResult.Yes) {
                                    goOn = true;
                                } else {
                                    goOn = false;
                                }
                            } else if (_debitorBlocked == false) {
                                goOn = true;
                            }

                            if (goOn) {
                                /* Debitor Popup: */
                                if ((_frmValgFra.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")) {
                                    // The popup text is the debitor's PopupNotat, and its title is
                                    // the debitor's name. The alert opens before any number is
                                    // drawn, so it also shows for an order that later stops on an
                                    // exception.
                                    string _popupText = (_frmValgFra.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString());
                                    string _popupTitel = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString());
                                    // The alert is keyed by the debitor number. The cancel paths
                                    // and the booking path close every open alert through
                                    // ultraDesktopAlert1.CloseAll.
                                    GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popupText, "(" + _debitorNo + ")  " + _popupTitel, _debitorNo);
                                }

                                // The series is fixed at 4, so only the branch whose enum value
                                // equals 4 draws a number. All six branches make the same call,
                                // and if none matches, BilagsNr stays 0.
                                var Fortlob_nr_serien = 4;
                                // New_FakNr keeps 0 unless one of the series checks below draws a
                                // number. That 0 would then be stored as the draft's BilagsNr.
                                int New_FakNr = 0;
                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.alle_salgs_bilags_typer_i_1_nr_serie) {
                                        // NummerSerie_Next_No draws the next number from the
                                        // "Temp" series for "Salg". The result becomes the draft's
                                        // BilagsNr, which booking later uses as the invoice number
                                        // only when the prompt's own next number is 0 or below.
                                        New_FakNr = BookingFuncs.
                                            NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.egen_nr_serie_faktura_og_kreditnota_foelger_hinanden) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_nr_serier_for_kreditnotaer) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_nr_serier_for_fakutarer) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_salgs_bilags_typer) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.autonummerering) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                // The address table starts empty and delAdrOK false. If the lookup
                                // throws, the silent catch below leaves it this way, and the
                                // delivery fields are then all written blank.
                                var DefaultAddressInvoice = new DataTable();
                                bool delAdrOK = false;
                                try {
                                    // Only addresses of type Invoice owned by this debitor are
                                    // fetched. The result decides between taking one address
                                    // directly and asking the user.
                                    var FakDelAdr = db_addresses_func.get_address_by_type(_debitorNo, "debitor", AddresseTypes.Invoice, conn.da);
                                    // The copy is taken before the row count is checked. With zero
                                    // rows nothing else happens, delAdrOK stays false, and the
                                    // copy is never read.
                                    DefaultAddressInvoice = FakDelAdr.Copy();
                                    // One invoice address is used as is. With more than one, the
                                    // user picks; cancelling, or OK with no active row, leaves the
                                    // address empty and delAdrOK false.
                                    if (FakDelAdr.Rows.Count >= 1) {
                                        if (FakDelAdr.Rows.Count > 1) {
                                            // AddressesForm lists the debitor's invoice addresses
                                            // so the user can pick one.
                                            var frmAddInvoicKre = new AddressesForm(_debitorNo, "debitor", (int)AddresseTypes.Invoice);
                                            DialogResult resAddInvoicKre = frmAddInvoicKre.ShowDialog();
                                            delAdrOK = false;
                                            // The copy is cleared before the result is checked. A
                                            // cancelled dialog therefore leaves no stale address
                                            // behind, even though delAdrOK being false already
                                            // keeps it from being read.
                                            DefaultAddressInvoice.Clear();
                                            if (resAddInvoicKre == DialogResult.OK) {
                                                if (frmAddInvoicKre.gridDebitor.ActiveRow != null) {
                                                    // The chosen address is fetched again by its
                                                    // addresse_id rather than taken from the dialog's
                                                    // grid. DefaultAddressInvoice then holds exactly
                                                    // that one row, which the head reads as Rows[0].
                                                    DefaultAddressInvoice = db_addresses_func.get_addresse_by_id(frmAddInvoicKre.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                    delAdrOK = true;
                                                } else {
                                                    delAdrOK = false;
                                                }
                                            }
                                            // The dialog is disposed only after its ActiveRow has
                                            // been read, because the grid belongs to the dialog.
                                            frmAddInvoicKre.Dispose();
                                        } else {
                                            // With exactly one invoice address there is no prompt;
                                            // that address becomes the delivery address.
                                            delAdrOK = true;
                                            DefaultAddressInvoice = FakDelAdr.Copy();
                                        }
                                    }
                                } catch {
                                    
                                }

                                // NewRow gives a detached row with the table's schema. The row
                                // only enters the table once every field below is set, so the grid
                                // never shows a half-filled head.
                                DataRow dr = _ds_heads_list.Tables[_head_table_name].NewRow();

                                // Company ties the head to the active company.
                                dr["Company"] = GlobalVar.ActiveId;
                                // BilagsType is set to the same fixed value 4 as the series
                                // selector. Booking also uses 4 as the document type passed to
                                // BookingFuncs and to the report lookup.
                                dr["BilagsType"] = Fortlob_nr_serien;
                                dr["BilagsNr"] = New_FakNr;
                                // A new head starts unlocked with no LockedBy user.
                                dr["Locked"] = false;
                                dr["LockedBy"] = "";
                                // The document, due and delivery dates all start as today's date
                                // with the time stripped. The due date is recalculated from the
                                // payment term further down.
                                dr["BilagsDato"] = DateTime.Now.Date;
                                dr["ForFaldsDato"] = DateTime.Now.Date;
                                dr["LeveringsDato"] = DateTime.Now.Date;

                                /* Faktura Header: */
                                dr["FakKundeNr"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value).ToString();

                                // CRM contact data, when present, replaces the debitor's name,
                                // address and e-mail fields on the invoice head.
                                if (_crm_info != null) {
                                    // The CRM contact's name, contact person, address lines, zip
                                    // code and city replace the debitor's. Its single Email fills
                                    // both the PDF address and the offer e-mail.
                                    dr["FakKundeNavn"] = _crm_info.Name;
                                    dr["FakKundeAtt"] = _crm_info.Contact;
                                    dr["FakKundeAdr1"] = _crm_info.Address1;
                                    dr["FakKundeAdr2"] = _crm_info.Address2;
                                    dr["FakKundePostNr"] = _crm_info.ZipCode;
                                    dr["FakKundeBy"] = _crm_info.City;
                                    dr["PDFEmail"] = _crm_info.Email;
                                    dr["email_s_offer"] = _crm_info.Email;
                                } else {
                                    // Without CRM info, the picker's cells are turned into text
                                    // with ToString. An empty cell is then stored as an empty
                                    // string rather than as DBNull.
                                    dr["FakKundeNavn"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Navn"].Value)
                                        .ToString();
                                    dr["FakKundeAtt"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Kontakt"].Value)
                                        .ToString();
                                    dr["FakKundeAdr1"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Adresse1"].Value)
                                        .ToString();
                                    dr["FakKundeAdr2"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Adresse2"].Value)
                                        .ToString();
                                    dr["FakKundePostNr"] =
                                        (_frmValgFra.gridValgFrom.ActiveRow.Cells["PostNr"].Value).ToString();
                                    dr["FakKundeBy"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Bynavn"].Value)
                                        .ToString();
                                    // The two e-mail fields take the raw cell Value, not its text.
                                    // A DBNull in the cell is therefore passed on as DBNull.
                                    dr["PDFEmail"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["PDFMail"].Value;
                                    dr["email_s_offer"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["email_s_offer"].Value;
                                }
                                
                                // Country and customer group always come from the picked debitor,
                                // even when CRM info supplied the name and address above.
                                dr["FakKundeLand"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Land"].Value)
                                    .ToString();
                                dr["FakKundeGruppe"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Gruppe"].Value)
                                    .ToString();
                                // The finance account and dimension text on the invoice side start
                                // blank.
                                dr["FakKundeFinansKonto"] = "";
                                /* Levering Adresse */
                                dr["FakKundeDim"] = "";
                                /* Salgsordre Specielle informationer på bund af faktura */
                                if (delAdrOK) {
                                    // The delivery block takes name, att, both address lines, zip
                                    // code and city from the one address row. LevKundeNr stays
                                    // empty and the group is 0, because the address is not a
                                    // debitor of its own.
                                    dr["LevKundeNr"] = "";
                                    dr["LevKundeNavn"] = DefaultAddressInvoice.Rows[0]["name"];
                                    dr["LevKundeAtt"] = DefaultAddressInvoice.Rows[0]["att"];
                                    dr["LevKundeAdr1"] = DefaultAddressInvoice.Rows[0]["addr_1"];
                                    dr["LevKundeAdr2"] = DefaultAddressInvoice.Rows[0]["addr_2"];
                                    dr["LevKundePostNr"] = DefaultAddressInvoice.Rows[0]["zipcode"];
                                    dr["LevKundeBy"] = DefaultAddressInvoice.Rows[0]["city"];
                                    dr["LevKundeGruppe"] = 0;
                                } else if (!delAdrOK) {
                                    dr["LevKundeNr"] = "";
                                    dr["LevKundeNavn"] = "";
                                    dr["LevKundeAtt"] = "";
                                    dr["LevKundeAdr1"] = "";
                                    dr["LevKundeAdr2"] = "";
                                    dr["LevKundePostNr"] = "";
                                    dr["LevKundeBy"] = "";
                                    dr["LevKundeGruppe"] = 0;
                                }

                                // Levering and OrdreNr start empty and 0 on a new draft.
                                dr["Levering"] = "";
                                dr["OrdreNr"] = 0;
                                // The debitor's sales price code is copied to the head. Line
                                // prices entered later can then follow this debitor's price
                                // agreement.
                                dr["DebPrisKode"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["SalgPrisKode"].Value)
                                    .ToString();
                                // The debitor's dimension becomes the head's Dim.
                                dr["Dim"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Dim"].Value).ToString();
                                
                                // LOAD Valuta
                                _valuta_label = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Valuta"].Value).ToString() != ""
                                    ? (_frmValgFra.gridValgFrom.ActiveRow.Cells["Valuta"].Value).ToString()
                                    : GlobalVar.ActiveStdValuta;
                                // Defaults are 100 as the rate and 1 as the decimal factor, for
                                // example 100 DKK per 100 DKK. ExistValutaGetKurs then overwrites
                                // them for the chosen currency.
                                _valuta_kurs = new Decimal(100.00);
                                _valuta_kurs_decimal = new decimal(1.00);
                                // ExistValutaGetKurs takes the currency label and the cached
                                // currency table. It returns the table again together with the
                                // rate and the decimal factor through out parameters, so
                                // _dt_currency is replaced by whatever the call hands back.
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency,
                                    out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);
                                // _valuta_label is form state. Besides this text box, it is also
                                // the text the line grid's price and total captions are built from
                                // when that grid's layout is set up.
                                tbValutaInvoice.Text = _valuta_label;
                                dr["Valuta"] = _valuta_label;
                                // Kurs stores the rate as returned, or the default 100 if the call
                                // left it unchanged.
                                dr["Kurs"] = _valuta_kurs;
                                // slut
                                int _MomsKode = GlobalVar.ActiveStdMomsKode;
                                // StdMomsKtoNr holds the company's standard VAT code, while
                                // MomsKode holds the debitor's own code. The percent lookup just
                                // below uses the standard code in the invoice currency.
                                dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                                // MomsKode is written from the cell's text. The column's own type
                                // decides how it is stored, and that in turn decides whether the
                                // int cast in the percent check below succeeds.
                                dr["MomsKode"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["MomsKode"].Value).ToString();
                                var _dtTmpX = new DataTable();
                                // GetMoms looks up the company's standard VAT code for the chosen
                                // currency. Its single row's MomsPct becomes the invoice percent
                                // when the checks below pass.
                                _dtTmpX = DBMomskontiFunc.GetMoms(_MomsKode, _valuta_label);
                                // The VAT percent comes from the standard moms code's table only
                                // when exactly one row is found and the debitor's MomsKode is
                                // above 0. Every other case gives 0.
                                if (_dtTmpX.Rows.Count == 1) {
                                    try {
                                        // The direct (int) cast throws unless the column holds an
                                        // int. The catch turns that case into 0 percent.
                                        if ((int)dr["MomsKode"] > 0) {
                                            dr["MomsPct"] = (decimal)_dtTmpX.Rows[0]["MomsPct"];
                                        } else {
                                            dr["MomsPct"] = (decimal)0.00;
                                        }
                                    } catch {
                                        dr["MomsPct"] = (decimal)0.00;
                                    }
                                } else {
                                    dr["MomsPct"] = (decimal)0.00;
                                }


                                // The tax code block runs only when the head table has a tax_code
                                // column and tax codes are loaded. When it finds a code, its
                                // result overwrites the MomsPct set just above.
                                var tax_code_dt = new DataTable("tax_code_tmp");
                                int _tmpTax_code_id = 0;
                                decimal tax_code_base_vat_percentage = (decimal)0.0;
                                // Add/Update Momskonto
                                if (Functions.GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0) {
                                    // Copy followed by Clear gives an empty table with the tax
                                    // code schema. tax_code_dt is therefore never null before the
                                    // lookup below replaces it.
                                    tax_code_dt = _dt_tax_code.Copy();
                                    tax_code_dt.Clear();
                                    // This test compares the cell value with null, not DBNull. A
                                    // DBNull value turns into "" through ToString, TryParse then
                                    // fails, and tax_code is written as 0, which skips the lookup.
                                    if ((_frmValgFra.gridValgFrom.ActiveRow.Cells["vat_code"].Value) != null) {
                                        int.TryParse((_frmValgFra.gridValgFrom.ActiveRow.Cells["vat_code"].Value).ToString(), out _tmpTax_code_id);
                                        // tax_code is written even when the parse gave 0, so the
                                        // head always records what the debitor row held.
                                        dr["tax_code"] = _tmpTax_code_id;
                                        if (_tmpTax_code_id > 0) {
                                            // The code is looked up in the cached _dt_tax_code
                                            // table by its id, with no database call.
                                            tax_code_dt = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _tmpTax_code_id);
                                            if (tax_code_dt != null) {
                                                if (tax_code_dt.Rows.Count == 1) {
                                                    // A vat_rate that does not parse leaves the percent
                                                    // at 0.
                                                    Decimal.TryParse(tax_code_dt.Rows[0]["vat_rate"].ToString(),
                                                        out tax_code_base_vat_percentage);
                                                } else {
                                                    tax_code_base_vat_percentage = (decimal)0.00;
                                                }
                                                // tmpVatImportOffsetAccount starts empty, so a
                                                // DBNull offset account counts the same as none.
                                                string tmpVatImportOffsetAccount = "";
                                                // Rows[0] is read even when the lookup returned a
                                                // row count other than one, so an empty result
                                                // throws here rather than falling back.
                                                if (tax_code_dt.Rows[0]["vat_import_offset_account"] != DBNull.Value) {
                                                    tmpVatImportOffsetAccount = tax_code_dt.Rows[0]["vat_import_offset_account"].ToString();
                                                }
                                                // A tax code with an import offset account sets 0
                                                // percent VAT on the invoice; otherwise its vat_rate
                                                // is used.
                                                if (tmpVatImportOffsetAccount != "") {
                                                    dr["MomsPct"] = (decimal)0.00;
                                                } else {
                                                    dr["MomsPct"] = tax_code_base_vat_percentage;
                                                }
                                            }
                                        }
                                    }
                                }



                                // A missing or non-numeric payment code lands in the catch. The
                                // order is then saved with BetalBetNr -1, which booking rejects
                                // later.
                                try {
                                    // The payment block depends on Betalingskode parsing as an
                                    // int. Any failure in it, including the unboxing cast below,
                                    // sends the head to the catch with term -1 and today's due
                                    // date.
                                    var FakPaym = "";
                                    var FakDate = DateTime.Today;
                                    // int.Parse throws on an empty or non-numeric code, for
                                    // example when the cell holds DBNull and its text is "".
                                    var BetBetNr =
                                        int.Parse((_frmValgFra.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value)
                                            .ToString());
                                    // The payment text is looked up in the cached _dt_payment
                                    // table by the parsed number.
                                    FakPaym =
                                        global.get_payment_text(BetBetNr,
                                            _dt_payment);
                                    // The (int) cast unboxes the cell value directly. A value
                                    // stored as any type other than a boxed int throws here and
                                    // ends in the catch, even when its text would parse.
                                    dr["BetalBetNr"] = (int)(_frmValgFra.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value);
                                    dr["BetalBetTxt"] = FakPaym;
                                    // The due date is calculated from today and the term number
                                    // with GetdueDate.
                                    dr["ForfaldsDato"] =
                                        GlobalFunctionsFunc.GetdueDate(BetBetNr, DateTime.Today);
                                } catch {
                                    dr["BetalBetNr"] = -1;
                                    dr["BetalBetTxt"] = "";
                                    dr["ForfaldsDato"] = DateTime.Today;
                                }

                                // All totals start at zero. They are only filled once lines exist
                                // and the draft is recalculated.
                                dr["Subtotal"] = 0m;

                                decimal fixed_discount_procent_decimal = decimal.Zero;
                                // TryParse leaves the bottom discount at 0 when the debitor's
                                // FixedDiscountProcent is empty or not a number. For example, "5"
                                // gives 5 and "" gives 0.
                                decimal.TryParse((_frmValgFra.gridValgFrom.ActiveRow.Cells["FixedDiscountProcent"].Value)
                                    .ToString(), out fixed_discount_procent_decimal);

                                // BundRabatPct copies the debitor's fixed discount percent onto
                                // the head.
                                dr["BundRabatPct"] = fixed_discount_procent_decimal;
                                dr["Fragt"] = 0m;
                                dr["Momspligtigt"] = 0m;
                                dr["Moms"] = 0m;
                                dr["Ialt"] = 0m;

                                // The free text fields Alfa1 to Alfa3 start blank.
                                dr["Alfa1"] = "";
                                dr["Alfa2"] = "";
                                dr["Alfa3"] = "";
                                dr["VægtIalt"] = 0m;
                                // Every head created here gets TransaktionsArt "F".
                                dr["TransaktionsArt"] = "F";
                                // The transport method is copied from the debitor's Tekst7 field.
                                dr["TransportMåde"] = (_frmValgFra.gridValgFrom.ActiveRow.Cells["Tekst7"].Value)
                                    .ToString();
                                dr["ProjNr"] = 0;
                                dr["KontantRabat"] = 0m;
                                dr["EkspNr"] = "";
                                dr["Kasse"] = "";
                                dr["PBSNr"] = "";
                                // EDato stores the full timestamp, unlike the date fields above,
                                // which have the time stripped.
                                dr["EDato"] = DateTime.Now;
                                // The order, delivery note and booking e-mail fields take the raw
                                // cell values, so DBNull is carried over unchanged.
                                dr["email_s_order"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["email_s_order"].Value;
                                dr["email_s_delivery_note"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["email_s_delivery_note"].Value;
                                dr["email_s_book"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["email_s_book"].Value;
                                dr["Betalingskontrol"] = "";
                                dr["FIK_ID"] = "";

                                // EAN number, EAN contact, customer and order references and the
                                // finance account come straight from the debitor row. They feed
                                // the EAN validation at booking.
                                dr["EANNr"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                                dr["EANKontakt"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;
                                dr["KundeReference"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["KundeReference"].Value;

                                dr["OrdreReference"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["OrdreReference"].Value;
                                dr["FinansKontoNo"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["FinansKontoNo"].Value;

                                bool tmpPDF = false;
                                // Each output flag is parsed from text. A cell that is not "True"
                                // or "False" leaves its flag false.
                                bool.TryParse((_frmValgFra.gridValgFrom.ActiveRow.Cells["PDF"].Value).ToString(),
                                    out tmpPDF);
                                dr["PDFViaEmail"] = tmpPDF;

                                bool tmpOIO = false;
                                bool.TryParse((_frmValgFra.gridValgFrom.ActiveRow.Cells["OIO_invoice"].Value).ToString(),
                                    out tmpOIO);
                                dr["OIO_invoice"] = tmpOIO;

                                bool isPrinted = false;
                                bool.TryParse((_frmValgFra.gridValgFrom.ActiveRow.Cells["print_invoice"].Value).ToString(),
                                    out isPrinted);
                                dr["print_invoice"] = isPrinted;

                                // At least one output channel must be set. If PDF, OIO and print
                                // are all off, print is switched on.
                                if (!tmpPDF && !tmpOIO && !isPrinted) {
                                    isPrinted = true;
                                    dr["print_invoice"] = isPrinted;
                                }

                                // A new head starts in the Under_Oprettelse state. Its stored text
                                // is the enum's description, not its name, and OrdreStatus_id is
                                // the string "0".
                                OrdreStatus len = OrdreStatus.Under_Oprettelse;

                                dr["OrdreStatus"] =
                                    SystemEnums.GetDescription(len);
                                dr["OrdreStatus_id"] = "0";

                                if (_crm_info != null) {
                                    // A CRM-created order records FromCRM together with the CRM
                                    // contact id and activity id in hvd_id and hvd_id_tmp.
                                    // Otherwise all three are 0.
                                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.FromCRM;
                                    dr["hvd_id"] = _crm_info.crm_contacts_id;
                                    dr["hvd_id_tmp"] = _crm_info.crm_activitys_id;
                                } else {
                                    dr["CreatedFrom"] = 0;
                                    dr["hvd_id"] = 0;
                                    dr["hvd_id_tmp"] = 0;
                                }

                                // The RV totals start at zero like the other totals.
                                dr["SubtotalRV"] = 0m;
                                dr["MomspligtigtRV"] = 0m;
                                dr["MomsRV"] = 0m;
                                dr["IaltRV"] = 0m;

                                // The creation stamp is now and the current user. The modification
                                // fields stay DBNull until the head is changed.
                                dr["c_date"] = DateTime.Now;
                                dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                dr["m_date"] = DBNull.Value;
                                dr["m_by"] = DBNull.Value;
                                // invoice_type starts at 0.
                                dr["invoice_type"] = 0;
                                /* ny linje til at bogfør beskrivelse tekst om dagen og vejret pr ordre eller faktura: */
                                dr["popuptext_invoice"] = "";
                                /* Ikke detaljeret faktura - feltene dannes når bogføring kører i salgsudskrift: */
                                dr["is_not_detail_invoice"] = false;
                                // The non-detailed invoice text and amount start empty and 0.
                                dr["not_detail_line_text"] = "";
                                dr["not_detail_line_amount"] = 0m;
                                /* pluk ordre linie afstemning */
                                int _order_processing = 0;
                                // order_processing starts at 0 for every new head.
                                dr["order_processing"] = _order_processing;
                                // delivery_id takes the debitor's raw value, so DBNull is kept.
                                dr["delivery_id"] = _frmValgFra.gridValgFrom.ActiveRow.Cells["delivery_id"].Value;

                                // Add puts the row last in the table. The grid's last row is
                                // activated so that _bs_heads_list.Current points at it before its
                                // index is taken for the insert.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(dr);
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Activate();
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Selected = true;
                                // Refresh redraws the list so the new row and its selection show
                                // before the edit side is loaded.
                                grid_sales_order_list.Refresh();
                                var _currentRow = ((DataRowView)_bs_heads_list.Current).Row;
                                // IndexOf gives the row's position in the table. DoInsert_WOC
                                // takes that position to find the row it writes.
                                _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(_currentRow);
                                // Writes the new head row to the database, then IndlaesBilag
                                // reloads it into the edit side.
                                var _dbDmlRet = DbFunctionsAll.DoInsert_WOC(_ds_heads_list.Tables[_head_table_name], _row_index, Delegates.getTablesSchema, true, conn.cn);
                                // The line grid opens again once the head exists in the database.
                                gridLines.Enabled = true;

                                // IndlaesBilag loads the newly inserted head into the edit side
                                // over the same connection.
                                IndlaesBilag(conn.da, conn.cn);
                            } else {
                                gridLines.Enabled = true;
                                // Restores the list-mode toolbar: add, delline, indlæs, refresh,
                                // exitform, salesdb and add_to_workorder are enabled, while book,
                                // udlæs, print draft and ordreflow stay disabled because no draft
                                // is loaded.
                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                // Any debitor popup that opened before the blocked warning was
                                // refused is closed.
                                if (ultraDesktopAlert1.HasOpenWindows) {
                                    ultraDesktopAlert1.CloseAll();
                                }
                                // Back on the list tab, tab 1 is disabled, so the edit tab cannot
                                // be reached without a loaded order.
                                if (mcTab.SelectedTab.Index != 0) {
                                    mcTab.Tabs[1].Enabled = false;
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                            }
                        } else {
                            // The cancelled picker gets the same reset as a refused blocked
                            // debitor: list-mode toolbar, closed alerts, the list tab selected and
                            // the edit tab disabled.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (ultraDesktopAlert1.HasOpenWindows) {
                                ultraDesktopAlert1.CloseAll();
                            }
                            if (mcTab.SelectedTab.Index != 0) {
                                mcTab.Tabs[1].Enabled = false;
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                            gridLines.Enabled = true;
                        }
                    } else if (_debitor_no != "") {
                        var ds = new DataTable();
                        // The preset number is looked up directly, with no picker. The result
                        // decides the whole branch.
                        ds = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);
                        // Nothing happens unless exactly one debitor matches the number; for zero
                        // or duplicates the toolbar and tabs are only reset.
                        if (ds.Rows.Count == 1) {
                            // _debitorNr and DNo are both copies of the preset _debitor_no. They
                            // feed the address lookup and the warning text respectively.
                            var _debitorNr = _debitor_no;
                            bool _debitorBlocked = false;
                            // As in the picker branch, a Blocked value that is not "True" or
                            // "False" counts as not blocked.
                            bool.TryParse(ds.Rows[0]["Blocked"].ToString(),
                                out _debitorBlocked);

                            bool goOn = true;
                            string DNo = _debitor_no;
                            // The name for the warning is read from the looked-up row.
                            string DNavn = ds.Rows[0]["Navn"].ToString();

                            if (_debitorBlocked) {
                                // Yes continues with a blocked debitor. No ends in the same reset
                                // as the picker branch.
                                if (MessageBox.Show("Debitor " + DNo + " " + DNavn + " er spærret!\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!",
                                    "www.salesapp.example",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Warning) ==
                                    DialogResult.Yes) {
                                    goOn = true;
                                } else {
                                    goOn = false;
                                }
                            } else if (_debitorBlocked == false) {
                                goOn = true;
                            }

                            if (goOn) {
                                /* Debitor Popup: */
                                if (ds.Rows[0]["PopupNotat"].ToString() != "") {
                                    // The debitor's PopupNotat is shown in a desktop alert before
                                    // the order is built.
                                    string _popupText = (ds.Rows[0]["PopupNotat"].ToString());
                                    string _popupTitel = (ds.Rows[0]["Navn"].ToString());
                                    GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popupText, "(" + _debitorNr + ")  " + _popupTitel, _debitorNr);
                                }

                                var Fortlob_nr_serien = 4;
                                // New_FakNr stays 0 unless a series check below draws a number.
                                int New_FakNr = 0;
                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.alle_salgs_bilags_typer_i_1_nr_serie) {
                                    // The number is drawn from the same "Temp" series for "Salg"
                                    // as in the picker branch.
                                    New_FakNr = BookingFuncs.
                                            NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.egen_nr_serie_faktura_og_kreditnota_foelger_hinanden) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_nr_serier_for_kreditnotaer) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_nr_serier_for_fakutarer) {
                                    New_FakNr = BookingFuncs.
                                            NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.adskilte_salgs_bilags_typer) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                if (Fortlob_nr_serien == (int)TypeOfNumberSerie.autonummerering) {
                                    New_FakNr = BookingFuncs.
                                        NummerSerie_Next_No("Temp", "Salg");
                                }

                                // Empty table and delAdrOK false are the fallback if the lookup
                                // below throws.
                                var DefaultAddressInvoice = new DataTable();
                                bool delAdrOK = false;
                                try {
                                    // With the CRM module licensed, only a CRM info of type "E"
                                    // uses CRM addresses. Without CRM info, no address is loaded
                                    // at all.
                                    if (LicenseUtils.ModCrm) {
                                        if (_crm_info != null) {
                                            if (_crm_info.crm_type == "E") {
                                                // The CRM contact id is used as the address owner
                                                // key, with owner type "crm".
                                                var _hvdSearchParam = _crm_info.crm_contacts_id;
                                                var FakDelAdr = db_addresses_func.get_address_by_type(_hvdSearchParam.ToString(), "crm", AddresseTypes.Invoice, conn.da);
                                                DefaultAddressInvoice = FakDelAdr.Copy();
                                                // The same rule as for debitors applies: one address
                                                // is taken directly and more than one prompts the
                                                // user.
                                                if (FakDelAdr.Rows.Count >= 1) {
                                                    if (FakDelAdr.Rows.Count > 1) {
                                                        _hvdSearchParam = _crm_info.crm_contacts_id;
                                                        var frmAddInvoicKre = new AddressesForm(_hvdSearchParam.ToString(), "crm", (int)AddresseTypes.Invoice);
                                                        DialogResult resAddInvoicKre = frmAddInvoicKre.ShowDialog();
                                                        delAdrOK = false;
                                                        DefaultAddressInvoice.Clear();
                                                        if (resAddInvoicKre == DialogResult.OK) {
                                                            if (frmAddInvoicKre.gridDebitor.ActiveRow != null) {
                                                                // The chosen address is fetched again by its id from
                                                                // the "crm" owner type.
                                                                DefaultAddressInvoice = db_addresses_func.get_addresse_by_id(frmAddInvoicKre.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", conn.da);
                                                                delAdrOK = true;
                                                            } else {
                                                                delAdrOK = false;
                                                            }
                                                        }
                                                        // The dialog is disposed after its selection has
                                                        // been read.
                                                        frmAddInvoicKre.Dispose();
                                                    } else {
                                                        delAdrOK = true;
                                                        DefaultAddressInvoice = FakDelAdr.Copy();
                                                    }
                                                }
                                            } else {
                                                // Any other crm_type falls back to the debitor's own
                                                // invoice addresses, handled the same way as without
                                                // the CRM licence.
                                                var FakDelAdr = db_addresses_func.get_address_by_type(_debitorNr, "debitor", AddresseTypes.Invoice, conn.da);
                                                DefaultAddressInvoice = FakDelAdr.Copy();
                                                if (FakDelAdr.Rows.Count >= 1) {
                                                    if (FakDelAdr.Rows.Count > 1) {
                                                        var frmAddInvoicKre = new AddressesForm(_debitorNr, "debitor", (int)AddresseTypes.Invoice);
                                                        DialogResult resAddInvoicKre = frmAddInvoicKre.ShowDialog();
                                                        delAdrOK = false;
                                                        DefaultAddressInvoice.Clear();
                                                        if (resAddInvoicKre == DialogResult.OK) {
                                                            if (frmAddInvoicKre.gridDebitor.ActiveRow != null) {
                                                                DefaultAddressInvoice = db_addresses_func.get_addresse_by_id(frmAddInvoicKre.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                                delAdrOK = true;
                                                            } else {
                                                                delAdrOK = false;
                                                            }
                                                        }
                                                        frmAddInvoicKre.Dispose();
                                                    } else {
                                                        delAdrOK = true;
                                                        DefaultAddressInvoice = FakDelAdr.Copy();
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        // Without the CRM licence, only the debitor's invoice
                                        // addresses are considered.
                                        var FakDelAdr = db_addresses_func.get_address_by_type(_debitorNr, "debitor", AddresseTypes.Invoice, conn.da);
                                        DefaultAddressInvoice = FakDelAdr.Copy();
                                        if (FakDelAdr.Rows.Count >= 1) {
                                            if (FakDelAdr.Rows.Count > 1) {
                                                // More than one address opens the picker dialog for
                                                // this debitor.
                                                var frmAddInvoicKre = new AddressesForm(_debitorNr, "debitor", (int)AddresseTypes.Invoice);
                                                DialogResult resAddInvoicKre = frmAddInvoicKre.ShowDialog();
                                                delAdrOK = false;
                                                DefaultAddressInvoice.Clear();
                                                if (resAddInvoicKre == DialogResult.OK) {
                                                    if (frmAddInvoicKre.gridDebitor.ActiveRow != null) {
                                                        DefaultAddressInvoice = db_addresses_func.get_addresse_by_id(frmAddInvoicKre.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                        delAdrOK = true;
                                                    } else {
                                                        delAdrOK = false;
                                                    }
                                                }
                                                frmAddInvoicKre.Dispose();
                                            } else {
                                                // A single address is used without asking.
                                                delAdrOK = true;
                                                DefaultAddressInvoice = FakDelAdr.Copy();
                                            }
                                        }
                                    }
                                } catch {
                                    
                                }

                                // A new detached row is built with the head table's schema, as in
                                // the picker branch.
                                DataRow dr = _ds_heads_list.Tables[_head_table_name].NewRow();

                                dr["Company"] = GlobalVar.ActiveId;
                                dr["BilagsType"] = Fortlob_nr_serien;
                                dr["BilagsNr"] = New_FakNr;
                                dr["Locked"] = false;
                                dr["LockedBy"] = "";
                                dr["BilagsDato"] = DateTime.Now.Date;
                                dr["ForFaldsDato"] = DateTime.Now.Date;
                                dr["LeveringsDato"] = DateTime.Now.Date;

                                /* Faktura Header: */
                                dr["FakKundeNr"] = _debitor_no;

                                if (_crm_info != null) {
                                    dr["FakKundeNavn"] = _crm_info.Name;
                                    dr["FakKundeAtt"] = _crm_info.Contact;
                                    dr["FakKundeAdr1"] = _crm_info.Address1;
                                    dr["FakKundeAdr2"] = _crm_info.Address2;
                                    dr["FakKundePostNr"] = _crm_info.ZipCode;
                                    dr["FakKundeBy"] = _crm_info.City;
                                    dr["PDFEmail"] = _crm_info.Email;
                                    dr["email_s_offer"] = _crm_info.Email;
                                } else {
                                    // Here the debitor row's raw values are stored, not their
                                    // text. A DBNull name or address stays DBNull, unlike the
                                    // picker branch.
                                    dr["FakKundeNavn"] = ds.Rows[0]["Navn"];
                                    dr["FakKundeAtt"] = ds.Rows[0]["Kontakt"];
                                    dr["FakKundeAdr1"] = ds.Rows[0]["Adresse1"];
                                    dr["FakKundeAdr2"] = ds.Rows[0]["Adresse2"];
                                    dr["FakKundePostNr"] = ds.Rows[0]["PostNr"];
                                    dr["FakKundeBy"] = ds.Rows[0]["Bynavn"];
                                    dr["PDFEmail"] = ds.Rows[0]["PDFMail"];
                                    dr["email_s_offer"] = ds.Rows[0]["email_s_offer"];
                                }

                                // Country and group are stored as text from the debitor row,
                                // whatever the CRM info holds.
                                dr["FakKundeLand"] = (ds.Rows[0]["Land"].ToString());
                                dr["FakKundeGruppe"] = (ds.Rows[0]["Gruppe"].ToString());
                                dr["FakKundeFinansKonto"] = "";

                                /* Levering Adresse */
                                dr["FakKundeDim"] = "";

                                /* Salgsordre Specielle informationer på bund af faktura */
                                if (delAdrOK) {
                                    dr["LevKundeNr"] = "";
                                    // This branch also copies the address's e-mail, phone and
                                    // mobile into the delivery fields, which the picker branch
                                    // does not set.
                                    dr["LevKundeNavn"] = DefaultAddressInvoice.Rows[0]["name"];
                                    dr["LevKundeAtt"] = DefaultAddressInvoice.Rows[0]["att"];
                                    dr["LevKundeAdr1"] = DefaultAddressInvoice.Rows[0]["addr_1"];
                                    dr["LevKundeAdr2"] = DefaultAddressInvoice.Rows[0]["addr_2"];
                                    dr["LevKundePostNr"] = DefaultAddressInvoice.Rows[0]["zipcode"];
                                    dr["LevKundeBy"] = DefaultAddressInvoice.Rows[0]["city"];
                                    dr["LevKundeEmail"] = DefaultAddressInvoice.Rows[0]["email"];
                                    dr["LevKundeTlf"] = DefaultAddressInvoice.Rows[0]["phone"];
                                    dr["LevKundeMobil"] = DefaultAddressInvoice.Rows[0]["mobil"];
                                    dr["LevKundeGruppe"] = 0;
                                } else if (!delAdrOK) {
                                    // Without a chosen address, every delivery field, including
                                    // e-mail, phone and mobile, is blank.
                                    dr["LevKundeNr"] = "";
                                    dr["LevKundeNavn"] = "";
                                    dr["LevKundeAtt"] = "";
                                    dr["LevKundeAdr1"] = "";
                                    dr["LevKundeAdr2"] = "";
                                    dr["LevKundePostNr"] = "";
                                    dr["LevKundeBy"] = "";
                                    dr["LevKundeEmail"] = "";
                                    dr["LevKundeTlf"] = "";
                                    dr["LevKundeMobil"] = "";
                                    dr["LevKundeGruppe"] = 0;
                                }

                                dr["Levering"] = "";
                                dr["OrdreNr"] = 0;
                                // Price code and dimension are raw values from the debitor row.
                                dr["DebPrisKode"] = ds.Rows[0]["SalgPrisKode"];
                                dr["Dim"] = ds.Rows[0]["Dim"];

                                // LOAD Valuta
                                _valuta_label = ds.Rows[0]["Valuta"] != DBNull.Value
                                    ? ds.Rows[0]["Valuta"].ToString()
                                    : GlobalVar.ActiveStdValuta;
                                // Here only a DBNull Valuta falls back to the standard currency.
                                // An empty string would be kept as the label, while the picker
                                // branch tests for "" instead.
                                _valuta_kurs = new Decimal(100.00);
                                _valuta_kurs_decimal = new decimal(1.00);
                                // The rate and decimal factor for the label are fetched as in the
                                // picker branch.
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency,
                                    out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);
                                tbValutaInvoice.Text = _valuta_label;
                                dr["Valuta"] = _valuta_label;
                                dr["Kurs"] = _valuta_kurs;
                                // slut

                                int _MomsKode = GlobalVar.ActiveStdMomsKode;
                                dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                                // MomsKode keeps the row's raw value. Whether the int cast in the
                                // percent check succeeds depends on how that value is stored.
                                dr["MomsKode"] = ds.Rows[0]["MomsKode"];

                                var _dtTmpX = new DataTable();
                                // The percent is looked up for the company's standard code in the
                                // order's currency.
                                _dtTmpX = DBMomskontiFunc.GetMoms(_MomsKode, _valuta_label);
                                if (_dtTmpX.Rows.Count == 1) {
                                    try {
                                        if ((int)dr["MomsKode"] > 0) {
                                            dr["MomsPct"] = (decimal)_dtTmpX.Rows[0]["MomsPct"];
                                        } else {
                                            dr["MomsPct"] = (decimal)0.00;
                                        }
                                    } catch {
                                        dr["MomsPct"] = (decimal)0.00;
                                    }
                                } else {
                                    dr["MomsPct"] = (decimal)0.00;
                                }

                                var tax_code_dt = new DataTable("tax_code_tmp");
                                int _tmpTax_code_id = 0;
                                decimal tax_code_base_vat_percentage = (decimal)0.0;
                                // Add/Update Momskonto
                                if (Functions.GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) && _dt_tax_code.Rows.Count > 0) {
                                    tax_code_dt = _dt_tax_code.Copy();
                                    tax_code_dt.Clear();
                                    // This branch checks the vat_code against DBNull. A DBNull
                                    // code skips the whole tax-code step and leaves tax_code
                                    // unset.
                                    if (ds.Rows[0]["vat_code"] != DBNull.Value) {
                                        int.TryParse(ds.Rows[0]["vat_code"].ToString(), out _tmpTax_code_id);
                                        dr["tax_code"] = _tmpTax_code_id;
                                        if (_tmpTax_code_id > 0) {
                                            // The tax code is looked up in the cached table by its
                                            // id.
                                            tax_code_dt = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _tmpTax_code_id);
                                            if (tax_code_dt != null) {
                                                if (tax_code_dt.Rows.Count == 1) {
                                                    decimal.TryParse(tax_code_dt.Rows[0]["vat_rate"].ToString(),
                                                        out tax_code_base_vat_percentage);
                                                } else {
                                                    tax_code_base_vat_percentage = (decimal)0.00;
                                                }
                                                string tmpVatImportOffsetAccount = "";
                                                // As in the picker branch, Rows[0] is read even when
                                                // the lookup's row count is not one.
                                                if (tax_code_dt.Rows[0]["vat_import_offset_account"] != DBNull.Value) {
                                                    tmpVatImportOffsetAccount = tax_code_dt.Rows[0]["vat_import_offset_account"].ToString();
                                                }
                                                if (tmpVatImportOffsetAccount != "") {
                                                    dr["MomsPct"] = (decimal)0.00;
                                                } else {
                                                    dr["MomsPct"] = tax_code_base_vat_percentage;
                                                }
                                            }
                                        }
                                    }
                                }


                                

                                try {
                                    var FakPaym = "";
                                    var FakDate = DateTime.Today;
                                    var BetBetNr =
                                        int.Parse(ds.Rows[0]["Betalingskode"].ToString());
                                    FakPaym = global.get_payment_text(BetBetNr, _dt_payment);

                                    // BetalBetNr stores the raw cell value rather than the parsed
                                    // number.
                                    dr["BetalBetNr"] = ds.Rows[0]["Betalingskode"];
                                    dr["BetalBetTxt"] = FakPaym;
                                    dr["ForfaldsDato"] =
                                        GlobalFunctionsFunc.GetdueDate(BetBetNr, DateTime.Today);
                                } catch {
                                    dr["BetalBetNr"] = -1;
                                    dr["BetalBetTxt"] = "";
                                    dr["ForfaldsDato"] = DateTime.Today;
                                }


                                dr["Subtotal"] = 0m;

                                decimal fixed_discount_procent_decimal = decimal.Zero;
                                // An empty or non-numeric discount gives 0.
                                decimal.TryParse(ds.Rows[0]["FixedDiscountProcent"].ToString(), out fixed_discount_procent_decimal);

                                dr["BundRabatPct"] = fixed_discount_procent_decimal;
                                dr["Fragt"] = 0m;
                                dr["Momspligtigt"] = 0m;
                                dr["Moms"] = 0m;
                                dr["Ialt"] = 0m;

                                dr["Alfa1"] = "";
                                dr["Alfa2"] = "";
                                dr["Alfa3"] = "";
                                dr["VægtIalt"] = 0m;
                                dr["TransaktionsArt"] = "F";
                                // The transport method comes from the debitor's Tekst7.
                                dr["TransportMåde"] = ds.Rows[0]["Tekst7"].ToString();
                                dr["ProjNr"] = 0;
                                dr["KontantRabat"] = 0m;
                                dr["EkspNr"] = "";
                                dr["Kasse"] = "";
                                dr["PBSNr"] = "";
                                dr["EDato"] = DateTime.Now;
                                // The order and booking e-mails are stored as text, while the
                                // delivery note e-mail keeps its raw value.
                                dr["email_s_order"] = (ds.Rows[0]["email_s_order"].ToString());
                                dr["email_s_delivery_note"] = ds.Rows[0]["email_s_delivery_note"];
                                dr["email_s_book"] = (ds.Rows[0]["email_s_book"]).ToString();
                                dr["Betalingskontrol"] = "";
                                dr["FIK_ID"] = "";

                                // EAN and reference fields are copied raw for the EAN checks at
                                // booking.
                                dr["EANNr"] = ds.Rows[0]["EANNr"];
                                dr["EANKontakt"] = ds.Rows[0]["EANKontakt"];
                                dr["KundeReference"] = ds.Rows[0]["KundeReference"];

                                dr["OrdreReference"] = ds.Rows[0]["OrdreReference"];
                                dr["FinansKontoNo"] = ds.Rows[0]["FinansKontoNo"];

                                bool tmpPDF = false;
                                bool.TryParse(ds.Rows[0]["PDF"].ToString(),
                                    out tmpPDF);
                                dr["PDFViaEmail"] = tmpPDF;

                                bool tmpOIO = false;
                                bool.TryParse(ds.Rows[0]["OIO_invoice"].ToString(),
                                    out tmpOIO);
                                dr["OIO_invoice"] = tmpOIO;

                                bool isPrinted = false;
                                bool.TryParse(ds.Rows[0]["print_invoice"].ToString(),
                                    out isPrinted);
                                dr["print_invoice"] = isPrinted;

                                // As in the picker branch, printing is switched on when no output
                                // channel is set.
                                if (!tmpPDF && !tmpOIO && !isPrinted) {
                                    isPrinted = true;
                                    dr["print_invoice"] = isPrinted;
                                }

                                // The new head starts in Under_Oprettelse with OrdreStatus_id "0".
                                OrdreStatus len = OrdreStatus.Under_Oprettelse;
                                dr["OrdreStatus"] =
                                    SystemEnums.GetDescription(
                                        len);
                                dr["OrdreStatus_id"] = "0";

                                // CRM origin and ids are recorded exactly as in the picker branch.
                                if (_crm_info != null) {
                                    dr["CreatedFrom"] = (int)FakturaCreatedFrom.FromCRM;
                                    dr["hvd_id"] = _crm_info.crm_contacts_id;
                                    dr["hvd_id_tmp"] = _crm_info.crm_activitys_id;
                                } else {
                                    dr["CreatedFrom"] = 0;
                                    dr["hvd_id"] = 0;
                                    dr["hvd_id_tmp"] = 0;
                                }
                                dr["SubtotalRV"] = 0m;
                                dr["MomspligtigtRV"] = 0m;
                                dr["MomsRV"] = 0m;
                                dr["IaltRV"] = 0m;

                                dr["c_date"] = DateTime.Now;
                                dr["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                dr["m_date"] = DBNull.Value;
                                dr["m_by"] = DBNull.Value;
                                dr["invoice_type"] = 0;
                                /* ny linje til at bogfør beskrivelse tekst om dagen og vejret pr ordre eller faktura: */
                                dr["popuptext_invoice"] = "";
                                /* Ikke detaljeret faktura - feltene dannes når bogføring kører i salgsudskrift: */
                                dr["is_not_detail_invoice"] = false;
                                dr["not_detail_line_text"] = "";
                                dr["not_detail_line_amount"] = 0m;
                                /* pluk ordre linie afstemning */
                                int _order_processing = 0;
                                dr["order_processing"] = _order_processing;
                                // delivery_id is copied raw from the debitor.
                                dr["delivery_id"] = ds.Rows[0]["delivery_id"];

                                // The row is added to the end of the table, and the grid's last
                                // row is activated. The binding source's Current then points at it
                                // when its index is taken.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(dr);
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Activate();
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Selected = true;
                                grid_sales_order_list.Refresh();
                                var _currentRow = ((DataRowView)_bs_heads_list.Current).Row;
                                _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(_currentRow);
                                // The new head is written to the database before the edit side is
                                // reloaded.
                                var _dbDmlRet = DbFunctionsAll.DoInsert_WOC(_ds_heads_list.Tables[_head_table_name], _row_index, Delegates.getTablesSchema, true, conn.cn);
                                gridLines.Enabled = true;

                                // IndlaesBilag loads the new head for editing.
                                IndlaesBilag(conn.da, conn.cn);
                            } else {
                                gridLines.Enabled = true;
                                // A refused blocked debitor resets the toolbar and tabs as in the
                                // picker branch.
                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                if (ultraDesktopAlert1.HasOpenWindows) {
                                    ultraDesktopAlert1.CloseAll();
                                }
                                if (mcTab.SelectedTab.Index != 0) {
                                    mcTab.Tabs[1].Enabled = false;
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                            }
                        } else {
                            // When no debitor or more than one matches the preset number, nothing
                            // is created. Only the toolbar, the alerts and the tabs are reset.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (ultraDesktopAlert1.HasOpenWindows) {
                                ultraDesktopAlert1.CloseAll();
                            }
                            if (mcTab.SelectedTab.Index != 0) {
                                mcTab.Tabs[1].Enabled = false;
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                            gridLines.Enabled = true;
                        }
                    }
                }
            } else if (e.Tool.Key.ToLower() == "indlæs") {
                // Loads the order selected in the list into the edit side on a fresh connection.
                using (db_conn conn = new db_conn(Name)) {
                    IndlaesBilag(conn.da, conn.cn);
                }
            } else if (e.Tool.Key.ToLower() == "udlæs") {
                using (db_conn conn = new db_conn(Name)) {
                    // UdLaesBilag is called with true on its own connection.
                    UdLaesBilag(true, conn.da, conn.cn);
                }
            } else if (e.Tool.Key.ToLower() == "book" || e.Tool.Key.ToLower() == "book1") {
                // _testOK gates the whole booking. When it is false, only the dimension message at
                // the end is shown.
                bool _testOK = true;

                // If the setting requires it, booking is refused unless a dimension above 0 is
                // chosen. A parse failure counts as missing.
                if (sales_settings.check_for_dimension_by_end) {
                    try {
                        // The dimension starts at -1, so an empty combo fails the check. For
                        // example, Value "3" gives 3 and passes, while an empty Text keeps -1 and
                        // refuses booking.
                        var _dimension_to_test = -1;
                        if (cbDimension.Text != "")
                            int.TryParse(cbDimension.Value.ToString(), out _dimension_to_test);
                        if (_dimension_to_test <= 0)
                            _testOK = false;
                    } catch {
                        _testOK = false;
                    }                   
                }

                if (_testOK) {
                    // _errorMes collects every problem found during booking. Each later stage runs
                    // only while it is still empty, and the whole text is shown once at the end of
                    // the branch.
                    string _errorMes = "";
                    // payment_id keeps 0 until the head's BetalBetNr passes the checks below.
                    int payment_id = 0;
                    var _dtPayment = new DataTable();
                    // The temp row is removed before the head and lines are turned into lists for
                    // validation.
                    remove_tmp_row(true);

                    if (!tbFakNavn.ContainsFocus) tbFakNavn.Focus();

                    //Lav datalaget om til FormData som man kan opdatere fra
                    var _refHeadDataFrom = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    // Head and lines are turned into typed lists from the form's current tables.
                    // The checks below and the project and work order rows read these lists.
                    var _refLineDataFrom = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // A missing list selection is reported first. Later booking steps read the
                    // list row's id.
                    if (grid_sales_order_list.ActiveRow == null) _errorMes += @"System fejl: Grid ikke markeret ved indlæsning af denne faktura/ordre!" + Environment.NewLine;

                    // Each check runs only while no earlier error exists, so at most one system
                    // error is reported.
                    if (_refHeadDataFrom.Count == 0 && string.IsNullOrEmpty(_errorMes)) _errorMes += @"System fejl: Ordre- Faktura- hoved mangler data!" + Environment.NewLine;

                    if (_refLineDataFrom.Count == 0 && string.IsNullOrEmpty(_errorMes)) _errorMes += @"System fejl: Ingen Ordre- Faktura- linjer!" + Environment.NewLine;

                    // Any system error only gets the "Bogføring afbrydes" line added; none of the
                    // payment checks run.
                    if (!string.IsNullOrEmpty(_errorMes)) {
                        _errorMes += Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                    } else if (string.IsNullOrEmpty(_errorMes)) {
                        // An empty payment table stops booking with instructions on where to
                        // create a term.
                        if (_dt_payment.Rows.Count == 0) _errorMes = _errorMes + "Mangler betalingsbetingelse oprettet i Landaro Business+!" + Environment.NewLine + Environment.NewLine + @"Handling:" + Environment.NewLine + @"Gå til Generelt/Kartotek/Betalingbetingelser og opret mindst en betalingsbetingelse" + Environment.NewLine;

                        if (string.IsNullOrEmpty(_errorMes)) {
                            // BetalBetNr must be non-null and 0 or more. The -1 written when
                            // creating an order with a bad payment code fails here as
                            // "Betalingsbetingelse ikke angivet".
                            if (_refHeadDataFrom[0].BetalBetNr != null && _refHeadDataFrom[0].BetalBetNr >= 0) {
                                int.TryParse(_refHeadDataFrom[0].BetalBetNr.ToString(), out payment_id);
                            } else {
                                _errorMes = _errorMes + "Betalingsbetingelse ikke angivet!" + Environment.NewLine;
                            }
                        }
                        if (string.IsNullOrEmpty(_errorMes)) {
                            // The term must also exist in the cached payment table. A number with
                            // no matching row stops booking.
                            _dtPayment = GlobalFunctionsFunc.get_one_payment_from_table(payment_id, _dt_payment);
                            if (_dtPayment.Rows.Count == 0) _errorMes = _errorMes + "Betalingsbetingelse findes ikke, tjek om den findes i Generelt/Kartotek/Betalingbetingelser!" + Environment.NewLine;
                        }


                        // From here on, a non-empty _errorMes means booking stops with the message
                        // shown at the end.
                        if (!string.IsNullOrEmpty(_errorMes)) {
                            _errorMes += Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                        } else if (string.IsNullOrEmpty(_errorMes)) {
                            // DECLARATIONS
                            using (db_conn conn = new db_conn(Name)) {
                                int _hvd_Id = 0;
                                // _hvd_Id is the draft's id from the list row. It is passed to the
                                // booking call as the draft to book.
                                int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _hvd_Id);
                                // print_invoice, email_invoice and mail_invoice come from the
                                // print, EAN and PDF check boxes on the form. They decide which
                                // outputs run after booking.
                                bool print_invoice = cb_PrintFak.Checked;
                                bool email_invoice = cb_EFak.Checked;
                                bool mail_invoice = cb_PDFFak.Checked;
                                // As when creating the order, printing is forced when no output
                                // channel is checked.
                                if (!print_invoice && !email_invoice && !mail_invoice) print_invoice = true;

                                /* VALIDATA TEST */
                                bool _ValidataOK = true;
                                // _ValidataOK2 records a bad e-mail address, but the message in
                                // _errorMes is what stops booking.
                                bool _ValidataOK2 = true;
                                string _emailAdr = "";
                                // A filled EAN number with EAN invoicing off needs a Yes to
                                // continue.
                                if (!String.IsNullOrEmpty(tbEAN.Text) && !email_invoice) {
                                    if (MessageBoxLandaroUtil.Show("Information!", "EANNr. er udfyldt, men EAN-faktura er sat til IKKE at blive dannet!\n\nEr det korrekt?\n\nJa: Fortsætter bogføring\nNej: Afbryder bogføring, og giver mulighed for at sætte EAN-faktura.", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No) {
                                        // Returns without showing _errorMes and without
                                        // re-enabling the toolbar; nothing has been changed yet at
                                        // this point.
                                        return;
                                    }
                                }

                                var copyValidata_EAN_faktura = false;

                                // The EAN check is done only when EAN invoicing is on. It appends
                                // its messages to _errorMes through the ref parameter, so a
                                // failure stops booking below.
                                if (email_invoice) _ValidataOK = Validatecontent.Validate_EAN_faktura(tbEAN.Text, tbEankontakt.Text, tbEanFinKonto.Text, tbKundeRef.Text, cbFakKundeNr.Text, tbFakNavn.Text, tbFakAdr1.Text, tbFakPostNr.Text, tbFakBy.Text, cbBetaling.Text, true, conn.da, ref _errorMes);

                                if (mail_invoice) {
                                    try {
                                        // The booking e-mail field wins over the default one. If
                                        // both are empty, the validation fails.
                                        if (!String.IsNullOrEmpty(tbx_email_s_book.Text)) _emailAdr = tbx_email_s_book.Text;
                                        else if (!String.IsNullOrEmpty(tbx_email_s_default.Text)) _emailAdr = tbx_email_s_default.Text;
                                        // An empty address fails the check the same way as a
                                        // malformed one.
                                        if (!GlobalFunctionsFunc.IsValidEmailAdresse(_emailAdr)) {
                                            _ValidataOK2 = false;
                                            _errorMes += @"Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    } catch {
                                        _ValidataOK2 = false;
                                        _errorMes += @"Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }
                                
                                // The system ledger check runs only when nothing has failed so
                                // far.
                                if (string.IsNullOrEmpty(_errorMes))
                                    if (!BookingFuncs.
                                        SysKladdeBookAllowedSales(true, conn.da)) _errorMes = _errorMes + @"Fejl i systemkladde, kontakt forhandler";
                                /* SLUT *** VALIDATA TEST */

                                if (!string.IsNullOrEmpty(_errorMes)) {
                                    _errorMes += Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                                } else if (string.IsNullOrEmpty(_errorMes)) {
                                    //Hvis vi ikke er i 2 tab side, skift til denne ved ændring i data
                                    if (mcTab.SelectedTab.Index != 1) {
                                        // Booking works on the edit tab, so the form switches to
                                        // it before the prompt.
                                        mcTab.SelectedTab = mcTab.Tabs[1];
                                        mcTab.ActiveTab = mcTab.Tabs[1];
                                    }
                                    // PROMPT OPSÆTNING
                                    int _NextFakNo = 0;
                                    // _updateNextFakNr is passed to the booking call as true.
                                    bool _updateNextFakNr = true;
                                    // Document type 4 is passed by reference to the booking call.
                                    // The booking call may change it, and the value it returns is
                                    // what the OIO export uses.
                                    var _dt_bilagstype = 4;

                                    // The debitor's own settings choose the invoice report file
                                    // and number series. An empty setting falls back to
                                    // "DebitorFakKre_dk.frx" and "Faktura".
                                    var _debSetup = new debitor_settings(cbFakKundeNr.Text, conn.da);
                                    var _bilag_report_file_name = "";
                                    if (_debSetup.report_invoice == "") _bilag_report_file_name = "DebitorFakKre_dk.frx"; else _bilag_report_file_name = _debSetup.report_invoice;
                                    var _nummer_serie_name = "";
                                    if (_debSetup.number_serie_invoice == "") _nummer_serie_name = "Faktura"; else _nummer_serie_name = _debSetup.number_serie_invoice;

                                    // FakPrompt collects the invoice date, due date, payment term,
                                    // next number, report language and series name before booking.
                                    var prompt_FakDato = new FakPrompt(_bilag_report_file_name, _nummer_serie_name);
                                    // With formType 0 the document type is locked to the first
                                    // entry. With formType 1 the user may choose it, and that
                                    // choice sets the invoice method below.
                                    if (formType == 0) {
                                        prompt_FakDato.cbBilagsType.Enabled = false;
                                        prompt_FakDato.cbBilagsType.SelectedIndex = 0;
                                    } else if (formType == 1) {
                                        prompt_FakDato.cbBilagsType.Enabled = true;
                                        prompt_FakDato.cbBilagsType.SelectedIndex = 0;
                                    }

                                    // The invoice date starts at the global work date, not today.
                                    DateTime BilagsDato = GlobalVar.WorkDate;
                                    prompt_FakDato.cbBilagsDato.Value = BilagsDato;
                                    try {
                                        // The due date is calculated from the term and the work
                                        // date. If that throws, booking stops before the prompt is
                                        // shown.
                                        prompt_FakDato.cbForfald.Value =
                                            GlobalFunctionsFunc.get_due_date(payment_id, BilagsDato, _dtPayment, conn.da);
                                    } catch {
                                        _errorMes = _errorMes + "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!" + Environment.NewLine;
                                    }
                                    // The prompt's payment combo shows the cached terms by text
                                    // and is keyed by Nr, starting on the form's current term.
                                    prompt_FakDato.cbBetaling.DataSource = _dt_payment;
                                    prompt_FakDato.cbBetaling.DisplayMember = "Tekst";
                                    prompt_FakDato.cbBetaling.ValueMember = "Nr";
                                    prompt_FakDato.cbBetaling.Value = cbBetaling.Value;
                                    // The prompt starts with next number 0.
                                    prompt_FakDato.tbNextFakNumber.Value = _NextFakNo;
                                    prompt_FakDato.Text = @"Faktura informationer";
                                    prompt_FakDato.cbBilagsDato.Focus();

                                    // An error found while setting up the prompt disposes it
                                    // without showing it.
                                    if (!String.IsNullOrEmpty(_errorMes)) {
                                        _errorMes += Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                                        prompt_FakDato.Dispose();
                                    } else if (string.IsNullOrEmpty(_errorMes)) {
                                        // The toolbar stays disabled while the prompt and booking
                                        // run. Every path after this must turn it back on; the
                                        // check after the branch covers the error paths.
                                        ultraToolbarsManager1.Enabled = false;
                                        // ShowDialog blocks until the user closes the prompt. Only
                                        // OK continues towards booking.
                                        DialogResult MB = prompt_FakDato.ShowDialog();
                                        if (MB == DialogResult.OK) {
                                            // When the setting asks for it, the line prices are
                                            // refreshed before anything is calculated.
                                            if (sales_settings.opt_upd_line_prices_before_book)
                                                upd_line_prices(false);

                                            var _tmpNull2 = 0;
                                            InvoiceMethod _tmpInvoiceMethod = InvoiceMethod.Fakturer_som_Ordre_Flgs_og_Faktura;
                                            _tmpInvoiceMethod = InvoiceMethod.Fakturer_som_Ordre_Flgs_og_Faktura;
                                            // formType 0 always invoices by the
                                            // Fakturer_som_Ordre_Flgs_og_Faktura method. formType
                                            // 1 casts the prompt's document type value to
                                            // InvoiceMethod.
                                            if (formType == 0) {
                                                _tmpInvoiceMethod = InvoiceMethod.Fakturer_som_Ordre_Flgs_og_Faktura;
                                            } else if (formType == 1) {
                                                int.TryParse(prompt_FakDato.cbBilagsType.Value.ToString(), out _tmpNull2);
                                                _tmpInvoiceMethod = (InvoiceMethod)_tmpNull2;
                                                // The cash sale method is refused with a message
                                                // even though it can be picked.
                                                if (_tmpInvoiceMethod == InvoiceMethod.Salg_uden_Debitor_kort_Kontant) {
                                                    _errorMes = @"Bogføring metode følgeseddler, kan ikke benyttes på nuværende tidspunkt!" + Environment.NewLine;
                                                }
                                            }

                                            int _tmpNum = 0;
                                            // An empty or non-numeric payment combo leaves _tmpNum
                                            // at 0.
                                            int.TryParse(prompt_FakDato.cbBetaling.Value.ToString(), out _tmpNum);
                                            DateTime _tmpDate = GlobalVar.WorkDate;
                                            DateTime.TryParse(prompt_FakDato.cbBilagsDato.Value.ToString(), out _tmpDate);

                                            // The payment term from the prompt is taken only when
                                            // it is above 0, so a cleared combo keeps the order's
                                            // term.
                                            if (_tmpNum > 0 && _tmpNum != payment_id)
                                                payment_id = _tmpNum;
                                            if (_tmpDate != BilagsDato)
                                                BilagsDato = _tmpDate;

                                            // The chosen term and date are written back to the
                                            // form's controls, so the save below stores them on
                                            // the head.
                                            cbBetaling.Value = payment_id;
                                            cbBilagsDato.Value = BilagsDato;
                                            // The due date is calculated from the chosen term and
                                            // date.
                                            DateTime due_date = GlobalFunctionsFunc.get_due_date(payment_id, BilagsDato, _dt_payment, conn.da);
                                            DateTime due_date_tmp = due_date;
                                            // When the prompt's due date text parses, it replaces
                                            // the calculated value.
                                            DateTime.TryParse(prompt_FakDato.cbForfald.Text.ToString(), out due_date_tmp);
                                            cbForfald.Value = due_date_tmp;
                                            // The prompt's report language value, such as "uk",
                                            // "de" or "no", later picks the report file and the
                                            // mail subject wording.
                                            var _prompt_cb_report_value = prompt_FakDato.cb_report.Value.ToString();
                                            // The next number is unboxed from the prompt's numeric
                                            // field with a direct int cast.
                                            _NextFakNo = (int)prompt_FakDato.tbNextFakNumber.Value;
                                            // The head is saved before the period check, so an
                                            // edited date or term is stored even when booking is
                                            // then refused.
                                            int _dmlRet = DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id", conn.cn);

                                            // A closed finance period for the chosen date stops
                                            // booking, after the head has already been saved.
                                            if (!Landaro.DAL.db_finance_period_func.check_finance_period_is_open(conn.da, BilagsDato)) _errorMes = _errorMes + "Bogførings dato er ikke tilladt! Perioden for " + BilagsDato.ToShortDateString() + " er spærret!";

                                            prompt_FakDato.Dispose();

                                            if (!string.IsNullOrEmpty(_errorMes)) {
                                                // The toolbar is turned back on here because booking
                                                // stops before its normal restore.
                                                ultraToolbarsManager1.Enabled = true;
                                                _errorMes += Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                                            } else if (string.IsNullOrEmpty(_errorMes)) {
                                                /* KALKULER FAKTURA EN SIDSTE GANG FØR BOG
                                                * Gem manglene dataer der senere er blevet udregnet:
                                                */

                                                var _number_serie = prompt_FakDato.cbNummerSerieName.Text;

                                                // A next number of 0 or below falls back to the
                                                // draft's BilagsNr. If that is also 0, booking stops
                                                // with a number series error.
                                                if (_NextFakNo <= 0) {
                                                    // The fallback reads the draft's BilagsNr from the
                                                    // list made before the prompt. For example, a prompt
                                                    // value 0 with a draft number 57 books as 57.
                                                    int.TryParse(_refHeadDataFrom[0].BilagsNr.ToString(),
                                                        out _NextFakNo);
                                                }

                                                if (_NextFakNo > 0) {
                                                    // The booking object is created only once a valid
                                                    // number exists.
                                                    var _bookFunc = new BookingFuncs();
                                                    var _fakType = _dt_bilagstype;
                                                    var _dtTmpCost = new DataTable();
                                                    int tmpFak_hvd_Id = 0;
                                                    
                                                    int _fakBilagsType = 0;
                                                    // _fakBilagsType is parsed from tbBilagsnr's text
                                                    // and is 0 when that text is not a number.
                                                    int.TryParse(tbBilagsnr.Text, out _fakBilagsType);

                                                    string _error_deb_nr = "";
                                                    // Use local list conversion on sales data object for faster sales handling and calculation
                                                    var dataHead = new List<sales_head_class.sales_head_data>();
                                                    // The booking lists are built from the tables named
                                                    // "FAKHVD_TMP" and "FAKLIN_TMP" by literal name, not
                                                    // through _head_table_name and _line_table_name.
                                                    dataHead = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                                    var dataLine = new List<sales_line_class.sales_line_data>();

                                                    // For "Flge-/Fakturer" Method Only Sel
                                                    var dataHeadSel = new List<sales_head_class.sales_head_data>();
                                                    // The Sel lists are left unchanged by the quantity
                                                    // rewrites below. The booking call receives both
                                                    // them and the rewritten lists.
                                                    dataHeadSel = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables["FAKHVD_TMP"]);
                                                    var dataLineSel = new
                                                    List<sales_line_class.sales_line_data>();
                                                    dataLineSel = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables["FAKLIN_TMP"]);

                                                    if (_tmpInvoiceMethod == InvoiceMethod.Fakturer_Ordre_som_Faktura_Flgs) {
                                                        // This method reads the lines with their
                                                        // delivered-now quantities for a partial invoice.
                                                        dataLine = list_converter.make_sales_line_data_list_from_table_lever_nu(_ds_lines.Tables["FAKLIN_TMP"]);
                                                        bool calcRet = true;
                                                        // Only lines with a delivered quantity are invoiced.
                                                        // For example, Antal 10, FakAntal 3 and LevAntal 4
                                                        // give RestAntal 3 and invoice Antal 4.
                                                        for (int linIndex = 0; linIndex < dataLine.Count(); linIndex++) {
                                                            if (dataLine[linIndex].LevAntal != 0) {
                                                                dataLine[linIndex].RestAntal = dataLine[linIndex].Antal - (dataLine[linIndex].FakAntal + dataLine[linIndex].LevAntal);
                                                                dataLine[linIndex].Antal = dataLine[linIndex].LevAntal;
                                                                dataLine[linIndex].FakAntal = 0;
                                                                dataLine[linIndex].FlgseddelAntal = 0;
                                                                dataLine[linIndex].LevAntal = 0;
                                                            }
                                                        }
                                                        // Lines are priced first, then head totals are
                                                        // summed. Each step runs only if the step before
                                                        // returned true.
                                                        calcRet = BookingFuncs.calc_sales_lines(dataHead, dataLine, GlobalVar.round_decimals_to, true, false);
                                                        if (calcRet)
                                                            calcRet = BookingFuncs.calc_head_totals(dataHead, dataLine);
                                                        if (calcRet) {
                                                            decimal excise_tax_head_rate = decimal.Zero;
                                                            // The excise amounts are taken from the freshly
                                                            // calculated head, both in the order currency and as
                                                            // RV amounts.
                                                            decimal.TryParse(dataHead[0].excise_tax_hvd.ToString(), out excise_tax_head_rate);
                                                            decimal excise_tax_head_rate_rv = decimal.Zero;
                                                            decimal.TryParse(dataHead[0].excise_tax_hvd_RV.ToString(), out excise_tax_head_rate_rv);
                                                            // A tax line is added only when both head and RV
                                                            // excise amounts have the same sign. A negative pair
                                                            // is inverted and inserted with a -100 factor.
                                                            if (excise_tax_head_rate > decimal.Zero && excise_tax_head_rate_rv > decimal.Zero) {
                                                                Insert_one_line_invoice_tax_line(dataHead[0], dataLine, sales_settings.excise_tax_item_no, new decimal(100.00), excise_tax_head_rate, excise_tax_head_rate_rv, assemble_product_salesprice_method.average_cost_price, conn.cn, conn.da);
                                                            } else if (excise_tax_head_rate < decimal.Zero && excise_tax_head_rate_rv < decimal.Zero) {
                                                                Insert_one_line_invoice_tax_line(dataHead[0], dataLine, sales_settings.excise_tax_item_no, -100.00m, excise_tax_head_rate * decimal.MinusOne, excise_tax_head_rate_rv * decimal.MinusOne, assemble_product_salesprice_method.average_cost_price, conn.cn, conn.da);
                                                            }
                                                        }
                                                        // Recalculates with the excise line now included,
                                                        // and moves the tax into the subtotal.
                                                        calcRet = BookingFuncs.calc_sales_lines(dataHead, dataLine, GlobalVar.round_decimals_to, false, false);
                                                        // The final totals step moves the excise tax into
                                                        // the subtotal.
                                                        if (calcRet)
                                                            calcRet = BookingFuncs.calc_head_totals_tax_to_subtotal(ref dataHead, dataLine);
                                                    } else if (_tmpInvoiceMethod == InvoiceMethod.Fakturer_som_Ordre_Flgs_og_Faktura) {
                                                        // This method reads the lines for invoicing
                                                        // everything not yet invoiced.
                                                        dataLine = list_converter.make_sales_line_data_list_from_table_alt(_ds_lines.Tables["FAKLIN_TMP"]);
                                                        bool calcRet = true;
                                                        for (int linIndex = 0; linIndex < dataLine.Count(); linIndex++) {
                                                            decimal DecimalVal = 0m;
                                                            // Invoices what is not yet invoiced. For example,
                                                            // Antal 10 with FakAntal 3 invoices 7; lines with
                                                            // nothing left keep their values.
                                                            decimal.TryParse((dataLine[linIndex].Antal - dataLine[linIndex].FakAntal).ToString(), out DecimalVal);
                                                            // A line with nothing left to invoice, such as Antal
                                                            // 5 and FakAntal 5, keeps its stored quantities.
                                                            if (DecimalVal != 0) {
                                                                dataLine[linIndex].RestAntal = 0;
                                                                dataLine[linIndex].Antal = DecimalVal;
                                                                dataLine[linIndex].FakAntal = 0;
                                                                dataLine[linIndex].FlgseddelAntal = 0;
                                                                dataLine[linIndex].LevAntal = 0;
                                                            }
                                                        }
                                                        // The same two-step calculation as above follows:
                                                        // lines first, then head totals.
                                                        calcRet = BookingFuncs.calc_sales_lines(dataHead, dataLine, GlobalVar.round_decimals_to, true, false);

                                                        if (calcRet)
                                                            calcRet = BookingFuncs.calc_head_totals(dataHead, dataLine);
                                                        if (calcRet) {
                                                            decimal excise_tax_head_rate = decimal.Zero;
                                                            decimal.TryParse(dataHead[0].excise_tax_hvd.ToString(), out excise_tax_head_rate);
                                                            decimal excise_tax_head_rate_rv = decimal.Zero;
                                                            decimal.TryParse(dataHead[0].excise_tax_hvd_RV.ToString(), out excise_tax_head_rate_rv);
                                                            if (excise_tax_head_rate > decimal.Zero && excise_tax_head_rate_rv > decimal.Zero) {
                                                                Insert_one_line_invoice_tax_line(dataHead[0], dataLine, sales_settings.excise_tax_item_no, new decimal(100.00), excise_tax_head_rate, excise_tax_head_rate_rv, assemble_product_salesprice_method.average_cost_price, conn.cn, conn.da);
                                                            } else if (excise_tax_head_rate < decimal.Zero && excise_tax_head_rate_rv < decimal.Zero) {
                                                                Insert_one_line_invoice_tax_line(dataHead[0], dataLine, sales_settings.excise_tax_item_no, -100.00m, excise_tax_head_rate * decimal.MinusOne, excise_tax_head_rate_rv * decimal.MinusOne, assemble_product_salesprice_method.average_cost_price, conn.cn, conn.da);
                                                            }
                                                        }
                                                        // The second pass includes any excise line inserted
                                                        // above.
                                                        calcRet = BookingFuncs.calc_sales_lines(dataHead, dataLine, GlobalVar.round_decimals_to, false, false);
                                                        if (calcRet)
                                                            calcRet = BookingFuncs.calc_head_totals_tax_to_subtotal(ref dataHead, dataLine);
                                                    }

                                                    // CreatedFrom defaults to -1 so that a value which
                                                    // does not parse keeps FromNothing.
                                                    int FakCreatedFrom_id_ = -1;
                                                    // Har denne faktura er lavet i Sag / Arb. ordre ?
                                                    int.TryParse(_refHeadDataFrom[0].CreatedFrom.ToString(), out FakCreatedFrom_id_);
                                                    //  Tom tabel til brug for "Sags Totaler"
                                                    var _dtTmpPro = db_project_func.get_proj_invoice_by_HvdId(0, conn.da);
                                                    //  Tom tabel til brug for "Arb Ordre Totaler"
                                                    var _dtTmpWo = db_work_order_func.
                                                        get_workorder_invoice_by_annex_no(0, conn.da);

                                                    FakturaCreatedFrom FakCreatedFrom = FakturaCreatedFrom.FromNothing;
                                                    // A CreatedFrom below 0, or one that cannot be
                                                    // parsed, keeps FromNothing.
                                                    if (FakCreatedFrom_id_ > -1) {
                                                        // Any value of 0 or more is cast to the enum, even
                                                        // one that names no member.
                                                        FakCreatedFrom = (FakturaCreatedFrom)FakCreatedFrom_id_;
                                                    }
                                                    // A project invoice gets one summary row holding
                                                    // subtotal, total, VAT, dates and invoice type. Its
                                                    // invBilagNr is written only after booking.
                                                    if (FakCreatedFrom == FakturaCreatedFrom.FromProject) {
                                                        var _tmpHvdId = 0;
                                                        int.TryParse(dataHead[0].hvd_id.ToString(), out _tmpHvdId);

                                                        var _tmpInvType = 0;
                                                        int.TryParse(dataHead[0].invoice_type.ToString(), out _tmpInvType);

                                                        // The project row is keyed by the head's hvd_id, and
                                                        // its dates are read from the form's date and
                                                        // due-date controls.
                                                        DataRow _tmpdrPro = _dtTmpPro.NewRow();
                                                        _tmpdrPro["Company"] = GlobalVar.ActiveId;
                                                        _tmpdrPro["hvd_id"] = _tmpHvdId;
                                                        _tmpdrPro["invSubtotal"] = dataHead[0].Subtotal;
                                                        _tmpdrPro["invIalt"] = dataHead[0].Ialt;
                                                        _tmpdrPro["intMoms"] = dataHead[0].Moms;
                                                        _tmpdrPro["invBilagNr"] = 0;
                                                        _tmpdrPro["invDate"] =
                                                            cbBilagsDato.Value;
                                                        _tmpdrPro["invForfald"] =
                                                            cbForfald.Value;
                                                        _tmpdrPro["invoice_type"] =
                                                            _tmpInvType;
                                                        _dtTmpPro.Rows.Add(_tmpdrPro);
                                                        // AcceptChanges marks the row as unchanged in the
                                                        // in-memory table before it is written after
                                                        // booking.
                                                        _dtTmpPro.AcceptChanges();
                                                    } else if (FakCreatedFrom == FakturaCreatedFrom.FromWorkOrdre) {
                                                        // Clear old tmp data !!
                                                        _dtTmpWo.Clear();
                                                        // The work order row splits cost and sales into
                                                        // item, service and finance parts, summed from the
                                                        // booked lines by item type.
                                                        decimal _tmpTotalCost = 0;
                                                        decimal _costVare = 0;
                                                        decimal _costYdelse = 0;
                                                        decimal _costFinans = 0;
                                                        decimal _salesVare = 0;
                                                        decimal _salesYdelse = 0;
                                                        decimal _salesFinans = 0;
                                                        // Calc Varekost/salg - ydelseskost/salg - finanskost/salg
                                                        GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(dataLine, ref  _salesVare, ref _costVare, ref  _salesYdelse, ref  _costYdelse, ref  _salesFinans, ref  _costFinans);
                                                        // The work order row's BilagsNr is the head's
                                                        // ProjNr.
                                                        var _tmpBilagsNr = 0;
                                                        int.TryParse(_refHeadDataFrom[0].ProjNr.ToString(), out _tmpBilagsNr);

                                                        var _tmpInvType = 0;
                                                        int.TryParse(_refHeadDataFrom[0].invoice_type.ToString(), out _tmpInvType);
                                                        decimal tmpExcTaxSub = decimal.Zero;
                                                        decimal tmpIalt = decimal.Zero;
                                                        decimal tmpMoms = decimal.Zero;
                                                        // These totals come from the list read before the
                                                        // prompt, not from the recalculated dataHead.
                                                        decimal.TryParse(_refHeadDataFrom[0].excise_tax_hvd.ToString(), out tmpExcTaxSub);
                                                        decimal.TryParse(_refHeadDataFrom[0].Subtotal.ToString(), out _tmpTotalCost);
                                                        decimal.TryParse(_refHeadDataFrom[0].Ialt.ToString(), out tmpIalt);
                                                        decimal.TryParse(_refHeadDataFrom[0].Moms.ToString(), out tmpMoms);
                                                        // hvd_id is 0 on the work order row. The row is
                                                        // matched on BilagsNr and on the invoice number
                                                        // filled in after booking.
                                                        DataRow _tmpdrWo = _dtTmpWo.NewRow();
                                                        _tmpdrWo["Company"] = GlobalVar.ActiveId;
                                                        _tmpdrWo["BilagsNr"] = _tmpBilagsNr;
                                                        _tmpdrWo["hvd_id"] = 0;
                                                        // The work order total includes excise. For example,
                                                        // a subtotal of 1000 with excise 50 stores 1050.
                                                        _tmpdrWo["invSubtotal"] = _tmpTotalCost + tmpExcTaxSub;
                                                        _tmpdrWo["invIalt"] = tmpIalt;
                                                        _tmpdrWo["intMoms"] = tmpMoms;
                                                        _tmpdrWo["invBilagNr"] = 0;
                                                        _tmpdrWo["invDate"] =
                                                            cbBilagsDato.Value;
                                                        _tmpdrWo["invForfald"] =
                                                            cbForfald.Value;
                                                        _tmpdrWo["invoice_type"] =
                                                            _tmpInvType;
                                                        _tmpdrWo["invVareCost"] =
                                                            _costVare;
                                                        _tmpdrWo["invYdelseCost"] =
                                                            _costYdelse;
                                                        _tmpdrWo["invFinansCost"] =
                                                            _costFinans;
                                                        _tmpdrWo["invVareSales"] =
                                                            _salesVare;
                                                        _tmpdrWo["invYdelseSales"] =
                                                            _salesYdelse;
                                                        _tmpdrWo["invFinansSales"] =
                                                            _salesFinans;
                                                        _dtTmpWo.Rows.Add(_tmpdrWo);
                                                        _dtTmpWo.AcceptChanges();
                                                    }

                                                    // newbooking chooses how stock is rebuilt after
                                                    // booking: one call over the invoice's transactions,
                                                    // or a per-item loop.
                                                    bool newbooking = true;
                                                    bool testOptitmized = false;
                                                    // The stopwatch and its message boxes only run on
                                                    // the master installation, to time the two stock
                                                    // paths.
                                                    var stopwatch = new Stopwatch();
                                                    // Only on the master installation does the user
                                                    // choose between optimized and normal posting.
                                                    // Everywhere else the optimized path is always used.
                                                    if (GlobalVar.MasterInfo.MasterStatus) {
                                                        testOptitmized = true;
                                                        if (MessageBoxLandaroUtil.Show("Bogførings optimering", "Vil du teste denne faktura med optimering?\n\n[ Ja  ]=Optimeret bogføring\n[ Nej ]=Normal bogføring", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                                            newbooking = true;
                                                            if (testOptitmized) {
                                                                stopwatch.Stop();
                                                                TimeSpan ts = stopwatch.Elapsed;
                                                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("START optimeret " + elapsedTime);
                                                                stopwatch.Start();
                                                            }
                                                        } else {
                                                            newbooking = false;
                                                            if (testOptitmized) {
                                                                stopwatch.Stop();
                                                                TimeSpan ts = stopwatch.Elapsed;
                                                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("START normal " + elapsedTime);
                                                                stopwatch.Start();
                                                            }
                                                        }
                                                    } else newbooking = true;

                                                    // The booking call takes the draft both as the
                                                    // original lists and as the recalculated ones.
                                                    // Through its ref parameters it returns the final
                                                    // document type, the invoice number, the booked head
                                                    // id in tmpFak_hvd_Id, error text and any
                                                    // fallback-account note.
                                                    if (_bookFunc.
                                                        book_sales_invoice_one_conn_partial_delivery(
                                                            dataHeadSel, dataLineSel,
                                                            dataHead, dataLine,
                                                            ref _fakType, _number_serie, ref _NextFakNo,
                                                            _hvd_Id, _updateNextFakNr, ref tmpFak_hvd_Id, ref _errorMes,
                                                            ref _error_deb_nr, _fakBilagsType, _tmpInvoiceMethod,
                                                            conn.da, conn.cn)) {
                                                        // Any debitor popups are closed once booking has
                                                        // succeeded.
                                                        if (ultraDesktopAlert1.HasOpenWindows) {
                                                            ultraDesktopAlert1.CloseAll();
                                                        }
                                                        // Find den netop bogførte faktura / kreditnota der skal printes / PDF
                                                        var _dtFakTmp = db_salgsbilag_func.get_all_fakhvd_by_id(tmpFak_hvd_Id,
                                                            conn.da);
                                                        // The optimized path rebuilds stock from this
                                                        // invoice's "FAKLIN" transactions in one call.
                                                        if (newbooking) {
                                                            // The optimized path rebuilds stock from this
                                                            // invoice's inventory transactions in one call.
                                                            module_functions.update_inventory_from_inven_transactions(tmpFak_hvd_Id, "FAKLIN", conn.da);
                                                            if (testOptitmized) {
                                                                stopwatch.Stop();
                                                                TimeSpan ts = stopwatch.Elapsed;
                                                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("SLUT optimeret  " + elapsedTime);
                                                            }
                                                        } else if (!newbooking) {
                                                            // The normal path reads the booked lines by the new
                                                            // head id.
                                                            var _dttmpFakLin = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(tmpFak_hvd_Id,
                                                                conn.da);
                                                            // Lines are sorted by VareNr so that the change
                                                            // check below updates each stock item once. Only
                                                            // stock and wholesale-stock items are updated.
                                                            _dttmpFakLin = BookingFuncs.resort(_dttmpFakLin, "VareNr", "ASC");
                                                            string _tmp = "";

                                                            // Only item lines are considered. Text and finance
                                                            // lines are skipped.
                                                            foreach (DataRow dr in _dttmpFakLin.Rows) {
                                                                FakturaLineTypes _faktura_linie_type = 0;
                                                                int LinieType = -1;
                                                                int.TryParse(dr["LinieType"].ToString(), out LinieType);
                                                                // A LinieType that does not parse stays -1 and is
                                                                // cast to the enum, so it matches no line type here.
                                                                _faktura_linie_type = (FakturaLineTypes)LinieType;

                                                                if (_faktura_linie_type == FakturaLineTypes.Vare) {
                                                                    string tmpVareNr = "";
                                                                    tmpVareNr = dr["VareNr"].ToString();
                                                                    // _tmp holds the last item seen. Because of the
                                                                    // sort, repeats are next to each other; for example
                                                                    // A, A, B updates A once and B once.
                                                                    if (tmpVareNr != _tmp) {
                                                                        _tmp = tmpVareNr;
                                                                        Lagerkoder _tmpLager = 0;
                                                                        int tmpOrderLagerkode = -1;
                                                                        int.TryParse(dr["Lagerkode"].ToString(), out tmpOrderLagerkode);
                                                                        _tmpLager = (Lagerkoder)tmpOrderLagerkode;
                                                                        // Only stock items and wholesale stock items have
                                                                        // their sums rebuilt.
                                                                        if (_tmpLager == Lagerkoder.Lager_varer || _tmpLager == Lagerkoder.Engross_lager_2) {
                                                                            GlobalFunctions.inven_sum_update_from_inven_transactions(tmpVareNr, conn.da, conn.cn);
                                                                        }
                                                                    }

                                                                }
                                                            }
                                                            if (testOptitmized) {
                                                                stopwatch.Stop();
                                                                TimeSpan ts = stopwatch.Elapsed;
                                                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("SLUT normal " + elapsedTime);
                                                            }
                                                        }
                                                            
                                                        try {
                                                            // Only a project invoice with exactly one prepared
                                                            // row is written.
                                                            if (FakCreatedFrom == FakturaCreatedFrom.FromProject) {
                                                                if (_dtTmpPro.Rows.Count == 1) {
                                                                    // The project or work order row is written only
                                                                    // after booking, once the real invoice number is
                                                                    // known. A failure here is logged, and the invoice
                                                                    // stays booked.
                                                                    _dtTmpPro.Rows[0]["invBilagNr"] = _NextFakNo;
                                                                    _dtTmpPro.AcceptChanges();
                                                                    // The project row is inserted on the same connection
                                                                    // as the booking.
                                                                    int tmpProStatus = DbFunctionsAll.DoInsert_WOC(_dtTmpPro, 0,
                                                                        Delegates.getTablesSchema, true, conn.cn);
                                                                }
                                                            }
                                                        } catch (Exception ex) {
                                                            // The log key is the current time turned into a
                                                            // file-safe name: slashes and spaces become
                                                            // underscores and colons are dropped.
                                                            Log_files.Error_log_email("TryCatch",
                                                                DateTime.Now.
                                                                    ToString().
                                                                    Replace("/", "_").
                                                                    Replace(" ", "_").
                                                                    Replace(":", ""),
                                                                "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book__returnCodeProjectInv)",
                                                                ex,
                                                                string.Empty);
                                                        }
                                                        /* Opdater Arb-Ordre */

                                                        try {
                                                            if (FakCreatedFrom == FakturaCreatedFrom.FromWorkOrdre) {
                                                                // The work order row is written only when exactly
                                                                // one was prepared.
                                                                if (_dtTmpWo.Rows.Count == 1) {
                                                                    // invBilagNr now gets the real invoice number
                                                                    // returned by the booking call.
                                                                    _dtTmpWo.Rows[0]["invBilagNr"] = _NextFakNo;
                                                                    _dtTmpWo.AcceptChanges();
                                                                    int tmpWoStatus = DbFunctionsAll.DoInsert_WOC(_dtTmpWo, 0,
                                                                        Delegates.getTablesSchema, true, conn.cn);
                                                                }
                                                            }
                                                        } catch (Exception ex) {
                                                            Log_files.Error_log_email("TryCatch",
                                                                DateTime.Now.
                                                                    ToString().
                                                                    Replace("/", "_").
                                                                    Replace(" ", "_").
                                                                    Replace(":", ""),
                                                                "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)",
                                                                ex,
                                                                string.Empty);
                                                        }


                                                        /* Print PDF: */
                                                        bool _printOK = true;
                                                        // isExported, isPdfOk and isPrinted record which
                                                        // outputs succeeded. They build the notification
                                                        // text after the outputs.
                                                        bool isPdfOk = false;
                                                        // Print Invoice
                                                        bool isPrinted = false;
                                                        bool isExported = false;

                                                        // The OIO export runs when EAN invoicing is on. A
                                                        // failure here blocks every output below.
                                                        if (email_invoice) {
                                                            try {
                                                                var _useOIOTest = 0;
                                                                // An FIK id starting with "+71" sends the OIO
                                                                // document with the test flag set to 1.
                                                                if (_dtFakTmp.Rows[0]["FIK_ID"].ToString().StartsWith("+71")) _useOIOTest = 1;
                                                                // The file name is the booked document number, an
                                                                // underscore and the document date's Ticks.
                                                                int _tmpBillagNr = 0;
                                                                int.TryParse(_dtFakTmp.Rows[0]["Bilagsnr"].ToString(), out _tmpBillagNr);
                                                                DateTime bilagsDato;
                                                                DateTime.TryParse(_dtFakTmp.Rows[0]["BilagsDato"].ToString(), out bilagsDato);
                                                                var _filename = (_tmpBillagNr.ToString() + "_" + bilagsDato.Ticks);
                                                                var oioFacade = new OIOFacade();
                                                                // CreateDocument uses the document type and invoice
                                                                // number returned by the booking call.
                                                                oioFacade.CreateDocument(_fakType, _NextFakNo.ToString(), GlobalVar._CurrentUser, _useOIOTest, _filename);
                                                                isExported = true;
                                                                _printOK = true;
                                                            } catch {
                                                                isExported = false;
                                                                // If the OIO export fails, the PDF, e-mail and
                                                                // printing below are skipped.
                                                                _printOK = false;
                                                                _errorMes += "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                            }
                                                        }

                                                        // The report definitions are looked up once and
                                                        // reused for each output.
                                                        var _reptFunc = new DBReports();
                                                        var dtTmp = new DataTable();
                                                        if (_printOK) {
                                                            try {
                                                                // The lookup asks for the "DebitorFakKre" group with
                                                                // contact 4 and the standard report, in the language
                                                                // chosen in the prompt.
                                                                int? _form_typeSearch = null;
                                                                string _reportGroupSearch = "DebitorFakKre";
                                                                int? _contactSearch = _dt_bilagstype;
                                                                int? _rekv_nummerSearch = null;
                                                                int? _standardValgtSearch = 1;

                                                                var _report = new ReportDetail(_form_typeSearch,
                                                                    _reportGroupSearch, _contactSearch,
                                                                    _rekv_nummerSearch, _standardValgtSearch, _prompt_cb_report_value);
                                                                // Each returned report row runs the mail and print
                                                                // steps once. With two rows, for example, the user
                                                                // is prompted and the invoice is printed twice.
                                                                dtTmp = _reptFunc
                                                                    .GetSystemFileReportToPrint(_report.DocumentType, _report.ReportType,
                                                                        _report.ReportGroup);
                                                                var _tmpSalesHead =
                                                                    new
                                                                    Landaro.Functions.SalesDocDetails(tmpFak_hvd_Id);

                                                                for (int mindex = 0; mindex < dtTmp.Rows.Count; mindex++) {
                                                                    // Email Invoice
                                                                    if (mail_invoice) {
                                                                        // The setting decides whether the user chooses the
                                                                        // output type or a PDF to the database is always
                                                                        // made.
                                                                        var _invoice_to_mail_ = sales_settings.sales_invoice_to_outlook;
                                                                        if (_invoice_to_mail_) {
                                                                            // The prompt's report file is built from the
                                                                            // language, for example "DebitorFakKre_uk.frx". Its
                                                                            // copy count is locked at 1 and the report picker is
                                                                            // hidden.
                                                                            var promptPrint = new PromptPrint_lang(false, false, true, true, "DebitorFakKre_" + _prompt_cb_report_value + ".frx", "Faktura", "System");
                                                                            promptPrint.tbNumberOfCopies.Value = 1;
                                                                            promptPrint.tbNumberOfCopies.ReadOnly = true;
                                                                            promptPrint.cb_report.Visible = false;
                                                                            promptPrint.cb_report.ReadOnly = true;
                                                                            promptPrint.label5.Visible = false;
                                                                            DialogResult promRes = promptPrint.ShowDialog();
                                                                            if (promRes == DialogResult.OK) {
                                                                                // The language may be changed in this prompt, and
                                                                                // the new value is used for the rest of the outputs.
                                                                                _prompt_cb_report_value = promptPrint.cb_report.Value.ToString();
                                                                                if (!(promptPrint.cbPrintTypeOutput.SelectedIndex <
                                                                                      0)) {
                                                                                    // 3 means Outlook and 2 means PDF to the database.
                                                                                    // Cancel gives -1, so neither output branch runs.
                                                                                    if (promptPrint.cbPrintTypeOutput.Text.ToLower().Contains("outlook"))
                                                                                        GlobalVar.PrintOutputTo = 3;
                                                                                    else
                                                                                        GlobalVar.PrintOutputTo = 2;
                                                                                }
                                                                                // The copy count is read from the prompt, which was
                                                                                // locked at 1.
                                                                                GlobalVar.PrintCopies = (int)promptPrint.tbNumberOfCopies.Value;
                                                                            } else if (promRes == DialogResult.Cancel) {
                                                                                // Cancel sets the output type to -1, so neither the
                                                                                // PDF nor the mail-client branch runs.
                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                GlobalVar.PrintCopies = -1;
                                                                            } else {
                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                GlobalVar.PrintCopies = 1;
                                                                            }
                                                                            promptPrint.Dispose();
                                                                        } else if (!_invoice_to_mail_) {
                                                                            // Without the prompt, the output is always a PDF
                                                                            // stored in the database.
                                                                            GlobalVar.PrintOutputTo = 2;
                                                                        } 
                                                                        
                                                                        if (GlobalVar.PrintOutputTo == 2) { 
                                                                            // PDF
                                                                            var _rptSaveToPDF = new report_classes(_report, false, false);
                                                                            try {
                                                                                var emailAdr = _emailAdr;
                                                                                // Extra invoice addresses are appended only when the
                                                                                // main address looks like an e-mail, and each is
                                                                                // separated by ";".
                                                                                if (!string.IsNullOrEmpty(emailAdr) &&
                                                                                    emailAdr.Contains("@") &&
                                                                                    emailAdr.Contains(".")) {
                                                                                    // Extra invoice addresses of the debitor are
                                                                                    // appended only when each looks like an e-mail. For
                                                                                    // example, a main address plus two valid extras
                                                                                    // gives main;first;second.
                                                                                    var dtTmpAdr = db_addresses_func.get_invoice_addresses(cbFakKundeNr.Text, "debitor",
                                                                                        conn.da);
                                                                                    if (dtTmpAdr.Rows.Count > 0) {
                                                                                        foreach (DataRow tmpRow in dtTmpAdr.Rows) {
                                                                                            if (tmpRow["email"].ToString() != "" && tmpRow["email"].ToString().Contains("@") && tmpRow["email"].ToString().Contains(".")) {
                                                                                                emailAdr = emailAdr + ";" + tmpRow["email"].ToString().Trim();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                // ReportToDatabase_invoice stores the booked invoice
                                                                                // as a PDF, with the combined address list for
                                                                                // sending.
                                                                                _rptSaveToPDF.
                                                                                    ReportToDatabase_invoice(
                                                                                        _report.ReportName,
                                                                                        "Faktura",
                                                                                        tmpFak_hvd_Id,
                                                                                        1,
                                                                                        _report.FileInUse,
                                                                                        _prompt_cb_report_value,
                                                                                        "pdf",
                                                                                        "",
                                                                                        emailAdr,
                                                                                        _report.OtherLayoutToPDF,
                                                                                        true,
                                                                                        conn.da, conn.cn);
                                                                                /* MailService */
                                                                                try {
                                                                                    // With the mail service licensed, the freshly read
                                                                                    // head is queued for sending. The queue gets only
                                                                                    // the main address, not the combined list.
                                                                                    if (LicenseUtils.ModMailService) {
                                                                                        _dtFakTmp = db_salgsbilag_func.
                                                                                            get_all_fakhvd_by_id(tmpFak_hvd_Id, conn.da);
                                                                                        // The queue step is skipped when the booked head
                                                                                        // cannot be read back.
                                                                                        if (_dtFakTmp.Rows.Count > 0) {
                                                                                            DataRow drTmp = _dtFakTmp.Rows[0];
                                                                                            mail_service_functions.Create_invoice_mail_to_queue(drTmp, _emailAdr, "Salgsordre");
                                                                                        }
                                                                                    }
                                                                                } catch (Exception ex) {
                                                                                    Log_files.Error_log_email("TryCatch",
                                                                                        DateTime.Now.
                                                                                            ToString().
                                                                                            Replace("/", "_").
                                                                                            Replace(" ", "_").
                                                                                            Replace(":", ""),
                                                                                        "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)",
                                                                                        ex);
                                                                                }
                                                                                // isPdfOk is set after the PDF and the queue step; a
                                                                                // logged queue failure does not clear it.
                                                                                isPdfOk = true;
                                                                            } catch {
                                                                                isPdfOk = false;
                                                                                // A PDF failure only adds a message. Printing below
                                                                                // still runs.
                                                                                _errorMes += "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                            }
                                                                        } else if (GlobalVar.PrintOutputTo == 3) {
                                                                            var _tmpStatusOutlook = false;
                                                                            // The mail-client path also stores the PDF first,
                                                                            // then builds a mail around it.
                                                                            var _rptSaveToPDF = new report_classes(_report, false, false);
                                                                            try {
                                                                                var emailAdr = _emailAdr;
                                                                                if (!string.IsNullOrEmpty(emailAdr) &&
                                                                                    emailAdr.Contains("@") &&
                                                                                    emailAdr.Contains(".")) {
                                                                                    var dtTmpAdr = db_addresses_func.get_invoice_addresses(cbFakKundeNr.Text, "debitor",
                                                                                        conn.da);
                                                                                    if (dtTmpAdr.Rows.Count > 0) {
                                                                                        foreach (DataRow tmpRow in dtTmpAdr.Rows) {
                                                                                            if (tmpRow["email"].ToString() != "" && tmpRow["email"].ToString().Contains("@") && tmpRow["email"].ToString().Contains(".")) {
                                                                                                emailAdr = emailAdr + ";" + tmpRow["email"].ToString().Trim();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                _rptSaveToPDF.
                                                                                    ReportToDatabase_invoice(
                                                                                        _report.ReportName,
                                                                                        "Faktura",
                                                                                        tmpFak_hvd_Id,
                                                                                        1,
                                                                                        _report.FileInUse,
                                                                                        _prompt_cb_report_value,
                                                                                        "pdf",
                                                                                        "",
                                                                                        emailAdr,
                                                                                        _report.OtherLayoutToPDF,
                                                                                        true,
                                                                                        conn.da, conn.cn);
                                                                                // Find den netop bogførte faktura / kreditnota der skal printes / PDF
                                                                                _dtFakTmp = db_salgsbilag_func.get_all_fakhvd_by_id(tmpFak_hvd_Id,
                                                                                    conn.da);

                                                                                // The mail is built only when the booked head is
                                                                                // found again; its report id, total and number are
                                                                                // read from that row.
                                                                                if (_dtFakTmp.Rows.Count > 0) {
                                                                                    int _report_id = 0;
                                                                                    if (_dtFakTmp.Rows[0]["ReportFile_Id"] != DBNull.Value)
                                                                                        int.TryParse(_dtFakTmp.Rows[0]["ReportFile_Id"].ToString(), out _report_id);
                                                                                    decimal _saldo = 0;
                                                                                    if (_dtFakTmp.Rows[0]["Ialt"] != DBNull.Value)
                                                                                        decimal.TryParse(_dtFakTmp.Rows[0]["Ialt"].ToString(), out _saldo);
                                                                                    int _billag_no = 0;
                                                                                    if (_dtFakTmp.Rows[0]["BilagsNr"] != DBNull.Value)
                                                                                        int.TryParse(_dtFakTmp.Rows[0]["BilagsNr"].ToString(), out _billag_no);
                                                                                    string _tmpTxtFakKre = "Faktura";
                                                                                    // A negative total is labelled as a credit note, in
                                                                                    // the report language chosen in the prompt.
                                                                                    if (_saldo < decimal.Zero)
                                                                                        _tmpTxtFakKre = "Kreditnota";
                                                                                    // The subject wording follows the report language:
                                                                                    // "uk", "de" and "no" get their own words, and
                                                                                    // anything else gets the Danish default.
                                                                                    switch (_prompt_cb_report_value.ToLower()) {
                                                                                        case "uk":
                                                                                            _tmpTxtFakKre = "Invoice";
                                                                                            if (_saldo < decimal.Zero)
                                                                                                _tmpTxtFakKre = "Credit note";
                                                                                            break;
                                                                                        case "de":
                                                                                            _tmpTxtFakKre = "Rechnung";
                                                                                            if (_saldo < decimal.Zero)
                                                                                                _tmpTxtFakKre = "Kredit";
                                                                                            break;
                                                                                        case "no":
                                                                                            _tmpTxtFakKre = "Faktura";
                                                                                            if (_saldo < decimal.Zero)
                                                                                                _tmpTxtFakKre = "kreditt";
                                                                                            break;
                                                                                        default:
                                                                                            _tmpTxtFakKre = "Faktura";
                                                                                            if (_saldo < decimal.Zero)
                                                                                                _tmpTxtFakKre = "Kreditnota";
                                                                                            break;
                                                                                    }

                                                                                    // The subject reads like "Invoice: 1234 - " followed
                                                                                    // by the customer number and the invoice name from
                                                                                    // the form.
                                                                                    string _tmpSub = _tmpTxtFakKre + ": " + _billag_no.ToString() + " - " + cbFakKundeNr.Text + " " + tbFakNavn.Text;
                                                                                    string _tmpTo = emailAdr;
                                                                                    string _tmpCC = "";
                                                                                    string _tmpBody = _billag_no.ToString();
                                                                                    string _tmpTxtTilBilag = _tmpTxtFakKre;
                                                                                    _tmpStatusOutlook = mail_service_functions.
                                                                                        Create_mail_to_Outlook_invoice(_tmpSub,
                                                                                            _tmpTo,
                                                                                            _tmpCC,
                                                                                            _tmpBody,
                                                                                            _tmpTxtTilBilag, _report_id,
                                                                                            (tmpFak_hvd_Id),
                                                                                            _saldo);
                                                                                }
                                                                            } catch (Exception ex) {
                                                                                Log_files.Error_log_email("TryCatch",
                                                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                                                    "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)",
                                                                                    ex);
                                                                                // A mail-client failure is logged but adds nothing
                                                                                // to _errorMes.
                                                                                _tmpStatusOutlook = false;
                                                                            }
                                                                        }
                                                                    }
                                                                    // Printing runs once for each report row. Each time
                                                                    // the user is asked for the output type and the copy
                                                                    // count.
                                                                    if (print_invoice) {
                                                                        try {
                                                                            var _rpt = new report_classes(_report, false, false);
                                                                            var promptPrint = new PromptPrint(false);
                                                                            promptPrint.tbNumberOfCopies.Value = _report.NumCopies;
                                                                            DialogResult promRes = promptPrint.ShowDialog();
                                                                            if (promRes == DialogResult.OK) {
                                                                                // The output type is the index chosen in the print
                                                                                // prompt.
                                                                                GlobalVar.PrintOutputTo = promptPrint.cbPrintTypeOutput.SelectedIndex;
                                                                                GlobalVar.PrintCopies =
                                                                                    (int)promptPrint.tbNumberOfCopies.Value;
                                                                            } else if (promRes == DialogResult.Cancel) {
                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                GlobalVar.PrintCopies = -1;
                                                                            } else {
                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                GlobalVar.PrintCopies = 1;
                                                                            }
                                                                            promptPrint.Dispose();
                                                                            // -1 comes from Cancel in the print prompt and skips
                                                                            // printing without counting as an error.
                                                                            if (GlobalVar.PrintOutputTo > -1) {
                                                                                // The copy count passed to the printer comes from
                                                                                // the report row's Numcopies, not from the prompt's
                                                                                // field.
                                                                                _rpt.PrintSalgsBilag(_report,
                                                                                    tmpFak_hvd_Id, (int)dtTmp.Rows[mindex]["Numcopies"], _prompt_cb_report_value, true, conn.da);
                                                                                isPrinted = true;
                                                                            }
                                                                        } catch {
                                                                            // A print failure adds a message and does not stop
                                                                            // the remaining report rows.
                                                                            _errorMes += "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                                        }
                                                                    }
                                                                }
                                                                // After the outputs, the form returns to the list
                                                                // tab and disables the edit tab.
                                                                mcTab.Tabs[0].Enabled = true;
                                                                mcTab.Tabs[1].Enabled = false;
                                                                mcTab.SelectedTab = mcTab.Tabs[0];
                                                                mcTab.ActiveTab = mcTab.Tabs[0];
                                                            } catch (Exception ex) {
                                                                // Any failure in the report setup adds its stack
                                                                // trace to the message shown at the end.
                                                                _errorMes = _errorMes +  "Fejl: " +ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                            }
                                                            // Marked that the invoice/ cover note has been printed out
                                                        }
                                                        // Marks the invoice as printed even when printing or
                                                        // export failed.
                                                        db_salgsbilag_func.
                                                            Upd_FakHvd_IsPrinted(0,tmpFak_hvd_Id, conn.da, conn.cn);

                                                        // The notification lists each output that succeeded,
                                                        // one per line.
                                                        string Notifications = "";
                                                        if (isExported)
                                                            Notifications += @"gemt som OIO." + Environment.NewLine;
                                                        if (isPdfOk)
                                                            Notifications += @"gemt som PDF faktura." + Environment.NewLine;
                                                        if (isPrinted)
                                                            Notifications += @"udskrevet til printer eller skærm.";
                                                        // With the setting on, a summary is shown. A
                                                        // fallback-account note makes it a dialog instead of
                                                        // a desktop popup.
                                                        if (Landaro.Parameters.sales_settings.prompt_invoice_after_done) {
                                                            if (!string.IsNullOrEmpty(Notifications) &&
                                                                !string.IsNullOrEmpty(_error_deb_nr)) {
                                                                MessageBoxLandaroUtil.Show("Faktura bogføring", "Faktura " + _NextFakNo + " er " +Environment.NewLine + Notifications + Environment.NewLine + "OBS: Faktura " + _NextFakNo +" har bogført på fejlkonto!" + Environment.NewLine + Environment.NewLine +_error_deb_nr, MessageBoxButtons.OK,MessageBoxIcon.Information);
                                                            } else if (!string.IsNullOrEmpty(Notifications)) {
                                                                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Faktura bogføring", "Faktura " + _NextFakNo + " er " + Environment.NewLine + Notifications, @"Faktura nr. " + _NextFakNo, @"fak" + _NextFakNo, new System.Drawing.Size(300, 200));
                                                            } else if (!string.IsNullOrEmpty(_error_deb_nr)) {
                                                                MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring","Faktura " + _NextFakNo +" har bogført på fejlkonto!" + Environment.NewLine + Environment.NewLine + _error_deb_nr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        } else {
                                                            // Without the setting, only a fallback-account note
                                                            // is shown.
                                                            if (!string.IsNullOrEmpty(_error_deb_nr)) {
                                                                MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring", "Faktura " + _NextFakNo + " har bogført på fejlkonto!" + Environment.NewLine + Environment.NewLine + _error_deb_nr, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                            }
                                                        }

                                                        // The toolbar and tabs are restored before the lists
                                                        // are reloaded.
                                                        ultraToolbarsManager1.Enabled = true;
                                                        mcTab.Tabs[0].Enabled = true;
                                                        mcTab.Tabs[1].Enabled = false;
                                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                                        mcTab.ActiveTab = mcTab.Tabs[0];

                                                        // A small wait form covers the reload of head and
                                                        // list.
                                                        _runWaitForm = new CWaitFormSmall();
                                                        _runWaitForm.Show();
                                                        _runWaitForm.Apptext(Application.ProductName,
                                                            @"Version: " + Application.ProductVersion + @" ... " +
                                                            ToolLib.MyAssemblyInfo.Copyright, 50);
                                                        _runWaitForm.settext1(@"Indlæser.. [ Salgsmodul ]..", 50);

                                                        // -1 makes the reload start without a kept position.
                                                        int _currentRow_To_print = -1;
                                                        // The list position is kept only when more than one
                                                        // row exists; otherwise the reload starts at -1.
                                                        if (grid_sales_order_list.Rows.Count > 1)
                                                            if (grid_sales_order_list.ActiveRow != null)
                                                                _currentRow_To_print =
                                                        grid_sales_order_list.ActiveRow.VisibleIndex;

                                                        // After booking, the draft is gone from the temp
                                                        // tables, so both the head and the list are
                                                        // reloaded.
                                                        get_data(conn.da);
                                                        // The list is reloaded at the previous visible
                                                        // position when one was kept.
                                                        get_data_list(_currentRow_To_print, conn.da);

                                                        _runWaitForm.settext1(@"Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
                                                        _runWaitForm.CloseWaitForm(200);
                                                        // The wait form is closed and disposed after the
                                                        // reload.
                                                        _runWaitForm.Dispose();
                                                    } else {
                                                        // When the booking call returns false, its own
                                                        // messages are already in _errorMes; only the stop
                                                        // line is added.
                                                        _errorMes = _errorMes + Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                                                    }
                                                } else {
                                                    // With no usable invoice number, nothing has been
                                                    // booked yet.
                                                    _errorMes = _errorMes + @"Bilaget kunne ikke opdateres, fejl i bilagsnummer serie!" + Environment.NewLine;
                                                    _errorMes = _errorMes + Environment.NewLine + @"Bogføring afbrydes!!" + Environment.NewLine;
                                                }
                                            }
                                        } else if (MB != DialogResult.OK) {
                                            // Closing the prompt without OK turns the toolbar back
                                            // on and disposes the prompt without booking.
                                            ultraToolbarsManager1.Enabled = true;
                                            prompt_FakDato.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every message gathered in this branch is shown once.
                    if (!string.IsNullOrEmpty(_errorMes))
                        MessageBoxLandaroUtil.Show("Advarsel!", _errorMes, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The toolbar is always enabled again at the end of the booking branch.
                    if (!ultraToolbarsManager1.Enabled) ultraToolbarsManager1.Enabled = true;
                } else {
                    if (!ultraToolbarsManager1.Enabled) ultraToolbarsManager1.Enabled = true;
                    var _tmpMessage = "";
                    // The only reason _testOK can be false is the dimension check.
                    if (!_testOK) _tmpMessage = "Salgs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";
                    MessageBoxLandaroUtil.Show("Information!", _tmpMessage, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else if (e.Tool.Key.ToLower() == "delline") {
                // delete_order_head handles deletion of the selected order head.
                delete_order_head();
            } else if (e.Tool.Key.ToLower() == "refresh") {
                using (db_conn conn = new db_conn(Name)) {
                    // With exactly one selected row, the list is reloaded at that row's position.
                    // Otherwise it is reloaded at -1.
                    if (this.grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1) {
                        get_data(conn.da);
                        get_data_list(this.grid_sales_order_list.ActiveRow.ListIndex, conn.da);
                    } else {
                        get_data(conn.da);
                        get_data_list(-1, conn.da);
                    }
                }
            } else if (e.Tool.Key.ToLower() == "exitform") {
                // Closing the form runs its normal close handling.
                Close();
            } else if (e.Tool.Key.ToLower() == "print draft") {
                // A draft is printed only for a selected list row.
                if (grid_sales_order_list.ActiveRow != null) {
                    remove_tmp_row(true);
                    var tmpId = 0;
                    // tmpId is the draft's id, used to print it.
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(),
                        out tmpId);
                    OrdreStatus _orderStatus = 0;
                    try {
                        _orderStatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);
                    } catch {
                        _orderStatus = 0;
                    }
                    // The draft is printed from the edit tab.
                    if (mcTab.SelectedTab.Index !=
                        1) {
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                    }
                    // Tag gets a new unique stamp from tools.UnikFormStamp.
                    Tag = tools.UnikFormStamp().ToString();
                    var _reptFunc = new DBReports();
                    var dtTmp = new DataTable();

                    // TEST PAYMENT BEFORE PRINT TO PDF
                    bool _testPayment = false;
                    try {
                        // With no payment row selected, SelectedRow throws and the catch counts
                        // the term as not working.
                        _testPayment = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                    } catch {
                        _testPayment = false;
                    }

                    if (!_testPayment) {
                        MessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.salesapp.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        // The first prompt chooses the output type and copy count for the draft.
                        var promptPrintType = new PromptPrint(false);
                        promptPrintType.tbNumberOfCopies.Value = 1;
                        DialogResult dRes2 = promptPrintType.ShowDialog();
                        if (dRes2 == DialogResult.OK) {
                            GlobalVar.PrintOutputTo = promptPrintType.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)promptPrintType.tbNumberOfCopies.Value;

                            // The report file and number series come from the debitor's settings,
                            // with "DebitorFakKre_dk.frx" and "Faktura" as defaults.
                            var _debSetup = new debitor_settings(cbFakKundeNr.Text);
                            var _bilag_report_file_name = "";
                            if (_debSetup.report_invoice == "") _bilag_report_file_name = "DebitorFakKre_dk.frx"; else _bilag_report_file_name = _debSetup.report_invoice;
                            var _nummer_serie_name = "";
                            if (_debSetup.number_serie_invoice == "") _nummer_serie_name = "Faktura"; else _nummer_serie_name = _debSetup.number_serie_invoice;

                            var prompt_FakDato = new FakPrompt(_bilag_report_file_name, _nummer_serie_name);
                            // The draft prompt starts at the work date, with the due date taken
                            // from the selected term.
                            prompt_FakDato.cbBilagsDato.Value = GlobalVar.WorkDate;
                            // int.Parse throws when no payment row is selected, but
                            // CheckPaymentTerms above has already rejected that case.
                            prompt_FakDato.cbForfald.Value =
                                GlobalFunctionsFunc.GetdueDate(int.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), GlobalVar.WorkDate);
                            prompt_FakDato.cbBetaling.DataSource = _dt_payment;
                            prompt_FakDato.cbBetaling.DisplayMember = "Tekst";
                            prompt_FakDato.cbBetaling.ValueMember = "Nr";
                            prompt_FakDato.cbBetaling.Value = cbBetaling.Value;
                            // Only OK applies the prompt and prints.
                            DialogResult dRes1 = prompt_FakDato.ShowDialog();
                            if (dRes1 == DialogResult.OK) {
                                try {
                                    // The prompt's date and term are written to the form, and the
                                    // due date is recalculated from them.
                                    cbBilagsDato.Value = prompt_FakDato.cbBilagsDato.Value;
                                    cbBetaling.Value = prompt_FakDato.cbBetaling.Value;
                                    cbForfald.Value =
                                        GlobalFunctionsFunc.GetdueDate(int.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), DateTime.Parse(cbBilagsDato.Text.ToString()));
                                    // The head is saved before printing so the draft shows the
                                    // chosen date and term.
                                    var _dRetCode =
                                        DbFunctionsAll.
                                            DoInsertUpdateCancel("save", _bs_head, _ds_head,
                                            _head_table_name, Delegates.getTablesSchema, true, "Id");
                                    string _reportLanguage = "dk";
                                    // The draft report is looked up in the "DebitorFakKre" group
                                    // with contact 4, starting with language "dk".
                                    ReportDetail _report = new ReportDetail(null, "DebitorFakKre", (int?)4, null, new int?(1), _reportLanguage);
                                    dtTmp = _reptFunc.GetSystemFileReportToPrint(_report.DocumentType, _report.ReportType, _report.ReportGroup);
                                    for (int mindex = 0; mindex < dtTmp.Rows.Count; mindex++) {
                                        OrdreStatus _ordreStatus = 0;
                                        try {
                                            // A status text that matches no description is logged,
                                            // and printing goes on with status 0.
                                            _ordreStatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);
                                        } catch (Exception ex) {
                                            Log_files.Error_log_email("TryCatch",
                                                DateTime.Now.
                                                    ToString().
                                                    Replace("/", "_").
                                                    Replace(" ", "_").
                                                    Replace(":", ""),
                                                "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)",
                                                ex);
                                        }

                                        // The language chosen in the prompt replaces "dk" for the
                                        // print.
                                        _reportLanguage = prompt_FakDato.cb_report.Value.ToString();
                                        ReportEditor _rptSaveToPDF = new ReportEditor(_report, false, false);
                                        // The draft is printed by its id with one copy and the
                                        // current order status.
                                        _rptSaveToPDF.PrintOrdreBilagKladde(_report, tmpId, 1, _reportLanguage,
                                            _ordreStatus);
                                    }
                                } catch {
                                    // Any failure while applying the prompt or printing shows one
                                    // message.
                                    MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.salesapp.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            // The prompts are disposed after use, whichever result they returned.
                            prompt_FakDato.Dispose();
                        }
                        promptPrintType.Dispose();
                    }
                }
            } else if (e.Tool.Key.ToLower() == "salesdb") {
                using (db_conn conn = new db_conn(Name)) {
                    if (this.grid_sales_order_list.ActiveRow != null && this.grid_sales_order_list.Selected.Rows.Count == 1) {
                        // The margin overview saves the head first, so it sees the current values.
                        remove_tmp_row(true);
                        int _dbDmlRet = DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head,
                                                _head_table_name, Delegates.getTablesSchema, true, "Id", conn.cn);

                        var _LeadersFakNo = 0;
                        // The document number and project number are read from the list row; each
                        // is 0 when it does not parse.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                            out _LeadersFakNo);

                        var _LeadersProjNo = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["ProjNr"].Value.ToString(),
                            out _LeadersProjNo);

                        var tmpFromVal = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(),
                            out tmpFromVal);
                        FakturaCreatedFrom invoiceFromModule = FakturaCreatedFrom.FromNothing;
                        // Any parsed number is cast to the enum, including 0 when the cell is
                        // empty.
                        invoiceFromModule = (FakturaCreatedFrom)tmpFromVal;
                        var _workOrder = false;
                        var _workOrderWIP = false;
                        // For an invoice made from a work order, the user may see margins for the
                        // whole work order. If no temp work order head exists, the finished one is
                        // used.
                        if (_LeadersProjNo > 0 && invoiceFromModule == FakturaCreatedFrom.FromWorkOrdre) {
                            var _dt_gethvdid = new DataTable();
                            // The temp work order head is looked up by the project number first.
                            _dt_gethvdid =
                                db_work_order_func.
                                    get_opghvd_tmp_on_annex_no(0, _LeadersProjNo, conn.da);
                            // When no temp head exists, the finished work order head is used, and
                            // the mode below becomes OpghvdAWorkOrder.
                            if (_dt_gethvdid.Rows.Count == 0) {
                                _dt_gethvdid =
                                    db_work_order_func.get_opghvd(0, _LeadersProjNo, conn.da);
                                _workOrderWIP = true;
                            }
                            // The whole-work-order question is asked only when some head was
                            // found.
                            if (_dt_gethvdid.Rows.Count > 0) {
                                if (
                                    MessageBoxLandaro.Show("Valg mulighed",
                                        "Denne faktura er tilknyttet en arbejdsordre" +
                                        "\n\n" + @"Vil du se DB/DG for hele arbejdeordre " + _LeadersProjNo + "?" + "\n\n" + @"JA:  Så vises DB/DG for hele arbejdsordre!" + "\n" +
                                        @"Nej: Så vises DB/DG kun for denne faktura!",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes) {
                                    _workOrder = true;
                                } else {
                                    _workOrder = false;
                                }
                            } else {
                                _workOrder = false;
                            }
                        }

                        // The item table is loaded into the global cache once and reused while the
                        // "VARE" table is present.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE")) {
                            _runWaitForm.settext1(@"Validering - [ Henter varekartotek ]..", 10);
                            // The item cache is replaced with the active items and kept in
                            // GlobalVar for later use.
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }

                        if (_workOrder && _LeadersProjNo > 0 && invoiceFromModule == FakturaCreatedFrom.FromWorkOrdre) {
                            var _aaltFakYdelser = 0;
                            // The mode picks the current-invoice view of the work order, or the
                            // finished-head view when no temp head existed.
                            var _Mode = ShowDBType.AktuelFakturaAWorkOrder;
                            if (_workOrderWIP)
                                _Mode = ShowDBType.OpghvdAWorkOrder;
                            
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE")) {
                                _runWaitForm.settext1(@"Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // The overview is opened by project number for the whole work order.
                            var frmDB = new Sales_overview(_Mode,
                                _LeadersProjNo, 0, _aaltFakYdelser);
                            frmDB.ShowDialog();
                            bool checkVareTypeFejl = frmDB._checkVareTypeFejl;
                            frmDB.Dispose();

                        } else {
                            int _fakId = 0;
                            int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(),
                                out _fakId);

                            // Otherwise margins are shown for this invoice only, by its number and
                            // id with document type 4.
                            var _Mode = ShowDBType.Salg;

                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE")) {
                                _runWaitForm.settext1(@"Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.active);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            var frmSDB = new Sales_overview(_Mode, _LeadersFakNo,
                                4, _fakId);
                            frmSDB.ShowDialog();
                            bool checkVareTypeFejl = frmSDB._checkVareTypeFejl;
                            frmSDB.Dispose();
                        }
                    }
                }
            } else if (e.Tool.Key.ToLower() == "add_to_workorder") {
                using (db_conn conn = new db_conn(Name)) {
                    // Turning an order into a work order needs a selected list row.
                    if (grid_sales_order_list.ActiveRow != null &&
                                grid_sales_order_list.ActiveRow.Index != -1) {
                        remove_tmp_row(true);
                        var SalesHVD_tmp_Id = 0;
                        // The temp head id and the order number identify the sales order to
                        // convert.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(),
                                     out SalesHVD_tmp_Id);

                        var _origestSalgsOrdreNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                                     out _origestSalgsOrdreNr);

                        var _newArbOrdreNr = 0;

                        // The user must confirm before anything is created.
                        if (
                            MessageBox.Show("Ønsker du at oprette SalgsOrdre (" + _origestSalgsOrdreNr +
                                            ") som en Arbejdsordre ?", "Salgsordre -> Arbejdsordre",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information)
                            == DialogResult.Yes) {
                            var _newprosteringFlow = true;
                            var testOptitmized = false;
                            var stopwatch = new Stopwatch();
                            string elapsedTime;
                            // Only the master installation may choose the normal flow; elsewhere
                            // the optimized flow is used.
                            if (GlobalVar.MasterInfo.MasterStatus) {
                                testOptitmized = true;
                                if (MessageBoxLandaroUtil.Show("Afslut optimering", "Vil du teste denne faktura/ordre med optimering?\n\n[ Ja  ]=Optimeret afsultning\n[ Nej ]=Normal afsultning", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                                    _newprosteringFlow = true;
                                    if (testOptitmized) {
                                        stopwatch.Stop();
                                        TimeSpan ts = stopwatch.Elapsed;
                                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("START optimeret " + elapsedTime);
                                        stopwatch.Start();
                                    }
                                } else {
                                    _newprosteringFlow = false;
                                    if (testOptitmized) {
                                        stopwatch.Stop();
                                        TimeSpan ts = stopwatch.Elapsed;
                                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("START normal " + elapsedTime);
                                        stopwatch.Start();
                                    }
                                }
                            } else _newprosteringFlow = true; 

                            var _dt_tmpHeader = new DataTable();
                            // The new flow reads the temp head on the shared connection; the older
                            // flow reads it through DBSalgsbilagFunc without one.
                            if (_newprosteringFlow) _dt_tmpHeader = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(SalesHVD_tmp_Id, conn.da); else if (!_newprosteringFlow) _dt_tmpHeader = Landaro.DAL.DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(SalesHVD_tmp_Id);

                            // The temp lines are read the same way in both flows.
                            var _dt_tmpLines = db_salgsbilag_func.
                                get_all_faklin_tmp_by_FakHvd_id(SalesHVD_tmp_Id, conn.da);
                            var _dt_origestAo = new DataTable();
                            // The work order creation and the deletion of the temp order share one
                            // tracked transaction. It is committed only if both succeed; otherwise
                            // it is rolled back.
                            SqlTracking.StartTracking();
                            var _workorderSourceIdReturn = 0; // From temp to history (for using inventransaction)    -> normal 0 , actually for optimize update when finish job
                            var _isArbOrdAfsluttet = false;
                            // The work order is created from the temp head and lines, with the
                            // sales order as its source. The new flow also returns the source id
                            // used for its stock rebuild.
                            if (_newprosteringFlow) _isArbOrdAfsluttet = module_functions.create_workorder_from_module(0,
                            ref _newArbOrdreNr, _dt_tmpHeader, _dt_tmpLines, _dt_origestAo, WorkOrdreCreatedFrom.FromSalesOrder, _origestSalgsOrdreNr, SqlConnectTranactionsType.DontUseNewConnection, ref _workorderSourceIdReturn, true); else if (!_newprosteringFlow) _isArbOrdAfsluttet = Landaro.Functions.GlobalFunctionsFunc.CreateWorkOrdreFromModule(0,
                            ref _newArbOrdreNr, _dt_tmpHeader, _dt_tmpLines, _dt_origestAo, WorkOrdreCreatedFrom.FromSalesOrder, _origestSalgsOrdreNr, SqlConnectTranactionsType.DontUseNewConnection);

                            // The temp order is deleted only when the work order was created.
                            if (_isArbOrdAfsluttet) {
                                _isArbOrdAfsluttet = false;
                                if (_newprosteringFlow) _isArbOrdAfsluttet = db_salgsbilag_func.
                                SletTempBilag(SalesHVD_tmp_Id, conn.da); else if (!_newprosteringFlow) _isArbOrdAfsluttet = Landaro.DAL.DBSalgsbilagFunc.
                                Delete_Temp_SalesOrder(SalesHVD_tmp_Id);

                                if (_isArbOrdAfsluttet) {
                                    // The commit covers both the new work order and the deleted
                                    // temp order.
                                    SqlTracking.CommitTransAction();
                                    /* AFSLUTNING... */

                                    /* HVIS VARELINJE */
                                    if (_newprosteringFlow) {
                                        // Inventory transactions are deleted only after commit,
                                        // and stock is then rebuilt from the remaining
                                        // transactions plus the new work order lines.
                                        foreach (DataRow dr in _dt_tmpLines.Rows) {
                                            long _inven_tmp_id = 0;
                                            long.TryParse(dr["identification_id"].ToString(), out _inven_tmp_id);
                                            // Only lines with an identification id above 0 have
                                            // inventory transactions to delete.
                                            if (_inven_tmp_id > 0) {
                                                DataTable dtUpdate = new DataTable();
                                                dtUpdate = db_inven_transactions_func.
                                                    delete_inven_transactions_by_identification_id(_inven_tmp_id,
                                                        conn.da);
                                                dtUpdate.Clear();
                                            }
                                        }
                                        // Stock is rebuilt for the old lines' items and then for
                                        // the new work order's "OPGLIN_TMP" transactions.
                                        module_functions.update_inventory_from_inven_transactions(_dt_tmpLines, conn.da);
                                        module_functions.update_inventory_from_inven_transactions(_workorderSourceIdReturn, "OPGLIN_TMP", conn.da);

                                    } else if (!_newprosteringFlow) {// Gammelt
                                        foreach (DataRow dr in _dt_tmpLines.Rows) {
                                            long _inven_tmp_id = 0;
                                            long.TryParse(dr["identification_id"].ToString(), out _inven_tmp_id);
                                            if (_inven_tmp_id > 0) {
                                                DataTable dtUpdate = new DataTable();
                                                dtUpdate = db_inven_transactions_func.
                                                    delete_inven_transactions_by_identification_id(_inven_tmp_id,
                                                        conn.da);
                                                dtUpdate.Clear();
                                                // The older flow rebuilds stock per line right after
                                                // deleting its transactions.
                                                Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(dr["VareNr"].ToString(), conn.da, conn.cn);
                                            }
                                        }
                                    }
                                    if (testOptitmized) {
                                        stopwatch.Stop();
                                        TimeSpan ts = stopwatch.Elapsed;
                                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("SLUT CREATE Arbejdsordre " + elapsedTime);
                                        stopwatch.Start();
                                    }
                                    // After the conversion the form returns to the list tab.
                                    if (mcTab.SelectedTab.Index != 0) {
                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                        mcTab.ActiveTab = mcTab.Tabs[0];
                                    }

                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.Tabs[1].Enabled = false;
                                    // The list is reloaded at the selected row when exactly one is
                                    // selected, otherwise at -1.
                                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1) {
                                        get_data(conn.da);
                                        get_data_list(this.grid_sales_order_list.ActiveRow.ListIndex, conn.da);
                                    } else {
                                        get_data(conn.da);
                                        get_data_list(-1, conn.da);
                                    }
                                    // The popup reports both the sales order number and the new
                                    // work order number.
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Opret arbejdsordre", "SalgsOrdre (" + _origestSalgsOrdreNr + ") er oprettet som Arbejdsordre (" + _newArbOrdreNr + ")", "SalgsOrdre " + _origestSalgsOrdreNr, "Nr." + _origestSalgsOrdreNr, new System.Drawing.Size(300, 200));
                                } else SqlTracking.RollBackTracking();
                            } else SqlTracking.RollBackTracking();
                        }
                    }
                }                
            } else if (e.Tool.Key.ToLower() == "documents") {
                // Opening documents needs the CRM licence and a selected order.
                remove_tmp_row(true);
                if (LicenseUtils.ModCrm) {
                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0) {
                        // The document window is keyed by the customer number and the order
                        // number, captioned with order, debitor and name.
                        var docs = new Documents(Landaro.Utilities.DocumentFromModule.Salgsmodul, DocumentFromSubModule.Salgssystem, grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), false)
                        {
                            lNavnDocumentFrom = {
                                Text =
                                    @"Dokumenter: Ordre nr. " + grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value + @"  - Debitor: (" + grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value + @") " +
                                    grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value
                            }
                        };
                        docs.ShowDialog();
                    } else {
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } else {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.salesapp.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else if (e.Tool.Key.ToLower() == "offerdocument") {
                remove_tmp_row(true);
                bool confirmationOK = false;
                // The head is saved before the status question, so the form's edits are kept even
                // if the change is refused.
                int _dbDmlRet =
                    DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head,
                    _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id");
                // change_orderstatus_tilbud asks for or checks the change and returns whether to
                // go on.
                confirmationOK = change_orderstatus_tilbud();
                if (confirmationOK) {
                    int _orderStatus = 0;
                    int.TryParse(cbOrdreStatus.Value.ToString(), out _orderStatus);
                    // The row to change is the one the binding source is on.
                    var currentRow = ((DataRowView)_bs_head.Current).Row;
                    var _row_id = _ds_head.Tables[_head_table_name].Rows.IndexOf(currentRow);
                    // FakUdlaest is cleared, so the order is no longer marked as ready for
                    // invoicing. The same holds for the order and delivery statuses below.
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["FakUdlaest"] = 0;
                    // The status text stores the enum's name here, while the id stores its number.
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus"] =
                        Enum.GetName(typeof(OrdreStatus), OrdreStatus.Tilbud);
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus_id"] =
                        (int)OrdreStatus.Tilbud;
                    // The head is saved a second time with the new status.
                    var _dbDmlRet2 =
                        DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head,
                        _ds_head, _head_table_name, Delegates.getTablesSchema, true, "id");
                } else {
                    // A refused change only refreshes the status combo.
                    cbOrdreStatus.Refresh();
                }
            } else if (e.Tool.Key.ToLower() == "orderconfirmation") {
                remove_tmp_row(true);
                bool confirmationOK = false;
                int _dbDmlRet =
                    DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head,
                    _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id");
                // change_orderstatus_ordre decides whether the order becomes a confirmed order.
                confirmationOK = change_orderstatus_ordre();
                if (confirmationOK) {
                    int _orderStatus = 0;
                    int.TryParse(cbOrdreStatus.Value.ToString(), out _orderStatus);
                    var currentRow = ((DataRowView)_bs_head.Current).Row;
                    var _row_id = _ds_head.Tables[_head_table_name].Rows.IndexOf(currentRow);
                    // The order is no longer ready for invoicing once it is marked as an order.
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["FakUdlaest"] = 0;
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus"] =
                        Enum.GetName(typeof(OrdreStatus), OrdreStatus.Ordre);
                    _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus_id"] =
                        (int)OrdreStatus.Ordre;
                    var _dbDmlRet2 =
                        DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head,
                        _ds_head, _head_table_name, Delegates.getTablesSchema, true, "id");
                } else {
                    cbOrdreStatus.Refresh();
                }
            } else if (e.Tool.Key.ToLower() == "orderpickinglist") {
                remove_tmp_row(true);
                bool lineOrderOK = false;
                int _dbDmlRet =
                    DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head,
                        _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id");
                // The head is saved before the picking list is printed.
                lineOrderOK = print_order_pluk_list();
            } else if (e.Tool.Key.ToLower() == "orderdeliverynote") {
                using (db_conn conn = new db_conn(Name)) {
                    remove_tmp_row(true);
                    bool deliveryOK = false;
                    int _dbDmlRet =
                        DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head,
                        _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id", conn.cn);
                    // change_orderstatus_folgeseddel decides whether the order moves to delivery.
                    deliveryOK = change_orderstatus_folgeseddel();
                    if (deliveryOK) {
                        int _orderStatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _orderStatus);
                        var currentRow = ((DataRowView)_bs_head.Current).Row;
                        var _row_id = _ds_head.Tables[_head_table_name].Rows.IndexOf(currentRow);
                        // The delivery state clears the ready-for-invoicing flag and stores the
                        // Levering status name and id.
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["FakUdlaest"] = 0;
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus"] =
                            Enum.GetName(typeof(OrdreStatus), OrdreStatus.Levering);
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus_id"] =
                            (int)OrdreStatus.Levering;
                        var _dbDmlRet2 =
                            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head,
                            _ds_head, _head_table_name, Delegates.getTablesSchema, true, "id", conn.cn);
                        // On a delivery note, each stock line's inventory transaction is set to
                        // line_status 1 and its stock sum is updated. Every line, stock or not,
                        // gets line_action 3.
                        if (_ds_lines.Tables[_line_table_name].Rows.Count > 0) {
                            /* Set identification Id to type */
                            long _tmpInvenId = 0;
                            // The item number and transaction id are read for each line in turn.
                            string _tmpVareNr = "";

                            /* LIGHED MED SALGSBILAG */
                            for (int index = 0; index <= _ds_lines.Tables[_line_table_name].Rows.Count - 1; index++) {
                                _tmpVareNr = _ds_lines.Tables[_line_table_name].Rows[index]["VareNr"].ToString();
                                /* Opdater reserveret...& opdater identification_id er LÅST */
                                _tmpInvenId = 0;
                                // A line with no identification id or no item number skips the
                                // stock update but still gets line_action 3.
                                long.TryParse(_ds_lines.Tables[_line_table_name].Rows[index]["identification_id"].ToString(), out _tmpInvenId);
                                if (_tmpInvenId > 0 && _tmpVareNr != "") {
                                    _dt_inven_transact.Clear();
                                    // The line's inventory transaction is fetched by its
                                    // identification id.
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _tmpInvenId);
                                    // Only an exact single transaction match is updated. Zero or
                                    // duplicate matches are skipped.
                                    if (_dt_inven_transact.Rows.Count == 1) {
                                        _dt_inven_transact.Rows[0]["line_status"] = 1;
                                        // The transaction is written back with line_status 1.
                                        DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, Delegates.getTablesSchema, true, "id", conn.cn);
                                        // The item's stock sum is rebuilt from its transactions
                                        // after the change.
                                        Landaro.Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(_tmpVareNr, conn.da, conn.cn);
                                    }
                                }
                                _ds_lines.Tables[_line_table_name].Rows[index]["line_action"] = 3;
                                // Each line is written back by its index in the line table.
                                var _dbDmlRet3 = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name],index, Delegates.getTablesSchema, true, "id", conn.cn);
                            }
                        }
                    } else {
                        cbOrdreStatus.Refresh();
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "orderreadyinvoice") {
                using (db_conn conn = new db_conn(Name)) {
                    remove_tmp_row(true);
                    bool _readyOK = false;
                    int _dbDmlRet =
                        DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head,
                        _ds_head, _head_table_name, Delegates.getTablesSchema, true, "Id", conn.cn);
                    // change_orderstatus_fak_readout decides whether the order is ready for
                    // invoicing.
                    _readyOK = change_orderstatus_fak_readout();
                    if (_readyOK) {
                        int _orderStatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _orderStatus);
                        var currentRow = ((DataRowView)_bs_head.Current).Row;
                        var _row_id = _ds_head.Tables[_head_table_name].Rows.IndexOf(currentRow);
                        // Only this status sets FakUdlaest to 1.
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["FakUdlaest"] = 1;
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus"] =
                            Enum.GetName(typeof(OrdreStatus), OrdreStatus.Faktura);
                        _ds_head.Tables[_head_table_name].Rows[_row_id]["OrdreStatus_id"] =
                            (int)OrdreStatus.Faktura;
                        var _dbDmlRet2 =
                            DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head,
                            _ds_head, _head_table_name, Delegates.getTablesSchema, true, "id", conn.cn);
                    } else {
                        cbOrdreStatus.Refresh();
                    }
                }
            } else if (e.Tool.Key.ToLower() == "historyflow") {
                remove_tmp_row(true);
                // The history window needs the sales order licence and a selected order.
                if (LicenseUtils.ModDebOrder) {
                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0) {
                        // Unlike the documents window, history is keyed by the head's id rather
                        // than its number.
                        var docs = new DocumentsHistory(
                            DocumentFromModule.Salgsmodul,
                            DocumentFromSubModule.Salgssystem,
                            grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                            grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), true)
                        {
                            lNavnDocumentFrom = {Text = @"Dokumenter: Ordre nr. " + grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value + @"  - Debitor: (" + grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value + @") " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value}
                        };
                        docs.ShowDialog();
                    } else {
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } else {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.salesapp.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            } else if (e.Tool.Key.ToLower() == "showposter") {
                if (grid_sales_order_list.ActiveRow != null) {
                    remove_tmp_row(true);
                    // Debitor entries are shown only when the order has a customer number.
                    if ((grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value).ToString() != "") {
                        var _popUpPoster = new ShowPosterFormKladde(
                            grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor") {
                                Text = @"Debitor poster tilhørende konto " +
                           grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value
                            };
                        _popUpPoster.ShowDialog();
                    }
                }
            } else if (e.Tool.Key.ToLower() == "search") {
                // SearchItem handles the item search.
                SearchItem();
            } else if (e.Tool.Key.ToLower() == "localmenu") {
                // The local menu toggles: opening it focuses the menu, and closing it focuses the
                // order list.
                if (local_menu_splitter.Collapsed) {
                    local_menu_splitter.Collapsed = false;
                    local_menu.Focus();
                } else {
                    local_menu_splitter.Collapsed = true;
                    grid_sales_order_list.Focus();
                }
            }
        }
    }
}
