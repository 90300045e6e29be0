/*
 * Creates sales order headers and lines in the database, and recalculates one order line after one
 * of its fields is edited. add_SO_header reads the debtor, may let the user pick a delivery
 * address, fills a one-row header table, inserts it and returns the header data with the new id.
 * add_new_SO_line uses that header id to append a line numbered after the lines already stored.
 * line_field_changed takes the header, a line passed by reference, and an open adapter and
 * connection. It picks its work from the field name and the line type, sets price, markup and
 * discount, and ends most branches with the same three order_calculate calls. GetFinansData is the
 * helper the ledger-account branch uses to find one account by its number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Salg
{
    using Landaro.BusinessLogic;
    using Landaro.BusinessLogic.DTO;
    using Landaro.BusinessLogic.DTO.NonEF;
    using Landaro.BusinessLogic.EfQuery;
    using Landaro.DAL;
    using Landaro.EDI;
    using Landaro.EDI.DTO;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.Utilities;
    using Landaro.Utilities.Enities;
    using Z.BulkOperations;
    using BookingFuncs = Landaro.Functions.BookingFuncs;

    /// <summary>
    /// Builds sales order headers and lines, and recalculates a line's price, markup, discount and
    /// totals after one of its fields is edited.
    /// </summary>
    public class sales_ordre_class
    {
        /// <summary>
        /// Creates and inserts a new order header for debtor _debNo. If the debtor is not found, or
        /// the insert returns no id, the caller gets a blank sales_head_data with its default id.
        /// When added_extern is true the delivery address dialog is never shown.
        /// </summary>
        public static sales_head_class.sales_head_data add_SO_header(string _debNo, string Ordretekst, bool added_extern)
        {
            // Starts as a blank header. It is returned unchanged when the debtor is missing, the
            // insert returns no positive id, or the inserted table converts to an empty list.
            sales_head_class.sales_head_data ret = new sales_head_class.sales_head_data();

            // One connection serves the whole method. conn.da feeds every lookup and conn.cn feeds
            // the final insert, and both are disposed when the block ends.
            using (db_conn conn = new db_conn())
            {
                //---------------------------------------------------------
                int momskode = 0;
                // The voucher type is fixed and written into BilagsType on the new header row.
                int BilagsType = 4; // Ordre
                // kurs and benhedspris start at 100 and 1 here and are set to those values again
                // just before the currency lookup that may change them.
                decimal kurs = 100;
                decimal benhedspris = 1;
                string Valuta = "";
                bool Blocked = true;
                DataTable valuta = new DataTable();
                // The sales tax-code table is loaded up front. Only the tax_code branch further
                // down reads it, and only when the header table has that column.
                DataTable tax_code = db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Sales, conn.da);
                // The full payment-terms table, later passed to get_payment_text to turn the
                // debtor's payment code into its text.
                DataTable table = db_payment_func.get_all_payment_terms(conn.da);

                // The debtor is looked up by the number the caller passed. Every debtor field
                // copied into the header below comes from the first row of this result.
                DataTable debTble = db_debitor_func.get_debitor_by_debitor_no(_debNo, conn.da);
                // Cdr is null when the debtor lookup is empty. It is only read inside the
                // Rows.Count check below.
                DataRow Cdr = debTble.Rows.Count != 0 ? debTble.Rows[0] : null;

                // Everything from here to the insert runs only for a found debtor, so an unknown
                // number never draws an order number or writes a row.
                if (debTble.Rows.Count != 0)
                {
                    Blocked = false;
                    // TryParse writes false when the value cannot be parsed, so an unreadable
                    // Blocked column counts as not blocked.
                    Boolean.TryParse(Cdr["Blocked"].ToString(), out Blocked);
                    // md is set to true and tested right away, so the block below always runs once
                    // the debtor is found.
                    bool md = true;
                    string DebitorNr = Cdr["DebitorNr"].ToString();
                    string Navn = Cdr["Navn"].ToString();
                    if (md)
                    {
                        // The order number is drawn from the "Temp" / "Salg" number series before
                        // the row is built. That number is used even if the insert later fails.
                        int ordrenr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");

                        // Holds the delivery address that ends up on the header. Only its first
                        // row is read, and only when address_OK is true.
                        DataTable delay_address_table = new DataTable();
                        // Stays false unless an address is confirmed below, and false leads to all
                        // delivery fields being written as empty strings.
                        bool address_OK = false;

                        // Any exception while reading addresses or showing the dialog is
                        // swallowed. address_OK then keeps the value it had when the failure
                        // happened, which is false unless an address was already confirmed.
                        try
                        {
                            DataTable addresses_select_table = db_addresses_func.get_address_by_type(_debNo, vendor_types.debitor, AddresseTypes.AddresseLevering, conn.da);
                            // The copy is taken before the row count is checked, so
                            // delay_address_table is never null, even when the debtor has no
                            // delivery addresses.
                            delay_address_table = addresses_select_table.Copy();
                            if (addresses_select_table.Rows.Count > 0)
                            {
                                // The user picks an address only when there are several and the
                                // call is interactive. With one address, or from an external
                                // caller, the first row is used as it is.
                                if ((addresses_select_table.Rows.Count > 1) && added_extern == false)
                                {
                                    // The dialog receives the debtor number and the delivery
                                    // address type, so it lists the same kind of addresses that
                                    // were just counted.
                                    AddressesForm AddressesForm = new AddressesForm(_debNo, vendor_types.debitor, (int)AddresseTypes.AddresseLevering);
                                    // ShowDialog blocks until the user closes the form. Only
                                    // DialogResult.OK together with an active grid row counts as a
                                    // choice.
                                    DialogResult addresse_result = AddressesForm.ShowDialog();
                                    address_OK = false;
                                    // The table is emptied first, so Cancel or no selected grid
                                    // row leaves address_OK false and the delivery fields blank.
                                    delay_address_table.Clear();
                                    if (addresse_result == DialogResult.OK)
                                    {
                                        if (AddressesForm.gridDebitor.ActiveRow != null)
                                        {
                                            // The chosen address is fetched again by the
                                            // addresse_id in the active grid row, so the header
                                            // gets that row's stored data rather than the earlier
                                            // list.
                                            delay_address_table = db_addresses_func.get_addresse_by_id(AddressesForm.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), vendor_types.debitor, conn.da);
                                            address_OK = true;
                                        }
                                        else { address_OK = false; }
                                    }
                                    // A form opened with ShowDialog is not disposed when it
                                    // closes, so it is disposed here after its grid has been read.
                                    AddressesForm.Dispose();
                                }
                                else
                                {
                                    // With one address, or when called from outside, the address
                                    // list is taken as confirmed without asking.
                                    address_OK = true;
                                    delay_address_table = addresses_select_table.Copy();
                                }
                            }
                        }
                        catch
                        {
                        }

                        //---------------------------------------------------------
                        DataTable FaktHeadTbleWork = DBSalgsbilagFunc.get_all_fakhvd_tmp_by_id(0);
                        // The fetched table serves only as a schema template. It is emptied so
                        // that the insert below writes exactly one header row.
                        FaktHeadTbleWork.Rows.Clear();
                        // NewRow gives a row with the template table's columns. Every column the
                        // insert needs is filled below before the row is added.
                        DataRow NyFaktHeadTbleWork = FaktHeadTbleWork.NewRow();
                        // The header belongs to the active company held in GlobalVar.
                        NyFaktHeadTbleWork["Company"] = GlobalVar.ActiveId;
                        NyFaktHeadTbleWork["BilagsType"] = BilagsType;
                        NyFaktHeadTbleWork["BilagsNr"] = ordrenr;
                        NyFaktHeadTbleWork["Locked"] = false;
                        NyFaktHeadTbleWork["LockedBy"] = "";
                        // Voucher, due and delivery dates all start as today. The due date is
                        // replaced further down from the payment terms.
                        NyFaktHeadTbleWork["BilagsDato"] = System.DateTime.Now.Date;
                        NyFaktHeadTbleWork["ForFaldsDato"] = System.DateTime.Now.Date;
                        NyFaktHeadTbleWork["LeveringsDato"] = System.DateTime.Now.Date;
                        // Invoice customer fields are copied straight from the debtor row, each
                        // turned into text so a DBNull becomes an empty string.
                        NyFaktHeadTbleWork["FakKundeNr"] = Cdr["DebitorNr"].ToString();
                        NyFaktHeadTbleWork["FakKundeNavn"] = Cdr["Navn"].ToString();
                        NyFaktHeadTbleWork["FakKundeAtt"] = Cdr["Kontakt"].ToString();
                        NyFaktHeadTbleWork["FakKundeAdr1"] = Cdr["Adresse1"].ToString();
                        NyFaktHeadTbleWork["FakKundeAdr2"] = Cdr["Adresse2"].ToString();
                        NyFaktHeadTbleWork["FakKundePostNr"] = Cdr["PostNr"].ToString();
                        NyFaktHeadTbleWork["FakKundeBy"] = Cdr["Bynavn"].ToString();
                        // The debtor stores a country code. The header gets the country name
                        // returned by get_county_name for that code.
                        NyFaktHeadTbleWork["FakKundeLand"] = DBLandFunc.get_county_name(Cdr["Land"].ToString());
                        NyFaktHeadTbleWork["FakKundeGruppe"] = Cdr["Gruppe"].ToString();
                        NyFaktHeadTbleWork["FakKundeFinansKonto"] = "";
                        NyFaktHeadTbleWork["FakKundeDim"] = "";
                        // Only a confirmed address fills the delivery fields. Otherwise they are
                        // all written as empty strings with group 0, so no delivery column is left
                        // unset.
                        if (address_OK)
                        {
                            NyFaktHeadTbleWork["LevKundeNr"] = ""; // id
                            // Only the first row of the chosen address table feeds the delivery
                            // fields.
                            NyFaktHeadTbleWork["LevKundeNavn"] = delay_address_table.Rows[0]["name"];
                            NyFaktHeadTbleWork["LevKundeAtt"] = delay_address_table.Rows[0]["att"];
                            NyFaktHeadTbleWork["LevKundeAdr1"] = delay_address_table.Rows[0]["addr_1"];
                            NyFaktHeadTbleWork["LevKundeAdr2"] = delay_address_table.Rows[0]["addr_2"];
                            NyFaktHeadTbleWork["LevKundePostNr"] = delay_address_table.Rows[0]["zipcode"];
                            NyFaktHeadTbleWork["LevKundeBy"] = delay_address_table.Rows[0]["city"];
                            // The delivery customer group is always 0, whichever branch runs.
                            NyFaktHeadTbleWork["LevKundeGruppe"] = 0;
                        }
                        else if (address_OK == false)
                        {

                            NyFaktHeadTbleWork["LevKundeNr"] = ""; // id
                            NyFaktHeadTbleWork["LevKundeNavn"] = "";
                            NyFaktHeadTbleWork["LevKundeAtt"] = "";
                            NyFaktHeadTbleWork["LevKundeAdr1"] = "";
                            NyFaktHeadTbleWork["LevKundeAdr2"] = "";
                            NyFaktHeadTbleWork["LevKundePostNr"] = "";
                            NyFaktHeadTbleWork["LevKundeBy"] = "";
                            NyFaktHeadTbleWork["LevKundeGruppe"] = 0;

                        }

                        NyFaktHeadTbleWork["Levering"] = "";
                        // OrdreNr starts at 0. The number drawn from the number series goes into
                        // BilagsNr instead.
                        NyFaktHeadTbleWork["OrdreNr"] = 0;
                        // The debtor's sales price code is stored on the header.
                        // line_field_changed later passes it as _header.DebPrisKode to the price
                        // lookup for product lines.
                        NyFaktHeadTbleWork["DebPrisKode"] = Cdr["SalgPrisKode"].ToString();
                        // The dimension stored here is copied onto each line by line_field_changed
                        // through _header.Dim.
                        NyFaktHeadTbleWork["Dim"] = Cdr["Dim"].ToString();
                        // A debtor with a blank currency gets the company's standard currency.
                        Valuta = Cdr["Valuta"].ToString() != "" ? Cdr["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                        // Rate 100 and unit 1 are the values in effect if ExistValutaGetKurs does
                        // not set others.
                        kurs = 100;
                        benhedspris = 1;
                        // The currency table is passed in empty and comes back through the first
                        // out parameter. kurs and benhedspris come back through the other two, and
                        // the rate is stored on the header.
                        GlobalFunctionsFunc.ExistValutaGetKurs(Valuta, valuta, out valuta, out kurs, out benhedspris);
                        NyFaktHeadTbleWork["Valuta"] = Valuta;
                        NyFaktHeadTbleWork["Kurs"] = kurs;
                        // momskode is the company's standard VAT code, not the debtor's. It drives
                        // the VAT-rate lookup below, while the debtor's own code is what the rate
                        // check tests.
                        momskode = GlobalVar.ActiveStdMomsKode;
                        NyFaktHeadTbleWork["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                        // The debtor's VAT code is converted to text before being stored. The
                        // (int) cast in the rate check below reads it back from the row.
                        NyFaktHeadTbleWork["MomsKode"] = (Cdr["MomsKode"].ToString());
                        DataTable momstabel = new DataTable();
                        // The VAT rows are looked up from the company's standard code and the
                        // currency chosen above.
                        momstabel = DBMomskontiFunc.GetMoms(momskode, Valuta);
                        // The VAT rate is taken only when exactly one VAT row matches. A header
                        // MomsKode of 0 or less, a conversion failure, or any other row count
                        // leaves MomsPct at 0.
                        if (momstabel.Rows.Count == 1)
                        {
                            try
                            {
                                // The debtor's MomsKode decides whether the rate found for the
                                // company's code is used at all. For example, a debtor with code 0
                                // gets 0 % even if the lookup found a rate.
                                if ((int)NyFaktHeadTbleWork["MomsKode"] > 0)
                                {
                                    NyFaktHeadTbleWork["MomsPct"] = (decimal)momstabel.Rows[0]["MomsPct"];
                                }
                                else { NyFaktHeadTbleWork["MomsPct"] = Convert.ToDecimal(0); }
                            }
                            catch
                            {
                                NyFaktHeadTbleWork["MomsPct"] = Convert.ToDecimal(0);
                            }
                        }
                        else { NyFaktHeadTbleWork["MomsPct"] = Convert.ToDecimal(0); }
                        //---------------------------------------------------

                        DataTable tax_code_tmp = new DataTable("tax_code_tmp");
                        // _tmp_tax_code and tax_rate keep 0 whenever the steps below cannot read a
                        // value.
                        int _tmp_tax_code = 0;
                        decimal tax_rate = Convert.ToDecimal(0);
                        // When the header table has a tax_code column, the debtor's vat_code
                        // overrides the MomsPct set above. A code of 0 or less, or an unparsable
                        // one, keeps the earlier rate. A lookup that does not return exactly one
                        // row sets the rate to 0.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", FaktHeadTbleWork))
                        {
                            // An empty tax-code table skips the override, so the rate from the VAT
                            // lookup above stays.
                            if (tax_code.Rows.Count > 0)
                            {
                                // Copying and clearing keeps the tax-code columns with no rows, so
                                // tax_code_tmp is never null before the lookup replaces it.
                                tax_code_tmp = tax_code.Copy();
                                tax_code_tmp.Clear();
                                // The DataRow indexer gives DBNull for an empty column. Its text
                                // is empty, TryParse then gives 0, and the header's tax_code is
                                // stored as 0 while the rate stays.
                                if (Cdr["vat_code"] != null)
                                {
                                    int.TryParse(Cdr["vat_code"].ToString(), out _tmp_tax_code);
                                    // The parsed code is stored even when it is 0 or less, before
                                    // the check that decides whether it changes the rate.
                                    NyFaktHeadTbleWork["tax_code"] = _tmp_tax_code;
                                    if (_tmp_tax_code > 0)
                                    {
                                        // The rate is searched in the tax-code table loaded at the
                                        // start, so this step does not read the database again.
                                        tax_code_tmp = db_tax_code_func.get_tax_code_from_table(tax_code, _tmp_tax_code);
                                        if (tax_code_tmp != null)
                                        {
                                            // For example, one matching row with vat_rate 25 sets
                                            // MomsPct to 25. Two rows, or an unparsable rate, set
                                            // it to 0.
                                            if (tax_code_tmp.Rows.Count == 1)
                                                decimal.TryParse(tax_code_tmp.Rows[0]["vat_rate"].ToString(), out tax_rate);
                                            else
                                                tax_rate = Convert.ToDecimal(0);
                                            NyFaktHeadTbleWork["MomsPct"] = tax_rate;
                                        }
                                    }
                                }
                            }
                        }
                        
                        //---------------------------------------------------
                        try
                        {
                            string betalingsteks;
                            DateTime forfaldsdato = System.DateTime.Today;
                            // Int32.Parse throws on an empty or non-numeric payment code. The
                            // catch then stores -1, an empty text, and today as the due date.
                            int betalingsnr = Int32.Parse(Cdr["Betalingskode"].ToString());
                            // The payment text is taken from the payment-terms table loaded at the
                            // start.
                            betalingsteks = global.get_payment_text(betalingsnr, table);
                            // The code is unboxed straight from the debtor row here. A value that
                            // is not an int throws and goes to the same catch as a failed parse.
                            NyFaktHeadTbleWork["BetalBetNr"] = (int)Cdr["Betalingskode"];
                            NyFaktHeadTbleWork["BetalBetTxt"] = betalingsteks;
                            // The due date comes from the payment terms counted from today,
                            // replacing the date set earlier.
                            NyFaktHeadTbleWork["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(betalingsnr, System.DateTime.Today);
                        }
                        catch
                        {
                            NyFaktHeadTbleWork["BetalBetNr"] = -1;
                            NyFaktHeadTbleWork["BetalBetTxt"] = "";
                            NyFaktHeadTbleWork["ForfaldsDato"] = System.DateTime.Today;
                        }

                        NyFaktHeadTbleWork["Subtotal"] = Convert.ToDecimal(0);
                        // BundRabatPct stays 0 when the debtor's fixed discount is empty or not a
                        // number.
                        decimal BundRabatPct = 0;
                        // An unparsable fixed discount becomes 0.
                        decimal.TryParse(Cdr["FixedDiscountProcent"].ToString(), out BundRabatPct);
                        NyFaktHeadTbleWork["BundRabatPct"] = BundRabatPct;
                        NyFaktHeadTbleWork["Fragt"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["Momspligtigt"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["Moms"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["Ialt"] = Convert.ToDecimal(0);
                        // The caller's order text is the only caller-supplied text on the header
                        // and goes into Alfa1. Alfa2 and Alfa3 start empty.
                        NyFaktHeadTbleWork["Alfa1"] = Ordretekst;
                        NyFaktHeadTbleWork["Alfa2"] = "";
                        NyFaktHeadTbleWork["Alfa3"] = "";
                        NyFaktHeadTbleWork["VægtIalt"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["TransaktionsArt"] = "F";
                        NyFaktHeadTbleWork["TransportMåde"] = "";
                        NyFaktHeadTbleWork["ProjNr"] = 0;
                        NyFaktHeadTbleWork["KontantRabat"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["EkspNr"] = "";
                        NyFaktHeadTbleWork["Kasse"] = "";
                        NyFaktHeadTbleWork["PBSNr"] = "";
                        // EDato takes the current date and time, while the voucher dates above use
                        // only the date part.
                        NyFaktHeadTbleWork["EDato"] = DateTime.Now;
                        // The mail and EDI fields are copied as raw column values, so a DBNull in
                        // the debtor row is stored as DBNull on the header.
                        NyFaktHeadTbleWork["PDFEmail"] = Cdr["PDFMail"];
                        NyFaktHeadTbleWork["email_s_offer"] = Cdr["email_s_offer"];
                        NyFaktHeadTbleWork["email_s_order"] = Cdr["email_s_order"];
                        NyFaktHeadTbleWork["email_s_delivery_note"] = Cdr["email_s_delivery_note"];
                        NyFaktHeadTbleWork["email_s_book"] = Cdr["email_s_book"];
                        NyFaktHeadTbleWork["Betalingskontrol"] = "";
                        NyFaktHeadTbleWork["FIK_ID"] = "";
                        NyFaktHeadTbleWork["EANNr"] = Cdr["EANNr"];
                        NyFaktHeadTbleWork["EANKontakt"] = Cdr["EANKontakt"];
                        NyFaktHeadTbleWork["KundeReference"] = Cdr["KundeReference"];
                        NyFaktHeadTbleWork["OrdreReference"] = Cdr["OrdreReference"];
                        NyFaktHeadTbleWork["FinansKontoNo"] = Cdr["FinansKontoNo"];
                        // Each invoice channel flag is parsed from the debtor's text. An empty or
                        // unreadable value counts as false.
                        bool pdf = false;
                        Boolean.TryParse(Cdr["PDF"].ToString(), out pdf);

                        bool oiopdf = false;
                        Boolean.TryParse(Cdr["OIO_invoice"].ToString(), out oiopdf);

                        bool paperpdf = false;
                        Boolean.TryParse(Cdr["print_invoice"].ToString(), out paperpdf);

                        NyFaktHeadTbleWork["PDFViaEmail"] = pdf;
                        NyFaktHeadTbleWork["OIO_invoice"] = oiopdf;
                        NyFaktHeadTbleWork["print_invoice"] = paperpdf;
                        // Every order gets at least one invoice channel. When the debtor has none
                        // of PDF, OIO or print, paper printing is switched on.
                        if ((!pdf) && (!oiopdf) && (!paperpdf))
                        {
                            paperpdf = true;
                            NyFaktHeadTbleWork["print_invoice"] = paperpdf;
                        }

                        // Every new header starts as booked. The header stores the status's
                        // description text, with OrdreStatus_id set to "0".
                        OrdreStatus ordrestatus = OrdreStatus.Booket;
                        NyFaktHeadTbleWork["OrdreStatus"] = SystemEnums.GetDescription(ordrestatus);
                        NyFaktHeadTbleWork["OrdreStatus_id"] = "0";
                        NyFaktHeadTbleWork["CreatedFrom"] = 0;
                        // hvd_id and hvd_id_tmp start at 0. The real id is known only after the
                        // insert and is then set on the returned object, not in the table.
                        NyFaktHeadTbleWork["hvd_id"] = 0;
                        NyFaktHeadTbleWork["hvd_id_tmp"] = 0;
                        NyFaktHeadTbleWork["SubtotalRV"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["MomspligtigtRV"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["MomsRV"] = Convert.ToDecimal(0);
                        NyFaktHeadTbleWork["IaltRV"] = Convert.ToDecimal(0);
                        // The header is stamped with the creation time and current user. The
                        // modified fields stay DBNull until the header is first changed.
                        NyFaktHeadTbleWork["c_date"] = System.DateTime.Now;
                        NyFaktHeadTbleWork["c_by"] = GlobalVar._CurrentUserId;
                        NyFaktHeadTbleWork["m_date"] = System.DBNull.Value;
                        NyFaktHeadTbleWork["m_by"] = System.DBNull.Value;
                        NyFaktHeadTbleWork["invoice_type"] = 0;
                        NyFaktHeadTbleWork["popuptext_invoice"] = "";
                        NyFaktHeadTbleWork["is_not_detail_invoice"] = false;
                        NyFaktHeadTbleWork["not_detail_line_text"] = "";
                        NyFaktHeadTbleWork["not_detail_line_amount"] = Convert.ToDecimal(0);
                        // Order processing starts at 0 for every header created here.
                        int order_processing = 0;
                        NyFaktHeadTbleWork["order_processing"] = order_processing;
                        // After this add, the table holds exactly this one row, since it was
                        // cleared earlier, and this is what DoInsert_WOC writes.
                        FaktHeadTbleWork.Rows.Add(NyFaktHeadTbleWork);

                        // DoInsert_WOC returns the new header id. Only a positive id counts as
                        // success.
                        int id = ToolLib.DbFunctionsAll.DoInsert_WOC(FaktHeadTbleWork, 0, 1, true, conn.cn);
                        // An id of 0 or less leaves ret as the blank header built at the start.
                        if (id > 0)
                        {
                            System.Collections.Generic.List<sales_head_class.sales_head_data> _sales_head_data_sel = new System.Collections.Generic.List<sales_head_class.sales_head_data>();
                            // The returned header is built from the table just inserted, so it
                            // carries every value set above except the new id.
                            _sales_head_data_sel = list_converter.make_sales_head_data_list_from_table(FaktHeadTbleWork);
                            if (_sales_head_data_sel.Count != 0)
                            {
                                ret = _sales_head_data_sel[0];
                                // The converted row still holds hvd_id 0 from above, so the real
                                // id is set afterwards.
                                ret.id = id;
                            }
                        }
                    }
                }
            }
            // The caller can tell a failure by the blank header's default id, since only a
            // successful insert replaces ret.
            return ret;
        }

        /// <summary>
        /// Appends _line to the order with header id _header.id and assigns its line number. _line
        /// is changed in place (LinieNr).
        /// </summary>
        public static void add_new_SO_line(sales_head_class.sales_head_data _header, sales_line_class.sales_line_data _line)
        {
            // The connection is opened for this one line and disposed after the insert.
            using (db_conn conn = new db_conn())
            {
                //---------------------------------------------------------
                DataTable FaktLineTbleWork = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_header.id, conn.da);
                // Line numbers are zero-based and equal the number of existing lines. For example,
                // 3 lines already stored makes the new line number 3.
                int total = FaktLineTbleWork.Rows.Count;
                // Int16 matches the type of LinieNr, which the line number is assigned to below.
                Int16 _next_line_no;
                // A count above Int16.MaxValue fails TryParse and gives line number 0.
                Int16.TryParse(Convert.ToString(total), out _next_line_no);


                // Existing rows are dropped from the working table, so only the new row is
                // inserted. The table keeps its schema.
                FaktLineTbleWork.Rows.Clear();
                // A blank row is added to the emptied table, so the conversion below gets a table
                // holding exactly this one row.
                DataRow NyFaktLineTbleWork = FaktLineTbleWork.NewRow();
                FaktLineTbleWork.Rows.Add(NyFaktLineTbleWork);

                //---------------------------------------------------
                _line.LinieNr = _next_line_no;

                // The conversion takes a list, so the single line is wrapped in one.
                List<sales_line_class.sales_line_data> _sales_line_list = new List<sales_line_class.sales_line_data>();
                _sales_line_list.Add(_line);

                // Nothing is inserted when the list-to-table conversion reports failure.
                if (list_converter.update_datatable_from_sales_line_list(_sales_line_list, ref FaktLineTbleWork, 0))
                {
                    // The id returned by the insert is not kept, so the line object gets no
                    // database id from this method.
                    ToolLib.DbFunctionsAll.DoInsert_WOC(FaktLineTbleWork, 0, 1, true, conn.cn);
                }
            }
        }
        //-----------------------------------------------------
        //line function
        public static void line_field_changed(string _line_field, sales_head_class.sales_head_data _header, ref sales_line_class.sales_line_data _line, SqlDataAdapter da, SqlConnection cn)
        {
            // Recalculates the line passed by reference after the field named in _line_field was
            // edited, using the header for VAT rate, price code, debtor and dimension. antal holds
            // 1, the fixed quantity for text lines.
            int antal = 1;
            DataTable Produkt_Table = new DataTable();
            Boolean gotproduct = false;
            // Stays combined unless a product line turns out to be an assembly. In every other
            // case the markup and price-book steps are allowed to run.
            assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.combined;
            // Spot is passed to get_product_by_no as its second-to-last flag.
            bool Spot = true;
            // These are fixed local values passed to the price functions. Valuta stays empty and
            // the rate stays 100 throughout; nothing here reads them from the header.
            decimal kurs = 100;
            decimal benhedspris = 1;
            string Valuta = "";
            // The batch and serial codes are only written and overwritten below. The line gets
            // them through BatchNr and SnBnKode instead.
            LagerBatch_SerieNrkoder _BatchKode = LagerBatch_SerieNrkoder.Ingen;
            LagerBatch_SerieNrkoder _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;

            // A null line is returned untouched, with no message.
            if (_line != null)
            {
                // The line type is read once here and decides which branch runs in every case
                // below.
                FakturaLineTypes _Linie_Type = (FakturaLineTypes)_line.LinieType.Value;
                // Only the field names in the cases below trigger work. Any other name returns
                // with the line unchanged.
                switch (_line_field.ToLower())
                {
                    // A new number on a product line loads the product and reprices the line. On a
                    // ledger line it loads the ledger account instead.
                    case "varenr":
                        if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                        {
                            // An empty number leaves the line as it is. Clearing the number does
                            // not reset its price or description.
                            if (_line.VareNr != "")
                            {
                                // The product is read through the caller's adapter and connection,
                                // not a new one.
                                Produkt_Table = db_products_func.get_product_by_no(_line.VareNr, Spot, da, cn);
                                // An unknown product number leaves the line unchanged, with no
                                // message.
                                if (Produkt_Table.Rows.Count > 0)
                                {
                                    int _lokation = -1;
                                    // TryParse writes 0 when Lokation cannot be parsed, so an
                                    // empty location also takes the default below.
                                    Int32.TryParse(Produkt_Table.Rows[0]["Lokation"].ToString(), out _lokation);
                                    // A missing, zero or negative product location falls back to
                                    // the inventory default location.
                                    if (_lokation <= 0) _lokation = inventory_settings.default_location;
                                    // A DBNull cost or list cost becomes 0. This later makes the
                                    // markup take the 10000 value.
                                    decimal _vare_kost = Produkt_Table.Rows[0]["StdKost"] != DBNull.Value ? (decimal)Produkt_Table.Rows[0]["StdKost"] : 0;
                                    decimal _vare_list_kost = Produkt_Table.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)Produkt_Table.Rows[0]["StdKostDiscount"] : 0;

                                    // The location is stored as text on the line.
                                    _line.Lokation = _lokation.ToString();
                                    // gotproduct is false here, so the second test never acts. The
                                    // product name fills the description only when it is empty,
                                    // which keeps text the user already typed.
                                    if (_line.Betegnelse == "" && gotproduct == false) _line.Betegnelse = Produkt_Table.Rows[0]["Navn"].ToString();
                                    if (gotproduct == true)
                                    {
                                        if (_line.Betegnelse == "") _line.Betegnelse = Produkt_Table.Rows[0]["Navn"].ToString();
                                    }
                                    // The unit, cost, list price, group, type, excise and VAT code
                                    // are all overwritten from the product on every number change.
                                    _line.Enhed = Produkt_Table.Rows[0]["Enhedsalg"].ToString();
                                    _line.VareKøbsPris = _vare_kost;
                                    _line.list_price = _vare_list_kost;
                                    int _VareGruppe = 0;
                                    Int32.TryParse(Produkt_Table.Rows[0]["Gruppe"].ToString(), out _VareGruppe);
                                    // An unparsable product type gives 0, because TryParse writes
                                    // 0 on failure and overwrites the -1 start value.
                                    short _VareType = -1;
                                    short.TryParse(Produkt_Table.Rows[0]["VareType"].ToString(), out _VareType);

                                    // The product's excise per unit goes into AfgiftPrEnhedRV.
                                    // calc_sales_line_excise_total later receives the line holding
                                    // it.
                                    decimal _excise_tax = 0;
                                    decimal.TryParse(Produkt_Table.Rows[0]["excise_tax"].ToString(), out _excise_tax);

                                    int _salgsmoms_kode = -1;
                                    int.TryParse(Produkt_Table.Rows[0]["Salgsmomskode"].ToString(), out _salgsmoms_kode);

                                    int _lagerkode = 0;
                                    Int32.TryParse(Produkt_Table.Rows[0]["Lagerkode"].ToString(), out _lagerkode);

                                    // The stock code, VAT code, type, excise and group are set
                                    // before the VAT rate, since the rate depends on VareMomsKode.
                                    _line.LagerKode = _lagerkode;
                                    _line.VareMomsKode = _salgsmoms_kode;
                                    _line.Varetype = _VareType;
                                    _line.AfgiftPrEnhedRV = _excise_tax;
                                    _line.VareGruppe = _VareGruppe;
                                    // VAT codes 0 and 1 take the header's VAT rate. Every other
                                    // code, including -1 from an unparsable value, gives 0 %.
                                    if (_line.VareMomsKode == 0) { _line.MomsPct = _header.MomsPct; }
                                    else if (_line.VareMomsKode == 1) { _line.MomsPct = _header.MomsPct; }
                                    else { _line.MomsPct = 0; }

                                    //---------------------------------------------
                                    //update the row dependant on its the product type is combined or components
                                    _assemble_product_salesprice_method = assemble_product_salesprice_method.combined;
                                    // Both price variables start at 0. For components pricing they
                                    // stay 0, which makes the line price 0.
                                    decimal _pris_i_grundvaluta = 0;
                                    decimal _pris_i_DebValuta = 0;

                                    LagerVareTyper varetype = LagerVareTyper.Ingen;
                                    varetype = LagerVareTyper.Ingen;
                                    // The short product type is cast to the enum, so only the
                                    // value matching Assembly changes the price method.
                                    varetype = (LagerVareTyper)_VareType;
                                    // Only assembly products read the price method from the
                                    // inventory settings. With the components method the header
                                    // line is priced at 0, and the price-book and markup tables
                                    // are skipped.
                                    if (varetype == LagerVareTyper.Assembly)
                                    {
                                        _assemble_product_salesprice_method = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                        // An assembly line records its own number as its main item
                                        // number.
                                        _line.HovedVareNr = _line.VareNr;
                                    }
                                    else
                                    {
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.combined;
                                    }

                                    if (!(_assemble_product_salesprice_method == assemble_product_salesprice_method.components))
                                    {
                                        // The price is looked up with the debtor's price code and
                                        // the line VAT rate. The base-currency price is returned
                                        // through _pris_i_grundvaluta.
                                        _pris_i_DebValuta = GlobalFunctionsFunc.GetPriceItem(_line.VareNr, _header.DebPrisKode, kurs, Valuta, _line.MomsPct.Value, out _pris_i_grundvaluta, Produkt_Table, GlobalVar.round_decimals_to, da);
                                        decimal.TryParse(_pris_i_DebValuta.ToString(), out _pris_i_DebValuta);
                                    }
                                    else
                                    {
                                        _pris_i_grundvaluta = 0;
                                        _pris_i_DebValuta = 0;
                                    }

                                    // The looked-up price is written first. The markup and
                                    // price-book steps below may change it.
                                    _line.Pris = _pris_i_DebValuta;
                                    _line.PrisRV = _pris_i_grundvaluta;
                                    // Product lines take the header's dimension on every number
                                    // change, replacing any dimension already on the line.
                                    _line.Dim = _header.Dim;

                                    // Stays 0 unless the markup table returns a value. A 0 here
                                    // makes the code further down derive the markup from the price
                                    // rather than the price from the markup.
                                    decimal _avance = 0;
                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.components)
                                    {
                                        if (LicenseUtils.ModAvance)
                                        {
                                            //check if the product has avance from item cust avance, if it is insert the avance on the line
                                            ItemCustAvance.GetFromAvance(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, Valuta, ref _avance, cn, da);
                                            // A nonzero markup from the customer markup table
                                            // always replaces the line's markup. A zero table
                                            // value leaves the line markup untouched here.
                                            if ((_line.avance == 0) && (_avance != 0))
                                            {
                                                _line.avance = _avance;
                                            }
                                            else if ((_line.avance != 0) && (_avance != 0))
                                            {
                                                if (_avance != _line.avance)
                                                {
                                                    _line.avance = _avance;
                                                }
                                            }
                                        }
                                        if (LicenseUtils.ModPriceBook)
                                        {
                                            //check if product has price in discount, if it has the product price will be altered
                                            decimal _pris = 0;
                                            decimal _old_pris = 0;
                                            decimal _rabat_pct = 0;
                                            // The price-book lookup uses the same item, debtor,
                                            // quantity and currency as the markup lookup. It
                                            // returns a price, an old price and a discount.
                                            ItemCustDiscount.GetFromDiscount(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, Valuta, ref _pris, ref _old_pris, ref _rabat_pct, da);

                                            // The old price-book price is subtracted only from a
                                            // positive price. A nonzero price-book price then
                                            // replaces the price outright.
                                            if (_old_pris != 0 && _line.Pris > 0)
                                            {
                                                // For example, a price of 200 with an old price-book
                                                // price of 20 becomes 180. A nonzero price-book
                                                // price then overwrites that result.
                                                _line.Pris = _line.Pris - _old_pris;
                                            }

                                            if (_pris != 0)
                                            {
                                                _line.Pris = _pris;
                                            }

                                            if ((_rabat_pct != 0))
                                            {
                                                // A price-book discount fills only an empty line
                                                // discount and never overwrites one the user
                                                // entered.
                                                if (_line.RabatPct == 0)
                                                {
                                                    _line.RabatPct = _rabat_pct;
                                                }
                                            }
                                        }
                                    }
                                    // With no table markup, the markup is derived from the price.
                                    // For example, PrisRV 150 over cost 100 gives (150/100 - 1) *
                                    // 100 = 50. A cost or list price of 0 gives 10000 instead of
                                    // dividing by zero.
                                    if (_avance == 0)
                                    {
                                        // Only the values "cost_price" and "list_price" are
                                        // handled. Any other setting leaves _avance at 0 and
                                        // writes 0 as the line markup.
                                        if (sales_settings.cal_avance_from == "cost_price")
                                        {
                                            if (_line.VareKøbsPris > 0)
                                            {
                                                _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                            }
                                            else _avance = 10000;
                                        }
                                        else if (sales_settings.cal_avance_from == "list_price")
                                        {
                                            if (_line.list_price > 0)
                                            {
                                                _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                            }
                                            else _avance = 10000;
                                        }
                                    }
                                    //calc the price from the avance
                                    else if (_avance != 0)
                                    {
                                        if (sales_settings.cal_avance_from == "cost_price")
                                        {
                                            if (_line.VareKøbsPris > 0)
                                            {
                                                decimal _Pris = 0;
                                                // The new prices come back through the two ref
                                                // variables, from the markup and the cost with the
                                                // fixed unit price 1 and the empty currency.
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.VareKøbsPris.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                            }
                                        }
                                        else if (sales_settings.cal_avance_from == "list_price")
                                        {
                                            if (_line.list_price > 0)
                                            {
                                                decimal _Pris = 0;
                                                GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.list_price.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                            }
                                        }
                                        // With a cost or list price that is not positive,
                                        // CalcNewPriceAvance is not called. The price variables
                                        // then keep the GetPriceItem result, and a zero result
                                        // also resets the markup to 0.
                                        if (_pris_i_DebValuta == 0) _avance = 0;

                                        // When a table markup is found, the price is taken from
                                        // the markup result. This replaces any price-book price
                                        // set above.
                                        _line.Pris = _pris_i_DebValuta;
                                        _line.PrisRV = _pris_i_grundvaluta;
                                    }
                                    // The markup written here is the table markup, the
                                    // recalculated markup or the derived one, whichever path ran.
                                    _line.avance = _avance;

                                    // Without the batch/serial module the batch and serial codes
                                    // are forced to 0, whatever the product holds.
                                    if (LicenseUtils.ModBatchSerie)
                                    {
                                        // Each assignment is made twice. The values written to the
                                        // line come only from the product's BatchKode and
                                        // SerieNrKode.
                                        _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                        _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                        short _BatchKode_tmp = 0;
                                        short.TryParse(Produkt_Table.Rows[0]["BatchKode"].ToString(), out _BatchKode_tmp);
                                        // BatchNr holds the product's batch code as text. For
                                        // example, a BatchKode of 2 gives "2", and an unparsable
                                        // value gives "0".
                                        _line.BatchNr = _BatchKode_tmp.ToString();
                                        _BatchKode = (LagerBatch_SerieNrkoder)_BatchKode_tmp;

                                        _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                        _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                        short _SerieNrKode_tmp = 0;
                                        short.TryParse(Produkt_Table.Rows[0]["SerieNrKode"].ToString(), out _SerieNrKode_tmp);
                                        _line.SnBnKode = _SerieNrKode_tmp;
                                        _SerieNrKode = (LagerBatch_SerieNrkoder)_SerieNrKode_tmp;
                                    }
                                    else
                                    {
                                        // Without the module, BatchNr is "0" and SnBnKode is 0
                                        // regardless of the product.
                                        _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                        _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                        short _BatchKode_tmp = 0;
                                        _line.BatchNr = _BatchKode_tmp.ToString();

                                        _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                        _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                        short _SerieNrKode_tmp = 0;
                                        _line.SnBnKode = _SerieNrKode_tmp;
                                    }
                                    //------------------------------------------------
                                    //calculate line total fields and excise total

                                    _line = order_calculate.calc_sales_line_total(_line);
                                    _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                    _line = order_calculate.calc_sales_line_vat_total(_line, true);
                                }
                            }
                        }
                        else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                        {
                            // On a ledger line the VareNr field holds the ledger account number.
                            String varenr_intern = _line.VareNr;
                            if (varenr_intern !="")
                            {
                                // A number made only of spaces passes the empty check above but is
                                // stopped here, so no account lookup runs for it.
                                if (!String.IsNullOrWhiteSpace(varenr_intern))
                                {
                                    // GetFinansData returns an empty table rather than null when
                                    // nothing matches or the lookup fails.
                                    DataTable FinansKontiArt = GetFinansData(varenr_intern, da);

                                    if (FinansKontiArt != null)
                                    {
                                        //varenrintern
                                        if (FinansKontiArt.Rows.Count > 0)
                                        {
                                            // When the row found has a different KontoNr, or no
                                            // row is found, the same lookup runs once more with
                                            // the same number.
                                            if (FinansKontiArt.Rows[0]["KontoNr"].ToString() != varenr_intern)
                                            {
                                                FinansKontiArt = GetFinansData(varenr_intern, da);
                                            }
                                        }
                                        else
                                        {
                                            FinansKontiArt = GetFinansData(varenr_intern, da);
                                        }
                                    }
                                    else
                                    {
                                        FinansKontiArt = GetFinansData(varenr_intern, da);
                                    }
                                    // Only an exact single match updates the line. A missing
                                    // account leaves the line as it was.
                                    if (FinansKontiArt.Rows.Count == 1)
                                    {
                                        // The line adopts the KontoNr text stored on the account
                                        // when it differs from what was typed.
                                        if (varenr_intern != FinansKontiArt.Rows[0]["KontoNr"].ToString()) varenr_intern = FinansKontiArt.Rows[0]["KontoNr"].ToString();
                                        bool isdiff = false;
                                        if (_line.VareNr != varenr_intern)
                                        {
                                            isdiff = true;
                                        }
                                        // isdiff records whether the stored account number differs
                                        // from the one that was on the line, before the number is
                                        // overwritten.
                                        _line.VareNr = varenr_intern;

                                        // Description, unit, location and prices are reset only
                                        // when the line is empty or the account changed, so user
                                        // text survives a re-entry of the same account.
                                        if (_line.Betegnelse == "" || isdiff)
                                        {
                                            _line.Lokation = "";
                                            _line.Betegnelse = FinansKontiArt.Rows[0]["Beskrivelse"].ToString();
                                            _line.Enhed = "";
                                            _line.VareKøbsPris = 0;
                                            _line.list_price = 0;
                                        }

                                        // Ledger lines have product type 0, no excise and no stock
                                        // code. The VAT code starts at 2, so an account without a
                                        // matching Momskode text gets 0 %.
                                        Int16 Varetype = 0;
                                        decimal _excise_tax = 0;
                                        int _salgsmoms_kode = 2;
                                        // The VAT code is read from the account's Momskode text.
                                        // "(Salgsmoms)" gives 0, "(Købsmoms)" gives 1, and
                                        // anything else gives 2, which means 0 % below.
                                        if (FinansKontiArt.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                                            if (FinansKontiArt.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                                _salgsmoms_kode = 0;
                                            else if (FinansKontiArt.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                                _salgsmoms_kode = 1;
                                            else
                                                _salgsmoms_kode = 2;

                                        int _lagerkode = 0;
                                        _line.LagerKode = _lagerkode;
                                        _line.VareMomsKode = _salgsmoms_kode;
                                        _line.Varetype = Varetype;
                                        _line.AfgiftPrEnhedRV = _excise_tax;
                                        // The header dimension is copied to the line on every
                                        // ledger account change, as for product lines.
                                        _line.Dim = _header.Dim;

                                        // Codes 0 and 1 take the header's rate and code 2 gives 0
                                        // %, the same rule as for product lines.
                                        if (_line.VareMomsKode == 0) _line.MomsPct = _header.MomsPct;
                                        else if (_line.VareMomsKode == 1) _line.MomsPct = _header.MomsPct;
                                        else _line.MomsPct = 0;
                                        //---------------------------------------------
                                        //update the row dependant on its the product type is combined or components
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.combined;
                                        // The price method and price variables are set to combined
                                        // and 0 twice. Ledger lines never use the product price
                                        // lookup.
                                        decimal _pris_i_grundvaluta = 0;
                                        decimal _pris_i_DebValuta = 0;

                                        LagerVareTyper varetype = LagerVareTyper.Ingen;
                                        varetype = LagerVareTyper.Ingen;
                                        varetype = (LagerVareTyper)Varetype;
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.combined;
                                        _pris_i_grundvaluta = 0;
                                        _pris_i_DebValuta = 0;

                                        // Ledger lines always start with price 0, markup 0 and
                                        // discount 0. The markup then becomes 10000 unless the
                                        // cost or list price is positive.
                                        _line.Pris = _pris_i_DebValuta;
                                        _line.PrisRV = _pris_i_grundvaluta;

                                        // The markup and the discount are set to 0 on the line.
                                        // The discount stays 0, while the markup is derived again
                                        // just below.
                                        decimal _avance = 0;
                                        _line.avance = _avance;

                                        decimal _rabat_pct = 0;
                                        _line.RabatPct = _rabat_pct;
                                        // _avance was set to 0 just above, so the markup is always
                                        // derived here. For example, PrisRV 0 over a kept cost of
                                        // 50 gives (0/50 - 1) * 100 = -100.
                                        if (_avance == 0)
                                        {
                                            if (sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line.VareKøbsPris > 0)
                                                {
                                                    _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                                }
                                                else _avance = 10000;
                                            }
                                            else if (sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line.list_price > 0)
                                                {
                                                    _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                                }
                                                else _avance = 10000;
                                            }
                                        }

                                        _line.avance = _avance;

                                        // Both branches set BatchNr to "0" and SnBnKode to 0.
                                        // Ledger lines carry no batch or serial code whatever the
                                        // license.
                                        if (LicenseUtils.ModBatchSerie)
                                        {
                                            _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                            _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                            short _BatchKode_tmp = 0;
                                            _line.BatchNr = "0";
                                            _BatchKode = (LagerBatch_SerieNrkoder)_BatchKode_tmp;

                                            _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                            _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                            short _SerieNrKode_tmp = 0;
                                            _line.SnBnKode = _SerieNrKode_tmp;
                                            _SerieNrKode = (LagerBatch_SerieNrkoder)_SerieNrKode_tmp;
                                        }
                                        else
                                        {
                                            _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                            _BatchKode = LagerBatch_SerieNrkoder.Ingen;
                                            short _BatchKode_tmp = 0;
                                            _line.BatchNr = "0";
                                            _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                            _SerieNrKode = LagerBatch_SerieNrkoder.Ingen;
                                            short _SerieNrKode_tmp = 0;
                                            _line.SnBnKode = _SerieNrKode_tmp;
                                        }
                                        //------------------------------------------------
                                        //calculate line total fields and excise total
                                        
                                        _line = order_calculate.calc_sales_line_total(_line);
                                        _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                        _line = order_calculate.calc_sales_line_vat_total(_line, true);
                                    }
                                }
                            }
                        }
                        // A product or ledger number that finds nothing falls through to here with
                        // the line unchanged.
                        break;

                    // The quantity case does not look up the product again. It works from the
                    // cost, list price and price already stored on the line.
                    case "antal":
                        // A quantity of 0 is rejected. Negative quantities are allowed. Shift+Tab
                        // sends focus back to the previous cell so the user can correct it.
                        if (_line.Antal != 0)
                        {
                            // Text lines always have quantity and delivered quantity 1.
                            if (_Linie_Type == FakturaLineTypes.Tekst)
                            {
                                // A text line's quantity is forced to 1 whatever was typed, as
                                // long as it was not 0.
                                _line.Antal = Convert.ToDecimal(antal);
                                _line.LevAntal = Convert.ToDecimal(antal);
                            }
                            else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                            {
                                // The quantity and discount read here are compared with the line
                                // in the price-book discount rule below.
                                decimal _antal = 0;
                                // Reading the line's values through TryParse gives 0 when a value
                                // is null, since the text of a null nullable is empty.
                                decimal.TryParse(_line.Antal.ToString(), out _antal);
                                decimal _rabat_pct = 0;
                                decimal.TryParse(_line.RabatPct.ToString(), out _rabat_pct);

                                // The delivered quantity follows the ordered quantity on every
                                // change.
                                _line.LevAntal = _line.Antal;

                                decimal _avance = 0;
                                // _assemble_product_salesprice_method is still its initial
                                // combined value in this case, so the markup and price-book
                                // lookups always run here.
                                if (_assemble_product_salesprice_method != assemble_product_salesprice_method.components)
                                {

                                    // The markup and price-book rules are the same as in the
                                    // number case. A new quantity can match a different quantity
                                    // step in these tables.
                                    if (LicenseUtils.ModAvance)
                                    {
                                        //check if the product has avance from item cust avance, if it is insert the avance on the line
                                        //-------------------------
                                        ItemCustAvance.GetFromAvance(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, Valuta, ref _avance, cn, da);
                                        if ((_line.avance == 0) && (_avance != 0))
                                        {
                                            _line.avance = _avance;
                                        }
                                        else if ((_line.avance != 0) && (_avance != 0))
                                        {
                                            if (_avance != _line.avance)
                                            {
                                                _line.avance = _avance;
                                            }
                                        }
                                    }
                                    if (LicenseUtils.ModPriceBook)
                                    {
                                        //check if product has price in discount, if it has the product price will be altered
                                        decimal _pris = 0;
                                        decimal _old_pris = 0;
                                        decimal _rabat_pct_disc = 0;
                                        // The price-book lookup uses the new quantity, so a
                                        // quantity break can change the price and the discount.
                                        ItemCustDiscount.GetFromDiscount(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, Valuta, ref _pris, ref _old_pris, ref _rabat_pct_disc, da);

                                        // For example, a price of 90 with an old book price of 10
                                        // becomes 80 before a nonzero book price replaces it.
                                        if (_old_pris != 0 && _line.Pris > 0)
                                        {
                                            _line.Pris = _line.Pris - _old_pris;
                                        }

                                        if (_pris != 0)
                                        {
                                            _line.Pris = _pris;
                                        }

                                        if ((_rabat_pct_disc != 0))
                                        {
                                            // The price-book discount replaces the line discount
                                            // when the line has none. It also replaces it when the
                                            // quantity rose and the book discount is larger, or
                                            // the quantity fell and the book discount is smaller.
                                            if ((_line.RabatPct == 0) || (_line.Antal > _antal && _rabat_pct_disc > _rabat_pct) || (_line.Antal < _antal && _rabat_pct_disc < _rabat_pct))
                                            {
                                                _line.RabatPct = _rabat_pct_disc;
                                            }
                                        }
                                    }
                                }

                                // With no table markup, the markup is derived from the price kept
                                // on the line. For example, PrisRV 100 over list price 80 gives
                                // (100/80 - 1) * 100 = 25.
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }
                                else if (_avance != 0)
                                {
                                    //----------------------------
                                    //calc the price from the avance
                                    decimal _pris_i_grundvaluta = 0;
                                    decimal _pris_i_DebValuta = 0;
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            decimal _Pris = 0;
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.VareKøbsPris.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            decimal _Pris = 0;
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.list_price.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    // A price left at 0 also sets the markup to 0, so the line
                                    // does not show a markup for a price that was not calculated.
                                    if (_pris_i_DebValuta == 0) _avance = 0;

                                    _line.Pris = _pris_i_DebValuta;
                                    _line.PrisRV = _pris_i_grundvaluta;
                                    //------------------------
                                }
                                _line.avance = _avance;

                                // The totals are recomputed for the new quantity with the price
                                // and discount as they now stand.
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                            {
                                // _avance is 0 when tested, so ledger lines always derive the
                                // markup from PrisRV and never look up table markups.
                                decimal _avance = 0;
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }
                                // Ledger lines recompute only the markup, from the current price,
                                // before the totals.
                                _line.avance = _avance;
                                // The delivered quantity follows the ordered quantity, as it does
                                // for product lines.
                                _line.LevAntal = _line.Antal;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                            SendKeys.Send("+{TAB}");
                        }

                        break;
                    // Editing the price never reads the price book or markup tables. The typed
                    // price stands as entered.
                    case "pris":
                        if (_Linie_Type == FakturaLineTypes.Tekst)
                        {
                            // Any price typed on a text line is reset to 0.
                            _line.Pris = 0;
                        }
                        else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                        {
                            // A negative price skips every recalculation. A price of 0 is accepted
                            // with a notice. A positive price gets its base-currency price from
                            // calc_sales_line_price_RV, while 0 is copied to PrisRV as it is.
                            if (_line.Pris >= 0)
                            {
                                // The notice for a zero price does not block it. The line is still
                                // recalculated with price 0.
                                if (_line.Pris == 0) MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                // The price is assigned back to itself and left unchanged.
                                _line.Pris = _line.Pris;

                                // A zero price is copied as it is, so PrisRV is also 0. With a
                                // positive cost this gives a markup of -100.
                                if (_line.Pris > 0) _line = order_calculate.calc_sales_line_price_RV(_header, _line);
                                else _line.PrisRV = _line.Pris;


                                // Editing the price always re-derives the markup from the new
                                // PrisRV and never looks up table markups.
                                decimal _avance = 0;
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }

                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                        {
                            // Ledger lines follow the same path as product lines but show no
                            // notice for a zero price. A negative price skips every recalculation
                            // here too.
                            if (_line.Pris >= 0)
                            {
                                if (_line.Pris > 0) _line = order_calculate.calc_sales_line_price_RV(_header, _line);
                                else _line.PrisRV = _line.Pris;

                                decimal _avance = 0;
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }

                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    // The new discount is not read here. The markup is derived again from PrisRV,
                    // and calc_sales_line_total then runs on the line holding the new discount.
                    case "rabatpct":
                        // A null discount leaves the line unchanged.
                        if (_line.RabatPct != null)
                        {
                            if (_Linie_Type == FakturaLineTypes.Tekst)
                            {
                                // Text lines cannot carry a discount, so any typed value is reset
                                // to 0.
                                _line.RabatPct = 0;
                            }
                            else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                            {
                                // _avance is 0 when tested, so the markup is always derived from
                                // the price. The discount does not enter this formula.
                                decimal _avance = 0;
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }

                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                            {
                                // Ledger lines handle a discount edit the same way as product
                                // lines.
                                decimal _avance = 0;
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }

                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    // A null markup leaves the line unchanged.
                    case "avance":
                        if (_line.avance != null)
                        {
                            if (_Linie_Type == FakturaLineTypes.Tekst)
                            {
                                // A text line's cost price is cleared when its markup is edited.
                                _line.VareKøbsPris = 0;
                            }
                            else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                            {
                                // Unlike the other cases, this one reads the line's own markup
                                // first, so a nonzero typed markup goes to the branch that
                                // computes a new price.
                                decimal _avance = 0;
                                // A markup typed by the user drives the price. A typed 0 means the
                                // markup is derived from the current price instead.
                                decimal.TryParse(Convert.ToString(_line.avance), out _avance);
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }
                                //calc the price from the avance
                                else if (_avance != 0)
                                {
                                    //----------------------------
                                    //calc the price from the avance
                                    decimal _pris_i_grundvaluta = 0;
                                    decimal _pris_i_DebValuta = 0;
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            decimal _Pris = 0;
                                            // For example, a typed markup with a positive cost
                                            // gives a new price from that cost. A cost of 0 skips
                                            // this call and leaves both prices at 0.
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.VareKøbsPris.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            decimal _Pris = 0;
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.list_price.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    // When no new price was calculated, the typed markup is
                                    // dropped and both the markup and the price become 0.
                                    if (_pris_i_DebValuta == 0) _avance = 0;

                                    _line.Pris = _pris_i_DebValuta;
                                    _line.PrisRV = _pris_i_grundvaluta;
                                    //------------------------
                                }
                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                            {
                                decimal _avance = 0;
                                // Ledger lines use the typed markup the same way as product lines.
                                decimal.TryParse(Convert.ToString(_line.avance), out _avance);
                                if (_avance == 0)
                                {
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                        }
                                        else _avance = 10000;
                                    }
                                }
                                //calc the price from the avance
                                else if (_avance != 0)
                                {
                                    decimal _pris_i_grundvaluta = 0;
                                    decimal _pris_i_DebValuta = 0;
                                    if (sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0)
                                        {
                                            decimal _Pris = 0;
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.VareKøbsPris.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    else if (sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0)
                                        {
                                            decimal _Pris = 0;
                                            GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance, _Pris, _line.list_price.Value, benhedspris, Valuta, ref _pris_i_DebValuta, ref _pris_i_grundvaluta);
                                        }
                                    }
                                    if (_pris_i_DebValuta == 0) _avance = 0;

                                    _line.Pris = _pris_i_DebValuta;
                                    _line.PrisRV = _pris_i_grundvaluta;
                                }
                                _line.avance = _avance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    // The field name is lowered before matching, so the cost column key must also
                    // lower to this text.
                    case "varekøbspris":
                        if (_Linie_Type == FakturaLineTypes.Tekst)
                        {
                            // Text lines carry no cost price.
                            _line.VareKøbsPris = 0;
                        }
                        else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                        {
                            // After a cost change the price stays fixed and only the markup is
                            // re-derived from it. For example, PrisRV 120 over a new cost 80 gives
                            // 50.
                            decimal _avance = 0;
                            // The cost edit never changes the price. Only the markup is derived
                            // again, and for a cost of 0 or less it becomes 10000.
                            if (_avance == 0)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                            }
                            _line.avance = _avance;

                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);

                        }
                        else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                        {
                            // Ledger lines recompute the markup from the new cost and then rerun
                            // the three total calculations.
                            decimal _avance = 0;
                            if (_avance == 0)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                            }
                            _line.avance = _avance;

                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);
                        }
                        break;

                    // The list price matters to the markup only when the markup setting is
                    // "list_price". With "cost_price" the same cost-based formula runs.
                    case "list_price":
                        if (_Linie_Type == FakturaLineTypes.Tekst)
                        {
                            // Text lines carry no list price.
                            _line.list_price = 0;
                        }
                        else if (_Linie_Type == FakturaLineTypes.VareNr) // vareno
                        {
                            // For product lines a list price change updates only the markup. The
                            // line totals keep their previous values.
                            decimal _avance = 0;
                            // For example, PrisRV 100 over a new list price of 125 gives (100/125
                            // - 1) * 100 = -20.
                            if (_avance == 0)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                            }
                            _line.avance = _avance;

                        }
                        else if (_Linie_Type == FakturaLineTypes.FinansPost) // varenrintern
                        {
                            decimal _avance = 0;
                            if (_avance == 0)
                            {
                                if (sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                                else if (sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0)
                                    {
                                        _avance = ((_line.PrisRV.Value / _line.list_price.Value) - 1) * 100;
                                    }
                                    else _avance = 10000;
                                }
                            }
                            // Unlike product lines, ledger lines rerun the three total
                            // calculations after a list price change.
                            _line.avance = _avance;

                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);

                        }
                        // A field name that matches no case skips the switch, and the line is
                        // returned as it came in.
                        break;
                }
            }
        }

        //---------------------------------------------------
        //assistent function
        private static DataTable GetFinansData(string _kontoNr, SqlDataAdapter da)
        {
            // Stays an empty table named "temp" when no account matches or the lookup throws, so
            // callers can always read Rows.Count.
            DataTable FinKt = new DataTable("temp");
            try
            {
                // Every finance account is loaded on each call and then filtered in memory for the
                // number wanted.
                DataTable prod_tble = db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);
                DataRow[] foundRowss;
                // The account number is inserted into a DataTable.Select filter between single
                // quotes.
                foundRowss = prod_tble.Select("KontoNr='" + _kontoNr + "'");

                // CopyToDataTable throws on an empty set of rows, so the copy runs only when at
                // least one row matched.
                if (foundRowss.Count() > 0)
                {
                    FinKt = new DataTable("Finanskonti");
                    FinKt = foundRowss.CopyToDataTable();
                    // The copied table is given the name Finanskonti. Callers only read its rows.
                    FinKt.TableName = "Finanskonti";
                }
            }
            catch
            {
            }
            // Callers in this file treat exactly one row as a match. An empty result leaves the
            // line unchanged.
            return FinKt;
        }
    }
}
