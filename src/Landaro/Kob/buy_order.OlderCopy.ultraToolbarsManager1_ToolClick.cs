/*
 * Handles every toolbar command of the purchase screen in one event handler that compares the
 * lower-cased tool key with fixed strings and runs one branch. Adding picks a supplier in a search
 * dialog, builds a temporary purchase header from that supplier's row with currency, VAT and
 * payment defaults, then saves it and reloads it for editing. Booking validates the lines, asks
 * for invoice data, saves the header and books it inside a tracked transaction, then updates stock
 * summaries and prints. After that it copies lines to projects or work orders, each line in its
 * own transaction. The status commands save the header, ask a status-change method whether the
 * change is allowed, and on success write the new status into the bound row and save again. All
 * branches share the header data set _dsBilag and its binding _bsHoved, the grid gridBilag, the
 * tab control mcTab and the connection wrapper opened at the start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using static Landaro.Reports.EditReport;
using Landaro.ThirdParty.Reeft;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using SplashScreen;
using MenuToolLib;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
using FakPrompt = Landaro.Shared_forms.FakPrompt;
using DocumentsHistory = Landaro.Shared_forms.DocumentsHistory;
namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        /// <summary>
        /// Handles every toolbar command on the purchase screen; the tool key is lower-cased and
        /// matched against fixed strings, so a renamed key in the toolbar designer silently stops
        /// its branch from running.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // An open line edit template is cancelled first so that no half-edited line is saved
            // by the header saves that several branches do next.
            if (rowEditTemplateLine.IsShown)
                buCancel.PerformClick();

            // One connection wrapper is shared by all branches; its adapter and connection are
            // passed to the data helpers and to booking, and it is disposed when the handler
            // returns.
            using (db_conn cls = new db_conn(this.Name))
            {


            //***************
            // * Add
            // * *************
            if (e.Tool.Key.ToLower() == "add")
            {
                // While the supplier picker is open, the listed tools are disabled and none are
                // enabled; the cancel path further down turns them back on, so both lists must be
                // kept in step.
                MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|orderflow", ultraToolbarsManager1);
                // The line grid is disabled while the supplier picker is open, and neither the OK
                // path nor the cancel path below enables it again in this handler, so its later
                // state is set by whatever code loads or resets the document.
                gridLines.Enabled=false;
                // The picker is set up through its public fields before it is shown. It lists the
                // rows of _dtKreditor, and every cell read later through gridValgFrom.ActiveRow
                // must exist as a column of that table.
                SelectSearchFromGridForm_3 frm =new SelectSearchFromGridForm_3();
                frm._dtValgFra = _dtKreditor;
                // Each group of four settings names a column of _dtKreditor, its header text,
                // whether the search box filters on it and its width. The first four columns are
                // searchable. The fifth, Bynavn, is shown in the grid but is left out of the
                // search.
                frm._field1_name="KreditorNr";frm._field1_title="Kreditor Nr";frm._field1_search=true;frm._field1_width=100;
                frm._field2_name="Navn";frm._field2_title="Navn";frm._field2_search=true;frm._field2_width=195;
                frm._field3_name="Telefon";frm._field3_title="Telefon";frm._field3_search=true;frm._field3_width=100;
                frm._field4_name="Adresse1";frm._field4_title="Adresse";frm._field4_search=true;frm._field4_width=195;
                frm._field5_name="Bynavn"; frm._field5_title = "By"; frm._field5_search = false; frm._field5_width = 94;
                // The search box starts empty and the search method follows the general F5
                // setting, so the picker opens with no search text and uses the user's usual
                // matching mode. empty_grid is set to false before the dialog opens.
                frm.tbx_search_col1.Text="";
                frm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                frm.empty_grid = false;
                // ShowDialog blocks until the picker closes. Only OK goes on to build a header,
                // and every later read goes through gridValgFrom.ActiveRow, so an OK result is
                // expected to leave a supplier row active in the picker.
                DialogResult dr=frm.ShowDialog();
                if (dr==DialogResult.OK)
                {
                    // Tab 1 holds the document and tab 2 its related view; both are enabled only
                    // once a supplier has been chosen.
                    if (mcTab.SelectedTab.Index != 1)
                    {
                        mcTab.Tabs[1].Enabled=true;
                        mcTab.SelectedTab = mcTab.Tabs[1];
                        mcTab.ActiveTab = mcTab.Tabs[1];
                        // Tab 2 is enabled only inside this check. If tab 1 was already selected
                        // when the picker returned, tabs 1 and 2 keep whatever enabled state they
                        // had before.
                        mcTab.Tabs[2].Enabled = true;
                    }
                    // The list tab is locked while a new document is open, so the user cannot
                    // switch to another header before this one is saved.
                    mcTab.Tabs[0].Enabled=false;

                    //Show konto note if exist
                    if (frm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                    {
                        // The note, the supplier number and the supplier name are handed to the
                        // desktop alert so that it shows the note for this supplier. The alert can
                        // still be open later, which is why the booking path and the cancel path
                        // close any open alert windows.
                        string popupnotat = frm.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                        string konto_nr = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                        string konto_navn = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                        GlobalFunctionsFunc.CreatePopUpKreditor(ultraDesktopAlert1, popupnotat, konto_nr, konto_navn);
                    }

                    //Bilagstype*****************************************
                    //***************************************************
                    bilagstype = 4; //OBS bilagstype skal være sat inden det næste kaldes
                    // Every case draws from the same "Temp"/"Køb" number series, so the temporary
                    // number does not depend on the type; the booked invoice number is drawn later
                    // from a separate series.
                    switch (bilagstype)
                    {
                        // bilagstype is set to 4 just above, so only case 4 runs here. A value
                        // outside 0 to 5 would match no case and leave the form field BilagsNr
                        // holding its previous number.
                        case 0:
                            //Indkøbsordre**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                        case 1:
                            //Indkøbstilbud**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                        case 2:
                            //Indkøbsning**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                        case 3:
                            //Indkøbsbestilling**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                        case 4:
                            //Indkøbssedel**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                        case 5:
                            //Indkøbssedel**
                            BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb"); break;
                    }
                    //***************************************************
                    DataRow dr1 = _dsBilag.Tables["PurchTable_TMP"].NewRow();
                    // The new header starts unlocked, dated today, and filled from the supplier
                    // row chosen in the picker; the picker grid must supply every column read here
                    // or the cell lookup throws.
                    dr1["Company"] = GlobalVar.ActiveId;
                    // BilagsType and BilagsNr tie the new row to the temporary number just drawn.
                    // Company takes the active company id, so a header is always created for the
                    // company that is active when Add is pressed.
                    dr1["BilagsType"] = bilagstype;
                    dr1["BilagsNr"] = BilagsNr;

                    dr1["Locked"] = false;
                    dr1["LockedBy"] = "";

                    // The three document dates keep only the date part of the current time.
                    // DataRow looks up a column name without regard to case when there is no exact
                    // match, so unless the table has both spellings, the due-date column written
                    // here is the same one the payment block overwrites below.
                    dr1["BilagsDato"] = DateTime.Now.Date;
                    dr1["ForFaldsDato"] = DateTime.Now.Date;
                    dr1["LeveringsDato"] = DateTime.Now.Date;

                    // The invoice-party fields go through ToString, which turns a DBNull cell into
                    // an empty string. Missing supplier data is therefore stored as "" on the
                    // header, not as null, unlike the raw values copied further down.
                    dr1["FakKundeNr"] = frm.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                    dr1["FakKundeNavn"] = frm.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                    dr1["FakKundeAtt"] = frm.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                    dr1["FakKundeAdr1"] = frm.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                    dr1["FakKundeAdr2"] = frm.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                    dr1["FakKundePostNr"] = frm.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                    dr1["FakKundeBy"] = frm.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                    // The stored country is the name looked up from the supplier's country code,
                    // not the code itself.
                    dr1["FakKundeLand"] = DBLandFunc.get_county_name(frm.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                    dr1["FakKundeGruppe"] = frm.gridValgFrom.ActiveRow.Cells["Gruppe"].Value.ToString();
                    // The supplier's finance account and invoice dimension start empty. The
                    // supplier's own dimension is copied separately into Dim near the end of the
                    // row.
                    dr1["KreditorFinansKonto"] = "";
                    dr1["FakKundeDim"] = "";

                    // Delivery address fields start empty; only the invoice party is taken from
                    // the supplier.
                    dr1["LevKundeNr"] = "";
                    dr1["LevKundeNavn"] = "";
                    dr1["LevKundeAtt"] = "";
                    dr1["LevKundeAdr1"] = "";
                    dr1["LevKundeAdr2"] = "";
                    dr1["LevKundePostNr"] = "";
                    dr1["LevKundeBy"] = "";
                    dr1["LevKundeGruppe"] = 0;

                    dr1["Levering"] = "";

                    dr1["OrdreNr"] = 0;

                    // An empty supplier currency falls back to the company's standard currency.
                    _valuta_label = frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "" ? frm.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() : GlobalVar.ActiveStdValuta;
                    // These defaults, rate 100 and factor 1, are passed into the lookup and stay
                    // in place if the currency is not found; the rate is quoted per 100 units, so
                    // 100 means one unit equals one unit of the home currency.
                    _valuta_Kurs = (decimal)100.00;
                    _valuta_KursDecimal = (decimal)1.00;
                    // The currency table is passed in and also comes back through an out argument,
                    // so _dtValuta can refer to a different table after this call. The rate and
                    // factor fields hold whatever the lookup assigns to them.
                    GlobalFunctionsFunc.ExistValutaGetKurs(_valuta_label, _dtValuta, out _dtValuta, out _valuta_Kurs, out _valuta_KursDecimal);

                    // The looked-up label and rate are copied to kurs_label, kurs,
                    // _kreditorValuta, the invoice currency box and the header's Valuta and Kurs
                    // columns. The header and the form's currency fields therefore start out in
                    // agreement.
                    kurs_label = _valuta_label;
                    kurs = _valuta_Kurs;
                    tbValutaInvoice.Text = _valuta_label;
                    _kreditorValuta = _valuta_label;
                    dr1["Valuta"] = _valuta_label;
                    dr1["Kurs"] = _valuta_Kurs;
                    // The price and total column captions carry the currency label, for example
                    // "Pris (EUR)", so the grid shows which currency line amounts are in.
                    gridLines.DisplayLayout.Bands[0].Columns["Pris"].Header.Caption = "Pris (" + _valuta_label + ")";
                    gridLines.DisplayLayout.Bands[0].Columns["Ialt"].Header.Caption = "I alt (" + _valuta_label + ")";

                    int icreditors_stdmomskode = (int)GlobalVar.ActiveStdMomsKode;
                    // StdMomsKtoNr takes the company's standard VAT code. MomsKode below takes the
                    // supplier's own code from the picker, so a header can carry two different VAT
                    // codes.
                    dr1["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    int i= 0;
                    decimal dtax_rate_pct = (decimal)0.00, dtax_free_rate_pct = (decimal)0.00;
               
                    // A missing or non-numeric VAT code parses to 0, which stores a null VAT code
                    // and a 0 % rate.
                    int.TryParse(frm.gridValgFrom.ActiveRow.Cells["vat_code"].Value.ToString(), out i);
                    // Only a positive number counts as a usable code. For example, a cell holding
                    // "25" gives i = 25 and MomsKode 25, while "" or "-3" gives i of 0 or -3 and
                    // stores DBNull.
                    if (i > 0)
                        dr1["MomsKode"] = i;
                    else
                        dr1["MomsKode"] = DBNull.Value;
                    //moms pct

                    if (i > 0)
                    {
                        // Only the first matching tax row is used; the tax-free rate is read but
                        // not written to the header.
                        DataTable dt_tax = db_tax_code_func.get_tax_code_by_id(i, cls.da);
                        // The tax lookup goes through the shared adapter cls.da. A code with no
                        // matching row falls to the else below and gets a 0 % rate, while MomsKode
                        // keeps the code.
                        if (dt_tax.Rows.Count > 0)
                        {
                            // The stored rate is turned into text and parsed back with the current
                            // culture. If parsing fails, decimal.TryParse sets the result to 0, so
                            // an unreadable rate stores 0 % on the header.
                            decimal.TryParse(dt_tax.Rows[0]["vat_rate"].ToString(), out dtax_rate_pct);
                            dr1["MomsPct"] = dtax_rate_pct;

                            decimal.TryParse(dt_tax.Rows[0]["vat_free_rate"].ToString(), out dtax_free_rate_pct);
                        }
                        else
                            dr1["MomsPct"] = (decimal)0.00;
                    }
                    else
                        dr1["MomsPct"] = (decimal)0.00;
                    //betaling
                    try
                    {
                        string betkode = "";
                        DateTime duedate = DateTime.Today;
                          // int.Parse throws on an empty or null payment code; the catch below
                          // then stores -1 with an empty text and a due date of today.
                          int ibetalingshode = int.Parse(frm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                          // get_payment_text looks up the text for the payment code in
                          // _dtBetaling. The number and its text are then written to the header as
                          // a pair.
                          betkode = global.get_payment_text(ibetalingshode, _dtBetaling);

                          // This cast unboxes the cell value, so the cell must hold a boxed int.
                          // Any other numeric type or a string throws here even though int.Parse
                          // above succeeded, and the catch then replaces all three payment values.
                          dr1["BetalBetNr"] = (int)frm.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value;
                          dr1["BetalBetTxt"] = betkode;
                        // The due date is worked out from the payment terms counted from today,
                        // not from the document date.
                        dr1["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(ibetalingshode, DateTime.Today);
                    }
                    catch
                    {
                        // The catch stores -1 as the payment number, an empty text and today as
                        // the due date. Booking checks the payment combo box separately and
                        // refuses terms that do not work.
                        dr1["BetalBetNr"] = -1;
                        dr1["BetalBetTxt"] = "";
                        dr1["ForfaldsDato"] = DateTime.Today;
                    }
                    // All amount, discount, freight, VAT and weight fields start at zero because
                    // the new header has no lines yet.
                    dr1["Subtotal"] = (decimal)0.00;
                    dr1["BundRabatPct"] = (decimal).0;
                    dr1["Fragt"] = (decimal).0;
                    dr1["Momspligtigt"] = (decimal).0;
                    dr1["Moms"] = (decimal).0;
                    dr1["Ialt"] = (decimal).0;
                    dr1["Alfa1"] = "";
                    dr1["Alfa2"] = "";
                    dr1["Alfa3"] = "";
                    dr1["Weight"] = (decimal)0.00;
                    dr1["TransaktionsArt"] = "F";
                    dr1["TransportMaade"] = "";
                    dr1["ProjNr"] = 0;
                    dr1["KontantRabat"] = (decimal).0;
                    dr1["EkspNr"] = "";
                    dr1["Kasse"] = "";
                    dr1["PBSNr"] = "";

                    // EDato keeps the full current date and time, unlike the three document dates
                    // above, which keep only the date.
                    dr1["EDato"] = System.DateTime.Now;
                    dr1["PDFEmail"] = "";
                    dr1["Betalingskontrol"] = "";
                    dr1["FIK_ID"] = "";
                    // The EAN and bank values are copied as raw cell values, so DBNull passes
                    // through unchanged instead of becoming an empty string.
                    dr1["EANNr"] = frm.gridValgFrom.ActiveRow.Cells["EANNr"].Value;
                    dr1["EANKontakt"] = frm.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value;

                    dr1["added_from"] = 0;

                    bool bPDFViaEmail = false;
                    dr1["PDFViaEmail"] = bPDFViaEmail;

                    // A new document is marked as created on this screen and starts in the first
                    // purchase status.
                    PurchOrdreCreatedFrom createfrom = PurchOrdreCreatedFrom.created_in_KOB;
                    dr1["CreatedFrom"] = (int)createfrom;

                    PurchStatus ordre_status = PurchStatus.Tilbud;
                    // The status text and its id come from the same enum value, so the two columns
                    // agree on a new header. The text is the enum's description.
                    dr1["OrdreStatus"] = SystemEnums.GetDescription(ordre_status);
                    dr1["OrdreStatus_id"] = (int)ordre_status;
                    dr1["BankNavn"] = frm.gridValgFrom.ActiveRow.Cells["BankNavn"].Value;
                    dr1["BankRegNr"] = frm.gridValgFrom.ActiveRow.Cells["BankRegNr"].Value;
                    dr1["BankKontoNr"] = frm.gridValgFrom.ActiveRow.Cells["BankKontoNr"].Value;
                    dr1["BankIBAN"] = frm.gridValgFrom.ActiveRow.Cells["BankIBAN"].Value;
                    dr1["BankSWITFT"] = frm.gridValgFrom.ActiveRow.Cells["BankSWITFT"].Value;
                    dr1["BankOcrArtId"] = frm.gridValgFrom.ActiveRow.Cells["BankOcrArtId"].Value;
                    dr1["BankCreditorNoOCR"] = frm.gridValgFrom.ActiveRow.Cells["BankCreditorNoOCR"].Value;
                    bool bkreocrline = false;
                    // A value that cannot be parsed leaves the OCR-line flag false.
                    bool.TryParse(frm.gridValgFrom.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out bkreocrline);
                    // bool.TryParse accepts only the words true and false, in any case. A cell
                    // holding "True" stores true, while a cell holding "1" or a DBNull cell (whose
                    // text is "") stores false.
                    dr1["BankOcrLinje"] = bkreocrline;
                    dr1["RoundingAmount"] = (decimal)0.00;
                    int order_processing = 0;
                    dr1["order_processing"] = order_processing;

                    dr1["Dim"] = frm.gridValgFrom.ActiveRow.Cells["Dim"].Value;

                    // The row is added before the grid activates its last row, which relies on the
                    // new row showing at the end of the bound grid.
                    _dsBilag.Tables["PurchTable_TMP"].Rows.Add(dr1);
                    // The new last grid row is made active and selected before the save, so that
                    // the following save and the reload act on the header just added, not on the
                    // row that was active before.
                    gridBilag.Rows[gridBilag.Rows.Count - 1].Activate();
                    gridBilag.Rows[gridBilag.Rows.Count - 1].Selected = true;
                    gridBilag.Refresh();
                    // update
                    int irdo = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                    // The reload after the save puts the new header into edit mode.
                    IndlaesBilag();
                }
                else
                {
                    // The cancel path restores the toolbar in the state it had before "add" and
                    // closes any supplier note alert that is still showing.
                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", ultraToolbarsManager1);

                    if (ultraDesktopAlert1.HasOpenWindows)
                        ultraDesktopAlert1.CloseAll();

                    // Returning to the list tab also disables the document tabs, which undoes what
                    // the OK path enabled.
                    if (mcTab.SelectedTab.Index != 0)
                    {
                        mcTab.Tabs[1].Enabled = false;
                        mcTab.Tabs[2].Enabled = false;
                        mcTab.Tabs[0].Enabled = true;
                        mcTab.SelectedTab = mcTab.Tabs[0];
                        mcTab.ActiveTab = mcTab.Tabs[0];
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "indlæs")
            {
                // This command only calls IndlaesBilag, the same load that ends the add path after
                // the new header is saved.
                IndlaesBilag();
            }
            else if (e.Tool.Key.ToLower() == "udlæs")
            {
                // The argument true is passed on unchanged to UdLaesBilag.
                UdLaesBilag(true);
            }
            else if (e.Tool.Key.ToLower() == "book")
            {
                // Booking runs only for invoice types 4 and above; for other types the command
                // does nothing.
                if (bilagstype >= 4) //invoice order
                {
                    // The booking errors and the project/work-order errors are collected
                    // separately; booking errors are shown first and hide the other list.
                    error_msg_sb = new List<string>();
                    // Both message lists are created fresh for each booking, so messages from an
                    // earlier booking on this form do not show up again.
                    error_msg_pl = new List<string>();
                    bool bbook_ok = false;
                    // Validate_InvoiceLines sets these two flags by ref. After a successful
                    // booking they decide whether the project loop, the work-order loop, both or
                    // neither run, and which message text the user sees.
                    bool bcreate_projl = false, bcreate_awo=false;
                    // This local BilagsNr hides the form field of the same name for the rest of
                    // the booking block. The invoice number drawn below therefore does not change
                    // the form's BilagsNr field.
                    int BilagsNr = 0;
                    string eksterntbilagsnr = "";
                    DateTime lpost_date = GlobalVar.WorkDate;
                    // With no active grid row nothing is validated or booked. The message step at
                    // the end still runs, finds both lists empty and shows nothing.
                    if (gridBilag.ActiveRow != null)
                    {
                        
                        // Validation also reports through the two ref flags whether booked lines
                        // must then be passed on to projects or work orders.
                        if (Validate_InvoiceLines(true, ref bcreate_projl, false, ref bcreate_awo))
                        {
                            bbook_ok = false;

                            // A value that cannot be parsed leaves the post date at the work date
                            // from the start of the method.
                            int thv_id = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out thv_id);
                            // thv_id is the temporary header's id and BilagsNr1 its temporary
                            // number. Both are passed to the booking call, which receives the new
                            // invoice number as a separate argument.
                            int BilagsNr1 = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr1);
                            int ibilagstype1 = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out ibilagstype1);
                            int payment_code = -1; int.TryParse(gridBilag.ActiveRow.Cells["BetalBetNr"].Value.ToString(), out payment_code);
                            DateTime.TryParse(gridBilag.ActiveRow.Cells["BilagsDato"].Value.ToString(),out lpost_date);
                            // kre_navn takes FakKundeNr, the supplier number, and is used only as
                            // an argument to the invoice prompt.
                            string kre_navn = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                            eksterntbilagsnr = "";
                            // eksterntbilagsnr is copied from the external-number box before the
                            // prompt opens. The prompt's value is later written back to the box
                            // but not to this local, so project and work-order lines get the
                            // external number as it was before the prompt.
                            eksterntbilagsnr  = tbEksterntBilagsNr.Text;
                            this.Text = _thisFormText;
                            this.Tag = form_tools.UnikFormStamp().ToString();

                            // Booking is refused when the system journal does not allow posting;
                            // the error stops every later step.
                            if (!BookingFuncs.SysKladdeBookAllowed(true))
                                error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Fejl i systemkladde, mangler tilladelse til bogføring, kontakt din Landaro forhandler", error_msg_sb);

                            // Each later stage checks error_msg_sb.Count again. A message added at
                            // any point stops the remaining stages, while the collected messages
                            // are still shown at the end of the command.
                            if (error_msg_sb.Count == 0)
                            {
                                // bilagstype is forced to 4 here, so only the invoice case can
                                // run, whatever the active row holds.
                                bilagstype = 4;
                                switch (bilagstype)
                                {
                                    case 0:
                                        //Indkøbsordre***
                                        break;
                                    case 1:
                                        //Indkøbstilbud**
                                        break;
                                    case 2:
                                        //Indkøbsning****
                                        break;
                                    case 3:
                                        //Indkøbsbestilling**
                                        break;
                                    case 4:
                                        //Indkøbssedel***
                                        // Faktura
                                        
                                        BilagsNr = 0;
                                        // The document date is the BilagsDato parsed from the
                                        // active grid row, not the date box on the form.
                                        DateTime dBilagsDato=lpost_date;
                                        // The due date falls back to today when the form field
                                        // cannot be parsed; it is recalculated just below from the
                                        // payment terms.
                                        DateTime dForfaldsDato = DateTime.Today; DateTime.TryParse(cbForfald.Value.ToString(),out dForfaldsDato);

                                        // A missing selected payment row throws, and the catch
                                        // records the same message, so a bad or empty selection
                                        // always blocks booking.
                                        try { if (!GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString())) error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb); }
                                        catch { error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Den valgte betalingsbetingelse virker ikke! Vælg en anden og prøv igen!", error_msg_sb); }
                                        // The cast needs the Nr cell of the selected payment row
                                        // to hold a boxed int. A missing selected row or another
                                        // type throws, and the catch adds a message that stops
                                        // booking.
                                        try { dForfaldsDato = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, dBilagsDato); }
                                        catch { error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Fejl i beregning af forfaldsdato med den valgte betalingsbetingelse! Vælg en anden og prøv igen!", error_msg_sb); }

                                        // The invoice prompt opens only when both payment checks
                                        // passed. Otherwise nothing is saved and the collected
                                        // messages are shown when the command ends.
                                        if (error_msg_sb.Count == 0)
                                        {
                                        bbook_ok = false;
                                        // The prompt shows the form totals as read from the text
                                        // boxes; text that cannot be parsed shows as 0.
                                        FakPrompt_3 fpfrm = new FakPrompt_3(null,null,kre_navn);
                                        // The prompt starts with the post date, the computed due
                                        // date, the form's external number and payment selection,
                                        // and the same payment table as the form, so its combo box
                                        // offers the same choices.
                                        fpfrm.cbBilagsDato.Value = dBilagsDato;
                                        fpfrm.cbForfald.Value = dForfaldsDato;
                                        fpfrm.tbEksterntBilagsNr.Value = tbEksterntBilagsNr.Value;
                                        fpfrm.cb_PrintFak.CheckState = CheckState.Unchecked;
                                        fpfrm.cbBetaling.DataSource = _dtBetaling;
                                        fpfrm.cbBetaling.DisplayMember = "Tekst";
                                        fpfrm.cbBetaling.ValueMember = "Nr";
                                        fpfrm.cbBetaling.Value = cbBetaling.Value;
                                        fpfrm.tbNextFakNumber.ReadOnly=true;
                                        // The next invoice number is read-only and 0, so the
                                        // number comes from the series below unless the prompt
                                        // changes it.
                                        fpfrm.tbNextFakNumber.Value = 0;
                                        fpfrm.cb_PrintFak.Checked = false;
                                        // The print box ends ticked only when the creditor setting
                                        // asks for it, and the user can still change it. Its state
                                        // is read again after the commit to decide whether reports
                                        // are printed, which is why the prompt is kept until the
                                        // end of this case.
                                        if (creditor_settings.print_invoice_checked_by_default) fpfrm.cb_PrintFak.Checked = true;

                                        decimal decNetto = (decimal).00, decSlutrabat = (decimal).00, decGebyr = (decimal).00, decMomspligtig = (decimal).00, decMoms = (decimal).00, decTotal = (decimal).00;
                                        // The totals are parsed from formatted text using the
                                        // current culture. For example, "1.234,50" under a Danish
                                        // culture becomes 1234.50. Text the culture cannot read
                                        // becomes 0.
                                        decimal.TryParse(tbSubtotal.Text, out decNetto);
                                        decimal.TryParse(tbBundRabatPct.Text, out decSlutrabat);
                                        decimal.TryParse(tbFragt.Text, out decGebyr);
                                        decimal.TryParse(tbMomspligtigt.Text, out decMomspligtig);
                                        decimal.TryParse(tbMoms.Text, out decMoms);
                                        decimal.TryParse(tbTotal.Text, out decTotal);

                                        fpfrm.tbNetto.Value = decNetto;
                                        fpfrm.tbSlutrabat.Value = decSlutrabat;
                                        fpfrm.tbGebyr.Value = decGebyr;
                                        fpfrm.tbMomspligtig.Value = decMomspligtig;
                                        fpfrm.tbMoms.Value = decMoms;
                                        fpfrm.tbAmountTotal.Value = decTotal;
                                        // The supplier invoice total starts equal to the computed
                                        // total; the prompt's rounding value is the gap between
                                        // them.
                                        fpfrm.tbLevFakturaTotal.Value = decTotal;
                                        fpfrm.Text = "Faktura informationer";
                                        // Only OK goes on to save and book. Any other result
                                        // reaches the else that sets bbook_ok to true, which skips
                                        // the project and work-order step without adding any
                                        // message.
                                        DialogResult dr = fpfrm.ShowDialog();

                                        if (dr == DialogResult.OK)
                                        {
                                            // These two flags tell the catch how far the work got.
                                            // Before tracking there is nothing to undo. After
                                            // tracking a rollback is needed. After the commit the
                                            // invoice stays booked and only a follow-up message is
                                            // recorded.
                                            bool btracking = false, bcommitted = false;
                                            try
                                            {
                                                bbook_ok = false;
                                                // The values chosen in the prompt are written back
                                                // to the form before the header is saved, so the
                                                // saved header carries them.
                                                cbBilagsDato.Value = fpfrm.cbBilagsDato.Value;
                                                cbBetaling.Value = fpfrm.cbBetaling.Value;
                                                // The due date is worked out again from the chosen
                                                // payment terms, counted from the chosen document
                                                // date. If DateTime.Parse cannot read the date box
                                                // text it throws before tracking starts, and the
                                                // catch records a prompt error.
                                                cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                                                // The delivery date is set to the chosen document
                                                // date, so the saved header's document and delivery
                                                // dates match.
                                                cbLevDato.Value = cbBilagsDato.Value;
                                                tbEksterntBilagsNr.Value = fpfrm.tbEksterntBilagsNr.Value;
                                                
                                                // Rounding is subtracted from the shown total; for
                                                // example a total of 1,000.00 with rounding 0.25
                                                // shows 999.75 and a round field of -0.25.
                                                decimal drounding=(decimal).0; decimal.TryParse(fpfrm.tbAfrunding.Value.ToString(), out drounding);
                                                if (drounding != (decimal).00)
                                                {
                                                    decTotal = decTotal + (drounding * -1);
                                                    // The value passed to string.Format is already a
                                                    // formatted string, so the F2 format has no effect.
                                                    // The "#,##0.00" pattern alone decides the text, for
                                                    // example "1.234,75" under a Danish culture.
                                                    tbTotal.Text = string.Format("{0:F2}", decTotal.ToString("#,##0.00"));
                                                    decimal dtrond1 = drounding * -1;
                                                    tbRound.Text = string.Format("{0:F2}", dtrond1.ToString("#,##0.00"));
                                                }

                                                // The header is saved before tracking starts, so
                                                // this save is not part of the booking transaction
                                                // and stays even if booking is rolled back.
                                                BilagsNr = (int)fpfrm.tbNextFakNumber.Value;
                                                //Update head record
                                                int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                                                // From here every path ends in either a commit or a
                                                // rollback. It commits after a successful booking
                                                // and rolls back on a failed booking, on an invoice
                                                // number of 0 or less, or in the catch while
                                                // btracking is true.
                                                BookingFuncs.StartTracking();
                                                btracking = true;

                                                // A number of 0 or less means none was given, so one
                                                // is drawn inside the tracked transaction; if that
                                                // also gives 0 or less, the transaction is rolled
                                                // back.
                                                if (BilagsNr <= 0)
                                                    BilagsNr = BookingFuncs.NummerSerie_Next_No_TA("Faktura", "Køb");
                                                if (BilagsNr > 0)
                                                {
                                                    //book invoice this.
                                                    BookingFuncs func = new BookingFuncs();
                                                    // The booking call fills dt_ret and t_purch_head_id
                                                    // by ref. t_purch_head_id, the id of the booked
                                                    // purchase head, is then used to read back its lines
                                                    // and to print the invoice.
                                                    DataTable dt_ret = new DataTable();
                                                    int t_purch_head_id = 0;

                                                    // On failure the booking call adds its reasons to
                                                    // error_msg_sb, and the transaction is rolled back
                                                    // below.
                                                    if (func.book_purch_invoice(thv_id, ibilagstype1, BilagsNr, BilagsNr1, false, false, drounding, ref dt_ret, true, ref t_purch_head_id, ref error_msg_sb,cls.da,cls.cn))
                                                    {
                                                        // bbook_ok is false on success here and true on
                                                        // failure; the later project and work-order step
                                                        // runs only while it is false.
                                                        BookingFuncs.CommitTransAction();
                                                        // bcommitted is set right after the commit. An
                                                        // exception in the stock, print or message steps
                                                        // below is then recorded as a follow-up failure, and
                                                        // the catch does not try to roll back a booking that
                                                        // is already committed.
                                                        bcommitted = true;
                                                        bbook_ok = false;
                                                        // The supplier note alert opened by the add path is
                                                        // closed once the invoice is booked.
                                                        if (ultraDesktopAlert1.HasOpenWindows)
                                                            ultraDesktopAlert1.CloseAll();

                                                        // Lines are sorted by item number so that each stock
                                                        // item's summary is rebuilt once, even when the item
                                                        // is on several lines.
                                                        DataTable dt_purchline = db_purchase_func.get_PurchLine_on_head_id(t_purch_head_id,cls.da);
                                                        // The stock update reads the lines back from the
                                                        // booked head, not from the screen's temporary
                                                        // lines, and sorts them ascending by VareNr so that
                                                        // equal item numbers sit next to each other.
                                                        dt_purchline = BookingFuncs.resort(dt_purchline, "VareNr","ASC");
                                                        // varenr_old starts empty, so the first invoice line
                                                        // with a non-empty item number triggers an update.
                                                        // For example, sorted lines A, A, B update A once
                                                        // and B once, and a non-invoice line between them
                                                        // does not reset the comparison.
                                                        string varenr_old = "", varenr_new="";
                                                        foreach (DataRow dr1 in dt_purchline.Rows)
                                                        {
                                                            FakturaLineTypes ilinietype = 0;
                                                            int iltype = -1;
                                                            // A type that cannot be read parses to 0 and is cast
                                                            // to FakturaLineTypes without a range check. Only
                                                            // lines that compare equal to FakturaLinie take part
                                                            // in the stock update.
                                                            int.TryParse(dr1["LinieType"].ToString(), out iltype);
                                                            ilinietype = (FakturaLineTypes)iltype;

                                                            if (ilinietype == FakturaLineTypes.FakturaLinie)
                                                            {
                                                                varenr_new="";
                                                                varenr_new = dr1["VareNr"].ToString();
                                                                if (varenr_new != varenr_old)
                                                                {
                                                                    // varenr_old is updated before the stock code is
                                                                    // checked. An item whose stock code is skipped still
                                                                    // counts as seen, so its other lines are not looked
                                                                    // at again.
                                                                    varenr_old=dr1["VareNr"].ToString();
                                                                    Lagerkoder ilagerkode = 0;
                                                                    int il = -1;
                                                                    int.TryParse(dr1["Lagerkode"].ToString(), out il);
                                                                    ilagerkode = (Lagerkoder)il;
                                                                    // Only normal stock items and the one other listed
                                                                    // stock code update the inventory summary; other
                                                                    // stock codes are skipped.
                                                                    if (ilagerkode == Lagerkoder.Normal || ilagerkode == Lagerkoder.TilsalgEtter)
                                                                    { 
                                                                       module_functions.update_invensum_from_inven_transactions_one_product(varenr_new, cls.da, false);
                                                                    }
                                                                }
                                                             }
                                                        }

                                                        DBReports dtDRep = new DBReports();
                                                        DataTable dt_reports = new DataTable();
                                                        bool bprint = false;
                                                        string language = "dk";
                                                        // The report detail uses the report name
                                                        // KreditorFakKre, the forced bilagstype, group 2 and
                                                        // the language "dk". GetSystemFileReportToPrint
                                                        // returns the configured reports, and the loop below
                                                        // handles them one row at a time.
                                                        ReportDetail rdetail = new ReportDetail(null, "KreditorFakKre", bilagstype, null, 2, language);
                                                        dt_reports = dtDRep.GetSystemFileReportToPrint(rdetail.DocumentType, rdetail.ReportType, rdetail.ReportGroup);
                                                        // Printing happens only when the prompt's print box
                                                        // was ticked; the output prompt is shown once for
                                                        // each configured report.
                                                        for (int irows = 0; irows < dt_reports.Rows.Count; irows++)
                                                        {
                                                            if (fpfrm.cb_PrintFak.CheckState == CheckState.Checked)
                                                            {
                                                                // Each configured report opens its own output
                                                                // prompt, preset with the report detail's copy
                                                                // count. The choice is stored in the static
                                                                // GlobalVar print settings, which keep their values
                                                                // after this handler returns.
                                                                PromptPrint frm = new PromptPrint(false);
                                                                frm.tbNumberOfCopies.Value = rdetail.NumCopies;
                                                                DialogResult therdpr = frm.ShowDialog();
                                                                if (therdpr == DialogResult.OK)
                                                                {
                                                                    GlobalVar.PrintOutputTo = frm.cbPrintTypeOutput.SelectedIndex;
                                                                    GlobalVar.PrintCopies = (int)frm.tbNumberOfCopies.Value;
                                                                }
                                                                else if (therdpr == DialogResult.Cancel)
                                                                {
                                                                    // Cancel stores -1 in the global print settings,
                                                                    // which skips printing; any other non-OK result
                                                                    // prints one copy to the first output.
                                                                    GlobalVar.PrintOutputTo = -1;
                                                                    GlobalVar.PrintCopies = -1;
                                                                }
                                                                else
                                                                {
                                                                    GlobalVar.PrintOutputTo = 0;
                                                                    GlobalVar.PrintCopies = 1;
                                                                }
                                                                frm.Dispose();

                                                                if (GlobalVar.PrintOutputTo > -1)
                                                                {
                                                                    ReportEditor rep = new ReportEditor(rdetail, false, false);
                                                                    // The booked head id and invoice number are printed,
                                                                    // using the copy count of the report row, not the
                                                                    // number entered in the prompt.
                                                                    rep.PrintPurchBilag(rdetail, t_purch_head_id, BilagsNr, (int)dt_reports.Rows[irows]["Numcopies"], "dk");
                                                                    // bprint becomes true once at least one report has
                                                                    // been sent to print. Its only use is to choose
                                                                    // which wording of the booked message is shown
                                                                    // below.
                                                                    bprint = true;
                                                                }
                                                            }
                                                        }
                                                        // After booking the screen goes back to the list tab
                                                        // with the document tabs disabled.
                                                        mcTab.Tabs[0].Enabled = true;
                                                        mcTab.Tabs[1].Enabled = false;
                                                        mcTab.Tabs[2].Enabled = false;
                                                        mcTab.SelectedTab = mcTab.Tabs[0];
                                                        mcTab.ActiveTab = mcTab.Tabs[0];

                                                        if (bprint)
                                                        {
                                                            // The message says which kind of line creation
                                                            // follows, so the user knows more processing runs
                                                            // after this dialog is closed.
                                                            if (bcreate_projl && !bcreate_awo)
                                                                MessageBox.Show("Indkøbsfaktura " + BilagsNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes projektlinjer fra dette indkøb", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else if (!bcreate_projl & bcreate_awo)
                                                                MessageBox.Show("Indkøbsfaktura " + BilagsNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes arbejdsordrelinjer fra dette indkøb", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else if (bcreate_projl && bcreate_awo)
                                                                MessageBox.Show("Indkøbsfaktura " + BilagsNr.ToString() + " bogført, og udskrevet til printer!\n\nEfterfølgende oprettes arbejdsordre og Projekt -linjer fra dette indkøb", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else
                                                                MessageBox.Show("Indkøbsfaktura " + BilagsNr.ToString() + " bogført, og udskrevet til printer!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                        else
                                                        {
                                                            // These four messages match the printed set above
                                                            // without the printer note. The two flags from
                                                            // validation choose whether the text also says that
                                                            // project lines, work-order lines or both will be
                                                            // created next.
                                                            if (bcreate_projl && !bcreate_awo)
                                                                MessageBox.Show(string.Format("Indkøbsfaktura {0} er bogført!\n\nEfterfølgende oprettes projektlinjer fra dette indkøb", BilagsNr.ToString()), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else if (!bcreate_projl && bcreate_awo)
                                                                MessageBox.Show(string.Format("Indkøbsfaktura {0} er bogført!\n\nEfterfølgende oprettes arbejdsordrelinjer fra dette indkøb", BilagsNr.ToString()), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else if (bcreate_projl && bcreate_awo)
                                                                MessageBox.Show(String.Format("Indkøbsfaktura {0} er bogført!\n\nEfterfølgende oprettes arbejdsordre og Projekt fra dette indkøb", BilagsNr.ToString()), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            else
                                                                MessageBox.Show(String.Format("Indkøbsfaktura {0} er bogført!", BilagsNr.ToString()), "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed booking is rolled back; bbook_ok set to
                                                        // true blocks the project and work-order step.
                                                        BookingFuncs.RollBackTracking();
                                                        bbook_ok = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // This message goes to the booking list, so it
                                                    // blocks the project and work-order step and is
                                                    // shown in place of any project errors.
                                                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i hentning af næste bilagsnummer!", error_msg_sb);
                                                    BookingFuncs.RollBackTracking();
                                                    bbook_ok = true;
                                                }
                                            }
                                            catch
                                            {
                                                // After a commit the invoice stays booked. The error
                                                // goes to the project list and bbook_ok stays false,
                                                // and because error_msg_sb is still empty, the
                                                // project and work-order step below still runs for
                                                // this booking.
                                                if (bcommitted)
                                                {
                                                    error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Indkøbsfaktura " + BilagsNr.ToString() + " er bogført, men efterfølgende opdatering eller udskrift fejlede!", error_msg_pl);
                                                    bbook_ok = false;
                                                }
                                                else
                                                {
                                                    // An exception before tracking began leaves nothing
                                                    // to roll back. The header save runs just before
                                                    // tracking, so whether the header was already saved
                                                    // depends on which step threw.
                                                    if (btracking)
                                                        BookingFuncs.RollBackTracking();
                                                    //Bilaget kunne ikke opdateres
                                                    error_msg_sb = GlobalFunctionsFunc.AddErrorMessage("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", error_msg_sb);
                                                    bbook_ok = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            bbook_ok = true;
                                        }
                                        // The invoice prompt is disposed only here, after the
                                        // print loop has read its print box. Disposing it earlier
                                        // would lose the state that decides whether anything is
                                        // printed.
                                        fpfrm.Dispose();
                                        }
                                        break;

                                    // Case 5 does nothing, and since bilagstype is forced to 4
                                    // above it is not reached.
                                    case 5:
                                        //Indkøbskreditnota**
                                        break;
                                }

                                // The steps below need a booking that succeeded with no errors.
                                if (!bbook_ok && error_msg_sb.Count == 0)
                                {
                                    //visningsrows
                                    int icurrindex = -1;
                                    // The row index to restore after reloading is one above the
                                    // current row, since the booked document leaves the list; the
                                    // first row gives -1.
                                    if (gridBilag.ActiveRow.VisibleIndex >= 1)
                                        icurrindex = gridBilag.ActiveRow.VisibleIndex - 1;
                                    else
                                        icurrindex = -1;

                                    // This tab reset repeats the one done right after the commit.
                                    // Running it here also covers a committed booking that threw
                                    // before reaching the first reset, because that case still
                                    // reaches this block.
                                    mcTab.Tabs[0].Enabled = true;
                                    mcTab.Tabs[1].Enabled = false;
                                    mcTab.Tabs[2].Enabled = false;
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];

                                    // The toolbar returns to its list state: adding, loading,
                                    // deleting, refreshing, closing and order flow enabled, and
                                    // booking, unloading and draft printing disabled. This matches
                                    // the cancel path of the add command.
                                    MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow", "book|udlæs|print draft", ultraToolbarsManager1);

                                    // Project lines are created from the in-memory purchase lines,
                                    // one transaction per line, so one failing line does not undo
                                    // the others.
                                    if (bcreate_projl)
                                    {
                                        int iproj_id = 0, iopgng_bilags_nr = 0, iart_id = 0, intensity1=0;
                                        
                                        // A new small wait form is stored in the shared
                                        // _runWaitForm field and shows progress per line while the
                                        // project lines are created.
                                        _runWaitForm = new CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                        //Create branch dt, dprojl dt and create project lines
                                        int icurr = 0;
                                        // This loop runs over the screen's in-memory PurchLine_TMP
                                        // rows, not over the booked lines read back for the stock
                                        // update.
                                        foreach (DataRow drpl in _dsLines.Tables["PurchLine_TMP"].Rows)
                                        {
                                            icurr++;
                                            _runWaitForm.settext1("Opretter projetlinjer - [ Behandler Linje " + icurr.ToString() + "/" + _dsLines.Tables["PurchLine_TMP"].Rows.Count + "]..", 100);

                                            try
                                            {
                                            int iarbj_proj_type = 0;
                                            int.TryParse(drpl["arbj_proj_type"].ToString(), out iarbj_proj_type);
                                            // Type 2 marks a line for a project; lines without a
                                            // project head id or an art id are skipped.
                                            if (iarbj_proj_type == 2)
                                            {
                                                // Both ids must be non-empty text. DBNull gives ""
                                                // and the line is skipped without a message, while
                                                // text that is present but not numeric parses to 0
                                                // and is passed on.
                                                if (drpl["Proj_hvd_id"].ToString() != "" && drpl["art_id"].ToString() != "")
                                                {
                                                    int.TryParse(drpl["Proj_hvd_id"].ToString(), out iproj_id);
                                                    int.TryParse(drpl["art_id"].ToString(), out iart_id);
                                                    int.TryParse(drpl["LinieType"].ToString(), out intensity1);
                                                    FakturaLineTypes lintensity1 = FakturaLineTypes.None;
                                                    lintensity1 = (FakturaLineTypes)intensity1;
                                                    // Only invoice lines, lines with no type and text
                                                    // lines are passed on.
                                                    if (lintensity1 == FakturaLineTypes.FakturaLinie || lintensity1 == FakturaLineTypes.None || lintensity1 == FakturaLineTypes.Tekstlinie)
                                                    {
                                                        // The project head is read by id without the shared
                                                        // adapter. A second call with id 0 gives the table
                                                        // that is passed as the project-lines argument to
                                                        // the creation call.
                                                        DataTable dtprojhand_tmp = DBProjbilagFunc.Get_ProjHvd_Tmp_ById(iproj_id);
                                                        DataTable dtprojl = DBProjbilagFunc.Get_Projlin_Tmp_ById(0);
                                                        // This assumes the project head exists; an empty
                                                        // table throws, and the line is recorded as failed.
                                                        int.TryParse(dtprojhand_tmp.Rows[0]["BilagsNr"].ToString(), out iopgng_bilags_nr);

                                                        bool btimeregfound = false;
                                                        // A new line table holding one row is built for
                                                        // every purchase line. Each call to
                                                        // CreateProjectLinesFromModule therefore creates the
                                                        // project lines for a single purchase line.
                                                        DataTable dtprojl_tmp1 = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                        dtprojl_tmp1.Clear();

                                                        DataRow drpl_new1 = dtprojl_tmp1.NewRow();
                                                        // Item number, text, quantity, delivery date and
                                                        // list price come from the purchase line. EkspNr
                                                        // holds the booked invoice number and KreBilagsNr
                                                        // the external number copied before the prompt.
                                                        drpl_new1["VareNr"] = drpl["VareNr"];
                                                        drpl_new1["LineType"] = (int)lintensity1;
                                                        drpl_new1["Tekst"] = drpl["Betegnelse"];
                                                        drpl_new1["Antal"] = drpl["Antal"];
                                                        drpl_new1["EkspNr"] = BilagsNr.ToString();
                                                        drpl_new1["KreBilagsNr"] = eksterntbilagsnr;
                                                        // The purchase price becomes the cost price; the
                                                        // project line's sale price comes from sales_price,
                                                        // or 0 if it is null.
                                                        drpl_new1["KostPris"] = drpl["Pris"] != DBNull.Value ? drpl["Pris"] : (decimal).00;
                                                        drpl_new1["lineDate"] = drpl["LeveringsDato"];
                                                        // A text line is turned into an invoice line under a
                                                        // finance item number: either the line's own item
                                                        // number, if that item exists and the setting is on,
                                                        // or the configured default; with no number it stays
                                                        // a text line.
                                                        if (lintensity1 == FakturaLineTypes.Tekstlinie)
                                                        {
                                                            string finans_no = "";
                                                            drpl_new1["Pris"] = drpl["sales_price"] != DBNull.Value ? drpl["sales_price"] : (decimal).00;
                                                            
                                                            // For example, with this setting on and VareNr "123"
                                                            // found as a product, finans_no is "123". If the
                                                            // product is not found, or the setting is off, the
                                                            // configured default is used. If that default is
                                                            // empty, the line keeps its own item number and
                                                            // stays a text line.
                                                            if (creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                            {
                                                                //check itemno if exist
                                                                string itemno = drpl["VareNr"].ToString();
                                                                DataTable dt = db_products_func.get_product_by_product_no(itemno, true, cls.da);
                                                                if (dt.Rows.Count > 0)
                                                                    finans_no = itemno;
                                                                else
                                                                    finans_no = creditor_settings.buy_book_item_no_finans_lines;
                                                            }
                                                            else
                                                                finans_no = creditor_settings.buy_book_item_no_finans_lines;

                                                            
                                                            if (finans_no != "")
                                                            {
                                                                drpl_new1["VareNr"] = finans_no;
                                                                drpl_new1["LineType"] =(int)FakturaLineTypes.FakturaLinie;
                                                            }
                                                        }
                                                        else
                                                            drpl_new1["Pris"] = drpl["sales_price"] != DBNull.Value ? drpl["sales_price"] : (decimal).00;

                                                        // Discount and margin are zeroed, so the project
                                                        // line carries the purchase price as cost and the
                                                        // sales price as price with no further adjustment.
                                                        drpl_new1["RabatPct"] = (decimal).00;
                                                        drpl_new1["avance"] = (decimal).00;
                                                        drpl_new1["list_price"] = drpl["list_price"] != DBNull.Value ? drpl["list_price"] : (decimal).00;

                                                        drpl_new1["art_id"] = iart_id;
                                                        // The note and the origin code "KO" tie the project
                                                        // line to this booked invoice number.
                                                        drpl_new1["note"] = "B:" + BilagsNr.ToString();
                                                        drpl_new1["came_from"] = "KO";
                                                        dtprojl_tmp1.Rows.Add(drpl_new1);
                                                        // AcceptChanges changes the new row's state from
                                                        // Added to Unchanged before the table is handed to
                                                        // the creation call. The row itself stays in the
                                                        // table.
                                                        dtprojl_tmp1.AcceptChanges();

                                                        try
                                                        {
                                                            SqlTracking.StartTracking();
                                                            // The call gets the project head, the lines table
                                                            // read for id 0, the single new line, the creditor
                                                            // source, the project's document number and id, and
                                                            // UseConnTransAction. The project lines are created
                                                            // while the tracking started just above is open.
                                                            if (GlobalFunctionsFunc.CreateProjectLinesFromModule(dtprojhand_tmp, dtprojl, dtprojl_tmp1, WorkOrdreCreatedFrom.SourceKreditor, iopgng_bilags_nr, iproj_id, SqlConnectTranactionsType.UseConnTransAction, ref btimeregfound, true)) // orderhead, intern order_no, work_order_id
                                                            {
                                                                SqlTracking.CommitTransAction();
                                                            }
                                                            else
                                                            {
                                                                // A false return rolls back only this line's
                                                                // transaction and records a message. The loop goes
                                                                // on with the next line, so earlier committed lines
                                                                // stay in place.
                                                                SqlTracking.RollBackTracking();
                                                                error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            SqlTracking.RollBackTracking();
                                                            error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                                        }
                                                    }
                                                }
                                            }
                                            }
                                            catch
                                            {
                                                // The outer catch handles failures before the
                                                // creation call, for example reading BilagsNr from
                                                // an empty project head table. It records the same
                                                // message as a failed creation.
                                                error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til projekt!", error_msg_pl);
                                            }
                                        }
                                        // The wait form is closed and disposed after all lines,
                                        // including the failed ones.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                    }

                                    // Work-order lines are handled after project lines, in a
                                    // separate loop over the same in-memory rows. arbj_proj_type 1
                                    // sends a line here and 2 sends it to the project loop, so a
                                    // line is handled by at most one of them.
                                    if (bcreate_awo)
                                    {
                                        _runWaitForm = new CWaitFormSmall();

                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);

                                        int iopghvd_id = 0, iopgng_bilags_nr = 0, iart_id=0;
                                        int intensity2 = -1;

                                        int icurr = 0;
                                        foreach (DataRow drpl in _dsLines.Tables["PurchLine_TMP"].Rows)
                                        {
                                            icurr++;
                                            _runWaitForm.settext1("Opretter arbejdsordre - [ Behandler Linje " + icurr.ToString() + "/" + _dsLines.Tables["PurchLine_TMP"].Rows.Count + "]..", 100);
                                            try
                                            {
                                                int iarbj_proj_type = 0;
                                                int.TryParse(drpl["arbj_proj_type"].ToString(), out iarbj_proj_type);
                                                // Type 1 marks a line for a work order; the head id
                                                // is the work order's id.
                                                if (iarbj_proj_type == 1)
                                                {
                                                    // Only the head id is required here. Unlike the
                                                    // project loop, no art id is checked or passed on.
                                                    if (drpl["Proj_hvd_id"].ToString() != "")
                                                    {
                                                        int.TryParse(drpl["Proj_hvd_id"].ToString(), out iopghvd_id);
                                                        int.TryParse(drpl["LinieType"].ToString(), out intensity2);
                                                        FakturaLineTypes lintensity2 = FakturaLineTypes.None;
                                                        lintensity2 = (FakturaLineTypes)intensity2;
                                                        if (lintensity2 == FakturaLineTypes.FakturaLinie || lintensity2 == FakturaLineTypes.None || lintensity2 == FakturaLineTypes.Tekstlinie)
                                                        {

                                                            bool t_is_work_order_on_tmp = false;
                                                            // The head and lines of the active work order are
                                                            // read for annex 0 and the given head id through the
                                                            // shared adapter. After an archive move both are
                                                            // read again.
                                                            DataTable dtoghvd_tmp = db_work_order_func.get_opghvd_tmp_on_annex_no(0, iopghvd_id, cls.da);
                                                            DataTable dtoglin_tmp = db_work_order_func.get_opglin_tmp_on_annex_no(0, iopghvd_id, cls.da);

                                                            // A work order that is only in the archive is moved
                                                            // back to active and its archive copy deleted, then
                                                            // reloaded; the mobile sync further down runs only
                                                            // for work orders that were active already.
                                                            if (dtoghvd_tmp.Rows.Count == 0)
                                                            {
                                                                DataTable dt_src = db_work_order_func.get_opghvd(0, iopghvd_id, cls.da);
                                                                if (dt_src.Rows.Count > 0)
                                                                {
                                                                    // The archive copy is deleted only when the move
                                                                    // reports success. The reads below run again either
                                                                    // way, so a failed move shows up as the not-found
                                                                    // message.
                                                                    if (DBOpgavebilagFunc.Move_archive_to_active(iopghvd_id))
                                                                        DBOpgavebilagFunc.SletArkivBilagOpgave(0, iopghvd_id);

                                                                    dtoghvd_tmp = db_work_order_func.get_opghvd_tmp_on_annex_no(0, iopghvd_id, cls.da);
                                                                    dtoglin_tmp = db_work_order_func.get_opglin_tmp_on_annex_no(0, iopghvd_id, cls.da);
                                                                }
                                                            }
                                                            else
                                                                t_is_work_order_on_tmp = true;


                                                            // If the work order is still not found, the line is
                                                            // reported as failed.
                                                            if (dtoghvd_tmp.Rows.Count != 0)
                                                            {
                                                                bool t_synct_to_mobil = false;
                                                                // iopgng_bilags_nr takes the work order's document
                                                                // number. The mobile sync-flag update further down
                                                                // identifies the work order by this number.
                                                                int.TryParse(dtoghvd_tmp.Rows[0]["BilagsNr"].ToString(), out iopgng_bilags_nr);
                                                                // A DBNull sync_to_mobil leaves t_synct_to_mobil
                                                                // false, so that work order is not sent to the
                                                                // mobile app.
                                                                if (dtoghvd_tmp.Rows[0]["sync_to_mobil"] != DBNull.Value)
                                                                    bool.TryParse(dtoghvd_tmp.Rows[0]["sync_to_mobil"].ToString(), out t_synct_to_mobil);

                                                                // As in the project loop, a one-row line table is
                                                                // built for each purchase line, so each
                                                                // CreateWorkTaksLines call adds a single line to the
                                                                // work order.
                                                                DataTable dtoglin_tmp1 = GlobalFunctionsFunc.CreateFakturaLineDataTable();
                                                                dtoglin_tmp1.Clear();

                                                                DataRow drpl_new = dtoglin_tmp1.NewRow();
                                                                drpl_new["VareNr"] = drpl["VareNr"];
                                                                drpl_new["LineType"] = (int)lintensity2;
                                                                drpl_new["Tekst"] = drpl["Betegnelse"];
                                                                drpl_new["Antal"] = drpl["Antal"];
                                                                drpl_new["EkspNr"] = BilagsNr.ToString();
                                                                drpl_new["KreBilagsNr"] = eksterntbilagsnr;
                                                                // Price starts at 0 and is then set from sales_price
                                                                // in both branches below.
                                                                drpl_new["Pris"] = (decimal).00;
                                                                // The purchase price becomes the cost price, with a
                                                                // null price becoming 0.
                                                                drpl_new["KostPris"] = drpl["Pris"] != DBNull.Value ? drpl["Pris"] : (decimal).00;
                                                                drpl_new["lineDate"] = drpl["LeveringsDato"];

                                                                if (lintensity2 == FakturaLineTypes.Tekstlinie)
                                                                {
                                                                    string finans_no = "";
                                                                    drpl_new["Pris"] = drpl["sales_price"] != DBNull.Value ? drpl["sales_price"] : (decimal).00;
                                                                    
                                                                    if (creditor_settings.bay_book_use_same_item_no_as_finace_no)
                                                                    {
                                                                        //check itemno if exist
                                                                        string itemno = drpl["VareNr"].ToString();
                                                                        DataTable dt = db_products_func.get_product_by_product_no(itemno, true, cls.da);
                                                                        if (dt.Rows.Count > 0)
                                                                            finans_no = itemno;
                                                                        else
                                                                            finans_no = creditor_settings.buy_book_item_no_finans_lines;
                                                                    }
                                                                    else
                                                                        finans_no = creditor_settings.buy_book_item_no_finans_lines;

                                                                    if (finans_no != "")
                                                                    {
                                                                        drpl_new["VareNr"] = finans_no;
                                                                        drpl_new["LineType"] = (int)FakturaLineTypes.FakturaLinie;
                                                                    }
                                                                }
                                                                else
                                                                    drpl_new["Pris"] = drpl["sales_price"] != DBNull.Value ? drpl["sales_price"] : (decimal).00;


                                                                drpl_new["RabatPct"] = (decimal).00;
                                                                drpl_new["avance"] = (decimal).00;
                                                                drpl_new["list_price"] = drpl["list_price"] != DBNull.Value ? drpl["list_price"] : (decimal).00;
                                                                drpl_new["note"] = "B:" + BilagsNr.ToString();
                                                                drpl_new["came_from"] = "KO";
                                                                dtoglin_tmp1.Rows.Add(drpl_new);
                                                                dtoglin_tmp1.AcceptChanges();

                                                                try
                                                                {
                                                                    // Each work-order line runs in its own tracking. A
                                                                    // failure on one line rolls back only that line and
                                                                    // does not undo lines already added to the same or
                                                                    // other work orders.
                                                                    SqlTracking.StartTracking();
                                                                    // The work order's own type and number are parsed
                                                                    // with int.Parse; null values throw and the line is
                                                                    // recorded as failed.
                                                                    if (GlobalFunctionsFunc.CreateWorkTaksLines(dtoghvd_tmp, int.Parse(dtoghvd_tmp.Rows[0]["BilagsType"].ToString()), int.Parse(dtoghvd_tmp.Rows[0]["BilagsNr"].ToString()), dtoglin_tmp1, SqlConnectTranactionsType.UseConnTransAction, true))
                                                                    {

                                                                        // The line transaction is committed before the
                                                                        // mobile sync, so a sync failure does not undo the
                                                                        // created line.
                                                                        SqlTracking.CommitTransAction();

                                                                        if (t_is_work_order_on_tmp)
                                                                        {
                                                                            // The sync step needs four things: the work order
                                                                            // must be flagged for mobile, the company's mobile
                                                                            // app must be on, a provider must be set, and the
                                                                            // provider text must match case-insensitively. If
                                                                            // any one is missing, only the created line remains.
                                                                            if (t_synct_to_mobil)
                                                                            {
                                                                                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                                                                                {
                                                                                    // Only the Reeft provider does anything here; the
                                                                                    // Apacta branch is empty.
                                                                                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                                                                    {
                                                                                    }
                                                                                    else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                                                                                    {
                                                                                        //update wo and send to mobile if sencessary
                                                                                        int t_awo_no = iopgng_bilags_nr;
                                                                                        int t_awo_head_id = 0;
                                                                                        bool t_is_sync_to_mobile = false;

                                                                                        int.TryParse(dtoghvd_tmp.Rows[0]["id"].ToString(), out t_awo_head_id);
                                                                                        bool.TryParse(dtoghvd_tmp.Rows[0]["is_sync_to_mobil"].ToString(), out t_is_sync_to_mobile);

                                                                                        // A work order not yet synced is sent once; a work
                                                                                        // order that is already synced is sent again only
                                                                                        // when update-on-save is on.
                                                                                        if (!t_is_sync_to_mobile)
                                                                                        {
                                                                                            // The shared connection is used when it is open;
                                                                                            // otherwise a new connection is opened only for the
                                                                                            // sync-flag update.
                                                                                            if (cls.da != null && cls.cn != null)
                                                                                            {

                                                                                                if (dtoghvd_tmp.Rows.Count == 1)
                                                                                                {
                                                                                                    if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                    {
                                                                                                        // The sync flag is updated only when exactly one
                                                                                                        // head row exists, an export folder is set and the
                                                                                                        // export succeeds.
                                                                                                        if (landaro_2_reeft.wo_head(dtoghvd_tmp, true))
                                                                                                        {
                                                                                                            // The flag written is t_synct_to_mobil, read from
                                                                                                            // sync_to_mobil above, and the update goes through
                                                                                                            // the shared adapter and connection of the wrapper
                                                                                                            // opened at the start of the handler.
                                                                                                            db_work_order_func.upd_work_order_mobil_sync_is_sync(t_awo_no, t_synct_to_mobil, cls.da, cls.cn);

                                                                                                            if (workorder_settings.update_wo_mobile_by_save_message)
                                                                                                            {
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // The fallback wrapper exists only for this update
                                                                                                // and is disposed at the end of its using block,
                                                                                                // separate from the handler's own connection
                                                                                                // wrapper.
                                                                                                using (db_conn cls1 = new db_conn(this.Name))
                                                                                                {

                                                                                                    if (dtoghvd_tmp.Rows.Count == 1)
                                                                                                    {
                                                                                                        if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                        {
                                                                                                            if (landaro_2_reeft.wo_head(dtoghvd_tmp, true))
                                                                                                            {
                                                                                                                db_work_order_func.upd_work_order_mobil_sync_is_sync(t_awo_no, t_synct_to_mobil, cls1.da, cls1.cn);

                                                                                                                if (workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                {
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else if (t_is_sync_to_mobile)
                                                                                        {
                                                                                            // A work order that is already synced is sent again
                                                                                            // only when update_wo_mobile_by_save is on. With it
                                                                                            // off, an already synced work order is left as it is
                                                                                            // after the line is added.
                                                                                            if (workorder_settings.update_wo_mobile_by_save)
                                                                                            {
                                                                                                if (cls.da != null && cls.cn != null)
                                                                                                {

                                                                                                    if (dtoghvd_tmp.Rows.Count == 1)
                                                                                                    {
                                                                                                        if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                        {
                                                                                                            if (landaro_2_reeft.wo_head(dtoghvd_tmp, true))
                                                                                                            {
                                                                                                                db_work_order_func.upd_work_order_mobil_sync_is_sync(t_awo_no, t_synct_to_mobil, cls.da, cls.cn);

                                                                                                                if (workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                {
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    using (db_conn cls1 = new db_conn(this.Name))
                                                                                                    {

                                                                                                        if (dtoghvd_tmp.Rows.Count == 1)
                                                                                                        {
                                                                                                            if (workorder_settings.wo_landaro_2_reeft_folder != "")
                                                                                                            {
                                                                                                                if (landaro_2_reeft.wo_head(dtoghvd_tmp, true))
                                                                                                                {
                                                                                                                    db_work_order_func.upd_work_order_mobil_sync_is_sync(t_awo_no, t_synct_to_mobil, cls1.da, cls1.cn);

                                                                                                                    if (workorder_settings.update_wo_mobile_by_save_message)
                                                                                                                    {
                                                                                                                    }
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // A false return from CreateWorkTaksLines rolls back
                                                                        // only this line's transaction and records a message
                                                                        // naming the line's position.
                                                                        SqlTracking.RollBackTracking();
                                                                        error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    SqlTracking.RollBackTracking();
                                                                    error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                                                }
                                                            }
                                                            else
                                                            {
                                                                error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede: Arbejdsordre " + iopghvd_id + "findes ikke!", error_msg_pl);
                                                            }

                                                        }
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                                // Exceptions from reading the purchase line or the
                                                // work order tables land here and are recorded with
                                                // the same message as a failed creation. The loop
                                                // then goes on.
                                                error_msg_pl = GlobalFunctionsFunc.AddErrorMessage("Linjenr. " + icurr.ToString() + " fejlede ved oprettelse til arbejdsordre!", error_msg_pl);
                                            }
                                        }
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();

                                    }
                                    // The list is reloaded at the stored index and the form
                                    // controls are reset only after a booking that succeeded.
                                    GetData(icurrindex);
                                    setcontrols(false);
                                }
                            }
                        }

                        // Booking errors take priority; project and work-order errors are shown
                        // only if booking produced none.
                        if (error_msg_sb.Count > 0)
                            GlobalFunctionsFunc.ShowErrorMessage("Indkøbsfaktura", error_msg_sb);
                        else
                            if (error_msg_pl.Count > 0)
                                GlobalFunctionsFunc.ShowErrorMessage("Projektline fejl:", error_msg_pl);
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "delline")
            {
                delete_purch_head();
            }
            else if (e.Tool.Key.ToLower() == "refresh")
            {
                // The current row is kept only when exactly one row is selected; otherwise the
                // reload has no row to restore.
                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                    GetData(gridBilag.ActiveRow.ListIndex);
                else
                    GetData(-1);
            }
            else if (e.Tool.Key.ToLower() == "exitform")
            {
                this.Close();
            }
            else if (e.Tool.Key.ToLower() == "print draft")
            {
                //Kladde udprint
                bool bcreate_projl = false;
                bool bcreate_awo = false;

                // A draft is printed without booking; the head is saved with the prompt's dates,
                // but no number is taken from the series.
                if (Validate_InvoiceLines(false, ref bcreate_projl, false, ref bcreate_awo))
                {
                    int thv_id = 0; int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out thv_id);
                    // This assigns the form's BilagsNr field, not a local, so after a draft print
                    // the field holds the temporary number of the active grid row.
                    BilagsNr = 0; int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    this.Text = _thisFormText;
                    this.Tag = form_tools.UnikFormStamp().ToString();
                    // OkToBook is set to true before any dialog opens, and this branch does not
                    // reset it when a later check fails or a dialog is cancelled.
                    OkToBook = true;

                    DBReports dtDRep = new DBReports();
                    DataTable dt_reports = new DataTable();

                    bool bpayment_term=false;
                    // A missing payment selection counts as invalid terms and ends the command
                    // before any dialog opens.
                    try { bpayment_term = GlobalFunctionsFunc.CheckPaymentTerms(cbBetaling.SelectedRow.Cells["Nr"].Value.ToString()); }
                    catch { bpayment_term = false; }
                    if (!bpayment_term) 
                               { 
                                MessageBox.Show("Den valgte betalingsbetingelse virker ikke!\nVælg en anden og prøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                                // The return also leaves the using block, so the connection
                                // wrapper opened at the start of the handler is still disposed.
                                return; 
                               }

                    PromptPrint pfrm = new PromptPrint(false);
                    // The draft output prompt starts at one copy. The chosen output and count are
                    // stored in the global print settings before the invoice prompt opens.
                    pfrm.tbNumberOfCopies.Value = 1;
                    DialogResult dr = pfrm.ShowDialog();
                    if (dr == DialogResult.OK)
                    {
                        GlobalVar.PrintOutputTo = pfrm.cbPrintTypeOutput.SelectedIndex;
                        GlobalVar.PrintCopies = (int)pfrm.tbNumberOfCopies.Value;

                            // The draft uses FakPrompt rather than the FakPrompt_3 used for
                            // booking, and it is given only dates and payment terms: no totals,
                            // external number or invoice number.
                            FakPrompt fpfrm = new FakPrompt(null, null);
                            fpfrm.cbBilagsDato.Value = GlobalVar.WorkDate;
                            // The draft prompt defaults to the work date, with the due date worked
                            // out from the current payment terms.
                            fpfrm.cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, GlobalVar.WorkDate);
                            fpfrm.cbBetaling.DataSource = _dtBetaling;
                            fpfrm.cbBetaling.DisplayMember = "Tekst";
                            fpfrm.cbBetaling.ValueMember = "Nr";
                            fpfrm.cbBetaling.Value = cbBetaling.Value;

                            // Cancelling the invoice prompt skips the save and the print, but the
                            // global print settings chosen in the output prompt stay set.
                            DialogResult fakprompt = fpfrm.ShowDialog();
                           
                            if (fakprompt == DialogResult.OK)
                            {
                                try
                                {
                                    cbBilagsDato.Value = fpfrm.cbBilagsDato.Value;
                                    cbBetaling.Value = fpfrm.cbBetaling.Value;
                                    // If DateTime.Parse cannot read the date box, the catch shows
                                    // an error after the form's date and payment boxes have
                                    // already been changed to the prompt's values, while the
                                    // header is left unsaved.
                                    cbForfald.Value = GlobalFunctionsFunc.GetdueDate((int)cbBetaling.SelectedRow.Cells["Nr"].Value, DateTime.Parse(cbBilagsDato.Text));
                                    cbLevDato.Value = cbBilagsDato.Value;
                                    //Update head record
                                    int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                                    //Print this.
                                    string language = "dk";
                                    // The report detail matches the one used for booking. dr1 here
                                    // is a ReportDetail and has no link to the DataRow of the same
                                    // name in the add branch.
                                    ReportDetail dr1 = new ReportDetail(null, "KreditorFakKre", bilagstype, null, 2, language);
                                    dt_reports = dtDRep.GetSystemFileReportToPrint(dr1.DocumentType, dr1.ReportType, dr1.ReportGroup);
                                    for (int i = 0; i < dt_reports.Rows.Count; i++)
                                    {
                                        // A new editor is created for each configured report. The
                                        // draft print receives the temporary header id and number,
                                        // not a booked head id or invoice number.
                                        ReportEditor rep = new ReportEditor(dr1, false, false);
                                        // One copy is printed for each configured report, whatever
                                        // number of copies was entered.
                                        rep.PrintPurchBilagKladde(dr1, thv_id, BilagsNr, 1, "dk");
                                    }
                                }
                                catch
                                {
                                    MessageBox.Show("Bilaget kunne ikke opdateres, fejl i prompt opdatering!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            fpfrm.Dispose();
                    }
                    pfrm.Dispose();
               }
            }
            else if (e.Tool.Key.ToLower() == "showposter")
            {
                // Showing entries needs an active row with a non-empty supplier number. Otherwise
                // the command does nothing and gives no message.
                if (gridBilag.ActiveRow != null)
                {
                    if (gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() != "")
                    {
                        // The supplier number and the fixed ledger type "Kreditor" are passed, and
                        // the caption repeats the supplier number.
                        ShowPosterFormKladde frm = new ShowPosterFormKladde(gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "Kreditor");
                        frm.Text = "Kreditor poster tilhørende konto " + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        frm.ShowDialog();
                    }
                }
            }
            else if (e.Tool.Key.ToLower() == "documents")
            {
                // The CRM licence is checked before the selected row, so without the licence the
                // licence message is shown even when no order is selected.
                if (LicenseUtils.ModCrm)
                {
                    if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >= 0)
                    {
                        // The documents view gets the purchase module and sub-module, the supplier
                        // number and the document number as text, with false as the last argument,
                        // where the history view further down passes true.
                        Documents frm = new Documents(DocumentFromModule.BUY_ORDER, DocumentFromSubModule.BUY_ORDER_SELL_PERIOD, gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(),false);
                        // The ?? applies to the whole joined string, which is never null, so it
                        // has no effect.
                        frm.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Kreditor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() ?? "";
                        frm.ShowDialog();
                    }
                    else
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til CRM modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (e.Tool.Key.ToLower() == "purchrequest")
            {
                bool bOk = false;
                // This repeats the edit-template check done at the start of the handler before the
                // header is saved.
                if (rowEditTemplateLine.IsShown) buCancel.PerformClick();
                // The header is saved before the status change, so edits are kept even if the
                // change is refused.
                int irdo = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                // change_orderstatus_tilbud decides whether the change is allowed. Only on true is
                // the new status written into the header row and saved a second time.
                bOk = change_orderstatus_tilbud();
                // On a refused change the status combo box is only refreshed. The first save has
                // already stored the header.
                if (bOk)
                {
                    int ordre_status_id = 0; int.TryParse(cbOrdreStatus.Value.ToString(), out ordre_status_id);
                    // The edited row is found through _bsHoved.Current and its index in
                    // PurchTable_TMP, so the status goes to the row the binding points at, which
                    // is not necessarily the grid's active row.
                    DataRow drEdit = ((DataRowView)_bsHoved.Current).Row;
                    int irowEdit = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drEdit);
                    // This stores the enum name, while "add" stores the enum description; code
                    // that compares OrdreStatus text must allow for both forms.
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), PurchStatus.Bestilling);
                    // OrdreStatus_id stores the numeric value of the same enum member whose name
                    // goes into OrdreStatus, so the two columns agree for this status.
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus_id"] = (int)PurchStatus.Bestilling;
                    //update for status
                    int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                }
                else
                    cbOrdreStatus.Refresh();                
            }
            else if (e.Tool.Key.ToLower() == "purchrequisition")
            {
                bool bOk = false;
                if (rowEditTemplateLine.IsShown) buCancel.PerformClick();
                // The row index is taken before the send step, so the order_sent flag and the
                // later status change both go to the same bound row.
                DataRow drEdit = ((DataRowView)_bsHoved.Current).Row;
                int irowEdit = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drEdit);

                //Send ordre to supplier if OIO
                int irdo1;
                // An electronic order is sent only for suppliers with an import setting whose send
                // flag is on; the user is asked before sending a second time.
                if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index != -1)
                {
                    
                    string creditor = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    // The import setting is looked up by supplier number. The check below also
                    // requires the first returned row's creditor to equal the grid value exactly.
                    DataTable dt_oio_setting = DBOioImportFunc.get_oio_import_by_creditor(creditor);
                    
                    if (dt_oio_setting.Rows.Count > 0)
                    {
                        if (gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() == dt_oio_setting.Rows[0]["creditor"].ToString())
                        {
                            bool bSendOrdre=false;
                            // A send_orders value that cannot be read parses to false, so no
                            // electronic order is sent for that supplier.
                            bool.TryParse(dt_oio_setting.Rows[0]["send_orders"].ToString(), out bSendOrdre);

                            bool bOrderSent=false;
                            bool.TryParse(gridBilag.ActiveRow.Cells["order_sent"].Value.ToString(), out bOrderSent);
                            
                            // The question is asked only when order_sent is already true.
                            // Answering No cancels the send, but the save and the status change
                            // below still run.
                            if(bOrderSent && MessageBoxLandaro.Show("Bestilling","Der er allerede sendt en bestilling, ønsker du at sende denne bestilling igen ? ","www.landaro.dk",
                                "",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.No) bSendOrdre=false;

                            if (bSendOrdre)
                            {
                                //create system
                                DataView dvHead = _dtHoved.DefaultView;
                                // The row filters are set on the shared default views and are not
                                // cleared afterwards, so other users of those views see them
                                // filtered.
                                dvHead.RowFilter = "id = " + gridBilag.ActiveRow.Cells["id"].Value;
                                // ToTable copies the filtered rows into new tables, so the order
                                // builder receives only this header and its lines. For example, an
                                // id of 57 gives the filters "id = 57" and "Hvd_id = 57".
                                DataTable _dtTemplateHead = dvHead.ToTable();
                                DataView dvLines = _dtLines.DefaultView;
                                dvLines.RowFilter = "Hvd_id = " + gridBilag.ActiveRow.Cells["id"].Value;
                                DataTable _dtLinestemp = dvLines.ToTable();

                                // On a true return the header row is marked as sent and a
                                // confirmation is shown. On false nothing is marked and no message
                                // appears.
                                if (oio_create_order_nodes.create_OIO_ordre(_dtTemplateHead, _dtLinestemp))
                                {
                                    // The sent flag is saved by the header save that follows,
                                    // whether or not the status change then succeeds.
                                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["order_sent"] = true;
                                    MessageBoxLandaro.Show("Bestilling","Bestilling er sendt.","www.landaro.dk","",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                        }
                    }
                }

                // This save runs whether or not an order was sent, and before the status change,
                // as in the other status commands.
                irdo1 = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                // change_orderstatus_ordre decides whether the header may move to the order
                // status. A refused change only refreshes the status box.
                bOk = change_orderstatus_ordre();
                if (bOk)
                {
                    int ordre_status_id = 0; int.TryParse(cbOrdreStatus.Value.ToString(), out ordre_status_id);
                    // On success the bound row takes the enum name and numeric id of the order
                    // status and is saved again.
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), PurchStatus.Ordre);
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus_id"] = (int)PurchStatus.Ordre;
                    //update for status
                    int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                }
                else
                    cbOrdreStatus.Refresh();
            }
            else if (e.Tool.Key.ToLower() == "purchdeliverynote")
            {
                bool bOk = false;
                if (rowEditTemplateLine.IsShown) buCancel.PerformClick();
                int irdo = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                // Moving to delivery note marks each line as cleared and moves its stock
                // transaction to delivery-note status.
                bOk = change_orderstatus_folgeseddel();
                if (bOk)
                {
                    int ordre_status_id = 0; int.TryParse(cbOrdreStatus.Value.ToString(), out ordre_status_id);
                    DataRow drEdit = ((DataRowView)_bsHoved.Current).Row;
                    int irowEdit = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drEdit);
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), PurchStatus.Folgeseddel);
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus_id"] = (int)PurchStatus.Folgeseddel;
                    //update for status
                    int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");

                    //update lagertrans
                    if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 0)
                    {
                        long t_identification_id = 0;
                        string t_vare_nr = "";
                        // The loop goes by index so that each line can be written back with
                        // DoUpdate at its own position in PurchLine_TMP.
                        for (int irow = 0; irow <= _dsLines.Tables["PurchLine_TMP"].Rows.Count - 1; irow++)
                        {
                            t_vare_nr = _dsLines.Tables["PurchLine_TMP"].Rows[irow]["VareNr"].ToString();
                            t_identification_id = 0;
                            long.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[irow]["identification_id"].ToString(), out t_identification_id);
                            // Only a line with an identification id and an item number whose id
                            // matches exactly one stock transaction updates stock; every line is
                            // still marked as cleared.
                            if (t_identification_id > 0 && t_vare_nr != "")
                            {
                                // The shared _dt_inven_transact field is cleared and then replaced
                                // by the query result for this line's id, so after the loop it
                                // holds the transactions of the last line that was queried.
                                _dt_inven_transact.Clear();
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(cls.da, t_identification_id);
                                if (_dt_inven_transact.Rows.Count == 1)
                                {
                                    // The stock transaction gets the sales enum's delivery-note
                                    // value as its line status, is written back as row 0 with
                                    // DoUpdate, and then the item's stock summary is rebuilt.
                                    _dt_inven_transact.Rows[0]["line_status"] = (int)SalesStatus.Folgeseddel;
                                    ToolLib.DbFunctionsAll.DoUpdate(_dt_inven_transact, 0, 1, true, "id");

                                    //Opdater invensum
                                    module_functions.update_invensum_from_inven_transactions_one_product(t_vare_nr, cls.da, false);
                                }
                            }
                            //update kobslinje status
                            _dsLines.Tables["PurchLine_TMP"].Rows[irow]["line_action"] = (int)LineActionType.Klaret;
                            // Each line is written on its own, so a failure partway through leaves
                            // the earlier lines already saved.
                            ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], irow, 1, true, "id");
                        }
                    }
                }
                else
                    cbOrdreStatus.Refresh();
            }
            else if (e.Tool.Key.ToLower() == "purchreadyinvoice")
            {
                bool bOk = false;
                if (rowEditTemplateLine.IsShown) buCancel.PerformClick();
                int irdo = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "Id");
                // change_orderstatus_FakUdlaes decides whether the header may move to the invoice
                // status. The status is written and saved only on true.
                bOk = change_orderstatus_FakUdlaes();
                if (bOk)
                {
                    int ordre_status_id = 0; int.TryParse(cbOrdreStatus.Value.ToString(), out ordre_status_id);
                    DataRow drEdit = ((DataRowView)_bsHoved.Current).Row;
                    int irowEdit = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(drEdit);
                    // On success the bound row takes the enum name and numeric id of the invoice
                    // status and is saved a second time.
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus"] = Enum.GetName(typeof(PurchStatus), PurchStatus.Faktura);
                    _dsBilag.Tables["PurchTable_TMP"].Rows[irowEdit]["OrdreStatus_id"] = (int)PurchStatus.Faktura;
                    //update for status
                    int iret = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsHoved, _dsBilag, "PurchTable_TMP", 1, true, "id");
                }
                else
                    cbOrdreStatus.Refresh();
            }
            else if (e.Tool.Key.ToLower() == "historyflow")
            {
                if (rowEditTemplateLine.IsShown) buCancel.PerformClick();
                   // The history view needs the purchase order licence; it is opened with the
                   // header id, not the document number.
                   if (LicenseUtils.ModKreOrder)
                {
                    if (gridBilag.ActiveRow != null && gridBilag.ActiveRow.Index >= 0)
                    {
                        // The history view is opened with the header id and true as the last
                        // argument. The caption still shows the document number and the supplier.
                        DocumentsHistory frm = new DocumentsHistory(DocumentFromModule.BUY_ORDER, DocumentFromSubModule.BUY_ORDER_SELL_PERIOD, gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString(), gridBilag.ActiveRow.Cells["id"].Value.ToString(), true);
                        frm.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString() + "  - Kreditor: (" + gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() ?? "";
                        frm.ShowDialog();
                    }
                    else
                        MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!\n\nKontakt din LANDARO forhandler for yderligere information", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                
            }
            }
        }
    }
}
