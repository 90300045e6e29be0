/*
 * Turns a debitor number into a new sales header for the sales order import, and supplies the
 * default sales line, the parsed import profile settings and the enabling of the form's buttons.
 * BuildHeader opens one database connection, loads the debitor row and fills the header in a fixed
 * order: optional series number, delivery address (possibly picked in a modal dialog), billing
 * fields, currency and rate, VAT rate, payment terms and due date, then the remaining defaults. It
 * reads form state such as CbPaymentTerms and dt_payment, and set_insert_default likewise reads
 * the fallback line type, item number and debitor column controls. GetFilProfileSettings rebuilds
 * the _FileSettings field from the XML stored with the selected import profile and keeps its
 * stream in SettingStream. ValidateAddedSettings and list_has_row set BtnShowFile, BtnShowLines,
 * BtnCreate and the toolbar add tool from the current control values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Misc;
using Landaro.DAL;
using GemBox.Spreadsheet;


using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using Landaro.Functions;


namespace Landaro.ImportDef
{
    public partial class ImportFileSalesOrder : Form
    {
        // Header new sales
        private Utilities.Enities.sales_head_class.sales_head_data BuildHeader(string no, bool GetAnnexNo)
        {
            //Create new header
            Landaro.Utilities.Enities.sales_head_class.sales_head_data _new_sales_order_data = new Utilities.Enities.sales_head_class.sales_head_data();
            // Callers must treat a null result as failure: null comes back both when the number
            // matches no debitor and when any step inside this try throws.
            try
            {
                Landaro.Utilities.Enities.crm_class.crm_to_sales_order dataCrm = new Utilities.Enities.crm_class.crm_to_sales_order();
                dataCrm = null;

                // One connection serves the whole build; lookups that take a data adapter get
                // conn.da, and the using block disposes the connection whether the build finishes
                // or throws.
                using (db_conn conn = new db_conn())
                {
                    //Try to find theCustomerNo in debitor table
                    DataTable dtDebitor = db_debitor_func.get_debitor_by_no(no, conn.da);
                    // Only row 0 of the debitor result is read from here on, even if the lookup
                    // returns several rows; an empty result skips the whole build and the header
                    // becomes null.
                    if (dtDebitor.Rows.Count > 0)
                    {
                        string theCustomerNo = Convert.ToString(dtDebitor.Rows[0]["DebitorNr"]);

                        // The document type is fixed at 4, the case the switch labels Invoice; it
                        // becomes BilagsType, the same type set_insert_default gives each sales
                        // line.
                        int SalesOrderSeries = 4;
                        // Stays 0 when GetAnnexNo is false, so in that case the header is built
                        // with BilagsNr 0.
                        int SalesOrderNumber = 0;

                        // A number is drawn only when GetAnnexNo is true; with SalesOrderSeries
                        // fixed at 4 the Invoice case runs, and each case asks NummerSerie_Next_No
                        // for the next number with the same two arguments.
                        if (GetAnnexNo == true)
                        {
                            //Get debitor def series
                            switch (SalesOrderSeries)
                            {
                                case 0: //Offer
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;

                                case 1://Offer version
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;

                                case 2://Sales
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;

                                case 3://Service
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;

                                case 4://Invoice
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;

                                case 5://Invoice Credit
                                    SalesOrderNumber = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                                    break;
                            }//slut switch case
                        }//Gem new number serie
                        //Get addresses

                        DataTable dt_address = new DataTable();

                        // Decides later whether the delivery fields are copied from row 0 of
                        // dt_address or all set to empty strings.
                        bool UseDelivery = false;
                        // Any exception during the address lookup or the dialog is swallowed here,
                        // and the header is still built with whatever UseDelivery held at that
                        // point.
                        try
                        {
                            //Находит все адреса для должника и сохраняет в объект датайбл
                            dt_address = db_addresses_func.get_address_by_type(theCustomerNo, "debitor", Utilities.AddresseTypes.Delivery, conn.da);

                            dt_address = dt_address.Copy();

                            // Three cases: no delivery address leaves UseDelivery false, exactly
                            // one is used as it stands, and more than one makes the user pick in
                            // the dialog.
                            if (dt_address.Rows.Count > 0)
                            {
                                //Если таблица с адресами имеет больше одной записи, то выдается окно для выбора адреса
                                if (dt_address.Rows.Count > 1)
                                {
                                    //Get addresses from form
                                    Landaro.Functions.AddressesForm frmAd = new Functions.AddressesForm(theCustomerNo, "debitor", 4);

                                    //Показывает модальное окно для выбора адреса
                                    DialogResult Dialogggg = frmAd.ShowDialog();

                                    // The flag is reset and the list cleared before the result is
                                    // checked, so Cancel or an OK with no active row leaves blank
                                    // delivery fields instead of the first listed address.
                                    UseDelivery = false;
                                    dt_address.Clear();

                                    //Если пользователь нажал кнопку ОК
                                    if (Dialogggg == DialogResult.OK)
                                    {
                                        //Если выбрана соответствующая строка
                                        if (frmAd.gridDebitor.ActiveRow != null)
                                        {
                                            //Сохраняем строку в таблице dt_address
                                            dt_address = db_addresses_func.get_addresse_by_id(frmAd.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);

                                            // dt_address now holds only the chosen address
                                            // reloaded by its addresse_id, so row 0 read below is
                                            // the user's choice.
                                            UseDelivery = true;

                                        }
                                        else
                                        {
                                            UseDelivery = false;
                                        }
                                    }
                                    //Закрывает форму
                                    frmAd.Dispose(); //lukker
                                }
                                else
                                {
                                    //Use the only delivery address
                                    UseDelivery = true;
                                    // The single delivery row stays in dt_address and is read as
                                    // row 0 below.
                                    dt_address = dt_address.Copy();
                                }
                            }
                        }
                        catch
                        { }

                        _new_sales_order_data.Company = Utilities.GlobalVar.ActiveId;
                        _new_sales_order_data.BilagsType = SalesOrderSeries;
                        _new_sales_order_data.BilagsNr = SalesOrderNumber;
                        _new_sales_order_data.Locked = false;
                        _new_sales_order_data.LockedBy = "";
                        // The document, due and delivery dates start as today's date; ForfaldsDato
                        // is replaced further down by the payment terms calculation, or set to
                        // today again if that fails.
                        _new_sales_order_data.BilagsDato = System.DateTime.Now.Date;
                        _new_sales_order_data.ForfaldsDato = System.DateTime.Now.Date;
                        _new_sales_order_data.LeveringsDato = System.DateTime.Now.Date;

                        _new_sales_order_data.FakKundeNr = theCustomerNo;

                        if (dataCrm != null)
                        {
                            _new_sales_order_data.FakKundeNavn = dataCrm.Name;
                            _new_sales_order_data.FakKundeAtt = dataCrm.Contact;
                            _new_sales_order_data.FakKundeAdr1 = dataCrm.Address1;
                            _new_sales_order_data.FakKundeAdr2 = dataCrm.Address2;
                            _new_sales_order_data.FakKundePostNr = dataCrm.ZipCode;
                            _new_sales_order_data.FakKundeBy = dataCrm.City;
                            _new_sales_order_data.PDFEmail = dataCrm.Email;
                            _new_sales_order_data.email_s_offer = dataCrm.Email;
                        }
                        else
                        {
                            //Address from debitor
                            _new_sales_order_data.FakKundeNavn = Convert.ToString(dtDebitor.Rows[0]["Navn"]);
                            _new_sales_order_data.FakKundeAtt = Convert.ToString(dtDebitor.Rows[0]["Kontakt"]);
                            _new_sales_order_data.FakKundeAdr1 = Convert.ToString(dtDebitor.Rows[0]["Adresse1"]);
                            _new_sales_order_data.FakKundeAdr2 = Convert.ToString(dtDebitor.Rows[0]["Adresse2"]);
                            _new_sales_order_data.FakKundePostNr = Convert.ToString(dtDebitor.Rows[0]["PostNr"]);
                            _new_sales_order_data.FakKundeBy = Convert.ToString(dtDebitor.Rows[0]["Bynavn"]);
                            _new_sales_order_data.PDFEmail = Convert.ToString(dtDebitor.Rows[0]["PDFMail"]);
                            _new_sales_order_data.email_s_offer = Convert.ToString(dtDebitor.Rows[0]["email_s_offer"]);
                        }

                        // Convert.ToString turns a DBNull column into an empty string, so missing
                        // debitor values end up as "" in the header instead of throwing.
                        _new_sales_order_data.FakKundeLand = Convert.ToString(dtDebitor.Rows[0]["Land"]);

                        //Используем DebitorGroup вместо группы которая приходит из CRM
                        object FakKundeGruppe_ = dtDebitor.Rows[0]["Gruppe"];
                        short FakKundeGruppeValue;
                        // TryParse leaves 0 when the value is empty, not numeric or outside the
                        // short range, e.g. "12" gives 12, while "abc" or "40000" give 0.
                        short.TryParse(Convert.ToString(FakKundeGruppe_), out FakKundeGruppeValue);
                        _new_sales_order_data.FakKundeGruppe = FakKundeGruppeValue;

                        _new_sales_order_data.FakKundeFinansKonto = "";
                        _new_sales_order_data.FakKundeDim = "";

                        //Если не выбран адрес, тогда пустой адрес
                        if (UseDelivery == true)
                        {
                            //Hvis der er angivet en delivery address
                            _new_sales_order_data.LevKundeNr = "";
                            // Delivery name, attention and address come from the selected address
                            // row while LevKundeNr stays empty and the delivery group is 0.
                            _new_sales_order_data.LevKundeNavn = Convert.ToString(dt_address.Rows[0]["name"]);
                            _new_sales_order_data.LevKundeAtt = Convert.ToString(dt_address.Rows[0]["att"]);
                            _new_sales_order_data.LevKundeAdr1 = Convert.ToString(dt_address.Rows[0]["addr_1"]);
                            _new_sales_order_data.LevKundeAdr2 = Convert.ToString(dt_address.Rows[0]["addr_2"]);
                            _new_sales_order_data.LevKundePostNr = Convert.ToString(dt_address.Rows[0]["zipcode"]);
                            _new_sales_order_data.LevKundeBy = Convert.ToString(dt_address.Rows[0]["city"]);
                            _new_sales_order_data.LevKundeGruppe = 0;
                        }
                        else if (UseDelivery == false)
                        {
                            // With no address chosen every delivery text field is an empty string
                            // and the group is 0.
                            _new_sales_order_data.LevKundeNr = "";
                            _new_sales_order_data.LevKundeNavn = "";
                            _new_sales_order_data.LevKundeAtt = "";
                            _new_sales_order_data.LevKundeAdr1 = "";
                            _new_sales_order_data.LevKundeAdr2 = "";
                            _new_sales_order_data.LevKundePostNr = "";
                            _new_sales_order_data.LevKundeBy = "";
                            _new_sales_order_data.LevKundeGruppe = 0;
                        }

                        _new_sales_order_data.Levering = "";

                        _new_sales_order_data.OrdreNr = 0;
                        _new_sales_order_data.DebPrisKode = Convert.ToString(dtDebitor.Rows[0]["SalgPrisKode"]);
                        _new_sales_order_data.Dim = Convert.ToString(dtDebitor.Rows[0]["Dim"]);

                        //Subtotal
                        string Valutakode = "";
                        // An empty Valuta, including a DBNull column, falls back to the company's
                        // standard currency, so a debitor with no currency gets ActiveStdValuta.
                        Valutakode = Convert.ToString(dtDebitor.Rows[0]["Valuta"]) != "" ? Convert.ToString(dtDebitor.Rows[0]["Valuta"]) : GlobalVar.ActiveStdValuta;
                        // These start values are always replaced, because the called method must
                        // assign every out argument; dt_valuta is passed in and received back
                        // through the same variable.
                        decimal Kurs = 100.00M;
                        decimal ValKspl = 1.00M;
                        DataTable dt_valuta = new DataTable();
                        GlobalFunctionsFunc.ExistValutaGetKurs(Valutakode, dt_valuta, out dt_valuta, out Kurs, out ValKspl);

                        _new_sales_order_data.Valuta = Valutakode;
                        _new_sales_order_data.Kurs = Kurs;

                        //Momms
                        int getVatCode = GlobalVar.ActiveStdMomsKode;
                        // The company's default VAT code is stored on the header and, together
                        // with the currency code, selects the rate looked up by GetMoms below.
                        _new_sales_order_data.StdMomsKtoNr = GlobalVar.ActiveStdMomsKode;

                        //From customer
                        object _MomsKode_ = dtDebitor.Rows[0]["MomsKode"];
                        short _MomsKodeValue;
                        short.TryParse(Convert.ToString(_MomsKode_), out _MomsKodeValue);
                        // The debitor's MomsKode becomes 0 when it is empty or not a short; only a
                        // positive code lets the looked-up rate through.
                        _new_sales_order_data.MomsKode = _MomsKodeValue;

                        DataTable dtLandCode = new DataTable();
                        dtLandCode = DBMomskontiFunc.GetMoms(getVatCode, Valutakode);
                        // A rate is used only when GetMoms returns exactly one row; the cast
                        // throws if MomsPct is DBNull or not a decimal, and the catch then sets 0.
                        if (dtLandCode.Rows.Count == 1)
                        {
                            try
                            {
                                if (_new_sales_order_data.MomsKode > 0)
                                    _new_sales_order_data.MomsPct = (decimal)dtLandCode.Rows[0]["MomsPct"];
                                else
                                    _new_sales_order_data.MomsPct = 0.00M;
                            }
                            catch
                            {
                                _new_sales_order_data.MomsPct = 0.00M;
                            }
                        }
                        else
                            _new_sales_order_data.MomsPct = 0.00M;

                        //fra new function 20-08-2013------------------------------------------------------------------------------------------------
                        DataTable dt_momskode = new DataTable();
                        // A second VAT pass: when the debitor has a positive vat_code, the output
                        // tax code table decides MomsPct and replaces the value set above.
                        dt_momskode = db_tax_code_func.get_all_tax_code_by_vat_type(Utilities.vat_types.Output, conn.da);

                        // Copying and then clearing gives an empty table with the same columns as
                        // the tax code table, so the variable has a valid schema before any code
                        // is found.
                        DataTable dt_momskode_one = new DataTable("tax_code_tmp");

                        int Debitormomscode = 0;
                        decimal Debitor_tax_rate = 0;
                        dt_momskode_one = dt_momskode.Copy();
                        dt_momskode_one.Clear();

                        // tax_code is set whenever vat_code is not empty, and becomes 0 when the
                        // text does not parse as an int.
                        if (!string.IsNullOrEmpty(Convert.ToString(dtDebitor.Rows[0]["vat_code"])))
                        {
                            int.TryParse(Convert.ToString(dtDebitor.Rows[0]["vat_code"]), out Debitormomscode);
                            _new_sales_order_data.tax_code = Debitormomscode;

                            if (Debitormomscode > 0)
                            {
                                dt_momskode_one = db_tax_code_func.get_tax_code_from_table(dt_momskode, Debitormomscode);
                                // A null result from the table lookup leaves MomsPct at the value
                                // from the first pass.
                                if (dt_momskode_one != null)
                                {
                                    // The rate is taken only from a single match; e.g. vat_code 3
                                    // with one row whose vat_rate is 25 gives 25, while two
                                    // matching rows give 0.
                                    if (dt_momskode_one.Rows.Count == 1)
                                        decimal.TryParse(dt_momskode_one.Rows[0]["vat_rate"].ToString(), out Debitor_tax_rate);
                                    else
                                        Debitor_tax_rate = 0.00M;

                                    string vatop = "";
                                    // A non-empty import offset account on the first matching row
                                    // makes the header rate 0 whatever vat_rate holds; with no
                                    // offset account the rate found above is used.
                                    if (dt_momskode_one.Rows.Count > 0 && dt_momskode_one.Rows[0]["vat_import_offset_account"] != DBNull.Value)
                                        vatop = dt_momskode_one.Rows[0]["vat_import_offset_account"].ToString();

                                    if (vatop != "")
                                        _new_sales_order_data.MomsPct = (decimal)0.00;
                                    else
                                        _new_sales_order_data.MomsPct = Debitor_tax_rate;
                                }
                            }
                        }
                        //fra new function 20-08-2013------------------------------------------------------------------------------------------------

                        //Calculate duedate
                        try
                        {
                            // Payment terms come from the CbPaymentTerms selection when it parses
                            // to a non-zero value; otherwise the debitor's Betalingskode is used,
                            // e.g. no selection and Betalingskode "14" gives value_1 14.
                            short value_1 = 0;
                            string tekstBetalText = "";

                            if (CbPaymentTerms.Value != null)
                            {
                                object selectedPaymentTerms = CbPaymentTerms.Value != null ? CbPaymentTerms.Value : 0;
                                short.TryParse(Convert.ToString(selectedPaymentTerms), out value_1);
                            }

                            if (value_1 == 0)
                            {
                                object Betalingskode = dtDebitor.Rows[0]["Betalingskode"];
                                short.TryParse(Convert.ToString(Betalingskode), out value_1);
                            }

                            // The terms number is turned into its text through the form's
                            // dt_payment table and into a due date counted from today by
                            // GetdueDate.
                            tekstBetalText = global.get_payment_text((int)value_1, dt_payment);

                            _new_sales_order_data.BetalBetNr = value_1;
                            _new_sales_order_data.BetalBetTxt = tekstBetalText;
                            _new_sales_order_data.ForfaldsDato = GlobalFunctionsFunc.GetdueDate((int)value_1, DateTime.Today);
                        }
                        catch
                        {
                            // If any step above throws, BetalBetNr -1 marks the header as having
                            // no payment terms and the due date falls back to today.
                            _new_sales_order_data.BetalBetNr = -1;
                            _new_sales_order_data.BetalBetTxt = "";
                            _new_sales_order_data.ForfaldsDato = DateTime.Today;
                        }


                        _new_sales_order_data.Subtotal = 0.00M;

                        //Discount on total invoice
                        decimal discount_on_total_amount = 0;
                        // The debitor's fixed discount becomes the discount on the total; an empty
                        // or non-numeric value gives 0, parsed with the current culture.
                        decimal.TryParse(Convert.ToString(dtDebitor.Rows[0]["FixedDiscountProcent"]), out discount_on_total_amount);
                        _new_sales_order_data.BundRabatPct = discount_on_total_amount;

                        _new_sales_order_data.Fragt = 0.00M;
                        _new_sales_order_data.Momspligtigt = 0.00M;
                        _new_sales_order_data.Moms = 0.00M;
                        _new_sales_order_data.Ialt = 0.00M;
                        _new_sales_order_data.Alfa1 = "";
                        _new_sales_order_data.Alfa2 = "";
                        _new_sales_order_data.Alfa3 = "";
                        _new_sales_order_data.VægtIalt = 0.00M;
                        // "F" is the same transaction type that set_insert_default gives each
                        // sales line.
                        _new_sales_order_data.TransaktionsArt = "F";
                        _new_sales_order_data.TransportMåde = Convert.ToString(dtDebitor.Rows[0]["Tekst7"]);
                        _new_sales_order_data.ProjNr = 0;
                        _new_sales_order_data.KontantRabat = 0.00M;
                        _new_sales_order_data.EkspNr = "";
                        _new_sales_order_data.Kasse = "";
                        _new_sales_order_data.PBSNr = "";
                        // EDato keeps the full current time, unlike the date-only document, due
                        // and delivery dates.
                        _new_sales_order_data.EDato = DateTime.Now;
                        _new_sales_order_data.email_s_order = Convert.ToString(dtDebitor.Rows[0]["email_s_order"]);
                        _new_sales_order_data.email_s_delivery_note = Convert.ToString(dtDebitor.Rows[0]["email_s_delivery_note"]);
                        _new_sales_order_data.email_s_book = Convert.ToString(dtDebitor.Rows[0]["email_s_book"]);
                        _new_sales_order_data.Betalingskontrol = "";
                        _new_sales_order_data.FIK_ID = "";
                        _new_sales_order_data.EANNr = Convert.ToString(dtDebitor.Rows[0]["EANNr"]);
                        _new_sales_order_data.EANKontakt = Convert.ToString(dtDebitor.Rows[0]["EANKontakt"]);
                        _new_sales_order_data.KundeReference = Convert.ToString(dtDebitor.Rows[0]["KundeReference"]);
                        _new_sales_order_data.OrdreReference = Convert.ToString(dtDebitor.Rows[0]["OrdreReference"]);
                        _new_sales_order_data.FinansKontoNo = Convert.ToString(dtDebitor.Rows[0]["FinansKontoNo"]);
                        bool pdfviaemail = false;
                        // bool.TryParse accepts only "True" or "False" in any case, so a bit
                        // column read through Convert.ToString parses as expected, while "1" or an
                        // empty value gives false.
                        bool.TryParse(Convert.ToString(dtDebitor.Rows[0]["PDF"]), out pdfviaemail);
                        _new_sales_order_data.PDFviaEmail = pdfviaemail;
                        //-------------------------------------------------------------------------------
                        bool OIO_invoice = false;
                        bool.TryParse(Convert.ToString(dtDebitor.Rows[0]["OIO_invoice"]), out OIO_invoice);
                        _new_sales_order_data.OIO_invoice = OIO_invoice;

                        bool print_invoice = false;
                        bool.TryParse(Convert.ToString(dtDebitor.Rows[0]["print_invoice"]), out print_invoice);
                        _new_sales_order_data.print_invoice = print_invoice;

                        // Makes sure the invoice has at least one way out: when PDF by email, OIO
                        // invoice and print are all false, printing is switched on.
                        if (pdfviaemail == false && OIO_invoice == false && print_invoice == false)
                        {
                            print_invoice = true;
                            _new_sales_order_data.print_invoice = print_invoice;
                        }
                        //----------------------------------------------------------------
                        Utilities.OrdreStatus orderStatus = default(Utilities.OrdreStatus);
                        // The default of the status enum, the member with value 0, is stored as
                        // its description text alongside status id 0.
                        _new_sales_order_data.OrdreStatus = Utilities.SystemEnums.GetDescription(orderStatus);
                        _new_sales_order_data.OrdreStatus_id = 0;
                        if (dataCrm != null)
                        {
                            _new_sales_order_data.CreatedFrom = 10;
                            _new_sales_order_data.hvd_id = dataCrm.crm_contacts_id;
                            _new_sales_order_data.hvd_id_tmp = dataCrm.crm_activitys_id;
                        }
                        else
                        {
                            _new_sales_order_data.CreatedFrom = 0;
                            _new_sales_order_data.hvd_id = 0;
                            _new_sales_order_data.hvd_id_tmp = 0;
                        }
                        _new_sales_order_data.SubtotalRV = 0.00M;
                        _new_sales_order_data.MomspligtigtRV = 0.00M;
                        _new_sales_order_data.MomsRV = 0.00M;
                        _new_sales_order_data.IaltRV = 0.00M;

                        // The creator is the current user and the modification fields stay null,
                        // since the header has not been changed yet.
                        _new_sales_order_data.c_date = System.DateTime.Now;
                        _new_sales_order_data.c_by = GlobalVar._CurrentUserId;
                        _new_sales_order_data.m_date = null;
                        _new_sales_order_data.m_by = null;
                        //DummySale
                        //-0 / -1 / -2 = Normal - do not show with note symbol in header
                        //other numbers = plan dummy with no stock update
                        _new_sales_order_data.invoice_type = 0;
                        _new_sales_order_data.popuptext_invoice = "";
                        _new_sales_order_data.is_not_detail_invoice = false;
                        _new_sales_order_data.not_detail_line_text = "";
                        _new_sales_order_data.not_detail_line_amount = 0.00M;

                        int Process_ = 0;
                        _new_sales_order_data.order_processing = Process_;

                        // A delivery_id that is empty or not an int is stored as 0.
                        object delivery_id = dtDebitor.Rows[0]["delivery_id"];
                        int delivery_id_value;
                        int.TryParse(Convert.ToString(delivery_id), out delivery_id_value);
                        _new_sales_order_data.delivery_id = delivery_id_value;
                    }//Get no result for debitor
                    else
                        _new_sales_order_data = null;
                }//conn
            }
            catch (Exception err)
            {
                // Any other exception is logged, and no header is returned.
                Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFilesSalesOrder.cs BuildHeader (#FULL)", err, "");
                _new_sales_order_data = null;
            }
            // Returns a fully filled header, or null when the debitor was not found or any step
            // threw.
            return _new_sales_order_data;
        }//Ends add header


        //Default values when saving sales lines into database
        private Utilities.Enities.sales_line_class.sales_line_data set_insert_default()
        {

            //Create class object
            Utilities.Enities.sales_line_class.sales_line_data _insert_values = new Utilities.Enities.sales_line_class.sales_line_data();

            // Gives every field of a new sales line a default value; BilagsType 4 matches the type
            // BuildHeader uses for the header, while BilagsNr and LinieNr are left at 0 here.
            _insert_values.Company = Utilities.GlobalVar.ActiveId;
            _insert_values.BilagsType = 4;
            _insert_values.BilagsNr = 0;
            _insert_values.LinieNr = 0;
            _insert_values.came_from = "";
            _insert_values.c_date = System.DateTime.Now;
            _insert_values.c_by = Utilities.GlobalVar._CurrentUserId;
            // Unlike the header, whose modification fields stay null, a new line records the
            // current time and user as its last modification.
            _insert_values.m_date = System.DateTime.Now;
            _insert_values.m_by = Utilities.GlobalVar._CurrentUserId;
            _insert_values.TransaktionsArt = "F";
            _insert_values.FakAntal = 0.00M;
            _insert_values.AfgiftPrEnhed = 0.00M;
            _insert_values.StrTab = 0;
            _insert_values.StrKod = 0;
            _insert_values.Varetype = 0;
            _insert_values.OrdreAntal = 0.00M;
            _insert_values.RestAntal = 0.00M;
            _insert_values.FlgseddelAntal = 0.00M;
            _insert_values.LevAntal_tmp = 0.00M;
            _insert_values.AfgiftPrEnhedRV = 0.00M;
            _insert_values.AfgiftPrLine = 0.00M;
            _insert_values.AfgiftPrLineRV = 0.00M;
            _insert_values.line_type_more = 0;
            _insert_values.time_entry_id = 0;
            _insert_values.identification_id = 0;
            _insert_values.line_action = 0;

            //New
            _insert_values.LeveringsDato = System.DateTime.Now.Date;
            // The line type comes from the fallback combo, or 1 when nothing is selected; a value
            // that does not parse as a short gives 0, e.g. a selected value 3 gives LinieType 3.
            object sales_LinieType = this.CbFallbackLineTypes.Value != null ? this.CbFallbackLineTypes.Value : 1;
            short sales_LinieType_Value;
            short.TryParse(Convert.ToString(sales_LinieType), out sales_LinieType_Value);
            _insert_values.LinieType = sales_LinieType_Value;
            // The item number is the fallback item from the textbox, which ValidateAddedSettings
            // requires to be non-empty before BtnShowLines is enabled.
            _insert_values.VareNr = this.TbxFallbackLineItemNo.Text;
            _insert_values.Betegnelse = "";
            // Each default line starts with quantity 1 ordered and 1 delivered, at price 0 and
            // with no discount or VAT.
            _insert_values.Antal = 1.00M;
            _insert_values.LevAntal = 1.00M;
            _insert_values.Lokation = "";
            _insert_values.Dim = "";
            _insert_values.VareKøbsPris = 0.00M;
            _insert_values.list_price = 0.00M;
            _insert_values.avance = 0.00M;
            _insert_values.Pris = 0.00M;
            _insert_values.RabatPct = 0.00M;
            _insert_values.Enhed = "";
            _insert_values.Ialt = 0.00M;
            _insert_values.note = "";
            _insert_values.MomsPct = 0.00M;
            _insert_values.Moms = 0.00M;
            // BatchNr is the text "0", while batch_number and serial_number are empty strings.
            _insert_values.BatchNr = "0";
            _insert_values.SnBnKode = 0;
            _insert_values.serial_number = "";
            _insert_values.batch_number = "";
            // came_from was first set to an empty string and ends up as the text of the selected
            // debitor column.
            _insert_values.came_from = this.CbDebitorColumns.Text;

            return _insert_values;
        }

        //Set all the selected options into parameter class _FileSettings
        private GemDocuments.FilProfileSettings GetFilProfileSettings()
        {
            //Basic settings
            _FileSettings = new Landaro.GemDocuments.FilProfileSettings();

            //Get active row - selected import profile
            byte[] GemImportJournalFil = null;
            // Expects CbImportProfile to have an active row; this read sits outside the try, and a
            // DBNull cell leaves the settings blob null.
            if (CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value != DBNull.Value)
                GemImportJournalFil = (byte[])CbImportProfile.ActiveRow.Cells["ImportSettingFile"].Value;

            // With no stored settings blob the method returns the freshly created, unfilled
            // _FileSettings.
            DataTable dtFilDesign = new DataTable();
            //Loading actual file import codings from file in database GemImportJournalFil containing the dataimportcoding
            if (GemImportJournalFil != null)
            {
                try
                {
                    // The stream is kept in the SettingStream field after this call; ReadXml loads
                    // the profile's XML into dtFilDesign, inferring the columns when the XML holds
                    // no schema.
                    byte[] byteArray = GemImportJournalFil;
                    //Gets XmlData from the database and saves it in the MemoryStream
                    SettingStream = new System.IO.MemoryStream(byteArray);
                    //write in global memory stream

                    dtFilDesign.ReadXml(SettingStream);
                    // An empty file definition only shows an error message, and the returned
                    // settings stay at their defaults.
                    if (dtFilDesign.Rows.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show("Der mangler en fil definition for denne import profil!",
                                                                "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        //Assign values from datatable dtFilDesign to parameter class object

                        _FileSettings.SelectedFileToImport = Convert.ToString(this.tbFileName.Value);

                        //Assign default values from ultracombobox CbImportProfile
                        int int_value = 0;
                        int.TryParse(Convert.ToString((Landaro.Utilities.ImportFileTypes)this.CbImportProfile.ActiveRow.Cells["ImportFileType"].Value), out int_value);

                        // The import definition blob is copied only when the cell holds a value
                        // that is neither null nor DBNull.
                        if (this.CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value != null && this.CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value != DBNull.Value)
                            _FileSettings.ImportDefFile = (byte[])CbImportProfile.ActiveRow.Cells["ImportDefFile"].Value;

                        //Assign from dr the temp object variable values
                        int TypeSCV = 0;
                        // Only row 0 of the file definition is read, and each numeric setting
                        // becomes 0 when its text is empty or not an int.
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["TypeSCV"]), out TypeSCV);
                        _FileSettings.TypeSCV = TypeSCV;

                        // TypeSCV selects the column separator: 0 is a comma, 1 a semicolon and 2
                        // a tab; any other value leaves ColumnSeperator as it was set on the new
                        // settings object.
                        if (TypeSCV == 0)
                            _FileSettings.ColumnSeperator = ",";
                        else if (TypeSCV == 1)
                            _FileSettings.ColumnSeperator = ";";
                        else if (TypeSCV == 2)
                            _FileSettings.ColumnSeperator = "\t";

                        // The decimal separator is taken as the raw text stored in the definition.
                        _FileSettings.DecimalSeperator = Convert.ToString(dtFilDesign.Rows[0]["DecimalSeperator"]);

                        int CodePage = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["CodePage"]), out CodePage);
                        _FileSettings.CodePage = CodePage;
                        bool val_bool = false;
                        // ParseNumbers is true only when the stored text is "True" in any case;
                        // anything else gives false.
                        bool.TryParse(Convert.ToString(dtFilDesign.Rows[0]["ParseNumbers"]), out val_bool);
                        _FileSettings.ParseNumbers = val_bool;

                        _FileSettings.ReadToTable = Convert.ToString(dtFilDesign.Rows[0]["ReadToTable"]);
                        int int_value_1 = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["CountLinesToDef"]), out int_value_1);
                        _FileSettings.CountLinesToDef = int_value_1;
                        _FileSettings.FileNameToRead = Convert.ToString(dtFilDesign.Rows[0]["FileNameToRead"]);

                        // The embedded file and action settings blobs are copied only when their
                        // columns are not DBNull.
                        if (dtFilDesign.Rows[0]["FileToRead"] != DBNull.Value)
                            _FileSettings.FileToRead = (byte[])dtFilDesign.Rows[0]["FileToRead"];

                        if (dtFilDesign.Rows[0]["ActionSettings"] != DBNull.Value)
                            _FileSettings.ActionSettings = (byte[])dtFilDesign.Rows[0]["ActionSettings"];
                        bool val_bool_1 = false;
                        bool.TryParse(Convert.ToString(dtFilDesign.Rows[0]["ColumnHeaders"]), out val_bool_1);
                        _FileSettings.ColumnHeaders = val_bool_1;
                        int int_value_2 = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["NumberOfColumns"]), out int_value_2);
                        _FileSettings.NumberOfColumns = int_value_2;
                        int int_value_3 = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["NumberOfRows"]), out int_value_3);
                        _FileSettings.NumberOfRows = int_value_3;
                        _FileSettings.Resolution = Convert.ToString(dtFilDesign.Rows[0]["Resolution"]);
                        int int_value_4 = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["StartRow"]), out int_value_4);
                        _FileSettings.StartRow = int_value_4;
                        int int_value_5 = 0;
                        int.TryParse(Convert.ToString(dtFilDesign.Rows[0]["StartColumn"]), out int_value_5);
                        _FileSettings.StartColumn = int_value_5;
                    }
                }
                catch (Exception err)
                {
                    Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ImportFilesSalesOrder.cs GetFilProfileSettings (#FULL)", err, "");
                    System.Windows.Forms.MessageBox.Show(err.Message,
                                                            "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Any parse error is logged and shown, and the returned settings may be only partly filled;
            // _FileSettings is replaced on every call.
            return _FileSettings;
        }

        //Form controls - events/triggers and custom functions
        private void ValidateAddedSettings()
        {
            //Set button create only if we have one type and one file to import
            BuildCustomSettings(true);
            // Each check below applies only while DoOK is still true, so the first missing value
            // decides and later checks change nothing.
            bool DoOK = true;

            // BtnShowLines needs all five values: an import profile, a file name, a fallback
            // debitor, a fallback line type and a fallback item number.
            if (CbImportProfile.Value == null)
                DoOK = false;

            //---------------------------
            if (this.tbFileName.Value == null & DoOK == true)
            {
                // BtnShowFile is disabled only when a profile is chosen and no file name is set;
                // in every other case it is enabled.
                this.BtnShowFile.Enabled = false;
                DoOK = false;
            }
            else
                this.BtnShowFile.Enabled = true;

            //---------------------------
            if (String.IsNullOrEmpty(this.TbxFallbackDebitor.Text) & DoOK == true)
                DoOK = false;
            //---------------------------
            if (this.CbFallbackLineTypes.Value == null & DoOK == true)
                DoOK = false;
            //---------------------------
            if (String.IsNullOrEmpty(this.TbxFallbackLineItemNo.Text) & DoOK == true)
                DoOK = false;
            //---------------------------

            if (DoOK == true)
                this.BtnShowLines.Enabled = true;
            else
                this.BtnShowLines.Enabled = false;

            //To be able to reread any data what so ever!!!!!!!!!!!!!!!!!!!!!!!!!!!
            this.BtnCreate.Enabled = false;
        }

        /// <summary>
        /// Enables the toolbar "add" tool only while GridFileList has at least one row.
        /// </summary>
        private void list_has_row()
        {
            if (this.GridFileList.Rows.Count == 0)
                this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = false;
            else
                this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
        }

        /// <summary>
        /// Sets the file list grid to allow deleting and adding rows but not updating them, to
        /// resize all columns to fit, and to select the whole row when a cell is clicked.
        /// </summary>
        private void GridFileList_InitializeLayout_File(object sender, InitializeLayoutEventArgs e)
        {

            UltraGridBand band0 = GridFileList.DisplayLayout.Bands[0];

            //Band[0]
            Landaro.Functions.ultragrid.set_grid_override_settings(
                this.GridFileList,
                true,
                true, //AllowDelete
                true, //AllowAddNew
                false, //AllowUpdstring 
                AutoFitStyle.ResizeAllColumns,
                CellClickAction.RowSelect
                );
        }
    }
}
