/*
 * Holds two toolbar handlers for the purchase order form. ToolClick_Periode lets the user pick a
 * new date range for the order list and reloads it, passing the id of the selected order.
 * ToolClick_add creates a new temporary purchase document in several steps. It locks the toolbar,
 * asks for a creditor in a search dialog and picks a delivery address. It then fills a
 * PurchTable_TMP entity from the creditor row, the settings, the currency rate and the tax code,
 * saves it, reloads the list on the new id and calls ToolClick_indlaes. The handlers share the
 * form's StartDate/EndDate, BilagsNr, currency fields and PurchaseOrderContext, and cancelling the
 * creditor dialog puts the toolbar and tabs back in list mode.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using ToolLib;
using System.Data.SqlClient;

using MenuToolLib;
using Landaro.DAL;
using Landaro.Functions;
using GlobalFormLib;
using Landaro.BusinessLogic;
using Landaro.Utilities;
using Landaro.Reports;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : Form
    {
        /// <summary>
        /// Opens the date-range dialog with the current StartDate/EndDate and fiscal year start. On
        /// OK it stores the new range and rebuilds the list through MainListData. Any exception is
        /// caught and ignored, so the form keeps its previous range and list.
        /// </summary>
        private void ToolClick_Periode()
        {
            try
            {
                GlobalFormLib.SelectFromToDates f = new GlobalFormLib.SelectFromToDates();
                f.dtpListStartDate.DateTime = this.StartDate;
                f.dtpListSlutDate.DateTime = this.EndDate;

                DateTime fromYear = new DateTime();
                // If GlobalVar.FromYear does not parse, TryParse sets fromYear to
                // DateTime.MinValue, and that is what the dialog gets as the fiscal year start.
                DateTime.TryParse(GlobalVar.FromYear, out fromYear);
                f.ThisFiscalYear_start = fromYear;

                DialogResult result = f.ShowDialog();
                if (result == DialogResult.OK)
                {
                    this.StartDate = f.dtpListStartDate.DateTime;
                    this.EndDate = f.dtpListSlutDate.DateTime;
                    // rownr stays 0 unless there is an active row, exactly one row is selected and
                    // its "id" cell parses as an integer. For example, two selected rows give 0
                    // even when the active row has id 57.
                    int rownr = 0;
                    if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                        int.TryParse(Convert.ToString(GridOrders.ActiveRow.Cells["id"].Value), out rownr);
                    MainListData(rownr);
                }
                f.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// ButtonClicked chooses the status of the new document ("addrequest", "addrequisition",
        /// "adddeliverynote" or "addinvoice"), and conn.da is the data adapter used for the
        /// creditor's address lookups.
        /// </summary>
        private void ToolClick_add(string ButtonClicked, db_conn conn)
        {
            // Called here with an empty first list and every toolbar key in the second. The cancel
            // branch calls it again with most keys moved to the first list and only book, udlæs
            // and print draft left in the second.
            MenuClass.ToolbarManagerEnableDisable("", "indlæs|add|delline|book|udlæs|refresh|print draft|exitform|orderflow|documents", ultraToolbarsManager1);
            GridLines.Enabled = false;
            int SalesmanNo = 0;


            // The search dialog lists _dtKreditor in five columns. Number, name, phone and address
            // are searchable and the city column is not. Its search text starts empty, and the
            // search method and single-field option come from the general settings.
            GlobalFormLib.SelectSearchFromGridForm_3 f = new GlobalFormLib.SelectSearchFromGridForm_3();
            
            f._dtValgFra = _dtKreditor;
            f._field1_name = "KreditorNr";
            f._field1_title = "Kreditor Nr";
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
            f._field5_name = "Bynavn";
            f._field5_title = "By";
            f._field5_search = false;
            f._field5_width = 94;

            f.tbx_search_col1.Text = "";
            f.searchtext_method.Value = Landaro.Parameters.generally_settings.F5_searchtext_method;
            f.empty_grid = false;
            f.use_single_search_field = Landaro.Parameters.generally_settings.F5_single_search_field;
            DialogResult result = f.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Tabs 1–3 are enabled and tab 1 is selected only when it is not already showing.
                // Tab 0 is disabled in either case, so the user cannot return to the list while
                // editing the new document.
                if (this.mcTab.SelectedTab.Index != 1)
                {
                    this.mcTab.Tabs[1].Enabled = true;
                    this.mcTab.SelectedTab = this.mcTab.Tabs[1];
                    this.mcTab.ActiveTab = this.mcTab.Tabs[1];
                    this.mcTab.Tabs[2].Enabled = true;
                    this.mcTab.Tabs[3].Enabled = true;
                }

                this.mcTab.Tabs[0].Enabled = false;

                // Reads the chosen creditor from the dialog's ActiveRow, which every later cell
                // read also uses. A desktop alert with the creditor's note is shown only when
                // PopupNotat is non-empty.
                if(f.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString() != "")
                {
                    string PopUpNotat = f.gridValgFrom.ActiveRow.Cells["PopupNotat"].Value.ToString();
                    string KreditorNr = f.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                    string KreditorNavn = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                    GlobalFunctionsFunc.CreatePopUpKreditor(DesktopAlert_header, PopUpNotat, KreditorNr, KreditorNavn);
                }



                string kreditorNr = f.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();

                // BilagsNr takes the next number from the "Temp"/"Køb" series. The same number is
                // stored again as requisition_number further down.
                BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Køb");

                DataTable dt = new DataTable();
                // Address choice: with exactly one delivery address it is used directly. With more
                // than one, AddressesForm lets the user pick, and OK with an active row loads that
                // address by its id. Cancel, no active row, zero addresses or an exception in the
                // lookup leave the flag false, and the delivery fields are then filled with
                // blanks.
                bool UseInvoiceAddressAsDelivery = false;
                // Hent adresse fra adressestyring
                try
                {
                    DataTable dtAddresses = db_addresses_func.get_address_by_type(kreditorNr, "kreditor", AddresseTypes.Delivery, conn.da);
                    dt = dtAddresses.Copy();

                    if (dtAddresses.Rows.Count >= 1)
                    {
                        if (dtAddresses.Rows.Count > 1)
                        {
                            AddressesForm f_adres = new AddressesForm(kreditorNr, "kreditor", (int)AddresseTypes.Delivery);
                            DialogResult result_adres = f_adres.ShowDialog();
                            UseInvoiceAddressAsDelivery = false;
                            // dt is emptied before the picker result is checked, so a cancelled
                            // pick cannot fall back to the first of the several addresses.
                            dt.Clear();

                            if (result_adres == DialogResult.OK)
                            {
                                if (f_adres.gridDebitor.ActiveRow != null)
                                {
                                    dt = db_addresses_func.get_addresse_by_id(f_adres.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "kreditor", conn.da);
                                    UseInvoiceAddressAsDelivery = true;
                                }
                                else
                                    UseInvoiceAddressAsDelivery = false;
                            }
                            f_adres.Dispose();
                        }
                        else
                        {
                            UseInvoiceAddressAsDelivery = true;
                            dt = dtAddresses.Copy();
                        }
                    }
                }
                catch { }


                Landaro.Utilities.EF.PurchTable_TMP Entity = new Landaro.Utilities.EF.PurchTable_TMP();
                Entity.Company  = GlobalVar.ActiveId;
                Entity.BilagsType = 4;
                Entity.BilagsNr = BilagsNr;
                
                Entity.Locked = false;
                Entity.LockedBy = "";
                Entity.BilagsDato = DateTime.Now.Date;
                Entity.ForfaldsDato = DateTime.Now.Date;
                Entity.LeveringsDato = DateTime.Now.Date;
                Entity.FakKundeNr = f.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value.ToString();
                Entity.FakKundeNavn = f.gridValgFrom.ActiveRow.Cells["Navn"].Value.ToString();
                Entity.FakKundeAtt = f.gridValgFrom.ActiveRow.Cells["Kontakt"].Value.ToString();
                Entity.FakKundeAdr1 = f.gridValgFrom.ActiveRow.Cells["Adresse1"].Value.ToString();
                Entity.FakKundeAdr2 = f.gridValgFrom.ActiveRow.Cells["Adresse2"].Value.ToString();
                Entity.FakKundePostNr = f.gridValgFrom.ActiveRow.Cells["PostNr"].Value.ToString();
                Entity.FakKundeBy = f.gridValgFrom.ActiveRow.Cells["Bynavn"].Value.ToString();
                // The "Land" cell is converted to a country name through
                // DBLandFunc.get_county_name. FakKundeGruppe is 0 when the "Gruppe" cell is not a
                // valid short.
                Entity.FakKundeLand = DBLandFunc.get_county_name(f.gridValgFrom.ActiveRow.Cells["Land"].Value.ToString());
                short shortnr;
                short.TryParse(Convert.ToString(f.gridValgFrom.ActiveRow.Cells["Gruppe"].Value), out shortnr);
                Entity.FakKundeGruppe = shortnr;
                Entity.KreditorFinansKonto = "";
                Entity.FakKundeDim = "";

                // Only the first row of dt is read, whether it came from the single-address case
                // or from the address picked by id.
                if (UseInvoiceAddressAsDelivery)
                {
                // Brug fakturaadresse som leveringsadresse
                    Entity.LevKundeNr = "";
                    Entity.LevKundeNavn = Convert.ToString(dt.Rows[0]["name"]);
                    Entity.LevKundeAtt = Convert.ToString(dt.Rows[0]["att"]);
                    Entity.LevKundeAdr1 = Convert.ToString(dt.Rows[0]["addr_1"]);
                    Entity.LevKundeAdr2 = Convert.ToString(dt.Rows[0]["addr_2"]);
                    Entity.LevKundePostNr = Convert.ToString(dt.Rows[0]["zipcode"]);
                    Entity.LevKundeBy = Convert.ToString(dt.Rows[0]["city"]);
                    Entity.LevKundeGruppe = (short)0;
                }
                else if (!UseInvoiceAddressAsDelivery)
                {
                    // Brug blank som leveringsadresse
                    Entity.LevKundeNr = "";
                    Entity.LevKundeNavn = "";
                    Entity.LevKundeAtt = "";
                    Entity.LevKundeAdr1 = "";
                    Entity.LevKundeAdr2 = "";
                    Entity.LevKundePostNr = "";
                    Entity.LevKundeBy = "";
                    Entity.LevKundeGruppe = (short)0;
                }

                Entity.Levering = "";
                Entity.OrdreNr = 0;
                
                // Valuta info start
                // ----------------
                if (f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString() != "")
                    CurrencyLabel = f.gridValgFrom.ActiveRow.Cells["Valuta"].Value.ToString();
                else
                    CurrencyLabel = GlobalVar.ActiveStdValuta;
                CurrencyRate = (decimal)100;
                CurrencyRateDecimal = (decimal)1;

                // Both rate fields are out parameters, so the helper assigns them and replaces the
                // starting values 100 and 1. It also hands back _dtCurrency through its out
                // parameter.
                GlobalFunctionsFunc.ExistValutaGetKurs(CurrencyLabel, _dtCurrency, out _dtCurrency, out CurrencyRate, out CurrencyRateDecimal);

                tbValutaInvoice.Text = CurrencyLabel;
                Entity.Valuta = CurrencyLabel;
                Entity.Kurs = CurrencyRate;
                // ----------------
                // Valuta info end

                SalesmanNo = GlobalVar.ActiveStdMomsKode;
                Entity.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;
                int momskode = 0;
                // MomsKode starts from the creditor's "MomsKode" cell (0 if it does not parse). A
                // matching tax code can overwrite it in the block below.
                int.TryParse(Convert.ToString(f.gridValgFrom.ActiveRow.Cells["MomsKode"].Value), out momskode);
                Entity.MomsKode = momskode;



                decimal momsPct = 25;
                int vat_code = Landaro.Parameters.finance_settings.default_tax_code;
                // When the "vat_code" cell is not an integer, TryParse writes 0 to vat_code and
                // replaces the default tax code it was given first.
                int.TryParse(Convert.ToString(f.gridValgFrom.ActiveRow.Cells["vat_code"].Value), out vat_code);

                var tax_code = GlobalVar.tax_code_list
                    .Where(tc => tc.id == vat_code)
                    .FirstOrDefault();
                if (tax_code != null)
                {
                    // Maps vat_type to MomsKode: 0 gives 0, 1 gives 2 and 2 gives 1. Any other
                    // vat_type keeps the value taken from the creditor row.
                    if (tax_code.vat_type == 0)
                        Entity.MomsKode = 0;
                    else if (tax_code.vat_type == 1)
                        Entity.MomsKode = 2;
                    else if (tax_code.vat_type == 2)
                        Entity.MomsKode = 1;

                    Entity.tax_code = tax_code.id;
                    
                    // The tax code's rate is copied only for a positive id with no import offset
                    // account. For example, rate 25 with no offset account gives MomsPct 25, and
                    // the same code with an offset account gives 0.
                    if(tax_code.id > 0 && string.IsNullOrEmpty(tax_code.vat_import_offset_account))
                        Entity.MomsPct = tax_code.vat_rate;
                    else
                        Entity.MomsPct = (decimal)00;

                    decimal.TryParse(Convert.ToString(tax_code.vat_rate), out momsPct);
                }
                else
                {
                    // With no matching tax code the document gets a 0 percent rate and the default
                    // tax code from the finance settings.
                    Entity.MomsPct = (decimal)00;
                    Entity.tax_code = Landaro.Parameters.finance_settings.default_tax_code;
                }



                try
                {
                    string Betalingstekst = "";
                    DateTime dtDate = DateTime.Today;
                    // int.Parse throws when the "Betalingskode" cell is empty or not numeric. The
                    // catch then stores payment number -1, an empty text and today as the due
                    // date.
                    int betkodeNo = int.Parse(f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value.ToString());
                    Betalingstekst = Landaro.Functions.@global.get_payment_text(betkodeNo, _dtBetaling);
                    short BetKode;
                    // The code is parsed a second time as a short. A value that parses as an int
                    // but lies outside the short range stores 0 here, while the text and due date
                    // still use the int.
                    short.TryParse(Convert.ToString(f.gridValgFrom.ActiveRow.Cells["Betalingskode"].Value), out BetKode);
                    Entity.BetalBetNr = BetKode;
                    Entity.BetalBetTxt = Betalingstekst;
                    // The due date is worked out from the payment code, counting from today.
                    Entity.ForfaldsDato = GlobalFunctionsFunc.GetdueDate(betkodeNo, DateTime.Today);
                }
                catch
                {
                    Entity.BetalBetNr = -1;
                    Entity.BetalBetTxt = "";
                    Entity.ForfaldsDato = DateTime.Today;
                }

                // A new document has no lines yet, so subtotal, freight, VAT base, VAT and total
                // all start at zero.
                Entity.Subtotal = 0;
                decimal BundRabatPct = 00;
                Entity.BundRabatPct = BundRabatPct;

                Entity.Fragt = 0;
                Entity.Momspligtigt = 0;
                Entity.Moms = 0;
                Entity.Ialt = 0;
                Entity.Alfa1 = "";
                Entity.Alfa2 = "";
                Entity.Alfa3 = "";
                Entity.Weight = 0;
                Entity.TransaktionsArt = "F";
                Entity.TransportMaade = "";
                Entity.ProjNr = 0;
                Entity.KontantRabat = 0;
                Entity.EkspNr = "";
                Entity.Kasse = "";
                Entity.PBSNr = "";
                Entity.EDato = DateTime.Now;
                Entity.PDFEmail = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["email_p_default"].Value);
                Entity.email_p_request = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["email_p_request"].Value);
                Entity.email_p_requisition = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["email_p_requisition"].Value);
                Entity.email_p_delivery_note = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["email_p_delivery_note"].Value);
                Entity.Betalingskontrol = "";
                Entity.FIK_ID = "";
                Entity.EANNr = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["EANNr"].Value);
                Entity.EANKontakt = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["EANKontakt"].Value);
                Entity.added_from = 0;

                bool PDFviaEmail = false;

                Entity.PDFviaEmail = PDFviaEmail;

                PurchOrdreCreatedFrom CreatedFrom = 0;
                Entity.CreatedFrom = (int)CreatedFrom;


                // OrdreStatus
                PurchStatus OrdreStatus = 0;
                // Any other ButtonClicked value leaves OrdreStatus at the enum's zero value. The
                // status is stored twice: as its description text and as its numeric id.
                if (ButtonClicked == "addrequest")
                    OrdreStatus = PurchStatus.Request;
                else if (ButtonClicked == "addrequisition")
                    OrdreStatus = PurchStatus.Requisition;
                else if (ButtonClicked == "adddeliverynote")
                    OrdreStatus = PurchStatus.DeliveryNoteS;
                else if (ButtonClicked == "addinvoice")
                    OrdreStatus = PurchStatus.Invoice;

                Entity.OrdreStatus = Landaro.Utilities.SystemEnums.GetDescription(OrdreStatus);
                Entity.OrdreStatus_id = (int)OrdreStatus;

                Entity.BankNavn = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankNavn"].Value);
                Entity.BankRegNr = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankRegNr"].Value);
                Entity.BankKontoNr = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankKontoNr"].Value);
                Entity.BankIBAN = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankIBAN"].Value);
                Entity.BankSWITFT = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankSWITFT"].Value);
                int BankOcrArtId = 0;
                int.TryParse(Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankOcrArtId"].Value), out BankOcrArtId);
                Entity.BankOcrArtId = BankOcrArtId;
                Entity.BankCreditorNoOCR = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["BankCreditorNoOCR"].Value);
                bool tempBankOcrLinje = false;
                // bool.TryParse accepts "True" or "False" in any letter case. Any other cell text
                // sets BankOcrLinje to false.
                bool.TryParse(f.gridValgFrom.ActiveRow.Cells["BankOcrLinje"].Value.ToString(), out tempBankOcrLinje);
                Entity.BankOcrLinje = tempBankOcrLinje;
                Entity.RoundingAmount = 0;

                int order_processing = 0;

                Entity.order_processing = order_processing;

                Entity.Dim = Convert.ToString(f.gridValgFrom.ActiveRow.Cells["Dim"].Value);

                Entity.requisition_number = BilagsNr.ToString();

                // use_total_check follows the creditor setting, and the check value always starts
                // at zero.
                if (Landaro.Parameters.creditor_settings.buy_use_total_check)
                    Entity.use_total_check = true;
                else
                    Entity.use_total_check = false;

                Entity.total_check_value = (decimal)00;

                Entity.ship_to_id = 0;

                Entity.c_by = GlobalVar._CurrentUserId;
                Entity.c_date = DateTime.Now;
                Entity.m_by = GlobalVar._CurrentUserId;
                Entity.m_date = DateTime.Now;

                // The entity is added and saved before id is read. That id then drives the list
                // reload, the row selection and the ToolClick_indlaes call.
                PurchaseOrderContext.PurchTable_TMP.Add(Entity);
                SavePurchaseOrderContext();
                int id = Entity.id;
            
               

                MainListData(id);
                // The new row is selected in GridOrders before ToolClick_indlaes runs, so that
                // call starts with the new order already selected.
                GridFunction.select_row_from_id(GridOrders, id);

                // Kald knap for "indlæs"
                ToolClick_indlaes();
            }
            else
            {
                // Cancelling the creditor dialog undoes the toolbar lock from the start of the
                // method.
                MenuClass.ToolbarManagerEnableDisable("add|delline|indlæs|refresh|exitform|orderflow|documents", "book|udlæs|print draft", ultraToolbarsManager1);

                // Closes any creditor note alerts that are still open.
                if (this.DesktopAlert_header.HasOpenWindows)
                {
                    this.DesktopAlert_header.CloseAll();
                }
                                       

                // Returns to the list tab, disabling tabs 1–3, only when another tab is showing.
                // If tab 0 is already selected, the tab states are left unchanged.
                if (this.mcTab.SelectedTab.Index != 0)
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
    }
}
