/*
 * Handles three toolbar actions of the customer (debitor) card form, which keeps its customers in
 * the "Debitor" table of a DataSet bound through a BindingSource to a grid. Delete removes the one
 * selected customer in the database and in the table once a deletion check and the user's
 * confirmation pass, then resets toolbar buttons and group boxes. Add appends a new, unsaved row,
 * either with plain defaults or with settings copied from an existing customer whose number is
 * given. Save calls save_debitor, refreshes the in-memory customer list and, when a mobile-app
 * provider is set in company settings, pushes the saved customer to that app before restoring the
 * tabs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

using System.Drawing;

using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Net;
using System.IO;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Linq;
using Landaro.Utilities.EF;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms.Customer {
    public partial class Debitorkartotek : Form {


        //******************************************************************************************************
        #region Toolbar ToolClick metoder

        private void ToolClick_delete() {
            // The toolbar is switched off for the whole method and switched back on at the end, so
            // no second toolbar action can start while the delete runs.
            ultraToolbarsManager1.Enabled = false;
            // Nothing is deleted unless there is an active row and exactly one selected row; with
            // none or several, the method goes straight to resetting the buttons.
            if (gridDebitor.ActiveRow != null && gridDebitor.Selected.Rows.Count == 1) {
                string debitor_no = gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString();
                string debitor_text = gridDebitor.ActiveRow.Cells["Navn"].Value.ToString();
                // The deletion check runs before any prompt, so a customer that fails it only gets
                // the popup in the else branch and is never offered for deletion.
                if (GlobalFunctionsFunc.is_ok_to_delete_debitor(debitor_no)) {
                    if (LandaroMessageBox.Show("Vil du slette debitor Konto Nr. " + debitor_no + " ) ?", " www.erp-vendor.example", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                        // The connection is opened only after the user answers Yes and is disposed
                        // when the block ends, after the grid refresh that uses its data adapter.
                        using (db_conn conn = new db_conn(Name)) {
                            // The row to delete is taken from the BindingSource's current item,
                            // not from the grid, and its position in the Debitor table is looked
                            // up so the database delete and the local delete act on the same
                            // index.
                            System.Data.DataRow row = ((DataRowView)_bsdebitor.Current).Row;
                            int ix = _dsdebitor.Tables["Debitor"].Rows.IndexOf(row);

                            // The local row is removed only when the database call reports exactly
                            // one affected row; any other result leaves the table, the tabs and
                            // the grid untouched.
                            if (ToolLib.DbFunctionsAll.DoDelete_WOC(_dsdebitor.Tables["Debitor"], ix, "Id", conn.cn) == 1) {
                                // The previous row's position is read before the delete, because
                                // the active row loses its place once it is removed; for example,
                                // deleting the row at list index 4 re-selects index 3.
                                int next = gridDebitor.ActiveRow.ListIndex - 1;
                                _dsdebitor.Tables["Debitor"].Rows[ix].Delete();
                                // When the deleted row was the first one, next is -1 and no row is
                                // activated.
                                if (next >= 0) {
                                    gridDebitor.Rows[next].Activate();
                                    gridDebitor.Rows[next].Selected = true;
                                }
                                // AcceptChanges turns the row marked as deleted into a real
                                // removal, so the table holds no pending change that a later save
                                // could send again.
                                _dsdebitor.AcceptChanges();
                                // Tabs 0 and 5 are re-enabled and tab 0 is shown, and the button
                                // for changing the customer number is disabled, the same state the
                                // save method sets after adding a customer.
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.Tabs[5].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                                btn_change_debitor_no.Enabled = false;
                                // The name and number were read into locals before the delete
                                // because the row can no longer be read once it is deleted.
                                Log_files.AddToLandaroLog(MainModuls.shared_forms, "DebitorKartotek", "Debitor " + debitor_text + " - " + debitor_no + " er blevet slettet");
                                // The grid is reloaded through the connection's data adapter, with
                                // 0 as the tab argument, matching the tab selected just above.
                                refresh_grid(true, false, true, false, 0, conn.da);
                            }
                        };//end using  
                    }//end if yes
                } else {
                    // Reached when the deletion check refuses the customer; the popup tells the
                    // user the customer has entries and cannot be deleted.
                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Debitor slet!", "Debitor " + debitor_no + " indeholder [Poster] og kan ikke slettes", "Slet debitor",
                        "DebitorKartotek", new System.Drawing.Size(300, 200));

                }
            }
            //reset knapper
            ultraToolbarsManager1.Enabled = true;
            // These settings run on every path, including a refusal, a No answer or a failed
            // database delete, so the toolbar always returns to browse mode.
            ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            // Delete stays available only while the table still holds at least one customer; after
            // deleting the last one it is disabled.
            ultraToolbarsManager1.Tools["delete"].SharedProps.Enabled = _dsdebitor.Tables["Debitor"].Rows.Count > 0;
            ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;
            // Each group box of the card is passed to the same helper with an empty string; the
            // call is repeated once per group so all field groups get the same treatment.
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorStamdata, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_DebitorSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_invoice_settings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbMoreSettings, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_line_typing, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbPayment, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_emailadr, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gb_deleviry, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(gbEksterneSys, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTexts, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEInvoice, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(Gb_Documents, "");
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTags, "");
            // The text boxes are set read-only again, ending any editing state.
            ReadOnlyTbxText(true);
            Refresh();
        }

        /// <summary>
        /// Appends a new, unsaved customer row to the Debitor table; an empty or null template
        /// number gives a row of fixed defaults, otherwise settings are copied from the customer
        /// with that number.
        /// </summary>
        private void ToolClick_add(string debitor_no_template) {
            System.Data.DataRow dr;
            // NewRow only builds a row with the table's schema; it does not belong to the table
            // until Rows.Add at the end of the method.
            dr = _dsdebitor.Tables["Debitor"].NewRow();
            if (!string.IsNullOrEmpty(debitor_no_template)) {
                // The template customer is loaded by its number, and its values are used only for
                // settings, never for identity or contact data.
                Debitor_class debitor_temp = new Debitor_class(debitor_no_template);
                // Id 0 marks the row as not yet stored, and the company is the one currently
                // active.
                dr["Id"] = 0;
                dr["Company"] = GlobalVar.ActiveId;
                // Number, name, address, phone, CVR, email and homepage start blank so the copy
                // cannot be mistaken for the template; the user has to fill them in.
                dr["DebitorNr"] = "";
                dr["Navn"] = "";
                dr["Adresse1"] = "";
                dr["Adresse2"] = "";
                dr["PostNr"] = "";
                dr["Bynavn"] = "";
                dr["Telefon"] = "";
                dr["SECVR"] = "";
                dr["Email"] = "";
                dr["Homepage"] = "";
                // From here the template's currency, group, VAT, billing, payment, reminder,
                // interest, credit and text or number or date fields are copied one to one.
                dr["Valuta"] = debitor_temp.Valuta;
                dr["Kontakt"] = "";
                dr["Gruppe"] = debitor_temp.Gruppe;
                dr["Momskode"] = debitor_temp.Momskode;
                dr["InclMoms"] = debitor_temp.InclMoms;
                dr["EANNr"] = "";
                dr["EANKontakt"] = "";
                dr["FakturerTil"] = debitor_temp.FakturerTil;
                dr["Betalingskode"] = debitor_temp.Betalingskode;
                dr["Rykkerkode"] = debitor_temp.Rykkerkode;
                dr["Rentesats"] = debitor_temp.Rentesats;
                dr["UdskrivKontoudtog"] = debitor_temp.UdskrivKontoudtog;
                dr["KreditMax"] = debitor_temp.KreditMax;
                dr["CheckKreditMax"] = debitor_temp.CheckKreditMax;
                dr["Dim"] = debitor_temp.Dim;
                dr["Bem"] = debitor_temp.Bem;
                dr["BSNr"] = debitor_temp.BSNr;
                dr["Blocked"] = debitor_temp.Blocked;
                dr["Bogftxt"] = debitor_temp.Bogftxt;
                dr["PDF"] = debitor_temp.PDF;
                dr["PDFMail"] = "";
                dr["SalgPrisKode"] = debitor_temp.SalgPrisKode;
                dr["Tekst0"] = debitor_temp.Tekst0;
                dr["Tekst1"] = debitor_temp.Tekst1;
                dr["Tekst2"] = debitor_temp.Tekst2;
                dr["Tekst3"] = debitor_temp.Tekst3;
                dr["Tekst4"] = debitor_temp.Tekst4;
                dr["Tekst5"] = debitor_temp.Tekst5;
                dr["Tekst6"] = debitor_temp.Tekst6;
                dr["Tekst7"] = debitor_temp.Tekst7;
                dr["Tekst8"] = debitor_temp.Tekst8;
                dr["Tekst9"] = debitor_temp.Tekst9;
                dr["Num0"] = debitor_temp.Num0;
                dr["Num1"] = debitor_temp.Num1;
                dr["Num2"] = debitor_temp.Num2;
                dr["Num3"] = debitor_temp.Num3;
                dr["Num4"] = debitor_temp.Num4;
                dr["Num5"] = debitor_temp.Num5;
                dr["Num6"] = debitor_temp.Num6;
                dr["Num7"] = debitor_temp.Num7;
                dr["Num8"] = debitor_temp.Num8;
                dr["Num9"] = debitor_temp.Num9;
                dr["Date0"] = debitor_temp.Date0;
                dr["Date1"] = debitor_temp.Date1;
                dr["Date2"] = debitor_temp.Date2;
                dr["Date3"] = debitor_temp.Date3;
                dr["Date4"] = debitor_temp.Date4;
                dr["Date5"] = debitor_temp.Date5;
                dr["Date6"] = debitor_temp.Date6;
                dr["Date7"] = debitor_temp.Date7;
                dr["Date8"] = debitor_temp.Date8;
                dr["Date9"] = debitor_temp.Date9;
                dr["IndBetalingsId"] = debitor_temp.IndBetalingsId;
                dr["addresse_id"] = debitor_temp.addresse_id;
                dr["Land"] = debitor_temp.Land;
                dr["PopupNotat"] = debitor_temp.PopupNotat;
                dr["LineText"] = debitor_temp.LineText;
                dr["DiscountGroupId"] = debitor_temp.DiscountGroupId;
                dr["FixedDiscountProcent"] = debitor_temp.FixedDiscountProcent;
                dr["OIO_invoice"] = debitor_temp.OIO_invoice;
                dr["print_invoice"] = debitor_temp.print_invoice;
                dr["KundeReference"] = debitor_temp.KundeReference;
                dr["OrdreReference"] = debitor_temp.OrdreReference;
                dr["FinansKontoNo"] = debitor_temp.FinansKontoNo;
                dr["AvanceGroupId"] = debitor_temp.AvanceGroupId;
                // The mobile-app id is cleared so the new customer is not linked to the template's
                // contact in the mobile app; the save method fills it in after creating the
                // contact there.
                dr["mobil_id"] = "";
                dr["order_processing"] = debitor_temp.order_processing;
                dr["Mobil"] = debitor_temp.Mobil;
                dr["is_active"] = debitor_temp.is_active;
                // Only a positive template VAT code is copied; zero or a negative value becomes
                // -1, for example a template vat_code of 0 gives -1.
                dr["vat_code"] = debitor_temp.vat_code > 0 ? debitor_temp.vat_code : -1;
                // The copy is never itself marked as a template, and the per-document email
                // fields, delivery, webshop and budget fields are reset rather than inherited.
                dr["use_for_template"] = 0;
                dr["email_s_offer"] = "";
                dr["email_s_order"] = "";
                dr["email_s_delivery_note"] = "";
                dr["email_s_book"] = "";
                dr["delivery_id"] = System.DBNull.Value;
                dr["DebitorNr_02"] = "";
                dr["show_in_webshop"] = 0;
                dr["webshop_id"] = "";
                dr["webshop_needs_upd"] = 0;

                dr["budget"] = 0;
                dr["sales_person"] = 0;
                dr["time_entry_types_id"] = 0;
                // A fresh GUID is generated for every new row, so the API id is never shared with
                // the template or with another new customer.
                dr["api_id"] = System.Guid.NewGuid();
                dr["supplier_payment_service"] = false;
                // The template's invoice report and invoice number series are read from its
                // settings object and put straight into the two combo boxes; the no-template
                // branch leaves these combo boxes as they are.
                Parameters.debitor_settings debitor_sett = new Parameters.debitor_settings(debitor_no_template);
                cb_invoice_report.Value = debitor_sett.report_invoice;
                cb_invoice_serie_no.Value = debitor_sett.number_serie_invoice;
            } else {
                // The no-template branch sets the same columns to fixed defaults, with blank
                // strings, zero amounts and false flags.
                dr["Id"] = 0;
                dr["Company"] = GlobalVar.ActiveId;
                dr["DebitorNr"] = "";
                dr["Navn"] = "";
                dr["Adresse1"] = "";
                dr["Adresse2"] = "";
                dr["PostNr"] = "";
                dr["Bynavn"] = "";
                dr["Telefon"] = "";
                dr["SECVR"] = "";
                dr["Email"] = "";
                dr["Homepage"] = "";
                // Currency defaults to the active company's standard currency, and the VAT code
                // column is set to 1.
                dr["Valuta"] = GlobalVar.ActiveStdValuta;
                dr["Kontakt"] = "";
                dr["Gruppe"] = 0;
                dr["Momskode"] = 1;
                dr["InclMoms"] = false;
                dr["EANNr"] = "";
                dr["EANKontakt"] = "";
                dr["FakturerTil"] = "";
                dr["Betalingskode"] = 0;
                dr["Rykkerkode"] = 0;
                dr["Rentesats"] = 0.00m;
                dr["UdskrivKontoudtog"] = false;
                dr["KreditMax"] = 0.00m;
                dr["CheckKreditMax"] = false;
                dr["Dim"] = "";
                dr["Bem"] = "";
                dr["BSNr"] = "";
                dr["Blocked"] = false;
                dr["Bogftxt"] = "";
                dr["PDF"] = false;
                dr["PDFMail"] = "";
                dr["SalgPrisKode"] = "";
                dr["Tekst0"] = "";
                dr["Tekst1"] = "";
                dr["Tekst2"] = "";
                dr["Tekst3"] = "";
                dr["Tekst4"] = "";
                dr["Tekst5"] = "";
                dr["Tekst6"] = "";
                dr["Tekst7"] = "";
                dr["Tekst8"] = "";
                dr["Tekst9"] = "";
                dr["Num0"] = 0.00m;
                dr["Num1"] = 0.00m;
                dr["Num2"] = 0.00m;
                dr["Num3"] = 0.00m;
                dr["Num4"] = 0.00m;
                dr["Num5"] = 0.00m;
                dr["Num6"] = 0.00m;
                dr["Num7"] = 0.00m;
                dr["Num8"] = 0.00m;
                dr["Num9"] = 0.00m;
                // Every date field starts at the 1 January 1900 value parsed from this string,
                // used here as the empty date.
                dr["Date0"] = DateTime.Parse("01-01-1900");
                dr["Date1"] = DateTime.Parse("01-01-1900");
                dr["Date2"] = DateTime.Parse("01-01-1900");
                dr["Date3"] = DateTime.Parse("01-01-1900");
                dr["Date4"] = DateTime.Parse("01-01-1900");
                dr["Date5"] = DateTime.Parse("01-01-1900");
                dr["Date6"] = DateTime.Parse("01-01-1900");
                dr["Date7"] = DateTime.Parse("01-01-1900");
                dr["Date8"] = DateTime.Parse("01-01-1900");
                dr["Date9"] = DateTime.Parse("01-01-1900");
                dr["order_processing"] = 0;
                // A new customer starts active and with printed invoices on, and electronic
                // invoicing off.
                dr["is_active"] = 1;
                dr["OIO_invoice"] = false;
                dr["print_invoice"] = true;
                // Without a template the VAT code is left as database null, whereas a template
                // without a positive code gives -1.
                dr["vat_code"] = System.DBNull.Value;
                dr["use_for_template"] = 0;
                dr["email_s_offer"] = "";
                dr["email_s_order"] = "";
                dr["email_s_delivery_note"] = "";
                dr["email_s_book"] = "";
                dr["delivery_id"] = System.DBNull.Value;
                dr["DebitorNr_02"] = "";
                dr["show_in_webshop"] = 0;
                dr["webshop_id"] = "";
                dr["webshop_needs_upd"] = 0;
                dr["budget"] = 0;
                dr["sales_person"] = 0;
                dr["time_entry_types_id"] = 0;
                dr["api_id"] = System.Guid.NewGuid();
                dr["supplier_payment_service"] = false;
            }
            // Adding the row to the table makes it appear in the bound grid; nothing is written to
            // the database until the save method runs.
            _dsdebitor.Tables["Debitor"].Rows.Add(dr);
        }

        /// <summary>
        /// Saves the current customer through save_debitor and, only when that succeeds, refreshes
        /// the customer list, syncs to the configured mobile app and restores the tabs.
        /// </summary>
        private void ToolClick_save() {
            using (db_conn conn = new db_conn(Name)) {
                bool is_add_action = false;
                // The selected tab is captured before saving because the add path reloads the grid
                // and the edit path re-selects this tab afterwards.
                int active_tab_no = mcTab.SelectedTab.Index;
                // The save counts as an add when the customer number box is editable; in edit mode
                // that box is read-only.
                if (!eDebitorNr.ReadOnly) {
                    is_add_action = true;
                }
                if (save_debitor(conn)) {
                    // The in-memory customer list is refreshed first, so the second provider
                    // branch below reads the customer as just saved when it looks it up in that
                    // list.
                    UpdInMemoryLists.upd_CustomerList(true);
                    // The mobile-app sync runs only when the app is switched on in company
                    // settings and a provider name is set; the name is compared in lower case.
                    if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider)) {
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") {
                            //Apacta
                            System.Data.DataRow row = ((DataRowView)_bsdebitor.Current).Row;
                            int ix = _dsdebitor.Tables["Debitor"].Rows.IndexOf(row);
                            int pos = _bsdebitor.Position;
                            // The id is parsed from the row as text, so it must hold a whole
                            // number at this point.
                            int debitor_id = Int32.Parse(_dsdebitor.Tables["Debitor"].Rows[ix]["id"].ToString());
                            string debitor_no = _dsdebitor.Tables["Debitor"].Rows[ix]["DebitorNr"].ToString();
                            string mobil_id = _dsdebitor.Tables["Debitor"].Rows[ix]["mobil_id"].ToString();
                            bool contact_exist = false;
                            // Lookup order: the stored mobile-app id is checked first, and only if
                            // that finds no contact is a search by customer number and id made,
                            // which can also fill in mobile_id through the ref argument.
                            if (!string.IsNullOrEmpty(mobil_id)) {
                                contact_exist = ThirdParty.Apacta.toolbox.check_contact_exist_by_mobil_id(mobil_id);
                            }
                            if (!contact_exist) {
                                contact_exist = ThirdParty.Apacta.toolbox.check_contact_exist_by_erp_id(debitor_no, debitor_id, true, ref mobil_id);
                            }


                            string debitor_name = _dsdebitor.Tables["Debitor"].Rows[ix]["Navn"].ToString();
                            string debitor_adress1 = _dsdebitor.Tables["Debitor"].Rows[ix]["Adresse1"].ToString();
                            string debitor_postcode = _dsdebitor.Tables["Debitor"].Rows[ix]["PostNr"].ToString();
                            string debitor_email = _dsdebitor.Tables["Debitor"].Rows[ix]["Email"].ToString();
                            string debitor_homepage = _dsdebitor.Tables["Debitor"].Rows[ix]["Homepage"].ToString();
                            string debitor_telephone = _dsdebitor.Tables["Debitor"].Rows[ix]["Telefon"].ToString();
                            string debitor_cvr = _dsdebitor.Tables["Debitor"].Rows[ix]["SECVR"].ToString();
                            string debitor_erp_id = _dsdebitor.Tables["Debitor"].Rows[ix]["DebitorNr"].ToString();
                            string json_str = ThirdParty.Apacta.toolbox.build_contact_json_str(debitor_name, debitor_adress1, debitor_postcode, debitor_email, debitor_homepage, debitor_telephone,
                                debitor_cvr, debitor_erp_id);
                            string http_method = "";
                            // POST creates a new contact when none was found; PUT updates the
                            // existing one.
                            if (!contact_exist) {
                                http_method = "POST";
                            } else {
                                http_method = "PUT";
                            }

                            try {
                                // The contact is sent only when the customer has a name; otherwise
                                // the popup explains that the name is missing and nothing is sent.
                                if (!string.IsNullOrEmpty(debitor_name)) {
                                    ThirdParty.Apacta.runs.add_upd_contact(debitor_id, json_str, http_method, ref mobil_id, conn.da, conn.cn);
                                    // Only a POST returns a new mobile-app id to store; a PUT
                                    // keeps the id that was already known.
                                    if (http_method == "POST") {
                                        _dsdebitor.Tables["Debitor"].Rows[ix]["mobil_id"] = mobil_id;

                                        // AcceptChanges is called after writing mobile_id, so this
                                        // change is not left pending as an unsaved edit of the
                                        // row.
                                        _dsdebitor.AcceptChanges();
                                    }
                                } else {
                                    // The popup repeats the empty name next to the customer
                                    // number, so the user can see which customer was skipped.
                                    MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Opdater på Apacta!",
                                        "Navn mangler for at den kan blive opdateret til Apacta" + System.Environment.NewLine + "(Navn: " + debitor_name + " | debitor nr: " + debitor_no + ")",
                                        "Apacta", "DebitorKartotek", new System.Drawing.Size(300, 200));
                                }
                            } catch (WebException ex) {
                                // HTTP errors are shown with their response body; a WebException
                                // without a response, such as a connection failure, is shown with
                                // its message.
                                if (ex.Response != null) {
                                    // The response, its stream and the reader are each disposed
                                    // after the error body has been read in full and shown to the
                                    // user.
                                    using (HttpWebResponse resp = (HttpWebResponse)ex.Response) {
                                        using (Stream stream = resp.GetResponseStream()) {
                                            using (StreamReader reader = new StreamReader(stream)) {
                                                string result = reader.ReadToEnd();
                                                LandaroMessageBox.Show("Apacta fejl code_1" + System.Environment.NewLine + result);
                                            }
                                        }
                                    }
                                } else
                                    LandaroMessageBox.Show("Apacta fejl code_1" + System.Environment.NewLine + ex.Message);
                            }
                        } else if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft") {
                            //pass
                        } else if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile") {
                            //LandaroMobile
                            System.Data.DataRow row = ((DataRowView)_bsdebitor.Current).Row;
                            int ix = _dsdebitor.Tables["Debitor"].Rows.IndexOf(row);
                            int pos = _bsdebitor.Position;

                            string debitor_no = _dsdebitor.Tables["Debitor"].Rows[ix]["DebitorNr"].ToString();
                            // The second provider branch logs in to the app's API first, since the
                            // calls below need that session; the company id comes from the
                            // employee set in company settings.
                            ThirdParty.LandaroMobile.LandaroMobileAPI.ApiLogin();
                            ThirdParty.LandaroMobile.Company company = ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetEmployeesOnID(false, Parameters.company_settings.arkamobil_employee).Department.Company;
                            string Id = company.Id;
                            // The customer is looked up by number in the refreshed in-memory list;
                            // when none matches, the branch does nothing more.
                            Landaro.Utilities.EF.Debitor Debitor = InMemoryLists.Customers(false).Where(w => w.DebitorNr == debitor_no).FirstOrDefault();
                            if (Debitor != null) {
                                // TryParse leaves debitor_id at 0 when the id text is not a
                                // number.
                                int.TryParse(Convert.ToString(Debitor.id), out var debitor_id);
                                string MobilId = Debitor.mobil_id;
                                string DebitorNo = Debitor.DebitorNr;
                                string VatNo = Debitor.SECVR;
                                string Name = Debitor.Navn;


                                // The app customer is first fetched directly by the stored mobile
                                // id; only if that returns null is the company's whole customer
                                // list fetched and searched.
                                ThirdParty.LandaroMobile.Customer customer = ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetCustomersOnID(MobilId, false);
                                List<ThirdParty.LandaroMobile.Customer> customers = null;
                                // The list is searched in a fixed order and stops at the first
                                // hit: mobile id, then ERP number, then CVR, then name.
                                if (customer == null) {
                                    customers = ThirdParty.LandaroMobile.LandaroMobileAPI.ApiGetCustomersCompany(true);
                                    if (customers != null && customers.Count > 0) {
                                        if (customer == null && !string.IsNullOrEmpty(MobilId))
                                            customer = customers.Where(w => w.Id == MobilId).FirstOrDefault();

                                        if (customer == null && !string.IsNullOrEmpty(DebitorNo))
                                            customer = customers.Where(w => w.ErpNumber == DebitorNo).FirstOrDefault();

                                        // VatNo holds the customer's CVR number, so this step
                                        // compares it with the app's CVR field.
                                        if (customer == null && !string.IsNullOrEmpty(VatNo))
                                            customer = customers.Where(w => w.Cvr == VatNo).FirstOrDefault();

                                        // The name match ignores case and skips app customers with
                                        // no name; for example "Hansen ApS" matches "HANSEN APS".
                                        if (customer == null && !string.IsNullOrEmpty(Name))
                                            customer = customers.Where(w => w.Name != null && w.Name.ToLower() == Name.ToLower()).FirstOrDefault();
                                    }
                                }

                                // Only a customer found in the app is passed to
                                // CustomerLandaroToApp; this branch never creates one.
                                if (customer != null)
                                    customer = ThirdParty.LandaroMobile.LandaroMobileFunctions.CustomerLandaroToApp(Debitor, customer, Id);
                            }
                        }
                    }

                    // After an add, tabs 0 and 5 are enabled, tab 0 is shown and the grid is
                    // reloaded with the captured tab number, so the new customer appears in it.
                    if (is_add_action) {
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.Tabs[5].Enabled = true;

                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                        btn_change_debitor_no.Enabled = false;

                        // The grid reload uses the same connection's data adapter, before the
                        // using block disposes it.
                        refresh_grid(true, false, true, false, active_tab_no, conn.da);
                    } else if (active_tab_no > 0 && active_tab_no < 5) {
                        // After an edit, only tabs 1 to 4 are re-selected; when the save started
                        // on tab 0 or tab 5, the tab selection is left unchanged.
                        mcTab.SelectedTab = mcTab.Tabs[active_tab_no];
                        mcTab.ActiveTab = mcTab.Tabs[active_tab_no];
                    }
                    // Tabs 0 and 5 are re-enabled only after a successful save; a failed one
                    // keeps the form in edit mode.
                    mcTab.Tabs[0].Enabled = true;
                    mcTab.Tabs[5].Enabled = true;
                }
                // This runs even when save_debitor fails, so the buttons never stay disabled
                // after a save attempt.
                GbButtons.Enabled = true;
            };//slut using
        }

        #endregion


    }//end class Debitorkartotek
}//end name space
