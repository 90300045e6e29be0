/*
 * Starts a new sales draft from a toolbar button. The customer comes from a search dialog when
 * _debitor_no is empty, or from _debitor_no itself, and a blocked customer needs a Yes before the
 * code goes on. A delivery address is then chosen, and a FAKHVD_TMP header is filled from the
 * customer row, the currency lookup, the VAT code and the payment terms before
 * SaveSalesOrderContext stores it. MainListData, select_row_from_id and IndlaesBilag then show and
 * open the new draft, all on the one db_conn. Every normal ending that saves nothing restores the
 * list-state toolbar, the alerts and the tabs.
 */
using Landaro._Variables;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region Toolbar and appmenu management
        /// <summary>
        /// Starts a new draft sales document (offer, order, delivery note or invoice) for a
        /// customer and saves it as a FAKHVD_TMP row. The customer is either searched for (when
        /// _debitor_no is empty) or taken from _debitor_no. The draft is then opened through
        /// IndlaesBilag. When the user backs out, the toolbar and tabs go back to the list state.
        /// </summary>
        private void ToolClick_add(string ButtonClicked)
        {
            // The db_conn is created with the form's Name and disposed when the method returns.
            // Because IndlaesBilag is called inside this using block, the draft is opened while
            // this connection is still open.
            using (var DbConnection = new db_conn(this.Name))
            {
                // Only addorder clears the four document flags and locks the toolbar before the
                // customer step. The other add buttons go straight to the customer step without
                // touching the flags or the toolbar in this method.
                if (ButtonClicked == "addorder")
                {
                    // The handler is detached while Checked is reset so that the reset does not
                    // run radioTransaction_CheckStateChanged, and it is attached again right
                    // after. The same pattern is used for the three flags below.
                    radioTransaction.CheckStateChanged -= new System.EventHandler(this.radioTransaction_CheckStateChanged);
                    radioTransaction.Checked = false;
                    radioTransaction.CheckStateChanged += new System.EventHandler(this.radioTransaction_CheckStateChanged);

                    // standing invoice flag
                    rbStandingInvoice.CheckStateChanged -= new System.EventHandler(this.rbStandingInvoice_CheckStateChanged);
                    // Same detach, reset and reattach as above, so clearing the standing-invoice
                    // flag does not run its change handler.
                    rbStandingInvoice.Checked = false;
                    rbStandingInvoice.CheckStateChanged += new System.EventHandler(this.rbStandingInvoice_CheckStateChanged);

                    //Not detail invoice flag
                    rbNotDetailInvoice.CheckStateChanged -= new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
                    // Same pattern again, so clearing this flag does not run
                    // rbNotDetailInvoice_CheckStateChanged.
                    rbNotDetailInvoice.Checked = false;
                    rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);

                    // No excise tax flag
                    rb_no_excise_tax.CheckStateChanged -= new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);
                    // Same pattern for the excise-tax flag, so its handler does not run during the
                    // reset.
                    rb_no_excise_tax.Checked = false;
                    rb_no_excise_tax.CheckStateChanged += new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);

                    // Locks the toolbar while a new order is being created. The first argument
                    // enables nothing, and the second lists the tools to disable.
                    MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", ultraToolbarsManager1);
                    // GridLines is disabled only for addorder, but every normal ending of the add
                    // block sets GridLines.Enabled back to true. This covers a saved draft, a
                    // declined blocked customer, a missing customer row and a cancelled search, on
                    // both the search path and the preset path.
                    GridLines.Enabled = false;
                }

                // "add" and "add_to_workorder" are not matched in the type mapping below, so they
                // fall through to the invoice document type.
                if (ButtonClicked == "addoffer" || ButtonClicked == "adddeliverynote" || ButtonClicked == "addorder" ||
                    ButtonClicked == "addinvoice" || ButtonClicked == "add" || ButtonClicked == "add_to_workorder")
                {
                    #region Indskriv ordre, følgeseddel, faktura

                    // There are two paths. An empty _debitor_no opens the customer search. Any
                    // other value is looked up directly, and that lookup must match exactly one
                    // customer row.
                    if (_debitor_no == "")
                    {
                        // The result is passed by ref, so the search reports how it was closed
                        // through this variable. Because it starts at None, any result the search
                        // leaves other than OK is handled as a cancel.
                        DialogResult DialogResult_search = DialogResult.None;

                        // Only DialogResult.OK continues. Cancelling the search goes to the else
                        // branch, which restores the toolbar and tabs.
                        string debitorNr = F5_search.search_of_debitor("", ref DialogResult_search, "SalesOrder.cs add");
                        if (DialogResult_search == DialogResult.OK)
                        {
                            // newDebitor_no keeps the number exactly as the search returned it.
                            // The address lookups of the customer branches and the desktop alert
                            // use it. FakKundeNr, by contrast, is read back from the customer row.
                            string newDebitor_no = debitorNr;
                            // Only the first row is used on this path. If the lookup returned
                            // several rows, the extra rows are ignored here, whereas the preset
                            // path requires exactly one row.
                            DataTable deb = db_debitor_func.get_debitor_by_debitor_no(debitorNr, DbConnection.da);
                            // If the chosen number matches no customer row, no draft is created.
                            if (deb.Rows.Count != 0)
                            {
                                // A DBNull Blocked value counts as not blocked. So does text that
                                // bool.TryParse cannot read, because TryParse leaves the value
                                // false.
                                bool Blocked = false;
                                if (deb.Rows[0]["Blocked"] != DBNull.Value)
                                    bool.TryParse(deb.Rows[0]["Blocked"].ToString(), out Blocked);
                                else
                                    Blocked = false;

                                // Both arms of the blocked check below assign doContinue, so its
                                // initial value is always overwritten before it is tested.
                                bool doContinue = true;
                                // debNo and debName are used only to build the blocked-customer
                                // message. On this path debNo is the number stored in the row.
                                var debNo = deb.Rows[0]["DebitorNr"].ToString();
                                var debName = deb.Rows[0]["Navn"].ToString();

                                if (Blocked)
                                {
                                    // A blocked customer is not a hard stop. Answering Yes
                                    // continues creating the document; answering No goes to the
                                    // restore branch.
                                    if (LandaroMessageBox.Show("Debitor " + debNo + " " + debName + " er spærret!" + "\n" + "\n" + "Vil du oprette faktura?" +
                                        "\n" + "For at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.vendor.example",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        doContinue = true;
                                    else
                                        doContinue = false;
                                }
                                else if (!Blocked)
                                    doContinue = true;


                                if (doContinue)
                                {
                                    // The customer's popup note is shown as a desktop alert before
                                    // the draft is built. The restore branch closes any alert
                                    // still open.
                                    if (deb.Rows[0]["PopupNotat"].ToString() != "")
                                    {
                                        // The note text, the customer name and the number are
                                        // handed to create_desktop_alert on DesktopAlert_header.
                                        // The number appears twice: once in the text, as "(number)
                                        // name", and once as the last argument. For example,
                                        // number 1001 gives the text "(1001)  " followed by the
                                        // name.
                                        string desktopAlertValue = deb.Rows[0]["PopupNotat"].ToString();
                                        string navn = deb.Rows[0]["Navn"].ToString();
                                        GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", desktopAlertValue, "(" + newDebitor_no + ")  " + navn, newDebitor_no);
                                    }
                                    // newBilagsType starts at 0 so that the last else-if of the
                                    // mapping below acts as the default branch.
                                    int newBilagsType = 0;
                                    #region Create BilagsType
                                    // Maps the button to the document type. When this chain is
                                    // reached newBilagsType is still 0, so the final else-if
                                    // always matches. Every button other than the three named ones
                                    // therefore gets Invoice_DB.
                                    if (ButtonClicked == "addoffer")
                                        newBilagsType = (int)_varEnums.EnumBilagsTypes.Offer_DB;
                                    else if (ButtonClicked == "adddeliverynote")
                                        newBilagsType = (int)_varEnums.EnumBilagsTypes.Delivery_Note_DB;
                                    else if (ButtonClicked == "addorder")
                                        newBilagsType = (int)_varEnums.EnumBilagsTypes.Order_DB;
                                    else if (newBilagsType == 0)
                                        newBilagsType = (int)_varEnums.EnumBilagsTypes.Invoice_DB;
                                    #endregion

                                    // newBilagsNr stays 0 only if no case of the switch below
                                    // matches. With the fixed series setting, a matching case
                                    // always exists.
                                    int newBilagsNr = 0;

                                    #region Create BilagsNr
                                    // The series setting is fixed to
                                    // opSpeficicSerial_MetaActivity, so the switch always takes
                                    // that case. Every case draws the next number from the
                                    // "Salgsordre"/"Salg" series, so the document number does not
                                    // depend on which case runs.
                                    var opScopeNumberSeriesType = _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_MetaActivity;
                                    switch (opScopeNumberSeriesType)
                                    {
                                        case _varEnums.ActiveOperationSpecificSerial.opSpecificSerial_Off:
                                            // NummerSerie_Next_No runs before the row is saved, so
                                            // this call has already happened even if a later step
                                            // or the save fails.
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;

                                        case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_ActivitysType:
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;

                                        case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation_Employee:
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;

                                        case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation_Computer:
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;

                                        case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_MetaActivity:
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;

                                        case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation:
                                            newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                            break;
                                    }
                                    #endregion

                                    #region Create Addresses
                                    // Chooses the delivery address. No address rows means no
                                    // delivery address. A single row is used directly. Several
                                    // rows open AddressesForm, and only OK with an active row
                                    // yields an address. Cancel, or no active row, leaves the
                                    // delivery fields empty.
                                    DataTable deliveryToDebitor = new DataTable();
                                    // deliveryAvailable stays false for zero addresses and for a
                                    // cancelled or empty choice. When it is true, the header code
                                    // below reads row 0 of deliveryToDebitor.
                                    bool deliveryAvailable = false;
                                    // Any exception during address lookup or selection is
                                    // swallowed. The draft is still created, with
                                    // deliveryAvailable holding whatever it held when the failure
                                    // occurred.
                                    try
                                    {
                                        // With the CRM license and CRM context present, the
                                        // address owner depends on crm_type. Without the license,
                                        // or without CRM context, the customer's own delivery
                                        // addresses are always used.
                                        if (LicenseUtils.Crm)
                                        {
                                            // Reached only with the CRM license. A null _crm_info
                                            // skips the whole address step here, so
                                            // deliveryAvailable stays false and the draft gets
                                            // empty delivery fields.
                                            if (_crm_info != null)
                                            {
                                                #region crm stuff
                                                // For crm_type "E", addresses are read from the CRM
                                                // contact (crm_contacts_id, scope "crm"). Any other
                                                // type reads the customer's addresses.
                                                if (_crm_info.crm_type == "E") // employee addresses
                                                {
                                                    // The CRM contact id is turned into text and read
                                                    // with owner scope "crm". Contact ids and customer
                                                    // numbers therefore go through the same address
                                                    // lookup, told apart by that scope.
                                                    DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(_crm_info.crm_contacts_id.ToString(), "crm", AddresseTypes.Delivery, DbConnection.da);

                                                    // The copy is taken before the count check. With
                                                    // zero rows, deliveryToDebitor is an empty table and
                                                    // deliveryAvailable stays false.
                                                    deliveryToDebitor = addressTableToDebitor.Copy();
                                                    if (addressTableToDebitor.Rows.Count >= 1)
                                                    {
                                                        if (addressTableToDebitor.Rows.Count > 1)
                                                        {
                                                            // The address window is opened with the same owner
                                                            // id, the same "crm" scope and the same Delivery
                                                            // type as the lookup above.
                                                            AddressesForm addWindow = new AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", (int)AddresseTypes.Delivery);
                                                            // ShowDialog blocks until the window is closed. The
                                                            // result and the grid's active row are read
                                                            // afterwards, before the form is disposed.
                                                            DialogResult addWindow_result = addWindow.ShowDialog();
                                                            deliveryAvailable = false;
                                                            // The copy is cleared before the dialog result is
                                                            // checked, so a cancelled choice does not leave the
                                                            // first address of the list behind.
                                                            deliveryToDebitor.Clear();

                                                            if (addWindow_result == DialogResult.OK)
                                                            {
                                                                // OK alone is not enough, because the chosen address
                                                                // is identified by the addresse_id cell of the
                                                                // grid's active row.
                                                                if (addWindow.GridAddresses.ActiveRow != null)
                                                                {
                                                                    // Re-reads the chosen address by its addresse_id.
                                                                    // Only this row then feeds the delivery fields
                                                                    // below.
                                                                    deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", DbConnection.da);
                                                                    deliveryAvailable = true;
                                                                }
                                                                else
                                                                    deliveryAvailable = false;
                                                            }
                                                            // Dispose comes only after the active row has been
                                                            // read, because that row is taken from this form's
                                                            // grid.
                                                            addWindow.Dispose();
                                                        }
                                                        else
                                                        {
                                                            deliveryAvailable = true;
                                                            deliveryToDebitor = addressTableToDebitor.Copy();
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Any crm_type other than "E" reads the addresses of
                                                    // the customer number returned by the search, with
                                                    // owner scope "debitor".
                                                    DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(newDebitor_no, "debitor", AddresseTypes.Delivery, DbConnection.da);

                                                    deliveryToDebitor = addressTableToDebitor.Copy();
                                                    if (addressTableToDebitor.Rows.Count >= 1)
                                                    {
                                                        if (addressTableToDebitor.Rows.Count > 1)
                                                        {
                                                            // The window is opened for the same customer number,
                                                            // the same "debitor" scope and the same Delivery
                                                            // type as the lookup just above.
                                                            AddressesForm addWindow = new AddressesForm(newDebitor_no, "debitor", (int)AddresseTypes.Delivery);
                                                            DialogResult addWindow_result = addWindow.ShowDialog();
                                                            deliveryAvailable = false;
                                                            // Cleared before the result is checked, as in the
                                                            // contact branch, so a cancelled choice leaves no
                                                            // address from the list.
                                                            deliveryToDebitor.Clear();

                                                            if (addWindow_result == DialogResult.OK)
                                                            {
                                                                if (addWindow.GridAddresses.ActiveRow != null)
                                                                {
                                                                    // The chosen row is re-read by its addresse_id with
                                                                    // scope "debitor". Only the returned table then
                                                                    // feeds the delivery fields.
                                                                    deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", DbConnection.da);
                                                                    deliveryAvailable = true;
                                                                }
                                                                else
                                                                    deliveryAvailable = false;
                                                            }
                                                            addWindow.Dispose();
                                                            #endregion
                                                        }
                                                        else
                                                        {
                                                            deliveryAvailable = true;
                                                            deliveryToDebitor = addressTableToDebitor.Copy();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without the CRM license, the steps match the
                                            // customer branch of the CRM case: look up the
                                            // addresses, use a single one directly, and ask when
                                            // there are several.
                                            DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(newDebitor_no, "debitor", AddresseTypes.Delivery, DbConnection.da);

                                            deliveryToDebitor = addressTableToDebitor.Copy();
                                            if (addressTableToDebitor.Rows.Count >= 1)
                                            {
                                                if (addressTableToDebitor.Rows.Count > 1)
                                                {
                                                    // Several delivery addresses for this customer open
                                                    // the selection window.
                                                    AddressesForm addWindow = new AddressesForm(newDebitor_no, "debitor", (int)AddresseTypes.Delivery);
                                                    DialogResult addWindow_result = addWindow.ShowDialog();
                                                    deliveryAvailable = false;
                                                    // Cleared before the dialog result is checked, so
                                                    // that Cancel leaves deliveryToDebitor empty.
                                                    deliveryToDebitor.Clear();

                                                    if (addWindow_result == DialogResult.OK)
                                                    {
                                                        if (addWindow.GridAddresses.ActiveRow != null)
                                                        {
                                                            // The chosen address is re-read by its id, so
                                                            // deliveryToDebitor then holds only the selected
                                                            // row.
                                                            deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", DbConnection.da);
                                                            deliveryAvailable = true;
                                                        }
                                                        else
                                                            deliveryAvailable = false;
                                                    }
                                                    addWindow.Dispose();
                                                }
                                                else
                                                {
                                                    deliveryAvailable = true;
                                                    deliveryToDebitor = addressTableToDebitor.Copy();
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    #endregion

                                    // Builds the draft header. Dates start as today; ForfaldsDato
                                    // is replaced below by the payment-terms due date when that
                                    // lookup succeeds.
                                    Landaro.Utilities.EF.FAKHVD_TMP newOrderRow = new Landaro.Utilities.EF.FAKHVD_TMP();
                                    // Company ties the draft to the active company. The same
                                    // GlobalVar.ActiveId filters the VAT codes further down.
                                    newOrderRow.Company = GlobalVar.ActiveId;
                                    newOrderRow.BilagsType = newBilagsType;
                                    newOrderRow.BilagsNr = newBilagsNr;
                                    // A new draft always starts unlocked, with an empty LockedBy.
                                    newOrderRow.Locked = false;
                                    newOrderRow.LockedBy = "";
                                    // DateTime.Now.Date drops the time part, so BilagsDato,
                                    // ForfaldsDato and LeveringsDato all start at midnight of
                                    // today.
                                    newOrderRow.BilagsDato = DateTime.Now.Date;
                                    newOrderRow.ForfaldsDato = DateTime.Now.Date;
                                    newOrderRow.LeveringsDato = DateTime.Now.Date;


                                    #region Address
                                    // The invoice customer number always comes from the customer
                                    // row, even when CRM context supplies the name, address and
                                    // e-mail below.
                                    newOrderRow.FakKundeNr = deb.Rows[0]["DebitorNr"].ToString();


                                    // With CRM context, the billing name, address and both e-mail
                                    // fields come from _crm_info instead of the customer record.
                                    // The country still comes from the customer row.
                                    if (_crm_info != null)
                                    {
                                        // _crm_info is checked here without the license test. A
                                        // CRM context therefore replaces the billing fields even
                                        // when the address step above ignored it for lack of the
                                        // license.
                                        newOrderRow.FakKundeNavn = _crm_info.Name;
                                        newOrderRow.FakKundeAtt = _crm_info.Contact;
                                        newOrderRow.FakKundeAdr1 = _crm_info.Address1;
                                        newOrderRow.FakKundeAdr2 = _crm_info.Address2;
                                        newOrderRow.FakKundePostNr = _crm_info.ZipCode;
                                        newOrderRow.FakKundeBy = _crm_info.City;
                                        newOrderRow.PDFEmail = _crm_info.Email;
                                        newOrderRow.email_s_offer = _crm_info.Email;
                                    }
                                    else
                                    {
                                        // Convert.ToString turns a DBNull column into an empty
                                        // string. A missing customer field is therefore stored as
                                        // empty text and does not throw.
                                        newOrderRow.FakKundeNavn = Convert.ToString(deb.Rows[0]["Navn"]);
                                        newOrderRow.FakKundeAtt = Convert.ToString(deb.Rows[0]["Kontakt"]);
                                        newOrderRow.FakKundeAdr1 = Convert.ToString(deb.Rows[0]["Adresse1"]);
                                        newOrderRow.FakKundeAdr2 = Convert.ToString(deb.Rows[0]["Adresse2"]);
                                        newOrderRow.FakKundePostNr = Convert.ToString(deb.Rows[0]["PostNr"]);
                                        newOrderRow.FakKundeBy = Convert.ToString(deb.Rows[0]["Bynavn"]);
                                        newOrderRow.PDFEmail = Convert.ToString(deb.Rows[0]["PDFMail"]);
                                        newOrderRow.email_s_offer = Convert.ToString(deb.Rows[0]["email_s_offer"]);
                                    }

                                    newOrderRow.FakKundeLand = Convert.ToString(deb.Rows[0]["Land"]);

                                    short tempGruppe;
                                    // A missing or non-numeric group becomes 0, because TryParse
                                    // writes 0 on failure.
                                    short.TryParse(Convert.ToString(Convert.ToString(deb.Rows[0]["Gruppe"])), out tempGruppe);
                                    newOrderRow.FakKundeGruppe = tempGruppe;
                                    // The billing-side finance account and dimension start empty.
                                    // The customer's Dim and FinansKontoNo are stored in their own
                                    // fields further down.
                                    newOrderRow.FakKundeFinansKonto = "";
                                    newOrderRow.FakKundeDim = "";

                                    // When deliveryAvailable is true, only the first row of
                                    // deliveryToDebitor is read. LevKundeNr stays empty in both
                                    // branches.
                                    if (deliveryAvailable)
                                    {
                                        newOrderRow.LevKundeNr = "";
                                        // The address table's columns are name, att, addr_1,
                                        // addr_2, zipcode and city. A DBNull in any of them
                                        // becomes empty text through Convert.ToString.
                                        newOrderRow.LevKundeNavn = Convert.ToString(deliveryToDebitor.Rows[0]["name"]);
                                        newOrderRow.LevKundeAtt = Convert.ToString(deliveryToDebitor.Rows[0]["att"]);
                                        newOrderRow.LevKundeAdr1 = Convert.ToString(deliveryToDebitor.Rows[0]["addr_1"]);
                                        newOrderRow.LevKundeAdr2 = Convert.ToString(deliveryToDebitor.Rows[0]["addr_2"]);
                                        newOrderRow.LevKundePostNr = Convert.ToString(deliveryToDebitor.Rows[0]["zipcode"]);
                                        newOrderRow.LevKundeBy = Convert.ToString(deliveryToDebitor.Rows[0]["city"]);
                                        // new short() is 0, so LevKundeGruppe is 0 in both
                                        // branches.
                                        newOrderRow.LevKundeGruppe = new short();
                                    }
                                    else if (!deliveryAvailable)
                                    {
                                        // With no address, every delivery text field is set to an
                                        // empty string and none is left unset.
                                        newOrderRow.LevKundeNr = "";
                                        newOrderRow.LevKundeNavn = "";
                                        newOrderRow.LevKundeAtt = "";
                                        newOrderRow.LevKundeAdr1 = "";
                                        newOrderRow.LevKundeAdr2 = "";
                                        newOrderRow.LevKundePostNr = "";
                                        newOrderRow.LevKundeBy = "";
                                        newOrderRow.LevKundeGruppe = new short();
                                    }
                                    #endregion

                                    // Levering and OrdreNr start as empty text and 0 on every new
                                    // draft.
                                    newOrderRow.Levering = "";
                                    newOrderRow.OrdreNr = 0;
                                    // .ToString() on a DBNull value also gives an empty string, so
                                    // these two columns are handled like the Convert.ToString
                                    // reads elsewhere.
                                    newOrderRow.DebPrisKode = deb.Rows[0]["SalgPrisKode"].ToString();
                                    newOrderRow.Dim = deb.Rows[0]["Dim"].ToString();

                                    // A null or empty customer currency falls back to the company
                                    // standard currency. The preset-customer path does the same.
                                    _valuta_label = !string.IsNullOrEmpty(deb.Rows[0]["Valuta"].ToString()) ? deb.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                    // These are the defaults used before ExistValutaGetKurs looks
                                    // up the currency. Kurs 100.00 and factor 1.00 express the
                                    // same rate, one per 100 units and one per unit. For example,
                                    // a rate of 745.00 per 100 corresponds to 7.45 per unit. The
                                    // lookup may overwrite all three values and _dt_currency.
                                    _valuta_kurs = 100.00M;
                                    _valuta_kurs_decimal = 1.00M;
                                    // ExistValutaGetKurs receives the current _dt_currency and
                                    // hands a table back through the same field, together with the
                                    // rate and the factor. These are members of the form, not
                                    // locals, so the values stay set after this method returns.
                                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                    // The currency is written to the screen field before the row
                                    // is saved, so the field matches the saved draft.
                                    tbValutaInvoice.Text = _valuta_label;

                                    // Only the per-100 rate goes into Kurs on the row. The
                                    // per-unit factor stays in the form field
                                    // _valuta_kurs_decimal.
                                    newOrderRow.Valuta = _valuta_label;
                                    newOrderRow.Kurs = _valuta_kurs;
                                    // Holds the parsed rate of the chosen VAT code. It reaches
                                    // MomsPct only when that code has no import offset account.
                                    decimal newOrderRow_MomsPct = 0.00M;
                                    int _vat_code_one_int = 0;
                                    // TryParse leaves 0 for DBNull or non-numeric text, and the
                                    // fallback below then replaces that 0 with the default code.
                                    int.TryParse(Convert.ToString(deb.Rows[0]["vat_code"]), out _vat_code_one_int);
                                    newOrderRow.MomsPct = 0.00M;

                                    // A VAT code of 0 or below, including a missing or unreadable
                                    // value, falls back to the default sales VAT code from the
                                    // finance settings.
                                    if (_vat_code_one_int <= 0)
                                        _vat_code_one_int = Landaro.Parameters.finance_settings.default_sales_vat;

                                    // This check matters because the default sales VAT code may
                                    // itself be 0 or below. In that case no code is looked up,
                                    // tax_code is not assigned and MomsPct stays 0.
                                    if (_vat_code_one_int > 0)
                                    {
                                        // The match needs both the company and the id, so a code
                                        // that exists only for another company counts as not
                                        // found. FirstOrDefault returns null when nothing matches.
                                        Landaro.Utilities.EF.tax_code _db_vat_code =  Landaro.Functions.InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();

                                        // A code that is not found for the active company is
                                        // retried once with the default sales VAT code. If that is
                                        // also missing, tax_code is not set and MomsPct stays 0.
                                        if (_db_vat_code == null)
                                        {
                                            _vat_code_one_int = Landaro.Parameters.finance_settings.default_sales_vat;
                                            _db_vat_code = Landaro.Functions.InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();
                                        }

                                        if (_db_vat_code != null)
                                        {
                                            // tax_code is the id that was actually found, which
                                            // after the retry may be the default code rather than
                                            // the customer's code.
                                            newOrderRow.tax_code = _vat_code_one_int;
                                            // vat_rate goes through Convert.ToString and
                                            // decimal.TryParse, so a null or unreadable rate
                                            // becomes 0.
                                            decimal.TryParse(Convert.ToString(_db_vat_code.vat_rate), out newOrderRow_MomsPct);
                                            string tmpVatOffsetAccount = "";
                                            // A null import offset account is treated like an
                                            // empty one, which means no offset account.
                                            if (_db_vat_code.vat_import_offset_account != null)
                                            {
                                                tmpVatOffsetAccount = _db_vat_code.vat_import_offset_account;
                                            }

                                            // A VAT code with an import offset account keeps its
                                            // tax_code on the draft but gets MomsPct 0. For
                                            // example, a 25 % code with an offset account saves
                                            // MomsPct 0.00; without the account it saves 25.
                                            if (tmpVatOffsetAccount != "")
                                            {
                                                newOrderRow.MomsPct = 0.00M;
                                            }
                                            else
                                            {
                                                newOrderRow.MomsPct = newOrderRow_MomsPct;
                                            }
                                        }

                                    }
                                    
                                    #region "betalingsbetingelser"
                                    try
                                    {
                                        string PaymentTermsTxt = "";
                                        DateTime _dueDate = DateTime.Today;

                                        // Int16.Parse throws on an empty, non-numeric or
                                        // out-of-range value (above 32767). The catch then stores
                                        // BetalBetNr -1, empty text and today as due date.
                                        Int16 _betalingsId = Int16.Parse(deb.Rows[0]["Betalingskode"].ToString());

                                        // Unknown terms still store the number, with empty text.
                                        // The due date is then whatever GetdueDate returns for
                                        // that number.
                                        var _paymentterms = Landaro.Functions.InMemoryLists.TermsOfPayment().Where(w => w.Nr == _betalingsId).FirstOrDefault();
                                        // The terms row supplies only the text. BetalBetNr and the
                                        // due date do not depend on finding it.
                                        if (_paymentterms != null)
                                        {
                                            PaymentTermsTxt = _paymentterms.Tekst;
                                        }

                                        newOrderRow.BetalBetNr =_betalingsId;
                                        newOrderRow.BetalBetTxt = PaymentTermsTxt;
                                        // GetdueDate starts from DateTime.Today, so the due date
                                        // is counted from the day the draft is created.
                                        newOrderRow.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_betalingsId, DateTime.Today);
                                    }
                                    catch
                                    {
                                        // The catch also covers any exception from the terms list
                                        // or from GetdueDate, not only a failed parse. BetalBetNr
                                        // then holds -1.
                                        newOrderRow.BetalBetNr = -1;
                                        newOrderRow.BetalBetTxt = "";
                                        newOrderRow.ForfaldsDato = DateTime.Today;
                                    }
                                    #endregion

                                    // All header totals start at zero on a new draft.
                                    newOrderRow.Subtotal = 0.00M;

                                    decimal tmpBundRabatPct = 0.00M;
                                    // Fixed discount falls back to 0 when the value is missing or
                                    // unreadable.
                                    decimal.TryParse(deb.Rows[0]["FixedDiscountProcent"].ToString(), out tmpBundRabatPct);
                                    // decimal.TryParse reads the text with the current culture.
                                    // For example, a stored 5 gives BundRabatPct 5, and an empty
                                    // or DBNull value gives 0.
                                    newOrderRow.BundRabatPct = tmpBundRabatPct;
                                    newOrderRow.Fragt = 0.00M;
                                    newOrderRow.Momspligtigt = 0.00M;
                                    newOrderRow.Moms = 0.00M;
                                    newOrderRow.Ialt = 0.00M;
                                    newOrderRow.Alfa1 = "";
                                    newOrderRow.Alfa2 = "";
                                    newOrderRow.Alfa3 = "";
                                    newOrderRow.Alfa4 = "";
                                    newOrderRow.Alfa5 = "";
                                    newOrderRow.VægtIalt = 0.00M;
                                    // TransaktionsArt is set to "F" on every new draft, on both
                                    // paths.
                                    newOrderRow.TransaktionsArt = "F";
                                    // The transport method is taken from the customer's Tekst7
                                    // column.
                                    newOrderRow.TransportMåde = deb.Rows[0]["Tekst7"].ToString();
                                    newOrderRow.ProjNr = 0;
                                    newOrderRow.KontantRabat = 0.00M;
                                    newOrderRow.EkspNr = "";
                                    newOrderRow.Kasse = "";
                                    newOrderRow.PBSNr = "";

                                    // EDato keeps the full creation time, unlike BilagsDato,
                                    // ForfaldsDato and LeveringsDato, which are cut to midnight.
                                    newOrderRow.EDato = DateTime.Now;
                                    // The order, delivery-note and booking e-mail addresses always
                                    // come from the customer row. This holds even when a CRM
                                    // context supplied PDFEmail and email_s_offer.
                                    newOrderRow.email_s_order = Convert.ToString(deb.Rows[0]["email_s_order"]);
                                    newOrderRow.email_s_delivery_note = Convert.ToString(deb.Rows[0]["email_s_delivery_note"]);
                                    newOrderRow.email_s_book = Convert.ToString(deb.Rows[0]["email_s_book"]);
                                    newOrderRow.Betalingskontrol = "";
                                    newOrderRow.FIK_ID = "";
                                    // The EAN number and contact and the customer reference are
                                    // copied as stored, with DBNull becoming empty text.
                                    newOrderRow.EANNr = Convert.ToString(deb.Rows[0]["EANNr"]);
                                    newOrderRow.EANKontakt = Convert.ToString(deb.Rows[0]["EANKontakt"]);
                                    newOrderRow.KundeReference = Convert.ToString(deb.Rows[0]["KundeReference"]);
                                    // With no order reference on the customer, the current
                                    // employee's initials are used. The login user name is used
                                    // when there is no employee id or no employee row.
                                    if (string.IsNullOrEmpty(Convert.ToString(deb.Rows[0]["OrdreReference"])))
                                    {
                                        string tmpInit = "";
                                        // A _CurrentMedarbejderId of 0 skips the employee lookup
                                        // and goes straight to the login user name.
                                        if (GlobalVar._CurrentMedarbejderId != 0)
                                        {
                                            // Only the first employee row is read. A lookup with
                                            // no rows also falls back to _CurrentUser.
                                            DataTable tmpLoginTable = db_employees_func.get_employee_by_id(GlobalVar._CurrentMedarbejderId, DbConnection.da);
                                            if (tmpLoginTable.Rows.Count > 0)
                                            {
                                                tmpInit = Convert.ToString(tmpLoginTable.Rows[0]["Initials"]);
                                            }
                                            else
                                            {
                                                tmpInit = GlobalVar._CurrentUser;
                                            }
                                        }
                                        else
                                        {
                                            tmpInit = GlobalVar._CurrentUser;
                                        }

                                        newOrderRow.OrdreReference = tmpInit;
                                    }
                                    else
                                    {
                                        newOrderRow.OrdreReference = Convert.ToString(deb.Rows[0]["OrdreReference"]);
                                    }

                                    newOrderRow.FinansKontoNo = Convert.ToString(deb.Rows[0]["FinansKontoNo"]);

                                    bool tempPDF = false;
                                    // bool.TryParse ignores case, so a boolean column that prints
                                    // as True or False parses correctly. DBNull or any other text
                                    // gives false.
                                    bool.TryParse(deb.Rows[0]["PDF"].ToString(), out tempPDF);
                                    newOrderRow.PDFviaEmail = tempPDF;

                                    bool tempOIO = false;
                                    bool.TryParse(deb.Rows[0]["OIO_invoice"].ToString(), out tempOIO);
                                    newOrderRow.OIO_invoice = tempOIO;

                                    bool tempPrintInvBool = false;
                                    bool.TryParse(deb.Rows[0]["print_invoice"].ToString(), out tempPrintInvBool);
                                    newOrderRow.print_invoice = tempPrintInvBool;

                                    // When the customer has no output channel selected (no PDF, no
                                    // OIO, no print), printing is switched on so the document has
                                    // at least one way out.
                                    if (!tempPDF && !tempOIO && !tempPrintInvBool)
                                    {
                                        // For example, a customer with PDF, OIO and print all
                                        // false is saved with print_invoice true. A customer with
                                        // only PDF true keeps print_invoice false.
                                        tempPrintInvBool = true;
                                        newOrderRow.print_invoice = tempPrintInvBool;
                                    }

                                    // Status follows the button. "add" and "add_to_workorder" keep
                                    // value 0, and its description is stored.
                                    OrdreStatus opStatus = 0;
                                    // Each of the four buttons sets one status. For example,
                                    // addoffer stores the description of OrdreStatus.Offer and its
                                    // number in OrdreStatus_id.
                                    if (ButtonClicked == "addoffer")
                                        opStatus = OrdreStatus.Offer;
                                    else if (ButtonClicked == "addorder")
                                        opStatus = OrdreStatus.Order;
                                    else if (ButtonClicked == "adddeliverynote")
                                        opStatus = OrdreStatus.Delivery_Note;
                                    else if (ButtonClicked == "addinvoice")
                                        opStatus = OrdreStatus.Invoice;

                                    // GetDescription supplies the text form of the status, and the
                                    // cast to int? stores its number beside it.
                                    newOrderRow.OrdreStatus = SystemEnums.GetDescription(opStatus);
                                    newOrderRow.OrdreStatus_id = (int?)opStatus;

                                    if (_crm_info != null)
                                    {
                                        // CreatedFrom 10 marks a draft started from CRM. hvd_id
                                        // and hvd_id_tmp link it to the CRM contact and activity;
                                        // without CRM context all three are 0.
                                        newOrderRow.CreatedFrom = 10;
                                        newOrderRow.hvd_id = _crm_info.crm_contacts_id;
                                        newOrderRow.hvd_id_tmp = _crm_info.crm_activitys_id;
                                    }
                                    else
                                    {
                                        newOrderRow.CreatedFrom = 0;
                                        newOrderRow.hvd_id = 0;
                                        newOrderRow.hvd_id_tmp = 0;
                                    }

                                    // The RV totals also start at zero.
                                    newOrderRow.SubtotalRV = 0.00M;
                                    newOrderRow.MomspligtigtRV = 0.00M;
                                    newOrderRow.MomsRV = 0.00M;
                                    newOrderRow.IaltRV = 0.00M;
                                    // c_date and c_by record the creation time and the current
                                    // user id. m_date and m_by are null on a new draft.
                                    newOrderRow.c_date = DateTime.Now;
                                    newOrderRow.c_by = GlobalVar._CurrentUserId;
                                    newOrderRow.m_date = null;
                                    newOrderRow.m_by = null;
                                    newOrderRow.invoice_type = 0;
                                    newOrderRow.popuptext_invoice = "";
                                    // The draft starts as a normal, detailed invoice, with empty
                                    // non-detail text and amount. not_detail_line_date still gets
                                    // the current time.
                                    newOrderRow.is_not_detail_invoice = false;
                                    newOrderRow.not_detail_line_text = "";
                                    newOrderRow.not_detail_line_amount = 0.00M;
                                    newOrderRow.not_detail_line_date = DateTime.Now;

                                    var orderprocessing = 0;
                                    newOrderRow.order_processing = orderprocessing;

                                    int forsendelseNo;
                                    // delivery_id and sales_person fall back to 0 when the
                                    // customer value is empty or not a number, because TryParse
                                    // writes 0 on failure.
                                    int.TryParse(deb.Rows[0]["delivery_id"].ToString(), out forsendelseNo);
                                    newOrderRow.delivery_id = forsendelseNo;

                                    int salesperson;
                                    int.TryParse(Convert.ToString(deb.Rows[0]["sales_person"]), out salesperson);
                                    newOrderRow.sales_person = salesperson;

                                    // Only the billing side gets the customer's SECVR. The
                                    // delivery SECVR and the delivery country start empty.
                                    newOrderRow.SECVR = Convert.ToString(deb.Rows[0]["SECVR"]);
                                    newOrderRow.LevSECVR = "";
                                    newOrderRow.LevKundeLand = "";
                                    // The proforma number comes from its own "Proforma" series,
                                    // separate from BilagsNr.
                                    newOrderRow.ProFormaNo = BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");
                                    // api_id and link_id get fresh Guids for each draft.
                                    newOrderRow.api_id = Guid.NewGuid();
                                    // The draft starts unpaid from POS but allowed to be paid from
                                    // POS, with an empty document folder path.
                                    newOrderRow.paid_from_pos = false;
                                    newOrderRow.allow_paid_from_pos = true;
                                    newOrderRow.doc_folder_path = "";
                                    newOrderRow.link_id = Guid.NewGuid();
                                    // This path also sets standing_invoice and archived to false
                                    // and second_wo_no to empty text.
                                    newOrderRow.standing_invoice = false;
                                    newOrderRow.archived = false;
                                    newOrderRow.second_wo_no = "";

                                    // The connection string is resolved by name through
                                    // EF_Tools.ChangeConnStr. The context lives only for this one
                                    // save.
                                    using (Landaro.Utilities.EF.LandaroSalesOrdersEntities _db = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                    {
                                        // Add marks the row as new in this context. The write
                                        // itself is left to SaveSalesOrderContext.
                                        _db.FAKHVD_TMP.Add(newOrderRow);
                                        SaveSalesOrderContext(_db);
                                    }

                                    // The id is read after the save, so it holds the value
                                    // assigned on insert.
                                    var newAid = newOrderRow.id;
                                    // The list is reloaded after the save so the new row exists in
                                    // GridOrders before it is selected by id and opened.
                                    // A window opened for one order takes the new draft as its one order.
                                    if (_BilagsNr > 0) _BilagsNr = newOrderRow.BilagsNr;
                                    // MainListData must run before select_row_from_id, which looks
                                    // up the id read after the save in GridOrders.
                                    MainListData();
                                    Landaro.Utilities.GridFunction.select_row_from_id(GridOrders, newAid);
                                    GridOrders.Refresh();
                                    GridLines.Enabled = true;
                                    // Opens the new draft in the detail view, using the same
                                    // db_conn as the lookups above.
                                    IndlaesBilag(DbConnection);
                                }
                                else
                                {
                                    // Restores the toolbar to the list state and closes any open
                                    // customer-note alerts. When another tab is shown, returns to
                                    // tab 0 and disables tab 1.
                                    GridLines.Enabled = true;
                                    // The first list enables the normal list tools, including add.
                                    // The second keeps book, udlæs, print draft and ordreflow
                                    // disabled until a document is open.
                                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                    if (DesktopAlert_header.HasOpenWindows)
                                    {
                                        DesktopAlert_header.CloseAll();
                                    }
                                    // Tab 1 is disabled before tab 0 is selected, and both
                                    // SelectedTab and ActiveTab are moved to tab 0. Nothing
                                    // changes when tab 0 is already shown.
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
                                // No customer row for the chosen number: the toolbar, tabs and grid are restored.
                                GridLines.Enabled = true;
                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                if (DesktopAlert_header.HasOpenWindows)
                                {
                                    DesktopAlert_header.CloseAll();
                                }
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
                            // Reached when the customer search was not closed with OK. The restore
                            // is the same as in the other branches, except that GridLines is
                            // enabled last.
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (DesktopAlert_header.HasOpenWindows)
                            {
                                DesktopAlert_header.CloseAll();
                            }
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

                    else if (_debitor_no != "")
                    {
                        // Preset-customer path. It uses the same steps as the search path, with
                        // the differences noted below.
                        DataTable deb = new DataTable();
                        // The empty DataTable created above is replaced by the lookup result.
                        deb = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, DbConnection.da);

                        // Zero rows, or more than one, skip creation and only restore the list
                        // state.
                        if (deb.Rows.Count == 1)
                        {
                            // On this path the preset _debitor_no drives the address lookups, the
                            // alert and FakKundeNr.
                            string newDebitor_no = _debitor_no;

                            bool Blocked = false;
                            // A DBNull or unreadable Blocked value counts as not blocked, as on
                            // the search path.
                            if (deb.Rows[0]["Blocked"] != DBNull.Value)
                                bool.TryParse(deb.Rows[0]["Blocked"].ToString(), out Blocked);
                            else
                                Blocked = false;

                            bool doContinue = true;
                            // The message shows the preset number as given, not the number read
                            // back from the row.
                            var debNo = _debitor_no;
                            var debName = deb.Rows[0]["Navn"].ToString();
                            // Answering Yes creates the draft for the blocked customer. Answering
                            // No goes to the restore branch.
                            if (Blocked)
                            {
                                if (LandaroMessageBox.Show("Debitor " + debNo + " " + debName + " er spærret!" + "\n" + "\n" + "Vil du oprette faktura?" +
                                    "\n" + "For at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.vendor.example",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    doContinue = true;
                                else
                                    doContinue = false;
                            }
                            else if (!Blocked)
                                doContinue = true;


                            if (doContinue)
                            {
                                // The alert caption uses the preset number, which is also the
                                // value stored in FakKundeNr on this path.
                                if (deb.Rows[0]["PopupNotat"].ToString() != "")
                                {
                                    string desktopAlertValue = deb.Rows[0]["PopupNotat"].ToString();
                                    string navn_ = deb.Rows[0]["Navn"].ToString();
                                    GlobalFunctionsFunc.create_desktop_alert(DesktopAlert_header, "Debitor/faktura BEMÆRK!", desktopAlertValue, "(" + newDebitor_no + ")  " + navn_, newDebitor_no);
                                }
                                // The same mapping as the search path: addoffer, adddeliverynote
                                // and addorder get their own types, and every other button gets
                                // Invoice_DB.
                                int newBilagsType = 0;
                                #region Create BilagsType
                                if (ButtonClicked == "addoffer")
                                    newBilagsType = (int)_varEnums.EnumBilagsTypes.Offer_DB;
                                else if (ButtonClicked == "adddeliverynote")
                                    newBilagsType = (int)_varEnums.EnumBilagsTypes.Delivery_Note_DB;
                                else if (ButtonClicked == "addorder")
                                    newBilagsType = (int)_varEnums.EnumBilagsTypes.Order_DB;
                                else if (newBilagsType == 0)
                                    newBilagsType = (int)_varEnums.EnumBilagsTypes.Invoice_DB;
                                #endregion

                                int newBilagsNr = 0;
                                #region Create BilagsNr
                                // The series setting is fixed to opSpeficicSerial_MetaActivity,
                                // and every case draws from the "Salgsordre"/"Salg" series.
                                var opScopeNumberSeriesType = _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_MetaActivity;
                                switch (opScopeNumberSeriesType)
                                {
                                    case _varEnums.ActiveOperationSpecificSerial.opSpecificSerial_Off:
                                        // As on the search path, every case draws from the same
                                        // "Salgsordre"/"Salg" series.
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;

                                    case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_ActivitysType:
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;

                                    case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation_Employee:
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;

                                    case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation_Computer:
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;

                                    case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_MetaActivity:
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;

                                    case _varEnums.ActiveOperationSpecificSerial.opSpeficicSerial_Operation:
                                        newBilagsNr = BookingFuncs.NummerSerie_Next_No("Salgsordre", "Salg");
                                        break;
                                }
                                #endregion

                                #region Create Addresses
                                DataTable deliveryToDebitor = new DataTable();
                                // The address choice follows the search path, except that the
                                // customer branches read addresses for _debitor_no. Any exception
                                // is swallowed in the same way.
                                bool deliveryAvailable = false;
                                try
                                {
                                    if (LicenseUtils.Crm)
                                    {
                                        if (_crm_info != null)
                                        {
                                            #region crm stuff
                                            if (_crm_info.crm_type == "E")
                                            {
                                                // Contact addresses with crm_type "E" are read from
                                                // the CRM contact with scope "crm", as on the search
                                                // path.
                                                DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(_crm_info.crm_contacts_id.ToString(), "crm", AddresseTypes.Delivery, DbConnection.da);

                                                deliveryToDebitor = addressTableToDebitor.Copy();
                                                if (addressTableToDebitor.Rows.Count >= 1)
                                                {
                                                    if (addressTableToDebitor.Rows.Count > 1)
                                                    {
                                                        AddressesForm addWindow = new AddressesForm(_crm_info.crm_contacts_id.ToString(), "crm", (int)AddresseTypes.Delivery);
                                                        DialogResult addWindow_result = addWindow.ShowDialog();
                                                        deliveryAvailable = false;
                                                        // Cleared before the dialog result is checked, so
                                                        // Cancel leaves no address behind.
                                                        deliveryToDebitor.Clear();

                                                        if (addWindow_result == DialogResult.OK)
                                                        {
                                                            if (addWindow.GridAddresses.ActiveRow != null)
                                                            {
                                                                deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "crm", DbConnection.da);
                                                                deliveryAvailable = true;
                                                            }
                                                            else
                                                                deliveryAvailable = false;
                                                        }
                                                        addWindow.Dispose();
                                                    }
                                                    else
                                                    {
                                                        deliveryAvailable = true;
                                                        deliveryToDebitor = addressTableToDebitor.Copy();
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Other crm_type values read the preset customer's
                                                // delivery addresses with scope "debitor".
                                                DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.Delivery, DbConnection.da);

                                                deliveryToDebitor = addressTableToDebitor.Copy();
                                                if (addressTableToDebitor.Rows.Count >= 1)
                                                {
                                                    if (addressTableToDebitor.Rows.Count > 1)
                                                    {
                                                        AddressesForm addWindow = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.Delivery);
                                                        DialogResult addWindow_result = addWindow.ShowDialog();
                                                        deliveryAvailable = false;
                                                        // Cleared before the dialog result is checked, as in
                                                        // the contact branch.
                                                        deliveryToDebitor.Clear();

                                                        if (addWindow_result == DialogResult.OK)
                                                        {
                                                            if (addWindow.GridAddresses.ActiveRow != null)
                                                            {
                                                                deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", DbConnection.da);
                                                                deliveryAvailable = true;
                                                            }
                                                            else
                                                                deliveryAvailable = false;
                                                        }
                                                        addWindow.Dispose();
                                                        #endregion
                                                    }
                                                    else
                                                    {
                                                        deliveryAvailable = true;
                                                        deliveryToDebitor = addressTableToDebitor.Copy();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Without the CRM license, the preset customer's own
                                        // delivery addresses are always used.
                                        DataTable addressTableToDebitor = db_addresses_func.get_address_by_type(_debitor_no, "debitor", AddresseTypes.Delivery, DbConnection.da);

                                        deliveryToDebitor = addressTableToDebitor.Copy();
                                        if (addressTableToDebitor.Rows.Count >= 1)
                                        {
                                            if (addressTableToDebitor.Rows.Count > 1)
                                            {
                                                AddressesForm addWindow = new AddressesForm(_debitor_no, "debitor", (int)AddresseTypes.Delivery);
                                                DialogResult addWindow_result = addWindow.ShowDialog();
                                                deliveryAvailable = false;
                                                // Cleared first, so that only a confirmed choice
                                                // with an active row fills deliveryToDebitor again.
                                                deliveryToDebitor.Clear();

                                                if (addWindow_result == DialogResult.OK)
                                                {
                                                    if (addWindow.GridAddresses.ActiveRow != null)
                                                    {
                                                        deliveryToDebitor = db_addresses_func.get_addresse_by_id(addWindow.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", DbConnection.da);
                                                        deliveryAvailable = true;
                                                    }
                                                    else
                                                        deliveryAvailable = false;
                                                }
                                                addWindow.Dispose();
                                            }
                                            else
                                            {
                                                deliveryAvailable = true;
                                                deliveryToDebitor = addressTableToDebitor.Copy();
                                            }
                                        }
                                    }
                                }
                                catch { }
                                #endregion

                                Landaro.Utilities.EF.FAKHVD_TMP newOrderRow = new Landaro.Utilities.EF.FAKHVD_TMP();
                                newOrderRow.Company = GlobalVar.ActiveId;
                                newOrderRow.BilagsType = newBilagsType;
                                newOrderRow.BilagsNr = newBilagsNr;
                                newOrderRow.Locked = false;
                                newOrderRow.LockedBy = "";
                                // The document dates start at midnight of today. ForfaldsDato may
                                // then be replaced by the payment-terms due date.
                                newOrderRow.BilagsDato = DateTime.Now.Date;
                                newOrderRow.ForfaldsDato = DateTime.Now.Date;
                                newOrderRow.LeveringsDato = DateTime.Now.Date;


                                #region Address
                                // The invoice customer number is the preset _debitor_no.
                                newOrderRow.FakKundeNr = _debitor_no;


                                // As on the search path, any CRM context replaces the billing
                                // name, address and both e-mail fields, whether or not the license
                                // is present.
                                if (_crm_info != null)
                                {
                                    newOrderRow.FakKundeNavn = _crm_info.Name;
                                    newOrderRow.FakKundeAtt = _crm_info.Contact;
                                    newOrderRow.FakKundeAdr1 = _crm_info.Address1;
                                    newOrderRow.FakKundeAdr2 = _crm_info.Address2;
                                    newOrderRow.FakKundePostNr = _crm_info.ZipCode;
                                    newOrderRow.FakKundeBy = _crm_info.City;
                                    newOrderRow.PDFEmail = _crm_info.Email;
                                    newOrderRow.email_s_offer = _crm_info.Email;
                                }
                                else
                                {
                                    newOrderRow.FakKundeNavn = Convert.ToString(deb.Rows[0]["Navn"]);
                                    newOrderRow.FakKundeAtt = Convert.ToString(deb.Rows[0]["Kontakt"]);
                                    newOrderRow.FakKundeAdr1 = Convert.ToString(deb.Rows[0]["Adresse1"]);
                                    newOrderRow.FakKundeAdr2 = Convert.ToString(deb.Rows[0]["Adresse2"]);
                                    newOrderRow.FakKundePostNr = Convert.ToString(deb.Rows[0]["PostNr"]);
                                    newOrderRow.FakKundeBy = Convert.ToString(deb.Rows[0]["Bynavn"]);
                                    newOrderRow.PDFEmail = Convert.ToString(deb.Rows[0]["PDFMail"]);
                                    newOrderRow.email_s_offer = Convert.ToString(deb.Rows[0]["email_s_offer"]);
                                }

                                newOrderRow.FakKundeLand = Convert.ToString(deb.Rows[0]["Land"]);

                                short tempGruppe;
                                // A missing or non-numeric group becomes 0.
                                short.TryParse(Convert.ToString(deb.Rows[0]["Gruppe"]), out tempGruppe);
                                newOrderRow.FakKundeGruppe = tempGruppe;
                                newOrderRow.FakKundeFinansKonto = "";
                                newOrderRow.FakKundeDim = "";

                                if (deliveryAvailable)
                                {
                                    newOrderRow.LevKundeNr = "";
                                    // Row 0 of the chosen or only address feeds the delivery
                                    // fields. DBNull values become empty text.
                                    newOrderRow.LevKundeNavn = Convert.ToString(deliveryToDebitor.Rows[0]["name"]);
                                    newOrderRow.LevKundeAtt = Convert.ToString(deliveryToDebitor.Rows[0]["att"]);
                                    newOrderRow.LevKundeAdr1 = Convert.ToString(deliveryToDebitor.Rows[0]["addr_1"]);
                                    newOrderRow.LevKundeAdr2 = Convert.ToString(deliveryToDebitor.Rows[0]["addr_2"]);
                                    newOrderRow.LevKundePostNr = Convert.ToString(deliveryToDebitor.Rows[0]["zipcode"]);
                                    newOrderRow.LevKundeBy = Convert.ToString(deliveryToDebitor.Rows[0]["city"]);
                                    // This path also copies e-mail, phone and mobile from the
                                    // chosen delivery address, and clears them when there is none.
                                    newOrderRow.LevKundeEmail = Convert.ToString(deliveryToDebitor.Rows[0]["email"]);
                                    newOrderRow.LevKundeTlf = Convert.ToString(deliveryToDebitor.Rows[0]["phone"]);
                                    newOrderRow.LevKundeMobil = Convert.ToString(deliveryToDebitor.Rows[0]["mobil"]);
                                    // LevKundeGruppe is 0 in both branches.
                                    newOrderRow.LevKundeGruppe = new short();
                                }
                                else if (!deliveryAvailable)
                                {
                                    newOrderRow.LevKundeNr = "";
                                    newOrderRow.LevKundeNavn = "";
                                    newOrderRow.LevKundeAtt = "";
                                    newOrderRow.LevKundeAdr1 = "";
                                    newOrderRow.LevKundeAdr2 = "";
                                    newOrderRow.LevKundePostNr = "";
                                    newOrderRow.LevKundeBy = "";
                                    // With no delivery address, the delivery e-mail, phone and
                                    // mobile are cleared together with the address fields.
                                    newOrderRow.LevKundeEmail = "";
                                    newOrderRow.LevKundeTlf = "";
                                    newOrderRow.LevKundeMobil = "";
                                    newOrderRow.LevKundeGruppe = new short();
                                }
                                #endregion
                                newOrderRow.Levering = "";
                                newOrderRow.OrdreNr = 0;
                                // Convert.ToString here and .ToString() on the search path give
                                // the same text for these columns, including empty text for
                                // DBNull.
                                newOrderRow.DebPrisKode = Convert.ToString(deb.Rows[0]["SalgPrisKode"]);
                                newOrderRow.Dim = Convert.ToString(deb.Rows[0]["Dim"]);

                                // A null or empty customer currency falls back to the standard
                                // currency.
                                _valuta_label = !string.IsNullOrEmpty(deb.Rows[0]["Valuta"].ToString()) ? deb.Rows[0]["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                                _valuta_kurs = 100.00M;
                                _valuta_kurs_decimal = 1.00M;
                                // The same currency lookup as the search path. It updates the same
                                // form fields, which stay set after the method returns.
                                GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dt_currency, out _dt_currency, out _valuta_kurs, out _valuta_kurs_decimal);

                                tbValutaInvoice.Text = _valuta_label;

                                newOrderRow.Valuta = _valuta_label;
                                newOrderRow.Kurs = _valuta_kurs;
                                decimal newOrderRow_MomsPct = 0.00M;
                                int _vat_code_one_int = 0;
                                // A missing or non-numeric VAT code parses to 0 and is then
                                // replaced by the default code.
                                int.TryParse(Convert.ToString(deb.Rows[0]["vat_code"]), out _vat_code_one_int);

                                // A code of 0 or below falls back to the default sales VAT code. A
                                // code not found leaves tax_code unset and MomsPct at its initial
                                // value.
                                if (_vat_code_one_int <= 0)
                                    _vat_code_one_int = Landaro.Parameters.finance_settings.default_sales_vat;

                                if (_vat_code_one_int > 0)
                                {
                                    // The lookup matches on company and id, as on the search path,
                                    // with a single attempt.
                                    Landaro.Utilities.EF.tax_code _db_vat_code = Landaro.Functions.InMemoryLists.VatCodes().Where(w => w.Company == GlobalVar.ActiveId && w.id == _vat_code_one_int).FirstOrDefault();

                                    if (_db_vat_code != null)
                                    {
                                        newOrderRow.tax_code = _vat_code_one_int;
                                        decimal.TryParse(Convert.ToString(_db_vat_code.vat_rate), out newOrderRow_MomsPct);
                                        string tmpVatOffsetAccount = "";
                                        if (_db_vat_code.vat_import_offset_account != null)
                                        {
                                            tmpVatOffsetAccount = _db_vat_code.vat_import_offset_account;
                                        }

                                        // For example, a code with rate 25 and no offset account
                                        // saves MomsPct 25. The same code with an offset account
                                        // keeps its tax_code but saves MomsPct 0.
                                        if (tmpVatOffsetAccount != "")
                                        {
                                            newOrderRow.MomsPct = 0.00M;
                                        }
                                        else
                                        {
                                            newOrderRow.MomsPct = newOrderRow_MomsPct;
                                        }
                                    }
                                }
                                #region "betalingsbetingelser"
                                try
                                {
                                    string PaymentTermsTxt = "";
                                    DateTime _dueDate = DateTime.Today;
                                    // Int32.Parse throws on an empty or non-numeric value, which
                                    // leads to the catch. A number that fits int but not short
                                    // parses here; BetalBetNr then comes from the separate Int16
                                    // parse below, which yields 0 for it.
                                    int _betalingsId = Int32.Parse(deb.Rows[0]["Betalingskode"].ToString());

                                    // The terms list is searched with the int value, which also
                                    // feeds GetdueDate below.
                                    var _paymentterms = Landaro.Functions.InMemoryLists.TermsOfPayment().Where(w => w.Nr == _betalingsId).FirstOrDefault();
                                    if (_paymentterms != null)
                                    {
                                        PaymentTermsTxt = _paymentterms.Tekst;
                                    }

                                    Int16 tmpBetalingsbetingelseNr = 0;
                                    // For example, a Betalingskode of "14" gives 14 from both
                                    // parses. "40000" passes Int32.Parse but stores BetalBetNr 0,
                                    // while the due date is still computed for 40000.
                                    Int16.TryParse(Convert.ToString(deb.Rows[0]["Betalingskode"]), out tmpBetalingsbetingelseNr);

                                    newOrderRow.BetalBetNr =tmpBetalingsbetingelseNr;
                                    newOrderRow.BetalBetTxt = PaymentTermsTxt;
                                    // GetdueDate receives the int value here, whereas the search
                                    // path passes its Int16 value.
                                    newOrderRow.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(_betalingsId, DateTime.Today);
                                }
                                catch
                                {
                                    // As on the search path, any exception in this block stores
                                    // -1, empty text and today as the due date.
                                    newOrderRow.BetalBetNr = -1;
                                    newOrderRow.BetalBetTxt = "";
                                    newOrderRow.ForfaldsDato = DateTime.Today;
                                }
                                #endregion
                                newOrderRow.Subtotal = 0.00M;

                                decimal tmpBundRabatPct = 0.00M;
                                decimal.TryParse(deb.Rows[0]["FixedDiscountProcent"].ToString(), out tmpBundRabatPct);
                                // The fixed discount falls back to 0 when the value is missing or
                                // unreadable.
                                newOrderRow.BundRabatPct = tmpBundRabatPct;
                                newOrderRow.Fragt = 0.00M;
                                newOrderRow.Momspligtigt = 0.00M;
                                newOrderRow.Moms = 0.00M;
                                newOrderRow.Ialt = 0.00M;
                                newOrderRow.Alfa1 = "";
                                newOrderRow.Alfa2 = "";
                                newOrderRow.Alfa3 = "";
                                newOrderRow.Alfa4 = "";
                                newOrderRow.Alfa5 = "";
                                newOrderRow.VægtIalt = 0.00M;
                                newOrderRow.TransaktionsArt = "F";
                                // The transport method comes from the customer's Tekst7 column, as
                                // on the search path.
                                newOrderRow.TransportMåde = deb.Rows[0]["Tekst7"].ToString();
                                newOrderRow.ProjNr = 0;
                                newOrderRow.KontantRabat = 0.00M;
                                newOrderRow.EkspNr = "";
                                newOrderRow.Kasse = "";
                                newOrderRow.PBSNr = "";

                                newOrderRow.EDato = DateTime.Now;
                                // email_s_order and email_s_book use .ToString() while the fields
                                // next to them use Convert.ToString. Both give empty text for
                                // DBNull.
                                newOrderRow.email_s_order = deb.Rows[0]["email_s_order"].ToString();
                                newOrderRow.email_s_delivery_note = Convert.ToString(deb.Rows[0]["email_s_delivery_note"]);
                                newOrderRow.email_s_book = deb.Rows[0]["email_s_book"].ToString();
                                newOrderRow.Betalingskontrol = "";
                                newOrderRow.FIK_ID = "";
                                newOrderRow.EANNr = Convert.ToString(deb.Rows[0]["EANNr"]);
                                newOrderRow.EANKontakt = Convert.ToString(deb.Rows[0]["EANKontakt"]);
                                newOrderRow.KundeReference = Convert.ToString(deb.Rows[0]["KundeReference"]);
                                // The order reference is copied exactly as stored, even when
                                // empty. There is no initials fallback on this path.
                                newOrderRow.OrdreReference = Convert.ToString(deb.Rows[0]["OrdreReference"]);
                                newOrderRow.FinansKontoNo = Convert.ToString(deb.Rows[0]["FinansKontoNo"]);

                                bool tempPDF = false;
                                bool.TryParse(deb.Rows[0]["PDF"].ToString(), out tempPDF);
                                newOrderRow.PDFviaEmail = tempPDF;

                                bool tempOIO = false;
                                bool.TryParse(deb.Rows[0]["OIO_invoice"].ToString(), out tempOIO);
                                newOrderRow.OIO_invoice = tempOIO;

                                bool tempPrintInvBool = false;
                                bool.TryParse(deb.Rows[0]["print_invoice"].ToString(), out tempPrintInvBool);
                                newOrderRow.print_invoice = tempPrintInvBool;

                                // The same rule as the search path: with no output channel set,
                                // print_invoice is switched on.
                                if (!tempPDF && !tempOIO && !tempPrintInvBool)
                                {
                                    tempPrintInvBool = true;
                                    newOrderRow.print_invoice = tempPrintInvBool;
                                }

                                // Status is always value 0 here, whichever button was used, and
                                // status id 0 is stored with it.
                                OrdreStatus opStatus = 0;
                                newOrderRow.OrdreStatus = SystemEnums.GetDescription(opStatus);
                                newOrderRow.OrdreStatus_id = 0;

                                if (_crm_info != null)
                                {
                                    // CreatedFrom 10 and the two CRM ids are set the same way as
                                    // on the search path.
                                    newOrderRow.CreatedFrom = 10;
                                    newOrderRow.hvd_id = _crm_info.crm_contacts_id;
                                    newOrderRow.hvd_id_tmp = _crm_info.crm_activitys_id;
                                }
                                else
                                {
                                    newOrderRow.CreatedFrom = 0;
                                    newOrderRow.hvd_id = 0;
                                    newOrderRow.hvd_id_tmp = 0;
                                }

                                newOrderRow.SubtotalRV = 0.00M;
                                newOrderRow.MomspligtigtRV = 0.00M;
                                newOrderRow.MomsRV = 0.00M;
                                newOrderRow.IaltRV = 0.00M;
                                // The creation time and user are recorded, and the modification
                                // fields start as null.
                                newOrderRow.c_date = DateTime.Now;
                                newOrderRow.c_by = GlobalVar._CurrentUserId;
                                newOrderRow.m_date = null;
                                newOrderRow.m_by = null;
                                newOrderRow.invoice_type = 0;
                                newOrderRow.popuptext_invoice = "";
                                newOrderRow.is_not_detail_invoice = false;
                                newOrderRow.not_detail_line_text = "";
                                newOrderRow.not_detail_line_amount = 0.00M;
                                newOrderRow.not_detail_line_date = DateTime.Now;

                                var orderprocessing = 0;
                                newOrderRow.order_processing = orderprocessing;

                                int forsendelseNo;
                                // delivery_id and sales_person fall back to 0 when the value is
                                // empty or not a number.
                                int.TryParse(Convert.ToString(deb.Rows[0]["delivery_id"]), out forsendelseNo);
                                newOrderRow.delivery_id = forsendelseNo;

                                int salesperson;
                                int.TryParse(Convert.ToString(deb.Rows[0]["sales_person"]), out salesperson);
                                newOrderRow.sales_person = salesperson;

                                newOrderRow.SECVR = Convert.ToString(deb.Rows[0]["SECVR"]);
                                newOrderRow.LevSECVR = "";
                                newOrderRow.LevKundeLand = "";
                                // The proforma number is drawn from its own series here too,
                                // before the save.
                                newOrderRow.ProFormaNo = BookingFuncs.NummerSerie_Next_No("Proforma", "Salg");
                                newOrderRow.api_id = Guid.NewGuid();
                                newOrderRow.paid_from_pos = false;
                                newOrderRow.allow_paid_from_pos = true;
                                newOrderRow.doc_folder_path = "";
                                // This path sets no standing_invoice, archived or second_wo_no, so
                                // those keep the values a new FAKHVD_TMP starts with.
                                newOrderRow.link_id = Guid.NewGuid();

                                // The draft is saved in its own context. The new id is read after
                                // the save for the grid selection.
                                using (Landaro.Utilities.EF.LandaroSalesOrdersEntities _db = new Landaro.Utilities.EF.LandaroSalesOrdersEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                {
                                    _db.FAKHVD_TMP.Add(newOrderRow);
                                    // The row is written by SaveSalesOrderContext inside this
                                    // context's lifetime. The context is disposed right after.
                                    SaveSalesOrderContext(_db);
                                }

                                var newAid = newOrderRow.id;
                                // _BilagsNr changes only when it is already positive. For example,
                                // 0 stays 0, while 57 becomes the new draft's BilagsNr.
                                if (_BilagsNr > 0) _BilagsNr = newOrderRow.BilagsNr;
                                // Reloading, selecting and opening follow the same order as on the
                                // search path, so the new row is in GridOrders before it is
                                // selected.
                                MainListData();
                                Landaro.Utilities.GridFunction.select_row_from_id(GridOrders, newAid);
                                GridOrders.Refresh();
                                GridLines.Enabled = true;
                                // Opens the new draft with the db_conn shared by the lookups
                                // above.
                                IndlaesBilag(DbConnection);
                            }
                            else
                            {
                                // The user declined to continue for a blocked customer. Restores
                                // the toolbar, alerts and tabs the same way as the search path.
                                GridLines.Enabled = true;
                                // The same restore as on the search path: list tools on, document
                                // tools off, alerts closed and the list tab shown.
                                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                if (DesktopAlert_header.HasOpenWindows)
                                {
                                    DesktopAlert_header.CloseAll();
                                }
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
                            // Reached when the preset number matched zero rows or more than one.
                            // For example, two customer rows with the same number also end here
                            // without creating a draft.
                            MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            if (DesktopAlert_header.HasOpenWindows)
                            {
                                DesktopAlert_header.CloseAll();
                            }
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
                    #endregion
                }
                #endregion
            }
        }
    }
}
