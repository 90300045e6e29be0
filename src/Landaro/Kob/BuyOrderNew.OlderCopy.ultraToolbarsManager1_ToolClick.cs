/*
 * Handles every button on the purchase-order form's toolbar. It can start a new order head from a
 * creditor chosen in a picker, load or unload the selected order, book it as a purchase invoice,
 * print drafts, open related windows and move the order through its status steps. Booking is the
 * longest path. A chain of checks (dimension, total check, lines, journal permission, payment
 * terms, finance period) runs first, then a prompt collects the invoice details, and the invoice
 * number and booking share one tracked transaction. After a successful booking, the form's lines
 * are turned one by one into project lines and work-order lines, each in its own transaction,
 * before the list is reloaded. The status branches save the head, ask a status-change check, and
 * on success write the new status and save again.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.ThirdParty;

namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        #region UltraToolbarsManager1
        /// <summary>
        /// Single handler for every toolbar button. The branch is chosen by the tool key in lower
        /// case, so keys must be compared in lower case here. One db_conn is opened for the whole
        /// click and shared by the branches that pass db.da or db.cn.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // An open line-edit template is cancelled first, so a half-edited line is never saved
            // or booked together with the head.
            if (this.rowEditTemplateLine.IsShown)
            {
                // PerformClick raises the cancel button's Click handler as if the user had pressed
                // it. This happens before the connection is opened and before any key is tested,
                // so it also runs for keys such as refresh or localmenu.
                this.buCancel.PerformClick();
            }

            // db is opened for every key, including branches that never read db.da or db.cn, such
            // as localmenu and search. The using block disposes it on every way out, including the
            // early returns in the exitform, print draft and purchrequisition branches.
            using (db_conn db = new db_conn(this.Name))
            {
                // The key is lowered again in each else-if, so a tool key in any letter case
                // reaches its branch. A key that matches none of the branches does nothing beyond
                // opening and closing db.
                if (e.Tool.Key.ToLower() == "add")
                {
                    // While the creditor picker is open, everything except the listed tools is
                    // disabled and the lines grid is locked, so no second order can be started
                    // meanwhile. The cancel branch below restores the toolbar.
                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|orderflow", this.ultraToolbarsManager1);
                    this.gridLines.Enabled = false;
                    // The picker shows the creditor table in five columns. Only the fifth column
                    // (city) is left out of the search.
                    GlobalFormLib.SelectSearchFromGridForm_3 frm = new GlobalFormLib.SelectSearchFromGridForm_3();
                    // Later steps read many more cells from gridValgFrom.ActiveRow than the five
                    // shown here. Among them are Kontakt, Adresse2, PostNr, Land, Gruppe, Valuta,
                    // MomsKode, Betalingskode, Dim, PopupNotat, the EAN, e-mail and bank fields,
                    // so the picker's rows must carry all those columns as cells.
                    frm._dtValgFra = this._dtKreditor;
                    frm._field1_name = "KreditorNr";
                    frm._field1_title = "Kreditor Nr";
                    frm._field1_search = true;
                    frm._field1_width = 100;
                    frm._field2_name = "Navn";
                    frm._field2_title = "Navn";
                    frm._field2_search = true;
                    frm._field2_width = 195;
                    frm._field3_name = "Telefon";
                    frm._field3_title = "Telefon";
                    frm._field3_search = true;
                    frm._field3_width = 100;
                    frm._field4_name = "Adresse1";
                    frm._field4_title = "Adresse";
                    frm._field4_search = true;
                    frm._field4_width = 195;
                    frm._field5_name = "Bynavn";
                    frm._field5_title = "By";
                    frm._field5_search = false;
                    frm._field5_width = 94;
                    frm.tbx_search_col1.Text = "";
                    // Search behaviour comes from the general F5 settings, so the picker behaves
                    // the same way as other F5 lookups.
                    frm.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
                    frm.empty_grid = false;
                    frm.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
                    // ShowDialog blocks until the picker closes. Only DialogResult.OK creates an
                    // order; every other result, including closing the window, goes to the cancel
                    // branch.
                    DialogResult dr = frm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        // The tab switch happens only when the user is not already on tab 1. Tab 0
                        // is disabled in both cases, so the order list cannot be reached until the
                        // new order is booked or the tabs are reset.
                        if (mcTab.SelectedTab.Index != 1)
                        {
                            // Tabs 1, 2 and 3 are enabled together here. The cancel branch and a
                            // successful booking disable the same three tabs and enable tab 0
                            // again.
                            this.mcTab.Tabs[1].Enabled = true;
                            this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                            this.mcTab.Tabs[2].Enabled = true;
                            this.mcTab.Tabs[3].Enabled = true;
                        }
                        this.mcTab.Tabs[0].Enabled = false;
                        // A creditor with a non-empty popup note gets a desktop alert when it is
                        // chosen. The alert is closed again on cancel or after booking.
                        if (frm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                        {
                            
                            // The note, creditor number and name are read as text. ToString on a
                            // DBNull cell gives an empty string, which is why the test above can
                            // compare against an empty string.
                            string PopupTxt = frm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                            string box_account_no = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                            string name = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();

                            Functions.GlobalFunctionsFunc.CreatePopUpKreditor(this.ultraDesktopAlert1, PopupTxt, box_account_no, name);
                        }
                        // KontoNr keys the purchase-address lookup and the address dialog below.
                        // FakKundeNr on the head reads the same cell again.
                        string KontoNr = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();

                        // bilagstype is always set to 4 just before this switch. Every case draws
                        // the next number from the same "Temp"/"Køb" series, so the voucher number
                        // does not depend on the type.
                        bilagstype = 4;
                        switch (bilagstype)
                        {
                            case 0:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                            case 1:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                            case 2:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                            case 3:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                            case 4:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                            case 5:
                                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");
                                break;
                        }
                        // dtAddresses starts as an empty table, so it exists even if the lookup
                        // below throws. Its rows are read only when lev_address is true.
                        DataTable dtAddresses = new DataTable();
                        // lev_address is true only when exactly one purchase address is found, or
                        // when the user picks a row in the address dialog. In every other case the
                        // delivery fields are left empty.
                        bool lev_address = false;
                        // Any exception from the lookup, the dialog or the re-read is swallowed by
                        // the empty catch, and the order is still created. lev_address is then
                        // false, unless the exception came after it had been set to true.
                        try
                        {
                            // The lookup runs on db.da from the click's db_conn. It asks for
                            // PURCHASE addresses of kind "kreditor" for this creditor number.
                            DataTable dtFound = Landaro.DAL.db_addresses_func.get_address_by_type(KontoNr, "kreditor", AddresseTypes.PURCHASE, db.da);
                            // A copy is taken so that dtAddresses can be cleared or replaced while
                            // dtFound keeps the row count that the branch below tests.
                            dtAddresses = dtFound.Copy();
                            // With one purchase address it is used directly. With more than one,
                            // the user chooses. With none, dtAddresses stays an empty copy and
                            // lev_address stays false.
                            if (dtFound.Rows.Count >= 1)
                            {
                                if (dtFound.Rows.Count > 1)
                                {
                                    // The address dialog is opened for the same creditor, kind and
                                    // address type as the lookup, with the type passed as its int
                                    // value.
                                    Functions.AddressesForm frm2 = new Functions.AddressesForm(KontoNr, "kreditor", (int)AddresseTypes.PURCHASE);
                                    // Example: a creditor with three purchase addresses shows this
                                    // dialog. Picking the second and pressing OK puts only that
                                    // address into dtAddresses, while Cancel leaves the delivery
                                    // fields empty.
                                    DialogResult dr2 = frm2.ShowDialog();
                                    lev_address = false;
                                    // dtAddresses is cleared before the dialog. A cancelled
                                    // dialog, or one with no active row, therefore leaves no stale
                                    // address behind.
                                    dtAddresses.Clear();
                                    if (dr2 == DialogResult.OK)
                                    {
                                        if (frm2.gridDebitor.ActiveRow != null)
                                        {
                                            // The address is looked up again by the chosen
                                            // addresse_id, so only that single row ends up in
                                            // dtAddresses[0].
                                            dtAddresses = Landaro.DAL.db_addresses_func.get_addresse_by_id(frm2.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", db.da);
                                            lev_address = true;
                                        }
                                        else
                                        {
                                            lev_address = false;
                                        }
                                    }
                                    // A form shown with ShowDialog is not disposed when it closes.
                                    // frm2 is therefore disposed here after OK, Cancel or any
                                    // other result.
                                    frm2.Dispose();
                                }
                                else
                                {
                                    lev_address = true;
                                    dtAddresses = dtFound.Copy();
                                }
                            }
                        }
                        catch
                        {
                        }

                        // New head row. It starts unlocked, dated today and at status Tilbud, with
                        // all amounts at zero. The totals are filled in later as lines are added.
                        var dr1 = _dsBilag.Tables["PurchTable_TMP"].NewRow();
                        dr1["Company"] = GlobalVar.ActiveId;
                        // bilagstype was set to 4 just above, so every head created here is stored
                        // with type 4. That is the value the book branch later accepts with its >=
                        // 4 test.
                        dr1["BilagsType"] = bilagstype;
                        dr1["BilagsNr"] = BilagsNr;
                        dr1["Locked"] = false;
                        dr1["LockedBy"] = "";
                        // These three dates are DateTime.Now.Date, today's local date with the
                        // time part at midnight.
                        dr1["BilagsDato"] = DateTime.Now.Date;
                        dr1["ForFaldsDato"] = DateTime.Now.Date;
                        dr1["LeveringsDato"] = DateTime.Now.Date;
                        // The invoice-party fields are copied from the picker's active row as
                        // text, so a DBNull cell becomes an empty string through ToString.
                        dr1["FakKundeNr"] = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                        dr1["FakKundeNavn"] = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                        dr1["FakKundeAtt"] = frm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                        dr1["FakKundeAdr1"] = frm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                        dr1["FakKundeAdr2"] = frm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                        dr1["FakKundePostNr"] = frm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                        dr1["FakKundeBy"] = frm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                        // The country cell holds a code. get_county_name turns it into the name
                        // that is stored on the invoice address.
                        dr1["FakKundeLand"] = DAL.DBLandFunc.get_county_name(frm.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                        dr1["FakKundeGruppe"] = frm.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                        dr1["KreditorFinansKonto"] = "";
                        dr1["FakKundeDim"] = "";
                        if (lev_address)
                        {
                            // LevKundeNr is always empty, even when an address was found. Only the
                            // name and address fields are copied from the address row.
                            dr1["LevKundeNr"] = "";
                            // The delivery fields are assigned the address row's objects, not
                            // text. A DBNull in the address row is therefore stored as DBNull,
                            // whereas the no-address branch stores empty strings.
                            dr1["LevKundeNavn"] = dtAddresses.Rows[0]["name"];
                            dr1["LevKundeAtt"] = dtAddresses.Rows[0]["att"];
                            dr1["LevKundeAdr1"] = dtAddresses.Rows[0]["addr_1"];
                            dr1["LevKundeAdr2"] = dtAddresses.Rows[0]["addr_2"];
                            dr1["LevKundePostNr"] = dtAddresses.Rows[0]["zipcode"];
                            dr1["LevKundeBy"] = dtAddresses.Rows[0]["city"];
                            // LevKundeGruppe is 0 in both branches, so it does not depend on
                            // whether an address was found.
                            dr1["LevKundeGruppe"] = 0;
                        }
                        else if (!lev_address)
                        {
                            dr1["LevKundeNr"] = "";
                            dr1["LevKundeNavn"] = "";
                            dr1["LevKundeAtt"] = "";
                            dr1["LevKundeAdr1"] = "";
                            dr1["LevKundeAdr2"] = "";
                            dr1["LevKundePostNr"] = "";
                            dr1["LevKundeBy"] = "";
                            dr1["LevKundeGruppe"] = 0;
                        }

                        dr1["Levering"] = "";
                        // Levering is empty and OrdreNr is 0 on every new head, and nothing later
                        // in this method fills them.
                        dr1["OrdreNr"] = 0;

                        // An empty creditor currency falls back to the company standard currency.
                        _valuta_label = (frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "") ? frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                        // These defaults, rate 100.00 and decimal factor 1.00, are the values that
                        // stand if ExistValutaGetKurs does not change them. ExistValutaGetKurs may
                        // also hand back a refreshed _dtValuta.
                        _valuta_Kurs = 100.00M;
                        _valuta_KursDecimal = 1.00M;

                        // All three out arguments are fields of this form, so the call writes
                        // _dtValuta, _valuta_Kurs and _valuta_KursDecimal directly.
                        // _valuta_KursDecimal is not stored on the head here.
                        Functions.GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                        // kurs_label, kurs and _kreditorValuta are kept equal to the currency just
                        // chosen. Other code on the form reads these instead of the row.
                        kurs_label = _valuta_label;
                        kurs = _valuta_Kurs;

                        // tbValutaInvoice shows the currency label at once, before the head is
                        // saved and loaded again.
                        tbValutaInvoice.Text = _valuta_label;
                        _kreditorValuta = _valuta_label;
                        dr1["Valuta"] = _valuta_label;
                        dr1["Kurs"] = _valuta_Kurs;

                        gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                        gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";

                        // VAT rates are read from the company standard VAT code. The creditor's
                        // own MomsKode only decides whether any VAT is charged.
                        int MomsNo = GlobalVar.ActiveStdMomsKode;

                        // StdMomsKtoNr stores the company standard VAT code, the same number
                        // MomsNo uses for the rate lookup below.
                        dr1["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                        dr1["MomsKode"] = frm.gridValgFrom.ActiveRow.Cells["MomsKode"].Value.ToString();

                        DataTable _dtMoms_ = new DataTable();
                        // The rate lookup takes the company code together with _kreditorValuta,
                        // the currency label chosen above.
                        _dtMoms_ = Landaro.DAL.DBMomskontiFunc.GetMoms(MomsNo, _kreditorValuta);
                        // MomsPct is taken from the rate table only when exactly one rate row
                        // exists and the creditor's MomsKode is above 0. A missing rate, several
                        // rates, a zero code or a cast failure all give 0.00.
                        if (_dtMoms_.Rows.Count == 1)
                        {

                            try
                            {
                                // The unboxing cast to int throws when the stored MomsKode is not
                                // a boxed int, for example a string. The catch then falls back to
                                // 0% VAT.
                                if ((int)dr1["MomsKode"] > 0)
                                {
                                    // (decimal) on the cell is an unboxing cast, so MomsPct in the
                                    // rate table must hold a boxed decimal. Any other stored type
                                    // throws, and the catch stores 0.00.
                                    dr1["MomsPct"] = (decimal)_dtMoms_.Rows[0]["MomsPct"];
                                }
                                else
                                {
                                    dr1["MomsPct"] = 0.00M;
                                }
                            }
                            catch
                            {
                                dr1["MomsPct"] = 0.00M;
                            }
                        }
                        else
                        {
                            dr1["MomsPct"] = 0.00M;
                        }
                        try
                        {
                            string text = "";
                            DateTime dDate = DateTime.Today;
                            // Betalingskode must parse as an int. An empty or non-numeric code
                            // ends in the catch, which sets BetalBetNr -1, an empty text and today
                            // as the due date.
                            int pNo = int.Parse(frm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                            // The payment text is found by pNo in _dtBetaling. This is the payment
                            // table the form holds, and it is also bound to the invoice prompt in
                            // the book branch.
                            text = Functions.@global.get_payment_text(pNo, _dtBetaling);

                            // The same cell is parsed a second time with Int32.Parse, which is the
                            // same method as int.Parse, so BetalBetNr equals pNo.
                            dr1["BetalBetNr"] = Int32.Parse(frm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                            dr1["BetalBetTxt"] = text;
                            // This overwrites the ForFaldsDato set above with the date derived
                            // from the payment terms. The column names differ only in letter case,
                            // and DataRow column lookup ignores case.
                            dr1["ForfaldsDato"] = Functions.GlobalFunctionsFunc.GetdueDate(pNo, DateTime.Today);
                        }
                        catch
                        {
                            dr1["BetalBetNr"] = -1;
                            dr1["BetalBetTxt"] = "";
                            dr1["ForfaldsDato"] = DateTime.Today;
                        }

                        dr1["Subtotal"] = 0.00M;

                        decimal BundRabatPct = 0.00M;
                        dr1["BundRabatPct"] = BundRabatPct;

                        dr1["Fragt"] = 0.00M;

                        dr1["Momspligtigt"] = 0.00M;
                        dr1["Moms"] = 0.00M;
                        dr1["Ialt"] = 0.00M;

                        dr1["Alfa1"] = "";
                        dr1["Alfa2"] = "";
                        dr1["Alfa3"] = "";
                        dr1["Weight"] = 0.00M;
                        // New orders always start as transaction kind "F" with no project and no
                        // cash discount.
                        dr1["TransaktionsArt"] = "F";
                        dr1["TransportMaade"] = "";
                        dr1["ProjNr"] = 0;
                        dr1["KontantRabat"] = 0.00M;
                        dr1["EkspNr"] = "";

                        dr1["Kasse"] = "";
                        dr1["PBSNr"] = "";
                        // EDato keeps the full local date and time of creation, unlike the
                        // date-only fields above.
                        dr1["EDato"] = DateTime.Now;

                        // The four e-mail fields are copied as cell objects, so a DBNull on the
                        // creditor stays DBNull on the head.
                        dr1["PDFEmail"] = frm.gridValgFrom.ActiveRow.Cells["email_p_default"].Value;
                        dr1["email_p_request"] = frm.gridValgFrom.ActiveRow.Cells["email_p_request"].Value;
                        dr1["email_p_requisition"] = frm.gridValgFrom.ActiveRow.Cells["email_p_requisition"].Value;
                        dr1["email_p_delivery_note"] = frm.gridValgFrom.ActiveRow.Cells["email_p_delivery_note"].Value;

                        dr1["Betalingskontrol"] = "";
                        dr1["FIK_ID"] = "";
                        // EANNr and EANKontakt are likewise copied as objects without conversion.
                        dr1["EANNr"] = frm.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                        dr1["EANKontakt"] = frm.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;

                        dr1["added_from"] = 0;

                        bool pdfMailbool = false;
                        // PDFViaEmail starts false on every new head, whatever the creditor's
                        // e-mail fields hold.
                        dr1["PDFViaEmail"] = pdfMailbool;

                        // The order is marked as created manually here, so it can be told apart
                        // from orders made in other ways.
                        PurchOrdreCreatedFrom purchorder = PurchOrdreCreatedFrom.MANUEL;
                        dr1["CreatedFrom"] = (int)purchorder;

                        // A new order always starts at status Tilbud. The description text and the
                        // numeric id are stored together, so lists can show the text while logic
                        // compares the id.
                        PurchStatus sys_ordre_stat = PurchStatus.Tilbud;
                        dr1["OrdreStatus"] = SystemEnums.GetDescription(sys_ordre_stat);
                        dr1["OrdreStatus_id"] = (int)sys_ordre_stat;

                        // The bank fields are copied as cell objects, so their values and any
                        // DBNull come across unchanged. Only BankOcrLinje below is converted.
                        dr1["BankNavn"] = frm.gridValgFrom.ActiveRow.Cells["BankNavn"].Value;
                        dr1["BankRegNr"] = frm.gridValgFrom.ActiveRow.Cells["BankRegNr"].Value;
                        dr1["BankKontoNr"] = frm.gridValgFrom.ActiveRow.Cells["BankKontoNr"].Value;
                        dr1["BankIBAN"] = frm.gridValgFrom.ActiveRow.Cells["BankIBAN"].Value;
                        dr1["BankSWITFT"] = frm.gridValgFrom.ActiveRow.Cells["BankSWITFT"].Value;
                        dr1["BankOcrArtId"] = frm.gridValgFrom.ActiveRow.Cells["BankOcrArtId"].Value;
                        dr1["BankCreditorNoOCR"] = frm.gridValgFrom.ActiveRow.Cells["BankCreditorNoOCR"].Value;

                        bool bnkOcr = false;
                        // BankOcrLinje is parsed leniently. Any value other than "True" or "False"
                        // (any letter case) becomes false.
                        bool.TryParse(frm.gridValgFrom.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out bnkOcr);
                        dr1["BankOcrLinje"] = bnkOcr;

                        dr1["RoundingAmount"] = 0.00M;

                        int sendIntegration = 0;
                        // order_processing starts at 0 through sendIntegration, and nothing in
                        // this branch changes it.
                        dr1["order_processing"] = sendIntegration;
                        // The creditor's Dim is copied onto the head. The dimension check in the
                        // book branch reads cbDim on the form rather than this column.
                        dr1["Dim"] = frm.gridValgFrom.ActiveRow.Cells["Dim"].Value;
                        // The requisition number starts equal to the voucher number.
                        dr1["requisition_number"] = BilagsNr;
                        // The total-check flag is copied from the creditor settings when the order
                        // is created. Changing the setting later does not affect existing orders.
                        if (Parameters.creditor_settings.buy_use_total_check)
                            dr1["use_total_check"] = 1;
                        else
                            dr1["use_total_check"] = 0;

                        // total_check_value starts at 0.00 whether use_total_check was set to 1 or
                        // 0.
                        dr1["total_check_value"] = 0.00M;

                        // ship_to_id starts at 0 on every new head.
                        dr1["ship_to_id"] = 0;

                        // The row must be in the table before the grid rows can be activated. The
                        // last grid row is then the new order, which is selected so that the save
                        // and reload that follow act on it.
                        _dsBilag.Tables["PurchTable_TMP"].Rows.Add(dr1);

                        // Activate makes the new row gridBilag.ActiveRow. The book, draft and
                        // status branches read their id, voucher number and creditor from that
                        // row.
                        gridBilag.Rows[(gridBilag.Rows.Count - 1)].Activate();

                        gridBilag.Rows[(gridBilag.Rows.Count - 1)].Selected = true;

                        // Refresh redraws the grid with the activated and selected row before the
                        // save and load steps run.
                        gridBilag.Refresh();

                        // The new head is saved right away, so it gets its Id before IndlaesBilag
                        // loads it for editing.
                        int end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");

                        // IndlaesBilag is the same call the indlæs tool makes, so a new order is
                        // opened for editing the same way as an existing one.
                        IndlaesBilag();

                    }
                    else
                    {

                        // Cancelling the picker restores the normal toolbar, closes any creditor
                        // popup and returns to the list tab.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", this.ultraToolbarsManager1);

                        // Alerts still open from an earlier order are closed here. HasOpenWindows
                        // makes this step do nothing when none are open.
                        if (ultraDesktopAlert1.HasOpenWindows)
                        {
                            ultraDesktopAlert1.CloseAll();
                        }

                        // When tab 0 is already selected, the tab states are left as they are.
                        if (mcTab.SelectedTab.Index != 0)
                        {
                            this.mcTab.Tabs[1].Enabled = false;
                            this.mcTab.Tabs[2].Enabled = false;
                            this.mcTab.Tabs[3].Enabled = false;
                            this.mcTab.Tabs[0].Enabled = true;
                            this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                            this.mcTab.ActiveTab = this.mcTab.Tabs[0];
                        }
                    }
                }
                else if (e.Tool.Key.ToLower() == "indlæs") IndlaesBilag();
                else if (e.Tool.Key.ToLower() == "udlæs") UdLaesBilag(true);
                else if (e.Tool.Key.ToLower() == "book")
                {
                    // Booking is handled only for types 4 and above. The type is forced to 4 again
                    // inside, so only the type-4 booking path exists.
                    if (bilagstype >= 4)
                    {
                        // bookPossible covers only the dimension rule. The total check and the
                        // line validation further down are separate gates.
                        bool bookPossible = true;

                        // When the setting requires a dimension at booking, an empty, non-numeric
                        // or non-positive dimension blocks the booking. So does any exception
                        // while reading it.
                        if (Landaro.Parameters.creditor_settings.check_for_dimension_by_end)
                        {
                            try
                            {
                                // Example: a cbDim value of 12 gives _dim 12, and booking may go
                                // on. An empty text keeps -1, "abc" parses to 0 and "-3" gives -3,
                                // and all three block booking.
                                int _dim = -1;
                                if (cbDim.Text != "")
                                {
                                    // The emptiness test reads cbDim.Text, but the number is
                                    // parsed from cbDim.Value. Convert.ToString turns a null Value
                                    // into an empty string, which then fails to parse.
                                    object _dim_o = cbDim.Value;
                                    int.TryParse(Convert.ToString(_dim_o), out _dim);
                                }
                                if (_dim <= 0) bookPossible = false;
                            }
                            catch
                            {
                                bookPossible = false;
                            }
                        }

                        if (bookPossible)
                        {
                            // check_total must pass before anything is booked. On failure the user
                            // sees the total-check error text and nothing is saved.
                            if (check_total())
                            {
                                // The three message lists are created anew for each booking
                                // attempt. error_msg_sb holds booking errors, error_msg_pl holds
                                // errors from project and work-order lines, and warning_msg holds
                                // notices.
                                warning_msg = new List<string>();
                                error_msg_sb = new List<string>();
                                error_msg_pl = new List<string>();

                                // quit stays false unless the invoice prompt is cancelled or the
                                // booking fails. Together with an empty error_msg_sb, it lets the
                                // project and work-order steps run.
                                bool quit = false;
                                bool tiLin = false;
                                bool arbLin = false;
                                int fakturaNr = 0;

                                string bilagWeb = "";

                                int idHvd = 0;
                                // BillagsNr_Hvd and BillagsType_Hvd hold the head's voucher number
                                // and type as read from the grid, and they are passed unchanged to
                                // BookPurchInvoice.
                                int BillagsNr_Hvd = 0;
                                int BillagsType_Hvd = 0;
                                // betalNr_Hvd starts at -1 and BilagsDato at the work date, but
                                // TryParse below overwrites its out argument even when parsing
                                // fails. A value that does not parse therefore gives 0 or
                                // DateTime.MinValue, not these start values.
                                int betalNr_Hvd = -1;

                                DateTime BilagsDato = GlobalVar.WorkDate;

                                string FakKundeNr = "";

                                // With no active row the booking is skipped without any message:
                                // neither the checks nor the message block below run.
                                if (this.gridBilag.ActiveRow != null)
                                {
                                    // Validation also reports whether any lines target a project
                                    // (tiLin) or a work order (arbLin). These two flags decide
                                    // which follow-up steps run after booking.
                                    if (Validate_InvoiceLines(true, ref tiLin, true, ref arbLin, db.da))
                                    {
                                        // Head values are read from the active grid row before the
                                        // dialogs open. The later steps use these copies even if
                                        // the row changes.
                                        int.TryParse(this.gridBilag.ActiveRow.Cells["id"].Value.ToString(), out idHvd);

                                        int.TryParse(this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BillagsNr_Hvd);
                                        int.TryParse(this.gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out BillagsType_Hvd);
                                        int.TryParse(this.gridBilag.ActiveRow.Cells["BetalBetNr"].Value.ToString(), out betalNr_Hvd);
                                        DateTime.TryParse(this.gridBilag.ActiveRow.Cells["BilagsDato"].Value.ToString(), out BilagsDato);
                                        // FakKundeNr is passed to the invoice prompt. It is read
                                        // as text, so a DBNull cell gives an empty string.
                                        FakKundeNr = this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                                        bilagWeb = "";
                                        // bilagWeb starts as the form's external voucher number
                                        // and is replaced by the prompt's value once the user
                                        // confirms. It ends up in KreBilagsNr on project and
                                        // work-order lines and in the warning text.
                                        bilagWeb = tbEksterntBilagsNr.Text;

                                        this.Text = _thisFormText;
                                        // A fresh form stamp is set in Tag before booking.
                                        this.Tag = Utilities.form_tools.UnikFormStamp().ToString();


                                        // Booking stops before any dialog when the system journal
                                        // does not allow posting.
                                        if (!BookingFuncs.SysKladdeBookAllowed(true))
                                        {
                                            // This error makes error_msg_sb non-empty, so the
                                            // whole booking switch is skipped and the message is
                                            // shown at the end.
                                            error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Fejl i systemkladde, mangler tilladelse til bogføring, kontakt din Landaro forhandler", error_msg_sb);
                                        }

                                        if (error_msg_sb.Count == 0)
                                        {

                                            bilagstype = 4;
                                            switch (bilagstype)
                                            {
                                                case 4:
                                                    #region Book
                                                    fakturaNr = 0;

                                                    #region Forfaldsdato & datakontrol
                                                    // The due date shown in the prompt is computed from
                                                    // the voucher date with the selected payment terms.
                                                    // A parse or terms failure adds an error, and the
                                                    // prompt is then skipped.
                                                    DateTime dt = BilagsDato;
                                                    DateTime dt2 = DateTime.Today;
                                                    DateTime.TryParse(cbForfald.Value.ToString(), out dt2);
                                                    try
                                                    {
                                                        // A null SelectedRow or a missing Nr cell throws
                                                        // inside the try. It adds the same message as terms
                                                        // that fail CheckPaymentTerms.
                                                        string PaymentCode = cbBetaling.SelectedRow.Cells["Nr"].Value.ToString();
                                                        if (!Functions.GlobalFunctionsFunc.CheckPaymentTerms(PaymentCode))
                                                        {
                                                            error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb);
                                                    }
                                                    try
                                                    {
                                                        // The due date counts from dt, the voucher date on
                                                        // the head, not from today. If the terms check above
                                                        // failed, this call may still succeed, but the error
                                                        // already added keeps the prompt closed.
                                                        dt2 = Functions.GlobalFunctionsFunc.GetdueDate(Int32.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), dt);
                                                    }
                                                    catch
                                                    {
                                                        error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", error_msg_sb);
                                                    }

                                                    string messageText1 = "";
                                                    // A voucher date outside an open finance period
                                                    // blocks booking. The period check supplies the
                                                    // message text.
                                                    if (!Landaro.DAL.db_finance_period_func.CheckFinancePeriode(dt, ref messageText1))
                                                        error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage(messageText1, error_msg_sb);

                                                    #endregion

                                                    #region Omposter
                                                    // All the checks above add to the same list, so
                                                    // several messages can appear together. The prompt
                                                    // opens only when none of them added anything.
                                                    if (error_msg_sb.Count == 0)
                                                    {
                                                        quit = false;
                                                        // This frm is the invoice prompt and is unrelated to
                                                        // the creditor picker in the add branch. It is given
                                                        // the creditor number, and the other two arguments
                                                        // are null.
                                                        Functions.FakPrompt_3 frm = new Functions.FakPrompt_3(null, null, FakKundeNr);
                                                        frm.cbBilagsDato.Value = dt;
                                                        frm.cbForfald.Value = dt2;

                                                        // The external voucher number is carried into the
                                                        // prompt as an object and read back from it after
                                                        // OK.
                                                        frm.tbEksterntBilagsNr.Value = tbEksterntBilagsNr.Value;

                                                        frm.cb_PrintFak.CheckState = CheckState.Unchecked;

                                                        frm.cbBetaling.DataSource = _dtBetaling;
                                                        frm.cbBetaling.DisplayMember = "Tekst";
                                                        frm.cbBetaling.ValueMember = "Nr";
                                                        // The payment combo is bound to the form's
                                                        // _dtBetaling. It shows Tekst, returns Nr and starts
                                                        // at this form's current payment value.
                                                        frm.cbBetaling.Value = this.cbBetaling.Value;

                                                        // ReadOnly stops typing in the number box, but
                                                        // fakturaNr is still read back from it after OK.
                                                        frm.tbNextFakNumber.ReadOnly = true;
                                                        // fakturaNr is 0 here, so the prompt shows 0. A
                                                        // value of 0 or less after the prompt means the next
                                                        // number is drawn from the "Faktura"/"Køb" series
                                                        // inside the tracked transaction.
                                                        frm.tbNextFakNumber.Value = fakturaNr;

                                                        // The print box ends checked only when
                                                        // print_invoice_checked_by_default is set. The
                                                        // CheckState and Checked assignments before that
                                                        // both leave it unchecked.
                                                        frm.cb_PrintFak.Checked = false;
                                                        if (Landaro.Parameters.creditor_settings.print_invoice_checked_by_default) frm.cb_PrintFak.Checked = true;

                                                        decimal _Subtotal = 0.00M;
                                                        decimal _BundRabatPct = 0.00M;
                                                        decimal _Fragt = 0.00M;
                                                        decimal _Momspligtigt = 0.00M;
                                                        decimal _Momstotal = 0.00M;
                                                        decimal _AmountTotal = 0.00M;
                                                        decimal round_amount = 0.00M;

                                                        // Totals are parsed from the display text boxes.
                                                        // Text that cannot be parsed counts as 0 in the
                                                        // prompt.
                                                        decimal.TryParse(tbSubtotal.Text, out _Subtotal);
                                                        decimal.TryParse(tbBundRabatPct.Text, out _BundRabatPct);
                                                        decimal.TryParse(tbFragt.Text, out _Fragt);
                                                        decimal.TryParse(tbMomspligtigt.Text, out _Momspligtigt);
                                                        decimal.TryParse(tbMoms.Text, out _Momstotal);
                                                        decimal.TryParse(tbTotal.Text, out _AmountTotal);


                                                        // Each display value goes to its counterpart in the
                                                        // prompt: Subtotal to tbNetto, BundRabatPct to
                                                        // tbSlutrabat, Fragt to tbGebyr, Momspligtigt to
                                                        // tbMomspligtig, Moms to tbMoms and the total to
                                                        // tbAmountTotal.
                                                        frm.tbNetto.Value = _Subtotal;
                                                        frm.tbSlutrabat.Value = _BundRabatPct;
                                                        frm.tbGebyr.Value = _Fragt;
                                                        frm.tbMomspligtig.Value = _Momspligtigt;
                                                        frm.tbMoms.Value = _Momstotal;
                                                        frm.tbAmountTotal.Value = _AmountTotal;
                                                        // The supplier invoice total is preset to the
                                                        // computed total, so the user only edits it when the
                                                        // supplier's figure differs.
                                                        frm.tbLevFakturaTotal.Value = _AmountTotal;

                                                        frm.Text = "Faktura informationer";

                                                        // Only OK continues. Any other result sets quit,
                                                        // which skips the project and work-order steps, and
                                                        // frm is disposed in both cases.
                                                        DialogResult dr = frm.ShowDialog();
                                                        if (dr == DialogResult.OK)
                                                        {
                                                            try
                                                            {
                                                                quit = false;
                                                                // The confirmed voucher date and payment terms are
                                                                // written back to this form's controls before the
                                                                // head is saved.
                                                                cbBilagsDato.Value = frm.cbBilagsDato.Value;
                                                                cbBetaling.Value = frm.cbBetaling.Value;
                                                                // The due date is computed again from the voucher
                                                                // date the user confirmed, and the delivery date is
                                                                // set equal to it.
                                                                cbForfald.Value = Functions.GlobalFunctionsFunc.GetdueDate(Int32.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), DateTime.Parse(cbBilagsDato.Text));
                                                                cbLevDato.Value = cbBilagsDato.Value;

                                                                tbEksterntBilagsNr.Value = frm.tbEksterntBilagsNr.Value;
                                                                bilagWeb = "";
                                                                // A null value in the prompt leaves bilagWeb empty
                                                                // instead of throwing.
                                                                if (frm.tbEksterntBilagsNr.Value != null) bilagWeb = frm.tbEksterntBilagsNr.Value.ToString();
                                                                round_amount = 0.00M;
                                                                // A rounding value that does not parse leaves
                                                                // round_amount at 0. No rounding is then applied,
                                                                // and 0 is passed to the booking.
                                                                decimal.TryParse(frm.tbAfrunding.Value.ToString(), out round_amount);
                                                                // The rounding typed in the prompt is subtracted
                                                                // from the total. Example: a total of 1,000.37 with
                                                                // rounding 0.37 gives 1,000.00, and tbRound shows
                                                                // -0.37.
                                                                if (round_amount != 0.00M)
                                                                {
                                                                    _AmountTotal += (round_amount * -1.00M);
                                                                    // ToString("#,##0.00") formats the number with the
                                                                    // current culture's separators. The {0:F2} item then
                                                                    // receives that string and inserts it unchanged.
                                                                    tbTotal.Text = String.Format("{0:F2}", _AmountTotal.ToString("#,##0.00"));

                                                                    decimal tbrnd1 = (round_amount * -1.00M);
                                                                    tbRound.Text = String.Format("{0:F2}", tbrnd1.ToString("#,##0.00"));
                                                                }
                                                                // (int) on the Value object is an unboxing cast, so
                                                                // it throws unless the box holds an int. That
                                                                // exception lands in the catch below before anything
                                                                // is saved or booked.
                                                                fakturaNr = (int)frm.tbNextFakNumber.Value;
                                                                // The head is saved with the prompt values before
                                                                // booking starts, because booking reads the head by
                                                                // idHvd.
                                                                int end1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");

                                                                // The invoice number and the booking run in one
                                                                // tracked transaction. It is committed only if
                                                                // BookPurchInvoice succeeds and rolled back
                                                                // otherwise, so a failed booking does not use up a
                                                                // number.
                                                                BookingFuncs.StartTracking();
                                                                if (fakturaNr <= 0)
                                                                    fakturaNr = BookingFuncs.NummerSerie_Next_No_TA("Faktura", "Køb");

                                                                BookingFuncs bookfun = new BookingFuncs();
                                                                // BookLinesTable and _kladdeNo are filled by
                                                                // BookPurchInvoice through ref, and only _kladdeNo
                                                                // is read afterwards.
                                                                DataTable BookLinesTable = new DataTable();
                                                                int _kladdeNo = 0;
                                                                // A number still at 0 or below after the draw skips
                                                                // the booking and adds the voucher-number error.
                                                                if (fakturaNr > 0)
                                                                {
                                                                    // round_amount, the rounding subtracted from tbTotal
                                                                    // above, is passed on to the booking. _kladdeNo and
                                                                    // error_msg_sb come back by ref.
                                                                    if (bookfun.BookPurchInvoice(idHvd, BillagsType_Hvd,
                                                                                                fakturaNr, BillagsNr_Hvd,
                                                                                                false, false, round_amount, ref BookLinesTable,
                                                                                                true, ref _kladdeNo, ref error_msg_sb, db.da, db.cn))
                                                                    {
                                                                        // The commit comes before the stock updates,
                                                                        // printing and the project and work-order steps. A
                                                                        // failure in any of those therefore does not undo
                                                                        // the booked invoice or its number.
                                                                        BookingFuncs.CommitTransAction();
                                                                        quit = false;
                                                                        if (ultraDesktopAlert1.HasOpenWindows)
                                                                        {
                                                                            ultraDesktopAlert1.CloseAll();
                                                                        }
                                                                        // _kladdeNo comes back from BookPurchInvoice and
                                                                        // identifies the booked lines.
                                                                        DataTable _purch_temp_tlines = Landaro.DAL.db_purchase_func.get_PurchLine_on_head_id(_kladdeNo, db.da);

                                                                        // Lines are sorted by item number, so repeated lines
                                                                        // for the same item sit next to each other. The
                                                                        // check below then updates stock totals only once
                                                                        // per item.
                                                                        _purch_temp_tlines = BookingFuncs.resort(_purch_temp_tlines, "VareNr", "ASC");
                                                                        // The empty start value means the first Pris line is
                                                                        // always handled, unless its own VareNr is empty
                                                                        // too.
                                                                        string varenr_item_check_t = "";
                                                                        foreach (DataRow drt1 in _purch_temp_tlines.Rows)
                                                                        {
                                                                            FakturaLineTypes tilko = FakturaLineTypes.TextLine;
                                                                            int til_int = -1;
                                                                            // int.TryParse sets its out argument to 0 when
                                                                            // parsing fails. An empty or non-numeric LinieType
                                                                            // therefore casts 0, not the -1 start value.
                                                                            int.TryParse(drt1["LinieType"].ToString(), out til_int);
                                                                            tilko = (FakturaLineTypes)til_int;
                                                                            if (tilko == FakturaLineTypes.Pris)
                                                                            {
                                                                                string till_varenr = "";
                                                                                till_varenr = drt1["VareNr"].ToString();

                                                                                if (till_varenr != varenr_item_check_t)
                                                                                {
                                                                                    varenr_item_check_t = till_varenr;
                                                                                    //Update Invensum.
                                                                                    Lagerkoder lgk = Lagerkoder.Intet;
                                                                                    int lgk_int = -1;
                                                                                    // As with LinieType, a Lagerkode that does not parse
                                                                                    // becomes 0 before the cast, not -1.
                                                                                    int.TryParse(drt1["Lagerkode"].ToString(), out lgk_int);

                                                                                    lgk = (Lagerkoder)lgk_int;
                                                                                    // Only serial- and lot-tracked items get their stock
                                                                                    // totals rebuilt from the stock transactions.
                                                                                    if (lgk == Lagerkoder.Serienr || lgk == Lagerkoder.Lotnr)
                                                                                    {
                                                                                        // The last argument is false in both calls to this
                                                                                        // stock update in this handler.
                                                                                        Functions.module_functions.update_invensum_from_inven_transactions_one_product(till_varenr, db.da, false);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        DBReports reps = new DBReports();
                                                                        DataTable dtb1 = new DataTable();
                                                                        bool ok_to_print_faktura = false;
                                                                        string languageCode = "dk";
                                                                        // The print run uses report "KreditorFakKre" in
                                                                        // language "dk". The print dialog opens once for
                                                                        // each configured report row, and only when the
                                                                        // print box in the invoice prompt was ticked.
                                                                        Reports.EditReport.ReportDetail rd = new Reports.EditReport.ReportDetail(null, "KreditorFakKre", bilagstype, null, 2, languageCode);
                                                                        // The report rows to print are chosen by the
                                                                        // document type, report type and report group taken
                                                                        // from rd.
                                                                        dtb1 = reps.GetSystemFileReportToPrint(rd.DocumentType, rd.ReportType, rd.ReportGroup);
                                                                        for (int i = 0; i < dtb1.Rows.Count; i++)
                                                                        {
                                                                            if (frm.cb_PrintFak.CheckState == CheckState.Checked)
                                                                            {
                                                                                Functions.PromptPrint frmPrint = new Functions.PromptPrint(false);
                                                                                // The print dialog starts at rd.NumCopies for each
                                                                                // report row.
                                                                                frmPrint.tbNumberOfCopies.Value = rd.NumCopies;
                                                                                DialogResult dr1 = frmPrint.ShowDialog();
                                                                                if (dr1 == DialogResult.OK)
                                                                                {
                                                                                    // PrintOutputTo takes the output list's
                                                                                    // SelectedIndex, and printing needs a value above
                                                                                    // -1.
                                                                                    GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                                                                                    GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;
                                                                                }
                                                                                else if (dr1 == DialogResult.Cancel)
                                                                                {
                                                                                    // A cancelled print dialog sets the output to -1,
                                                                                    // which skips printing for that report row.
                                                                                    GlobalVar.PrintOutputTo = -1;
                                                                                    GlobalVar.PrintCopies = -1;
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Any result other than OK or Cancel sets output 0
                                                                                    // with one copy, so that report row is still
                                                                                    // printed.
                                                                                    GlobalVar.PrintOutputTo = 0;
                                                                                    GlobalVar.PrintCopies = 1;
                                                                                }

                                                                                // A new print dialog is created and disposed on each
                                                                                // pass of the loop.
                                                                                frmPrint.Dispose();
                                                                                if (GlobalVar.PrintOutputTo > -1)
                                                                                {
                                                                                    //Printer, Pdf, Both.
                                                                                    Reports.ReportEditor _rp = new Reports.ReportEditor(rd, false, false);
                                                                                    // The printed copy count comes from the report row.
                                                                                    // The copy count chosen in the dialog is stored in
                                                                                    // GlobalVar.PrintCopies.
                                                                                    _rp.PrintPurchBilag(rd, _kladdeNo, fakturaNr, (int)dtb1.Rows[i]["Numcopies"], "dk");
                                                                                    // ok_to_print_faktura is set by the first printed
                                                                                    // report row and never cleared, so one printed row
                                                                                    // is enough to get the printed message.
                                                                                    ok_to_print_faktura = true;
                                                                                }
                                                                            }
                                                                        }

                                                                        // After a successful booking the form goes back to
                                                                        // the list tab and the detail tabs are disabled.
                                                                        mcTab.Tabs[0].Enabled = true;
                                                                        this.mcTab.Tabs[1].Enabled = false;
                                                                        this.mcTab.Tabs[2].Enabled = false;
                                                                        this.mcTab.Tabs[3].Enabled = false;
                                                                        this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                                                        this.mcTab.ActiveTab = this.mcTab.Tabs[0];

                                                                        // The message states whether the invoice was printed
                                                                        // and whether project or work-order lines will be
                                                                        // created next, depending on tiLin and arbLin.
                                                                        if (ok_to_print_faktura)
                                                                        {
                                                                            if (tiLin && !arbLin)
                                                                            {
                                                                                // The else branch below repeats the same four tiLin
                                                                                // and arbLin cases with its second set of message
                                                                                // texts.
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " bogført, og udskrevet til printer!" + "\n\n" +
                                                                                "Efterfølgende oprettes projektlinjer fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else if (!tiLin && arbLin)
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " bogført, og udskrevet til printer!" + "\n\n" +
                                                                                "Efterfølgende oprettes arbejdsordrelinjer fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else if (tiLin && arbLin)
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " bogført, og udskrevet til printer!" + "\n\n" +
                                                                                "Efterfølgende oprettes arbejdsordre og Projekt -linjer fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " bogført, og udskrevet til printer!", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if (tiLin && !arbLin)
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " er bogført!" + "\n\n" +
                                                                                "Efterfølgende oprettes projektlinjer fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else if (!tiLin && arbLin)
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " er bogført!" + "\n\n" +
                                                                                "Efterfølgende oprettes arbejdsordrelinjer fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else if (tiLin && arbLin)
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " er bogført!" + "\n\n" +
                                                                                "Efterfølgende oprettes arbejdsordre og Projekt fra dette indkøb", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                            else
                                                                            {
                                                                                MessageBox.Show("Indkøbsfaktura " + fakturaNr.ToString() + " er bogført!", "www.erp-vendor.example",
                                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A failed booking rolls back the tracked
                                                                        // transaction. The errors are already in
                                                                        // error_msg_sb from BookPurchInvoice.
                                                                        BookingFuncs.RollBackTracking();
                                                                        quit = true;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // When no invoice number could be drawn, the
                                                                    // tracking is rolled back in the same way as after a
                                                                    // failed booking.
                                                                    error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", error_msg_sb);
                                                                    BookingFuncs.RollBackTracking();
                                                                    quit = true;
                                                                }
                                                            }
                                                            catch (Exception)
                                                            {
                                                                // Any exception from reading the prompt, the save,
                                                                // the number draw or the booking lands here with one
                                                                // generic message and quit set.
                                                                error_msg_sb = Functions.GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", error_msg_sb);
                                                                quit = true;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            quit = true;
                                                        }
                                                        frm.Dispose();
                                                    }
                                                    #endregion
                                                    #endregion
                                                    break;
                                            }

                                            // The project and work-order steps run only after a
                                            // booking with no errors that was not cancelled.
                                            if (!quit && error_msg_sb.Count == 0)
                                            {
                                                int added_position = -1;
                                                // The row above the booked one is reselected after
                                                // the reload, because the booked row leaves the
                                                // list. The first row gives -1.
                                                if (this.gridBilag.ActiveRow.VisibleIndex >= 1)
                                                {
                                                    added_position = this.gridBilag.ActiveRow.VisibleIndex - 1;
                                                }
                                                else added_position = -1;

                                                mcTab.Tabs[0].Enabled = true;
                                                this.mcTab.Tabs[1].Enabled = false;
                                                this.mcTab.Tabs[2].Enabled = false;
                                                this.mcTab.Tabs[3].Enabled = false;
                                                this.mcTab.SelectedTab = this.mcTab.Tabs[0];
                                                this.mcTab.ActiveTab = this.mcTab.Tabs[0];

                                                // The toolbar is reset with the same lists used when
                                                // an add is cancelled.
                                                MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", this.ultraToolbarsManager1);

                                                #region Indkøb -> Projektline
                                                // Project lines are created from the lines still in
                                                // PurchLine_TMP. Only lines with arbj_proj_type 2
                                                // and a non-empty Proj_hvd_id and art_id are used.
                                                if (tiLin)
                                                {
                                                    // _runWaitForm is a field. The project step and the
                                                    // work-order step each create, show and dispose
                                                    // their own instance.
                                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName,
                                                        "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                                    // These locals live outside the loop, but TryParse
                                                    // overwrites them for each line it reaches, with 0
                                                    // when a value does not parse. One line's values
                                                    // therefore do not carry into the next.
                                                    int projektNr = 0;
                                                    int i1 = 0;
                                                    int art_id = 0;
                                                    int linieType = -1;
                                                    int syncProgress = 0;

                                                    // The rows come from _dsLines as they stand on the
                                                    // form after booking, not from the booked lines read
                                                    // by _kladdeNo above.
                                                    foreach (DataRow dr2 in _dsLines.Tables["PurchLine_TMP"].Rows)
                                                    {
                                                        syncProgress++;

                                                        // Example: the third of eight lines shows 3/8 in the
                                                        // wait form.
                                                        _runWaitForm.settext1("Opretter projetlinjer - [ Behandler Linje " +
                                                                                            syncProgress.ToString() + "/" +
                                                                                            _dsLines.Tables["PurchLine_TMP"].Rows.Count + "].." + "", 100);

                                                        try
                                                        {
                                                            int te_entry_to = 0;
                                                            // A missing or non-numeric arbj_proj_type gives 0,
                                                            // so that line is not sent to a project.
                                                            int.TryParse(dr2["arbj_proj_type"].ToString(), out te_entry_to);
                                                            if (te_entry_to == 2)
                                                            {
                                                                // ToString on DBNull gives an empty string, so lines
                                                                // with a DBNull project id or art_id are skipped
                                                                // like empty ones.
                                                                if (dr2["Proj_hvd_id"].ToString() != "" && dr2["art_id"].ToString() != "")
                                                                {
                                                                    int.TryParse(dr2["Proj_hvd_id"].ToString(), out projektNr);
                                                                    int.TryParse(dr2["art_id"].ToString(), out art_id);

                                                                    int.TryParse(dr2["LinieType"].ToString(), out linieType);

                                                                    FakturaLineTypes lntype = FakturaLineTypes.TextLine;
                                                                    lntype = (FakturaLineTypes)linieType;

                                                                    // Line types other than these three fall out of the
                                                                    // switch. Those lines get no project line and no
                                                                    // message.
                                                                    switch (lntype)
                                                                    {
                                                                        case FakturaLineTypes.TextLine:
                                                                        case FakturaLineTypes.Pris:
                                                                        case FakturaLineTypes.Finans:
                                                                            // The project head is read by Proj_hvd_id. An empty
                                                                            // result throws on Rows[0], and the outer catch
                                                                            // records it as a failed line.
                                                                            DataTable dtProjhvd = Landaro.DAL.DBProjbilagFunc.Get_ProjHvd_Tmp_ById(projektNr);
                                                                            DataTable dtProjlin = Landaro.DAL.DBProjbilagFunc.Get_Projlin_Tmp_ById(0);

                                                                            // i1 is the project head's BilagsNr. A non-numeric
                                                                            // number becomes 0 and is passed on as 0.
                                                                            int.TryParse(dtProjhvd.Rows[0]["BilagsNr"].ToString(), out i1);

                                                                            bool save_temp = false;
                                                                            // A fresh one-row table is built for each line, so
                                                                            // each call to CreateProjectLinesFromModule gets
                                                                            // exactly that one line.
                                                                            DataTable dt_f = Functions.GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                                            dt_f.Clear();
                                                                            DataRow dr1 = dt_f.NewRow();

                                                                            dr1["VareNr"] = dr2["VareNr"];
                                                                            dr1["LineType"] = (int)lntype;
                                                                            dr1["Tekst"] = dr2["Betegnelse"];
                                                                            dr1["Antal"] = dr2["Antal"];
                                                                            // EkspNr and note both carry the booked invoice
                                                                            // number, and KreBilagsNr carries the external
                                                                            // voucher number from the prompt.
                                                                            dr1["EkspNr"] = fakturaNr.ToString();
                                                                            dr1["KreBilagsNr"] = bilagWeb;
                                                                            // A missing purchase price counts as 0 for cost,
                                                                            // sales price and list price.
                                                                            dr1["KostPris"] = ((dr2["Pris"] != System.DBNull.Value) ? dr2["Pris"] : 0.00M);
                                                                            dr1["lineDate"] = dr2["LeveringsDato"];

                                                                            // Finance lines are posted to the project as price
                                                                            // lines with a substitute item number. That number
                                                                            // is the line's own item number when it exists as a
                                                                            // product and the setting allows it, otherwise the
                                                                            // configured finance item number. If no item number
                                                                            // results, the line stays a finance line.
                                                                            if (lntype == FakturaLineTypes.Finans)
                                                                            {
                                                                                string varenr_item = "";
                                                                                // Pris on the project line is the purchase line's
                                                                                // sales_price in both branches, while the purchase
                                                                                // Pris goes into KostPris.
                                                                                dr1["Pris"] = ((dr2["sales_price"] != System.DBNull.Value) ? dr2["sales_price"] : 0.00M);

                                                                                if (Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                                {
                                                                                    string vareNr_check = dr2["VareNr"].ToString();
                                                                                    DataTable dtchecknumber = Landaro.DAL.db_products_func.get_product_by_product_no(vareNr_check, true, db.da);
                                                                                    if (dtchecknumber.Rows.Count > 0)
                                                                                    {
                                                                                        varenr_item = vareNr_check;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        varenr_item = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    varenr_item = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                }


                                                                                if (varenr_item != "")
                                                                                {
                                                                                    // A finance line with a substitute number becomes a
                                                                                    // Pris line on the project and keeps the purchase
                                                                                    // text and quantity.
                                                                                    dr1["VareNr"] = varenr_item;
                                                                                    dr1["LineType"] = (int)FakturaLineTypes.Pris;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                dr1["Pris"] = ((dr2["sales_price"] != System.DBNull.Value) ? dr2["sales_price"] : 0.00M);
                                                                            }
                                                                            // Project lines get RabatPct and avance at 0, unlike
                                                                            // work-order lines, which compute avance from the
                                                                            // sales price.
                                                                            dr1["RabatPct"] = 0.00M;
                                                                            dr1["avance"] = 0.00M;
                                                                            dr1["list_price"] = ((dr2["list_price"] != System.DBNull.Value) ? dr2["list_price"] : 0.00M);

                                                                            // art_id comes from the purchase line and had to be
                                                                            // non-empty to reach this point.
                                                                            dr1["art_id"] = art_id;
                                                                            // The note "B:" plus the invoice number, and
                                                                            // came_from "KO", mark where the project line came
                                                                            // from.
                                                                            dr1["note"] = "B:" + fakturaNr.ToString();
                                                                            dr1["came_from"] = "KO";

                                                                            dt_f.Rows.Add(dr1);

                                                                            // AcceptChanges sets the new row's state to
                                                                            // Unchanged before the table is handed on.
                                                                            dt_f.AcceptChanges();

                                                                            try
                                                                            {
                                                                                // Each project line is committed or rolled back in
                                                                                // its own transaction. One failed line does not undo
                                                                                // the others or the booked invoice.
                                                                                SqlTracking.StartTracking();
                                                                                if (Functions.GlobalFunctionsFunc.CreateProjectLinesFromModule(
                                                                                    dtProjhvd, dtProjlin, dt_f, Utilities.WorkOrdreCreatedFrom.KREDITOR,
                                                                                    i1, projektNr, Utilities.SqlConnectTranactionsType.SingleConnect, ref save_temp, true))
                                                                                {
                                                                                    SqlTracking.CommitTransAction();
                                                                                }
                                                                                else
                                                                                {
                                                                                    SqlTracking.RollBackTracking();
                                                                                    error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                                                }
                                                                            }
                                                                            catch
                                                                            {
                                                                                SqlTracking.RollBackTracking();
                                                                                error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                                            }
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // This catch uses the same message as the inner
                                                            // failures. It also covers parse and lookup errors
                                                            // that happen before the inner try.
                                                            error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                        }
                                                    }
                                                    // The wait form is closed after the loop. The
                                                    // per-line catches keep one bad line from ending the
                                                    // loop early.
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();

                                                }
                                                #endregion

                                                #region Indkøb -> arbejdsordre
                                                // Work-order lines are taken from lines with
                                                // arbj_proj_type 1 and a Proj_hvd_id.
                                                if (arbLin)
                                                {
                                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                                    _runWaitForm.Show();
                                                    _runWaitForm.Apptext(Application.ProductName,
                                                        "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                                    // As in the project step, these locals sit outside
                                                    // the loop and are overwritten per line by TryParse.
                                                    int ophvdid = 0;
                                                    int bilagsnr = 0;
                                                    int art_id = 0;
                                                    int linieType = -1;
                                                    int syncProgress = 0;

                                                    foreach (DataRow dr1 in _dsLines.Tables["PurchLine_TMP"].Rows)
                                                    {
                                                        syncProgress++;

                                                        _runWaitForm.settext1("Opretter arbejdsordre - [ Behandler Linje " +
                                                            syncProgress.ToString() + "/" +
                                                            _dsLines.Tables["PurchLine_TMP"].Rows.Count + "].." + "", 100);
                                                        try
                                                        {
                                                            int pr_type = 0;
                                                            int.TryParse(dr1["arbj_proj_type"].ToString(), out pr_type);
                                                            // Work-order lines need only arbj_proj_type 1 and a
                                                            // Proj_hvd_id. Unlike project lines, they do not
                                                            // require art_id.
                                                            if (pr_type == 1)
                                                            {
                                                                if (dr1["Proj_hvd_id"].ToString() != "")
                                                                {
                                                                    int.TryParse(dr1["Proj_hvd_id"].ToString(), out ophvdid);

                                                                    int.TryParse(dr1["LinieType"].ToString(), out linieType);


                                                                    FakturaLineTypes lntype = FakturaLineTypes.TextLine;
                                                                    lntype = (FakturaLineTypes)linieType;

                                                                    switch (lntype)
                                                                    {
                                                                        case FakturaLineTypes.TextLine:
                                                                        case FakturaLineTypes.Pris:
                                                                        case FakturaLineTypes.Finans:

                                                                            // save_temp starts false for each line. It is set
                                                                            // only when the work order was found open on the
                                                                            // first read.
                                                                            bool save_temp = false;

                                                                            // The open work order's head and lines are read by
                                                                            // ophvdid, with 0 as the first argument.
                                                                            DataTable dtOpghvd = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, ophvdid, db.da);
                                                                            DataTable dtOpglin = Landaro.DAL.db_work_order_func.get_opglin_tmp_on_annex_no(0, ophvdid, db.da);


                                                                            // When the work order is not among the open ones but
                                                                            // exists in the archive, it is moved back to active,
                                                                            // deleted from the archive and read again. A warning
                                                                            // tells the user it was reopened.
                                                                            if (dtOpghvd.Rows.Count == 0)
                                                                            {
                                                                                DataTable dtOpghvdAc = Landaro.DAL.db_work_order_func.get_opghvd(0, ophvdid, db.da);
                                                                                if (dtOpghvdAc.Rows.Count != 0)
                                                                                {
                                                                                    // Only a successful move deletes the archive copy
                                                                                    // and adds the warning. The open head is read again
                                                                                    // whether or not the move succeeded, and that
                                                                                    // re-read decides whether the line can go on.
                                                                                    if (Landaro.DAL.DBOpgavebilagFunc.Move_archive_to_active(ophvdid))
                                                                                    {
                                                                                        Landaro.DAL.DBOpgavebilagFunc.SletArkivBilagOpgave(0, ophvdid);
                                                                                        warning_msg = Functions.GlobalFunctionsFunc.AddErrorMessage("Arbejdsordre " + ophvdid.ToString() + " er blevet genåbnet!", warning_msg);
                                                                                    }

                                                                                    dtOpghvd = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, ophvdid, db.da);
                                                                                    dtOpglin = Landaro.DAL.db_work_order_func.get_opglin_tmp_on_annex_no(0, ophvdid, db.da);


                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // save_temp is set only when the work order was
                                                                                // already open. The mobile sync below runs only in
                                                                                // that case.
                                                                                save_temp = true;
                                                                            }

                                                                            // When the head is still missing after the archive
                                                                            // check, the line gets the not-found error instead.
                                                                            if (dtOpghvd.Rows.Count != 0)
                                                                            {
                                                                                bool opgave_synk_to_mobil = false;

                                                                                // bilagsnr is the work order's BilagsNr, later used
                                                                                // as the number in the sync update.
                                                                                int.TryParse(dtOpghvd.Rows[0]["BilagsNr"].ToString(), out bilagsnr);

                                                                                // opgave_synk_to_mobil stays false when the head's
                                                                                // sync_to_mobil is DBNull or does not parse as a
                                                                                // bool.
                                                                                if (!(dtOpghvd.Rows[0]["sync_to_mobil"] is System.DBNull))
                                                                                    bool.TryParse(dtOpghvd.Rows[0]["sync_to_mobil"].ToString(), out opgave_synk_to_mobil);

                                                                                string varenr_item = "";
                                                                                // A DBNull item number becomes an empty string
                                                                                // through ToString. The same text goes into the
                                                                                // error messages below.
                                                                                if (dr1["VareNr"] != null) varenr_item = dr1["VareNr"].ToString();

                                                                                DataTable dt = Functions.GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                                                dt.Clear();
                                                                                DataRow dr11 = dt.NewRow();

                                                                                dr11["VareNr"] = varenr_item;
                                                                                dr11["LineType"] = (int)lntype;
                                                                                dr11["Tekst"] = dr1["Betegnelse"];
                                                                                dr11["Antal"] = dr1["Antal"];
                                                                                dr11["EkspNr"] = fakturaNr.ToString();
                                                                                dr11["KreBilagsNr"] = bilagWeb;

                                                                                // Pris starts at 0.00 and is replaced with the sales
                                                                                // price in both branches below.
                                                                                dr11["Pris"] = 0.00M;

                                                                                decimal krePrisn = 0.00M;
                                                                                decimal.TryParse(dr1["Pris"].ToString(), out krePrisn);

                                                                                decimal rabatn = 0.00M;
                                                                                decimal.TryParse(dr1["RabatPct"].ToString(), out rabatn);

                                                                                decimal costPricn = 0.00M;
                                                                                // Cost is price less discount, rounded to 2 decimals
                                                                                // away from zero. Example: 200.00 with 15% gives
                                                                                // 170.00.
                                                                                if (rabatn != 0.00M) costPricn = krePrisn * ((100.00M - rabatn) / 100.00M);
                                                                                else costPricn = krePrisn;
                                                                                costPricn = Math.Round(costPricn, 2, MidpointRounding.AwayFromZero);

                                                                                decimal listprisn = 0.00M;
                                                                                decimal.TryParse(dr1["list_price"].ToString(), out listprisn);
                                                                                // A list price that does not parse is stored as 0.
                                                                                dr11["list_price"] = listprisn;
                                                                                dr11["KostPris"] = costPricn;

                                                                                dr11["lineDate"] = dr1["LeveringsDato"];

                                                                                decimal salesPrice = 0.00M;
                                                                                // A DBNull or non-numeric sales_price gives 0. With
                                                                                // a non-zero base, that gives a markup of (0 / base
                                                                                // - 1) * 100 = -100.
                                                                                decimal.TryParse(dr1["sales_price"].ToString(), out salesPrice);

                                                                                decimal cal_avance_from = 0.00M;
                                                                                // The markup base is cost or list price, depending
                                                                                // on the sales setting. Any other setting value
                                                                                // leaves the base at 0.
                                                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") cal_avance_from = costPricn;
                                                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price") cal_avance_from = listprisn;

                                                                                decimal avancen = 0.00M;
                                                                                // Markup = (sales / base - 1) * 100. Example: sales
                                                                                // 250, base 200 gives 25. A base of 0 gives the
                                                                                // fixed value 10000.
                                                                                if (cal_avance_from != 0)
                                                                                    avancen = ((salesPrice / cal_avance_from) - 1.00M) * 100.00M;
                                                                                else
                                                                                    avancen = 10000.00M;


                                                                                if (lntype == FakturaLineTypes.Finans)
                                                                                {
                                                                                    string varenr_item_check = "";
                                                                                    dr11["Pris"] = salesPrice;


                                                                                    if (Landaro.Parameters.creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                                    {
                                                                                        string vareNr_check = dr1["VareNr"].ToString();
                                                                                        DataTable dtchecknumber = Landaro.DAL.db_products_func.get_product_by_product_no(vareNr_check, true, db.da);
                                                                                        if (dtchecknumber.Rows.Count > 0)
                                                                                        {
                                                                                            varenr_item_check = vareNr_check;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            varenr_item_check = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        varenr_item_check = Parameters.creditor_settings.buy_book_item_no_finans_lines;
                                                                                    }

                                                                                    if (varenr_item_check != "")
                                                                                    {
                                                                                        dr11["VareNr"] = varenr_item_check;
                                                                                        dr11["LineType"] = (int)FakturaLineTypes.Pris;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    dr11["Pris"] = salesPrice;
                                                                                }
                                                                                dr11["RabatPct"] = 0.00M;
                                                                                // avance is the markup computed above, including the
                                                                                // fixed 10000 for a zero base.
                                                                                dr11["avance"] = avancen;

                                                                                dr11["note"] = "B:" + fakturaNr.ToString();
                                                                                dr11["came_from"] = "KO";

                                                                                int _bilagDim = 0;
                                                                                object dim_o1 = dr1["Dim"];
                                                                                int.TryParse(Convert.ToString(dim_o1), out _bilagDim);
                                                                                // The line's own dimension wins. A zero or
                                                                                // non-numeric dimension falls back to the work-order
                                                                                // head's dimension.
                                                                                if (_bilagDim != 0)
                                                                                    dr11["Dim"] = dr1["Dim"];
                                                                                else
                                                                                {
                                                                                    object dimo2 = dtOpghvd.Rows[0]["Dim"];
                                                                                    // Convert.ToString turns a DBNull head dimension
                                                                                    // into an empty string.
                                                                                    dr11["Dim"] = Convert.ToString(dimo2);
                                                                                }
                                                                                dt.Rows.Add(dr11);

                                                                                // As for project lines, the row is set to Unchanged
                                                                                // before the table is handed on.
                                                                                dt.AcceptChanges();

                                                                                try
                                                                                {
                                                                                    // Each work-order line has its own transaction.
                                                                                    // After a commit, an open work order marked for
                                                                                    // mobile sync may be sent on, depending on the
                                                                                    // company's mobile provider.
                                                                                    SqlTracking.StartTracking();
                                                                                    // BilagsType and BilagsNr are parsed with int.Parse
                                                                                    // here. A non-numeric head value throws and is
                                                                                    // caught as a failed line, with its item number in
                                                                                    // the message.
                                                                                    if (Landaro.Functions.GlobalFunctionsFunc.CreateWorkTaksLines(dtOpghvd,
                                                                                        int.Parse(dtOpghvd.Rows[0]["BilagsType"].ToString()),
                                                                                        int.Parse(dtOpghvd.Rows[0]["BilagsNr"].ToString()),
                                                                                        dt,
                                                                                        Utilities.SqlConnectTranactionsType.SingleConnect,
                                                                                        true))
                                                                                    {
                                                                                        // The line is committed before any mobile sync, so a
                                                                                        // failed sync does not undo it.
                                                                                        SqlTracking.CommitTransAction();

                                                                                        if (save_temp)
                                                                                        {
                                                                                            // opgave_synk_to_mobil is the head's sync_to_mobil
                                                                                            // flag read above.
                                                                                            if (opgave_synk_to_mobil)
                                                                                            {
                                                                                                // The mobile-app status must be on and the provider
                                                                                                // name must be non-empty before any provider is
                                                                                                // matched.
                                                                                                if (Parameters.company_settings.mobil_app_status &&
                                                                                                        !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                                                                                                {
                                                                                                    // The provider name is lowered before the
                                                                                                    // comparison, so the setting's letter case does not
                                                                                                    // matter. A name matching neither value does
                                                                                                    // nothing.
                                                                                                    if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                                                    {
                                                                                                        //Apacta
                                                                                                    }
                                                                                                    else if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                                                                                                    {
                                                                                                        #region Reeft
                                                                                                        int opgnr_r5 = bilagsnr;

                                                                                                        int wo_opgave_id = 0;
                                                                                                        bool wo_sync_to_mobile = false;

                                                                                                        int.TryParse(dtOpghvd.Rows[0]["id"].ToString(), out wo_opgave_id);
                                                                                                        // An is_sync_to_mobil value that does not parse
                                                                                                        // counts as false, so the work order is treated as
                                                                                                        // not yet synced.
                                                                                                        bool.TryParse(dtOpghvd.Rows[0]["is_sync_to_mobil"].ToString(), out wo_sync_to_mobile);

                                                                                                        // A work order not yet synced, and one already
                                                                                                        // synced with update-on-save switched on, are both
                                                                                                        // sent when the export folder is set and the head is
                                                                                                        // a single row. The db connection is reused when it
                                                                                                        // is open, otherwise a new one is made.
                                                                                                        if (!wo_sync_to_mobile)
                                                                                                        {
                                                                                                            // db.da and db.cn belong to the click's shared
                                                                                                            // connection. When either is null, a short-lived
                                                                                                            // db_conn named after the form is opened just for
                                                                                                            // this update.
                                                                                                            if (db.da != null && db.cn != null)
                                                                                                            {
                                                                                                                if (dtOpghvd.Rows.Count == 1)
                                                                                                                {
                                                                                                                    if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                    {
                                                                                                                        if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dtOpghvd, true))
                                                                                                                        {
                                                                                                                            // The sync flag is written only after wo_head
                                                                                                                            // returns true, using the work order's number and
                                                                                                                            // the head's sync_to_mobil value.
                                                                                                                            Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(opgnr_r5, opgave_synk_to_mobil,
                                                                                                                                db.da, db.cn);


                                                                                                                            if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                            {
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                            else
                                                                                                            {
                                                                                                                // This extra connection is used only for the sync
                                                                                                                // update and is disposed when its using block ends.
                                                                                                                using (db_conn db1 = new db_conn(this.Name))
                                                                                                                {
                                                                                                                    if (dtOpghvd.Rows.Count == 1)
                                                                                                                    {
                                                                                                                        if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                        {
                                                                                                                            if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dtOpghvd, true))
                                                                                                                            {
                                                                                                                                Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(opgnr_r5, opgave_synk_to_mobil,
                                                                                                                                    db1.da, db1.cn);

                                                                                                                                if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                {
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        else if (wo_sync_to_mobile)
                                                                                                        {
                                                                                                            // An already-synced work order is sent again only
                                                                                                            // when update_wo_mobile_by_save is set. The send
                                                                                                            // then follows the same pattern as the first send.
                                                                                                            if (Parameters.workorder_settings.update_wo_mobile_by_save)
                                                                                                            {
                                                                                                                if (db.da != null && db.cn != null)
                                                                                                                {
                                                                                                                    if (dtOpghvd.Rows.Count == 1)
                                                                                                                    {
                                                                                                                        if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                        {
                                                                                                                            if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dtOpghvd, true))
                                                                                                                            {
                                                                                                                                Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(opgnr_r5, opgave_synk_to_mobil,
                                                                                                                                    db.da, db.cn);


                                                                                                                                if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                {
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                                else
                                                                                                                {
                                                                                                                    using (db_conn db11 = new db_conn(this.Name))
                                                                                                                    {
                                                                                                                        if (dtOpghvd.Rows.Count == 1)
                                                                                                                        {
                                                                                                                            if (Parameters.workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                                            {
                                                                                                                                if (ThirdParty.Reeft.landaro_2_reeft.wo_head(dtOpghvd, true))
                                                                                                                                {
                                                                                                                                    Landaro.DAL.db_work_order_func.upd_work_order_mobil_sync_is_sync(opgnr_r5, opgave_synk_to_mobil,
                                                                                                                                        db11.da, db11.cn);

                                                                                                                                    if (Parameters.workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                                    {
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        #endregion
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        SqlTracking.RollBackTracking();
                                                                                        // The message names the line's position and its item
                                                                                        // number.
                                                                                        error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " varenummer: " + varenr_item +
                                                                                            " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                                    }
                                                                                }
                                                                                catch
                                                                                {
                                                                                    SqlTracking.RollBackTracking();
                                                                                    error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " varenummer: " + varenr_item +
                                                                                        " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // When no head could be found, the line gets this
                                                                                // error and no work-order line is created.
                                                                                error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " fejlede: Arbejdsordre " + ophvdid + "findes ikke!", error_msg_pl);
                                                                            }
                                                                            break;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        catch (Exception err2)
                                                        {
                                                            // This catch covers failures outside the inner try,
                                                            // such as a failed lookup. Besides listing the
                                                            // failure, it passes the exception to the error log.
                                                            error_msg_pl = Functions.GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + syncProgress.ToString() + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                            // Exceptions in the work-order step are logged and
                                                            // e-mailed with a timestamped name, besides being
                                                            // listed for the user.
                                                            Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BuyOrderNew.cs ultraToolbarsManager1_ToolClick (#book)", err2, "");
                                                        }
                                                    }
                                                    _runWaitForm.CloseWaitForm(200);
                                                    _runWaitForm.Dispose();
                                                }
                                                #endregion

                                                // Reloads the list after booking and sets the form
                                                // controls for viewing rather than editing.
                                                GetData(added_position);

                                                setcontrols(false);
                                            }
                                        }
                                    }

                                    bool visible = false;

                                    #region Errormessages

                                    // Booking errors take priority. Line errors are shown only
                                    // when booking had no errors, and warnings only when no error
                                    // box was shown.
                                    if (error_msg_sb.Count > 0)
                                    {
                                        // ShowErrorMessage gets the whole list of booking errors
                                        // collected above.
                                        Functions.GlobalFunctionsFunc.ShowErrorMessage("Indkøbsfaktura", error_msg_sb);
                                        visible = true;
                                    }
                                    else
                                    {
                                        if (error_msg_pl.Count > 0)
                                        {
                                            Functions.GlobalFunctionsFunc.ShowErrorMessage("Projektline fejl:", error_msg_pl);
                                            visible = true;
                                        }
                                    }
                                    if (warning_msg.Count > 0 && !visible)
                                    {
                                        // The external voucher number is added as the last warning
                                        // line before the warnings are shown.
                                        warning_msg = Functions.GlobalFunctionsFunc.AddErrorMessage("Kreditorfaktura: " + bilagWeb, warning_msg);
                                        Functions.GlobalFunctionsFunc.ShowWarningMessage("Indkøbsfaktura", "Linje information:", "", warning_msg, true);
                                    }
                                    #endregion
                                }
                            }
                            else
                            {
                                // The message adds whatever text tbx_total_check_error holds at
                                // that moment.
                                Landaro.Utilities.MessageBoxLandaro.Show("Check total", "Total stemmer ikke overens med \"Check total\"" + Environment.NewLine + tbx_total_check_error.Text, MessageBoxButtons.OK, MessageBoxIcon.None);
                            }
                        }
                        else
                        {
                            string checkMsg = "";
                            // checkMsg is set only when bookPossible is false, and that is the
                            // only way into this branch, so the dimension notice is always the
                            // text shown.
                            if (!bookPossible) checkMsg = "Købs -faktura -ordre, opsætning tillader ikke at du bogføre uden at angive dimension!";
                            Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", checkMsg, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else if (e.Tool.Key.ToLower() == "delline") delete_purch_head();
                else if (e.Tool.Key.ToLower() == "refresh")
                {
                    // Refresh keeps the position only when exactly one row is selected. Otherwise
                    // the list reloads with no row chosen.
                    if (this.gridBilag.ActiveRow != null && this.gridBilag.Selected.Rows.Count == 1)
                    {
                        // ListIndex is the row's position in the bound list, whereas the reload
                        // after booking passes a VisibleIndex. Both go to GetData as a row
                        // position.
                        GetData(this.gridBilag.ActiveRow.ListIndex);
                    }
                    else
                    {
                        GetData(-1);
                    }
                }
                else if (e.Tool.Key.ToLower() == "exitform") { this.Close(); return; }
                else if (e.Tool.Key.ToLower() == "print draft")
                {

                    // tiLin and quit only fill the two ref slots of Validate_InvoiceLines, and
                    // neither is read afterwards in this branch.
                    bool tiLin = false;
                    bool quit = false;

                    // A draft needs the lines to be valid and the payment terms to work. It prints
                    // the unbooked order by its head id, with one copy per report row, and saves
                    // the head first.
                    if (Validate_InvoiceLines(false, ref tiLin, false, ref quit, db.da))
                    {
                        int idHvd = 0;
                        // idHvd is the head id the draft is printed by. A cell that does not parse
                        // gives 0.
                        int.TryParse(this.gridBilag.ActiveRow.Cells["id"].Value.ToString(), out idHvd);

                        // BilagsNr is the form field that is also set when a new order is created.
                        // Here it takes the active row's number, or 0 when that does not parse.
                        BilagsNr = 0;
                        int.TryParse(this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        this.Text = _thisFormText;
                        this.Tag = Utilities.form_tools.UnikFormStamp().ToString();

                        OkToBook = true;
                        DBReports reps = new DBReports();
                        DataTable dtb1 = new DataTable();

                        bool chkPayementTerms = false;

                        try
                        {
                            // A null SelectedRow throws and counts as payment terms that do not
                            // work.
                            chkPayementTerms = Functions.GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString());
                        }
                        catch
                        {
                            chkPayementTerms = false;
                        }

                        if (!chkPayementTerms)
                        {
                            System.Windows.Forms.MessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.erp-vendor.example",
                                                MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                            // This return leaves before anything is saved or printed, and the
                            // using block still disposes db.
                            return;
                        }

                        Functions.PromptPrint frmPrint = new Functions.PromptPrint(false);
                        // The draft dialog starts at one copy, whereas booking starts at the
                        // report's NumCopies.
                        frmPrint.tbNumberOfCopies.Value = 1;
                        DialogResult dr = frmPrint.ShowDialog();
                        if (dr == DialogResult.OK)
                        {
                            // Output and copy count are stored in GlobalVar only on OK. Cancel or
                            // any other result ends the draft branch without printing.
                            GlobalVar.PrintOutputTo = frmPrint.cbPrintTypeOutput.SelectedIndex;
                            GlobalVar.PrintCopies = (int)frmPrint.tbNumberOfCopies.Value;

                            Landaro.Shared_forms.FakPrompt frm = new Landaro.Shared_forms.FakPrompt(null, null);
                            // The draft prompt starts at GlobalVar.WorkDate, while the booking
                            // prompt starts at the voucher date from the head row.
                            frm.cbBilagsDato.Value = GlobalVar.WorkDate;
                            frm.cbForfald.Value = Functions.GlobalFunctionsFunc.GetdueDate(Int32.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), GlobalVar.WorkDate);

                            frm.cbBetaling.DataSource = _dtBetaling;
                            frm.cbBetaling.DisplayMember = "Tekst";
                            frm.cbBetaling.ValueMember = "Nr";
                            frm.cbBetaling.Value = this.cbBetaling.Value;

                            DialogResult dr1 = frm.ShowDialog();
                            if (dr1 == DialogResult.OK)
                            {
                                try
                                {
                                    cbBilagsDato.Value = frm.cbBilagsDato.Value;
                                    cbBetaling.Value = frm.cbBetaling.Value;
                                    cbForfald.Value = Functions.GlobalFunctionsFunc.GetdueDate(Int32.Parse(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()), DateTime.Parse(cbBilagsDato.Text));
                                    cbLevDato.Value = cbBilagsDato.Value;
                                    // The confirmed dates and payment terms are saved to the head
                                    // before the report is printed.
                                    int end1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                                    string languageCode = "dk";
                                    // The draft uses the same report name, bilagstype and language
                                    // as the print after booking.
                                    Reports.EditReport.ReportDetail rd = new Reports.EditReport.ReportDetail(null, "KreditorFakKre", bilagstype, null, 2, languageCode);
                                    dtb1 = reps.GetSystemFileReportToPrint(rd.DocumentType, rd.ReportType, rd.ReportGroup);
                                    for (int i = 0; i < dtb1.Rows.Count; i++)
                                    {
                                        //Printer, Pdf, Both.
                                        Reports.ReportEditor _rp = new Reports.ReportEditor(rd, false, false);
                                        // Every pass makes the same call with one copy, the head
                                        // id and the voucher number, so n report rows print the
                                        // draft n times. Each row's Numcopies is not used here.
                                        _rp.PrintPurchBilagKladde(rd, idHvd, BilagsNr, 1, "dk");
                                    }

                                }
                                catch
                                {
                                    // A date, payment or save failure ends here, and the draft is
                                    // not printed.
                                    System.Windows.Forms.MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.erp-vendor.example",
                                                    MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                }
                            }
                            frm.Dispose();
                        }
                        // frmPrint is disposed whether or not the print dialog was confirmed.
                        frmPrint.Dispose();
                    }
                }
                else if (e.Tool.Key.ToLower() == "showposter")
                {
                    if (this.gridBilag.ActiveRow != null)
                    {
                        // Entries are shown only for an active row with a non-empty creditor
                        // number; otherwise nothing happens.
                        if (this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                        {
                            // The creditor number and the kind "Kreditor" select the entries to
                            // show, and the title repeats the number.
                            Functions.ShowPosterFormKladde frm = new Functions.ShowPosterFormKladde(this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Kreditor");
                            frm.Text = "Kreditor poster tilhørende konto " + this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            frm.ShowDialog();
                        }
                    }
                }
                else if (e.Tool.Key.ToLower() == "documents")
                {
                    // Without the ModCrm license, the branch shows only the license notice.
                    if (Utilities.LicenseUtils.ModCrm)
                    {
                        // An active row with Index of at least 0 is required; otherwise a message
                        // asks the user to choose an order.
                        if (this.gridBilag.ActiveRow != null && this.gridBilag.ActiveRow.Index >= 0)
                        {
                            // The documents window is keyed by creditor number and voucher number,
                            // whereas the history window further down is keyed by the head id.
                            Functions.Documents doc = new Functions.Documents(Utilities.DocumentFromModule.KREDITOR, Utilities.DocumentFromSubModule.BUY_ORDER, this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), false);
                            doc.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                                                              "  - Kreditor: (" + this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + "";
                            doc.ShowDialog();
                        }
                        else
                        {
                            Landaro.Utilities.MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("LANDARO Licens tjek!\n" +
                        "Licens til CRM modul kræves til dette menupunkt!" + "\n\n" +
                        "Kontakt din LANDARO forhandler for yderligere information",
                        "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (e.Tool.Key.ToLower() == "purchrequest")
                {
                    bool quit = false;

                    if (this.rowEditTemplateLine.IsShown)
                    {
                        this.buCancel.PerformClick();
                    }


                    #region Save Head - start
                    // The head is saved first, so its edits are stored even when the status change
                    // below is refused.
                    int end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                    #endregion

                    #region Change status -> 1 = Tilbud
                    // The status is changed only when the status check allows it. The head is then
                    // set to Ordreforslag and saved again. Otherwise the status box is refreshed
                    // to its old value.
                    quit = change_orderstatus_tilbud();

                    if (quit)
                    {
                        int selectID = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out selectID);

                        // Current is cast to DataRowView, so _bsHoved must be bound to table data.
                        // IndexOf then finds that row's position in PurchTable_TMP for the writes
                        // below.
                        DataRow drV = ((DataRowView)_bsHoved.Current).Row;
                        int dataRowIndex = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drV);
                        // The status text here is the enum member name from Enum.GetName, whereas
                        // a new head stores SystemEnums.GetDescription.
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), (int)PurchStatus.Ordreforslag);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus_id"] = (int)PurchStatus.Ordreforslag;

                        end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                    }
                    else
                    {
                        // Refresh redraws cbOrdreStatus without writing anything to the row.
                        this.cbOrdreStatus.Refresh();
                    }
                    #endregion
                }
                else if (e.Tool.Key.ToLower() == "purchrequisition")
                {
                    // Asks before sending, then saves the head and moves it to Bestilt.
                    if (Landaro.Utilities.MessageBoxLandaro.Show("Bestilling", "Ønsker du at sende denne bestilling afsted til " + this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + " - " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString(),
                                                    "www.erp-vendor.example", "",
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;

                    bool quit = false;

                    if (this.rowEditTemplateLine.IsShown)
                    {
                        this.buCancel.PerformClick();
                    }

                    // drV and dataRowIndex are computed before the active-row test below and are
                    // also used by the status write at the end.
                    DataRow drV = ((DataRowView)_bsHoved.Current).Row;
                    int dataRowIndex = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drV);

                    int end;

                    // Sending needs an active row, but the save and status change after this block
                    // run even when there is none.
                    if (this.gridBilag.ActiveRow != null && this.gridBilag.ActiveRow.Index != -1)
                    {
                        string checkdebName = this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        //send order - start
                        DataTable oio_dt = Landaro.DAL.DBOioImportFunc.get_oio_import_by_creditor(checkdebName);

                        // Electronic sending happens only for a creditor with an import setup
                        // whose send_orders is set. An order already marked sent needs a second
                        // yes.
                        if (oio_dt.Rows.Count > 0)
                        {
                            // The first setup row must also name this creditor before its
                            // send_orders flag is read.
                            if (this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() == oio_dt.Rows[0]["creditor"].ToString())
                            {
                                bool oio_send_orders = false;
                                // A send_orders value that does not parse counts as false. In that
                                // case no order is sent and no message is shown.
                                bool.TryParse(oio_dt.Rows[0]["send_orders"].ToString(), out oio_send_orders);

                                bool oio_order_sent = false;
                                bool.TryParse(this.gridBilag.ActiveRow.Cells["order_sent"].Value.ToString(), out oio_order_sent);

                                if (oio_order_sent)
                                {
                                    // Answering No clears oio_send_orders, so the order is not
                                    // sent again, while the save and status change below still
                                    // run.
                                    if (Landaro.Utilities.MessageBoxLandaro.Show("Bestilling", "Der er allerede sendt en bestilling, ønsker du at sende denne bestilling igen ? ",
                                                                "www.erp-vendor.example", "",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) oio_send_orders = false;
                                }

                                if (oio_send_orders)
                                {
                                    // The delivery fields are read from the head row in the table,
                                    // not from the text boxes.
                                    string lkunavn = _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeNavn"].ToString();
                                    string lkuAdr1 = _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeAdr1"].ToString();
                                    string lkuPostnr = _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundePostNr"].ToString();
                                    string lkuBy = _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeBy"].ToString();

                                    bool checkLevAdr = true;

                                    // Sending needs the delivery name, address, postcode and city.
                                    // When any is missing, the company address may be used
                                    // instead, provided all four of its fields are filled.
                                    if (!(!string.IsNullOrEmpty(lkunavn) && !string.IsNullOrEmpty(lkuAdr1) && !string.IsNullOrEmpty(lkuPostnr) && !string.IsNullOrEmpty(lkuBy)))
                                    {
                                        checkLevAdr = false;
                                        if (Landaro.Utilities.MessageBoxLandaro.Show("Leveringsadresse", "Leveringsadressen er ikke udfyldt korrekt. " + Environment.NewLine +
                                                                            "Ønsker du at bruge Fakturaadressen/firmaadressen som leveringsadresse??",
                                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                                        {
                                            // Answering No, or finding no company info row, leaves
                                            // checkLevAdr false, and the not-sent message is
                                            // shown.
                                            DataTable fdt = DAL.db_firminfo_func.GetFirmInfo(db.da);
                                            if (fdt.Rows.Count != 0)
                                            {
                                                if (!(!string.IsNullOrEmpty(fdt.Rows[0]["Navn"].ToString()) &&
                                                    !string.IsNullOrEmpty(fdt.Rows[0]["Adresse1"].ToString()) &&
                                                    !string.IsNullOrEmpty(fdt.Rows[0]["PostNr"].ToString()) &&
                                                    !string.IsNullOrEmpty(fdt.Rows[0]["Bynavn"].ToString())
                                                ))
                                                {
                                                    checkLevAdr = false;
                                                    Landaro.Utilities.MessageBoxLandaro.Show("Firmaadresse", "Der er mangler i firmaadressen. " + Environment.NewLine +
                                                                            "Ret firmaadressen til under firmaoplysninger og prøv igen.",
                                                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }
                                                else
                                                {
                                                    // Both the head row and the four text boxes get the
                                                    // company values, so the form shows the address that
                                                    // the save below stores.
                                                    _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeNavn"] = fdt.Rows[0]["Navn"].ToString();
                                                    _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeAdr1"] = fdt.Rows[0]["Adresse1"].ToString();
                                                    _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundePostNr"] = fdt.Rows[0]["PostNr"].ToString();
                                                    _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["LevKundeBy"] = fdt.Rows[0]["Bynavn"].ToString();

                                                    this.tbLevNavn.Text = fdt.Rows[0]["Navn"].ToString();
                                                    this.tbLevAdr1.Text = fdt.Rows[0]["Adresse1"].ToString();
                                                    this.tbLevPostNr.Text = fdt.Rows[0]["PostNr"].ToString();
                                                    this.tbLevBy.Text = fdt.Rows[0]["Bynavn"].ToString();
                                                    checkLevAdr = true;
                                                }
                                            }

                                        }
                                    }

                                    if (checkLevAdr)
                                    {
                                        DataView dvpurchHeadTMP = _dtHoved.DefaultView;
                                        // The head and its lines are filtered by the active id
                                        // into separate tables for the order document. Note that
                                        // this sets RowFilter on the DefaultView of _dtHoved and
                                        // _dtLines.
                                        dvpurchHeadTMP.RowFilter = "id = " + this.gridBilag.ActiveRow.Cells["id"].Value;
                                        // Example: an active id of 42 gives the filter "id = 42",
                                        // and the lines are then filtered by "Hvd_id = 42".
                                        DataTable _dtpurchasehead_order = dvpurchHeadTMP.ToTable();

                                        DataView dvpurchLinerTMP = _dtLines.DefaultView;
                                        dvpurchLinerTMP.RowFilter = "Hvd_id = " + this.gridBilag.ActiveRow.Cells["id"].Value;
                                        DataTable _dt_pl_order = dvpurchLinerTMP.ToTable();

                                        // create_OIO_ordre gets the head table and the matching
                                        // lines table copied from the filtered views.
                                        if (Functions.oio_create_order_nodes.create_OIO_ordre(_dtpurchasehead_order, _dt_pl_order))
                                        {
                                            // order_sent is set only after the document was
                                            // created. It is saved along with the head just below.
                                            _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["order_sent"] = true;

                                            Landaro.Utilities.MessageBoxLandaro.Show("Bestilling", "Bestilling er sendt.", "www.erp-vendor.example", "",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                        }
                                        else
                                            Landaro.Utilities.MessageBoxLandaro.Show("Bestilling", "Der opstod en fejl i oprettelsen af bestillingen og den er derfor ikke blevet sendt.", "www.erp-vendor.example", "",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                        Landaro.Utilities.MessageBoxLandaro.Show("Bestilling", "Der er ikke blevet sendt nogen bestilling.", "www.erp-vendor.example", "",
                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }

                            }
                        }
                    }
                    // This save runs on every path after the Yes answer, whether or not anything
                    // was sent, and stores order_sent with the head.
                    end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");

                    // After the save, the status moves to Bestilt only when
                    // change_orderstatus_ordre allows it.
                    quit = change_orderstatus_ordre();

                    if (quit)
                    {
                        int selectID = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out selectID);

                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), (int)PurchStatus.Bestilt);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus_id"] = (int)PurchStatus.Bestilt;

                        end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                    }
                    else
                    {
                        this.cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "purchdeliverynote")
                {
                    bool quit = false;

                    if (this.rowEditTemplateLine.IsShown)
                    {
                        this.buCancel.PerformClick();
                    }

                    #region Save Head - start
                    int end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                    #endregion

                    // On delivery the head becomes Leveret. Each line is marked Received, and
                    // lines with an identification id have their single stock transaction set to
                    // in progress and their stock totals rebuilt.
                    quit = change_orderstatus_folgeseddel();

                    if (quit)
                    {
                        int selectID = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out selectID);

                        // The head row is found through _bsHoved.Current, as in the other status
                        // branches.
                        DataRow drH = ((DataRowView)_bsHoved.Current).Row;
                        int dataRowIndex = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drH);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), (int)PurchStatus.Leveret);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus_id"] = (int)PurchStatus.Leveret;

                        end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");


                        //update serialnos check as delivered

                        if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                        {
                            long identification_id = 0;
                            string varenr_upd = "";

                            for (int i1 = 0; i1 <= _dsLines.Tables["PurchLine_TMP"].Rows.Count - 1; i1++)
                            {
                                varenr_upd = _dsLines.Tables["PurchLine_TMP"].Rows[i1]["VareNr"].ToString();
                                identification_id = 0;
                                // identification_id is read as a long. A missing or non-numeric
                                // value gives 0 and skips the stock step.
                                long.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[i1]["identification_id"].ToString(), out identification_id);

                                if (identification_id > 0 && varenr_upd != "")
                                {
                                    _dt_inven_transact.Clear();
                                    _dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(db.da, identification_id);
                                    // A line is updated only when its identification id has
                                    // exactly one stock transaction. None or several leave the
                                    // stock untouched for that line.
                                    if (_dt_inven_transact.Rows.Count == 1)
                                    {
                                        _dt_inven_transact.Rows[0]["line_status"] = (int)Utilities.LineStatus.InProgress;
                                        // DoUpdate writes row 0 of _dt_inven_transact, the single
                                        // row just changed.
                                        ToolLib.DbFunctionsAll.DoUpdate(_dt_inven_transact, 0, 1, true, "id");

                                        Functions.module_functions.update_invensum_from_inven_transactions_one_product(varenr_upd, db.da, false);
                                    }
                                }

                                _dsLines.Tables["PurchLine_TMP"].Rows[i1]["line_action"] = (int)Landaro.Utilities.PurchLineAction.Received;
                                // Every line is marked Received and written back by its index i1,
                                // whether or not it had a stock transaction.
                                ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], i1, 1, true, "id");
                            }
                        }
                    }
                    else
                    {
                        this.cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "purchreadyinvoice")
                {
                    bool quit = false;

                    if (this.rowEditTemplateLine.IsShown)
                    {
                        this.buCancel.PerformClick();
                    }

                    #region Save Head - start
                    int end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                    #endregion

                    // Marks the order Ordregodkendt, ready for invoicing, through the same save,
                    // change and save sequence.
                    quit = change_orderstatus_FakUdlaes();

                    // On success the head is marked Ordregodkendt and saved again; otherwise the
                    // combo is only redrawn.
                    if (quit)
                    {
                        int selectID = 0;
                        int.TryParse(this.cbOrdreStatus.Value.ToString(), out selectID);

                        DataRow drV = ((DataRowView)_bsHoved.Current).Row;
                        int dataRowIndex = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drV);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), (int)PurchStatus.Ordregodkendt);
                        _dsBilag.Tables["PurchTable_TMP"].Rows[dataRowIndex]["OrdreStatus_id"] = (int)PurchStatus.Ordregodkendt;

                        end = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                    }
                    else
                    {
                        this.cbOrdreStatus.Refresh();
                    }
                }
                else if (e.Tool.Key.ToLower() == "historyflow")
                {
                    if (this.rowEditTemplateLine.IsShown)
                    {
                        this.buCancel.PerformClick();
                    }

                    // The history branch checks the ModKreOrder license instead of ModCrm.
                    if (Utilities.LicenseUtils.ModKreOrder)
                    {
                        if (this.gridBilag.ActiveRow != null && this.gridBilag.ActiveRow.Index >= 0)
                        {
                            // The history window gets the head id, while its caption shows the
                            // voucher number.
                            Landaro.Shared_forms.DocumentsHistory doc = new Landaro.Shared_forms.DocumentsHistory(Utilities.DocumentFromModule.KREDITOR, Utilities.DocumentFromSubModule.BUY_ORDER, this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), this.gridBilag.ActiveRow.Cells["id"].Value.ToString(), true);
                            doc.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + this.gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                                                              "  - Kreditor: (" + this.gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + this.gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + "";
                            doc.ShowDialog();
                        }
                        else
                        {
                            Landaro.Utilities.MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("LANDARO Licens tjek!\n" +
                        "Licens til Salgsordre modul kræves til dette menupunkt!" + "\n\n" +
                        "Kontakt din LANDARO forhandler for yderligere information",
                        "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (e.Tool.Key.ToLower() == "localmenu")
                {
                    // Toggles the local menu panel and moves focus to whichever side is now
                    // visible.
                    if (this.local_menu_splitter.Collapsed)
                    {
                        local_menu_splitter.Collapsed = false;
                        this.local_menu.Focus();
                    }
                    else
                    {
                        local_menu_splitter.Collapsed = true;
                        this.gridBilag.Focus();
                    }

                }
                else if (e.Tool.Key.ToLower() == "search")
                    SearchItem();
            }
        }
        #endregion
    }
}
