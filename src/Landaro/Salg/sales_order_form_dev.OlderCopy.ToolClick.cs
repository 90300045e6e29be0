/*
 * Handles every toolbar click on the sales order form by comparing the lower-cased tool key with a
 * fixed set of keys, so each click runs at most one branch. The add branch builds one head row,
 * saves it at once and loads it for editing. The book branch validates the loaded order,
 * recalculates working copies of its head and lines, books them through BookingFuncs and then
 * produces the e-invoice, PDF, mail and printed output before reloading both lists. Further
 * branches print a draft, show margin overviews, turn an order into a work order inside a tracked
 * transaction, open document, history and entry dialogs, change the order status with a save
 * before and after, and toggle the local menu. The branches share the form's head and line data
 * sets, their binding sources, the payment and tax-code tables and the GlobalVar print settings.
 * Where order matters, the head is always saved before the step that relies on it, and the lists
 * are reloaded after any action that moves an order out of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;

using Landaro.Functions;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using static Landaro.Reports.EditReport;
using Landaro.Reports;
using Landaro.Parameters;

using ToolLib;
using com.landaro.oio.implementations;
using Landaro.MailService;

using FakPrompt = Landaro.Shared_forms.FakPrompt;
using SelectSearchFromGridForm = GlobalFormLib.SelectSearchFromGridForm;
using DocumentsHistory = Landaro.Shared_forms.DocumentsHistory;
namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Toolbar dispatcher: every branch matches the tool key in lower case, so keys must be
        /// compared lower-cased. Branches guarded by !is_archive do nothing while the form shows
        /// archived orders.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The add branch has two sources for the customer but one result. When _debitor_no is
            // empty, the user picks a row in the lookup over _dt_debitor. Otherwise row 0 of a
            // database read of _debitor_no is used. Either way the handler builds one head row in
            // _ds_heads_list, inserts it on the shared connection and loads it through
            // IndlaesBilag. The two halves set the same columns in the same order, so a column
            // added to one half has to be added to the other as well.
            if (e.Tool.Key.ToLower() == "add" && !is_archive)
            {
                // One connection is shared by every lookup and by the insert of the new order head
                // below, and it is disposed when the branch ends.
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The handler is detached before the reset so that clearing the option does
                    // not fire its change logic, then attached again.
                    rbNotDetailInvoice.CheckStateChanged -= new EventHandler(rbNotDetailInvoice_CheckStateChanged);
                    rbNotDetailInvoice.Checked = false;
                    rbNotDetailInvoice.CheckStateChanged += new EventHandler(rbNotDetailInvoice_CheckStateChanged);

                    // Same detach, reset, reattach pattern as above, so the excise-tax option can
                    // be cleared without running its handler.
                    rb_no_excise_tax.CheckStateChanged -= new EventHandler(rb_no_excise_tax_CheckStateChanged);
                    rb_no_excise_tax.Checked = false;
                    rb_no_excise_tax.CheckStateChanged += new EventHandler(rb_no_excise_tax_CheckStateChanged);

                    // Lock the toolbar while the order head is built, so no second add, booking or
                    // print can start halfway. Every exit path below enables the tools again.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", this.ultraToolbarsManager1);

                    // The line grid stays disabled until the head row exists in the database. It
                    // is turned on again on every path, including cancel.
                    this.gridLines.Enabled = false;

                    // An empty _debitor_no means no customer was passed in, so the user picks one
                    // from the lookup. Otherwise the given customer is loaded directly.
                    if (_debitor_no == "")
                    {
                        // _moms_id is only a start value. Just before GetMoms is called it is
                        // overwritten with GlobalVar.ActiveStdMomsKode, so the 0 here never
                        // reaches a query.
                        int _moms_id = 0;

                        // The lookup lists _dt_debitor. The five columns set here are what the
                        // user sees and searches; the cells read later (Blocked, PopupNotat,
                        // MomsKode and so on) must still exist in that table.
                        SelectSearchFromGridForm f = new SelectSearchFromGridForm();

                        // The lookup works directly on the form's _dt_debitor table. After OK,
                        // every field of the new head in this half is read from
                        // gridValgFrom.ActiveRow, so that one row is the only source besides
                        // _crm_info and the address dialog.
                        f._dtValgFra = _dt_debitor;

                        // Each of the five column slots gets a column name, a header text, a
                        // search flag and a width. The widths 100, 195, 100, 195 and 94 add up to
                        // 684 pixels, which fits inside the form_width of 768 set a few lines
                        // further down.
                        f._field1_name = "DebitorNr";
                        f._field1_title = "Debitor Nr";
                        f._field1_search = true;
                        f._field1_width = 100;

                        f._field2_name = "Navn";
                        f._field2_title = "Navn";
                        f._field2_search = true;
                        f._field2_width = 195;

                        f._field3_name = "Telefon";
                        f._field3_title = "Telefon";
                        f._field3_search = true;
                        f._field3_width = 100;

                        f._field4_name = "Adresse1";
                        f._field4_title = "Adresse";
                        f._field4_search = true;
                        f._field4_width = 195;

                        // Bynavn is the only one of the five visible columns whose search flag is
                        // false, so the city is shown but is not matched when the user types a
                        // search text.
                        f._field5_name = "Bynavn";
                        f._field5_title = "By";
                        f._field5_search = false;
                        f._field5_width = 94;

                        // The search box starts empty each time. How the typed text is matched,
                        // and whether a single search field is used, come from generally_settings
                        // rather than being fixed in this handler.
                        f.tbx_search_col1.Text = "";
                        f.searchtext_method.Value = generally_settings.F5_searchtext_method;

                        // These options are all set before ShowDialog, which is the only place
                        // where the lookup is shown in this branch.
                        f.empty_grid = false;
                        f.form_width = 768;
                        f.use_single_search_field = generally_settings.F5_single_search_field;

                        // ShowDialog blocks until the lookup closes. Only OK goes on to create an
                        // order. Any other result goes to the else path at the end of this half,
                        // which enables the tools and the line grid again and creates nothing.
                        DialogResult LovResult = f.ShowDialog();
                        if (LovResult == DialogResult.OK)
                        {
                            // This local shadows the field of the same name and holds the number
                            // chosen in the lookup.
                            string _debitor_no = f.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            bool _is_blocked = false;
                            // If the Blocked cell cannot be parsed, TryParse leaves false, so an
                            // unreadable value counts as not blocked.
                            bool.TryParse(f.gridValgFrom.ActiveRow.Cells["Blocked"].Value.ToString(), out _is_blocked);
                            bool _is_ok = true;
                            // _msg and _name are used only to build the text of the
                            // blocked-customer warning. The popup alert further down reads the
                            // number and name from the cells again.
                            string _msg = f.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            string _name = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                            // A blocked customer is allowed only after the user confirms with Yes;
                            // No cancels creating the order.
                            if (_is_blocked)
                            {
                                // This is a modal Yes/No question. Yes keeps _is_ok true. No sets
                                // it false and leads to the cancel path, so no number is drawn
                                // from the series and no row is added to the head table.
                                if (System.Windows.Forms.MessageBox.Show("Debitor " + _msg + " " + _name + " er spærret!\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) { _is_ok = true; }
                                else { _is_ok = false; }
                            }
                            else if (!_is_blocked) { _is_ok = true; }

                            // Inside this block there is no way back to the cancel path. Drawing
                            // the number, building the row, adding it to the table and inserting
                            // it all follow one another without another confirmation.
                            if(_is_ok)
                            {
                                // The popup note is shown as a desktop alert before the order is
                                // created. It is not shown when creation is cancelled.
                                if (f.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                                {
                                    string _popuptext = f.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                                    string _debitor_name = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                                    // The alert gets a title, the note text, a caption line and
                                    // the customer number as a key. Example: customer 1001 with
                                    // the name Kunde A gives the caption "(1001)  Kunde A", with
                                    // two spaces after the closing parenthesis.
                                    GlobalFunctionsFunc.create_desktop_alert(this.ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popuptext, "(" + _debitor_no + ")  " + _debitor_name, _debitor_no);
                                }

                                // Create row for head

                                int BilagsType = 4;
                                // BilagsType is fixed at 4, so only case 4 of the switch ever
                                // runs. Every case draws the next number from the same
                                // "Temp"/"Salg" series anyway.
                                int BilagsNr = 0;
                                switch (BilagsType)
                                {
                                    case 0: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 1: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 2: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 3: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 4: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 5: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;

                                }

                                // Delivery address: with none on file the delivery fields stay
                                // empty; with exactly one it is used; with several the user picks
                                // one in a dialog.
                                DataTable dtAddresse = new DataTable();
                                // Only dtUseAddresse decides whether row 0 of dtAddresse fills the
                                // delivery fields. dtAddresse can hold rows from the first list
                                // even when the flag stays false, and those rows are then ignored.
                                bool dtUseAddresse = false;

                                // Any failure while looking up the address is swallowed, and
                                // dtUseAddresse keeps its last value. If it is still false, the
                                // delivery fields are written empty.
                                try
                                {
                                    // DataTable.Copy gives dtAddresse its own copy of the rows, so
                                    // the Clear on the several-rows path empties only dtAddresse
                                    // and leaves dtAddresseAll and its row count unchanged for the
                                    // checks that follow.
                                    DataTable dtAddresseAll = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.debitor_billing, conn.da);
                                    dtAddresse = dtAddresseAll.Copy();
                                    // An empty result leaves the flag false and dtAddresse as an
                                    // empty copy, so the else branch further down writes empty
                                    // delivery fields.
                                    if (dtAddresseAll.Rows.Count < 1) { }
                                    else if (dtAddresseAll.Rows.Count > 1)
                                    {
                                        // The dialog gets the same customer number, the owner kind
                                        // "debitor" and the numeric value of the address type that
                                        // were used for the list query above, so it offers the
                                        // same set of addresses.
                                        AddressesForm f3 = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.debitor_billing);

                                        DialogResult f3Result = f3.ShowDialog();
                                        // The flag is reset before the result is checked, so only
                                        // OK together with a selected row can turn it on in this
                                        // case.
                                        dtUseAddresse = false;
                                        // Clear before the dialog result is known, so that
                                        // cancelling or closing with no row selected leaves no
                                        // address to copy.
                                        dtAddresse.Clear();
                                        if (f3Result == DialogResult.OK)
                                        {
                                            if (f3.gridDebitor.ActiveRow != null)
                                            {
                                                // The chosen row is looked up again by its
                                                // addresse_id on the shared connection, and row 0 of
                                                // the table returned by that call is what the
                                                // delivery fields copy.
                                                dtAddresse = db_addresses_func.get_addresse_by_id(f3.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                dtUseAddresse = true;
                                            }
                                            else
                                            {
                                                dtUseAddresse = false;
                                            }
                                        }
                                        // The dialog is disposed here because a form shown with
                                        // ShowDialog is not disposed when it closes.
                                        f3.Dispose();
                                    }
                                    else if (dtAddresseAll.Rows.Count == 1) { dtUseAddresse = true; dtAddresse = dtAddresseAll.Copy(); }
                                }
                                catch { }

                                // The new head row is filled field by field. Every column the
                                // insert expects must be set here, because the row is saved right
                                // after it is added.
                                DataRow row = _ds_heads_list.Tables[_head_table_name].NewRow();

                                // The first columns identify the order: the active company, the
                                // fixed BilagsType 4 and the number drawn above. Locked false and
                                // an empty LockedBy make the order start unlocked.
                                row["Company"] = GlobalVar.ActiveId;
                                row["BilagsType"] = BilagsType;
                                row["BilagsNr"] = BilagsNr;
                                row["Locked"] = false;
                                row["LockedBy"] = "";

                                // The dates use DateTime.Now.Date rather than the work date, so a
                                // new order is dated the day it is entered. When booking, the
                                // user's chosen date is written separately.
                                row["BilagsDato"] = DateTime.Now.Date;
                                row["ForFaldsDato"] = DateTime.Now.Date;
                                row["LeveringsDato"] = DateTime.Now.Date;

                                // FakKundeNr always comes from the lookup row, even when _crm_info
                                // supplies the name, contact, address and e-mail.
                                row["FakKundeNr"] = f.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();

                                // When the order comes from CRM (_crm_info set), name, address and
                                // e-mail come from the CRM contact instead of the customer card.
                                // Country, group and other defaults still come from the customer.
                                if (_crm_info != null)
                                {
                                    // In the CRM case eight columns come from _crm_info, and its
                                    // one Email value is written to both PDFEmail and
                                    // email_s_offer.
                                    row["FakKundeNavn"] = _crm_info.Name;
                                    row["FakKundeAtt"] = _crm_info.Contact;
                                    row["FakKundeAdr1"] = _crm_info.Address1;
                                    row["FakKundeAdr2"] = _crm_info.Address2;
                                    row["FakKundePostNr"] = _crm_info.ZipCode;
                                    row["FakKundeBy"] = _crm_info.City;
                                    row["PDFEmail"] = _crm_info.Email;
                                    row["email_s_offer"] = _crm_info.Email;
                                }
                                else
                                {
                                    // These cells go through ToString, so a DBNull cell is written
                                    // as empty text. The two e-mail cells at the end of this block
                                    // are copied as raw cell values, so a DBNull stays DBNull
                                    // there.
                                    row["FakKundeNavn"] = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                                    row["FakKundeAtt"] = f.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                                    row["FakKundeAdr1"] = f.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                                    row["FakKundeAdr2"] = f.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                                    row["FakKundePostNr"] = f.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                                    row["FakKundeBy"] = f.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                                    row["PDFEmail"] = f.gridValgFrom.ActiveRow.Cells["PDFMail"].Value;
                                    row["email_s_offer"] = f.gridValgFrom.ActiveRow.Cells["email_s_offer"].Value;
                                }

                                // Land and Gruppe come from the lookup row in both the CRM and the
                                // customer case. The finance account and dimension texts of the
                                // invoice customer start empty.
                                row["FakKundeLand"] = f.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString();
                                row["FakKundeGruppe"] = f.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                                row["FakKundeFinansKonto"] = "";
                                row["FakKundeDim"] = "";

                                // LevKundeNr stays empty even when an address is chosen. Only the
                                // address text is copied, from row 0 of the picked address.
                                if (dtUseAddresse == true)
                                {
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = dtAddresse.Rows[0]["name"];
                                    row["LevKundeAtt"] = dtAddresse.Rows[0]["att"];
                                    row["LevKundeAdr1"] = dtAddresse.Rows[0]["addr_1"];
                                    row["LevKundeAdr2"] = dtAddresse.Rows[0]["addr_2"];
                                    row["LevKundePostNr"] = dtAddresse.Rows[0]["zipcode"];
                                    row["LevKundeBy"] = dtAddresse.Rows[0]["city"];
                                    row["LevKundeGruppe"] = 0;
                                }
                                else if (dtUseAddresse == false)
                                {
                                    // Without a usable address every delivery text field is set to
                                    // empty text, not DBNull, and LevKundeGruppe is 0, the same as
                                    // in the branch with an address.
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = "";
                                    row["LevKundeAtt"] = "";
                                    row["LevKundeAdr1"] = "";
                                    row["LevKundeAdr2"] = "";
                                    row["LevKundePostNr"] = "";
                                    row["LevKundeBy"] = "";
                                    row["LevKundeGruppe"] = 0;
                                }

                                // Levering starts empty and OrdreNr at 0. The price code and the
                                // dimension are copied as text from the lookup row, so a DBNull
                                // becomes empty text.
                                row["Levering"] = "";
                                row["OrdreNr"] = 0;
                                row["DebPrisKode"] = f.gridValgFrom.ActiveRow.Cells["SalgPrisKode"].Value.ToString();
                                row["Dim"] = f.gridValgFrom.ActiveRow.Cells["Dim"].Value.ToString();

                                // An empty currency cell falls back to the company's standard
                                // currency.
                                _valuta_label = (f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta);
                                // These are only defaults (rate 100 and factor 1) in case
                                // ExistValutaGetKurs does not set them. That call is passed the
                                // same table and gets the table back through its out parameter.
                                _valuta_kurs = 100.00M;
                                _valuta_kurs_decimal = 1.00M;
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                // The currency box on the form shows the label before the row is
                                // even added. The head's Kurs gets _valuta_kurs, while
                                // _valuta_kurs_decimal is kept only in its form field.
                                tbValutaInvoice.Text = _valuta_label;

                                row["Valuta"] = _valuta_label;
                                row["Kurs"] = _valuta_kurs;

                                // The VAT rate always comes from the company's standard VAT code.
                                // The customer's MomsKode only decides whether that rate applies.
                                _moms_id = GlobalVar.ActiveStdMomsKode;
                                // The same standard code goes to StdMomsKtoNr and into GetMoms
                                // together with the order currency. Example: standard code 1 and
                                // currency DKK look up the VAT accounts for code 1 in DKK.
                                row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                                row["MomsKode"] = f.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();

                                DataTable dt_momskonti = new DataTable();
                                // The empty table created on the line above is replaced at once by
                                // the result of GetMoms. Only its row count and the MomsPct of row
                                // 0 are used.
                                dt_momskonti = DBMomskontiFunc.GetMoms(_moms_id, _valuta_label);

                                // MomsPct is only taken when exactly one VAT account matches the
                                // code and currency. A MomsKode of 0 or less means no VAT.
                                if (dt_momskonti.Rows.Count == 1)
                                {
                                    // Example: MomsKode held as the int 1 and one matching account
                                    // with MomsPct 25 give a head MomsPct of 25. MomsKode 0 gives
                                    // 0, even with that one matching account.
                                    try
                                    {
                                        // The (int) unbox throws if the column does not hold a
                                        // boxed int, for example when it holds the string from
                                        // ToString() above. The catch then sets 0, so the VAT rate
                                        // depends on the column's data type.
                                        if ((int)row["MomsKode"] > 0) { row["MomsPct"] = (decimal)dt_momskonti.Rows[0]["MomsPct"]; }
                                        else { row["MomsPct"] = 0.00m; }
                                    }
                                    catch { row["MomsPct"] = 0.00m; }
                                }
                                else
                                {
                                    // Zero matching accounts, or several, give 0. This way the
                                    // code never has to pick one rate out of several possible
                                    // rates.
                                    row["MomsPct"] = 0.00m;
                                }

                                // The two locals keep their start values, and MomsPct keeps the
                                // value from GetMoms, unless the tax-code block below runs and
                                // finds a usable code.
                                DataTable tax_code_tmp = new DataTable("tax_code_tmp");
                                int _tax_code = 0;
                                decimal _tax_code_rate = 0.00M;
                                // The tax-code table overrides the VAT rate found above, but only
                                // when the head table has a tax_code column and tax codes exist.
                                if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) == true && _dt_tax_code.Rows.Count > 0)
                                {
                                    // Copy followed by Clear gives an empty table with the columns
                                    // of the tax-code table. It is replaced by
                                    // get_tax_code_from_table as soon as a code above 0 is found.
                                    tax_code_tmp = _dt_tax_code.Copy();
                                    tax_code_tmp.Clear();

                                    // In this branch the cell value is checked for null but not
                                    // for DBNull. A DBNull gives an empty string, TryParse fails,
                                    // and tax_code is set to 0.
                                    if (f.gridValgFrom.ActiveRow.Cells["vat_code"].Value != null)
                                    {
                                        // tax_code is written before the value is checked. Text
                                        // that is not a whole number makes TryParse leave
                                        // _tax_code at 0, so 0 is stored on the head as well.
                                        int.TryParse(f.gridValgFrom.ActiveRow.Cells["vat_code"].Value.ToString(), out _tax_code);
                                        row["tax_code"] = _tax_code;

                                        // A code of 0 or less skips the lookup, so MomsPct keeps
                                        // the rate found through GetMoms.
                                        if(_tax_code > 0)
                                        {
                                            tax_code_tmp = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _tax_code);
                                            // A null result leaves MomsPct as it was. A table with
                                            // any row count goes on to the rate and offset-account
                                            // checks.
                                            if(tax_code_tmp != null)
                                            {
                                                // Only a single matching tax code gives a rate; any
                                                // other count gives 0.
                                                if (tax_code_tmp.Rows.Count == 1) decimal.TryParse(tax_code_tmp.Rows[0]["vat_rate"].ToString(), out _tax_code_rate);
                                                else _tax_code_rate = 0.00M;

                                                string _offset_account_tax_code = "";
                                                // The offset account is read only when a tax code
                                                // row was found.
                                                if (tax_code_tmp.Rows.Count > 0 && tax_code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value) _offset_account_tax_code = tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                                // A tax code with an import offset account uses a 0
                                                // VAT rate on the order. Without one, the code's own
                                                // vat_rate is used.
                                                if (_offset_account_tax_code != "") row["MomsPct"] = 0.00m;
                                                else row["MomsPct"] = _tax_code_rate;
                                            }
                                        }
                                    }                                    
                                }

                                // If the customer's payment code cannot be parsed or looked up,
                                // BetalBetNr is set to -1. Booking treats anything below 0 as "no
                                // payment term given" and stops.
                                try
                                {
                                    string _betaling_tekst = "";
                                    DateTime bilagsdato = DateTime.Today;
                                    // Example: a cell holding "14" parses to 14, and 14 is passed
                                    // to both get_payment_text and GetdueDate. An empty cell makes
                                    // int.Parse throw before anything is written, so the catch
                                    // runs straight away.
                                    int _betalings_nummer = int.Parse(f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                                    _betaling_tekst = global.get_payment_text(_betalings_nummer, _dt_payment);
                                    // The (int) unbox expects an int in the cell. Anything else
                                    // throws, and the catch fallback is used.
                                    row["BetalBetNr"] = (int)f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                                    row["BetalBetTxt"] = _betaling_tekst;
                                    // ForfaldsDato was set to today above and is replaced here by
                                    // the due date computed from today.
                                    row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_betalings_nummer, System.DateTime.Today);
                                }
                                catch
                                {
                                    // The catch writes all three columns again. Any of them that
                                    // the try had already set before a later step threw are
                                    // replaced, so the head never keeps half of a payment term.
                                    row["BetalBetNr"] = -1;
                                    row["BetalBetTxt"] = "";
                                    row["ForfaldsDato"] = System.DateTime.Today;
                                }

                                // The subtotal, freight, VAT amounts and grand total all start at
                                // 0 on a new head. No order lines exist yet when the head is
                                // saved.
                                row["Subtotal"] = 0.0m;

                                decimal _Rabat = 0.00m;
                                // The customer's fixed discount percent becomes the order's bottom
                                // discount. If it cannot be parsed, it is 0.
                                decimal.TryParse(f.gridValgFrom.ActiveRow.Cells["FixedDiscountProcent"].Value.ToString(), out _Rabat);
                                row["BundRabatPct"] = _Rabat;
                                row["Fragt"] = 0.0m;
                                row["Momspligtigt"] = 0.0m;
                                row["Moms"] = 0.0m;
                                row["Ialt"] = 0.0m;
                                row["Alfa1"] = "";
                                row["Alfa2"] = "";
                                row["Alfa3"] = "";
                                row["VægtIalt"] = 0.0m;
                                // TransaktionsArt is always "F" for orders made here, and
                                // TransportMåde takes the customer's Tekst7 text, with DBNull
                                // turned into empty text.
                                row["TransaktionsArt"] = "F";
                                row["TransportMåde"] = f.gridValgFrom.ActiveRow.Cells["Tekst7"].Value.ToString();
                                row["ProjNr"] = 0;
                                row["KontantRabat"] = 0.0m;
                                row["EkspNr"] = "";
                                row["Kasse"] = "";
                                row["PBSNr"] = "";
                                // EDato stores the full current time, while the three document
                                // dates above store only today's date.
                                row["EDato"] = DateTime.Now;

                                // The three e-mail cells are copied raw, so a DBNull cell stays
                                // DBNull in the head row.
                                row["email_s_order"] = f.gridValgFrom.ActiveRow.Cells["email_s_order"].Value;
                                row["email_s_delivery_note"] = f.gridValgFrom.ActiveRow.Cells["email_s_delivery_note"].Value;
                                row["email_s_book"] = f.gridValgFrom.ActiveRow.Cells["email_s_book"].Value;

                                row["Betalingskontrol"] = "";
                                row["FIK_ID"] = "";

                                // EAN number, EAN contact, both references and the finance account
                                // are also copied as raw cell values, DBNull included.
                                row["EANNr"] = f.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                                row["EANKontakt"] = f.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;
                                row["KundeReference"] = f.gridValgFrom.ActiveRow.Cells["KundeReference"].Value;
                                row["OrdreReference"] = f.gridValgFrom.ActiveRow.Cells["OrdreReference"].Value;
                                row["FinansKontoNo"] = f.gridValgFrom.ActiveRow.Cells["FinansKontoNo"].Value;

                                // PDF, e-invoice and print flags are copied from the customer, and
                                // unparsable values count as false.
                                bool _pdf_val = false;
                                // bool.TryParse accepts only "True" or "False", in any letter case
                                // and with surrounding spaces. Any other text, such as "1" or
                                // "ja", leaves false.
                                bool.TryParse(f.gridValgFrom.ActiveRow.Cells["PDF"].Value.ToString(), out _pdf_val);
                                row["PDFViaEmail"] = _pdf_val;

                                bool _OIOval = false;
                                bool.TryParse(f.gridValgFrom.ActiveRow.Cells["OIO_invoice"].Value.ToString(), out _OIOval);
                                row["OIO_invoice"] = _OIOval;

                                bool _printfak_val = false;
                                bool.TryParse(f.gridValgFrom.ActiveRow.Cells["print_invoice"].Value.ToString(), out _printfak_val);
                                row["print_invoice"] = _printfak_val;

                                // At least one output must be chosen, so with none set, printing
                                // is switched on. Booking applies the same rule to the check
                                // boxes.
                                if ((_pdf_val == false) && (_OIOval == false) && (_printfak_val == false))
                                {
                                    // Example: PDF false, OIO_invoice false and print_invoice
                                    // false give print_invoice true. If any one of the three is
                                    // true, all three are stored as they were read.
                                    _printfak_val = true;
                                    row["print_invoice"] = _printfak_val;
                                }

                                // A new order starts in status Oprettet with status id 0. The
                                // status text comes from the enum's description.
                                OrdreStatus OrdreStatus = OrdreStatus.Oprettet;
                                row["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus);
                                // OrdreStatus_id is written as the string "0" here, while the
                                // status branches at the end of the handler write the ints 1 to 4
                                // into the same column.
                                row["OrdreStatus_id"] = "0";

                                // CreatedFrom 10 marks an order started from CRM. hvd_id and
                                // hvd_id_tmp then link it to the CRM contact and activity; for
                                // manual orders they are 0.
                                if (_crm_info != null)
                                {
                                    row["CreatedFrom"] = 10;
                                    row["hvd_id"] = _crm_info.crm_contacts_id;
                                    row["hvd_id_tmp"] = _crm_info.crm_activitys_id;
                                }
                                else
                                {
                                    row["CreatedFrom"] = 0;
                                    row["hvd_id"] = 0;
                                    row["hvd_id_tmp"] = 0;
                                }

                                // The RV amount columns are zeroed in the same way as the plain
                                // totals.
                                row["SubtotalRV"] = 0.0m;
                                row["MomspligtigtRV"] = 0.0m;
                                row["MomsRV"] = 0.0m;
                                row["IaltRV"] = 0.0m;

                                // c_date and c_by record the creation time and the current user
                                // id. m_date and m_by are set to DBNull.
                                row["c_date"] = DateTime.Now;
                                row["c_by"] = GlobalVar._CurrentUserId;
                                row["m_date"] = DBNull.Value;
                                row["m_by"] = DBNull.Value;

                                // A new order starts as a detailed invoice. is_not_detail_invoice
                                // false matches rbNotDetailInvoice, which was cleared without its
                                // handler at the start of this branch.
                                row["invoice_type"] = 0;
                                row["popuptext_invoice"] = "";
                                row["is_not_detail_invoice"] = false;
                                row["not_detail_line_text"] = "";
                                row["not_detail_line_amount"] = 0.0m;

                                int _order_processing_status = 0;
                                // order_processing starts at 0, and delivery_id is copied from the
                                // lookup row as a raw value.
                                row["order_processing"] = _order_processing_status;
                                row["delivery_id"] = f.gridValgFrom.ActiveRow.Cells["delivery_id"].Value;

                                // Adding the row to the bound table is what makes the grid show
                                // it. The grid activation below relies on the new row being last.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(row);

                                // Activate row and cell in grid
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Activate();
                                // Activating the last grid row moves the binding source to it. The
                                // insert below reads _bs_heads_list.Current, so this order is
                                // needed.
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Selected = true;
                                grid_sales_order_list.Refresh();

                                // INSERT NEW HEAD IN DATABASE
                                DataRow r = ((DataRowView)_bs_heads_list.Current).Row;
                                // _row_index is the position of the current row in the table.
                                // DoInsert_WOC inserts just that one row.
                                this._row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(r);
                                // The head must be saved before IndlaesBilag loads the order,
                                // because the lines can only hang off a saved head.
                                int intResult = DbFunctionsAll.DoInsert_WOC(_ds_heads_list.Tables[_head_table_name], _row_index, 1, true, conn.cn);
                                
                                // Aktivering /indlæsning Lines
                                this.gridLines.Enabled = true;
                                

                                // Loads the newly saved order into the edit view, on the same open
                                // connection.
                                IndlaesBilag(conn.da, conn.cn);
                            }
                            else
                            {
                                // Cancel path (blocked customer refused): enable the tools again,
                                // close any alerts, and go back to the lines tab with the payment
                                // tab disabled.
                                this.gridLines.Enabled = true;
                                // The first list turns on add, delline, indlæs, refresh, exitform,
                                // salesdb and add_to_workorder. The second keeps book, udlæs,
                                // print draft and ordreflow off, so after a cancel nothing can be
                                // booked, written or printed.
                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                                if (ultraDesktopAlert1.HasOpenWindows)
                                {
                                    // Any open desktop alert is closed, including alerts left from
                                    // earlier actions, because on this path no popup note was
                                    // shown for this customer.
                                    ultraDesktopAlert1.CloseAll();
                                }
                                // The tabs are changed only when a tab other than tab 0 is
                                // selected. If tab 0 is already shown, tab 1 keeps whatever
                                // enabled state it had.
                                if (mcTab.SelectedTab.Index != 0)
                                {
                                    this.mcTab.Tabs[1].Enabled = false;
                                    this.mcTab.Tabs[0].Enabled = true;
                                    this.mcTab.SelectedTab = mcTab.Tabs[0];
                                    this.mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                                // en knap er aktiv start Ordrekladde, men ingen valg er lavet
                            }
                        }
                        else
                        {
                            // Same reset as above, here because the customer lookup was closed
                            // without a choice.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                            if (ultraDesktopAlert1.HasOpenWindows)
                            {
                                ultraDesktopAlert1.CloseAll();
                            }
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                this.mcTab.Tabs[1].Enabled = false;
                                this.mcTab.Tabs[0].Enabled = true;
                                this.mcTab.SelectedTab = mcTab.Tabs[0];
                                this.mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                            // en knap er aktiv start Ordrekladde, men ingen valg er lavet
                            this.gridLines.Enabled = true;
                        }
                        // The lookup form is disposed on every path of this half, and only after
                        // all of its ActiveRow cells have been read.
                        f.Dispose();
                    }
                    else if (_debitor_no != "")
                    {
                        // Path with a customer number already given: the customer card is read
                        // from the database, and the order is only created when exactly one
                        // customer matches.
                        int _moms_id = 0;

                        DataTable dt_debitor = new DataTable();
                        // The empty table created on the line above is replaced at once by the
                        // query result. Its row count alone decides between creating the order and
                        // the reset at the end of this half.
                        dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);
                        if (dt_debitor.Rows.Count == 1)
                        {
                            // _msg and _no both hold the given number. _msg goes to the popup
                            // alert and _no to the blocked warning.
                            string _msg = _debitor_no;
                            bool _is_blocked = false;
                            // Blocked is read through ToString. A DBNull gives "", which TryParse
                            // rejects, so the customer counts as not blocked.
                            bool.TryParse(dt_debitor.Rows[0]["Blocked"].ToString(), out _is_blocked);
                            bool _is_ok = true;
                            string _no = _debitor_no;
                            string _name = dt_debitor.Rows[0]["Navn"].ToString();
                            if (_is_blocked)
                            {
                                // The same Yes/No rule as in the lookup half: Yes creates the
                                // order, No goes to the cancel path without drawing a number.
                                if (System.Windows.Forms.MessageBox.Show("Debitor " + _no + " " + _name + " er spærret!\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) { _is_ok = true; }
                                else { _is_ok = false; }
                            }
                            else if (!_is_blocked) { _is_ok = true; }

                            if (_is_ok)
                            {
                                // A DBNull PopupNotat becomes "" through ToString, so no alert is
                                // shown.
                                if (dt_debitor.Rows[0]["PopupNotat"].ToString() != "")
                                {
                                    string _popuptext = dt_debitor.Rows[0]["PopupNotat"].ToString();
                                    string _debitor_name = dt_debitor.Rows[0]["Navn"].ToString();
                                    GlobalFunctionsFunc.create_desktop_alert(this.ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", _popuptext, "(" + _msg + ")  " + _debitor_name, _msg);
                                }

                                // Create row for head

                                int BilagsType = 4;
                                // As in the lookup half, the number is drawn only after the
                                // customer has been accepted, so refusing a blocked customer never
                                // uses up a number.
                                int BilagsNr = 0;
                                switch (BilagsType)
                                {
                                    case 0: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 1: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 2: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 3: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 4: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;
                                    case 5: BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg"); break;

                                }

                                DataTable dtAddresse = new DataTable();
                                bool dtUseAddresse = false;

                                // With the CRM module licensed and a CRM context of type "E", the
                                // billing addresses are those of the CRM contact. Otherwise the
                                // customer's own addresses are used.
                                try
                                {
                                    if (LicenseUtils.ModCrm == true)
                                    {
                                        // With the CRM module licensed but _crm_info null, no
                                        // address is looked up, and the delivery fields are
                                        // written empty.
                                        if (_crm_info != null)
                                        {
                                            // A crm_type other than "E" falls back to the
                                            // customer's own billing addresses, the same lookup
                                            // used when the CRM module is not licensed.
                                            if (_crm_info.crm_type == "E")
                                            {

                                                // The CRM contact id is passed as text both to the
                                                // address query and to AddressesForm, with "crm" as
                                                // the owner kind instead of "debitor".
                                                int _crm_contacts_id = _crm_info.crm_contacts_id;
                                                DataTable dtAddresseAll = db_addresses_func.get_address_by_type(_crm_contacts_id.ToString(), "crm", AddresseTypes.debitor_billing, conn.da);

                                                dtAddresse = dtAddresseAll.Copy();
                                                if (dtAddresseAll.Rows.Count < 1) { }
                                                else if (dtAddresseAll.Rows.Count > 1)
                                                {
                                                    // The id is read from _crm_info again and is the
                                                    // same value as in the query above.
                                                    _crm_contacts_id = _crm_info.crm_contacts_id;
                                                    AddressesForm f3 = new AddressesForm(_crm_contacts_id.ToString(), "crm", (int)AddresseTypes.debitor_billing);

                                                    DialogResult f3Result = f3.ShowDialog();
                                                    dtUseAddresse = false;
                                                    // As in the other address paths, the copy is emptied
                                                    // before the dialog result is checked, so Cancel or
                                                    // no selection leaves nothing to copy.
                                                    dtAddresse.Clear();

                                                    if (f3Result == DialogResult.OK)
                                                    {
                                                        if (f3.gridDebitor.ActiveRow != null)
                                                        {
                                                            // With "crm" as the owner kind, the chosen row is
                                                            // fetched by its addresse_id, and row 0 of that
                                                            // result fills the delivery fields.
                                                            dtAddresse = db_addresses_func.get_addresse_by_id(f3.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", conn.da);
                                                            dtUseAddresse = true;
                                                        }
                                                        else
                                                        {
                                                            dtUseAddresse = false;
                                                        }
                                                    }

                                                    f3.Dispose();
                                                }
                                                else if (dtAddresseAll.Rows.Count == 1)
                                                {
                                                    dtUseAddresse = true;
                                                    dtAddresse = dtAddresseAll.Copy();
                                                }
                                            }
                                            else
                                            {
                                                // Same customer address selection as in the lookup
                                                // half: no rows, one row, or a dialog when there are
                                                // several.
                                                DataTable dtAddresseAll = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.debitor_billing, conn.da);

                                                dtAddresse = dtAddresseAll.Copy();
                                                if (dtAddresseAll.Rows.Count < 1) { }
                                                else if (dtAddresseAll.Rows.Count > 1)
                                                {
                                                    AddressesForm f3 = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.debitor_billing);

                                                    DialogResult f3Result = f3.ShowDialog();
                                                    dtUseAddresse = false;
                                                    dtAddresse.Clear();
                                                    if (f3Result == DialogResult.OK)
                                                    {
                                                        if (f3.gridDebitor.ActiveRow != null)
                                                        {
                                                            dtAddresse = db_addresses_func.get_addresse_by_id(f3.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                            dtUseAddresse = true;
                                                        }
                                                        else
                                                        {
                                                            dtUseAddresse = false;
                                                        }
                                                    }

                                                    f3.Dispose();
                                                }
                                                else if (dtAddresseAll.Rows.Count == 1)
                                                {
                                                    dtUseAddresse = true;
                                                    dtAddresse = dtAddresseAll.Copy();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without the CRM module, the customer's billing addresses
                                        // are used in the same way as in the lookup half.
                                        DataTable dtAddresseAll = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.debitor_billing, conn.da);

                                        dtAddresse = dtAddresseAll.Copy();
                                        if (dtAddresseAll.Rows.Count < 1) { }
                                        else if (dtAddresseAll.Rows.Count > 1)
                                        {
                                            AddressesForm f3 = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.debitor_billing);

                                            DialogResult f3Result = f3.ShowDialog();
                                            dtUseAddresse = false;
                                            dtAddresse.Clear();
                                            if (f3Result == DialogResult.OK)
                                            {
                                                if (f3.gridDebitor.ActiveRow != null)
                                                {
                                                    dtAddresse = db_addresses_func.get_addresse_by_id(f3.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                                    dtUseAddresse = true;
                                                }
                                                else
                                                {
                                                    dtUseAddresse = false;
                                                }
                                            }

                                            f3.Dispose();
                                        }
                                        else if (dtAddresseAll.Rows.Count == 1)
                                        {
                                            dtUseAddresse = true;
                                            dtAddresse = dtAddresseAll.Copy();
                                        }
                                    }
                                }
                                catch { }

                                // From here the row is filled in the same column order as in the
                                // lookup half, but every customer value comes from row 0 of
                                // dt_debitor.
                                DataRow row = _ds_heads_list.Tables[_head_table_name].NewRow();

                                row["Company"] = GlobalVar.ActiveId;
                                row["BilagsType"] = BilagsType;
                                row["BilagsNr"] = BilagsNr;
                                row["Locked"] = false;
                                row["LockedBy"] = "";

                                row["BilagsDato"] = DateTime.Now.Date;
                                row["ForFaldsDato"] = DateTime.Now.Date;
                                row["LeveringsDato"] = DateTime.Now.Date;

                                // FakKundeNr takes _debitor_no, the number that was passed in, and
                                // not a value read back from dt_debitor.
                                row["FakKundeNr"] = _debitor_no;

                                if (_crm_info != null)
                                {
                                    row["FakKundeNavn"] = _crm_info.Name;
                                    row["FakKundeAtt"] = _crm_info.Contact;
                                    row["FakKundeAdr1"] = _crm_info.Address1;
                                    row["FakKundeAdr2"] = _crm_info.Address2;
                                    row["FakKundePostNr"] = _crm_info.ZipCode;
                                    row["FakKundeBy"] = _crm_info.City;
                                    row["PDFEmail"] = _crm_info.Email;
                                    row["email_s_offer"] = _crm_info.Email;
                                }
                                else
                                {
                                    // This branch copies the raw column values, which can include
                                    // DBNull. The lookup branch above converts them to strings.
                                    row["FakKundeNavn"] = dt_debitor.Rows[0]["Navn"];
                                    row["FakKundeAtt"] = dt_debitor.Rows[0]["Kontakt"];
                                    row["FakKundeAdr1"] = dt_debitor.Rows[0]["Adresse1"];
                                    row["FakKundeAdr2"] = dt_debitor.Rows[0]["Adresse2"];
                                    row["FakKundePostNr"] = dt_debitor.Rows[0]["PostNr"];
                                    row["FakKundeBy"] = dt_debitor.Rows[0]["Bynavn"];
                                    row["PDFEmail"] = dt_debitor.Rows[0]["PDFMail"];
                                    row["email_s_offer"] = dt_debitor.Rows[0]["email_s_offer"];
                                }

                                // Land and Gruppe go through ToString here, so DBNull becomes
                                // empty text, as in the lookup half.
                                row["FakKundeLand"] = dt_debitor.Rows[0]["Land"].ToString();
                                row["FakKundeGruppe"] = dt_debitor.Rows[0]["Gruppe"].ToString();
                                row["FakKundeFinansKonto"] = "";
                                row["FakKundeDim"] = "";

                                if (dtUseAddresse == true)
                                {
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = dtAddresse.Rows[0]["name"];
                                    row["LevKundeAtt"] = dtAddresse.Rows[0]["att"];
                                    row["LevKundeAdr1"] = dtAddresse.Rows[0]["addr_1"];
                                    row["LevKundeAdr2"] = dtAddresse.Rows[0]["addr_2"];
                                    row["LevKundePostNr"] = dtAddresse.Rows[0]["zipcode"];
                                    row["LevKundeBy"] = dtAddresse.Rows[0]["city"];
                                    // This branch also fills delivery e-mail, phone and mobile,
                                    // which the lookup branch leaves untouched.
                                    row["LevKundeEmail"] = dtAddresse.Rows[0]["email"];
                                    row["LevKundeTlf"] = dtAddresse.Rows[0]["phone"];
                                    row["LevKundeMobil"] = dtAddresse.Rows[0]["mobil"];
                                    row["LevKundeGruppe"] = 0;

                                }
                                else if (dtUseAddresse == false)
                                {
                                    // The empty-address branch here also clears delivery e-mail,
                                    // phone and mobile, so both address branches set the same ten
                                    // text columns.
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = "";
                                    row["LevKundeAtt"] = "";
                                    row["LevKundeAdr1"] = "";
                                    row["LevKundeAdr2"] = "";
                                    row["LevKundePostNr"] = "";
                                    row["LevKundeBy"] = "";
                                    row["LevKundeEmail"] = "";
                                    row["LevKundeTlf"] = "";
                                    row["LevKundeMobil"] = "";
                                    row["LevKundeGruppe"] = 0;
                                }

                                row["Levering"] = "";
                                row["OrdreNr"] = 0;
                                // The price code and the dimension are copied as raw values here,
                                // while the lookup half writes them as strings.
                                row["DebPrisKode"] = dt_debitor.Rows[0]["SalgPrisKode"];
                                row["Dim"] = dt_debitor.Rows[0]["Dim"];

                                // Here a DBNull or empty currency falls back to the standard
                                // currency, as in the lookup branch above.
                                _valuta_label = (dt_debitor.Rows[0]["Valuta"] != System.DBNull.Value && dt_debitor.Rows[0]["Valuta"].ToString() != "" ? dt_debitor.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta);
                                _valuta_kurs = 100.00M;
                                _valuta_kurs_decimal = 1.00M;
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                tbValutaInvoice.Text = _valuta_label;

                                row["Valuta"] = _valuta_label;
                                row["Kurs"] = _valuta_kurs;

                                _moms_id = GlobalVar.ActiveStdMomsKode;
                                row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                                row["MomsKode"] = dt_debitor.Rows[0]["MomsKode"];

                                DataTable dt_momskonti = new DataTable();
                                dt_momskonti = DBMomskontiFunc.GetMoms(_moms_id, _valuta_label);

                                if (dt_momskonti.Rows.Count == 1)
                                {
                                    try
                                    {
                                        if ((int)row["MomsKode"] > 0) { row["MomsPct"] = (decimal)dt_momskonti.Rows[0]["MomsPct"]; }
                                        else { row["MomsPct"] = 0.00m; }
                                    }
                                    catch { row["MomsPct"] = 0.00m; }
                                }
                                else
                                {
                                    row["MomsPct"] = 0.00m;
                                }

                                DataTable tax_code_tmp = new DataTable("tax_code_tmp");
                                int _tax_code = 0;
                                decimal _tax_code_rate = 0.00M;
                                if (GlobalFunctionsFunc.ContainColumn("tax_code", _ds_heads_list.Tables[_head_table_name]) == true && _dt_tax_code.Rows.Count > 0)
                                {
                                    tax_code_tmp = _dt_tax_code.Copy();
                                    tax_code_tmp.Clear();

                                    // Here the DBNull check stops a missing vat_code from being
                                    // turned into tax_code 0.
                                    if(dt_debitor.Rows[0]["vat_code"] != System.DBNull.Value)
                                    {
                                        // Example: vat_code 3 stores tax_code 3 and looks up code
                                        // 3. vat_code 0 stores tax_code 0 and keeps the rate found
                                        // through GetMoms.
                                        int.TryParse(dt_debitor.Rows[0]["vat_code"].ToString(), out _tax_code);
                                        row["tax_code"] = _tax_code;

                                        if (_tax_code > 0)
                                        {
                                            tax_code_tmp = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, _tax_code);
                                            if (tax_code_tmp != null)
                                            {
                                                if (tax_code_tmp.Rows.Count == 1) decimal.TryParse(tax_code_tmp.Rows[0]["vat_rate"].ToString(), out _tax_code_rate);
                                                else _tax_code_rate = 0.00M;

                                                string _offset_account_tax_code = "";
                                                if (tax_code_tmp.Rows.Count > 0 && tax_code_tmp.Rows[0]["vat_import_offset_account"] != System.DBNull.Value) _offset_account_tax_code = tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                                if (_offset_account_tax_code != "") row["MomsPct"] = 0.00m;
                                                else row["MomsPct"] = _tax_code_rate;
                                            }
                                        }
                                    }
                                }

                                try
                                {
                                    string _betaling_tekst = "";
                                    DateTime bilagsdato = DateTime.Today;
                                    // A DBNull Betalingskode becomes "" and int.Parse throws,
                                    // which gives the -1 marker that booking later refuses.
                                    int _betalings_nummer = int.Parse(dt_debitor.Rows[0]["Betalingskode"].ToString());
                                    _betaling_tekst = global.get_payment_text(_betalings_nummer, _dt_payment);
                                    // BetalBetNr takes the raw column value here, while the lookup
                                    // half unboxes the cell as int first.
                                    row["BetalBetNr"] = dt_debitor.Rows[0]["Betalingskode"];
                                    row["BetalBetTxt"] = _betaling_tekst;
                                    row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_betalings_nummer, System.DateTime.Today);
                                }
                                catch
                                {
                                    row["BetalBetNr"] = -1;
                                    row["BetalBetTxt"] = "";
                                    row["ForfaldsDato"] = System.DateTime.Today;
                                }

                                row["Subtotal"] = 0.0m;

                                decimal _Rabat = 0.00m;
                                decimal.TryParse(dt_debitor.Rows[0]["FixedDiscountProcent"].ToString(), out _Rabat);
                                row["BundRabatPct"] = _Rabat;

                                row["Fragt"] = 0.0m;
                                row["Momspligtigt"] = 0.0m;
                                row["Moms"] = 0.0m;
                                row["Ialt"] = 0.0m;
                                row["Alfa1"] = "";
                                row["Alfa2"] = "";
                                row["Alfa3"] = "";
                                row["VægtIalt"] = 0.0m;
                                row["TransaktionsArt"] = "F";
                                row["TransportMåde"] = dt_debitor.Rows[0]["Tekst7"].ToString();
                                row["ProjNr"] = 0;
                                row["KontantRabat"] = 0.0m;
                                row["EkspNr"] = "";
                                row["Kasse"] = "";
                                row["PBSNr"] = "";
                                row["EDato"] = DateTime.Now;

                                // Order and booking e-mails are stored as strings, so DBNull
                                // becomes empty text. The delivery-note e-mail keeps its raw
                                // value.
                                row["email_s_order"] = dt_debitor.Rows[0]["email_s_order"].ToString();
                                row["email_s_delivery_note"] = dt_debitor.Rows[0]["email_s_delivery_note"];
                                row["email_s_book"] = dt_debitor.Rows[0]["email_s_book"].ToString();

                                row["Betalingskontrol"] = "";
                                row["FIK_ID"] = "";

                                row["EANNr"] = dt_debitor.Rows[0]["EANNr"];
                                row["EANKontakt"] = dt_debitor.Rows[0]["EANKontakt"];
                                row["KundeReference"] = dt_debitor.Rows[0]["KundeReference"];
                                row["OrdreReference"] = dt_debitor.Rows[0]["OrdreReference"];
                                row["FinansKontoNo"] = dt_debitor.Rows[0]["FinansKontoNo"];

                                bool _pdf_val = false;
                                // The same output flags, and the same rule that switches printing
                                // on when none is set, as in the lookup half.
                                bool.TryParse(dt_debitor.Rows[0]["PDF"].ToString(), out _pdf_val);
                                row["PDFViaEmail"] = _pdf_val;

                                bool _OIOval = false;
                                bool.TryParse(dt_debitor.Rows[0]["OIO_invoice"].ToString(), out _OIOval);
                                row["OIO_invoice"] = _OIOval;

                                bool _printfak_val = false;
                                bool.TryParse(dt_debitor.Rows[0]["print_invoice"].ToString(), out _printfak_val);
                                row["print_invoice"] = _printfak_val;

                                if ((_pdf_val == false) && (_OIOval == false) && (_printfak_val == false))
                                {
                                    _printfak_val = true;
                                    row["print_invoice"] = _printfak_val;
                                }

                                OrdreStatus OrdreStatus = OrdreStatus.Oprettet;
                                row["OrdreStatus"] = SystemEnums.GetDescription(OrdreStatus);
                                row["OrdreStatus_id"] = "0";

                                if (_crm_info != null)
                                {
                                    row["CreatedFrom"] = 10;
                                    row["hvd_id"] = _crm_info.crm_contacts_id;
                                    row["hvd_id_tmp"] = _crm_info.crm_activitys_id;
                                }
                                else
                                {
                                    row["CreatedFrom"] = 0;
                                    row["hvd_id"] = 0;
                                    row["hvd_id_tmp"] = 0;
                                }

                                row["SubtotalRV"] = 0.0m;
                                row["MomspligtigtRV"] = 0.0m;
                                row["MomsRV"] = 0.0m;
                                row["IaltRV"] = 0.0m;

                                row["c_date"] = DateTime.Now;
                                row["c_by"] = GlobalVar._CurrentUserId;
                                row["m_date"] = DBNull.Value;
                                row["m_by"] = DBNull.Value;

                                row["invoice_type"] = 0;
                                row["popuptext_invoice"] = "";
                                row["is_not_detail_invoice"] = false;
                                row["not_detail_line_text"] = "";
                                row["not_detail_line_amount"] = 0.0m;

                                int _order_processing_status = 0;
                                row["order_processing"] = _order_processing_status;
                                row["delivery_id"] = dt_debitor.Rows[0]["delivery_id"];

                                // Adding the row, activating and selecting the last grid row, and
                                // then reading _bs_heads_list.Current for the insert follow the
                                // same order as in the lookup half.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(row);

                                // Activate row and cell in grid
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Activate();
                                grid_sales_order_list.Rows[grid_sales_order_list.Rows.Count - 1].Selected = true;
                                grid_sales_order_list.Refresh();

                                // INSERT NEW HEAD IN DATABASE
                                DataRow r = ((DataRowView)_bs_heads_list.Current).Row;
                                this._row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(r);
                                int intResult = DbFunctionsAll.DoInsert_WOC(_ds_heads_list.Tables[_head_table_name], _row_index, 1, true, conn.cn);

                                // Aktivering /indlæsning Lines
                                this.gridLines.Enabled = true;

                                // The order is loaded on the same connection that made the insert,
                                // before the using block disposes it.
                                IndlaesBilag(conn.da, conn.cn);
                            }
                            else
                            {
                                // Cancel path after refusing a blocked customer: same reset as the
                                // other branch.
                                this.gridLines.Enabled = true;
                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                                if (ultraDesktopAlert1.HasOpenWindows)
                                {
                                    ultraDesktopAlert1.CloseAll();
                                }
                                if (mcTab.SelectedTab.Index != 0)
                                {
                                    this.mcTab.Tabs[1].Enabled = false;
                                    this.mcTab.Tabs[0].Enabled = true;
                                    this.mcTab.SelectedTab = mcTab.Tabs[0];
                                    this.mcTab.ActiveTab = mcTab.Tabs[0];
                                }
                                // en knap er aktiv start Ordrekladde, men ingen valg er lavet
                            }
                        }
                        else
                        {
                            // Reached when the customer number does not match exactly one
                            // customer. Nothing is created and the screen is reset.
                            MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", this.ultraToolbarsManager1);
                            if (ultraDesktopAlert1.HasOpenWindows)
                            {
                                ultraDesktopAlert1.CloseAll();
                            }
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                this.mcTab.Tabs[1].Enabled = false;
                                this.mcTab.Tabs[0].Enabled = true;
                                this.mcTab.SelectedTab = mcTab.Tabs[0];
                                this.mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                            // en knap er aktiv start Ordrekladde, men ingen valg er lavet
                            this.gridLines.Enabled = true;
                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "indlæs")
            {
                // indlæs, like udlæs, refresh, exitform and salesdb, has no is_archive test in its
                // condition, so it also runs while archived orders are shown.
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Loads the selected order for editing on a short-lived connection.
                    IndlaesBilag(conn.da, conn.cn);
                }
            }
            else if (e.Tool.Key.ToLower() == "udlæs")
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Writes the order currently loaded, passing true as its first argument.
                    UdLaesBilag(true, conn.da, conn.cn);
                }
            }

            else if ((e.Tool.Key.ToLower() == "book" || e.Tool.Key.ToLower() == "book1") && !is_archive)
            {
                // Booking goes through a chain of checks. Each one only runs while _error_book is
                // still empty, and any message collected is shown once at the end.
                bool _ok_book = true;
                // When the setting requires a dimension, booking is refused unless a positive
                // dimension is chosen. Empty text or an unparsable value counts as none.
                if (Parameters.sales_settings.check_for_dimension_by_end)
                {
                    // check dim - settings saved in order excl. dim!
                    try
                    {                        
                        // active_dim starts at -1, so an empty dimension box skips TryParse and
                        // fails the check. A failed TryParse sets 0, which fails as well. Example:
                        // dimension 7 passes, and 0 or "abc" refuse booking.
                        int active_dim = -1;
                        // A null Value makes ToString throw, and the catch refuses booking in the
                        // same way as a missing dimension.
                        if (this.cbDimension.Text != "") int.TryParse(this.cbDimension.Value.ToString(), out active_dim);
                        if (active_dim <= 0) _ok_book = false;
                    }
                    catch { _ok_book = false; }                
                }

                // _ok_book is false only when the dimension setting is on and its check failed.
                // The else at the end of this branch then shows the dimension message and books
                // nothing.
                if (_ok_book == true)
                {
                    // _error_book collects every message for the one box shown at the end.
                    // _payment holds the payment number once the head has a valid one, and
                    // dt_sales_payment holds its row from the payment table.
                    string _error_book = "";
                    int _payment = 0;
                    DataTable dt_sales_payment = new DataTable();
                                        
                    // Any temporary grid row is removed before the head and lines are read, so it
                    // is not booked.
                    remove_tmp_row(true);

                    // mcTab.Tabs[0] = Linjer
                    // mcTab.Tabs[1] = Betaling

                    if (!tbFakNavn.ContainsFocus) { tbFakNavn.Focus(); }

                    // Booking reads from the loaded order (_ds_head/_ds_lines), not from the list
                    // grid. The grid only supplies the order id.
                    List<Utilities.Enities.sales_head_class.sales_head_data> _sales_head_list = null;
                    // Both lists are built from the loaded order. An empty list is reported below
                    // before anything indexes it, so _sales_head_list[0] is read only when it has
                    // a row.
                    _sales_head_list = list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables[_head_table_name]);

                    List<Utilities.Enities.sales_line_class.sales_line_data> _sales_lines_list = null;
                    _sales_lines_list = list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables[_line_table_name]);

                    // Every later check needs _error_book to be empty, so a null ActiveRow stops
                    // them all, and the id cell of ActiveRow is never read without an active row.
                    if (this.grid_sales_order_list.ActiveRow == null)
                        _error_book += "System fejl: Grid ikke markeret ved indlæsning af denne faktura/ordre!" + Environment.NewLine;
                    // The error checks chain: each one only adds its message when no earlier
                    // system error was found.
                    if (_sales_head_list.Count == 0 && string.IsNullOrEmpty(_error_book))
                        _error_book += "System fejl: Ordre- Faktura- hoved mangler data!" + Environment.NewLine;
                    if (_sales_lines_list.Count == 0 && string.IsNullOrEmpty(_error_book))
                        _error_book += "System fejl: Ingen Ordre- Faktura- linjer!" + Environment.NewLine;

                    // Each stage that ends with errors appends the closing "Bogføring afbrydes!!"
                    // line and skips every stage after it.
                    if (!string.IsNullOrEmpty(_error_book))
                        _error_book += 
                           Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                    else if (string.IsNullOrEmpty(_error_book))
                    {
                        // Booking needs at least one payment term in the payment table.
                        if (this._dt_payment.Rows.Count == 0)
                        _error_book +=
                            "Mangler betalingsbetingelse oprettet i Landaro Business+!" + Environment.NewLine + Environment.NewLine +
                                "Handling:" + Environment.NewLine +
                                    "Gå til Generelt/Kartotek/Betalingbetingelser og opret mindst en betalingsbetingelse" + Environment.NewLine;


                        // This is reached only when the payment table has rows and no system error
                        // was found.
                        if (string.IsNullOrEmpty(_error_book))
                        {
                            // -1 is the marker written at creation when no payment term could be
                            // resolved.
                            if (_sales_head_list[0].BetalBetNr >= 0)
                                int.TryParse(_sales_head_list[0].BetalBetNr.ToString(), out _payment);
                            else
                                _error_book += "Betalingsbetingelse ikke angivet!" + Environment.NewLine;
                        }

                        // Example: BetalBetNr 14 passes the sign check and becomes _payment 14. If
                        // get_one_payment_from_table returns no row for 14, booking stops with the
                        // message that the payment term does not exist.
                        if (string.IsNullOrEmpty(_error_book))
                        {
                            // The payment number must exist in the loaded payment table; it is
                            // needed for the due date below.
                            dt_sales_payment = GlobalFunctionsFunc.get_one_payment_from_table(_payment, this._dt_payment);

                            if (dt_sales_payment.Rows.Count == 0)
                                _error_book += "Betalingsbetingelse findes ikke, tjek om den findes i Generelt/Kartotek/Betalingbetingelser!" + Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(_error_book))
                            _error_book += Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                        else if (string.IsNullOrEmpty(_error_book))
                        {
                            // One connection serves every database step of the booking, from the
                            // e-invoice validation to the reload of both lists, and it is disposed
                            // when the using block ends.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                #region +++++++++++++++++++++++++++++++++++++++++++ UDRYKSINDSTILLINGER ER SAT ++++++++++++++++++++++++++++++++++++++++++++++

                                int _id = 0;
                                // The id of the active list row identifies the order to book. A
                                // null active row was reported above.
                                int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _id);

                                // The three output choices are read from the form's check boxes at
                                // the moment of booking.
                                bool skrivPrint = this.cb_PrintFak.Checked;
                                bool skrivOIO = this.cb_EFak.Checked;
                                bool skrivPdf = this.cb_PDFFak.Checked;
                                // Same rule as at creation: with no output chosen, the invoice is
                                // printed.
                                if (skrivPrint == false && skrivOIO == false && skrivPdf == false) skrivPrint = true;

                                bool _data_is_ok = true;
                                bool validEmailaddresse = true;
                                // _onlyMailaddresse stays empty unless PDF output is chosen. It is
                                // also the first address in the list handed to the PDF report and
                                // the single address used for the mail queue.
                                string _onlyMailaddresse = "";

                                // A filled EAN number without e-invoice is allowed only after
                                // confirmation. Choosing No leaves the method at once, so the
                                // toolbar stays as it is.
                                if (!string.IsNullOrEmpty(this.tbEAN.Text) && skrivOIO == false)
                                {
                                    // Yes goes on with the output choices unchanged; it does not
                                    // switch e-invoice on. The return comes before the toolbar is
                                    // disabled, so nothing has to be enabled again.
                                    if (MessageBoxLandaroUtil.Show(
                                            "Information!",
                                            "EANNr. er udfyldt, men EAN-faktura er sat til IKKE at blive dannet!" +
                                            "\n\nEr det korrekt?" +
                                            "\n\nJa: Fortsætter bogføring" +
                                            "\nNej: Afbryder bogføring, og giver mulighed for at sætte EAN-faktura."
                                            , System.Windows.Forms.MessageBoxButtons.YesNo

                                            , System.Windows.Forms.MessageBoxIcon.Information

                                            ) == System.Windows.Forms.DialogResult.No)
                                    {
                                        return;
                                    }
                                }


                                bool _vatzone_use_LockedVatZoneCode = false;

                                // The e-invoice fields are checked only when an e-invoice will be
                                // produced. Problems are appended to _error_book through the ref
                                // parameter.
                                if (skrivOIO == true) _data_is_ok = Functions.Validatecontent.Validate_EAN_faktura(
                                        this.tbEAN.Text, this.tbEankontakt.Text, this.tbEanFinKonto.Text, this.tbKundeRef.Text,
                                        this.cbFakKundeNr.Text, this.tbFakNavn.Text,
                                        this.tbFakAdr1.Text, this.tbFakPostNr.Text, this.tbFakBy.Text, this.cbBetaling.Text,
                                        true, conn.da,
                                        ref _error_book);

                                if (skrivPdf == true)
                                {
                                    try
                                    {
                                        // The PDF address is the booking e-mail if set, otherwise
                                        // the default e-mail. An empty result fails the check.
                                        if (!string.IsNullOrEmpty(this.tbx_email_s_book.Text)) _onlyMailaddresse = this.tbx_email_s_book.Text;
                                        else if (!string.IsNullOrEmpty(this.tbx_email_s_default.Text)) _onlyMailaddresse = this.tbx_email_s_default.Text;

                                        if (Functions.GlobalFunctionsFunc.IsValidEmailAdresse(_onlyMailaddresse) == false)
                                        {
                                            validEmailaddresse = false;
                                            _error_book += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                        }
                                    }
                                    catch
                                    {
                                        // An exception during the address check gives the same
                                        // message as an invalid address and sets the same flag.
                                        validEmailaddresse = false;
                                        _error_book += "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }
                                }

                                // The system journal check runs only once everything else has
                                // passed.
                                if (string.IsNullOrEmpty(_error_book))
                                    if (BookingFuncs.SysKladdeBookAllowedSales(true, conn.da) == false)
                                        _error_book += "Fejl i systemkladde, kontakt forhandler"; // Kan ikke bogføre!

                                if (!string.IsNullOrEmpty(_error_book))
                                    _error_book +=
                                        Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                                else if (string.IsNullOrEmpty(_error_book))
                                {
                                    // Switching to the payment tab shows the user the head fields
                                    // while booking runs.
                                    if (this.mcTab.SelectedTab.Index != 1)
                                    {
                                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                                    }

                                    #region PROMPT FAK - PARAMETER

                                    // _nummer starts at 0 and is shown in the prompt. After OK it
                                    // is read back and used as the invoice number, or replaced by
                                    // the order's number when it is still 0 or less.
                                    int _nummer = 0;
                                    bool change_faknr = true;
                                    // The report type doubles as the journal number passed to
                                    // booking (see _journalNo).
                                    int _report_type = (int)ReportDocumentType.DebitorFakKre;
                                    // The customer settings are read on the booking connection and
                                    // supply the report layout and the number series shown in the
                                    // prompt.
                                    debitor_settings debitor_settings = new debitor_settings(this.cbFakKundeNr.Text, conn.da);
                                    string _reportName = "";
                                    // An empty report setting on the customer falls back to the
                                    // Danish invoice layout, and an empty number series falls back
                                    // to "Faktura".
                                    if (debitor_settings.report_invoice == "") _reportName = "DebitorFakKre_dk.frx"; else _reportName = debitor_settings.report_invoice;
                                    
                                    string salesInvoiceNumberSerie = "";
                                    if (debitor_settings.number_serie_invoice == "") salesInvoiceNumberSerie = "Faktura"; else salesInvoiceNumberSerie = debitor_settings.number_serie_invoice;

                                    // The prompt is opened with the layout and series names. Its
                                    // cbNummerSerieName text later becomes the series passed to
                                    // the booking call.
                                    FakPrompt f = new FakPrompt(_reportName, salesInvoiceNumberSerie);
                                    
                                    // formType 0 always books with the standard flow. Only
                                    // formType 1 lets the user choose a booking method in the
                                    // prompt.
                                    if (this.formType == 0)
                                    {
                                        // Index 0 is preselected for both form types. formType 0
                                        // also locks the choice, and after OK its method is set to
                                        // FlowStd whatever the combo shows.
                                        f.cbBilagsType.Enabled = false;
                                        f.cbBilagsType.SelectedIndex = 0;
                                    }
                                    else if (this.formType == 1)
                                    {
                                        f.cbBilagsType.Enabled = true;
                                        f.cbBilagsType.SelectedIndex = 0;
                                    }

                                    // Booking uses the work date, not today, as the default entry
                                    // date.
                                    DateTime dt_now = GlobalVar.WorkDate;
                                    f.cbBilagsDato.Value = dt_now;
                                    try
                                    {
                                        // A payment term that cannot produce a due date stops
                                        // booking before the prompt is shown.
                                        f.cbForfald.Value = GlobalFunctionsFunc.get_due_date(_payment, dt_now, dt_sales_payment, conn.da);                                        
                                    }
                                    catch
                                    {
                                        _error_book += "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!" + Environment.NewLine;
                                    }

                                    // The prompt's payment list is bound to the same _dt_payment
                                    // table, shows Tekst, uses Nr as its value, and starts at the
                                    // form's current payment.
                                    f.cbBetaling.DataSource = this._dt_payment;
                                    f.cbBetaling.DisplayMember = "Tekst";
                                    f.cbBetaling.ValueMember = "Nr";

                                    f.cbBetaling.Value = this.cbBetaling.Value;
                                    // 0 means "not chosen". If the prompt leaves it at 0 or below,
                                    // the order's own number is used further down.
                                    f.tbNextFakNumber.Value = _nummer;
                                    f.Text = "Faktura informationer";
                                    f.cbBilagsDato.Focus();

                                    // At this point the only possible error is the due-date
                                    // message from the catch above, so the prompt is disposed
                                    // without being shown and the toolbar is never disabled.
                                    if (!string.IsNullOrEmpty(_error_book))
                                    {
                                        _error_book +=
                                            Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                                        f.Dispose();
                                    }
                                    else if (string.IsNullOrEmpty(_error_book))
                                    {
                                        // The toolbar is disabled while the prompt and booking
                                        // run. Every exit path, and the final check at the end of
                                        // the branch, enables it again.
                                        this.ultraToolbarsManager1.Enabled = false;

                                        DialogResult result = f.ShowDialog();
                                        // Any result other than OK enables the toolbar and
                                        // disposes the prompt, and nothing is saved.
                                        if (result == DialogResult.OK)
                                        {
                                            // With this setting on, line prices are updated from
                                            // current prices before the invoice totals are built.
                                            if (Parameters.sales_settings.opt_upd_line_prices_before_book == true)
                                                upd_line_prices(false);
                                            
                                            // _bilagstype_editet is set only for formType 1.
                                            // metode is FlowStd by default, and formType 0 sets it
                                            // to FlowStd again.
                                            int _bilagstype_editet = 0;
                                            InvoiceMethod metode = InvoiceMethod.FlowStd;
                                            metode = InvoiceMethod.FlowStd;
                                            if (formType == 0)
                                                metode = InvoiceMethod.FlowStd;
                                            else if (this.formType == 1)
                                            {
                                                // The combo value is parsed and cast straight to
                                                // InvoiceMethod, so its numbers map to enum members
                                                // by value. An unparsable value gives 0, which is
                                                // cast the same way.
                                                int.TryParse(f.cbBilagsType.Value.ToString(), out _bilagstype_editet);

                                                // Følgeserddel metoden kan ikke benyttes på nuværende tidspunkt
                                                metode = (InvoiceMethod)_bilagstype_editet;
                                                // The delivery-note method is refused here. The
                                                // error replaces rather than appends, and stops
                                                // booking further down.
                                                if (metode == InvoiceMethod.Followbill)
                                                {
                                                    _error_book =
                                                        "Bogføring metode følgeseddler, kan ikke benyttes på nuværende tidspunkt!" + Environment.NewLine;
                                                }
                                            }

                                            // Altid bogfør på de valgte datoer uanset hvad i kladden står
                                            int _prompt_payment_no = 0;
                                            // The prompt's payment and date are read, and the head
                                            // is saved with them, even when the method was refused
                                            // above. That refusal only stops the booking at the
                                            // error check after the save.
                                            int.TryParse(f.cbBetaling.Value.ToString(), out _prompt_payment_no);

                                            DateTime _prompt_dt_now = GlobalVar.WorkDate;
                                            DateTime.TryParse(f.cbBilagsDato.Value.ToString(), out _prompt_dt_now);

                                            // The prompt's payment term and date win over the
                                            // order's. A payment of 0 or less from the prompt
                                            // keeps the order's payment.
                                            if (_prompt_payment_no > 0 && _prompt_payment_no != _payment)
                                            {
                                                // Example: order payment 14 and prompt payment 30
                                                // give _payment 30. A prompt payment of 0 keeps 14.
                                                _payment = _prompt_payment_no;
                                            }

                                            // Example: the work date with a prompt date one day
                                            // later makes dt_now that later date. It is then
                                            // written to cbBilagsDato and used for the due date
                                            // and the finance period check.
                                            if (_prompt_dt_now != dt_now)
                                            {
                                                dt_now = _prompt_dt_now;
                                            }

                                            this.cbBetaling.Value = _payment;
                                            this.cbBilagsDato.Value = dt_now;

                                            // The due date is computed from the chosen payment and
                                            // date, but a date the user typed in the prompt
                                            // overrides it.
                                            DateTime _prompt_forfaldsdato_tmp = Functions.GlobalFunctionsFunc.get_due_date(_payment, dt_now, this._dt_payment, conn.da);
                                            DateTime _prompt_forfaldsdato = _prompt_forfaldsdato_tmp;
                                            if (!DateTime.TryParse(f.cbForfald.Text.ToString(), out _prompt_forfaldsdato)) _prompt_forfaldsdato = _prompt_forfaldsdato_tmp;
                                            this.cbForfald.Value = _prompt_forfaldsdato;

                                            // This is the value chosen in the prompt's cb_report.
                                            // It is passed to the report detail and the PDF and
                                            // print calls, and the mail subject switches on it as
                                            // "uk", "de", "no" or anything else.
                                            string _reportNamePrompt = f.cb_report.Value.ToString();
                                            
                                            // Read after the dialog closes because the user may
                                            // edit the proposed number.
                                            _nummer = (int)f.tbNextFakNumber.Value; // nummer kan blive redigeret af brugeren, derfor her!
                                            // The head is saved with the prompt's values before
                                            // booking, so the booked invoice sees the same date,
                                            // payment and due date.
                                            int intResult = DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id",conn.cn);
                                            f.Dispose();

                                            // A date in a closed finance period stops booking
                                            // after the head has already been saved.
                                            if (!db_finance_period_func.check_finance_period_is_open(conn.da, dt_now))
                                                _error_book +=
                                                    "Bogførings dato er ikke tilladt! Perioden for " + dt_now.ToShortDateString() + " er spærret!";

                                            if (!string.IsNullOrEmpty(_error_book))
                                            {
                                                this.ultraToolbarsManager1.Enabled = true;
                                                _error_book +=
                                                    Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                                            }
                                            else if (string.IsNullOrEmpty(_error_book))
                                            {
                                                // The number series is read from the prompt after
                                                // Dispose, because the control's values are still
                                                // readable once the form is disposed.
                                                string _usedNummerSerie = f.cbNummerSerieName.Text;

                                                if (_nummer <= 0)
                                                {
                                                    // Fallback to the order's number when the prompt
                                                    // gave none. If that is 0 too, booking stops with a
                                                    // number-series error.
                                                    int.TryParse(_sales_head_list[0].BilagsNr.ToString(), out _nummer);
                                                }

                                                // Example: prompt number 0 and order BilagsNr 1205
                                                // give _nummer 1205. If both are 0, booking stops
                                                // with the number series message.
                                                if (_nummer > 0)
                                                {
                                                    // An instance is needed only for the booking call
                                                    // itself. The calculation and number series helpers
                                                    // are called on the class.
                                                    BookingFuncs bookingFuncs = new BookingFuncs();
                                                    // _journalNo starts as the report type and is passed
                                                    // by ref, so the booking call can change it. The
                                                    // e-invoice step uses whatever value comes back.
                                                    int _journalNo = _report_type;
                                                    DataTable _journalTable = new DataTable();
                                                    int _fakhvd_id = 0;
                                                    int _fakhvd_BilagsNr = 0;
                                                    // _fakhvd_BilagsNr is the number shown in
                                                    // tbBilagsnr. If that text is not a whole number, it
                                                    // is 0.
                                                    int.TryParse(this.tbBilagsnr.Text, out _fakhvd_BilagsNr);
                                                    string error_book_string_tmp = "";

                                                    #region Optimering af flow #66

                                                    List<Utilities.Enities.sales_head_class.sales_head_data> _sales_head_list_tmp = new List<Utilities.Enities.sales_head_class.sales_head_data>();
                                                    // Working copies of the head and lines: the lines
                                                    // are adjusted to what is invoiced now, and totals
                                                    // are recalculated on these copies, not on the
                                                    // form's tables.
                                                    _sales_head_list_tmp = Utilities.list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables["FAKHVD_TMP"]);

                                                    List<Utilities.Enities.sales_line_class.sales_line_data> _sales_line_list_tmp = new List<Utilities.Enities.sales_line_class.sales_line_data>();

                                                    // Two head lists are built from FAKHVD_TMP.
                                                    // _sales_head_list_tmp is recalculated below, while
                                                    // _sales_head_list_for_create_lines is passed to
                                                    // booking as it was read.
                                                    List<Utilities.Enities.sales_head_class.sales_head_data> _sales_head_list_for_create_lines = new List<Utilities.Enities.sales_head_class.sales_head_data>();
                                                    _sales_head_list_for_create_lines = Utilities.list_converter.make_sales_head_data_list_from_table(this._ds_head.Tables["FAKHVD_TMP"]);

                                                    List<Utilities.Enities.sales_line_class.sales_line_data> _sales_line_list_as_is = new List<Utilities.Enities.sales_line_class.sales_line_data>();
                                                    // The as-is line list is not adjusted here, so
                                                    // booking receives both the original lines and the
                                                    // adjusted working copy.
                                                    _sales_line_list_as_is = Utilities.list_converter.make_sales_line_data_list_from_table(this._ds_lines.Tables["FAKLIN_TMP"]);

                                                    // Partial delivery invoices only lines with a
                                                    // delivered quantity. Example: Antal 10, FakAntal 3,
                                                    // LevAntal 4 gives RestAntal 3 and an invoiced Antal
                                                    // of 4.
                                                    if (metode == InvoiceMethod.PartialDelivery)
                                                    {
                                                        // The partial-delivery list comes from
                                                        // make_sales_line_data_list_from_table_lever_nu. The
                                                        // loop then turns each delivered quantity into the
                                                        // quantity invoiced now.
                                                        _sales_line_list_tmp = Utilities.list_converter.make_sales_line_data_list_from_table_lever_nu(this._ds_lines.Tables["FAKLIN_TMP"]);
                                                        bool _calc_is_ok = true;
                                                        for (int i = 0; i < _sales_line_list_tmp.Count(); i++)
                                                        {
                                                            // Lines with LevAntal 0 keep their values unchanged.
                                                            if (_sales_line_list_tmp[i].LevAntal != 0.00M)
                                                            {
                                                                _sales_line_list_tmp[i].RestAntal = _sales_line_list_tmp[i].Antal - (_sales_line_list_tmp[i].FakAntal + _sales_line_list_tmp[i].LevAntal);
                                                                _sales_line_list_tmp[i].Antal = _sales_line_list_tmp[i].LevAntal;
                                                                _sales_line_list_tmp[i].FakAntal = 0.00M; // Efter mulig leveringen er der ingen fakturavær
                                                                _sales_line_list_tmp[i].FlgseddelAntal = 0.00M; // Ved tilbud og ordre sker der ikke leverng (returnering) og fleveringsseddelantal = 0
                                                                _sales_line_list_tmp[i].LevAntal = 0.00M;

                                                            }
                                                        }

                                                        // The first calculation gives the line and head
                                                        // totals that the excise tax is read from.
                                                        _calc_is_ok = BookingFuncs.calc_sales_lines(
                                                             _sales_head_list_tmp, _sales_line_list_tmp, GlobalVar.round_decimals_to, true, false);

                                                        // The calculations run in a fixed order. If
                                                        // calc_sales_lines returns false, the head totals
                                                        // and the excise-tax line are skipped, but the
                                                        // second calculation further down still runs,
                                                        // because _calc_is_ok is assigned again there.
                                                        if (_calc_is_ok) _calc_is_ok = BookingFuncs.calc_head_totals(_sales_head_list_tmp, _sales_line_list_tmp);

                                                        if (_calc_is_ok)
                                                        {
                                                            decimal _excise_tax = 0.00m;
                                                            // Example: excise_tax_hvd 40 with excise_tax_hvd_RV
                                                            // 40 adds one line of quantity 1 with 40 and 40. -40
                                                            // with -40 adds quantity -1 with 40 and 40. 40 with
                                                            // -40 adds no line.
                                                            decimal.TryParse(_sales_head_list_tmp[0].excise_tax_hvd.ToString(), out _excise_tax);

                                                            decimal _excise_tax_RV = 0.00m;
                                                            decimal.TryParse(_sales_head_list_tmp[0].excise_tax_hvd_RV.ToString(), out _excise_tax_RV);

                                                            // Excise tax is added as one extra line only when
                                                            // both amounts share a sign. A negative total is
                                                            // booked as quantity -1 with positive amounts. Mixed
                                                            // signs add no line.
                                                            if (_excise_tax > 0.00M && _excise_tax_RV > 0.00M)
                                                            {
                                                                // The tax line is added to the working list
                                                                // _sales_line_list_tmp, using the excise-tax item
                                                                // number from the sales settings and the kostpris
                                                                // price method.
                                                                Insert_one_line_invoice_tax_line(
                                                                    _sales_head_list_tmp[0],
                                                                    _sales_line_list_tmp,
                                                                    Parameters.sales_settings.excise_tax_item_no,
                                                                    1.00M, _excise_tax, _excise_tax_RV, Utilities.assemble_product_salesprice_method.kostpris,
                                                                conn.cn, conn.da);
                                                            }
                                                            else if (_excise_tax < 0.00M && _excise_tax_RV < 0.00M)
                                                            {
                                                                Insert_one_line_invoice_tax_line(
                                                                    _sales_head_list_tmp[0],
                                                                    _sales_line_list_tmp,
                                                                    Parameters.sales_settings.excise_tax_item_no,
                                                                    -1.00M, _excise_tax * (-1), _excise_tax_RV * (-1), Utilities.assemble_product_salesprice_method.kostpris,
                                                                conn.cn, conn.da);
                                                            }
                                                        }

                                                        // overskriver udregning
                                                        _calc_is_ok = BookingFuncs.calc_sales_lines(
                                                                _sales_head_list_tmp, _sales_line_list_tmp, GlobalVar.round_decimals_to, false, false);

                                                        // The second pass calls calc_sales_lines with its
                                                        // fourth argument false and ends with
                                                        // calc_head_totals_tax_to_subtotal. Because that
                                                        // list is passed by ref, the call can replace
                                                        // _sales_head_list_tmp.
                                                        if (_calc_is_ok) _calc_is_ok = BookingFuncs.calc_head_totals_tax_to_subtotal(ref _sales_head_list_tmp, _sales_line_list_tmp);
                                                    }

                                                    else if (metode == InvoiceMethod.FlowStd)
                                                    {
                                                        // The standard flow invoices everything not yet
                                                        // invoiced. Example: Antal 10, FakAntal 3 gives a
                                                        // line of 7. Lines that are fully invoiced keep
                                                        // their values.
                                                        _sales_line_list_tmp = Utilities.list_converter.make_sales_line_data_list_from_table_alt(this._ds_lines.Tables["FAKLIN_TMP"]);
                                                        bool _calc_is_ok = true;
                                                        for (int i = 0; i < _sales_line_list_tmp.Count(); i++)
                                                        {
                                                            decimal _new_antal = 0.00M;
                                                            // The null checks exist because Antal and FakAntal
                                                            // are nullable here. TryParse of the difference
                                                            // leaves 0 when they cannot be used.
                                                            if (_sales_line_list_tmp[i].Antal != null && _sales_line_list_tmp[i].FakAntal != null)
                                                                decimal.TryParse((_sales_line_list_tmp[i].Antal - _sales_line_list_tmp[i].FakAntal).ToString(), out _new_antal);

                                                            // A line with nothing left to invoice, or with a
                                                            // null Antal or FakAntal, keeps its stored values
                                                            // and stays in the list passed to the calculation.
                                                            if (_new_antal != 0.00M)
                                                            {
                                                                _sales_line_list_tmp[i].RestAntal = 0.00M;
                                                                _sales_line_list_tmp[i].Antal = _new_antal;
                                                                _sales_line_list_tmp[i].FakAntal = 0.00M; // Efter mulig leveringen er der ingen fakturavær
                                                                _sales_line_list_tmp[i].FlgseddelAntal = 0.00M; // Ved tilbud og ordre sker der ikke leverng (returnering) og fleveringsseddelantal = 0
                                                                _sales_line_list_tmp[i].LevAntal = 0.00M;
                                                            }
                                                        }

                                                        // The standard flow uses the same two-pass
                                                        // calculation and excise-tax step as partial
                                                        // delivery.
                                                        _calc_is_ok = BookingFuncs.calc_sales_lines(
                                                            _sales_head_list_tmp, _sales_line_list_tmp, GlobalVar.round_decimals_to, true, false);

                                                        if (_calc_is_ok) _calc_is_ok = BookingFuncs.calc_head_totals(_sales_head_list_tmp, _sales_line_list_tmp);

                                                        if (_calc_is_ok)
                                                        {
                                                            decimal _excise_tax = 0.00m;
                                                            decimal.TryParse(_sales_head_list_tmp[0].excise_tax_hvd.ToString(), out _excise_tax);

                                                            decimal _excise_tax_RV = 0.00m;
                                                            decimal.TryParse(_sales_head_list_tmp[0].excise_tax_hvd_RV.ToString(), out _excise_tax_RV);

                                                            if (_excise_tax > 0.00M && _excise_tax_RV > 0.00M)
                                                            {
                                                                // The standard flow uses the excise-tax item for the
                                                                // tax line, as partial delivery does.
                                                                Insert_one_line_invoice_tax_line(
                                                                    _sales_head_list_tmp[0],
                                                                    _sales_line_list_tmp,
                                                                    Parameters.sales_settings.excise_tax_item_no,
                                                                    1.00M, _excise_tax, _excise_tax_RV, Utilities.assemble_product_salesprice_method.kostpris,
                                                                conn.cn, conn.da);
                                                            }
                                                            else if (_excise_tax < 0.00M && _excise_tax_RV < 0.00M)
                                                            {
                                                                Insert_one_line_invoice_tax_line(
                                                                    _sales_head_list_tmp[0],
                                                                    _sales_line_list_tmp,
                                                                    Parameters.sales_settings.excise_tax_item_no,
                                                                    -1.00M, _excise_tax * (-1), _excise_tax_RV * (-1), Utilities.assemble_product_salesprice_method.kostpris,
                                                                conn.cn, conn.da);
                                                            }
                                                        }

                                                        // overskriver udregning
                                                        _calc_is_ok = BookingFuncs.calc_sales_lines(
                                                                _sales_head_list_tmp, _sales_line_list_tmp, GlobalVar.round_decimals_to, false, false);

                                                        if (_calc_is_ok) _calc_is_ok = BookingFuncs.calc_head_totals_tax_to_subtotal(ref _sales_head_list_tmp, _sales_line_list_tmp);
                                                    }


                                                    #endregion Slut optimering af flow #66
                                                    
                                                    int _createFrom = -1;
                                                    // CreatedFrom decides whether the booked invoice is
                                                    // also recorded against a project or a work order.
                                                    // Any value that cannot be parsed counts as manual.
                                                    int.TryParse(_sales_head_list[0].CreatedFrom.ToString(), out _createFrom);

                                                    // Called with 0 only to get empty tables of the
                                                    // right shape. A row is added to one of them below,
                                                    // depending on the origin.
                                                    DataTable dt_proj_inv = Landaro.DAL.db_project_func.get_proj_invoice_by_HvdId(0, conn.da);
                                                    DataTable dt_workorder_inv = Landaro.DAL.db_work_order_func.get_workorder_invoice_by_annex_no(0, conn.da);

                                                    FakturaCreatedFrom _fakturacreateFrom = FakturaCreatedFrom.Manuel;
                                                    _fakturacreateFrom = FakturaCreatedFrom.Manuel;

                                                    if (_createFrom > -1)
                                                    {
                                                        _fakturacreateFrom = (FakturaCreatedFrom)_createFrom;
                                                    }

                                                    // Project invoice record is built from the
                                                    // recalculated copy. Its invoice number is filled in
                                                    // after booking succeeds.
                                                    if (_fakturacreateFrom == FakturaCreatedFrom.Projekt)
                                                    {
                                                        int _proj_no = 0;
                                                        int.TryParse(_sales_head_list_tmp[0].hvd_id.ToString(), out _proj_no);
                                                        int _inv_type = 0;
                                                        int.TryParse(_sales_head_list_tmp[0].invoice_type.ToString(), out _inv_type);
                                                        DataRow row_proj = dt_proj_inv.NewRow();
                                                        row_proj["Company"] = GlobalVar.ActiveId;
                                                        row_proj["hvd_id"] = _proj_no;
                                                        row_proj["invSubtotal"] = _sales_head_list_tmp[0].Subtotal;
                                                        row_proj["invIalt"] = _sales_head_list_tmp[0].Ialt;
                                                        row_proj["intMoms"] = _sales_head_list_tmp[0].Moms;
                                                        row_proj["invBilagNr"] = 0;
                                                        // The dates come from the form controls, which by
                                                        // now hold the prompt's document date and the final
                                                        // due date.
                                                        row_proj["invDate"] = this.cbBilagsDato.Value;
                                                        row_proj["invForfald"] = this.cbForfald.Value;
                                                        row_proj["invoice_type"] = _inv_type;
                                                        dt_proj_inv.Rows.Add(row_proj);
                                                        // AcceptChanges leaves the new row in the Unchanged
                                                        // state before the insert after booking, which is
                                                        // given this table and row index 0.
                                                        dt_proj_inv.AcceptChanges();
                                                    }
                                                    else if (_fakturacreateFrom == FakturaCreatedFrom.Arbejdsordre)
                                                    {
                                                        // The work-order record uses the original order
                                                        // head's totals, not the recalculated copy.
                                                        dt_workorder_inv.Clear();

                                                        decimal _excise_tax = 0.00m;
                                                        decimal _total_subtotal = 0.00m;
                                                        decimal _total_ialt = 0.00m;
                                                        decimal _total_moms = 0.00m;

                                                        decimal inv_VareCost = 0.00m;
                                                        decimal inv_YdelseCost = 0.00m;
                                                        decimal inv_FinansCost = 0.00m;
                                                        decimal inv_VareSales = 0.00m;
                                                        decimal inv_YdelseSales = 0.00m;
                                                        decimal inv_FinansSales = 0.00m;

                                                        
                                                        // The six sales and cost sums are filled by ref from
                                                        // the working line list, so the work-order record
                                                        // combines line sums from the copy with head totals
                                                        // from the loaded order.
                                                        GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(
                                                                    _sales_line_list_tmp, ref inv_VareSales, ref inv_VareCost, ref inv_YdelseSales,
                                                                    ref inv_YdelseCost, ref inv_FinansSales, ref inv_FinansCost);

                                                        int _workOrder_bilagsnr = 0;
                                                        // The work-order number comes from the order's
                                                        // ProjNr. A value that cannot be parsed gives 0.
                                                        int.TryParse(_sales_head_list[0].ProjNr.ToString(), out _workOrder_bilagsnr);
                                                        int _inv_type = 0;
                                                        int.TryParse(_sales_head_list[0].invoice_type.ToString(), out _inv_type);
                                                        decimal.TryParse(_sales_head_list[0].excise_tax_hvd.ToString(), out _excise_tax);
                                                        decimal.TryParse(_sales_head_list[0].Subtotal.ToString(), out _total_subtotal);
                                                        decimal.TryParse(_sales_head_list[0].Ialt.ToString(), out _total_ialt);
                                                        decimal.TryParse(_sales_head_list[0].Moms.ToString(), out _total_moms);

                                                        DataRow row_workorder = dt_workorder_inv.NewRow();
                                                        row_workorder["Company"] = GlobalVar.ActiveId;
                                                        row_workorder["BilagsNr"] = _workOrder_bilagsnr;
                                                        row_workorder["hvd_id"] = 0;
                                                        // Excise tax is added to the subtotal. Example:
                                                        // subtotal 1000 and tax 50 give invSubtotal 1050.
                                                        row_workorder["invSubtotal"] = (_total_subtotal + _excise_tax);
                                                        row_workorder["invIalt"] = _total_ialt;
                                                        row_workorder["intMoms"] = _total_moms;
                                                        row_workorder["invBilagNr"] = 0;
                                                        row_workorder["invDate"] = this.cbBilagsDato.Value;
                                                        row_workorder["invForfald"] = this.cbForfald.Value;
                                                        row_workorder["invoice_type"] = _inv_type;

                                                        row_workorder["invVareCost"] = inv_VareCost;
                                                        row_workorder["invYdelseCost"] = inv_YdelseCost;
                                                        row_workorder["invFinansCost"] = inv_FinansCost;
                                                        row_workorder["invVareSales"] = inv_VareSales;
                                                        row_workorder["invYdelseSales"] = inv_YdelseSales;
                                                        row_workorder["invFinansSales"] = inv_FinansSales;

                                                        dt_workorder_inv.Rows.Add(row_workorder);
                                                        dt_workorder_inv.AcceptChanges();
                                                    }

                                                    bool _use_book_flow_optimerede = true;
                                                    bool _use_stopwatch = false;
                                                    // A new Stopwatch is not running, so the first Stop
                                                    // reads an elapsed time of 0 and each message starts
                                                    // it again. Example: the first master message always
                                                    // shows 00:00:00.00.
                                                    Stopwatch stopwatch = new Stopwatch();

                                                    #region Denne knap (Master)

                                                    // Only a master user is asked to choose between the
                                                    // optimised and normal booking and gets timing
                                                    // messages. Everyone else always uses the optimised
                                                    // path.
                                                    if (GlobalVar.MasterInfo.MasterStatus == true)
                                                    {
                                                        _use_stopwatch = true;
                                                        if (MessageBoxLandaroUtil.Show(
                                                                "Bogførings optimering",
                                                                "Vil du teste denne faktura med optimering?" +
                                                                "\n\n[ Ja  ]=Optimeret bogføring" +
                                                                "\n[ Nej ]=Normal bogføring"
                                                                , System.Windows.Forms.MessageBoxButtons.YesNo

                                                                , System.Windows.Forms.MessageBoxIcon.Question

                                                                ) == System.Windows.Forms.DialogResult.Yes)
                                                        {
                                                            _use_book_flow_optimerede = true;
                                                            if (_use_stopwatch)
                                                            {
                                                                stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                                                // Example: 1 minute and 2.345 seconds give
                                                                // "00:01:02.34", because the milliseconds are
                                                                // divided by 10 to give hundredths.
                                                                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("START optimeret " + elapsedTime); stopwatch.Start();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            _use_book_flow_optimerede = false;
                                                            if (_use_stopwatch)
                                                            { 
                                                                stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                                                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("START normal " + elapsedTime); stopwatch.Start();
                                                            }
                                                        }
                                                    }
                                                    else _use_book_flow_optimerede = true;

                                                    #endregion Denne knap (Master) - Slut

                                                    // Books the invoice in one call on the shared
                                                    // connection. It returns the new invoice head id and
                                                    // number through ref, and any error-account postings
                                                    // in error_book_string_tmp.
                                                    if (bookingFuncs.book_sales_invoice_one_conn_partial_delivery(
                                                            _sales_head_list_for_create_lines,
                                                            _sales_line_list_as_is,
                                                            _sales_head_list_tmp,
                                                            _sales_line_list_tmp,
                                                            ref _journalNo, _usedNummerSerie,
                                                            ref _nummer, _id, true,
                                                            ref _fakhvd_id, ref _error_book, ref error_book_string_tmp,
                                                            _fakhvd_BilagsNr,
                                                            metode,
                                                        conn.da, conn.cn))
                                                    {
                                                        // This block runs only when booking returned true.
                                                        // From here the invoice exists, and later output
                                                        // failures add messages to _error_book without the
                                                        // abort line.
                                                        if (ultraDesktopAlert1.HasOpenWindows)
                                                        {
                                                            ultraDesktopAlert1.CloseAll();
                                                        }

                                                        // kald udskrift for bilag med load af indhold fra Sales_FakHvd funktionen
                                                        DataTable _dt_report_head = new DataTable();
                                                        // Reloads the booked invoice head. The OIO part
                                                        // reads FIK_ID, Bilagsnr and BilagsDato from it.
                                                        _dt_report_head = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(_fakhvd_id, conn.da);

                                                        // Both paths recalculate stock after booking. The
                                                        // optimised path does it per invoice; the normal
                                                        // path does it once per stock item.
                                                        if (_use_book_flow_optimerede == true)
                                                        {
                                                            Landaro.Functions.module_functions.update_inventory_from_inven_transactions(_fakhvd_id, "FAKLIN", conn.da);
                                                            if (_use_stopwatch)
                                                            {
                                                                stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                                                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("SLUT optimeret  " + elapsedTime);
                                                            }
                                                        }
                                                        else if (_use_book_flow_optimerede == false)
                                                        {
                                                            // The normal path reads the booked lines back by the
                                                            // new invoice head id and sorts them by item number.
                                                            DataTable dt_booked_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_by_FakHvd_id(_fakhvd_id, conn.da);
                                                            // Lines are sorted by item number so that repeated
                                                            // items are stock-updated only once, by comparing
                                                            // with the previous number.
                                                            dt_booked_lines = BookingFuncs.resort(dt_booked_lines, "VareNr", "ASC");
                                                            string _last_vare_no = "";
                                                            foreach (DataRow _line_row in dt_booked_lines.Rows)
                                                            {
                                                                int _line_type_no = -1;
                                                                // LinieType and Lagerkode are parsed and cast to
                                                                // their enums. A failed parse gives 0, which is cast
                                                                // like any other value.
                                                                int.TryParse(_line_row["LinieType"].ToString(), out _line_type_no);
                                                                FakturaLineTypes _line_type = (FakturaLineTypes)_line_type_no;

                                                                if (_line_type == FakturaLineTypes.Vare)
                                                                {
                                                                    string _line_vare_no = "";
                                                                    _line_vare_no = _line_row["VareNr"].ToString();
                                                                    // Example: the sorted item numbers A, A, B update
                                                                    // stock for A once and for B once. Only Vare lines
                                                                    // change _last_vare_no.
                                                                    if (_line_vare_no != _last_vare_no)
                                                                    {
                                                                        _last_vare_no = _line_vare_no;
                                                                        int _lagerkode_no = -1;
                                                                        int.TryParse(_line_row["Lagerkode"].ToString(), out _lagerkode_no);
                                                                        Lagerkoder _lagerkode = (Lagerkoder)_lagerkode_no;

                                                                        // Only stock-kept and bill-of-material items have
                                                                        // stock totals to update.
                                                                        if (_lagerkode == Lagerkoder.Lagerfoert || _lagerkode == Lagerkoder.Stykliste)
                                                                        {
                                                                            GlobalFunctions.inven_sum_update_from_inven_transactions(_line_vare_no, conn.da, conn.cn);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            if (_use_stopwatch)
                                                            {
                                                                stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                                                String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                                                MessageBox.Show("SLUT normal " + elapsedTime);
                                                            }
                                                        }

                                                        #region Projekt og arbejdsordre Valider
                                                        // Project and work-order records are written after
                                                        // booking. A failure is only logged and does not
                                                        // undo the invoice.
                                                        try
                                                        {
                                                            if (_fakturacreateFrom == FakturaCreatedFrom.Projekt)
                                                            {
                                                                if (dt_proj_inv.Rows.Count == 1)
                                                                {
                                                                    dt_proj_inv.Rows[0]["invBilagNr"] = _nummer;
                                                                    dt_proj_inv.AcceptChanges();
                                                                    int _result = DbFunctionsAll.DoInsert_WOC(dt_proj_inv, 0, 1, true, conn.cn);
                                                                }
                                                            }
                                                        }
                                                        catch (Exception _ex)
                                                        {
                                                            // The second argument is the current time as text,
                                                            // with "/" and spaces turned into "_" and ":"
                                                            // removed.
                                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#book__returnCodeProjectInv)", _ex, "");
                                                        }

                                                        try
                                                        {
                                                            if (_fakturacreateFrom == FakturaCreatedFrom.Arbejdsordre)
                                                            {
                                                                if (dt_workorder_inv.Rows.Count == 1)
                                                                {
                                                                    dt_workorder_inv.Rows[0]["invBilagNr"] = _nummer;
                                                                    dt_workorder_inv.AcceptChanges();
                                                                    int _result = DbFunctionsAll.DoInsert_WOC(dt_workorder_inv, 0, 1, true, conn.cn);
                                                                }
                                                            }
                                                        }
                                                        catch (Exception _ex)
                                                        {
                                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)", _ex, "");
                                                        }
                                                        #endregion Projekt og arbejdsordre validering

                                                        #region Validering og optællig som blev printet eller sendt som PDF - Variabler

                                                        // A failed e-invoice sets this to false, which skips
                                                        // all PDF and print output below.
                                                        bool update_inventory = true;

                                                        // The three flags are used only to build the result
                                                        // message at the end, and each is set true by its
                                                        // own output step.
                                                        bool printSavedAsOIO = false;
                                                        bool printSavedAsPDF = false;
                                                        bool printPrintet = false;

                                                        #endregion

                                                        #region Opsætning til skrivAsOIO - Gem bilaget som OIO


                                                        if (skrivOIO == true)
                                                        {
                                                            try
                                                            {
                                                                int _which_type = 0;
                                                                // A FIK id starting with "+71" selects the other
                                                                // e-invoice variant (type 1).
                                                                if (_dt_report_head.Rows[0]["FIK_ID"].ToString().StartsWith("+71") == true) _which_type = 1;

                                                                // The invoice number and date come from the reloaded
                                                                // head. Failed parses leave 0 and the default
                                                                // DateTime, which then go into _editid.
                                                                int _FakturaBilagsNr = 0;
                                                                int.TryParse(_dt_report_head.Rows[0]["Bilagsnr"].ToString(), out _FakturaBilagsNr);

                                                                DateTime _FakturaBilagsDato = new DateTime();
                                                                DateTime.TryParse(_dt_report_head.Rows[0]["BilagsDato"].ToString(), out _FakturaBilagsDato);

                                                                // Edit id example: invoice 1234 dated at 600 ticks
                                                                // gives "1234_600".
                                                                string _editid = _FakturaBilagsNr.ToString() + "_" + _FakturaBilagsDato.Ticks.ToString();

                                                                OIOFacade myFacade = new OIOFacade();
                                                                // CreateDocument gets the journal number returned by
                                                                // booking, the invoice number as text, the current
                                                                // user, the variant chosen from FIK_ID and the edit
                                                                // id.
                                                                myFacade.CreateDocument(_journalNo, _nummer.ToString(), GlobalVar._CurrentUser, _which_type, _editid);
                                                                printSavedAsOIO = true;
                                                                update_inventory = true;
                                                            }
                                                            catch
                                                            {
                                                                printSavedAsOIO = false;
                                                                update_inventory = false;
                                                                _error_book += "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                            }
                                                        }

                                                        #endregion

                                                        #region Print til PDF filer


                                                        DBReports dbDescriptions = new DBReports();

                                                        DataTable _dt_reports = new DataTable();

                                                        if (update_inventory == true)
                                                        {
                                                            try
                                                            {
                                                                ReportGroup _ReportGroup = ReportGroup.System;

                                                                // PDF and mail output use one copy. The print step
                                                                // takes its copy count from each report row's
                                                                // Numcopies instead.
                                                                int _numCopyMailPdf = 1;

                                                                // The report detail is built with the DebitorFakKre
                                                                // document type, the System report group and the
                                                                // value chosen in the prompt's cb_report.
                                                                ReportDetail _rp_detail = new ReportDetail(null, "DebitorFakKre",
                                                                    _report_type,
                                                                    null,
                                                                    (int)_ReportGroup, _reportNamePrompt);

                                                                _dt_reports = dbDescriptions.GetSystemFileReportToPrint(_rp_detail.DocumentType, _rp_detail.ReportType, _rp_detail.ReportGroup);

                                                                SalesDocDetails _salesHvd_Detail = new SalesDocDetails(_fakhvd_id);

                                                                // The output runs once for each report row returned
                                                                // for the invoice, so several rows mean several
                                                                // outputs and prompts.
                                                                for (int i = 0; i < _dt_reports.Rows.Count; i++)
                                                                {
                                                                    if (skrivPdf == true)
                                                                    {
                                                                        // The setting is read again for each report row, so
                                                                        // the output prompt below can appear once per row.
                                                                        bool printmail_sales_forms = Parameters.sales_settings.sales_invoice_to_outlook;

                                                                        // With the Outlook setting on, the user picks the
                                                                        // output. Cancel sets it to -1, which matches
                                                                        // neither branch below, so no PDF is produced.
                                                                        if (printmail_sales_forms == true)
                                                                        {
                                                                            #region Outlook - Print settings som prompt
                                                                            // The file name passed is "DebitorFakKre_" followed
                                                                            // by the chosen value and ".frx". Example: the value
                                                                            // "uk" gives "DebitorFakKre_uk.frx".
                                                                            PromptPrint_lang f_lang = new PromptPrint_lang(false, false, true, true, "DebitorFakKre_" + _reportNamePrompt + ".frx", "Faktura", "System");
                                                                            f_lang.tbNumberOfCopies.Value = 1;
                                                                            f_lang.tbNumberOfCopies.ReadOnly = true;
                                                                            f_lang.cb_report.Visible = false;
                                                                            f_lang.cb_report.ReadOnly = true;
                                                                            f_lang.label5.Visible = false;

                                                                            DialogResult result_lang = f_lang.ShowDialog();

                                                                            if (result_lang == DialogResult.OK)
                                                                            {
                                                                                // OK replaces _reportNamePrompt with the prompt's
                                                                                // value, which then also applies to later report
                                                                                // rows, the mail subject and the print step.
                                                                                _reportNamePrompt = f_lang.cb_report.Value.ToString();

                                                                                if (f_lang.cbPrintTypeOutput.SelectedIndex >= 0)
                                                                                {
                                                                                    // A selected output whose lower-cased text contains
                                                                                    // the checked word selects Mail, and any other
                                                                                    // selected entry selects Print. With nothing
                                                                                    // selected, PrintOutputTo keeps its earlier value.
                                                                                    if (f_lang.cbPrintTypeOutput.Text.ToLower().Contains("outlook")) GlobalVar.PrintOutputTo = (int)ReportSkaermPrintMail.Mail;
                                                                                    else GlobalVar.PrintOutputTo = (int)ReportSkaermPrintMail.Print;
                                                                                }

                                                                                GlobalVar.PrintCopies = (int)f_lang.tbNumberOfCopies.Value;
                                                                            }
                                                                            else if (result_lang == DialogResult.Cancel)
                                                                            {
                                                                                // Cancel sets both globals to -1. A result that is
                                                                                // neither OK nor Cancel sets output 0 and one copy.
                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                GlobalVar.PrintCopies = -1;
                                                                            }
                                                                            else
                                                                            {
                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                GlobalVar.PrintCopies = 1;
                                                                            }

                                                                            f_lang.Dispose();

                                                                            #endregion Outlook - Print settings som prompt
                                                                        }
                                                                        else if (printmail_sales_forms == false)
                                                                        {
                                                                            // Without the Outlook setting, PDF output always
                                                                            // goes to disk.
                                                                            GlobalVar.PrintOutputTo = (int)ReportSkaermPrintMail.Print;
                                                                        }

                                                                        // PrintOutputTo is global state. When the prompt was
                                                                        // confirmed without a selection, a value left from
                                                                        // an earlier prompt, such as the print prompt of an
                                                                        // earlier row, decides this branch.
                                                                        if (GlobalVar.PrintOutputTo == (int)ReportSkaermPrintMail.Print)
                                                                        {
                                                                            #region Disk print

                                                                            report_classes rp_class_disk = new report_classes(_rp_detail, false, false);

                                                                            try
                                                                            {
                                                                                // Example: main address M with invoice addresses P
                                                                                // and Q, where Q has no "@", gives "M;P". When the
                                                                                // main address is empty, the list stays empty.
                                                                                string _email_address_tmp = _onlyMailaddresse;
                                                                                // Extra invoice addresses of the customer are only
                                                                                // added when there is a main address. The addresses
                                                                                // are joined with ";".
                                                                                if (_email_address_tmp != "" && _email_address_tmp.Contains("@") && _email_address_tmp.Contains("."))
                                                                                {
                                                                                    DataTable dtAddressInvoice = Landaro.DAL.db_addresses_func.get_invoice_addresses(this.cbFakKundeNr.Text, "debitor", conn.da);
                                                                                    if (dtAddressInvoice.Rows.Count > 0)
                                                                                    {
                                                                                        foreach (DataRow row in dtAddressInvoice.Rows)
                                                                                        {
                                                                                            if (row["email"].ToString() != "" && row["email"].ToString().Contains("@") && row["email"].ToString().Contains("."))
                                                                                            {
                                                                                                _email_address_tmp = _email_address_tmp + ";" + row["email"].ToString().Trim();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                // The PDF is made for the booked head id with one
                                                                                // copy, and the joined list is passed as its mail
                                                                                // address.
                                                                                rp_class_disk.ReportToDatabase_invoice(_rp_detail.ReportName, "Faktura",
                                                                                    _fakhvd_id, _numCopyMailPdf, _rp_detail.FileInUse,
                                                                                    _reportNamePrompt, "pdf", "", _email_address_tmp, _rp_detail.OtherLayoutToPDF, true, conn.da, conn.cn);

                                                                                try
                                                                                {
                                                                                    // With the mail service module, the invoice is also
                                                                                    // queued for e-mail. A failure is only logged and
                                                                                    // the PDF still counts as saved.
                                                                                    if (LicenseUtils.ModMailService == true)
                                                                                    {
                                                                                        // Hent faktura data for at kunne sende som mail invoice
                                                                                        _dt_report_head = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(_fakhvd_id, conn.da);
                                                                                        if (_dt_report_head.Rows.Count > 0)
                                                                                        {
                                                                                            DataRow rowData = _dt_report_head.Rows[0];

                                                                                            // The queue entry gets only the main address, not
                                                                                            // the joined list.
                                                                                            mail_service_functions.Create_invoice_mail_to_queue(rowData, _onlyMailaddresse, "Salgsordre");
                                                                                        }
                                                                                    }
                                                                                }
                                                                                catch (Exception _ex)
                                                                                {
                                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", _ex, "");
                                                                                }

                                                                                // printSavedAsPDF is set even when the mail queue
                                                                                // step failed, because that failure is caught in its
                                                                                // own try.
                                                                                printSavedAsPDF = true;
                                                                            }
                                                                            catch
                                                                            {
                                                                                printSavedAsPDF = false;
                                                                                _error_book += "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                            }
                                                                            #endregion Disk print
                                                                        }
                                                                        else if (GlobalVar.PrintOutputTo == (int)ReportSkaermPrintMail.Mail)
                                                                        {
                                                                            #region Mail print funktion - Disk kontra Mail

                                                                            // printOut type - 2 = disk
                                                                            // printOut type - 3 = mail
                                                                            bool printsavedAsPDFandMAIL = false;

                                                                            // The mail path makes the same PDF with the same
                                                                            // joined address list as the disk path, then reloads
                                                                            // the head to build the message.
                                                                            report_classes rp_class = new report_classes(_rp_detail, false, false);

                                                                            try
                                                                            {
                                                                                string _email_address_tmp = _onlyMailaddresse;
                                                                                if (_email_address_tmp != "" && _email_address_tmp.Contains("@") && _email_address_tmp.Contains("."))
                                                                                {
                                                                                    DataTable dtAddressInvoice = Landaro.DAL.db_addresses_func.get_invoice_addresses(this.cbFakKundeNr.Text, "debitor", conn.da);
                                                                                    if (dtAddressInvoice.Rows.Count > 0)
                                                                                    {
                                                                                        foreach (DataRow row in dtAddressInvoice.Rows)
                                                                                        {
                                                                                            if (row["email"].ToString() != "" && row["email"].ToString().Contains("@") && row["email"].ToString().Contains("."))
                                                                                            {
                                                                                                _email_address_tmp = _email_address_tmp + ";" + row["email"].ToString().Trim();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }

                                                                                rp_class.ReportToDatabase_invoice(_rp_detail.ReportName, "Faktura",
                                                                                    _fakhvd_id, _numCopyMailPdf, _rp_detail.FileInUse,
                                                                                    _reportNamePrompt, "pdf", "", _email_address_tmp, _rp_detail.OtherLayoutToPDF, true, conn.da, conn.cn);

                                                                                // Hent faktura data for at kunne sende som mail invoice
                                                                                _dt_report_head = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(_fakhvd_id, conn.da);
                                                                                if (_dt_report_head.Rows.Count > 0)
                                                                                {
                                                                                    // Each value is read only when it is not DBNull, and
                                                                                    // otherwise stays at 0.
                                                                                    int _rf_id = 0;
                                                                                    if (_dt_report_head.Rows[0]["ReportFile_Id"] != System.DBNull.Value)
                                                                                        int.TryParse(_dt_report_head.Rows[0]["ReportFile_Id"].ToString(), out _rf_id);

                                                                                    decimal _total_amount = 0.00M;
                                                                                    if (_dt_report_head.Rows[0]["Ialt"] != System.DBNull.Value)
                                                                                        decimal.TryParse(_dt_report_head.Rows[0]["Ialt"].ToString(), out _total_amount);
                                                                                    
                                                                                    int _invoice_no = 0;
                                                                                    if (_dt_report_head.Rows[0]["BilagsNr"] != System.DBNull.Value)
                                                                                        int.TryParse(_dt_report_head.Rows[0]["BilagsNr"].ToString(), out _invoice_no);

                                                                                    // Subject language follows the chosen report
                                                                                    // language. A negative total counts as a credit
                                                                                    // note.
                                                                                    string _subject = "Faktura";
                                                                                    // Example: Ialt -500 with the value "de" gives the
                                                                                    // subject "Kredit". Ialt 500 with "uk" gives
                                                                                    // "Invoice".
                                                                                    if (_total_amount < 0) _subject = "Kreditnota";

                                                                                    switch (_reportNamePrompt.ToLower())
                                                                                    {
                                                                                        case "uk": _subject = "Invoice"; if (_total_amount < 0) _subject = "Credit note"; break;
                                                                                        case "de": _subject = "Rechnung"; if (_total_amount < 0) _subject = "Kredit"; break;
                                                                                        case "no": _subject = "Faktura"; if (_total_amount < 0) _subject = "kreditt"; break;
                                                                                        default: _subject = "Faktura"; if (_total_amount < 0) _subject = "Kreditnota"; break;
                                                                                    }

                                                                                    // Example: invoice 1205 for customer 1001 named
                                                                                    // Kunde A gives "Faktura: 1205 - 1001 Kunde A".
                                                                                    string _mail_subject = _subject + ": " + _invoice_no.ToString() + " - " + this.cbFakKundeNr.Text + " " + this.tbFakNavn.Text;
                                                                                    string _mail_to = _email_address_tmp;
                                                                                    string _mail_cc = "";
                                                                                    // The body holds only the invoice number, and the
                                                                                    // attachment name is the subject word.
                                                                                    string _mail_body = _invoice_no.ToString();
                                                                                    string _mail_filen_name = _subject;

                                                                                    printsavedAsPDFandMAIL = mail_service_functions.Create_mail_to_Outlook_invoice(_mail_subject, _mail_to, _mail_cc, _mail_body, _mail_filen_name, _rf_id, _fakhvd_id, _total_amount);
                                                                                }
                                                                            }
                                                                            catch(Exception _ex) 
                                                                            {
                                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)", _ex, "");
                                                                                // This path never sets printSavedAsPDF, so a mail
                                                                                // sent through Outlook is missing from the result
                                                                                // message below.
                                                                                printsavedAsPDFandMAIL = false;
                                                                            }

                                                                            #endregion
                                                                        }
                                                                    }

                                                                    #region Print på regulær fast printer
                                                                    if (skrivPrint == true)
                                                                    {
                                                                        try
                                                                        {
                                                                            // The print prompt appears once for each report row,
                                                                            // so several rows mean several prompts.
                                                                            report_classes rp_class_val = new report_classes(_rp_detail, false, false);
                                                                            #region Printer prompt
                                                                            
                                                                            PromptPrint f_print = new PromptPrint(false);
                                                                            f_print.tbNumberOfCopies.Value = _rp_detail.NumCopies;
                                                                            // The printer prompt appears for each report row.
                                                                            // Cancel (-1) skips printing but still counts as
                                                                            // handled.
                                                                            DialogResult result_print = f_print.ShowDialog();

                                                                            if (result_print == DialogResult.OK)
                                                                            {
                                                                                GlobalVar.PrintOutputTo = f_print.cbPrintTypeOutput.SelectedIndex;
                                                                                GlobalVar.PrintCopies = (int)f_print.tbNumberOfCopies.Value;
                                                                            }
                                                                            else if (result_print == DialogResult.Cancel)
                                                                            {
                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                GlobalVar.PrintCopies = -1;
                                                                            }
                                                                            else
                                                                            {
                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                GlobalVar.PrintCopies = 1;
                                                                            }

                                                                            f_print.Dispose();
                                                                            #endregion Printer prompt
                                                                            
                                                                            // The copies printed come from the report row's
                                                                            // Numcopies. The number typed in the prompt only
                                                                            // sets GlobalVar.PrintCopies.
                                                                            if (GlobalVar.PrintOutputTo > -1)
                                                                            {
                                                                                // Print og log i print log table for rp_class
                                                                                rp_class_val.PrintSalgsBilag(_rp_detail, _fakhvd_id, (int)_dt_reports.Rows[i]["Numcopies"], _reportNamePrompt, true, conn.da);

                                                                                printPrintet = true;
                                                                            }
                                                                        }
                                                                        catch
                                                                        {
                                                                            _error_book += "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                                        }
                                                                    }
                                                                    #endregion

                                                                }

                                                                // After all report rows the lines tab is shown and
                                                                // the payment tab disabled. An exception skips this,
                                                                // but the same tab reset runs after the result
                                                                // message.
                                                                this.mcTab.Tabs[0].Enabled = true;
                                                                this.mcTab.Tabs[1].Enabled = false;
                                                                this.mcTab.SelectedTab = mcTab.Tabs[0];
                                                                this.mcTab.ActiveTab = mcTab.Tabs[0];
                                                            }
                                                            catch (Exception _ex)
                                                            {
                                                                // The message includes the stack trace. The invoice
                                                                // is already booked, so the user is told to reprint
                                                                // it.
                                                                _error_book +=
                                                                    "Fejl: " + _ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!\n\n";
                                                            }
                                                        }

                                                        #endregion
                                                        // Runs even when output failed, so the invoice is
                                                        // marked as printed after every successful booking.
                                                        Landaro.DAL.db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, _fakhvd_id, conn.da, conn.cn);

                                                        string _mesg = "";
                                                        // Example: e-invoice and PDF succeeded and printing
                                                        // was cancelled, so the message has only the first
                                                        // two lines.
                                                        if (printSavedAsOIO == true) _mesg += "gemt som OIO." + Environment.NewLine;
                                                        if (printSavedAsPDF == true) _mesg += "gemt som PDF faktura." + Environment.NewLine;
                                                        if (printPrintet == true) _mesg += "udskrevet til printer eller skærm.";

                                                        // With the prompt setting on, a result message or
                                                        // popup is shown. Without it, only error-account
                                                        // postings are reported.
                                                        if (Parameters.sales_settings.prompt_invoice_after_done)
                                                        {
                                                            // Result text together with error-account text gives
                                                            // one combined message box. Only result text gives a
                                                            // 300 by 200 desktop popup. Only error-account text
                                                            // gives the warning box.
                                                            if (!string.IsNullOrEmpty(_mesg) && !string.IsNullOrEmpty(error_book_string_tmp))
                                                                MessageBoxLandaroUtil.Show("Faktura bogføring", "Faktura " + _nummer.ToString() + " er " + Environment.NewLine + _mesg +
                                                                    Environment.NewLine + "OBS: Faktura " + _nummer.ToString() + " har bogført på fejlkonto!" + Environment.NewLine +
                                                                    Environment.NewLine + error_book_string_tmp,
                                                                    MessageBoxButtons.OK,
                                                                    System.Windows.Forms.MessageBoxIcon.Information);
                                                            else if (!string.IsNullOrEmpty(_mesg))
                                                                MessageBoxLandaro_popup.Show
                                                                    (ultraDesktopAlert1,
                                                                    "Faktura bogføring", "Faktura " + _nummer.ToString() + " er " + Environment.NewLine + _mesg, "Faktura nr. " + _nummer.ToString(),
                                                                    "fak" + _nummer.ToString(),
                                                                    new System.Drawing.Size(300, 200)
                                                                    );
                                                            else if (!string.IsNullOrEmpty(error_book_string_tmp))
                                                                MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring", "Faktura " + _nummer.ToString() + " har bogført på fejlkonto!" + Environment.NewLine +
                                                                Environment.NewLine + error_book_string_tmp,
                                                                MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);

                                                        }
                                                        else
                                                        {
                                                            if (!string.IsNullOrEmpty(error_book_string_tmp))
                                                                MessageBoxLandaroUtil.Show("OBS: fejlkonto bogføring", "Faktura " + _nummer.ToString() + " har bogført på fejlkonto!" + Environment.NewLine +
                                                                Environment.NewLine + error_book_string_tmp,
                                                                MessageBoxButtons.OK,
                                                                System.Windows.Forms.MessageBoxIcon.Information);
                                                        }

                                                        // The toolbar and tabs are reset before the wait
                                                        // form is shown and the lists reload.
                                                        this.ultraToolbarsManager1.Enabled = true;
                                                        this.mcTab.Tabs[0].Enabled = true;
                                                        this.mcTab.Tabs[1].Enabled = false;
                                                        this.mcTab.SelectedTab = mcTab.Tabs[0];
                                                        this.mcTab.ActiveTab = mcTab.Tabs[0];
                                                        #region _runWaitForm anvendes
                                                        // A new wait form is created for each successful
                                                        // booking and is disposed once the reload has
                                                        // finished.
                                                        this._runWaitForm = new SplashScreen.CWaitFormSmall();
                                                        this._runWaitForm.Show();
                                                        this._runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
                                                        this._runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..", 50);

                                                        // Example: a list of 5 rows with the third visible
                                                        // row active gives activRow 2. A one-row list gives
                                                        // -1.
                                                        int activRow = -1;
                                                        
                                                        // The selected position is kept only when the list
                                                        // has more than one row.
                                                        if(grid_sales_order_list.Rows.Count > 1)
                                                            if (grid_sales_order_list.ActiveRow != null)
                                                                activRow = grid_sales_order_list.ActiveRow.VisibleIndex;
                                                        
                                                        // Reload after booking, because the booked order
                                                        // leaves the order list.
                                                        get_data(conn.da);
                                                        // get_data runs first, then get_data_list with the
                                                        // kept position, both on the booking connection.
                                                        get_data_list(activRow, conn.da);

                                                        this._runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 500);
                                                        this._runWaitForm.CloseWaitForm(200); this._runWaitForm.Dispose();

                                                        #endregion _runWaitForm anvendes
                                                    }
                                                    else
                                                    {
                                                        // Ved fejl er bilaget ikke bogført og skal ikke kunne ses
                                                        _error_book +=
                                                            Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                                                    }
                                                }
                                                else
                                                {
                                                    _error_book +=
                                                        "Bilaget kunne ikke opdateres, fejl i bilagsnummer serie!" + Environment.NewLine;

                                                    _error_book +=
                                                        Environment.NewLine + "Bogføring afbrydes!!" + Environment.NewLine;
                                                }
                                            }
                                        }
                                        else if (result != DialogResult.OK)
                                        {
                                            this.ultraToolbarsManager1.Enabled = true;
                                            f.Dispose();
                                        }
                                    }
                                    #endregion
                                }
                                #endregion
                            }
                        }
                    }

                    // One message collects every booking error, including those raised after the
                    // invoice was already booked.
                    if (!string.IsNullOrEmpty(_error_book))
                        MessageBoxLandaroUtil.Show("Advarsel!", _error_book, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // This final check enables the toolbar on any path that left it disabled,
                    // including a failed booking call or a missing number.
                    if (this.ultraToolbarsManager1.Enabled == false) this.ultraToolbarsManager1.Enabled = true;
                }
                else
                {
                    if (this.ultraToolbarsManager1.Enabled == false) this.ultraToolbarsManager1.Enabled = true;
                    // This else runs only when _ok_book is false, so the dimension message is
                    // always set.
                    string _if_not_ok = "";
                    if (_ok_book == false) 
                        _if_not_ok = "Salgs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";

                    MessageBoxLandaroUtil.Show("Information!", _if_not_ok, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }

            else if (e.Tool.Key.ToLower() == "delline" && !is_archive)
            {
                // Deleting is left entirely to delete_order_head, and it is blocked while
                // is_archive is set.
                delete_order_head();
            }

            else if (e.Tool.Key.ToLower() == "refresh")
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // The selection is kept only when exactly one row is active and selected.
                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                    {
                        get_data(conn.da);
                        // ListIndex of the active row is passed as the position that get_data_list
                        // restores.
                        get_data_list(grid_sales_order_list.ActiveRow.ListIndex, conn.da);
                    }
                    else
                    {
                        get_data(conn.da);
                        get_data_list(-1, conn.da);
                    }                    
                }
            }
            else if (e.Tool.Key.ToLower() == "exitform")
            {
                this.Close();
            }
            
            else if (e.Tool.Key.ToLower() == "print draft" && !is_archive)
            {
                // With no active list row, print draft does nothing.
                if (this.grid_sales_order_list.ActiveRow != null)
                {
                    // The draft print saves the head with the prompt's date and payment, unlike a
                    // plain preview.
                    remove_tmp_row(true);

                    int _order_id = 0;
                    // _order_id is the head id passed to the draft report. An id that cannot be
                    // parsed gives 0.
                    int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _order_id);

                    OrdreStatus OrdreStatus = OrdreStatus.Oprettet;
                    try
                    {
                        // The status text in cbOrdreStatus is mapped back to the enum through its
                        // description. Any exception falls back to Oprettet.
                        OrdreStatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);                        
                    }
                    catch { OrdreStatus = OrdreStatus.Oprettet; }

                    if (this.mcTab.SelectedTab.Index != 1)
                    {
                        this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                        this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    }

                    // Tag gets a new stamp from UnikFormStamp before printing.
                    this.Tag = (tools.UnikFormStamp()).ToString();
                    DBReports dbDescriptions = new DBReports();

                    DataTable _dt_reports = new DataTable();
                    bool _datacheck = false;
                    try
                    {
                        // A payment term that fails CheckPaymentTerms, or none selected, refuses
                        // the draft.
                        _datacheck = GlobalFunctionsFunc.CheckPaymentTerms(this.cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                    }
                    catch
                    {
                        _datacheck = false;
                    }

                    if (!_datacheck)
                    {
                        MessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {

                        // The first prompt sets the output and the number of copies in the
                        // globals. FakPrompt then sets the date and payment.
                        PromptPrint f = new PromptPrint(false);
                        f.tbNumberOfCopies.Value = 1;
                        DialogResult result = f.ShowDialog();


                        if (result == DialogResult.OK)
                        {
                            GlobalVar.PrintOutputTo = f.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)f.tbNumberOfCopies.Value;

                            // Here the customer settings are read without the connection argument
                            // that booking passes.
                            debitor_settings debitor_settings = new debitor_settings(this.cbFakKundeNr.Text);
                            string _reportName = "";
                            if (debitor_settings.report_invoice == "") _reportName = "DebitorFakKre_dk.frx"; else _reportName = debitor_settings.report_invoice;

                            string salesInvoiceNumberSerie = "";
                            if (debitor_settings.number_serie_invoice == "") salesInvoiceNumberSerie = "Faktura"; else salesInvoiceNumberSerie = debitor_settings.number_serie_invoice;

                            FakPrompt f1 = new FakPrompt(_reportName, salesInvoiceNumberSerie);
                            f1.cbBilagsDato.Value = GlobalVar.WorkDate;

                            // The due date is computed from the selected payment's Nr and the work
                            // date. The (int) unbox expects an int in that cell.
                            f1.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)this.cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
                            f1.cbBetaling.DataSource = this._dt_payment;
                            f1.cbBetaling.DisplayMember = "Tekst";
                            f1.cbBetaling.ValueMember = "Nr";

                            f1.cbBetaling.Value = this.cbBetaling.Value;

                            DialogResult result1 = f1.ShowDialog();

                            if (result1 == DialogResult.OK)
                            {
                                try
                                {
                                    // The prompt's date and payment go to the form, and the due
                                    // date is computed again from them. A parse failure throws
                                    // into the catch, which shows the update message.
                                    this.cbBilagsDato.Value = f1.cbBilagsDato.Value;
                                    this.cbBetaling.Value = f1.cbBetaling.Value;
                                    this.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)this.cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(this.cbBilagsDato.Text));

                                    // This save uses its own connection (no _WOC), unlike booking.
                                    int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                                    string _language = "dk";

                                    ReportDocumentType _document_Type = ReportDocumentType.DebitorFakKre;

                                    ReportGroup _ReportGroup = ReportGroup.System;

                                    // _rp_detail is built with "dk". PrintOrdreBilagKladde is
                                    // given the prompt's value instead.
                                    ReportDetail _rp_detail = new ReportDetail(null, "DebitorFakKre",
                                        (int)_document_Type,
                                        null,
                                        (int)_ReportGroup, _language);

                                    _dt_reports = dbDescriptions.GetSystemFileReportToPrint(_rp_detail.DocumentType, _rp_detail.ReportType, _rp_detail.ReportGroup);

                                    // One draft is printed for each report row, each with one
                                    // copy.
                                    for (int i = 0; i < _dt_reports.Rows.Count; i++)
                                    {
                                        OrdreStatus = OrdreStatus.Oprettet;
                                        try
                                        {
                                            OrdreStatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);
                                        }
                                        catch (Exception _ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", _ex, "");
                                        }

                                        // The report language comes from the prompt, and the order
                                        // status is read again for each report row.
                                        _language = f1.cb_report.Value.ToString();

                                        ReportEditor rp_class = new ReportEditor(_rp_detail, false, false);

                                        rp_class.PrintOrdreBilagKladde(_rp_detail, _order_id, 1, _language, OrdreStatus);
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            f1.Dispose();
                        }
                        // FakPrompt is created and disposed only after an OK in the first prompt.
                        // The first prompt is disposed on every path that shows it.
                        f.Dispose();
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "salesdb")
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // salesdb needs an active row and exactly one selected row. Otherwise the
                    // connection opens and nothing else happens.
                    if (this.grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                    {

                        remove_tmp_row(true);
                        // The head is saved first, on the shared connection.
                        int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);

                        int _proj_nr = 0;
                        // _proj_nr is the order's BilagsNr, which is passed to the plain order
                        // overview.
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _proj_nr);

                        int _proj_AnnexNo = 0;
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["ProjNr"].Value.ToString(), out _proj_AnnexNo);

                        int _fakturaStamtype_id = 0;
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out _fakturaStamtype_id);

                        FakturaCreatedFrom _fakturacreateFrom = FakturaCreatedFrom.Manuel;
                        // The CreatedFrom integer is cast without a range check. Only Arbejdsordre
                        // with a positive ProjNr can offer the work-order view.
                        _fakturacreateFrom = (FakturaCreatedFrom)_fakturaStamtype_id;

                        bool _funktion_is_ok = false;
                        bool _host_aginst_project = false;
                        // A work-order invoice may show the margin for the whole work order. When
                        // no temporary work-order head exists, the booked one is used
                        // (_host_aginst_project).
                        if (_proj_AnnexNo > 0 && _fakturacreateFrom == FakturaCreatedFrom.Arbejdsordre)
                        {
                            DataTable dt_tmp = new DataTable();
                            dt_tmp = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, _proj_AnnexNo, conn.da);
                            if (dt_tmp.Rows.Count == 0)
                            {
                                dt_tmp = Landaro.DAL.db_work_order_func.get_opghvd(0, _proj_AnnexNo, conn.da); // ARBHVD_TMP
                                _host_aginst_project = true;
                            }

                            // When neither table has a head, the per-invoice view is shown without
                            // asking.
                            if (dt_tmp.Rows.Count > 0)
                            {
                                if (MessageBoxLandaro.Show(
                                        "Valg mulighed", "Denne faktura er tilknyttet en arbejdsordre" +
                                            "\n\nVil du se DB/DG for hele arbejdeordre " + _proj_AnnexNo.ToString() + "?" +
                                            "\n\nJA:  Så vises DB/DG for hele arbejdsordre!" +
                                            "\nNej: Så vises DB/DG kun for denne faktura!"
                                        , MessageBoxButtons.YesNo

                                        , MessageBoxIcon.Question

                                        ) == DialogResult.Yes)
                                {
                                    _funktion_is_ok = true;
                                }
                                else
                                {
                                    _funktion_is_ok = false;
                                }
                            }
                            else
                            {
                                _funktion_is_ok = false;
                            }
                        }
                        
                        // The item table is loaded once into a global cache and reused by the
                        // margin view.
                        if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                        {
                            // This uses _runWaitForm, which the booking branch disposes. Its state
                            // here depends on earlier actions.
                            this._runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                            // Wait - Vent på der hentes i underkaldte...
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList();
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }

                        if (_funktion_is_ok == true && _proj_AnnexNo > 0 && _fakturacreateFrom == FakturaCreatedFrom.Arbejdsordre)
                        {
                            int _metode = 0;
                            ShowDBType _help_type = ShowDBType.ArbejdsOrdre;
                            
                            // _help_type becomes ArbejdsordreTMP when the fallback query was used.
                            if (_host_aginst_project == true) _help_type = ShowDBType.ArbejdsordreTMP;

                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                            {
                                this._runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                // Wait - Vent på der hentes i underkaldte...
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList();
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // The work-order view gets _metode 0 and the annex number.
                            // _checkVareTypeFejl is read after the dialog closes.
                            Functions.Sales_overview f = new
                                Functions.Sales_overview(
                                    _help_type, _proj_AnnexNo,
                                    (int)ReportDocumentType.Workorder, _metode);

                            f.ShowDialog();
                            bool showdb_invalide = f._checkVareTypeFejl;
                            f.Dispose();

                        }
                        else
                        {
                            int _order_no = 0;
                            int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _order_no);
                            ShowDBType _help_type = ShowDBType.Ordre;

                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE") == false)
                            {
                                this._runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);

                                // Wait - Vent på der hentes i underkaldte...
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList();
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            // The order view gets the order's BilagsNr and its head id.
                            Functions.Sales_overview f = new Functions.Sales_overview(_help_type, _proj_nr, (int)ReportDocumentType.OrderBilagkladde, _order_no);
                            f.ShowDialog();
                            bool showdb_invalide = f._checkVareTypeFejl;
                            f.Dispose();
                        }
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "add_to_workorder" && !is_archive)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    // Turning an order into a work order moves it: the work order is created and
                    // the order deleted in one tracked transaction, and both must succeed before
                    // commit.
                    if (this.grid_sales_order_list.ActiveRow != null && this.grid_sales_order_list.ActiveRow.Index != -1)
                    {
                        remove_tmp_row(true);

                        int _Id = 0;
                        // _Id selects the head and lines to convert. _ordreNr is shown in messages
                        // and passed as the source number.
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out _Id);
                        int _ordreNr = 0;
                        int.TryParse(this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _ordreNr);
                        int _resultArbejdsodre_BilagsNr = 0;

                        // Only Yes starts the conversion; No leaves the order as it is.
                        if (MessageBox.Show("Ønsker du at oprette SalgsOrdre (" + _ordreNr + ") som en Arbejdsordre ?", "Salgsordre -> Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        {
                            bool _use_book_flow_optimerede = true;
                            bool _use_stopwatch = false;
                            Stopwatch stopwatch = new Stopwatch();

                            #region Denne knap (Master)
                            if (GlobalVar.MasterInfo.MasterStatus == true)
                            {
                                _use_stopwatch = true;
                                _use_book_flow_optimerede = true;
                                if (MessageBoxLandaroUtil.Show(
                                        "Afslut optimering",
                                        "Vil du teste denne faktura/ordre med optimering?" +
                                        "\n\n[ Ja  ]=Optimeret afsultning" +
                                        "\n[ Nej ]=Normal afsultning"
                                        , System.Windows.Forms.MessageBoxButtons.YesNo

                                        , System.Windows.Forms.MessageBoxIcon.Question

                                        ) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    _use_book_flow_optimerede = true;
                                    if (_use_stopwatch)
                                    {
                                        stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                        String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("START optimeret " + elapsedTime); stopwatch.Start();
                                    }
                                }
                                else
                                {
                                    _use_book_flow_optimerede = false;
                                    if (_use_stopwatch)
                                    {
                                        stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                        String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("START normal " + elapsedTime); stopwatch.Start();
                                    }
                                }
                            }
                            else _use_book_flow_optimerede = true;
                            #endregion Denne knap (Master) - Slut

                            // The two paths read the head through different functions. The lines
                            // always come from db_salgsbilag_func on the shared connection.
                            DataTable dt_H = new DataTable();
                            if (_use_book_flow_optimerede == true)
                                dt_H = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(_Id, conn.da);
                            else if (_use_book_flow_optimerede == false)
                                dt_H = Landaro.DAL.DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(_Id);

                            DataTable dt_L = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_Id, conn.da);

                            // dt_LP is passed empty to both create functions.
                            DataTable dt_LP = new DataTable();
                            #region insert Prompt Data

                            // The tracking started here is either committed or rolled back on
                            // every path below.
                            Landaro.Utilities.SqlTracking.StartTracking();

                            // _returnCode2 is filled by the optimised create call and later names
                            // the work-order lines whose stock is recalculated.
                            int _returnCode2 = 0;
                            bool _result_OK = false;

                            if (_use_book_flow_optimerede == true)
                            {
                                _result_OK = module_functions.create_workorder_from_module(0, ref _resultArbejdsodre_BilagsNr, dt_H, dt_L, dt_LP, WorkOrdreCreatedFrom.Salgsordre, _ordreNr, SqlConnectTranactionsType.Transaktions, ref _returnCode2, true);
                            }
                            else if (_use_book_flow_optimerede == false)
                            {
                                _result_OK = GlobalFunctionsFunc.CreateWorkOrdreFromModule(0, ref _resultArbejdsodre_BilagsNr, dt_H, dt_L, dt_LP, WorkOrdreCreatedFrom.Salgsordre, _ordreNr, SqlConnectTranactionsType.Transaktions);
                            }


                            if (_result_OK)
                            {
                                // Reset so that only a successful delete lets the commit happen.
                                _result_OK = false;
                                // OS - Slet salgsordre
                                if (_use_book_flow_optimerede == true)
                                     _result_OK = Landaro.DAL.db_salgsbilag_func.SletTempBilag(_Id,conn.da);
                                else if (_use_book_flow_optimerede == false)
                                    _result_OK = Landaro.DAL.DBSalgsbilagFunc.Delete_Temp_SalesOrder(_Id);

                                if(_result_OK)
                                {
                                    Landaro.Utilities.SqlTracking.CommitTransAction();

                                    // After commit, the order lines' stock reservations are
                                    // deleted and stock is recalculated for both the old lines and
                                    // the new work-order lines.
                                    if (_use_book_flow_optimerede == true)
                                    {
                                        // Først slettes reservering inventory, og derefter genudregnes de nye
                                        foreach (DataRow _dr in dt_L.Rows) 
                                        {
                                            long _identification_id = 0;
                                            // Only lines with an identification_id above 0 have
                                            // transactions to delete, and the rest are skipped.
                                            long.TryParse(_dr["identification_id"].ToString(), out _identification_id);

                                            if (_identification_id > 0)
                                            {
                                                DataTable dt_inv_trans = new DataTable();
                                                dt_inv_trans = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da);
                                                dt_inv_trans.Clear(); // ikke brugt bare for nemt at have resultat også via da....
                                            }
                                        }

                                        // The optimised path recalculates stock for the old lines
                                        // in one call, and for the new lines through _returnCode2
                                        // and "OPGLIN_TMP".
                                        Landaro.Functions.module_functions.update_inventory_from_inven_transactions(dt_L, conn.da);
                                        Landaro.Functions.module_functions.update_inventory_from_inven_transactions(_returnCode2, "OPGLIN_TMP", conn.da);
                                    }
                                    else if (_use_book_flow_optimerede == false)
                                    {
                                        foreach (DataRow _dr in dt_L.Rows)
                                        {
                                            long _identification_id = 0;
                                            long.TryParse(_dr["identification_id"].ToString(), out _identification_id);

                                            if (_identification_id > 0)
                                            {
                                                DataTable dt_inv_trans = new DataTable();
                                                dt_inv_trans = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, conn.da);
                                                dt_inv_trans.Clear(); // ikke brugt bare for nemt at have resultat også via da....
                                                // The normal path recalculates each line's item
                                                // right after its transactions are deleted, so an
                                                // item on several lines is recalculated each time.
                                                GlobalFunctions.inven_sum_update_from_inven_transactions(_dr["VareNr"].ToString(), conn.da, conn.cn);
                                            }
                                        }
                                    }

                                    if (_use_stopwatch)
                                    {
                                        stopwatch.Stop(); TimeSpan ts = stopwatch.Elapsed;
                                        String elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                                        MessageBox.Show("SLUT CREATE Arbejdsordre " + elapsedTime); stopwatch.Start();
                                    }

                                    if (this.mcTab.SelectedTab.Index != 0)
                                    {
                                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                                    }
                                    this.mcTab.Tabs[0].Enabled = true;
                                    this.mcTab.Tabs[1].Enabled = false;

                                    // Reload, because the converted order is no longer in the
                                    // order list.
                                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                                    {
                                        get_data(conn.da);
                                        get_data_list(grid_sales_order_list.ActiveRow.ListIndex, conn.da);
                                    }
                                    else
                                    {
                                        get_data(conn.da);
                                        get_data_list(-1, conn.da);
                                    }

                                    // The popup shows the order number and the new work-order
                                    // number returned through ref.
                                    MessageBoxLandaro_popup.Show
                                    (ultraDesktopAlert1,
                                    "Opret arbejdsordre", "SalgsOrdre (" + _ordreNr.ToString() + ") er oprettet som Arbejdsordre (" + _resultArbejdsodre_BilagsNr.ToString() + ")",
                                    "SalgsOrdre " + _ordreNr.ToString(), "Nr." + _ordreNr.ToString(),
                                    new System.Drawing.Size(300, 200)
                                    );
                                }
                                else Landaro.Utilities.SqlTracking.RollBackTracking();
                            }
                            else
                            {
                                // A failed create rolls back before any delete is tried.
                                Landaro.Utilities.SqlTracking.RollBackTracking();
                            }

                            #endregion
                        }
                    }
                }
            }

            else if (e.Tool.Key.ToLower() == "documents")
            {
                // The temporary row is removed even when the licence check then refuses to open
                // the dialog.
                remove_tmp_row(true);
                if (LicenseUtils.ModCrm == true)
                {
                    if (this.grid_sales_order_list.ActiveRow != null && this.grid_sales_order_list.ActiveRow.Index >= 0)
                    {
                        // The documents dialog gets the customer number, the order's BilagsNr and
                        // false. historyflow passes the head id and true instead.
                        Documents _doc = new Documents(DocumentFromModule.Salgskontor, DocumentFromSubModule.Salgsbilag,
                            this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                            this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                            false);

                        _doc.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString()
                            + "  - Debitor: " + "(" + this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " +
                            this.grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();


                        _doc.ShowDialog();
                        _doc.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!" + "\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.Tool.Key.ToLower() == "offerdocument" && !is_archive)
            {
                remove_tmp_row(true);
                bool result = false;
                // Each status change saves the head first. Status and FakUdlaest are set only when
                // the status change succeeds, then saved again.
                int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                // A false result only refreshes the status box.
                result = change_orderstatus_tilbud();
                if (result)
                {
                    int _identification_nr = 0;
                    int.TryParse(this.cbOrdreStatus.Value.ToString(), out _identification_nr);
                    DataRow _dr = ((DataRowView)_bs_head.Current).Row;
                    // The row to update is found from the current item of _bs_head, by its index
                    // in the head table.
                    int _rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(_dr);

                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["FakUdlaest"] = 0;
                    // The status text is the enum name of value 1, while new orders use the enum
                    // description. Both forms are stored in OrdreStatus.
                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus"] = System.Enum.GetName(typeof(OrdreStatus), 1);
                    // Example: this branch writes the enum name for value 1 and OrdreStatus_id 1.
                    // orderconfirmation uses 2, orderdeliverynote 3 and orderreadyinvoice 4.
                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus_id"] = 1;

                    int _dummy2 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "id");


                }
                else
                {
                    this.cbOrdreStatus.Refresh();
                }
            }
            else if (e.Tool.Key.ToLower() == "orderconfirmation" && !is_archive)
            {
                remove_tmp_row(true);
                bool result = false;
                // Same save, status change and second save as offerdocument, here with status 2.
                int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

                result = change_orderstatus_ordre();
                if (result)
                {
                    int _identification_nr = 0;
                    int.TryParse(this.cbOrdreStatus.Value.ToString(), out _identification_nr);
                    DataRow _dr = ((DataRowView)_bs_head.Current).Row;
                    int _rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(_dr);

                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["FakUdlaest"] = 0;
                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus"] = System.Enum.GetName(typeof(OrdreStatus), 2);
                    _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus_id"] = 2;

                    int _dummy2 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "id");
                }
                else
                {
                    this.cbOrdreStatus.Refresh();
                }
            }
            else if (e.Tool.Key.ToLower() == "orderpickinglist" && !is_archive)
            {
                remove_tmp_row(true);
                bool result = false;

                int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");
                // Saves, then prints the picking list. The status is not changed here.
                result = print_order_pluk_list();
            }
            else if (e.Tool.Key.ToLower() == "orderdeliverynote" && !is_archive)
            {
                // Unlike the first two status branches, this one saves with the _WOC variants on a
                // shared connection and also updates the lines.
                using (db_conn conn = new db_conn(this.Name))
                {
                    remove_tmp_row(true);
                    bool result = false;

                    int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);
                    result = change_orderstatus_folgeseddel();
                    if (result)
                    {
                        int _identification_nr = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out _identification_nr);
                        DataRow _dr = ((DataRowView)_bs_head.Current).Row;
                        int _rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(_dr);

                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["FakUdlaest"] = 0;
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus"] = System.Enum.GetName(typeof(OrdreStatus), 3);
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus_id"] = 3;

                        int _dummy2 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "id", conn.cn);

                        // A delivery note marks every line as delivered (line_action 3). Lines
                        // with a single stock transaction get line_status 1 and have their stock
                        // recalculated.
                        if (_ds_lines.Tables[_line_table_name].Rows.Count > 0)
                        {
                            long _identification_id = 0;
                            string _vare_no = "";

                            // Every line is visited. The stock step needs an item number and an
                            // identification_id above 0, but line_action 3 is written for every
                            // line.
                            for (int k = 0; k <= _ds_lines.Tables[_line_table_name].Rows.Count - 1; k++)
                            {
                                _vare_no = _ds_lines.Tables[_line_table_name].Rows[k]["VareNr"].ToString();
                                _identification_id = 0;
                                long.TryParse(_ds_lines.Tables[_line_table_name].Rows[k]["identification_id"].ToString(), out _identification_id);

                                if (_identification_id > 0 && _vare_no != "")
                                {
                                    // The form field _dt_inven_transact is cleared and then
                                    // replaced by the query result for this line.
                                    _dt_inven_transact.Clear();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);
                                    // Only an exact single transaction is updated; none or several
                                    // are left as they are.
                                    if(_dt_inven_transact.Rows.Count == 1)
                                    {
                                        _dt_inven_transact.Rows[0]["line_status"] = 1;
                                        // The single transaction is saved with line_status 1, then
                                        // the item's stock totals are recalculated.
                                        DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", conn.cn);
                                        GlobalFunctions.inven_sum_update_from_inven_transactions(_vare_no, conn.da, conn.cn);
                                    }                                    
                                }

                                _ds_lines.Tables[_line_table_name].Rows[k]["line_action"] = 3;
                                // Each line is saved by its index k right after line_action is
                                // set.
                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], k, 1, true, "id", conn.cn);

                            }
                        }
                    }
                    else
                    {
                        this.cbOrdreStatus.Refresh();
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "orderreadyinvoice" && !is_archive)
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    remove_tmp_row(true);
                    bool result = false;

                    int _dummy = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", conn.cn);

                    result = change_orderstatus_fak_readout();
                    if (result)
                    {
                        int _identification_nr = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out _identification_nr);
                        DataRow _dr = ((DataRowView)_bs_head.Current).Row;
                        int _rowIndex = _ds_head.Tables[_head_table_name].Rows.IndexOf(_dr);

                        // Only "ready for invoice" sets FakUdlaest to 1; the other status changes
                        // reset it to 0.
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["FakUdlaest"] = 1;
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus"] = System.Enum.GetName(typeof(OrdreStatus), 4);
                        _ds_head.Tables[_head_table_name].Rows[_rowIndex]["OrdreStatus_id"] = 4;

                        int _dummy2 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "id", conn.cn);
                    }
                    else
                    {
                        this.cbOrdreStatus.Refresh();
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "historyflow" && !is_archive)
            {
                remove_tmp_row(true);
                // historyflow needs the ModDebOrder licence, while documents needs ModCrm.
                if (LicenseUtils.ModDebOrder == true)
                {
                    if (this.grid_sales_order_list.ActiveRow != null && this.grid_sales_order_list.ActiveRow.Index >= 0)
                    {
                        // The history dialog gets the head id and true, while documents passes
                        // BilagsNr and false.
                        DocumentsHistory _doc = new DocumentsHistory(DocumentFromModule.Salgskontor, DocumentFromSubModule.Salgsbilag,
                            this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                            this.grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(),
                            true);

                        _doc.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + this.grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString()
                            + "  - Debitor: " + "(" + this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " +

                            this.grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                        _doc.ShowDialog();
                        _doc.Dispose();
                    }
                    else
                    {
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!" + "\n\nKontakt din LANDARO forhandler for yderligere information", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.Tool.Key.ToLower() == "showposter")
            {
                // With no active row nothing happens, and remove_tmp_row runs only when there is
                // one.
                if (this.grid_sales_order_list.ActiveRow != null)
                {
                    remove_tmp_row(true);
                    // Customer entries are shown only when the order has a customer number.
                    if (this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                    {
                        // The entries form opens for the customer number with the kind "Debitor"
                        // and shows that number in its title.
                        ShowPosterFormKladde _poster = new ShowPosterFormKladde(this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor");
                        _poster.Text = "Debitor poster tilhørende konto "
                            + this.grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        _poster.ShowDialog();
                        _poster.Dispose();

                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "search")
            {
                // The search is handled entirely by SearchItem.
                SearchItem();
            }
            else if(e.Tool.Key.ToLower() == "localmenu")
            {
                // Toggles the local menu and moves focus to whichever panel stays visible.
                if(local_menu_splitter.Collapsed == true)
                {
                    // Example: a collapsed menu opens and gets focus, and an open menu collapses
                    // and gives focus to the order list.
                    local_menu_splitter.Collapsed = false;
                    local_menu.Focus();
                }
                else
                {
                    local_menu_splitter.Collapsed = true;
                    grid_sales_order_list.Focus();
                }
            }
        }
    }
}
