/*
 * Creates, posts, prints and advances sales orders kept in the FAKHVD_TMP table of _dsBilag, all
 * from toolbar clicks on this form. Adding an order opens a customer picker, builds a complete
 * head row from the chosen customer and saves it. Booking validates the active head, draws an
 * invoice number inside tracking and posts it, then refreshes stock sums, writes project or
 * work-order invoice records and produces OIO, PDF or printed output. The status keys save the
 * head, call a status check and write the new status back through _bs_heads. Other keys print
 * drafts, show margins, turn an order into a work order or open related dialogs.
 */
#region using directives

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using ToolLib;

#endregion

using FakPrompt = Landaro.Shared_forms.FakPrompt;
using SelectSearchFromGridForm = GlobalFormLib.SelectSearchFromGridForm;
using DocumentsHistory = Landaro.Shared_forms.DocumentsHistory;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        #region Methods

        /// <summary>
        /// Single toolbar handler for this form: every menu key is dispatched here by comparing
        /// e.Tool.Key in lower case, and one db_conn is shared by all branches and disposed when
        /// the handler returns.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The adapter (da) and connection (cn) of this object go to the DAL and booking calls
            // that take them, so posting, stock recalculation and invoice records in one click use
            // the same connection. Calls such as DoInsertUpdateCancel, the one-argument
            // CheckPaymentTerms and the draft's parameterless Validate_InvoiceLines take no
            // connection from here.
            using (var _nDBConn = new db_conn())
            {
                // Each branch calls ToLower on the key again, so a key matches whatever its case.
                // A key that matches no branch falls through the whole chain, and the click then
                // only creates and disposes the db_conn.
                if (e.Tool.Key.ToLower() == "add")
                {
                    // The handler is detached while Checked is reset, so clearing the flag for a
                    // new order does not run the CheckStateChanged logic; it is re-attached right
                    // after.
                    rbNotDetailInvoice.CheckStateChanged -= rbNotDetailInvoice_CheckStateChanged;
                    rbNotDetailInvoice.Checked = false;
                    rbNotDetailInvoice.CheckStateChanged += rbNotDetailInvoice_CheckStateChanged;

                    // Every toolbar action except the listed ones is turned off while the customer
                    // picker is open, so nothing can be booked or printed until a head row exists.
                    Functions.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|salesdb|add_to_workorder|ordreflow", ultraToolbarsManager1);
                    // gridLines is disabled before the picker opens, and no branch of this method
                    // sets it back to enabled.
                    gridLines.Enabled = false;
                    SelectSearchFromGridForm MyParent = new SelectSearchFromGridForm();
                    // The picker lists the rows of _dtDebitor. Besides the five displayed columns,
                    // the code below reads many more cells from the chosen row, such as Blocked,
                    // Kontakt, Valuta, MomsKode, Betalingskode, vat_code and the delivery flags,
                    // so those columns are expected in _dtDebitor.
                    MyParent._dtValgFra = _dtDebitor;
                    MyParent._field1_name = "DebitorNr";
                    MyParent._field1_title = "Debitor Nr";
                    MyParent._field1_search = true;
                    MyParent._field1_width = 100;

                    MyParent._field2_name = "Navn";
                    MyParent._field2_title = "Navn";
                    MyParent._field2_search = true;
                    MyParent._field2_width = 195;

                    MyParent._field3_name = "Telefon";
                    MyParent._field3_title = "Telefon";
                    MyParent._field3_search = true;
                    MyParent._field3_width = 100;

                    MyParent._field4_name = "Adresse1";
                    MyParent._field4_title = "Adresse";
                    MyParent._field4_search = true;
                    MyParent._field4_width = 195;

                    MyParent._field5_name = "Bynavn";
                    MyParent._field5_title = "By";
                    // City is the only one of the five picker columns with search switched off;
                    // the other four have their _search flag set true.
                    MyParent._field5_search = false;
                    MyParent._field5_width = 94;

                    MyParent.tbx_search_col1.Text = "";
                    // The search method and single-field mode come from generally_settings
                    // (F5_searchtext_method and F5_single_search_field), so changing those
                    // settings changes how this customer search behaves.
                    MyParent.searchtext_method.Value = generally_settings.F5_searchtext_method;
                    MyParent.empty_grid = false;
                    // The five column widths add up to 684 (100 + 195 + 100 + 195 + 94), which
                    // fits inside the form width of 768 set here.
                    MyParent.form_width = 768;
                    MyParent.use_single_search_field = generally_settings.F5_single_search_field;

                    // Any result other than OK, such as closing or cancelling the picker, takes
                    // the outer else branch. That branch restores the toolbar and the tabs and
                    // saves nothing.
                    DialogResult result = MyParent.ShowDialog();
                    if (result == System.Windows.Forms.DialogResult.OK)
                    {
                        // The picker's ActiveRow is read only after OK; these cell reads assume
                        // the picker leaves a row active whenever it returns OK.
                        String myDebNo = MyParent.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        bool myBlocked = false;
                        // TryParse leaves myBlocked false when the Blocked cell text is not a
                        // boolean, so an unreadable value is treated as not blocked.
                        bool.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["Blocked"].Value.ToString(), out myBlocked);

                        // myOkToBook starts true. Only the No answer to the blocked-customer
                        // warning turns it false.
                        bool myOkToBook = true;
                        // myDeb_no reads the same DebitorNr cell as myDebNo, so both hold
                        // identical text. myDeb_no and myDeb_name are used only to build the
                        // blocked-customer warning.
                        String myDeb_no = MyParent.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                        String myDeb_name = MyParent.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();

                        // A blocked customer only gets a warning; answering Yes still creates the
                        // order, and only No stops it.
                        if (myBlocked)
                        {
                            if (System.Windows.Forms.MessageBox.Show("Debitor " + myDeb_no + " " + myDeb_name + " er spærret!" + "\n\nVil du oprette faktura?" + "\nFor at undgå denne meddelse i fremtiden, skal debitor åbnes igen!", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                myOkToBook = true;
                            }
                            else
                            {
                                myOkToBook = false;
                            }
                        }
                        else if (!myBlocked)
                        {
                            // This condition is the plain complement of the if above, so exactly
                            // one of the two branches runs, and a customer that is not blocked
                            // keeps myOkToBook true.
                            myOkToBook = true;
                        }
                        // On the refused path the else branch below restores the toolbar and tabs.
                        // The save and the IndlaesBilag reload after this if/else still run, so
                        // the form ends on the list tab with the data reloaded.
                        if (myOkToBook)
                        {
                            // Tab 1 holds the order being edited; it is enabled and shown before
                            // the head row is added, and tab 0 (the list) is locked until the
                            // order is booked or abandoned.
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.Tabs[1].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[1];
                                mcTab.ActiveTab = mcTab.Tabs[1];

                            }
                            // Tab 0 is disabled on every OK path, including when tab 1 was already
                            // selected and the block above was skipped.
                            mcTab.Tabs[0].Enabled = false;
                            // The popup note is shown only when it is non-empty; the customer
                            // number is passed as the alert key.
                            if (MyParent.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                            {
                                string sText = MyParent.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                                string sText_DisplayTitle = MyParent.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                                // The alert title joins the customer number in brackets, two
                                // spaces and the name, so customer 1001 gets a title of the form
                                // "(1001)  " followed by its name.
                                GlobalFunctionsFunc.create_desktop_alert(ultraDesktopAlert1, "Debitor/faktura BEMÆRK!", sText, "(" + myDebNo + ")  " + sText_DisplayTitle, myDebNo);
                            }

                            // bilagstype is always 4 on this path, so the switch below always
                            // takes case 4. The booking branch also requires a type of 4 or 5,
                            // which keeps new orders bookable.
                            bilagstype = 4;

                            // Every case draws from the same "Temp" series under "Salg", so the
                            // document number comes from the temporary series whatever the type.
                            switch (bilagstype)
                            {
                                case 0:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // sales drfat
                                    break;
                                case 1:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // sales ordre
                                    break;
                                case 2:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // sales tilbud
                                    break;
                                case 3:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // sales backorder
                                    break;
                                case 4:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // faktura
                                    break;
                                case 5:
                                    BilagsNr = BusinessLogic.BookingFuncs.NummerSerie_Next_No("Temp", "Salg");           // kreditfak
                                    break;
                            }

                            // myaddressTable starts as an empty table. If the lookup throws before
                            // any assignment, the empty catch leaves it empty and isTry_address
                            // false, and the delivery fields become empty strings.
                            DataTable myaddressTable = new DataTable();
                            bool isTry_address = false;

                            // Delivery address lookup. With no rows the delivery fields stay
                            // empty. With one row it is used directly. With more than one the user
                            // picks one, and cancelling or choosing no row leaves the fields
                            // empty. Any exception is swallowed and treated as no address.
                            try
                            {
                                // The delivery fields and the choice dialog both use addresses of
                                // type AddresseTypes.faktura for this customer, fetched on the
                                // shared adapter.
                                DataTable dbTable = db_addresses_func.get_address_by_type(myDebNo, "debitor", AddresseTypes.faktura, _nDBConn.da);
                                // This first copy is short-lived: the one-row branch copies
                                // dbTable again and the multi-row branch clears it. With zero rows
                                // it stays an empty copy and is never read.
                                myaddressTable = dbTable.Copy();
                                if (dbTable.Rows.Count >= 1)
                                {
                                    if (dbTable.Rows.Count > 1)
                                    {
                                        // The dialog receives the customer number, the party type
                                        // "debitor" and the faktura address type as an int, the
                                        // same values the lookup above used.
                                        AddressesForm addform = new AddressesForm(myDebNo, "debitor", (int)AddresseTypes.faktura);
                                        DialogResult result1 = addform.ShowDialog();
                                        // isTry_address is reset to false before the result is
                                        // checked, so only an OK with an active grid row turns it
                                        // on.
                                        isTry_address = false;
                                        // The earlier copy is cleared so a cancelled pick cannot
                                        // leave the first of several addresses in use.
                                        myaddressTable.Clear();
                                        if (result1 == DialogResult.OK)
                                        {
                                            if (addform.gridDebitor.ActiveRow != null)
                                            {
                                                // The addresse_id of the chosen grid row is used to
                                                // fetch that address again by id. The fetched table
                                                // replaces myaddressTable, and its row 0 is read
                                                // when the head row is filled.
                                                myaddressTable = db_addresses_func.get_addresse_by_id(addform.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", _nDBConn.da);
                                                isTry_address = true;
                                            }
                                            else
                                            {
                                                isTry_address = false;
                                            }
                                        }
                                        // addform is disposed after its grid has been read,
                                        // whatever the dialog result was.
                                        addform.Dispose();
                                    }
                                    else
                                    {
                                        // With exactly one address no dialog is shown, and that
                                        // address becomes the delivery address without asking the
                                        // user.
                                        isTry_address = true;
                                        myaddressTable = dbTable.Copy();
                                    }
                                }
                            }
                            catch
                            {
                            }


                            // NewRow creates a detached row with the FAKHVD_TMP schema and column
                            // defaults. The assignments below only fill that row, and the table
                            // holds it only once Rows.Add runs at the end of this block.
                            DataRow _dr = _dsBilag.Tables["FAKHVD_TMP"].NewRow();
                            // Company comes from GlobalVar.ActiveId, the same value the project
                            // and work-order invoice records receive when the order is booked.
                            _dr["Company"] = GlobalVar.ActiveId;
                            _dr["BilagsType"] = bilagstype;
                            _dr["BilagsNr"] = BilagsNr;
                            // The head starts unlocked with an empty LockedBy. The booking branch
                            // writes these same two values back after posting.
                            _dr["Locked"] = false;
                            _dr["LockedBy"] = "";
                            // DataColumnCollection lookup falls back to a case-insensitive match.
                            // So if the table has only this spelling, the later write to
                            // "ForfaldsDato" lands in this column and replaces today's date with
                            // the payment-term due date.
                            _dr["BilagsDato"] = DateTime.Now.Date;
                            _dr["ForFaldsDato"] = DateTime.Now.Date;
                            _dr["LeveringsDato"] = DateTime.Now.Date;
                            // The invoice-to fields are copied as text. A cell holding DBNull
                            // becomes an empty string through ToString, while a null Value would
                            // throw at this point.
                            _dr["FakKundeNr"] = MyParent.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value.ToString();
                            _dr["FakKundeNavn"] = MyParent.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                            _dr["FakKundeAtt"] = MyParent.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                            _dr["FakKundeAdr1"] = MyParent.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                            _dr["FakKundeAdr2"] = MyParent.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                            _dr["FakKundePostNr"] = MyParent.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                            _dr["FakKundeBy"] = MyParent.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();

                            // The stored country is the name returned by get_county_name for the
                            // customer's Land code, not the code itself.
                            _dr["FakKundeLand"] = DBLandFunc.get_county_name(MyParent.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                            
                            // The customer group is stored as text from the Gruppe cell, while the
                            // delivery group below is set to 0 on both address paths.
                            _dr["FakKundeGruppe"] = MyParent.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                            // The finance account and dimension on the invoice-to side start
                            // empty. The head's own Dim column is filled from the customer further
                            // down.
                            _dr["FakKundeFinansKonto"] = "";
                            _dr["FakKundeDim"] = "";

                            // Only row 0 is read; isTry_address is set true only after a table
                            // with at least one row has been assigned.
                            if (isTry_address)
                            {
                                // LevKundeNr stays empty even when a delivery address is found.
                                // Only the name, contact and address cells of row 0 are copied.
                                _dr["LevKundeNr"] = "";
                                // These cells are assigned as objects without ToString, so a
                                // DBNull in the address row is stored as DBNull. The else branch
                                // writes empty strings instead.
                                _dr["LevKundeNavn"] = myaddressTable.Rows[0]["name"];
                                _dr["LevKundeAtt"] = myaddressTable.Rows[0]["att"];
                                _dr["LevKundeAdr1"] = myaddressTable.Rows[0]["addr_1"];
                                _dr["LevKundeAdr2"] = myaddressTable.Rows[0]["addr_2"];
                                _dr["LevKundePostNr"] = myaddressTable.Rows[0]["zipcode"];
                                _dr["LevKundeBy"] = myaddressTable.Rows[0]["city"];
                                _dr["LevKundeGruppe"] = 0;
                            }
                            else if (!isTry_address)
                            {
                                _dr["LevKundeNr"] = "";
                                _dr["LevKundeNavn"] = "";
                                _dr["LevKundeAtt"] = "";
                                _dr["LevKundeAdr1"] = "";
                                _dr["LevKundeAdr2"] = "";
                                _dr["LevKundePostNr"] = "";
                                _dr["LevKundeBy"] = "";
                                _dr["LevKundeGruppe"] = 0;
                            }
                            
                            _dr["Levering"] = "";
                            // OrdreNr starts at 0 and Levering as an empty string. No other branch
                            // of this method writes either of them.
                            _dr["OrdreNr"] = 0;
                            // The head's price code comes from the customer's SalgPrisKode cell
                            // and its Dim from the customer's Dim cell, both stored as text.
                            _dr["DebPrisKode"] = MyParent.gridValgFrom.ActiveRow.Cells["SalgPrisKode"].Value.ToString();
                            _dr["Dim"] = MyParent.gridValgFrom.ActiveRow.Cells["Dim"].Value.ToString();

                            // An empty customer currency falls back to the company's standard
                            // currency.
                            _valuta_label = MyParent.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? MyParent.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;

                            // These defaults (rate 100 and a factor of 1) stay in force only if
                            // ExistValutaGetKurs does not overwrite them through its out
                            // parameters.
                            _valuta_Kurs = 100.00m;
                            _valuta_KursDecimal = 1.00m;

                            // _dtValuta goes in as an argument and comes back through an out
                            // parameter, so the call may replace that field. Kurs is then stored
                            // from _valuta_Kurs as it stands after the call.
                            GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);
                            // The currency label is shown in tbValutaInvoice before the row is
                            // added, so the box already shows the new order's currency while the
                            // remaining head fields are filled.
                            tbValutaInvoice.Text = _valuta_label;
                            _dr["Valuta"] = _valuta_label;
                            _dr["Kurs"] = _valuta_Kurs;
                            // _MomsKode is set to the company's standard VAT code straight away,
                            // so its initial 0 is never used.
                            int _MomsKode = 0;
                            _MomsKode = GlobalVar.ActiveStdMomsKode;
                            // StdMomsKtoNr keeps the company's standard code, while MomsKode on
                            // the next line keeps the customer's own code from the picker.
                            _dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                            _dr["MomsKode"] = MyParent.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();
                            DataTable _tblMoms = new DataTable();
                            // The VAT lookup uses the company's standard VAT code, not the
                            // customer's MomsKode; the customer's code only decides whether the
                            // rate applies.
                            _tblMoms = DBMomskontiFunc.GetMoms(_MomsKode, _valuta_label);
                            // Only a lookup with exactly one row gives a rate. Zero rows or
                            // several rows both leave the order at 0 % VAT.
                            if (_tblMoms.Rows.Count == 1)
                            {
                                try
                                {
                                    // This cast assumes the MomsKode column is an int column, so
                                    // the string stored above has been converted to int. If the
                                    // cast or the rate read fails, the catch sets 0 % VAT.
                                    if((int)_dr["MomsKode"] > 0)
                                        _dr["MomsPct"] = (decimal)_tblMoms.Rows[0]["MomsPct"];
                                    else
                                        _dr["MomsPct"] = 0.00m;
                                }
                                catch
                                {
                                    _dr["MomsPct"] = 0.00m;
                                }

                            }
                            else
                            {
                                _dr["MomsPct"] = 0.00m;
                            }

                            // The tax-code values start neutral, tax_code 0 and vat_rate 0, so a
                            // code that cannot be parsed ends up written as 0.
                            DataTable dt_tax_code_tmp = new DataTable("tax_code_tmp");
                            int tax_code = 0;
                            decimal vat_rate = 0.00m;

                            // The tax_code logic runs only when the head table has that column and
                            // tax codes are loaded. A positive vat_code then overrides the MomsPct
                            // set above. A code with no single match gives 0 %, and a null lookup
                            // result leaves MomsPct as it was.
                            if (GlobalFunctionsFunc.ContainColumn("tax_code", _dsBilag.Tables["FAKHVD_TMP"]))
                            {
                                if (_dt_tax_code.Rows.Count > 0)
                                {
                                    // Copy followed by Clear keeps the columns of _dt_tax_code but
                                    // drops its rows, giving an empty table of the same shape.
                                    dt_tax_code_tmp = _dt_tax_code.Copy();
                                    dt_tax_code_tmp.Clear();

                                    // A DBNull cell passes this null check. Its ToString is an
                                    // empty string, so TryParse fails, tax_code 0 is written and
                                    // MomsPct is not changed.
                                    if (MyParent.gridValgFrom.ActiveRow.Cells["vat_code"].Value != null)
                                    {
                                        int.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["vat_code"].Value.ToString(), out tax_code);
                                        _dr["tax_code"] = tax_code;
                                        if (tax_code > 0)
                                        {
                                            dt_tax_code_tmp = db_tax_code_func.get_tax_code_from_table(_dt_tax_code, tax_code);
                                            if (dt_tax_code_tmp != null)
                                            {
                                                if (dt_tax_code_tmp.Rows.Count == 1)
                                                    decimal.TryParse(dt_tax_code_tmp.Rows[0]["vat_rate"].ToString(), out vat_rate);
                                                else
                                                    vat_rate = 0.00m;

                                                // For example, a single tax-code row with vat_rate
                                                // "25" sets MomsPct to 25. Text that does not parse
                                                // leaves vat_rate at 0, so MomsPct becomes 0.
                                                _dr["MomsPct"] = vat_rate;
                                            }
                                        }
                                    }


                                }
                            }

                            // If the payment code is missing or not numeric, the order still gets
                            // a head row, with BetalBetNr -1, no payment text and a due date of
                            // today.
                            try
                            {
                                string betText = "";
                                DateTime forfaldsdato = DateTime.Today;

                                // int.Parse throws on an empty or non-numeric Betalingskode. That
                                // sends control straight to the catch before any payment field is
                                // written.
                                int betNr = int.Parse(MyParent.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                                // The payment text is looked up for betNr in _dtBetaling, the same
                                // table the booking and draft prompts bind their payment combos
                                // to.
                                betText = Functions.@global.get_payment_text(betNr, _dtBetaling);

                                // This line casts the cell value to int directly, while the due
                                // date uses the parsed betNr, so the cell must hold a boxed int;
                                // any other type lands in the catch.
                                _dr["BetalBetNr"] = (int)MyParent.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                                _dr["BetalBetTxt"] = betText;
                                // GetdueDate receives the payment code and today's date and
                                // returns the due date for that payment term.
                                _dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betNr, System.DateTime.Today);
                            }
                            catch
                            {
                                _dr["BetalBetNr"] = -1;
                                _dr["BetalBetTxt"] = "";
                                _dr["ForfaldsDato"] = System.DateTime.Today;
                            }
                            // All money totals start at 0, because the new head has no lines yet.
                            _dr["Subtotal"] = 0.00m;
                            decimal _dblVal2 = 0.00m;
                            // A discount that cannot be parsed becomes 0 %.
                            decimal.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["FixedDiscountProcent"].Value.ToString(), out _dblVal2);
                            // For example, a FixedDiscountProcent cell of "5" stores 5 in
                            // BundRabatPct, and an empty cell leaves 0.
                            _dr["BundRabatPct"] = _dblVal2;
                            _dr["Fragt"] = 0.00m;
                            _dr["Momspligtigt"] = 0.00m;
                            _dr["Moms"] = 0.00m;
                            _dr["Ialt"] = 0.00m;
                            _dr["Alfa1"] = "";
                            _dr["Alfa2"] = "";
                            _dr["Alfa3"] = "";
                            _dr["VægtIalt"] = 0.00m;
                            // The transaction kind is set to "F" for every head created through
                            // this branch.
                            _dr["TransaktionsArt"] = "F";
                            _dr["TransportMåde"] = "";
                            _dr["ProjNr"] = 0;
                            _dr["KontantRabat"] = 0.00m;
                            _dr["EkspNr"] = "";
                            _dr["Kasse"] = "";
                            _dr["PBSNr"] = "";
                            // EDato gets the full current date and time, unlike the three date
                            // fields above, which hold only the date.
                            _dr["EDato"] = DateTime.Now;
                            // PDFMail, EANNr, EANKontakt, KundeReference, OrdreReference and
                            // FinansKontoNo are copied as raw cell values, so DBNull and the
                            // cell's own type pass through to the head row.
                            _dr["PDFEmail"] = MyParent.gridValgFrom.ActiveRow.Cells["PDFMail"].Value;
                            _dr["Betalingskontrol"] = "";
                            _dr["FIK_ID"] = "";
                            _dr["EANNr"] = MyParent.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                            _dr["EANKontakt"] = MyParent.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;
                            _dr["KundeReference"] = MyParent.gridValgFrom.ActiveRow.Cells["KundeReference"].Value;
                            _dr["OrdreReference"] = MyParent.gridValgFrom.ActiveRow.Cells["OrdreReference"].Value;
                            _dr["FinansKontoNo"] = MyParent.gridValgFrom.ActiveRow.Cells["FinansKontoNo"].Value;

                            bool isLocked_to_PDF = false;
                            // Each delivery flag parses the cell text with bool.TryParse, which
                            // accepts "true" or "false" in any case. Any other text, such as an
                            // empty cell, gives false.
                            bool.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["PDF"].Value.ToString(), out isLocked_to_PDF);
                            _dr["PDFViaEmail"] = isLocked_to_PDF;

                            bool isLocked_to_OIO = false;
                            bool.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["OIO_invoice"].Value.ToString(), out isLocked_to_OIO);
                            _dr["OIO_invoice"] = isLocked_to_OIO;

                            bool isLocked_to_Print = false;
                            bool.TryParse(MyParent.gridValgFrom.ActiveRow.Cells["print_invoice"].Value.ToString(), out isLocked_to_Print);
                            _dr["print_invoice"] = isLocked_to_Print;

                            // At least one delivery channel is always set: if the customer allows
                            // none of PDF, OIO or print, print is switched on.
                            if (isLocked_to_PDF == false && isLocked_to_OIO == false && isLocked_to_Print == false)
                            {
                                isLocked_to_Print = true;
                                _dr["print_invoice"] = isLocked_to_Print;
                            }


                            // The default status is stored as its GetDescription text, and the id
                            // is written as the string "0".
                            OrdreStatus _status = OrdreStatus.Default;
                            _dr["OrdreStatus"] = _status.GetDescription();
                            _dr["OrdreStatus_id"] = "0";
                            // CreatedFrom 0 is cast to FakturaCreatedFrom when the order is
                            // booked. Only the Projekt and Workorder values add a project or
                            // work-order invoice record at that point.
                            _dr["CreatedFrom"] = 0;
                            _dr["hvd_id"] = 0;
                            _dr["hvd_id_tmp"] = 0;
                            _dr["SubtotalRV"] = 0.00m;
                            _dr["MomspligtigtRV"] = 0.00m;
                            _dr["MomsRV"] = 0.00m;
                            _dr["IaltRV"] = 0.00m;
                            // c_date and c_by record the creation time and the current user id.
                            // m_date and m_by start as DBNull.
                            _dr["c_date"] = DateTime.Now;
                            _dr["c_by"] = GlobalVar._CurrentUserId;
                            _dr["m_date"] = DBNull.Value;
                            _dr["m_by"] = DBNull.Value;
                            _dr["invoice_type"] = 0;
                            _dr["popuptext_invoice"] = "";

                            // The non-detail invoice starts off, with an empty line text and a
                            // zero amount, matching rbNotDetailInvoice being unchecked at the
                            // start of this branch.
                            _dr["is_not_detail_invoice"] = false;
                            _dr["not_detail_line_text"] = "";
                            _dr["not_detail_line_amount"] = 0.00m;

                            // order_processing is written as 0 through a local, so every new head
                            // stores 0.
                            int _order_processing = 0;
                            _dr["order_processing"] = _order_processing;

                            // Adding the row and activating the last grid row assumes the new row
                            // is shown last in gridBilag.
                            _dsBilag.Tables["FAKHVD_TMP"].Rows.Add(_dr);
                            // The last grid row is activated and selected, then the grid is
                            // redrawn with Refresh before the head is saved.
                            gridBilag.Rows[gridBilag.Rows.Count - 1].Activate();
                            gridBilag.Rows[gridBilag.Rows.Count - 1].Selected = true;
                            gridBilag.Refresh();
                        }
                        else
                        {

                            // Restores the same toolbar state as the cancelled-picker branch
                            // below, using the same two key lists.
                            Functions.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                            // Open desktop alerts are closed, so none stays on screen once the new
                            // order is abandoned.
                            if (ultraDesktopAlert1.HasOpenWindows)
                            {
                                ultraDesktopAlert1.CloseAll();
                            }
                            // When tab 0 is already selected nothing changes here, so the enabled
                            // state of both tabs stays as it was.
                            if (mcTab.SelectedTab.Index != 0)
                            {
                                mcTab.Tabs[1].Enabled = false;
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                            }
                        }

                        // Runs after both the OK path and the refused-blocked path, so it also
                        // saves when no row was added. IndlaesBilag then reloads the documents.
                        int v = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");
                        IndlaesBilag();
                    }
                    else
                    {
                        // This is the cancelled-picker path. It resets the toolbar and tabs like
                        // the refused-customer path above, but unlike that path it neither saves
                        // nor reloads.
                        Functions.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|salesdb|add_to_workorder", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                        if (ultraDesktopAlert1.HasOpenWindows)
                        {
                            ultraDesktopAlert1.CloseAll();
                        }
                        if (mcTab.SelectedTab.Index != 0)
                        {
                            mcTab.Tabs[1].Enabled = false;
                            mcTab.Tabs[0].Enabled = true;
                            mcTab.SelectedTab = mcTab.Tabs[0];
                            mcTab.ActiveTab = mcTab.Tabs[0];
                        }

                    }
                }
                else if (e.Tool.Key.ToLower() == "indlæs")
                {
                    // indlæs calls IndlaesBilag, the same method the add branch calls after saving
                    // a new head.
                    IndlaesBilag();
                }
                else if (e.Tool.Key.ToLower() == "udlæs")
                {
                    // udlæs calls UdLaesBilag with true. The udlæs key is one of the keys named in
                    // the toolbar lists the add branch passes.
                    UdLaesBilag(true);
                }
                else if ((e.Tool.Key.ToLower() == "book" || e.Tool.Key.ToLower() == "book1") && (bilagstype >= 4 && bilagstype <= 5))
                {
                    // This branch is reached only for the keys book or book1 while bilagstype is 4
                    // or 5. For any other type the click matches no later key and does nothing.
                    bool _ok_to_book = true;
                    // When the setting requires a dimension, a missing, empty or non-positive
                    // dimension (or any parse error) blocks booking.
                    if (sales_settings.check_for_dimension_by_end)
                    {
                        try
                        {
                            // For example, an empty dimension box keeps -1 and blocks booking. A
                            // value of "3" gives 3 and allows it, and "0" gives 0 and blocks it.
                            int _dimensionNo = -1;

                            if (cbDimension.Text != "")
                                int.TryParse(cbDimension.Value.ToString(), out _dimensionNo);

                            if (!(_dimensionNo > 0))
                                _ok_to_book = false;
                        }
                        catch
                        {
                            _ok_to_book = false;
                        }
                    }
                    // When the dimension check fails, control goes to the else branch at the end,
                    // which shows an information box instead of the error box.
                    if (_ok_to_book)
                    {
                        // Cancels an open line editor so unsaved line edits are dropped rather
                        // than posted.
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }
                        // Without an active head row, nothing is validated or posted and no
                        // message box appears.
                        if (this.gridBilag.ActiveRow != null)
                        {
                            string myreturnCode = "";
                            int _Faktura_HvdId = 0;
                            // The temporary head id comes from the active row's id cell. Text that
                            // does not parse leaves 0, and that 0 is passed to the posting call.
                            int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _Faktura_HvdId);
                            bool createEFak, createPrint, createPDF;
                            // The three output choices are read from the check boxes cb_EFak,
                            // cb_PrintFak and cb_PDFFak at the moment of the click.
                            createEFak = cb_EFak.Checked;
                            createPrint = cb_PrintFak.Checked;
                            createPDF = cb_PDFFak.Checked;

                            // Same rule as on creation: if no output channel is ticked, printing
                            // is used.
                            if (!createEFak && !createPrint && !createPDF) createPrint = true;

                            // _eanOK and _mailOK start true, so a channel that is not chosen never
                            // blocks booking. _ErrorFlag decides whether the head is unlocked and
                            // saved at the end.
                            bool _eanOK = true;
                            bool _mailOK = true;
                            bool _ErrorFlag = false;

                            // The return code collects messages from every check and is shown in
                            // one error box at the end of the handler.
                            if (createEFak) _eanOK = Validatecontent.Validate_EAN_faktura(tbEAN.Text, tbEankontakt.Text, tbEanFinKonto.Text, tbKundeRef.Text, cbFakKundeNr.Text, tbFakNavn.Text, tbFakAdr1.Text, tbFakPostNr.Text, tbFakBy.Text, cbBetaling.Text, true, ref myreturnCode);

                            if (createPDF)
                            {
                                try
                                {
                                    _mailOK = true;
                                    // The whole text of tbPDFMail is checked in one call, so it
                                    // must pass IsValidEmailAdresse exactly as entered.
                                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(tbPDFMail.Text))
                                    {
                                        _mailOK = false;
                                        myreturnCode = myreturnCode + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                    }

                                }
                                catch
                                {
                                    _mailOK = false;
                                    myreturnCode = myreturnCode + "Den eller de indtastet email-adr er ikke gyldig" + Environment.NewLine;
                                }
                            }

                            // Non-short-circuit & works here because both operands are plain bools
                            // with no side effects.
                            if (_eanOK & _mailOK)
                            {
                                // Validate_InvoiceLines receives the shared adapter and connection
                                // here, unlike the draft branch. When it returns false nothing is
                                // posted, and the error box appears only if an earlier check added
                                // text.
                                if (Validate_InvoiceLines(_nDBConn.da, _nDBConn.cn))
                                {
                                    if (mcTab.SelectedTab.Index != 1)
                                    {
                                        mcTab.SelectedTab = mcTab.Tabs[1];
                                        mcTab.ActiveTab = mcTab.Tabs[1];
                                    }

                                    #region Kontrol af Systemkladde

                                    // The caption is reset to _thisFormText, and Tag gets a new
                                    // UnikFormStamp value, before the journal check and posting.
                                    this.Text = _thisFormText;
                                    this.Tag = tools.UnikFormStamp().ToString();

                                    // OkToBook is a form field, so its value after this click
                                    // stays visible to other methods of the form.
                                    OkToBook = true;
                                    // If the system journal check fails, the user is sent back to
                                    // the list tab and nothing is posted.
                                    if (BookingFuncs.SysKladdeBookAllowedSales(true, _nDBConn.da) == false)
                                    {
                                        OkToBook = false;
                                        myreturnCode += "Fejl i systemkladde, kontakt forhandler";
                                        // The tabs switch before the final error box is shown, so
                                        // the user is on the list tab while reading the journal
                                        // message.
                                        mcTab.Tabs[0].Enabled = true;
                                        mcTab.Tabs[1].Enabled = false;
                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                        mcTab.ActiveTab = mcTab.Tabs[0];
                                    }

                                    #endregion

                                    #region Bilag er OK. Bogfør
                                    if (OkToBook)
                                    {
                                        // The switch has only case 4. For bilagstype 5 nothing is
                                        // posted, _ErrorFlag stays false, and the head is still
                                        // unlocked, saved and reloaded below.
                                        switch (bilagstype)
                                        {
                                            case 4:
                                                int _fakno = 0;
                                                bool ok2Go = false;
                                                try
                                                {
                                                    // A payment term that fails the check or throws
                                                    // stops booking, and only a message is added.
                                                    ok2Go = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString(), _nDBConn.da);
                                                }
                                                catch
                                                {
                                                    ok2Go = false;
                                                }
                                                if (!ok2Go)
                                                {
                                                    // A failed payment check only adds this message.
                                                    // _ErrorFlag stays false, so the head is still
                                                    // unlocked and saved below.
                                                    myreturnCode += "Den valgte betalingsbetingelse virker ikke. Vælg en anden og prøv igen!" + "\n\n";
                                                }
                                                else
                                                {
                                                    // Customer settings are read by the invoice-to
                                                    // number in cbFakKundeNr, so a customer-specific
                                                    // report or number series overrides the defaults.
                                                    debitor_settings mysettings = new debitor_settings(cbFakKundeNr.Text);
                                                    string report_filename = "";
                                                    // An empty customer setting falls back to the
                                                    // standard report file and to the "Faktura" number
                                                    // series.
                                                    if (mysettings.report_invoice == "")
                                                        report_filename = "DebitorFakKre_dk.frx";
                                                    else
                                                        report_filename = mysettings.report_invoice;

                                                    string number_serie_invoice_ = "";
                                                    if (mysettings.number_serie_invoice == "")
                                                        number_serie_invoice_ = "Faktura";
                                                    else
                                                        number_serie_invoice_ = mysettings.number_serie_invoice;

                                                    // The prompt is built with the chosen report file
                                                    // and series name. Its cbNummerSerieName text later
                                                    // decides which series the invoice number is drawn
                                                    // from.
                                                    FakPrompt myprompt = new FakPrompt(report_filename, number_serie_invoice_);
                                                    // formType 0 locks the invoice method to its first
                                                    // entry. formType 1 lets the user choose, and that
                                                    // choice is cast to InvoiceMethod below.
                                                    if (formType == 0)
                                                    {
                                                        myprompt.cbBilagsType.Enabled = false;
                                                        myprompt.cbBilagsType.SelectedIndex = 0;
                                                    }
                                                    else if (formType == 1)
                                                    {
                                                        myprompt.cbBilagsType.Enabled = true;
                                                        myprompt.cbBilagsType.SelectedIndex = 0;
                                                    }
                                                    // The proposed posting date is GlobalVar.WorkDate,
                                                    // and the proposed due date below is computed from
                                                    // that date.
                                                    DateTime _defaultBogfdato = GlobalVar.WorkDate;

                                                    myprompt.cbBilagsDato.Value = _defaultBogfdato;
                                                    try
                                                    {
                                                        // The payment code is unboxed from
                                                        // cbBetaling.SelectedRow. A missing selection, or a
                                                        // cell that does not hold an int, throws into the
                                                        // catch below.
                                                        myprompt.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, _defaultBogfdato, _nDBConn.da);
                                                    }
                                                    catch
                                                    {
                                                        myreturnCode += "Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!";
                                                        // This return skips the final message box, so the
                                                        // text added above is shown here, and myprompt is
                                                        // disposed before leaving.
                                                        myprompt.Dispose();
                                                        MessageBox.Show("Faktura: \n\r" + myreturnCode, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        return;
                                                    }
                                                    // The prompt's payment combo shows the Tekst column,
                                                    // returns Nr, and starts on the form's current
                                                    // payment code.
                                                    myprompt.cbBetaling.DataSource = (DataTable)_dtBetaling;
                                                    myprompt.cbBetaling.DisplayMember = "Tekst";
                                                    myprompt.cbBetaling.ValueMember = "Nr";
                                                    myprompt.cbBetaling.Value = this.cbBetaling.Value;
                                                    // _fakno is still 0 here, so the prompt starts with
                                                    // 0. If 0 is kept, the next number is drawn from the
                                                    // series at booking.
                                                    myprompt.tbNextFakNumber.Value = Convert.ToInt32(_fakno);
                                                    myprompt.Text = "Faktura informationer";
                                                    myprompt.cbBilagsDato.Focus();

                                                    // Any result other than OK sets _ErrorFlag in the
                                                    // else branch below, and that skips the unlock and
                                                    // save at the end.
                                                    DialogResult result = myprompt.ShowDialog();
                                                    if (result == DialogResult.OK)
                                                    {

                                                        try
                                                        {
                                                            #region stuff before booking

                                                            int val_ = 0;
                                                            // formType 0, and any value other than 1, keeps
                                                            // NoteMethod. Only formType 1 reads the user's
                                                            // choice from the prompt.
                                                            InvoiceMethod myInvoiceMethod = InvoiceMethod.NoteMethod;

                                                            if (formType == 0)
                                                            {
                                                                myInvoiceMethod = InvoiceMethod.NoteMethod;
                                                            }
                                                            else if (formType == 1)
                                                            {
                                                                // A value that does not parse gives 0, and 0 is cast
                                                                // to InvoiceMethod as it is.
                                                                int.TryParse(myprompt.cbBilagsType.Value.ToString(), out val_);
                                                                myInvoiceMethod = (InvoiceMethod)val_;
                                                            }


                                                            // The prompt's payment code and posting date are
                                                            // copied back to the form's combos first, because
                                                            // the due date below reads cbBetaling.SelectedRow
                                                            // and cbBilagsDato.Text.
                                                            cbBetaling.Value = myprompt.cbBetaling.Value;
                                                            cbBilagsDato.Value = myprompt.cbBilagsDato.Value;
                                                        
                                                            // This due date is computed but then replaced by the
                                                            // prompt's own due date whenever that text parses.
                                                            // If parsing fails, this value is kept.
                                                            DateTime myForf_Dato =
                                                                GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text), _nDBConn.da);

                                                            DateTime myForf_Dato1 = myForf_Dato;
                                                            if (!DateTime.TryParse(myprompt.cbForfald.Text.ToString(), out myForf_Dato1))
                                                                myForf_Dato1 = myForf_Dato;

                                                            // cbForfald gets the prompt's due date or, if that
                                                            // text does not parse, the computed one. The project
                                                            // and work-order records later read it as
                                                            // invForfald.
                                                            cbForfald.Value = myForf_Dato1;

                                                            // The report file used for output is the one left in
                                                            // the prompt's cb_report, which may differ from the
                                                            // report_filename passed to FakPrompt.
                                                            string _report_filename = myprompt.cb_report.Value.ToString();
                                                            // The prompt's number field must hold a boxed int
                                                            // for this cast. Any other type throws into the
                                                            // outer catch before anything is posted.
                                                            _fakno = (int)myprompt.tbNextFakNumber.Value;

                                                            #endregion stuff before booking

                                                            #region Stuf before book - update and create invoice

                                                            // The head row is saved on the shared connection
                                                            // before posting, so the booking reads the current
                                                            // header values.
                                                            int v = DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id", _nDBConn.cn);


                                                            int _createdfrom = -1;
                                                            int.TryParse(gridBilag.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out _createdfrom);
                                                            // Both invoice tables are fetched with argument 0
                                                            // before the CreatedFrom check, so they exist for
                                                            // both branches below and for the inserts after
                                                            // posting.
                                                            DataTable _projinvtable = db_project_func.get_proj_invoice_by_HvdId(0, _nDBConn.da);
                                                            DataTable _workorder_inv_table = db_work_order_func.get_workorder_invoice_by_annex_no(0, _nDBConn.da);
                                                            FakturaCreatedFrom _thiscreatedfrom = FakturaCreatedFrom.Default;

                                                            // CreatedFrom decides whether a project or
                                                            // work-order invoice record is prepared. A negative
                                                            // or unparsable value keeps Default and prepares
                                                            // neither.
                                                            if (_createdfrom > -1)
                                                            {
                                                                _thiscreatedfrom = (FakturaCreatedFrom)_createdfrom;
                                                            }
                                                            if (_thiscreatedfrom == FakturaCreatedFrom.Projekt)
                                                            {
                                                                int _proj_no = 0;
                                                                // For project invoices the project number is read
                                                                // from the head's hvd_id cell, whereas the
                                                                // work-order branch reads ProjNr.
                                                                int.TryParse(gridBilag.ActiveRow.Cells["hvd_id"].Value.ToString(), out _proj_no);

                                                                int _invoice_type = 0;
                                                                int.TryParse(gridBilag.ActiveRow.Cells["invoice_type"].Value.ToString(), out _invoice_type);

                                                                DataRow dr = _projinvtable.NewRow();
                                                                dr["Company"] = GlobalVar.ActiveId;
                                                                dr["hvd_id"] = _proj_no;
                                                                // These amounts are unboxed directly from the grid
                                                                // cells, so a DBNull or non-decimal value throws
                                                                // into the outer catch before anything is posted.
                                                                // The work-order branch uses TryParse instead.
                                                                dr["invSubtotal"] = (decimal)gridBilag.ActiveRow.Cells["Subtotal"].Value;
                                                                dr["invIalt"] = (decimal)gridBilag.ActiveRow.Cells["Ialt"].Value;
                                                                dr["intMoms"] = (decimal)gridBilag.ActiveRow.Cells["Moms"].Value;
                                                                dr["invBilagNr"] = 0;
                                                                dr["invDate"] = cbBilagsDato.Value;
                                                                dr["invForfald"] = cbForfald.Value;
                                                                dr["invoice_type"] = _invoice_type;
                                                                _projinvtable.Rows.Add(dr);
                                                                // The row is accepted before its invoice number is
                                                                // known; invBilagNr is filled in and inserted only
                                                                // after posting succeeds.
                                                                _projinvtable.AcceptChanges();
                                                            }
                                                            else if (_thiscreatedfrom == FakturaCreatedFrom.Workorder)
                                                            {
                                                                // The work-order table is cleared first, so the
                                                                // Rows.Count == 1 check after posting sees only the
                                                                // record added here.
                                                                _workorder_inv_table.Clear();

                                                                decimal _vareSales = 0.00m;
                                                                decimal _ydelseSales = 0.00m;
                                                                decimal _finansSales = 0.00m;

                                                                decimal _vareCost = 0.00m;
                                                                decimal _ydelseCost = 0.00m;
                                                                decimal _finansCost = 0.00m;

                                                                // The lines loaded in _dsLines are summed by item
                                                                // type into sales and cost amounts for vare, ydelse
                                                                // and finans, returned through the ref arguments.
                                                                GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(_dsLines.Tables["FAKLIN_TMP"],
                                                                    ref _vareSales, 
                                                                    ref _vareCost, 
                                                                    ref _ydelseSales, 
                                                                    ref _ydelseCost, 
                                                                    ref _finansSales,
                                                                    ref _finansCost);

                                                                int _proj_no = 0;
                                                                int.TryParse(gridBilag.ActiveRow.Cells["ProjNr"].Value.ToString(), out _proj_no);
                                                                int _invoice_type = 0;
                                                                int.TryParse(gridBilag.ActiveRow.Cells["invoice_type"].Value.ToString(), out _invoice_type);

                                                                decimal _Excise_tax_amount = 0.00m;
                                                                decimal _Subtotal = 0.00m;
                                                                decimal _Ialt = 0.00m;
                                                                decimal _Moms = 0.00m;

                                                                decimal.TryParse(gridBilag.ActiveRow.Cells["excise_tax_hvd"].Value.ToString(), out _Excise_tax_amount);
                                                                decimal.TryParse(gridBilag.ActiveRow.Cells["Subtotal"].Value.ToString(), out _Subtotal);
                                                                decimal.TryParse(gridBilag.ActiveRow.Cells["Ialt"].Value.ToString(), out _Ialt);
                                                                decimal.TryParse(gridBilag.ActiveRow.Cells["Moms"].Value.ToString(), out _Moms);

                                                                DataRow dr1 = _workorder_inv_table.NewRow();
                                                                dr1["Company"] = GlobalVar.ActiveId;
                                                                // In the work-order record, BilagsNr holds the
                                                                // ProjNr value and hvd_id is 0, while the project
                                                                // record stores its number in hvd_id.
                                                                dr1["BilagsNr"] = _proj_no;
                                                                dr1["hvd_id"] = 0;
                                                                // Excise tax is added to the subtotal for the
                                                                // work-order record, e.g. subtotal 1000 plus excise
                                                                // 50 gives invSubtotal 1050.
                                                                dr1["invSubtotal"] = (_Subtotal + _Excise_tax_amount);

                                                                // Total and VAT are stored as read, without the
                                                                // excise amount that is added to the subtotal above.
                                                                dr1["invIalt"] = _Ialt;
                                                                dr1["intMoms"] = _Moms;
                                                                dr1["invBilagNr"] = 0;
                                                                dr1["invDate"] = cbBilagsDato.Value;
                                                                dr1["invForfald"] = cbForfald.Value;
                                                                dr1["invoice_type"] = _invoice_type;
                                                                // The cost and sales amounts per item type are the
                                                                // sums returned by the call above.
                                                                dr1["invVareCost"] = _vareCost;
                                                                dr1["invYdelseCost"] = _ydelseCost;
                                                                dr1["invFinansCost"] = _finansCost;
                                                                dr1["invVareSales"] = _vareSales;
                                                                dr1["invYdelseSales"] = _ydelseSales;
                                                                dr1["invFinansSales"] = _finansSales;
                                                                _workorder_inv_table.Rows.Add(dr1);
                                                                _workorder_inv_table.AcceptChanges();

                                                            }
                                                            #endregion stuff before book

                                                            #region Faktura prompt OK

                                                            // print_ok starts true, and only the order method
                                                            // turns it off.
                                                            bool print_ok = true;
                                                            string invoice_stoper_message = "";

                                                            // The order method needs delivery notes, so it is
                                                            // refused here with a message and no posting.
                                                            if (myInvoiceMethod == InvoiceMethod.OrderMethod)
                                                            {
                                                                invoice_stoper_message = "Der findes ingen Følgeseddler!";
                                                                myreturnCode = myreturnCode + invoice_stoper_message;
                                                                print_ok = false;
                                                            }

                                                            if (print_ok)
                                                            {
                                                                // Tracking starts before the number is drawn, so a
                                                                // failed posting can roll back both the number and
                                                                // the posting.
                                                                BookingFuncs.StartTracking();
                                                                // The series name comes from the prompt's
                                                                // cbNummerSerieName text and is drawn with the _TA
                                                                // variant under "Salg", inside the tracking started
                                                                // just above.
                                                                if (!(_fakno > 0))
                                                                    _fakno = BookingFuncs.NummerSerie_Next_No_TA(myprompt.cbNummerSerieName.Text, "Salg");

                                                                #region Booking process

                                                                // A number of 0 or less means the series failed, so
                                                                // the tracking is rolled back and nothing is posted.
                                                                if (_fakno > 0)
                                                                {
                                                                    BookingFuncs Mybooking = new BookingFuncs();
                                                                    // bilagsTypeToBook is passed by ref to the posting
                                                                    // call, and the value it holds afterwards, not
                                                                    // bilagstype, is what the OIO document receives.
                                                                    int bilagsTypeToBook = bilagstype;

                                                                    // fakHvd_id_tmp_table is passed by ref to the
                                                                    // posting call and is not read again in this method.
                                                                    DataTable fakHvd_id_tmp_table = new DataTable();

                                                                    int dbHvd_id = 0;
                                                                    int olderDocno = 0;
                                                                    // olderDocno is the temporary document number shown
                                                                    // in tbBilagsnr, or 0 if that text does not parse.
                                                                    // It is handed to the posting call.
                                                                    int.TryParse(tbBilagsnr.Text, out olderDocno);

                                                                    // Posts the temporary document as a real invoice on
                                                                    // the shared connection. dbHvd_id receives the
                                                                    // posted head id, which all later steps use.
                                                                    if (Mybooking.BogførSalgsFaktura_one_conn(ref bilagsTypeToBook, _fakno, _Faktura_HvdId, true, false, true, ref fakHvd_id_tmp_table, null, ref dbHvd_id, ref myreturnCode, olderDocno, myInvoiceMethod, _nDBConn.da, _nDBConn.cn))
                                                                    {
                                                                        // The commit happens before the OIO, PDF and print
                                                                        // steps, so a failure in those leaves the invoice
                                                                        // posted and the user is told to reprint.
                                                                        BookingFuncs.CommitTransAction();

                                                                        {
                                                                            // Closes any desktop alerts still open, such as the
                                                                            // customer popup note shown when the order was
                                                                            // created.
                                                                            if (ultraDesktopAlert1.HasOpenWindows)
                                                                            {
                                                                                ultraDesktopAlert1.CloseAll();
                                                                            }
                                                                        }

                                                                        #region Refresh inventory content

                                                                        // The lines are read back from the posted head
                                                                        // dbHvd_id, not from the temporary lines, so the
                                                                        // stock refresh follows what was actually posted.
                                                                        DataTable _tmpval = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(dbHvd_id, _nDBConn.da);
                                                                        // Lines are sorted by item number so each stocked
                                                                        // item's inventory sum is recalculated only once,
                                                                        // even when it has several lines.
                                                                        _tmpval = BookingFuncs.resort(_tmpval, "VareNr", "ASC");
                                                                        string intlinje = "";
                                                                        foreach (DataRow dr in _tmpval.Rows)
                                                                        {
                                                                            // An unparsable LinieType gives -1. Cast to
                                                                            // FakturaLineTypes, that value does not equal Vare,
                                                                            // so such a line is skipped.
                                                                            FakturaLineTypes _linetype = (FakturaLineTypes)0;
                                                                            int typetype = -1;
                                                                            int.TryParse(dr["LinieType"].ToString(), out typetype);
                                                                            _linetype = (FakturaLineTypes)typetype;

                                                                            if (_linetype == FakturaLineTypes.Vare)
                                                                            {
                                                                                string intvarenr = "";
                                                                                intvarenr = dr["VareNr"].ToString();
                                                                                // intlinje starts as an empty string, so a Vare line
                                                                                // with an empty VareNr matches it and is skipped.
                                                                                if (intvarenr != intlinje)
                                                                                {
                                                                                    intlinje = intvarenr;

                                                                                    Lagerkoder varelagerkode = (Lagerkoder)0;

                                                                                    int thisLagerkode = -1;
                                                                                    int.TryParse(dr["Lagerkode"].ToString(), out thisLagerkode);
                                                                                    varelagerkode = (Lagerkoder)thisLagerkode;

                                                                                    // Only items whose Lagerkode is Lagerfort or Serienr
                                                                                    // get their inventory sum recalculated. Lines with
                                                                                    // other stock codes are left alone.
                                                                                    if (varelagerkode == Lagerkoder.Lagerfort || varelagerkode == Lagerkoder.Serienr)
                                                                                    {
                                                                                        Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(intvarenr, _nDBConn.da, _nDBConn.cn);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        #endregion Refresh inventory content

                                                                        // Project and work-order invoice records are written
                                                                        // after the commit; a failure there is logged by
                                                                        // e-mail and does not undo the invoice.
                                                                        try
                                                                        {
                                                                            if (_thiscreatedfrom == FakturaCreatedFrom.Projekt)
                                                                            {
                                                                                // The record is inserted only when the table holds
                                                                                // exactly the one row prepared before posting.
                                                                                // invBilagNr then receives the final invoice number.
                                                                                if (_projinvtable.Rows.Count == 1)
                                                                                {
                                                                                    _projinvtable.Rows[0]["invBilagNr"] = _fakno;
                                                                                    _projinvtable.AcceptChanges();
                                                                                    int Result2 = DbFunctionsAll.DoInsert_WOC(_projinvtable, 0, (int)1, true, _nDBConn.cn);
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            // The log name is DateTime.Now as text, with "/" and
                                                                            // spaces turned into "_" and ":" removed, so its
                                                                            // exact form follows the current culture.
                                                                            Log_files.Error_log_email("TryCatch",
                                                                            DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalgsOrderNew.cs ultraToolbarsManager1_ToolClick (#book__returnCodeProjectInv)", ex, "");
                                                                        }

                                                                        try
                                                                        {

                                                                            if (_thiscreatedfrom == FakturaCreatedFrom.Workorder)
                                                                            {
                                                                                if (_workorder_inv_table.Rows.Count == 1)
                                                                                {
                                                                                    _workorder_inv_table.Rows[0]["invBilagNr"] = _fakno;
                                                                                    _workorder_inv_table.AcceptChanges();
                                                                                    int Result2 = DbFunctionsAll.DoInsert_WOC(_workorder_inv_table, 0, (int)1, true, _nDBConn.cn);
                                                                                }
                                                                            }
                                                                        }
                                                                        catch (Exception ex)
                                                                        {
                                                                            Log_files.Error_log_email("TryCatch",
                                                                                DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalgsOrderNew.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)", ex, "");
                                                                        }


                                                                        // oisavecreated starts true and the other three
                                                                        // flags start false. Each flag is turned on only by
                                                                        // its own output step.
                                                                        bool oisavecreated = true;
                                                                        bool oiocreated = false;
                                                                        bool pdfsavecreated = false;
                                                                        bool printsavecreated = false;

                                                                        if (createEFak)
                                                                        {
                                                                            try
                                                                            {
                                                                                // The posted head is read back by dbHvd_id so the
                                                                                // OIO step uses the stored FIK_ID, Bilagsnr and
                                                                                // BilagsDato.
                                                                                DataTable tblFAKHVD1 = db_salgsbilag_func.get_all_fakhvd_by_id(dbHvd_id, _nDBConn.da);

                                                                                int forceCreditPrint = 0;
                                                                                // A FIK_ID starting with "+71" sets forceCreditPrint
                                                                                // to 1 for the OIO document.
                                                                                if (tblFAKHVD1.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                                                    forceCreditPrint = 1;

                                                                                int _invoiceNumber = 0;
                                                                                // An unparsable Bilagsnr gives invoice number 0 in
                                                                                // the key.
                                                                                int.TryParse(tblFAKHVD1.Rows[0]["Bilagsnr"].ToString(), out _invoiceNumber);

                                                                                DateTime _invoiceDate;
                                                                                // If BilagsDato does not parse, _invoiceDate keeps
                                                                                // DateTime's default value, whose Ticks is 0.
                                                                                // Invoice number 1001 then gives the key "1001_0".
                                                                                DateTime.TryParse(tblFAKHVD1.Rows[0]["BilagsDato"].ToString(), out _invoiceDate);

                                                                                // The key is the invoice number joined with the
                                                                                // date's ticks, e.g. number 1001 gives "1001_"
                                                                                // followed by the ticks.
                                                                                string keyForIndexingProperty = _invoiceNumber + "_" + _invoiceDate.Ticks;



                                                                                com.landaro.oio.implementations.OIOFacade oio = new com.landaro.oio.implementations.OIOFacade();
                                                                                // The OIO document gets the booked type, the invoice
                                                                                // number as text, the current user, the credit flag
                                                                                // and the key built above.
                                                                                oio.CreateDocument(bilagsTypeToBook, _fakno.ToString(), GlobalVar._CurrentUser, forceCreditPrint, keyForIndexingProperty);

                                                                                oiocreated = true;
                                                                                oisavecreated = true;


                                                                            }
                                                                            catch
                                                                            {
                                                                                // A failed OIO step sets oisavecreated false, which
                                                                                // skips the whole PDF and print block below. The
                                                                                // IsPrinted update after that block still runs.
                                                                                oiocreated = false;
                                                                                oisavecreated = false;
                                                                                myreturnCode = myreturnCode + "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                            }
                                                                        }

                                                                        DBReports _repsdbconn = new DBReports();
                                                                        DataTable _tblRP = new DataTable();

                                                                        // oisavecreated starts true, so PDF and print run
                                                                        // when no e-invoice was requested, and are skipped
                                                                        // only when the OIO step failed.
                                                                        if (oisavecreated)
                                                                        {
                                                                            try
                                                                            {
                                                                                // The report detail is built from bilagstype rather
                                                                                // than bilagsTypeToBook, together with the report
                                                                                // file chosen in the prompt.
                                                                                ReportDetail _reportdetail = new ReportDetail(null, "DebitorFakKre", bilagstype, null, (int)OperatingEnvironment.Salg, _report_filename);
                                                                                // GetSystemFileReportToPrint returns the report rows
                                                                                // for the detail's document type, report type and
                                                                                // group. Each row drives one pass of the loop below.
                                                                                _tblRP = _repsdbconn.GetSystemFileReportToPrint(_reportdetail.DocumentType, _reportdetail.ReportType, _reportdetail.ReportGroup);

                                                                                SalesDocDetails _salesdocdetails = new SalesDocDetails(dbHvd_id);


                                                                                // PDF and print run once for each report row
                                                                                // returned, so several layouts give several PDFs or
                                                                                // prints.
                                                                                for (int _ia2 = 0; _ia2 < _tblRP.Rows.Count; _ia2++)
                                                                                {
                                                                                    if (createPDF)
                                                                                    {

                                                                                        // A new report_classes object is created for each
                                                                                        // report row, so the PDF for every row is produced
                                                                                        // separately.
                                                                                        report_classes _rClassPDF = new report_classes(_reportdetail, false, false);
                                                                                        try
                                                                                        {
                                                                                            string email_ = "";
                                                                                            // For example, a typed address and two valid contact
                                                                                            // e-mails give the typed text, ";", the first
                                                                                            // contact, ";" and the second contact. Contacts
                                                                                            // lacking "@" or "." are left out.
                                                                                            email_ = tbPDFMail.Text;
                                                                                            // The contact e-mails are appended with ";" only
                                                                                            // when the typed address looks like an e-mail, so an
                                                                                            // empty field sends to no one.
                                                                                            if (email_ != "" && email_.Contains("@") && email_.Contains("."))
                                                                                            {
                                                                                                DataTable dt_contacts = db_addresses_func.get_invoice_addresses(cbFakKundeNr.Text, "debitor", _nDBConn.da);
                                                                                                if (dt_contacts.Rows.Count > 0)
                                                                                                {
                                                                                                    foreach (DataRow dr in dt_contacts.Rows)
                                                                                                    {
                                                                                                        if (dr["email"].ToString() != "" && dr["email"].ToString().Contains("@") && dr["email"].ToString().Contains("."))
                                                                                                        {
                                                                                                            email_ = email_ + ";" + dr["email"].ToString().Trim();
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }

                                                                                            // The PDF is stored against the posted head dbHvd_id
                                                                                            // with the combined recipient list, on the shared
                                                                                            // adapter and connection.
                                                                                            _rClassPDF.ReportToDatabase_invoice(_reportdetail.ReportName, "Faktura", dbHvd_id, (int)OperatingEnvironment.Salg, _reportdetail.FileInUse, _report_filename, "pdf", "", email_, _reportdetail.OtherLayoutToPDF, true, _nDBConn.da, _nDBConn.cn);
                                                                                            try
                                                                                            {
                                                                                                // Queueing the mail needs the mail-service module
                                                                                                // licence; a queue failure is logged and still
                                                                                                // counts as a saved PDF.
                                                                                                if (LicenseUtils.ModMailService == true)
                                                                                                {
                                                                                                    // The posted head is read again. Its first row, with
                                                                                                    // the same recipient list, goes to the mail queue
                                                                                                    // with the source text "Salgsordre".
                                                                                                    DataTable dt1 = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_by_id(dbHvd_id, _nDBConn.da);
                                                                                                    if (dt1.Rows.Count > 0)
                                                                                                    {
                                                                                                        DataRow dr = dt1.Rows[0];
                                                                                                        mail_service_functions.Create_invoice_mail_to_queue(dr, email_, "Salgsordre");
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            catch (Exception ex)
                                                                                            {
                                                                                                Log_files.Error_log_email("TryCatch",
                                                                                                    DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                                                                            }


                                                                                            // pdfsavecreated is set even when the mail-service
                                                                                            // licence is off, because the PDF was already stored
                                                                                            // before the queue step.
                                                                                            pdfsavecreated = true;
                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            // If storing the PDF throws, pdfsavecreated is reset
                                                                                            // to false, even when an earlier report row had set
                                                                                            // it true.
                                                                                            pdfsavecreated = false;
                                                                                            myreturnCode = myreturnCode + "Fejlede som PDF faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                                        }
                                                                                    }

                                                                                    if (createPrint)
                                                                                    {
                                                                                        try
                                                                                        {


                                                                                            report_classes _rClassFak = new report_classes(_reportdetail, false, false);
                                                                                            // The print prompt opens once per report row, so
                                                                                            // several report rows mean several prompts.
                                                                                            PromptPrint _pPrint = new PromptPrint(false);  // initialize prompt dial
                                                                                            // The prompt starts with NumCopies from the report
                                                                                            // detail. The user's answer is stored in
                                                                                            // GlobalVar.PrintOutputTo and GlobalVar.PrintCopies.
                                                                                            _pPrint.tbNumberOfCopies.Value = _reportdetail.NumCopies;
                                                                                            DialogResult _dialogResult = _pPrint.ShowDialog();

                                                                                            if (_dialogResult == DialogResult.OK)
                                                                                            {
                                                                                                // Cancel sets -1, which skips printing for this
                                                                                                // report row. Any other result falls back to output
                                                                                                // 0 with one copy.
                                                                                                GlobalVar.PrintOutputTo = _pPrint.cbPrintTypeOutput.SelectedIndex;
                                                                                                GlobalVar.PrintCopies = (int)_pPrint.tbNumberOfCopies.Value;
                                                                                            }
                                                                                            else if (_dialogResult == DialogResult.Cancel)
                                                                                            {
                                                                                                GlobalVar.PrintOutputTo = -1;
                                                                                                GlobalVar.PrintCopies = -1;
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                GlobalVar.PrintOutputTo = 0;
                                                                                                GlobalVar.PrintCopies = 1;
                                                                                            }
                                                                                            _pPrint.Dispose();
                                                                                            // GlobalVar.PrintOutputTo and PrintCopies are global
                                                                                            // values and stay set after this handler returns.
                                                                                            if (GlobalVar.PrintOutputTo > -1)
                                                                                            {
                                                                                                // The number of copies comes from the report row,
                                                                                                // not from the copies the user typed in the prompt.
                                                                                                _rClassFak.PrintSalgsBilag(_reportdetail, dbHvd_id, (int)_tblRP.Rows[_ia2]["Numcopies"], _report_filename, true);
                                                                                                // printsavecreated becomes true once any report row
                                                                                                // prints. A later row that is cancelled does not
                                                                                                // reset it.
                                                                                                printsavecreated = true;
                                                                                            }

                                                                                        }
                                                                                        catch
                                                                                        {
                                                                                            myreturnCode = myreturnCode + "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!" + "\n\n";
                                                                                        }
                                                                                    }
                                                                                }

                                                                                #region Tilbage til startform

                                                                                {
                                                                                    // The return to tab 0 sits inside the try. An
                                                                                    // exception outside the per-row catches, such as one
                                                                                    // from building the report detail, leaves the
                                                                                    // current tab as it was.
                                                                                    mcTab.Tabs[0].Enabled = true;
                                                                                    mcTab.Tabs[1].Enabled = false;
                                                                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                                                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                                                                }

                                                                                #endregion
                                                                            }
                                                                            catch (Exception wx)
                                                                            {
                                                                                // The message carries the exception's stack trace
                                                                                // rather than its message text.
                                                                                myreturnCode = myreturnCode + "Fejl: " + wx.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!" + "\n\n";
                                                                            }
                                                                        }

                                                                        // Runs for every successful posting, even when
                                                                        // output failed.
                                                                        db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, dbHvd_id, _nDBConn.da, _nDBConn.cn);



                                                                        string myResultOK = "";
                                                                        // Each successful output adds one line, so OIO and
                                                                        // print together give two lines in the popup. The
                                                                        // popup's key is "fak" plus the number, for example
                                                                        // "fak1001".
                                                                        if (oiocreated) myResultOK = myResultOK + "gemt som OIO. \n\r";
                                                                        if (pdfsavecreated) myResultOK = myResultOK + "gemt som PDF faktura. \n\r";
                                                                        if (printsavecreated) myResultOK = myResultOK + "udskrevet til printer eller skærm.";

                                                                        if (!string.IsNullOrEmpty(myResultOK))
                                                                        {
                                                                            // The popup appears only when at least one output
                                                                            // succeeded; failures are listed in the error box
                                                                            // below.
                                                                            Functions.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Faktura bogørt", "Faktura " + _fakno.ToString() + " er \n\r" + myResultOK,
                                                                                "Bogført", "fak" + _fakno, new Size(300, 200));
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // When posting returns false, the tracking is rolled
                                                                        // back, taking the drawn number with it, and the
                                                                        // tabs return to the list. Any text the posting call
                                                                        // wrote stays in myreturnCode.
                                                                        BookingFuncs.RollBackTracking();
                                                                        mcTab.Tabs[0].Enabled = true;
                                                                        mcTab.Tabs[1].Enabled = false;
                                                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                                                        mcTab.ActiveTab = mcTab.Tabs[0];
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // A number of 0 or less here means neither the
                                                                    // prompt nor the series supplied one.
                                                                    BookingFuncs.RollBackTracking();
                                                                    myreturnCode += "Bilaget kunne ikke opdateres, fejl i bilagsnummer serie!";
                                                                }

                                                                #endregion

                                                            }
                                                            else if (!print_ok)
                                                            {
                                                                // The order method sets _ErrorFlag, so the head is
                                                                // not unlocked or saved, and only the error box
                                                                // follows.
                                                                _ErrorFlag = true;
                                                            }

                                                            #endregion

                                                        }
                                                        catch (Exception)
                                                        {
                                                            // This catch also covers exceptions after the commit
                                                            // that are not caught elsewhere, so the message can
                                                            // appear for an invoice that was posted.
                                                            myreturnCode += "Bilaget kunne ikke opdateres, fejl i prompt opdatering!";
                                                        }
                                                    }
                                                    else
                                                        _ErrorFlag = true;

                                                    // The prompt is disposed on every path that reaches
                                                    // this line. The early return in the due-date catch
                                                    // disposes it itself.
                                                    myprompt.Dispose();

                                                }
                                                break;
                                        }
                                    }

                                    #endregion

                                    // Unlocks the head, saves and reloads after the posting path.
                                    // Failures inside booking that do not set _ErrorFlag still
                                    // reach this step.
                                    if (!_ErrorFlag)
                                    {
                                        // The current row of _bs_heads is mapped back to its index
                                        // in FAKHVD_TMP, so the lock columns are written on the
                                        // table row itself.
                                        DataRow def_dr = ((DataRowView)_bs_heads.Current).Row;
                                        int def_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(def_dr);

                                        int cur_pos = _bs_heads.Position;
                                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["Locked"] = false;
                                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["LockedBy"] = "";

                                        // The unlocked head is saved, then GetData(-1) reloads and
                                        // setcontrols(false) resets the controls. The refresh
                                        // branch instead passes the active row's ListIndex when
                                        // one row is selected.
                                        int b = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");
                                        GetData(-1);
                                        setcontrols(false);
                                    }
                                }

                            }
                            if (!string.IsNullOrEmpty(myreturnCode))
                            {
                                // All messages gathered during this click are shown together in
                                // one error box, also after a successful posting when some output
                                // failed.
                                MessageBox.Show("Faktura: \n\r" + myreturnCode, "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }

                        }
                    }
                    else
                    {
                        string myreturnCode = "";
                        // This else branch runs only when _ok_to_book is false, so the dimension
                        // message is always set before the box is shown.
                        if (!_ok_to_book)
                            myreturnCode = "Salgs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";

                        MessageBoxLandaroUtil.Show("Information!", myreturnCode, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }


                }
                else if (e.Tool.Key.ToLower() == "delline")
                {
                    // delline removes the current order head through delete_order_head.
                    delete_order_head();
                }
                else if (e.Tool.Key.ToLower() == "refresh")
                {
                    // An open line editor is cancelled first, so pending line edits are not kept
                    // across the reload.
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    // With exactly one selected row, GetData gets that row's ListIndex. Otherwise
                    // -1 is passed.
                    if (this.gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                    {
                        GetData(this.gridBilag.ActiveRow.ListIndex);
                    }
                    else
                    {
                        GetData(-1);
                    }
                }
                else if (e.Tool.Key.ToLower() == "exitform")
                {
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    // Close is called only after any open line editor has been cancelled.
                    this.Close();
                }
                else if (e.Tool.Key.ToLower() == "print draft")
                {
                    // Without an active head row, the print-draft key does nothing.
                    if (this.gridBilag.ActiveRow != null)
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }
                        int _Faktura_HvdId = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _Faktura_HvdId);

                        OrdreStatus _ordrestatus = (OrdreStatus)0;
                        try
                        {
                            // If the status lookup throws, for example for a text that matches no
                            // description, (OrdreStatus)0 is used.
                            _ordrestatus = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);
                        }
                        catch
                        {
                            _ordrestatus = (OrdreStatus)0;
                        }

                        // Drafts are validated and printed without the system journal check and
                        // without posting; OkToBook is forced true.
                        if (Validate_InvoiceLines())
                        {
                            if (mcTab.SelectedTab.Index != 1)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[1];
                                mcTab.ActiveTab = mcTab.Tabs[1];
                            }

                            #region Kontrol af Systemkladde

                            this.Text = _thisFormText;
                            this.Tag = tools.UnikFormStamp().ToString();

                            OkToBook = true;

                            #endregion





                            #region Bilag er OK. Bogfør

                            if (OkToBook)
                            {
                                DBReports myDb = new DBReports();
                                DataTable _tblRP = new DataTable();

                                bool ok2Go = false;
                                try
                                {
                                    // The draft calls CheckPaymentTerms with the payment code
                                    // only, without the shared adapter the booking branch passes.
                                    ok2Go = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                                }
                                catch
                                {
                                    ok2Go = false;
                                }
                                if (!ok2Go)
                                {
                                    MessageBox.Show("Den valgte betalingsbetingelse virker ikke!" + "\n" + "Vælg en anden og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // This return leaves the handler, and the using block still
                                    // disposes the connection.
                                    return;
                                }

                                // Here the print prompt comes before the invoice prompt and starts
                                // at one copy. Cancelling it skips the invoice prompt and prints
                                // nothing.
                                PromptPrint _pPrint = new PromptPrint(false);  // initialize prompt dial
                                _pPrint.tbNumberOfCopies.Value = 1;
                                DialogResult _dialogResult = _pPrint.ShowDialog();

                                if (_dialogResult == DialogResult.OK)
                                {
                                    GlobalVar.PrintOutputTo = _pPrint.cbPrintTypeOutput.SelectedIndex;
                                    GlobalVar.PrintCopies = (int)_pPrint.tbNumberOfCopies.Value;

                                    debitor_settings mysettings = new debitor_settings(cbFakKundeNr.Text);
                                    string report_filename = "";
                                    if (mysettings.report_invoice == "")
                                        report_filename = "DebitorFakKre_dk.frx";
                                    else
                                        report_filename = mysettings.report_invoice;

                                    string number_serie_invoice_ = "";
                                    if (mysettings.number_serie_invoice == "")
                                        number_serie_invoice_ = "Faktura";
                                    else
                                        number_serie_invoice_ = mysettings.number_serie_invoice;

                                    FakPrompt myprompt = new FakPrompt(report_filename, number_serie_invoice_);

                                    myprompt.cbBilagsDato.Value = GlobalVar.WorkDate;
                                    // The draft uses the two-argument GetdueDate overload with
                                    // WorkDate, without the shared adapter.
                                    myprompt.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
                                    myprompt.cbBetaling.DataSource = (DataTable)_dtBetaling;
                                    myprompt.cbBetaling.DisplayMember = "Tekst";
                                    myprompt.cbBetaling.ValueMember = "Nr";
                                    myprompt.cbBetaling.Value = this.cbBetaling.Value;

                                    DialogResult result = myprompt.ShowDialog();
                                    if (result == DialogResult.OK)
                                    {
                                        try
                                        {
                                            cbBilagsDato.Value = myprompt.cbBilagsDato.Value;
                                            cbBetaling.Value = myprompt.cbBetaling.Value;
                                            // The due date is recomputed from the chosen payment
                                            // term and date. Unlike the booking branch, the due
                                            // date edited in the prompt is not read here.
                                            cbForfald.Value =
                                                GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));

                                            // The head is saved first so the draft prints the date
                                            // and payment terms just chosen.
                                            int v = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");


                                            // "dk" only serves to build the report detail; the
                                            // file actually printed is the one chosen in the
                                            // prompt.
                                            string report_filename_draft = "dk";
                                            ReportDetail _reportdetail = new ReportDetail(null, "DebitorFakKre", bilagstype, null, (int)OperatingEnvironment.Salg, report_filename_draft);
                                            // Each report row returned prints one draft, and each
                                            // call passes one copy directly.
                                            _tblRP = myDb.GetSystemFileReportToPrint(_reportdetail.DocumentType, _reportdetail.ReportType, _reportdetail.ReportGroup);

                                            for (int _ia2 = 0; _ia2 < _tblRP.Rows.Count; _ia2++)
                                            {
                                                OrdreStatus _status = OrdreStatus.Default;

                                                try
                                                {
                                                    // The status is read again for each report row. If
                                                    // the lookup throws, the error is logged and Default
                                                    // remains.
                                                    _status = SystemEnums.GetEnumFromDescription<OrdreStatus>(cbOrdreStatus.Text);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch",
                                                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "LandaroPosSale.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", ex, "");
                                                }

                                                report_filename_draft = myprompt.cb_report.Value.ToString();
                                                ReportEditor _myreporteditor = new ReportEditor(_reportdetail, false, false);
                                                // The draft is printed for the temporary head id
                                                // with the prompt's report file and the status read
                                                // above. Nothing is posted or numbered.
                                                _myreporteditor.PrintOrdreBilagKladde(_reportdetail, _Faktura_HvdId, 1, report_filename_draft, _status);
                                            }
                                        }
                                        catch
                                        {
                                            MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    // myprompt is disposed whether or not its dialog returned OK,
                                    // and _pPrint is disposed after it.
                                    myprompt.Dispose();
                                }
                                _pPrint.Dispose();
                            }


                            #endregion

                        }
                    }

                }
                else if (e.Tool.Key.ToLower() == "salesdb")
                {

                    // Margins are shown only when exactly one head row is selected and a row is
                    // active.
                    if (this.gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }
                        // The head is saved before any of the values below are read from the grid.
                        int v = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                        int _doc = 0;
                        // Document number, project number and CreatedFrom each stay 0 when their
                        // cell does not parse.
                        int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out _doc);

                        int _proj_no = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["ProjNr"].Value.ToString(), out _proj_no);

                        int _created_from = 0;
                        int.TryParse(gridBilag.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out _created_from);


                        Landaro.Utilities.FakturaCreatedFrom _CreatedFrom = (FakturaCreatedFrom)0;
                        _CreatedFrom = (FakturaCreatedFrom)_created_from;

                        bool exists_project_invoice_source_ = false;
                        bool _is_invoice_process_today = false;

                        // Whole-work-order margins are offered only for invoices created from a
                        // work order with a project number.
                        if (_proj_no > 0)
                        {
                            if (_CreatedFrom == FakturaCreatedFrom.Workorder)
                            {

                                DataTable _tblWorkOrder = new DataTable();
                                // The temporary work-order head is looked up by project number
                                // first.
                                _tblWorkOrder = db_work_order_func.get_opghvd_tmp_on_annex_no(0, _proj_no, _nDBConn.da);
                                // With no temporary work-order head the posted one is used, and
                                // the view switches to the in-progress type.
                                if (_tblWorkOrder.Rows.Count == 0)
                                {
                                    _tblWorkOrder = db_work_order_func.get_opghvd(0, _proj_no, _nDBConn.da);
                                    _is_invoice_process_today = true;
                                }

                                if (_tblWorkOrder.Rows.Count > 0)
                                {
                                    // Yes shows margins for the whole work order. No, or a project
                                    // with no work-order head found, falls back to this invoice
                                    // alone.
                                    if (MessageBoxLandaro.Show(
                                        "Valg mulighed",
                                        "Denne faktura er tilknyttet en arbejdsordre" +
                                        "\n\n" + "Vil du se DB/DG for hele arbejdeordre " +
                                        _proj_no +
                                        "?" +
                                         "\n\n" + "JA:  Så vises DB/DG for hele arbejdsordre!" +
                                        "\n" + "Nej: Så vises DB/DG kun for denne faktura!"
                                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        exists_project_invoice_source_ = true;
                                    }
                                    else
                                    {
                                        exists_project_invoice_source_ = false;
                                    }
                                }
                                else
                                {
                                    exists_project_invoice_source_ = false;
                                }
                            }
                        }

                        #region Stamdata vare

                        // The item master is cached in a global dataset and loaded only when the
                        // VARE table is absent, so later branches normally skip the reload.
                        if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                            GlobalVar._dsStaticVare = new DataSet();
                            GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.All);
                            GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }

                        #endregion Stamdata vare



                        // The project and Workorder checks repeat conditions already tested, so
                        // this branch runs only after a Yes answer above.
                        if (exists_project_invoice_source_ == true && _proj_no > 0 && _CreatedFrom == FakturaCreatedFrom.Workorder) // created from worksorder 
                        {
                            int _itemtype = 0;
                            // ShowDBType is WorkorderNotPosted while a temporary work-order head
                            // exists, and WorkorderInProgress when only the posted head was found.
                            ShowDBType _showdbtype = ShowDBType.WorkorderNotPosted;

                            if (_is_invoice_process_today)
                                _showdbtype = ShowDBType.WorkorderInProgress;

                            #region Stamdata vare

                            // The item master check runs again in each branch, but after the load
                            // above the VARE table is normally present and this block is skipped.
                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.All);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            #endregion Stamdata vare

                            // The work-order view gets the chosen view type, the project number, 0
                            // and _itemtype 0.
                            Sales_overview MyParent = new Sales_overview(_showdbtype, _proj_no, 0, _itemtype);
                            MyParent.ShowDialog();
                            bool _checkVareTypeFejl = MyParent._checkVareTypeFejl;
                            MyParent.Dispose();
                        }
                        else
                        {
                            int _salesdocid = 0;
                            int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out _salesdocid);

                            ShowDBType _showdbtype = ShowDBType.SalesInvoice;
                            #region Stamdata vare

                            if (!GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                                GlobalVar._dsStaticVare = new DataSet();
                                GlobalVar._dtStaticVare = DBVareFunc.GetVareNewList(active_status.All);
                                GlobalVar._dsStaticVare.Tables.Add(GlobalVar._dtStaticVare);
                                GlobalVar._dsStaticVare.AcceptChanges();
                            }

                            #endregion Stamdata vare

                            // The invoice view gets the document number, the SalesInvoice visit
                            // value and the temporary head id.
                            Sales_overview MyParent = new Sales_overview(_showdbtype, _doc, (int)SalesVisitEnum.SalesInvoice, _salesdocid);
                            MyParent.ShowDialog();
                            bool _checkVareTypeFejl = MyParent._checkVareTypeFejl;
                            MyParent.Dispose();
                        }
                    }
                }
                else if (e.Tool.Key.ToLower() == "add_to_workorder")
                {
                    // Conversion needs an active head row whose index is not -1.
                    if (this.gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                    {
                        if (rowEditTemplateLine.IsShown)
                        {
                            buCancel.PerformClick();
                        }

                        int _ow_doc_no = 0;
                        // The row is taken by binding-source position, which matches the table row
                        // only while the view is unsorted and unfiltered.
                        int bilagsnr = Convert.ToInt32(_dsBilag.Tables["FAKHVD_TMP"].Rows[_bs_heads.Position]["BilagsNr"]);
                        int fakthvd_id_tmp = 0;
                        // The Id is read at the same binding-source position as BilagsNr, and an
                        // unparsable Id leaves 0.
                        int.TryParse(_dsBilag.Tables["FAKHVD_TMP"].Rows[_bs_heads.Position]["Id"].ToString(), out fakthvd_id_tmp);

                        // Nothing is converted unless the user answers Yes.
                        DialogResult result = System.Windows.Forms.MessageBox.Show("Ønsker du at oprette SalgsOrdre (" + bilagsnr + ") som en Arbejdsordre ?", "Salgsordre -> Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (result == DialogResult.Yes)
                        {
                            // The head is read without the shared adapter, while the lines use it.
                            // The serial-number table passed on is empty.
                            DataTable dt_fakhvd_tmp = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(fakthvd_id_tmp);
                            DataTable dt_faklin_tmp = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(fakthvd_id_tmp, _nDBConn.da); 
                            DataTable dt_sales_serienr = new DataTable();

                            // The work order is created and the temporary order deleted inside one
                            // tracked transaction; if either step fails, both roll back.
                            SqlTracking.StartTracking();

                            // CreateWorkOrdreFromModule returns the new work-order number through
                            // _ow_doc_no, and the final message shows it.
                            if (GlobalFunctionsFunc.CreateWorkOrdreFromModule((int)WorkorderTab.None, out _ow_doc_no, dt_fakhvd_tmp, dt_faklin_tmp, dt_sales_serienr, WorkOrdreCreatedFrom.SalesOrder, bilagsnr, SqlConnectTranactionsType.DataTable))
                            {

                                if (DBSalgsbilagFunc.Delete_Temp_SalesOrder(fakthvd_id_tmp))
                                {
                                    SqlTracking.CommitTransAction();

                                    // After the commit, inventory transactions linked to each line
                                    // are deleted and that item's stock sum is recalculated, so
                                    // the order no longer holds stock.
                                    foreach (DataRow dr_item in dt_faklin_tmp.Rows)
                                    {
                                        long nIdentification_id = 0;
                                        // Lines with no identification_id, or one that does not
                                        // parse, keep 0 and are left untouched.
                                        long.TryParse(dr_item["identification_id"].ToString(), out nIdentification_id);
                                        string item_no = dr_item["VareNr"].ToString();

                                        if (nIdentification_id > 0)
                                        {
                                            _dt_inven_transact = new DataTable();
                                            // The returned table is stored in the form field
                                            // _dt_inven_transact and cleared at once. The stock
                                            // sum for item_no is then rebuilt from the inventory
                                            // transactions.
                                            _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(nIdentification_id, _nDBConn.da);
                                            _dt_inven_transact.Clear();
                                            Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(item_no, _nDBConn.da, _nDBConn.cn);
                                        }
                                    }

                                    #region Fanen med prompt, slettes en "tab"

                                    {
                                        if (mcTab.SelectedTab.Index != 0)
                                        {
                                            mcTab.SelectedTab = mcTab.Tabs[0];
                                            mcTab.ActiveTab = mcTab.Tabs[0];
                                        }
                                        mcTab.Tabs[0].Enabled = true;
                                        mcTab.Tabs[1].Enabled = false;
                                    }

                                    #endregion

                                    #region Tilbage på Fanel1 ref nr 1


                                    {
                                        // The list is reloaded at the active row when exactly one
                                        // row is selected, and from -1 otherwise.
                                        if (this.gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                                        {
                                            GetData(this.gridBilag.ActiveRow.ListIndex);
                                        }
                                        else
                                        {
                                            GetData(-1);
                                        }
                                    }

                                    #endregion

                                    // The confirmation names both the sales order number and the
                                    // new work-order number.
                                    System.Windows.Forms.MessageBox.Show("SalgsOrdre (" + bilagsnr + ") er oprettet som Arbejdsordre (" + _ow_doc_no + ")", "Salgsordre -> Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                    SqlTracking.RollBackTracking();
                            }
                            else
                                SqlTracking.RollBackTracking();
                        }
                    }
                }

                #region Documents - aktiviteter og notater

                else if (e.Tool.Key.ToLower() == "documents")
                {
                    // Documents need the CRM module licence. Without it, only the licence message
                    // appears.
                    if (LicenseUtils.ModCrm)
                    {
                        if (this.gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >= 0)
                        {
                            // The documents dialog is keyed by the sales-order module, the
                            // customer submodule, the customer number and the document number.
                            Functions.Documents MyParent = new Functions.Documents(DocumentFromModule.Salgsordre,
                                DocumentFromSubModule.Debitor,
                                gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(),
                                false);
                            // The ?? applies to the whole concatenated string, which is never
                            // null, so it has no effect.
                            MyParent.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() ?? "";
                            MyParent.ShowDialog();
                        }
                        else
                        {
                            MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("LANDARO Licens tjek!" + "\n" + "Licens til CRM modul kræves til dette menupunkt!" + "\n\n" + "Kontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                #endregion Documents - aktiviteter og notater

                else if (e.Tool.Key.ToLower() == "offerdocument")
                {
                    // offerdocument moves the order to status 1 once change_orderstatus_tilbud
                    // returns true.
                    bool _statusOK = false;
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }

                    // Each status step first saves the head; the status is changed only if the
                    // matching check returns true, otherwise the combo box is refreshed to its
                    // stored value.
                    int v1 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                    // The status check runs after the save, so it sees the head as just stored.
                    _statusOK = change_orderstatus_tilbud();

                    if (_statusOK)
                    {
                        int _ordrestatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _ordrestatus);
                        DataRow def_dr = ((DataRowView)_bs_heads.Current).Row;
                        int def_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(def_dr);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["FakUdlaest"] = 0;
                        // The stored status text is the enum member name for value 1, while the
                        // new-order path stores the description text.
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus"] = Enum.GetName(typeof(OrdreStatus), 1);
                        // For example, after the check returns true the head stores the name of
                        // OrdreStatus value 1 and the id 1, and is saved again with the key "id".
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus_id"] = 1;

                        int b1 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "id");
                    }
                    else
                    {
                        cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "orderconfirmation")
                {
                    bool _statusOK = false;
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    int vp = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                    // Same steps as the offer branch, for status 2 through
                    // change_orderstatus_ordre.
                    _statusOK = change_orderstatus_ordre();

                    if (_statusOK)
                    {
                        int _ordrestatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _ordrestatus);
                        DataRow def_dr = ((DataRowView)_bs_heads.Current).Row;
                        int def_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(def_dr);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["FakUdlaest"] = 0;
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus"] = Enum.GetName(typeof(OrdreStatus), 2);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus_id"] = 2;

                        int v2 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "id");

                    }
                    else
                    {
                        cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "orderpickinglist")
                {
                    bool _statusOK = false;
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    // The pick-list branch saves the head and prints through
                    // print_order_pluk_list. It changes no status and does nothing with the
                    // returned value.
                    int vv = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                    _statusOK = print_order_pluk_list();
                }
                else if (e.Tool.Key.ToLower() == "orderdeliverynote")
                {
                    bool _statusOK = false;
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    int vp3 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                    // Same steps for status 3 through change_orderstatus_folgeseddel, followed by
                    // the line and stock updates below.
                    _statusOK = change_orderstatus_folgeseddel();

                    if (_statusOK)
                    {
                        int _ordrestatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _ordrestatus);
                        DataRow def_dr = ((DataRowView)_bs_heads.Current).Row;
                        int def_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(def_dr);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["FakUdlaest"] = 0;
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus"] = Enum.GetName(typeof(OrdreStatus), 3);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus_id"] = 3;

                        int v3 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "id");
                        //udfør den ændringer som følgeseddelen skaber på varelagerkontoen

                        if (_dsLines.Tables["FAKLIN_TMP"].Rows.Count > 0)
                        {
                            long _identification_id = 0;
                            string item_no_ = "";

                            // Runs for every line index from 0 up to Count - 1.
                            for (int _i = 0; !(_i > _dsLines.Tables["FAKLIN_TMP"].Rows.Count - 1); _i++)
                            {
                                item_no_ = _dsLines.Tables["FAKLIN_TMP"].Rows[_i]["VareNr"].ToString();
                                _identification_id = 0;
                                long.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[_i]["identification_id"].ToString(), out _identification_id);

                                if (_identification_id > 0 && item_no_ != "")
                                {
                                    _dt_inven_transact.Clear();
                                    // The previous contents of _dt_inven_transact are cleared, and
                                    // the field is replaced by the transactions for this
                                    // identification id.
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(_nDBConn.da, _identification_id);
                                    // Only an item with exactly one matching transaction is marked
                                    // as delivered (line_status 1) and has its stock sum
                                    // refreshed.
                                    if (_dt_inven_transact.Rows.Count == 1)
                                    {
                                        _dt_inven_transact.Rows[0]["line_status"] = 1;
                                        // Only row 0 is saved with DoUpdate, since exactly one
                                        // transaction was found.
                                        DbFunctionsAll.DoUpdate(_dt_inven_transact, 0, (int)1, true, "id");
                                        Functions.GlobalFunctions.inven_sum_update_from_inven_transactions(item_no_, _nDBConn.da, _nDBConn.cn);
                                    }
                                }
                                // Every line gets line_action 3 and is saved one by one, whether
                                // or not it had an inventory transaction.
                                _dsLines.Tables["FAKLIN_TMP"].Rows[_i]["line_action"] = 3;
                                // Each line row is saved by its own index _i, so the line at index
                                // 2 is written by the third call.
                                DbFunctionsAll.DoUpdate(_dsLines.Tables["FAKLIN_TMP"], _i, (int)1, true, "id");
                            }
                        }

                    }
                    else
                    {
                        cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "orderreadyinvoice")
                {
                    bool _statusOK = false;
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    int v4 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "Id");

                    // Same steps for status 4 through change_orderstatus_FakUdlaes.
                    _statusOK = change_orderstatus_FakUdlaes();

                    if (_statusOK)
                    {
                        int _ordrestatus = 0;
                        int.TryParse(cbOrdreStatus.Value.ToString(), out _ordrestatus);
                        DataRow def_dr = ((DataRowView)_bs_heads.Current).Row;
                        int def_rowindex = _dsBilag.Tables["FAKHVD_TMP"].Rows.IndexOf(def_dr);
                        // FakUdlaest is set to 1 only here; the earlier stages reset it to 0.
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["FakUdlaest"] = 1;
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus"] = Enum.GetName(typeof(OrdreStatus), 4);
                        _dsBilag.Tables["FAKHVD_TMP"].Rows[def_rowindex]["OrdreStatus_id"] = 4;

                        int v5 = DbFunctionsAll.DoInsertUpdateCancel("save", _bs_heads, _dsBilag, "FAKHVD_TMP", (int)1, true, "id");
                    }
                    else
                    {
                        cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "historyflow")
                {
                    if (rowEditTemplateLine.IsShown)
                    {
                        buCancel.PerformClick();
                    }
                    // History needs the sales-order module licence. Without it, only the licence
                    // message appears.
                    if (LicenseUtils.ModDebOrder)
                    {
                        if (this.gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >= 0)
                        {
                            // Unlike the documents dialog, the history dialog is keyed by the
                            // head's id cell, and its last argument is true.
                            DocumentsHistory MyParent = new DocumentsHistory(DocumentFromModule.Salgsordre,
                                DocumentFromSubModule.Debitor,
                                gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                gridBilag.ActiveRow.Cells["id"].Value.ToString(),
                                true);
                            MyParent.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Debitor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() ?? "";
                            MyParent.ShowDialog();
                        }
                        else
                        {
                            MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("LANDARO Licens tjek!" + "\n" + "Licens til Salgsordre modul kræves til dette menupunkt!" + "\n\n" + "Kontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (e.Tool.Key.ToLower() == "showposter")
                {
                    if (gridBilag.ActiveRow != null)
                    {
                        // Customer entries open only for a head with a non-empty customer number;
                        // otherwise the click does nothing.
                        if (gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                        {
                            // The entries form gets the customer number and the party type
                            // "Debitor", and its caption names that account.
                            Landaro.Functions.ShowPosterFormKladde MyParent = new Landaro.Functions.ShowPosterFormKladde(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Debitor");
                            MyParent.Text = "Debitor poster tilhørende konto " + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            MyParent.ShowDialog();
                        }
                    }
                }
                else if (e.Tool.Key.ToLower() == "localmenu")
                {
                    // localmenu toggles the splitter. Opening it focuses local_menu, and
                    // collapsing it returns focus to gridBilag.
                    if (local_menu_splitter.Collapsed)
                    {
                        local_menu_splitter.Collapsed = false;
                        local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        gridBilag.Focus();
                    }
                }
            }
        }

        #endregion Methods
    }
}
