/*
 * Creates a new sales document header when an add command is chosen on the sales order form, fills
 * each column of a new row in the form's header table from one debitor, writes that row to the
 * database and then loads it into the editor. The debitor comes from a search dialog when the
 * form's debitor field is empty, or from that field when it is already set. The two paths build
 * the row the same way, but differ in a few columns, fallbacks and type conversions. Both paths
 * share the form's header dataset, binding source, currency fields, tax-code and payment tables,
 * and one database connection held for the whole call. Toolbar tools and the line grid are turned
 * off at the start, and the cancel paths turn them back on and return the tab control to its first
 * tab.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using FastReport;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuClass = MenuToolLib.MenuClass;
using sp_funcs = Landaro.Functions.multi_objects;
using DbFuncs = ToolLib.DbFunctionsAll;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// ToolClick
        /// </summary>
        /// <param name="ButtonClicked">Navn på det menu-punkt brugeren har valgt</param>
        private void ToolClick_add(string ButtonClicked)
        {
            // One connection wrapper, created with the form's name, serves every lookup, the
            // insert and the closing IndlaesBilag call. It is disposed when this block ends, so
            // IndlaesBilag must finish its work with it before the method returns.
            using (db_conn sqlDal = new db_conn(this.Name))
            {
                // Each radio button is cleared with its CheckStateChanged handler detached and
                // then reattached. This resets the option for the new document without running
                // that handler's own logic. Without the detach, setting Checked to false on a
                // checked button would fire the handler in the middle of creating the header.
                rbNotDetailInvoice.CheckStateChanged -= new EventHandler(rbNotDetailInvoice_CheckStateChanged);
                rbNotDetailInvoice.Checked = false;
                rbNotDetailInvoice.CheckStateChanged += new EventHandler(rbNotDetailInvoice_CheckStateChanged);
                rb_no_excise_tax.CheckStateChanged -= new EventHandler(rb_no_excise_tax_CheckStateChanged);
                rb_no_excise_tax.Checked = false;
                rb_no_excise_tax.CheckStateChanged += new EventHandler(rb_no_excise_tax_CheckStateChanged);
                // Every named tool is passed in the second list and none in the first. The cancel
                // branches further down call the same helper with add, delline, indlæs and the
                // other browsing tools moved back into the first list, and book, udlæs, print
                // draft and ordreflow left in the second.
                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", ultraToolbarsManager1);
                // The line grid stays disabled while the header row is built. Both the create path
                // and the cancel paths set it back to enabled before leaving.
                GridLines.Enabled = false;
                // An empty debitor field means the user must pick a debitor in a search dialog.
                // The else branch handles a debitor number that was set on the form beforehand.
                if (this._debitor_no == "")
                {
                    // The value assigned here is overwritten with the company's standard VAT code
                    // before it is used as the key for the VAT account lookup.
                    int pm_eksportmoms_aktiv = 0;
                    DialogResult result = DialogResult.None;


                    // This local variable has the same name as the form field and hides it for the
                    // rest of this branch, so every use of _debitor_no below refers to the search
                    // result, not the field. The result variable passed by ref tells whether the
                    // search was confirmed.
                    string _debitor_no =
                        F5_search.search_of_debitor("", ref result, "sales_order_form.cs add", false);

                    // Only an OK result continues. Any other dialog result goes to the else
                    // branch, which restores the toolbar, closes alerts and returns to the first
                    // tab.
                    if (result == DialogResult.OK)
                    {

                        string debitor_no = _debitor_no;
                        // Only the first row of the result is read below. A result with zero rows
                        // runs none of the code inside this branch.
                        DataTable dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, sqlDal.da);

                        if (dt_debitor.Rows.Count != 0)
                        {
                            Boolean _blocked = false;
                            // A DBNull Blocked value counts as not blocked. If the stored text
                            // does not parse as a boolean, TryParse leaves _blocked false, so only
                            // a value that parses as true triggers the warning.
                            if (dt_debitor.Rows[0]["Blocked"] != DBNull.Value)
                                Boolean.TryParse(dt_debitor.Rows[0]["Blocked"].ToString(), out _blocked);
                            else
                                _blocked = false;

                            bool ok = true;
                            string debitorno = dt_debitor.Rows[0]["DebitorNr"].ToString();
                            string debitornavn = dt_debitor.Rows[0]["Navn"].ToString();
                            if (_blocked)
                            {
                                // A blocked debitor is not refused outright. The user can answer
                                // Yes to continue or No to cancel, and ok carries that choice to
                                // the check below. The message also says the debitor must be
                                // opened again for the warning to stop.
                                if (MessageBox.Show(
                                        @"Debitor " + debitorno + @" " + debitornavn + @" er spærret!" +
                                        "\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!",
                                        @"www.vendor.example",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                                    DialogResult.Yes)
                                {
                                    ok = true;
                                }
                                else
                                {
                                    ok = false;
                                }
                            }
                            else if (!_blocked)
                            {
                                ok = true;
                            }

                            if (ok == true)
                            {
                                // A non-empty popup note on the debitor is shown as a desktop
                                // alert titled with the debitor number and name. The alert is only
                                // a notice and does not stop the creation.
                                if (dt_debitor.Rows[0]["PopupNotat"].ToString() != "")
                                {
                                    string popupmsg = dt_debitor.Rows[0]["PopupNotat"].ToString();
                                    string debnavn = dt_debitor.Rows[0]["Navn"].ToString();
                                    Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header,
                                        "Debitor/faktura BEMÆRK!", popupmsg, "(" + debitor_no + ")  " + debnavn,
                                        debitor_no);
                                }

                                // The document type is taken from the sales order kind and stored
                                // on the row as BilagsType. The document number stays 0 unless
                                // that integer matches one of the cases below.
                                int _bilagstype = (int)BilagsArter.OrdreArt.Salg;
                                int _bilagsnr = 0;
                                // Every listed case draws the next number from the same
                                // "Temp"/"Salg" number series. The result is therefore the same
                                // whichever case matches, and only a value matching none of them
                                // keeps _bilagsnr at 0.
                                switch (_bilagstype) // Bilagstype som start (...Bilagsnumre og AM er ens!!)
                                {
                                    case (int)BilagsArter.Bilagstype.Bilag:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    case (int)BilagsArter.Bilagstype.IndBetaling:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    case (int)BilagsArter.Bilagstype.UdBetaling:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    case (int)BilagsArter.Bilagstype.PurBilag:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    case (int)BilagsArter.Bilagstype.Rykker:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    case (int)BilagsArter.Bilagstype.Salg:
                                        _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                        break;
                                    default:
                                        break;
                                }

                                // The delivery address is resolved into fak_leveringsadresse, and
                                // has_row records whether its first row may be copied. With zero
                                // stored addresses has_row stays false. With one address that row
                                // is used. With more than one, a picker dialog decides.
                                DataTable fak_leveringsadresse = new DataTable();
                                bool has_row = false;
                                try
                                {
                                    DataTable dt_debitorer_leveringsadresser =
                                        db_addresses_func.get_address_by_type(debitor_no, "debitor",
                                            Landaro.Utilities.AddresseTypes.Leveringsadresse,
                                            sqlDal.da);
                                    // The copy is taken before the count check, so with zero
                                    // addresses fak_leveringsadresse ends up as an empty table
                                    // with the same columns.
                                    fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                    if (dt_debitorer_leveringsadresser.Rows.Count >= 1)
                                    {
                                        if (dt_debitorer_leveringsadresser.Rows.Count > 1)
                                        {
                                            // With several delivery addresses the user picks one
                                            // in a modal AddressesForm, filtered to this debitor
                                            // and the delivery-address type.
                                            AddressesForm addresseForm =
                                                new AddressesForm(debitor_no, "debitor",
                                                    Convert.ToInt32(Landaro.Utilities.AddresseTypes.Leveringsadresse));
                                            // has_row is cleared and the table emptied before the
                                            // result is checked. This way, cancelling or
                                            // confirming without an active row leaves an empty
                                            // delivery address rather than the first stored one.
                                            DialogResult dr_forw = addresseForm.ShowDialog();
                                            has_row = false;
                                            fak_leveringsadresse.Clear();
                                            if (dr_forw == DialogResult.OK)
                                            {
                                                // Only the address_id of the grid's active row is
                                                // read back, and the full address is fetched again
                                                // by that id. That fetch result replaces the table
                                                // entirely.
                                                if (addresseForm.gridDebitor.ActiveRow != null)
                                                {
                                                    fak_leveringsadresse =
                                                        db_addresses_func.get_addresse_by_id(
                                                            addresseForm.gridDebitor.ActiveRow.Cells["addresse_id"]
                                                                .Value.ToString(), "debitor", sqlDal.da);
                                                    has_row = true;
                                                }
                                                else
                                                {
                                                    has_row = false;
                                                }
                                            }

                                            // A form shown with ShowDialog is not disposed when it
                                            // closes, so it is disposed here once its active row
                                            // has been read.
                                            addresseForm.Dispose();
                                        }
                                        else
                                        {
                                            has_row = true;
                                            fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                        }
                                    }
                                }
                                catch
                                {
                                }

                                // The row is created from the header table's schema but not yet
                                // added. All columns are filled in memory first, and the row only
                                // joins the table, and so the grid, once it is complete.
                                DataRow row = _ds_heads_list.Tables[_head_table_name].NewRow();
                                row["Company"] = GlobalVar.ActiveId;
                                row["BilagsType"] = _bilagstype;
                                row["BilagsNr"] = _bilagsnr;
                                row["Locked"] = false;
                                row["LockedBy"] = "";
                                row["BilagsDato"] = DateTime.Now.Date;
                                // BilagsDato, the due date and the delivery date all start as
                                // today's date without a time part. The payment-term block further
                                // down assigns the due date again.
                                row["ForFaldsDato"] = DateTime.Now.Date;
                                row["LeveringsDato"] = DateTime.Now.Date;
                                row["FakKundeNr"] = dt_debitor.Rows[0]["DebitorNr"].ToString();
                                // When the form carries CRM information, the billing name,
                                // contact, address, city and both e-mail columns come from that
                                // object instead of the debitor record. The debitor number,
                                // country and group still come from the debitor.
                                if (this._crm_info != null)
                                {
                                    row["FakKundeNavn"] = this._crm_info.Name;
                                    row["FakKundeAtt"] = this._crm_info.Contact;
                                    row["FakKundeAdr1"] = this._crm_info.Address1;
                                    row["FakKundeAdr2"] = this._crm_info.Address2;
                                    row["FakKundePostNr"] = this._crm_info.ZipCode;
                                    row["FakKundeBy"] = this._crm_info.City;
                                    row["PDFEmail"] = this._crm_info.Email;
                                    row["email_s_offer"] = this._crm_info.Email;
                                }
                                else
                                {
                                    // Each debitor value is turned into a string here, so a DBNull
                                    // in the debitor record becomes an empty string. The two
                                    // e-mail columns are copied raw and can stay DBNull.
                                    row["FakKundeNavn"] = dt_debitor.Rows[0]["Navn"].ToString();
                                    row["FakKundeAtt"] = dt_debitor.Rows[0]["Kontakt"].ToString();
                                    row["FakKundeAdr1"] = dt_debitor.Rows[0]["Adresse1"].ToString();
                                    row["FakKundeAdr2"] = dt_debitor.Rows[0]["Adresse2"].ToString();
                                    row["FakKundePostNr"] = dt_debitor.Rows[0]["PostNr"].ToString();
                                    row["FakKundeBy"] = dt_debitor.Rows[0]["Bynavn"].ToString();
                                    row["PDFEmail"] = dt_debitor.Rows[0]["PDFMail"];
                                    row["email_s_offer"] = dt_debitor.Rows[0]["email_s_offer"];
                                }

                                row["FakKundeLand"] = dt_debitor.Rows[0]["Land"].ToString();
                                row["FakKundeGruppe"] = dt_debitor.Rows[0]["Gruppe"].ToString();
                                // The finance account and dimension columns on the billing side
                                // always start empty on a new header.
                                row["FakKundeFinansKonto"] = "";
                                row["FakKundeDim"] = "";
                                // When has_row is true, the first row of fak_leveringsadresse
                                // supplies name, att, address, zip code and city. In this path the
                                // delivery e-mail, phone and mobile columns are not assigned.
                                if (has_row)
                                {
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = fak_leveringsadresse.Rows[0]["name"];
                                    row["LevKundeAtt"] = fak_leveringsadresse.Rows[0]["att"];
                                    row["LevKundeAdr1"] = fak_leveringsadresse.Rows[0]["addr_1"];
                                    row["LevKundeAdr2"] = fak_leveringsadresse.Rows[0]["addr_2"];
                                    row["LevKundePostNr"] = fak_leveringsadresse.Rows[0]["zipcode"];
                                    row["LevKundeBy"] = fak_leveringsadresse.Rows[0]["city"];
                                    row["LevKundeGruppe"] = 0;
                                }
                                else if (!has_row)
                                {
                                    // Without a chosen delivery address, every delivery text
                                    // column is set to an empty string rather than left at the
                                    // column default. The delivery group is set to 0 in both
                                    // cases.
                                    row["LevKundeNr"] = "";
                                    row["LevKundeNavn"] = "";
                                    row["LevKundeAtt"] = "";
                                    row["LevKundeAdr1"] = "";
                                    row["LevKundeAdr2"] = "";
                                    row["LevKundePostNr"] = "";
                                    row["LevKundeBy"] = "";
                                    row["LevKundeGruppe"] = 0;
                                }

                                row["Levering"] = "";
                                row["OrdreNr"] = 0;
                                row["DebPrisKode"] = dt_debitor.Rows[0]["SalgPrisKode"].ToString();
                                row["Dim"] = dt_debitor.Rows[0]["Dim"].ToString();

                                // An empty currency on the debitor falls back to the company's
                                // standard currency. For example, a debitor with no Valuta set
                                // gets GlobalVar.ActiveStdValuta, and that label goes into the
                                // form's currency box and the row.
                                _valuta_label = dt_debitor.Rows[0]["Valuta"].ToString() != ""
                                    ? dt_debitor.Rows[0]["Valuta"].ToString()
                                    : GlobalVar.ActiveStdValuta;
                                // Out parameters must be assigned by the called method, so these
                                // preset values only remain if ExistValutaGetKurs throws. The
                                // currency table is passed in and also handed back through an out
                                // parameter, so the form's _dt_currency can be replaced by the
                                // call.
                                _valuta_kurs = 100.00M;
                                _valuta_kurs_decimal = 1.00M;
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency,
                                    out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                tbValutaInvoice.Text = _valuta_label;
                                row["Valuta"] = _valuta_label;
                                row["Kurs"] = _valuta_kurs;
                                // The VAT account is looked up by the company's standard VAT code
                                // together with the order currency, not by the debitor's own
                                // MomsKode.
                                pm_eksportmoms_aktiv = GlobalVar.ActiveStdMomsKode;

                                row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                                row["MomsKode"] = dt_debitor.Rows[0]["MomsKode"].ToString();

                                var _vat_account = new DataTable();
                                // Exactly one matching VAT account row is needed to take its rate.
                                // Zero or several rows give a rate of 0.00.
                                _vat_account = db_VAT_accounts_func.get_VAT_account(pm_eksportmoms_aktiv,
                                    _valuta_label, sqlDal.da);
                                if (_vat_account.Rows.Count == 1)
                                {
                                    try
                                    {
                                        // The debitor's MomsKode, as stored in the row, decides
                                        // whether the account rate applies. For example, code 1
                                        // with an account rate of 25 gives MomsPct 25, and code 0
                                        // gives 0.00. If the cast or the rate read throws, the
                                        // catch sets 0.00.
                                        if ((int)row["MomsKode"] > 0)
                                        {
                                            row["MomsPct"] = (decimal)_vat_account.Rows[0]["MomsPct"];
                                        }
                                        else
                                        {
                                            row["MomsPct"] = 0.00M;
                                        }
                                    }
                                    catch
                                    {
                                        row["MomsPct"] = 0.00M;
                                    }
                                }
                                else
                                {
                                    row["MomsPct"] = 0.00M;
                                }

                                // This second VAT step can override MomsPct from above. It runs
                                // only when the header table has a tax_code column and the form's
                                // tax-code table holds at least one row.
                                var _tax_code_tmp = new DataTable("tax_code_tmp");
                                int tax_code = 0;
                                decimal vat_rate = 0.00M;


                                if (GlobalFunctionsFunc.ContainColumn("tax_code",
                                        this._ds_heads_list.Tables[this._head_table_name]) &&
                                    this._dt_tax_code.Rows.Count > 0)
                                {
                                    // Copying and then clearing gives an empty table with the
                                    // tax-code schema. It is replaced by the lookup result once a
                                    // positive code is found.
                                    _tax_code_tmp = this._dt_tax_code.Copy();
                                    _tax_code_tmp.Clear();

                                    if (dt_debitor.Rows[0]["vat_code"] != null)
                                    {
                                        // If vat_code does not parse, tax_code stays 0 and 0 is
                                        // written to the row. In that case MomsPct keeps the value
                                        // set from the VAT account.
                                        int.TryParse(dt_debitor.Rows[0]["vat_code"].ToString(), out tax_code);
                                        row["tax_code"] = tax_code;

                                        // Only a positive tax code is looked up in the form's
                                        // cached tax-code table; no database call is made here.
                                        if (tax_code > 0)
                                        {
                                            _tax_code_tmp =
                                                db_tax_code_func.get_tax_code_from_table(this._dt_tax_code,
                                                    tax_code);
                                            // When the lookup returns null, MomsPct keeps the
                                            // VAT-account value. A non-null result always
                                            // overwrites MomsPct, even with 0.00 when no single
                                            // matching row exists.
                                            if (_tax_code_tmp != null)
                                            {
                                                // A single matching row supplies vat_rate. If that
                                                // text does not parse, vat_rate stays 0.00. Zero or
                                                // several rows also give 0.00.
                                                if (_tax_code_tmp.Rows.Count == 1)
                                                    decimal.TryParse(_tax_code_tmp.Rows[0]["vat_rate"].ToString(),
                                                        out vat_rate);
                                                else
                                                    vat_rate = 0.00M;

                                                string vat_import_account = "";
                                                // A non-empty import offset account marks the code
                                                // as import VAT. For example, a code with rate 25
                                                // and an offset account gives MomsPct 0.00, while
                                                // the same code without the account gives 25.
                                                if (_tax_code_tmp.Rows.Count > 0 &&
                                                    _tax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                    vat_import_account =
                                                        _tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                                if (vat_import_account != "")
                                                    row["MomsPct"] =
                                                        0.00M; //do not include vat for 'import vat'
                                                else
                                                    row["MomsPct"] = vat_rate;
                                            }
                                        }
                                    }
                                }

                                // Payment terms come from the debitor's Betalingskode. Any
                                // exception in this block, whether from parsing, the direct int
                                // cast or the two lookups, sends all three payment columns to the
                                // fallback values in the catch.
                                try
                                {
                                    string _payment_text = "";
                                    DateTime dueDate = System.DateTime.Today;
                                    // The payment code is parsed as text for the lookups, and the
                                    // same field is also cast straight to int for the row. A
                                    // stored value that is not an int, or an empty code, ends in
                                    // the catch.
                                    int paytextno = int.Parse(dt_debitor.Rows[0]["Betalingskode"].ToString());
                                    _payment_text = @global.get_payment_text(paytextno, _dt_payment);
                                    row["BetalBetNr"] = (int)dt_debitor.Rows[0]["Betalingskode"];
                                    row["BetalBetTxt"] = _payment_text;
                                    // The due date is worked out from the payment code with today
                                    // as the start date, replacing the plain today's date assigned
                                    // earlier.
                                    row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paytextno, System.DateTime.Today);
                                }
                                catch
                                {
                                    // -1 in BetalBetNr marks a header whose payment code could not
                                    // be read; the text is empty and the due date is today.
                                    row["BetalBetNr"] = -1;
                                    row["BetalBetTxt"] = "";
                                    row["ForfaldsDato"] = System.DateTime.Today;
                                }

                                // A new header has no lines yet, so subtotal, freight, VAT base,
                                // VAT, total and weight all start at zero. Only the fixed discount
                                // percentage is carried over from the debitor.
                                row["Subtotal"] = 0.00M;
                                decimal bundrabatpct = 0.00M;
                                // A missing or non-numeric FixedDiscountProcent gives a discount
                                // of 0.00 rather than an error.
                                decimal.TryParse(dt_debitor.Rows[0]["FixedDiscountProcent"].ToString(), out bundrabatpct);
                                row["BundRabatPct"] = bundrabatpct;
                                row["Fragt"] = 0.00M;
                                row["Momspligtigt"] = 0.00M;
                                row["Moms"] = 0.00M;
                                row["Ialt"] = 0.00M;
                                row["Alfa1"] = "";
                                row["Alfa2"] = "";
                                row["Alfa3"] = "";
                                row["Alfa4"] = "";
                                row["Alfa5"] = "";
                                row["VægtIalt"] = 0.00M;
                                // Transaction kind "F" is set on every new header in both paths,
                                // and the transport method is copied from the debitor's Tekst7
                                // column.
                                row["TransaktionsArt"] = "F";
                                row["TransportMåde"] = dt_debitor.Rows[0]["Tekst7"].ToString();
                                row["ProjNr"] = 0;
                                row["KontantRabat"] = 0.00M;
                                row["EkspNr"] = "";
                                row["Kasse"] = "";
                                row["PBSNr"] = "";
                                row["EDato"] = DateTime.Now;
                                row["email_s_order"] = dt_debitor.Rows[0]["email_s_order"];
                                row["email_s_delivery_note"] = dt_debitor.Rows[0]["email_s_delivery_note"];
                                row["email_s_book"] = dt_debitor.Rows[0]["email_s_book"];
                                row["Betalingskontrol"] = "";
                                row["FIK_ID"] = "";
                                row["EANNr"] = dt_debitor.Rows[0]["EANNr"];
                                row["EANKontakt"] = dt_debitor.Rows[0]["EANKontakt"];
                                row["KundeReference"] = dt_debitor.Rows[0]["KundeReference"];
                                // Convert.ToString turns DBNull into an empty string, so both a
                                // missing and an empty order reference go to the fallback below.
                                string tmp_ordrereference = Convert.ToString(dt_debitor.Rows[0]["OrdreReference"]);
                                if (String.IsNullOrEmpty(tmp_ordrereference))
                                {
                                    string tmpordk = "";
                                    // The fallback order reference is the initials of the current
                                    // employee when an employee id is set and found. Otherwise it
                                    // is the current user name. For example, employee id 0 always
                                    // gives GlobalVar._CurrentUser.
                                    if (GlobalVar._CurrentMedarbejderId != 0)
                                    {
                                        DataTable dt_medarbejderid = db_employees_func.get_employee_by_id(
                                            GlobalVar._CurrentMedarbejderId,
                                            sqlDal.da);
                                        if (dt_medarbejderid.Rows.Count > 0)
                                            tmpordk = Convert.ToString(dt_medarbejderid.Rows[0]["Initials"]);
                                        else
                                            tmpordk = GlobalVar._CurrentUser;
                                    }
                                    else
                                        tmpordk = GlobalVar._CurrentUser;

                                    row["OrdreReference"] = tmpordk;
                                }
                                else
                                    row["OrdreReference"] = dt_debitor.Rows[0]["OrdreReference"];

                                row["FinansKontoNo"] = dt_debitor.Rows[0]["FinansKontoNo"];

                                // Each delivery flag is parsed from its text with
                                // Boolean.TryParse, which only accepts "True" or "False" in any
                                // letter case. A value such as "1" or DBNull therefore counts as
                                // false.
                                Boolean pdf_strToBool = false;
                                Boolean.TryParse(dt_debitor.Rows[0]["PDF"].ToString(), out pdf_strToBool);
                                row["PDFViaEmail"] = pdf_strToBool;

                                Boolean oio_strToBool = false;
                                Boolean.TryParse(dt_debitor.Rows[0]["OIO_invoice"].ToString(), out oio_strToBool);
                                row["OIO_invoice"] = oio_strToBool;

                                Boolean print_invoice_strToBool = false;
                                Boolean.TryParse(dt_debitor.Rows[0]["print_invoice"].ToString(),
                                    out print_invoice_strToBool);
                                row["print_invoice"] = print_invoice_strToBool;

                                //make sure to save at least one once!
                                if (!pdf_strToBool && !oio_strToBool && !print_invoice_strToBool)
                                {
                                    // For example, a debitor with PDF "False", an empty
                                    // OIO_invoice and print_invoice "False" ends up with
                                    // print_invoice true, so the document has at least one way
                                    // out.
                                    print_invoice_strToBool = true;
                                    row["print_invoice"] = print_invoice_strToBool;
                                }

                                // new OrdreStatus() is the enum's default value, which is kept
                                // when ButtonClicked matches none of the four add commands.
                                OrdreStatus _os = new OrdreStatus();
                                if (ButtonClicked == "addoffer")
                                    _os = OrdreStatus.Tilbud;
                                else if (ButtonClicked == "addorder")
                                    _os = OrdreStatus.Ordre;
                                else if (ButtonClicked == "adddeliverynote")
                                    _os = OrdreStatus.Følgeseddel;
                                else if (ButtonClicked == "addinvoice")
                                    _os = OrdreStatus.Bogført;

                                // The status is stored twice, as the enum's description text and
                                // as its integer value, and both must be written so that the two
                                // columns match.
                                row["OrdreStatus"] = SystemEnums.GetDescription(_os);
                                row["OrdreStatus_id"] = (int)_os;
                                // A header created from CRM data is marked with CreatedFrom 10 and
                                // carries the CRM contact and activity ids. Otherwise all three
                                // columns are 0.
                                if (this._crm_info != null)
                                {
                                    row["CreatedFrom"] = 10;
                                    row["hvd_id"] = this._crm_info.crm_contacts_id;
                                    row["hvd_id_tmp"] = this._crm_info.crm_activitys_id;
                                }
                                else
                                {
                                    row["CreatedFrom"] = 0;
                                    row["hvd_id"] = 0;
                                    row["hvd_id_tmp"] = 0;
                                }

                                // The RV total columns start at zero alongside the ordinary totals
                                // above.
                                row["SubtotalRV"] = 0.00M;
                                row["MomspligtigtRV"] = 0.00M;
                                row["MomsRV"] = 0.00M;
                                row["IaltRV"] = 0.00M;
                                // Creation time and the current user id are stamped here. The
                                // modified date and modified-by columns stay DBNull until the
                                // header is changed later.
                                row["c_date"] = DateTime.Now;
                                row["c_by"] = GlobalVar._CurrentUserId;
                                row["m_date"] = DBNull.Value;
                                row["m_by"] = DBNull.Value;

                                // The non-detailed invoice settings start off: the flag is false,
                                // the line text is empty and the amount is 0.00, which matches the
                                // radio button cleared at the start of the method.
                                row["invoice_type"] = 0;
                                row["popuptext_invoice"] = "";
                                row["is_not_detail_invoice"] = false;
                                row["not_detail_line_text"] = "";
                                row["not_detail_line_amount"] = 0.00M;
                                row["not_detail_line_date"] = DateTime.Now;
                                int order_processing = 0; //0-not in process, 1-already being processed by user
                                row["order_processing"] = order_processing;

                                row["delivery_id"] = dt_debitor.Rows[0]["delivery_id"];
                                // An empty or DBNull sales person on the debitor is stored as 0.
                                // Any other value is copied as it is.
                                row["sales_person"] = String.IsNullOrEmpty(Convert.ToString(dt_debitor.Rows[0]["sales_person"])) ? 0 : dt_debitor.Rows[0]["sales_person"];

                                row["SECVR"] = dt_debitor.Rows[0]["SECVR"];
                                row["LevSECVR"] = "";
                                // The delivery VAT number and delivery country start empty, while
                                // the billing VAT number is copied from the debitor. A proforma
                                // number from the "Proforma"/"Salg" series is then drawn; only
                                // this search path assigns one.
                                row["LevKundeLand"] = "";

                                //add proforma no
                                row["ProFormaNo"] = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");

                                // Adding the row makes it appear in the bound grid. The next lines
                                // take the grid's last row as the new one, so they depend on the
                                // grid listing the new row last.
                                _ds_heads_list.Tables[_head_table_name].Rows.Add(row);
                                // Activating the last grid row moves the binding source's current
                                // item to that row. The Current read below relies on this to find
                                // the row just added.
                                this.grid_sales_order_list.Rows[this.grid_sales_order_list.Rows.Count - 1].Activate();
                                this.grid_sales_order_list.Rows[this.grid_sales_order_list.Rows.Count - 1].Selected =
                                    true;
                                grid_sales_order_list.Refresh();

                                DataRowView dtRow = (DataRowView)_bs_heads_list.Current;
                                // The row's position in the header table, not in the grid, is kept
                                // in _row_index and passed to the insert, so the insert writes
                                // exactly this row.
                                _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dtRow.Row);

                                //insert into db:
                                int result_kladde = DbFuncs.DoInsert_WOC( _ds_heads_list.Tables[_head_table_name],
                                    _row_index, 1, true, sqlDal.cn);

                                // The line grid is enabled again only once the header exists in
                                // the database, so lines can be entered against a saved header.
                                GridLines.Enabled = true;

                                // IndlaesBilag receives the same connection wrapper and loads the
                                // new header into the editor before that connection is disposed.
                                IndlaesBilag(sqlDal);

                            }
                            else
                            {
                                // Cancel after the blocked-debitor prompt: the line grid and
                                // browsing tools come back, editing tools stay in the second list,
                                // and any open desktop alerts are closed.
                                GridLines.Enabled = true;
                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();
                                // When a tab other than the first is selected, the second tab is
                                // disabled and both the selected and the active tab are set back
                                // to the first, so the user ends up on the first tab.
                                if (mcTabMain.SelectedTab.Index != 0)
                                {
                                    mcTabMain.Tabs[1].Enabled = false;
                                    mcTabMain.Tabs[0].Enabled = true;
                                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                }
                            }
                        }
                    }
                    else
                    {
                        // A cancelled or failed debitor search restores the same toolbar and tab
                        // state as a refused blocked debitor, without creating anything.
                        MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                        if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                            mcTabMain.Tabs[1].Enabled = false;
                            mcTabMain.Tabs[0].Enabled = true;
                            mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }
                        GridLines.Enabled = true;
                    }
                }
                else if (this._debitor_no != "") //Leveres fra Debitorstamkort
                {
                    int pm_eksportmoms_aktiv = 0;
                    DataTable dt_debitor = new DataTable();
                    // Unlike the search path, this path needs exactly one matching debitor row.
                    // Zero or several rows go to the cancel handling at the end.
                    dt_debitor = db_debitor_func.get_debitor_by_debitor_no(this._debitor_no, sqlDal.da);

                    if (dt_debitor.Rows.Count == 1)
                    {
                        string debitor_no = this._debitor_no;
                        Boolean _blocked = false;
                        if (dt_debitor.Rows[0]["Blocked"] != DBNull.Value)
                            Boolean.TryParse(dt_debitor.Rows[0]["Blocked"].ToString(), out _blocked);
                        else
                            _blocked = false;

                        bool ok = true;
                        // The warning text uses the form's debitor number rather than the number
                        // column in the record.
                        string debitorno = this._debitor_no;
                        string debitornavn = dt_debitor.Rows[0]["Navn"].ToString();
                        if (_blocked)
                        {
                            if (MessageBox.Show(@"Debitor " + debitorno + @" " + debitornavn + @" er spærret!" +
                                                "\n\nVil du oprette faktura?\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!",
                                    @"www.vendor.example",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                ok = true;
                            }
                            else
                            {
                                ok = false;
                            }
                        }
                        else if (!_blocked)
                        {
                            ok = true;
                        }

                        if (ok == true)
                        {
                            if (dt_debitor.Rows[0]["PopupNotat"].ToString() != "")
                            {
                                string popupmsg = dt_debitor.Rows[0]["PopupNotat"].ToString();
                                string debnavn = dt_debitor.Rows[0]["Navn"].ToString();
                                Landaro.Functions.GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header,
                                    "Debitor/faktura BEMÆRK!", popupmsg, "(" + debitor_no + ")  " + debnavn, debitor_no);
                            }

                            // As in the search path, each case uses the "Temp"/"Salg" number
                            // series, so the case only decides whether a number is drawn at all.
                            int _bilagstype = (int)BilagsArter.OrdreArt.Salg;
                            int _bilagsnr = 0;
                            switch (_bilagstype) // Bilagstype som start (...Bilagsnumre og AM er ens!!)
                            {
                                case (int)BilagsArter.Bilagstype.Bilag:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                case (int)BilagsArter.Bilagstype.IndBetaling:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                case (int)BilagsArter.Bilagstype.UdBetaling:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                case (int)BilagsArter.Bilagstype.PurBilag:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                case (int)BilagsArter.Bilagstype.Rykker:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                case (int)BilagsArter.Bilagstype.Salg:
                                    _bilagsnr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                                default:
                                    break;
                            }

                            // Delivery addresses can come from a CRM contact instead of the
                            // debitor. The same zero, one or several rule decides has_row for
                            // whichever owner is used.
                            DataTable fak_leveringsadresse = new DataTable();
                            bool has_row = false;
                            try
                            {
                                // The CRM source is only considered when the CRM module is
                                // licensed. If it is licensed but the form has no CRM information,
                                // no address lookup runs and has_row stays false.
                                if (LicenseUtils.ModCrm == true)
                                {
                                    if (this._crm_info != null)
                                    {
                                        // For CRM type "E" the addresses belong to the CRM
                                        // contact, keyed by crm_contacts_id with owner "crm". Any
                                        // other CRM type reads the debitor's delivery addresses.
                                        if (this._crm_info.crm_type == "E")
                                        {
                                            DataTable dt_debitorer_leveringsadresser =
                                                db_addresses_func.get_address_by_type(
                                                    this._crm_info.crm_contacts_id.ToString(), "crm",
                                                    Landaro.Utilities.AddresseTypes.Leveringsadresse,
                                                    sqlDal.da);
                                            fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                            if (dt_debitorer_leveringsadresser.Rows.Count >= 1)
                                            {
                                                if (dt_debitorer_leveringsadresser.Rows.Count > 1)
                                                {
                                                    // The picker is opened for the CRM contact and the
                                                    // "crm" owner, and the chosen id is fetched again
                                                    // with that same owner so that it resolves among the
                                                    // contact's addresses.
                                                    AddressesForm addresseForm =
                                                        new AddressesForm(this._crm_info.crm_contacts_id.ToString(),
                                                            "crm",
                                                            Convert.ToInt32(Landaro.Utilities.AddresseTypes
                                                                .Leveringsadresse));
                                                    DialogResult dr_forw = addresseForm.ShowDialog();
                                                    has_row = false;
                                                    fak_leveringsadresse.Clear();
                                                    if (dr_forw == DialogResult.OK)
                                                    {
                                                        if (addresseForm.gridDebitor.ActiveRow != null)
                                                        {
                                                            fak_leveringsadresse =
                                                                db_addresses_func.get_addresse_by_id(
                                                                    addresseForm.gridDebitor.ActiveRow.Cells[
                                                                        "addresse_id"].Value.ToString(), "crm",
                                                                    sqlDal.da);
                                                            has_row = true;
                                                        }
                                                        else
                                                        {
                                                            has_row = false;
                                                        }
                                                    }

                                                    addresseForm.Dispose();
                                                }
                                                else
                                                {
                                                    has_row = true;
                                                    fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            DataTable dt_debitorer_leveringsadresser =
                                                db_addresses_func.get_address_by_type(debitor_no, "debitor",
                                                    Landaro.Utilities.AddresseTypes.Leveringsadresse,
                                                    sqlDal.da);
                                            fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                            if (dt_debitorer_leveringsadresser.Rows.Count >= 1)
                                            {
                                                if (dt_debitorer_leveringsadresser.Rows.Count > 1)
                                                {
                                                    AddressesForm addresseForm =
                                                        new AddressesForm(debitor_no, "debitor",
                                                            Convert.ToInt32(Landaro.Utilities.AddresseTypes
                                                                .Leveringsadresse));
                                                    DialogResult dr_forw = addresseForm.ShowDialog();
                                                    has_row = false;
                                                    fak_leveringsadresse.Clear();
                                                    if (dr_forw == DialogResult.OK)
                                                    {
                                                        if (addresseForm.gridDebitor.ActiveRow != null)
                                                        {
                                                            fak_leveringsadresse =
                                                                db_addresses_func.get_addresse_by_id(
                                                                    addresseForm.gridDebitor.ActiveRow.Cells[
                                                                        "addresse_id"].Value.ToString(), "debitor",
                                                                    sqlDal.da);
                                                            has_row = true;
                                                        }
                                                        else
                                                        {
                                                            has_row = false;
                                                        }
                                                    }

                                                    addresseForm.Dispose();
                                                }
                                                else
                                                {
                                                    has_row = true;
                                                    fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Without the CRM module, delivery addresses always come from
                                    // the debitor, exactly as in the search path.
                                    DataTable dt_debitorer_leveringsadresser =
                                        db_addresses_func.get_address_by_type(debitor_no, "debitor",
                                            Landaro.Utilities.AddresseTypes.Leveringsadresse, sqlDal.da);
                                    fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                    if (dt_debitorer_leveringsadresser.Rows.Count >= 1)
                                    {
                                        if (dt_debitorer_leveringsadresser.Rows.Count > 1)
                                        {
                                            AddressesForm addresseForm =
                                                new AddressesForm(debitor_no, "debitor",
                                                    Convert.ToInt32(Landaro.Utilities.AddresseTypes.Leveringsadresse));
                                            DialogResult dr_forw = addresseForm.ShowDialog();
                                            has_row = false;
                                            fak_leveringsadresse.Clear();
                                            if (dr_forw == DialogResult.OK)
                                            {
                                                if (addresseForm.gridDebitor.ActiveRow != null)
                                                {
                                                    fak_leveringsadresse =
                                                        db_addresses_func.get_addresse_by_id(
                                                            addresseForm.gridDebitor.ActiveRow.Cells["addresse_id"]
                                                                .Value.ToString(), "debitor", sqlDal.da);
                                                    has_row = true;
                                                }
                                                else
                                                {
                                                    has_row = false;
                                                }
                                            }

                                            addresseForm.Dispose();
                                        }
                                        else
                                        {
                                            has_row = true;
                                            fak_leveringsadresse = dt_debitorer_leveringsadresser.Copy();
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }

                            DataRow row = _ds_heads_list.Tables[_head_table_name].NewRow();
                            row["Company"] = GlobalVar.ActiveId;
                            row["BilagsType"] = _bilagstype;
                            row["BilagsNr"] = _bilagsnr;
                            row["Locked"] = false;
                            row["LockedBy"] = "";
                            row["BilagsDato"] = DateTime.Now.Date;
                            row["ForFaldsDato"] = DateTime.Now.Date;
                            row["LeveringsDato"] = DateTime.Now.Date;
                            // The billing debitor number comes from the form field, not from the
                            // looked-up record.
                            row["FakKundeNr"] = this._debitor_no;
                            if (this._crm_info != null)
                            {
                                row["FakKundeNavn"] = this._crm_info.Name;
                                row["FakKundeAtt"] = this._crm_info.Contact;
                                row["FakKundeAdr1"] = this._crm_info.Address1;
                                row["FakKundeAdr2"] = this._crm_info.Address2;
                                row["FakKundePostNr"] = this._crm_info.ZipCode;
                                row["FakKundeBy"] = this._crm_info.City;
                                row["PDFEmail"] = this._crm_info.Email;
                                row["email_s_offer"] = this._crm_info.Email;
                            }
                            else
                            {
                                // These values are copied raw rather than turned into strings, so
                                // a DBNull in the debitor record stays DBNull here instead of
                                // becoming an empty string.
                                row["FakKundeNavn"] = dt_debitor.Rows[0]["Navn"];
                                row["FakKundeAtt"] = dt_debitor.Rows[0]["Kontakt"];
                                row["FakKundeAdr1"] = dt_debitor.Rows[0]["Adresse1"];
                                row["FakKundeAdr2"] = dt_debitor.Rows[0]["Adresse2"];
                                row["FakKundePostNr"] = dt_debitor.Rows[0]["PostNr"];
                                row["FakKundeBy"] = dt_debitor.Rows[0]["Bynavn"];
                                row["PDFEmail"] = dt_debitor.Rows[0]["PDFMail"];
                                row["email_s_offer"] = dt_debitor.Rows[0]["email_s_offer"];
                            }

                            row["FakKundeLand"] = dt_debitor.Rows[0]["Land"].ToString();
                            row["FakKundeGruppe"] = dt_debitor.Rows[0]["Gruppe"].ToString();
                            row["FakKundeFinansKonto"] = "";
                            row["FakKundeDim"] = "";
                            if (has_row)
                            {
                                row["LevKundeNr"] = "";
                                row["LevKundeNavn"] = fak_leveringsadresse.Rows[0]["name"];
                                row["LevKundeAtt"] = fak_leveringsadresse.Rows[0]["att"];
                                row["LevKundeAdr1"] = fak_leveringsadresse.Rows[0]["addr_1"];
                                row["LevKundeAdr2"] = fak_leveringsadresse.Rows[0]["addr_2"];
                                row["LevKundePostNr"] = fak_leveringsadresse.Rows[0]["zipcode"];
                                row["LevKundeBy"] = fak_leveringsadresse.Rows[0]["city"];
                                // This path also copies the delivery e-mail, phone and mobile from
                                // the chosen address, and clears them to empty strings when no
                                // address was chosen.
                                row["LevKundeEmail"] = fak_leveringsadresse.Rows[0]["email"];
                                row["LevKundeTlf"] = fak_leveringsadresse.Rows[0]["phone"];
                                row["LevKundeMobil"] = fak_leveringsadresse.Rows[0]["mobil"];
                                row["LevKundeGruppe"] = 0;
                            }
                            else if (!has_row)
                            {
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
                            // The price code and dimension are copied raw here, keeping DBNull
                            // where the search path stores an empty string.
                            row["DebPrisKode"] = dt_debitor.Rows[0]["SalgPrisKode"];
                            row["Dim"] = dt_debitor.Rows[0]["Dim"];

                            // Only a DBNull currency falls back to the company standard here. A
                            // non-null empty string is kept as it is, unlike the empty-string
                            // check in the search path.
                            _valuta_label = dt_debitor.Rows[0]["Valuta"] != DBNull.Value
                                ? dt_debitor.Rows[0]["Valuta"].ToString()
                                : GlobalVar.ActiveStdValuta;
                            _valuta_kurs = 100.00M;
                            _valuta_kurs_decimal = 1.00M;
                            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency,
                                out _valuta_kurs, out _valuta_kurs_decimal);

                            tbValutaInvoice.Text = _valuta_label;
                            row["Valuta"] = _valuta_label;
                            row["Kurs"] = _valuta_kurs;
                            pm_eksportmoms_aktiv = GlobalVar.ActiveStdMomsKode;

                            row["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                            // MomsKode is copied raw. Its cast to int below decides whether the
                            // VAT-account rate applies, and a failed cast ends in the catch with
                            // 0.00.
                            row["MomsKode"] = dt_debitor.Rows[0]["MomsKode"];

                            var _vat_account = new DataTable();
                            _vat_account = db_VAT_accounts_func.get_VAT_account(pm_eksportmoms_aktiv,
                                _valuta_label, sqlDal.da);
                            if (_vat_account.Rows.Count == 1)
                            {
                                try
                                {
                                    if ((int)row["MomsKode"] > 0)
                                    {
                                        row["MomsPct"] = (decimal)_vat_account.Rows[0]["MomsPct"];
                                    }
                                    else
                                    {
                                        row["MomsPct"] = 0.00M;
                                    }
                                }
                                catch
                                {
                                    row["MomsPct"] = 0.00M;
                                }
                            }
                            else
                            {
                                row["MomsPct"] = 0.00M;
                            }

                            var _tax_code_tmp = new DataTable("tax_code_tmp");
                            int tax_code = 0;
                            decimal vat_rate = 0.00M;

                            if (GlobalFunctionsFunc.ContainColumn("tax_code",
                                    this._ds_heads_list.Tables[this._head_table_name]) &&
                                this._dt_tax_code.Rows.Count > 0)
                            {
                                _tax_code_tmp = this._dt_tax_code.Copy();
                                _tax_code_tmp.Clear();

                                // Here a DBNull vat_code skips the whole tax-code step, so the
                                // row's tax_code column is not assigned and MomsPct keeps the
                                // VAT-account value.
                                if (dt_debitor.Rows[0]["vat_code"] != DBNull.Value)
                                {
                                    int.TryParse(dt_debitor.Rows[0]["vat_code"].ToString(), out tax_code);
                                    row["tax_code"] = tax_code;

                                    if (tax_code > 0)
                                    {
                                        _tax_code_tmp = db_tax_code_func.get_tax_code_from_table(this._dt_tax_code,
                                            tax_code);
                                        if (_tax_code_tmp != null)
                                        {
                                            if (_tax_code_tmp.Rows.Count == 1)
                                                decimal.TryParse(_tax_code_tmp.Rows[0]["vat_rate"].ToString(),
                                                    out vat_rate);
                                            else
                                                vat_rate = 0.00M;

                                            string vat_import_account = "";
                                            if (_tax_code_tmp.Rows.Count > 0 &&
                                                _tax_code_tmp.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                                vat_import_account =
                                                    _tax_code_tmp.Rows[0]["vat_import_offset_account"].ToString();

                                            // With an import offset account the rate is 0.00.
                                            // Otherwise the parsed rate is used, which is 0.00
                                            // when the lookup did not return exactly one row.
                                            if (vat_import_account != "")
                                                row["MomsPct"] = 0.00M; //do not include vat for 'import vat'
                                            else
                                                row["MomsPct"] = vat_rate;
                                        }
                                    }
                                }
                            }

                            try
                            {
                                string _payment_text = "";
                                DateTime dueDate = System.DateTime.Today;
                                int paytextno = int.Parse(dt_debitor.Rows[0]["Betalingskode"].ToString());
                                _payment_text = @global.get_payment_text(paytextno, _dt_payment);
                                // The payment code is copied raw, and a code that is empty or not
                                // numeric still ends in the catch through the int.Parse call
                                // above.
                                row["BetalBetNr"] = dt_debitor.Rows[0]["Betalingskode"];
                                row["BetalBetTxt"] = _payment_text;
                                row["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paytextno, System.DateTime.Today);
                            }
                            catch
                            {
                                row["BetalBetNr"] = -1;
                                row["BetalBetTxt"] = "";
                                row["ForfaldsDato"] = System.DateTime.Today;
                            }

                            row["Subtotal"] = 0.00M;
                            decimal bundrabatpct = 0.00M;
                            decimal.TryParse(dt_debitor.Rows[0]["FixedDiscountProcent"].ToString(), out bundrabatpct);
                            row["BundRabatPct"] = bundrabatpct;
                            row["Fragt"] = 0.00M;
                            row["Momspligtigt"] = 0.00M;
                            row["Moms"] = 0.00M;
                            row["Ialt"] = 0.00M;
                            row["Alfa1"] = "";
                            row["Alfa2"] = "";
                            row["Alfa3"] = "";
                            row["Alfa4"] = "";
                            row["Alfa5"] = "";
                            row["VægtIalt"] = 0.00M;
                            row["TransaktionsArt"] = "F";
                            row["TransportMåde"] = dt_debitor.Rows[0]["Tekst7"].ToString();
                            row["ProjNr"] = 0;
                            row["KontantRabat"] = 0.00M;
                            row["EkspNr"] = "";
                            row["Kasse"] = "";
                            row["PBSNr"] = "";
                            row["EDato"] = DateTime.Now;
                            // The order and bookkeeping e-mail values are turned into strings
                            // here, which turns DBNull into an empty string. The delivery-note
                            // e-mail is copied raw.
                            row["email_s_order"] = dt_debitor.Rows[0]["email_s_order"].ToString();
                            row["email_s_delivery_note"] = dt_debitor.Rows[0]["email_s_delivery_note"];
                            row["email_s_book"] = dt_debitor.Rows[0]["email_s_book"].ToString();
                            row["Betalingskontrol"] = "";
                            row["FIK_ID"] = "";
                            row["EANNr"] = dt_debitor.Rows[0]["EANNr"];
                            row["EANKontakt"] = dt_debitor.Rows[0]["EANKontakt"];
                            row["KundeReference"] = dt_debitor.Rows[0]["KundeReference"];
                            // The order reference is copied without the employee-initials fallback
                            // that the search path uses.
                            row["OrdreReference"] = dt_debitor.Rows[0]["OrdreReference"];
                            row["FinansKontoNo"] = dt_debitor.Rows[0]["FinansKontoNo"];

                            Boolean pdf_strToBool = false;
                            Boolean.TryParse(dt_debitor.Rows[0]["PDF"].ToString(), out pdf_strToBool);
                            row["PDFViaEmail"] = pdf_strToBool;

                            Boolean oio_strToBool = false;
                            Boolean.TryParse(dt_debitor.Rows[0]["OIO_invoice"].ToString(), out oio_strToBool);
                            row["OIO_invoice"] = oio_strToBool;

                            Boolean print_invoice_strToBool = false;
                            Boolean.TryParse(dt_debitor.Rows[0]["print_invoice"].ToString(),
                                out print_invoice_strToBool);
                            row["print_invoice"] = print_invoice_strToBool;

                            //make sure to save at least one once!
                            if (!pdf_strToBool && !oio_strToBool && !print_invoice_strToBool)
                            {
                                print_invoice_strToBool = true;
                                row["print_invoice"] = print_invoice_strToBool;
                            }

                            // This path always starts the header with the Standard status,
                            // whatever command was clicked.
                            OrdreStatus _os = OrdreStatus.Standard;
                            row["OrdreStatus"] = SystemEnums.GetDescription(_os);
                            // The status id is written as the string "0", where the search path
                            // writes the enum's integer value.
                            row["OrdreStatus_id"] = "0";
                            if (this._crm_info != null)
                            {
                                row["CreatedFrom"] = 10;
                                row["hvd_id"] = this._crm_info.crm_contacts_id;
                                row["hvd_id_tmp"] = this._crm_info.crm_activitys_id;
                            }
                            else
                            {
                                row["CreatedFrom"] = 0;
                                row["hvd_id"] = 0;
                                row["hvd_id_tmp"] = 0;
                            }

                            row["SubtotalRV"] = 0.00M;
                            row["MomspligtigtRV"] = 0.00M;
                            row["MomsRV"] = 0.00M;
                            row["IaltRV"] = 0.00M;
                            row["c_date"] = DateTime.Now;
                            row["c_by"] = GlobalVar._CurrentUserId;
                            row["m_date"] = DBNull.Value;
                            row["m_by"] = DBNull.Value;
                            row["invoice_type"] = 0;
                            row["popuptext_invoice"] = "";
                            row["is_not_detail_invoice"] = false;
                            row["not_detail_line_text"] = "";
                            row["not_detail_line_amount"] = 0.00M;
                            row["not_detail_line_date"] = DateTime.Now;
                            int order_processing = 0; //0-not in process, 1-already being processed by user
                            row["order_processing"] = order_processing;

                            row["delivery_id"] = dt_debitor.Rows[0]["delivery_id"];
                            row["sales_person"] = String.IsNullOrEmpty(Convert.ToString(dt_debitor.Rows[0]["sales_person"])) ? 0 : dt_debitor.Rows[0]["sales_person"];

                            row["SECVR"] = dt_debitor.Rows[0]["SECVR"];
                            row["LevSECVR"] = "";
                            // No proforma number is drawn in this path before the row is added.
                            row["LevKundeLand"] = "";

                            // The same add, activate, select and refresh order as in the search
                            // path is needed so that the binding source's current item is the new
                            // row when its index is read.
                            _ds_heads_list.Tables[_head_table_name].Rows.Add(row);
                            this.grid_sales_order_list.Rows[this.grid_sales_order_list.Rows.Count - 1].Activate();
                            this.grid_sales_order_list.Rows[this.grid_sales_order_list.Rows.Count - 1].Selected = true;
                            grid_sales_order_list.Refresh();

                            DataRowView dtRow = (DataRowView)_bs_heads_list.Current;
                            _row_index = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dtRow.Row);

                            //insert into db:
                            int result_kladde = DbFuncs.DoInsert_WOC( _ds_heads_list.Tables[_head_table_name],
                                _row_index, 1, true, sqlDal.cn);

                            GridLines.Enabled = true;

                            // The new header is loaded into the editor through the still-open
                            // connection.
                            IndlaesBilag(sqlDal);

                        }
                        else
                        {
                            // A refused blocked debitor restores the grid, the toolbar, the alerts
                            // and the tab state without creating a row.
                            GridLines.Enabled = true;
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();
                            if (mcTabMain.SelectedTab.Index != 0)
                            {
                                mcTabMain.Tabs[1].Enabled = false;
                                mcTabMain.Tabs[0].Enabled = true;
                                mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                            }
                        }
                    }
                    else
                    {
                        // When the preset debitor number matches no row or several rows, the same
                        // restore runs and nothing is created.
                        MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                        if (DesktopAlert_header.HasOpenWindows) DesktopAlert_header.CloseAll();
                        if (mcTabMain.SelectedTab.Index != 0)
                        {
                            mcTabMain.Tabs[1].Enabled = false;
                            mcTabMain.Tabs[0].Enabled = true;
                            mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                            mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                        }

                        GridLines.Enabled = true;
                    }
                }
            }
        }
    }
}
