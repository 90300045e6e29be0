/*
 * Builds new sales orders and keeps their lines priced. The two add_SO_header overloads read one
 * customer record and fill a single FAKHVD_TMP header row from it: currency, VAT, tax code,
 * payment term, invoice channels and an optional delivery address. They then insert the row and
 * hand back the header with its new database id. add_new_SO_line uses that id to find the order's
 * temporary lines and append one more. line_field_changed edits a line passed by ref on the
 * caller's adapter and connection, and most of its branches end with the same total, excise and
 * VAT steps. GetFinansData supplies the finance-account lookup for account lines.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using BookingFuncs = Landaro.Functions.BookingFuncs;

namespace Landaro.Salg.Classes
{
    /// <summary>
    /// Builds sales order headers in the temporary header table and adds lines to them, and
    /// recalculates a single order line whenever one of its fields is edited in the grid.
    /// </summary>
    public class sales_ordre_class
    {
        #region Nyt dokument
        /// <summary>
        /// Creates and inserts one temporary sales order header for customer _debNo and returns it
        /// with the new row id. If the customer number is empty or unknown, or the insert returns
        /// no id, the returned header is a fresh, unfilled sales_head_data, so callers must check
        /// id before using it.
        /// </summary>
        public static sales_head_class.sales_head_data add_SO_header(string _debNo, string Ordretekst, bool added_extern, DateTime InvoiceDate)
        {
            sales_head_class.sales_head_data return_header = new sales_head_class.sales_head_data();
            // Each call opens its own connection, which is disposed when the using block ends. All
            // the lookups and the header insert in this method run on it. The document-number call
            // below takes no connection argument.
            using (db_conn conn = new db_conn())
            {
                int StdMomsKode = 0;
                // Every header built here gets document type 4. The value is fixed in code and is
                // not taken from any argument.
                int BilagsType = 4;
                // kurs and multiply_val are both filled by the currency lookup further down. Only
                // kurs is written to the header row.
                decimal kurs = 100.00M;
                decimal multiply_val = 100.00M;
                string valutakode = "";
                // currency_code_list is handed to ExistValutaGetKurs and receives that method's
                // output table. It exists only for this one call.
                DataTable currency_code_list = new DataTable();
                // Tax codes and payment terms are loaded once, up front, and reused for the
                // lookups below, so the whole header is built on one connection.
                DataTable tax_codes_list = Landaro.DAL.db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salgsmoms, conn.da);
                // The payment-term table is loaded before the customer is known, so it is fetched
                // even when no header ends up being written.
                DataTable dt_payment = Landaro.DAL.db_payment_func.get_all_payment_terms(conn.da);

                DataTable dt_debitor = new DataTable();
                // An empty customer number skips the lookup, so dt_debitor stays an empty table
                // and no header is written.
                if (!string.IsNullOrEmpty(_debNo))
                    dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debNo, conn.da);

                if (dt_debitor.Rows.Count != 0)
                {
                    // Only the first customer row is used, even if the lookup returns more than
                    // one.
                    DataRow row_debitor = dt_debitor.Rows[0];
                    bool Blocked = false;
                    bool.TryParse(row_debitor["Blocked"].ToString(), out Blocked);
                    bool Mytest = true;
                    string DebitorNr = row_debitor["DebitorNr"].ToString();
                    string Navn = row_debitor["Navn"].ToString();
                    if (Mytest)
                    {
                        
                        // The document number is drawn from the "Temp"/"Salg" number series before
                        // anything is inserted. If a later step fails, that number has already
                        // been consumed.
                        int BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                        // addresse is read only when fraVaelgAdresse ends up true. Every path that
                        // sets that flag also leaves at least one row in the table first.
                        DataTable addresse = new DataTable();
                        bool fraVaelgAdresse = false;
                        // The delivery-address lookup is wrapped so that any failure leaves
                        // fraVaelgAdresse false. The order is then created with blank delivery
                        // fields instead of being aborted.
                        try
                        {
                            DataTable dt_addresse = Landaro.DAL.db_addresses_func.get_address_by_type(_debNo, "debitor", AddresseTypes.Levering, conn.da);
                            // Copy gives addresse its own rows and schema. The later Clear on
                            // addresse therefore does not empty dt_addresse, which is still
                            // counted afterwards.
                            addresse = dt_addresse.Copy();
                            if (dt_addresse.Rows.Count >= 1)
                            {
                                // With more than one delivery address, the user picks one in a
                                // dialog. When the order is added externally (added_extern), no
                                // dialog may be shown and the first address is used.
                                if (dt_addresse.Rows.Count > 1 && !added_extern)
                                {
                                    AddressesForm frm_address = new AddressesForm(_debNo, "debitor", (int)AddresseTypes.Levering);
                                    // ShowDialog blocks until the user closes the form, so on this
                                    // path header creation waits for user input.
                                    DialogResult res = frm_address.ShowDialog();
                                    // The dialog path starts from "no address" and empties the
                                    // copy. Cancel, or OK with no active row, therefore leaves the
                                    // delivery fields blank instead of falling back to the first
                                    // address.
                                    fraVaelgAdresse = false;
                                    addresse.Clear();
                                    if (res == DialogResult.OK)
                                    {
                                        if (frm_address.gridDebitor.ActiveRow != null)
                                        {
                                            // Once the user picks an address, it is reloaded by
                                            // its id so that addresse holds exactly the chosen
                                            // row, which later code reads as Rows[0].
                                            addresse = Landaro.DAL.db_addresses_func.get_addresse_by_id(frm_address.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                            fraVaelgAdresse = true;
                                        }
                                        else
                                        {
                                            fraVaelgAdresse = false;
                                        }
                                    }
                                    // The grid selection has already been read by this point, so
                                    // the form can be released here.
                                    frm_address.Dispose();
                                }
                                else
                                {
                                    // Exactly one address, or an external add, takes the first row
                                    // returned by the type lookup.
                                    fraVaelgAdresse = true;
                                    addresse = dt_addresse.Copy();
                                }
                            }
                        }
                        catch { }


                        // The empty table supplies the FAKHVD_TMP schema, so every column set
                        // below must exist in that table. The Rows.Clear guarantees that the
                        // insert sends only this one row.
                        DataTable dt = db_get_empty_tables_func.get_empty_table(conn.da, "FAKHVD_TMP");
                        dt.Rows.Clear();
                        // NewRow gives the row every FAKHVD_TMP column. Columns not assigned below
                        // keep whatever default the schema gives them.
                        DataRow dr = dt.NewRow();
                        // The company id comes from GlobalVar at call time, so the header belongs
                        // to whichever company is active then.
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["BilagsType"] = BilagsType;
                        dr["BilagsNr"] = BilagsNr;
                        dr["Locked"] = false;
                        dr["LockedBy"] = "";

                        bool setNr09 = true;
                        // The document date follows the caller's InvoiceDate with the time
                        // stripped. Delivery date and a provisional due date use today. The due
                        // date is overwritten by the payment-term step further down.
                        dr["BilagsDato"] = InvoiceDate.Date;
                        dr["ForFaldsDato"] = DateTime.Now.Date;
                        dr["LeveringsDato"] = DateTime.Now.Date;

                        // The invoice-customer fields are copied as text. Calling ToString on a
                        // DBNull cell yields an empty string, so missing customer data becomes
                        // blank text here rather than DBNull.
                        dr["FakKundeNr"] = row_debitor["DebitorNr"].ToString();
                        dr["FakKundeNavn"] = row_debitor["Navn"].ToString();
                        dr["FakKundeAtt"] = row_debitor["Kontakt"].ToString();
                        dr["FakKundeAdr1"] = row_debitor["Adresse1"].ToString();
                        dr["FakKundeAdr2"] = row_debitor["Adresse2"].ToString();
                        dr["FakKundePostNr"] = row_debitor["PostNr"].ToString();
                        dr["FakKundeBy"] = row_debitor["Bynavn"].ToString();
                        // The header stores the country name that get_county_name returns for the
                        // customer's Land value, not the raw Land value.
                        dr["FakKundeLand"] = DBLandFunc.get_county_name(row_debitor["Land"].ToString());
                        dr["FakKundeGruppe"] = row_debitor["Gruppe"].ToString();
                        // The invoice customer's finance account and dimension start blank. The
                        // header-level Dim is filled separately from the customer's Dim field
                        // below.
                        dr["FakKundeFinansKonto"] = "";
                        dr["FakKundeDim"] = "";

                        // The delivery fields are filled only when an address was actually chosen.
                        // Otherwise they are set to empty strings, not DBNull, so readers of the
                        // header see blank text.
                        if (fraVaelgAdresse)
                        {
                            // LevKundeNr stays blank even when an address is chosen. Only name,
                            // attention, address lines, zip code and city come from the address
                            // row.
                            dr["LevKundeNr"] = "";
                            // These lines assign the raw cell objects, not ToString results. A
                            // DBNull in the chosen address row is therefore stored as DBNull,
                            // whereas the no-address branch writes empty strings.
                            dr["LevKundeNavn"] = addresse.Rows[0]["name"];
                            dr["LevKundeAtt"] = addresse.Rows[0]["att"];
                            dr["LevKundeAdr1"] = addresse.Rows[0]["addr_1"];
                            dr["LevKundeAdr2"] = addresse.Rows[0]["addr_2"];
                            dr["LevKundePostNr"] = addresse.Rows[0]["zipcode"];
                            dr["LevKundeBy"] = addresse.Rows[0]["city"];
                            dr["LevKundeGruppe"] = 0;
                        }
                        else if (!fraVaelgAdresse)
                        {
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = "";
                            dr["LevKundeAtt"] = "";
                            dr["LevKundeAdr1"] = "";
                            dr["LevKundeAdr2"] = "";
                            dr["LevKundePostNr"] = "";
                            dr["LevKundeBy"] = "";
                            dr["LevKundeGruppe"] = 0;
                        }


                        dr["Levering"] = "";

                        dr["OrdreNr"] = 0;
                        // The customer's sales price code becomes the header's DebPrisKode.
                        // line_field_changed passes it to GetPriceItem when an item number is
                        // entered on a product line.
                        dr["DebPrisKode"] = row_debitor["SalgPrisKode"].ToString();
                        // The header Dim is later copied onto each line in line_field_changed,
                        // both for product lines and for account lines.
                        dr["Dim"] = row_debitor["Dim"].ToString();

                        // When the customer has no currency, the company's standard currency is
                        // used. kurs and multiply_val are reset to 100 before the lookup so that
                        // an unknown currency keeps a rate of 100.
                        valutakode = row_debitor["Valuta"].ToString() != "" ? row_debitor["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                        kurs = 100.00M;
                        multiply_val = 100.00M;
                        // kurs and multiply_val are out parameters, so the values
                        // ExistValutaGetKurs assigns are what reach the header and the rest of the
                        // method.
                        GlobalFunctionsFunc.ExistValutaGetKurs(valutakode, currency_code_list, out currency_code_list, out kurs, out multiply_val);

                        dr["Valuta"] = valutakode;
                        dr["Kurs"] = kurs;

                        // The company's standard VAT code feeds both the StdMomsKtoNr column and
                        // the VAT account lookup two steps below.
                        StdMomsKode = GlobalVar.ActiveStdMomsKode;
                        dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                        // MomsKode is assigned as text and converted to whatever type the column
                        // has. The (int) unboxing below reads that stored value back, so the test
                        // depends on the column holding an Int32.
                        dr["MomsKode"] = row_debitor["MomsKode"].ToString();
                        DataTable dt_vat_doc = new DataTable();

                        // The VAT percentage comes from the company's standard VAT account for
                        // this currency. It is used only when exactly one account row matches;
                        // zero or several matches give 0 %.
                        dt_vat_doc = Landaro.DAL.db_VAT_accounts_func.get_VAT_account(StdMomsKode, valutakode, conn.da);
                        if (dt_vat_doc.Rows.Count == 1)
                        {
                            try
                            {
                                // A MomsKode of 0 or lower means no VAT on the header. Any cast or
                                // conversion failure in this test also falls back to 0 %.
                                if ((int)dr["MomsKode"] > 0)
                                    dr["MomsPct"] = (decimal)dt_vat_doc.Rows[0]["MomsPct"];
                                else
                                    dr["MomsPct"] = 0.00M;
                            }
                            catch
                            {
                                dr["MomsPct"] = 0.00M;
                            }
                        }
                        else
                            dr["MomsPct"] = 0.00M;

                        DataTable tax_code_tmp = new DataTable("tax_code_tmp");
                        int tax_code = 0;
                        decimal tax_code_vat_rate = 0.00M;
                        // When the header table has a tax_code column and sales tax codes exist,
                        // the customer's vat_code overrides the percentage set above. Example: a
                        // vat_code whose single tax row has vat_rate 25 sets MomsPct to 25
                        // regardless of the standard VAT account.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", dt))
                        {
                            if (tax_codes_list.Rows.Count > 0)
                            {
                                // Copy followed by Clear leaves an empty table with the tax-code
                                // schema. It is replaced by the lookup result only when the
                                // customer has a positive vat_code.
                                tax_code_tmp = tax_codes_list.Copy();
                                tax_code_tmp.Clear();
                                // A DataRow cell holds DBNull.Value, not null, when it is empty.
                                // An empty vat_code therefore passes this test, its ToString is
                                // empty, and TryParse turns it into 0.
                                if (row_debitor["vat_code"] != null)
                                {
                                    // A non-numeric vat_code parses to 0. That zero is still
                                    // stored in tax_code, but it leaves the earlier MomsPct
                                    // untouched.
                                    int.TryParse(row_debitor["vat_code"].ToString(), out tax_code);
                                    // The parsed code is written even when it is 0, so the
                                    // tax_code column always receives a number on this path.
                                    dr["tax_code"] = tax_code;
                                    if (tax_code > 0)
                                    {
                                        // get_tax_code_from_table is given the list preloaded at
                                        // the start of the method, not the connection.
                                        tax_code_tmp = Landaro.DAL.db_tax_code_func.get_tax_code_from_table(tax_codes_list, tax_code);
                                        if (tax_code_tmp != null)
                                        {
                                            // A tax code that matches no row, or several rows,
                                            // forces MomsPct to 0, not back to the
                                            // standard-account rate.
                                            if (tax_code_tmp.Rows.Count == 1)
                                                decimal.TryParse(tax_code_tmp.Rows[0]["vat_rate"].ToString(), out tax_code_vat_rate);
                                            else
                                                tax_code_vat_rate = 0.00M;
                                            dr["MomsPct"] = tax_code_vat_rate;
                                        }
                                    }
                                }

                            }
                        }


                        // The payment term sets the term number, its text and the due date counted
                        // from today. A missing or non-numeric Betalingskode lands in the catch,
                        // which sets term -1, empty text and a due date of today.
                        try
                        {
                            string payment_text = "";
                            DateTime dueDate = DateTime.Today;
                            // int.Parse throws on an empty or non-numeric Betalingskode, which
                            // sends control to the catch before any payment column is set.
                            int paymentTermID = int.Parse(row_debitor["Betalingskode"].ToString());
                            payment_text = Landaro.Functions.global.get_payment_text(paymentTermID, dt_payment);
                            // The cell is unboxed directly to int, so it must hold a boxed Int32.
                            // A cell of any other numeric type lands in the catch even though its
                            // text parsed above.
                            dr["BetalBetNr"] = (int)row_debitor["Betalingskode"];
                            dr["BetalBetTxt"] = payment_text;
                            // DataRow column names are matched without regard to case when only
                            // one column fits. This line therefore writes the same due-date column
                            // as the ForFaldsDato line above and replaces the provisional today
                            // value.
                            dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paymentTermID, DateTime.Today);
                        }
                        catch
                        {
                            // The catch resets all three payment columns, including any text
                            // already written in the try block, so a partial payment term never
                            // reaches the header.
                            dr["BetalBetNr"] = -1;
                            dr["BetalBetTxt"] = "";
                            dr["ForfaldsDato"] = DateTime.Today;
                        }

                        // All amount columns start at 0 because the header has no lines yet.
                        dr["Subtotal"] = 0.00M;
                        decimal BundRabatPct = 0.00M;
                        // The customer's fixed discount becomes the header's bottom-line discount.
                        // A blank or non-numeric value gives 0.
                        decimal.TryParse(row_debitor["FixedDiscountProcent"].ToString(), out BundRabatPct);
                        // Example: a FixedDiscountProcent of 5 stores 5 here. A DBNull value gives
                        // an empty string, TryParse fails, and 0 is stored.
                        dr["BundRabatPct"] = BundRabatPct;
                        dr["Fragt"] = 0.00M;
                        dr["Momspligtigt"] = 0.00M;
                        dr["Moms"] = 0.00M;
                        dr["Ialt"] = 0.00M;
                        // The caller's order text goes into Alfa1. Alfa2 and Alfa3 start blank.
                        dr["Alfa1"] = Ordretekst;
                        dr["Alfa2"] = "";
                        dr["Alfa3"] = "";
                        dr["VægtIalt"] = 0.00M;
                        dr["TransaktionsArt"] = "F";
                        dr["TransportMåde"] = "";
                        dr["ProjNr"] = 0;
                        dr["KontantRabat"] = 0.00M;
                        dr["EkspNr"] = "";
                        dr["Kasse"] = "";
                        dr["PBSNr"] = "";
                        // EDato keeps the full time of creation, unlike BilagsDato and
                        // LeveringsDato, which are date-only.
                        dr["EDato"] = DateTime.Now;

                        // The email settings are copied as raw cell objects, so a DBNull in the
                        // customer record stays DBNull on the header.
                        dr["PDFEmail"] = row_debitor["PDFMail"];
                        dr["email_s_offer"] = row_debitor["email_s_offer"];
                        dr["email_s_order"] = row_debitor["email_s_order"];
                        dr["email_s_delivery_note"] = row_debitor["email_s_delivery_note"];
                        dr["email_s_book"] = row_debitor["email_s_book"];

                        dr["Betalingskontrol"] = "";
                        dr["FIK_ID"] = "";
                        // The EAN number, EAN contact and both references are copied as raw cells,
                        // with the same DBNull behaviour as the email fields.
                        dr["EANNr"] = row_debitor["EANNr"];
                        dr["EANKontakt"] = row_debitor["EANKontakt"];
                        dr["KundeReference"] = row_debitor["KundeReference"];
                        dr["OrdreReference"] = row_debitor["OrdreReference"];

                        dr["FinansKontoNo"] = row_debitor["FinansKontoNo"];
                        bool PDF = false;
                        // bool.TryParse accepts "True" and "False" in any letter case, which is
                        // what a boolean cell's ToString produces. A numeric 1 or an empty cell
                        // parses as false.
                        bool.TryParse(row_debitor["PDF"].ToString(), out PDF);
                        dr["PDFViaEmail"] = PDF;

                        bool OIO_invoice = false;
                        bool.TryParse(row_debitor["OIO_invoice"].ToString(), out OIO_invoice); 
                        dr["OIO_invoice"] = OIO_invoice;

                        bool print_invoice = false;
                        bool.TryParse(row_debitor["print_invoice"].ToString(), out print_invoice);
                        dr["print_invoice"] = print_invoice;

                        // At least one invoice channel must be on. If the customer has PDF, OIO
                        // and print all off (or unparseable), the invoice is set to print.
                        if (!PDF && !OIO_invoice && !print_invoice)
                        {
                            print_invoice = true;
                            dr["print_invoice"] = print_invoice;
                        }

                        OrdreStatus ordreStatus = OrdreStatus.Aaben;
                        // New orders always start open, with status id "0".
                        dr["OrdreStatus"] = SystemEnums.GetDescription(ordreStatus);
                        dr["OrdreStatus_id"] = "0";

                        dr["CreatedFrom"] = 0;
                        dr["hvd_id"] = 0;
                        dr["hvd_id_tmp"] = 0;
                        dr["SubtotalRV"] = 0.00M;
                        dr["MomspligtigtRV"] = 0.00M;
                        dr["MomsRV"] = 0.00M;
                        dr["IaltRV"] = 0.00M;
                        // The creator is the current user from GlobalVar. The modification fields
                        // stay DBNull until the header is edited somewhere else.
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = System.DBNull.Value;
                        dr["m_by"] = System.DBNull.Value;
                        dr["invoice_type"] = 0;
                        dr["popuptext_invoice"] = "";
                        // The non-detail invoice option starts off, with empty text and a zero
                        // amount.
                        dr["is_not_detail_invoice"] = false;
                        dr["not_detail_line_text"] = "";
                        dr["not_detail_line_amount"] = 0.00M;
                        int _order_processing = 0;
                        dr["order_processing"] = _order_processing;

                        // The row must be in the table before the insert, because DoInsert_WOC is
                        // given the whole table.
                        dt.Rows.Add(dr);
                        // The header is inserted, and the returned id is used only when it is
                        // positive. The header object is rebuilt from the in-memory row, so it
                        // carries the values set here, with the database id patched in.
                        int id = DbFunctionsAll.DoInsert_WOC(dt, 0, 1, true, conn.cn);
                        if (id > 0)
                        {
                            List<sales_head_class.sales_head_data> list_header = new List<sales_head_class.sales_head_data>();
                            // The header object is built from the one in-memory row. If the
                            // converter returns an empty list, the row is already in the database
                            // but the caller still gets the unfilled header.
                            list_header = list_converter.make_sales_head_data_list_from_table(dt);
                            if (list_header.Count != 0)
                            {
                                return_header = list_header[0];
                                // The id is patched in because the in-memory row never receives
                                // the database-generated id.
                                return_header.id = id;
                            }
                        }
                    }
                }
            }

            return return_header;
        }
        /// <summary>
        /// Same as the overload above, but falls back to Default_debNo when _debNo is empty or
        /// unknown. This overload also fills Alfa4, Alfa5 and not_detail_line_date, so the header
        /// table must have those columns.
        /// </summary>
        public static sales_head_class.sales_head_data add_SO_header(string _debNo, string Default_debNo, string Ordretekst, bool added_extern, DateTime InvoiceDate)
        {
            // As in the first overload, this object is replaced only after a positive insert id.
            // It is otherwise returned unfilled.
            sales_head_class.sales_head_data return_header = new sales_head_class.sales_head_data();
            using (db_conn conn = new db_conn())
            {
                int StdMomsKode = 0;
                int BilagsType = 4;
                decimal kurs = 100.00M;
                decimal multiply_val = 100.00M;
                string valutakode = "";
                // The currency list starts empty here too, and it lives only for this call.
                DataTable currency_code_list = new DataTable();
                DataTable tax_codes_list = Landaro.DAL.db_tax_code_func.get_all_tax_code_by_vat_type(vat_types.Salgsmoms, conn.da);
                DataTable dt_payment = Landaro.DAL.db_payment_func.get_all_payment_terms(conn.da);

                DataTable dt_debitor = new DataTable();
                // The caller's number is tried first, and an empty number skips this lookup
                // entirely.
                if (!string.IsNullOrEmpty(_debNo))
                    dt_debitor = db_debitor_func.get_debitor_by_debitor_no(_debNo, conn.da);

                // The default customer is tried only when the first lookup found nothing. The
                // customer data may therefore come from Default_debNo.
                if (!string.IsNullOrEmpty(Default_debNo) && dt_debitor.Rows.Count == 0)
                    dt_debitor = db_debitor_func.get_debitor_by_debitor_no(Default_debNo, conn.da);
                    
                if (dt_debitor.Rows.Count != 0)
                {
                    // row_debitor comes from whichever lookup found a customer. Every customer
                    // value below, including FakKundeNr, belongs to that customer. Example: if
                    // _debNo 1000 is unknown and Default_debNo is 9999, the header is billed to
                    // 9999.
                    DataRow row_debitor = dt_debitor.Rows[0];
                    bool Blocked = false;
                    bool.TryParse(row_debitor["Blocked"].ToString(), out Blocked);
                    bool Mytest = true;
                    string DebitorNr = row_debitor["DebitorNr"].ToString();
                    string Navn = row_debitor["Navn"].ToString();
                    if (Mytest)
                    {

                        // The document number is drawn here whether the customer came from _debNo
                        // or from Default_debNo.
                        int BilagsNr = BookingFuncs.NummerSerie_Next_No("Temp", "Salg");
                        DataTable addresse = new DataTable();
                        bool fraVaelgAdresse = false;
                        try
                        {
                            // Delivery addresses are looked up with the number of the customer
                            // actually found. When the fallback customer was used, the address
                            // step looks up the default customer's number.
                            DataTable dt_addresse = Landaro.DAL.db_addresses_func.get_address_by_type(DebitorNr, "debitor", AddresseTypes.Levering, conn.da);
                            addresse = dt_addresse.Copy();
                            if (dt_addresse.Rows.Count >= 1)
                            {
                                if (dt_addresse.Rows.Count > 1 && !added_extern)
                                {
                                    // The dialog lists the addresses of the customer actually
                                    // found, matching the type lookup above it.
                                    AddressesForm frm_address = new AddressesForm(DebitorNr, "debitor", (int)AddresseTypes.Levering);
                                    DialogResult res = frm_address.ShowDialog();
                                    fraVaelgAdresse = false;
                                    addresse.Clear();
                                    if (res == DialogResult.OK)
                                    {
                                        if (frm_address.gridDebitor.ActiveRow != null)
                                        {
                                            addresse = Landaro.DAL.db_addresses_func.get_addresse_by_id(frm_address.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                            fraVaelgAdresse = true;
                                        }
                                        else
                                        {
                                            fraVaelgAdresse = false;
                                        }
                                    }
                                    frm_address.Dispose();
                                }
                                else
                                {
                                    fraVaelgAdresse = true;
                                    addresse = dt_addresse.Copy();
                                }
                            }
                        }
                        catch { }


                        // This overload fills the same FAKHVD_TMP schema, plus Alfa4, Alfa5 and
                        // not_detail_line_date.
                        DataTable dt = db_get_empty_tables_func.get_empty_table(conn.da, "FAKHVD_TMP");
                        dt.Rows.Clear();
                        DataRow dr = dt.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["BilagsType"] = BilagsType;
                        dr["BilagsNr"] = BilagsNr;
                        dr["Locked"] = false;
                        dr["LockedBy"] = "";

                        bool setNr09 = true;
                        // The document date is taken from InvoiceDate with the time part dropped.
                        // Delivery date and the provisional due date use today.
                        dr["BilagsDato"] = InvoiceDate.Date;
                        dr["ForFaldsDato"] = DateTime.Now.Date;
                        dr["LeveringsDato"] = DateTime.Now.Date;

                        // FakKundeNr holds the found customer's number, which differs from _debNo
                        // whenever the default customer was used.
                        dr["FakKundeNr"] = row_debitor["DebitorNr"].ToString();
                        dr["FakKundeNavn"] = row_debitor["Navn"].ToString();
                        dr["FakKundeAtt"] = row_debitor["Kontakt"].ToString();
                        dr["FakKundeAdr1"] = row_debitor["Adresse1"].ToString();
                        dr["FakKundeAdr2"] = row_debitor["Adresse2"].ToString();
                        dr["FakKundePostNr"] = row_debitor["PostNr"].ToString();
                        dr["FakKundeBy"] = row_debitor["Bynavn"].ToString();
                        dr["FakKundeLand"] = DBLandFunc.get_county_name(row_debitor["Land"].ToString());
                        dr["FakKundeGruppe"] = row_debitor["Gruppe"].ToString();
                        dr["FakKundeFinansKonto"] = "";
                        dr["FakKundeDim"] = "";

                        if (fraVaelgAdresse)
                        {
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = addresse.Rows[0]["name"];
                            dr["LevKundeAtt"] = addresse.Rows[0]["att"];
                            dr["LevKundeAdr1"] = addresse.Rows[0]["addr_1"];
                            dr["LevKundeAdr2"] = addresse.Rows[0]["addr_2"];
                            dr["LevKundePostNr"] = addresse.Rows[0]["zipcode"];
                            dr["LevKundeBy"] = addresse.Rows[0]["city"];
                            dr["LevKundeGruppe"] = 0;
                        }
                        else if (!fraVaelgAdresse)
                        {
                            dr["LevKundeNr"] = "";
                            dr["LevKundeNavn"] = "";
                            dr["LevKundeAtt"] = "";
                            dr["LevKundeAdr1"] = "";
                            dr["LevKundeAdr2"] = "";
                            dr["LevKundePostNr"] = "";
                            dr["LevKundeBy"] = "";
                            dr["LevKundeGruppe"] = 0;
                        }


                        dr["Levering"] = "";

                        dr["OrdreNr"] = 0;
                        dr["DebPrisKode"] = row_debitor["SalgPrisKode"].ToString();
                        dr["Dim"] = row_debitor["Dim"].ToString();

                        // An empty Valuta on the customer falls back to the company's standard
                        // currency, as in the first overload.
                        valutakode = row_debitor["Valuta"].ToString() != "" ? row_debitor["Valuta"].ToString() : GlobalVar.ActiveStdValuta;
                        kurs = 100.00M;
                        multiply_val = 100.00M;
                        GlobalFunctionsFunc.ExistValutaGetKurs(valutakode, currency_code_list, out currency_code_list, out kurs, out multiply_val);

                        dr["Valuta"] = valutakode;
                        dr["Kurs"] = kurs;

                        StdMomsKode = GlobalVar.ActiveStdMomsKode;
                        dr["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                        dr["MomsKode"] = row_debitor["MomsKode"].ToString();
                        DataTable dt_vat_doc = new DataTable();

                        // The VAT percentage is set from this lookup only when it returns exactly
                        // one row.
                        dt_vat_doc = Landaro.DAL.db_VAT_accounts_func.get_VAT_account(StdMomsKode, valutakode, conn.da);
                        if (dt_vat_doc.Rows.Count == 1)
                        {
                            try
                            {
                                if ((int)dr["MomsKode"] > 0)
                                    dr["MomsPct"] = (decimal)dt_vat_doc.Rows[0]["MomsPct"];
                                else
                                    dr["MomsPct"] = 0.00M;
                            }
                            catch
                            {
                                dr["MomsPct"] = 0.00M;
                            }
                        }
                        else
                            dr["MomsPct"] = 0.00M;

                        DataTable tax_code_tmp = new DataTable("tax_code_tmp");
                        int tax_code = 0;
                        decimal tax_code_vat_rate = 0.00M;
                        // The tax-code override depends on FAKHVD_TMP having a tax_code column and
                        // on at least one sales tax code existing.
                        if (GlobalFunctionsFunc.ContainColumn("tax_code", dt))
                        {
                            if (tax_codes_list.Rows.Count > 0)
                            {
                                tax_code_tmp = tax_codes_list.Copy();
                                tax_code_tmp.Clear();
                                if (row_debitor["vat_code"] != null)
                                {
                                    int.TryParse(row_debitor["vat_code"].ToString(), out tax_code);
                                    dr["tax_code"] = tax_code;
                                    if (tax_code > 0)
                                    {
                                        tax_code_tmp = Landaro.DAL.db_tax_code_func.get_tax_code_from_table(tax_codes_list, tax_code);
                                        if (tax_code_tmp != null)
                                        {
                                            if (tax_code_tmp.Rows.Count == 1)
                                                decimal.TryParse(tax_code_tmp.Rows[0]["vat_rate"].ToString(), out tax_code_vat_rate);
                                            else
                                                tax_code_vat_rate = 0.00M;
                                            dr["MomsPct"] = tax_code_vat_rate;
                                        }
                                    }
                                }

                            }
                        }


                        try
                        {
                            string payment_text = "";
                            DateTime dueDate = DateTime.Today;
                            // A non-numeric payment term code sends control to the catch, which
                            // sets term -1, empty text and a due date of today.
                            int paymentTermID = int.Parse(row_debitor["Betalingskode"].ToString());
                            payment_text = Landaro.Functions.global.get_payment_text(paymentTermID, dt_payment);
                            dr["BetalBetNr"] = (int)row_debitor["Betalingskode"];
                            dr["BetalBetTxt"] = payment_text;
                            dr["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(paymentTermID, DateTime.Today);
                        }
                        catch
                        {
                            dr["BetalBetNr"] = -1;
                            dr["BetalBetTxt"] = "";
                            dr["ForfaldsDato"] = DateTime.Today;
                        }

                        dr["Subtotal"] = 0.00M;
                        decimal BundRabatPct = 0.00M;
                        decimal.TryParse(row_debitor["FixedDiscountProcent"].ToString(), out BundRabatPct);
                        dr["BundRabatPct"] = BundRabatPct;
                        dr["Fragt"] = 0.00M;
                        dr["Momspligtigt"] = 0.00M;
                        dr["Moms"] = 0.00M;
                        dr["Ialt"] = 0.00M;
                        dr["Alfa1"] = Ordretekst;
                        dr["Alfa2"] = "";
                        dr["Alfa3"] = "";
                        // Alfa4 and Alfa5 are set only in this overload, so FAKHVD_TMP must have
                        // these columns for this call to succeed.
                        dr["Alfa4"] = "";
                        dr["Alfa5"] = "";
                        dr["VægtIalt"] = 0.00M;
                        dr["TransaktionsArt"] = "F";
                        dr["TransportMåde"] = "";
                        dr["ProjNr"] = 0;
                        dr["KontantRabat"] = 0.00M;
                        dr["EkspNr"] = "";
                        dr["Kasse"] = "";
                        dr["PBSNr"] = "";
                        dr["EDato"] = DateTime.Now;

                        dr["PDFEmail"] = row_debitor["PDFMail"];
                        dr["email_s_offer"] = row_debitor["email_s_offer"];
                        dr["email_s_order"] = row_debitor["email_s_order"];
                        dr["email_s_delivery_note"] = row_debitor["email_s_delivery_note"];
                        dr["email_s_book"] = row_debitor["email_s_book"];

                        dr["Betalingskontrol"] = "";
                        dr["FIK_ID"] = "";
                        dr["EANNr"] = row_debitor["EANNr"];
                        dr["EANKontakt"] = row_debitor["EANKontakt"];
                        dr["KundeReference"] = row_debitor["KundeReference"];
                        dr["OrdreReference"] = row_debitor["OrdreReference"];

                        dr["FinansKontoNo"] = row_debitor["FinansKontoNo"];
                        bool PDF = false;
                        bool.TryParse(row_debitor["PDF"].ToString(), out PDF);
                        dr["PDFViaEmail"] = PDF;

                        bool OIO_invoice = false;
                        bool.TryParse(row_debitor["OIO_invoice"].ToString(), out OIO_invoice);
                        dr["OIO_invoice"] = OIO_invoice;

                        bool print_invoice = false;
                        bool.TryParse(row_debitor["print_invoice"].ToString(), out print_invoice);
                        dr["print_invoice"] = print_invoice;

                        if (!PDF && !OIO_invoice && !print_invoice)
                        {
                            print_invoice = true;
                            dr["print_invoice"] = print_invoice;
                        }

                        OrdreStatus ordreStatus = OrdreStatus.Aaben;
                        dr["OrdreStatus"] = SystemEnums.GetDescription(ordreStatus);
                        dr["OrdreStatus_id"] = "0";

                        dr["CreatedFrom"] = 0;
                        dr["hvd_id"] = 0;
                        dr["hvd_id_tmp"] = 0;
                        dr["SubtotalRV"] = 0.00M;
                        dr["MomspligtigtRV"] = 0.00M;
                        dr["MomsRV"] = 0.00M;
                        dr["IaltRV"] = 0.00M;
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = System.DBNull.Value;
                        dr["m_by"] = System.DBNull.Value;
                        dr["invoice_type"] = 0;
                        dr["popuptext_invoice"] = "";
                        dr["is_not_detail_invoice"] = false;
                        dr["not_detail_line_text"] = "";
                        dr["not_detail_line_amount"] = 0.00M;
                        // Unlike the other overload, this one stamps the non-detail line date with
                        // the creation time.
                        dr["not_detail_line_date"] = DateTime.Now;
                        int _order_processing = 0;
                        dr["order_processing"] = _order_processing;

                        dt.Rows.Add(dr);
                        // The insert uses the same arguments as the first overload, and the result
                        // is treated as the new id only when it is positive.
                        int id = DbFunctionsAll.DoInsert_WOC(dt, 0, 1, true, conn.cn);
                        if (id > 0)
                        {
                            List<sales_head_class.sales_head_data> list_header = new List<sales_head_class.sales_head_data>();
                            // As above, the header is rebuilt from the in-memory row, and the id
                            // is patched in only if the converter yields at least one item.
                            list_header = list_converter.make_sales_head_data_list_from_table(dt);
                            if (list_header.Count != 0)
                            {
                                return_header = list_header[0];
                                return_header.id = id;
                            }
                        }
                    }
                }
            }

            return return_header;
        }

        /// <summary>
        /// Appends _line to the temporary lines of the order with id _header.id and assigns its
        /// line number. The line number is the count of existing lines, so the first line gets 0,
        /// the next 1, and so on.
        /// </summary>
        public static void add_new_SO_line(sales_head_class.sales_head_data _header, sales_line_class.sales_line_data _line)
        {
            using (db_conn conn = new db_conn())
            {
                // All existing temporary lines of the order are fetched. The header must therefore
                // already be stored and its id set, as add_SO_header returns it after a successful
                // insert.
                DataTable dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_header.id, conn.da);
                int count = dt_lines.Rows.Count;
                short lineNo;
                // The count goes through short.TryParse, so a count above 32767 fails to parse and
                // gives line number 0.
                short.TryParse(System.Convert.ToString(count), out lineNo);

                // The fetched rows are needed only for the count and the schema. The table is then
                // emptied so that the insert sends just the new row.
                dt_lines.Rows.Clear();
                // The new row starts with column defaults, and the converter then fills it from
                // _line.
                DataRow dr_new = dt_lines.NewRow();
                dt_lines.Rows.Add(dr_new);

                // The line number is set before the conversion so that it is copied into the row
                // together with the other fields.
                _line.LinieNr = lineNo;

                List<sales_line_class.sales_line_data> list_line = new List<sales_line_class.sales_line_data>();
                list_line.Add(_line);
                // Nothing is inserted if the line data cannot be copied into the row.
                if (list_converter.update_datatable_from_sales_line_list<sales_line_class.sales_line_data>(list_line, ref dt_lines, 0, true))
                {
                    // The insert result is not returned, so the caller gets no id for the new
                    // line.
                    ToolLib.DbFunctionsAll.DoInsert_WOC(dt_lines, 0, 1, true, conn.cn);
                }
            }
        }
        #endregion

        #region Line funcs
        /// <summary>
        /// Recalculates _line after the grid field _line_field changes. The field name is matched
        /// case-insensitively. Product, account and text lines are handled differently. Unknown
        /// field names and a null line leave the line untouched. _line.LinieType must have a value,
        /// or the cast below throws.
        /// </summary>
        public static void line_field_changed(string _line_field, sales_head_class.sales_head_data _header, ref sales_line_class.sales_line_data _line, SqlDataAdapter da, SqlConnection cn)
        {
            // quantity is used only for text lines, which always get ordered and delivered
            // quantity 1.
            int quantity = 1;
            DataTable dt_products = new DataTable();
            // fraVo is set to true only in the account-line branch, when the looked-up account
            // number differs from the typed one.
            bool fraVo = false;
            // product_sales_price_method starts as product_item and changes only in the "varenr"
            // branch. In the other branches the price-book and markup lookups therefore always
            // run.
            assemble_product_salesprice_method product_sales_price_method = assemble_product_salesprice_method.product_item;
            // isActive is passed to the product lookup as true, so the item number must match a
            // product returned for active products.
            bool isActive = true;
            // kurs, multiply_val and valuta_kode are local defaults (100, 100 and empty); no
            // header currency is read into them. Every price and markup lookup in this method
            // therefore runs with these values.
            decimal kurs = 100.00M;
            decimal multiply_val = 100.00M;
            string valuta_kode = "";
            // These batch and serial locals are set in the item branches. The line itself receives
            // its values through BatchNr and SnBnKode.
            LagerBatch_SerieNrkoder batch_SerieNr = LagerBatch_SerieNrkoder.Ingen;
            LagerBatch_SerieNrkoder snbn_kode = LagerBatch_SerieNrkoder.Ingen;
            // A null line skips every branch, so the method then returns with no change and no
            // message.
            if (_line != null)
            {

                #region LinieTyper
                FakturaLineTypes lineTypes = (FakturaLineTypes)_line.LinieType.Value;
                #endregion

                // The case labels are lower case, and ToLower uses the current culture, including
                // for the "ø" in "varekøbspris". _line_field must not be null.
                switch (_line_field.ToLower())
                {
                    case "varenr":
                        // Choosing an item number on a product line reloads everything that
                        // depends on the item: location, name, unit, costs, VAT, price, discount
                        // and markup. It then recomputes the line totals.
                        if (lineTypes == FakturaLineTypes.Produktlinie)
                        {
                            if (_line.VareNr != "")
                            {
                                // The product is looked up on the caller's adapter and connection,
                                // not on a connection of its own.
                                dt_products = Landaro.DAL.db_products_func.get_product_by_no(_line.VareNr, isActive, da, cn);
                                if (dt_products.Rows.Count > 0)
                                {
                                    int lokation = -1;
                                    // A failed TryParse sets lokation to 0, not to the -1 it
                                    // started with, so an unreadable Lokation also ends up at the
                                    // default location.
                                    int.TryParse(dt_products.Rows[0]["Lokation"].ToString(), out lokation);
                                    // A missing, zero or negative product location falls back to
                                    // the inventory default location.
                                    if (!(lokation > 0))
                                        lokation = Landaro.Parameters.inventory_settings.default_location;

                                    // StdKost is copied into the line's cost price (VareKøbsPris)
                                    // and StdKostDiscount into the list price. A DBNull in either
                                    // column becomes 0, which later makes the markup formula fall
                                    // back to 100.
                                    decimal Pris = dt_products.Rows[0]["StdKost"] != System.DBNull.Value ? (decimal)dt_products.Rows[0]["StdKost"] : 0.00M;
                                    decimal List_Pris = dt_products.Rows[0]["StdKostDiscount"] != System.DBNull.Value ? (decimal)dt_products.Rows[0]["StdKostDiscount"] : 0.00M;
                                    _line.Lokation = lokation.ToString();


                                    // An existing description is kept. The product name is filled
                                    // in only when the line has no description yet.
                                    if (_line.Betegnelse == "" && fraVo == false)
                                        _line.Betegnelse = dt_products.Rows[0]["Navn"].ToString();
                                    
                                    if (fraVo == true)
                                    {
                                        if (_line.Betegnelse == "")
                                            _line.Betegnelse = dt_products.Rows[0]["Navn"].ToString();
                                    }
                                    // The unit is always replaced by the product's sales unit,
                                    // unlike the description, which is kept when it is not empty.
                                    _line.Enhed = dt_products.Rows[0]["Enhedsalg"].ToString();
                                    _line.VareKøbsPris = Pris;
                                    _line.list_price = List_Pris;

                                    int VareGruppe = 0;
                                    int.TryParse(dt_products.Rows[0]["Gruppe"].ToString(), out VareGruppe);

                                    short VareType = -1;
                                    // A failed parse sets VareType to 0, not -1. The same holds
                                    // for the other TryParse calls in this block.
                                    short.TryParse(dt_products.Rows[0]["VareType"].ToString(), out VareType);

                                    decimal afgiftPrEnhed = 0.00M;
                                    decimal.TryParse(dt_products.Rows[0]["excise_tax"].ToString(), out afgiftPrEnhed);

                                    int Salgsmomskode = -1;
                                    // A failed parse sets Salgsmomskode to 0. A blank or
                                    // unreadable product code therefore takes the header's VAT
                                    // percentage in the test below.
                                    int.TryParse(dt_products.Rows[0]["Salgsmomskode"].ToString(), out Salgsmomskode);

                                    int Lagerkode = 0;
                                    int.TryParse(dt_products.Rows[0]["Lagerkode"].ToString(), out Lagerkode);
                                    _line.LagerKode = Lagerkode;

                                    _line.VareMomsKode = Salgsmomskode;
                                    _line.Varetype = VareType;
                                    // The product's excise amount per unit is stored on the line
                                    // before the excise step at the end of this branch runs.
                                    _line.AfgiftPrEnhedRV = afgiftPrEnhed;
                                    _line.VareGruppe = VareGruppe;

                                    // Item VAT codes 0 and 1 take the header's VAT percentage; any
                                    // other code, including -1 from an unparseable value, gives 0
                                    // %.
                                    if (_line.VareMomsKode == 0)
                                    {
                                        _line.MomsPct = _header.MomsPct;
                                    }
                                    else if (_line.VareMomsKode == 1)
                                    {
                                        _line.MomsPct = _header.MomsPct;
                                    }
                                    else
                                    {
                                        _line.MomsPct = 0.00M;
                                    }

                                    product_sales_price_method = assemble_product_salesprice_method.product_item;
                                    decimal Pris1 = 0.00M;
                                    decimal Pris2 = 0.00M;
                                    LagerVareTyper lagerVareTyper = new LagerVareTyper();
                                    lagerVareTyper = 0;
                                    // The product's VareType number is cast straight to
                                    // LagerVareTyper. Only the assembled-product value changes the
                                    // price method.
                                    lagerVareTyper = (LagerVareTyper)VareType;

                                    // For an assembled product, the price method comes from the
                                    // inventory settings, and the line records itself as its own
                                    // main item (HovedVareNr).
                                    if (lagerVareTyper == LagerVareTyper.produkt_samlet)
                                    {
                                        // The inventory setting is stored as a number and cast to
                                        // the method enum, so it has to match one of the enum's
                                        // values.
                                        product_sales_price_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                        _line.HovedVareNr = _line.VareNr;
                                    }
                                    else
                                    {
                                        product_sales_price_method = assemble_product_salesprice_method.product_item;
                                    }
                                    // When the price is maintained on the sales-price development
                                    // page, both prices are set to 0 and the price-book and markup
                                    // lookups are skipped.
                                    if (product_sales_price_method != assemble_product_salesprice_method.sales_price_development_page)
                                    {
                                        // GetPriceItem returns the price in Pris2 and passes the
                                        // second price out through Pris1. Pris2 goes to Pris and
                                        // Pris1 to PrisRV.
                                        Pris2 = Landaro.Functions.GlobalFunctionsFunc.GetPriceItem(_line.VareNr, _header.DebPrisKode, kurs, valuta_kode, _line.MomsPct.Value, out Pris1, dt_products, GlobalVar.round_decimals_to, da);
                                        decimal.TryParse(Pris2.ToString(), out Pris2);
                                    }
                                    else
                                    {
                                        Pris2 = 0.00M;
                                        Pris1 = 0.00M;
                                    }
                                    _line.Pris = Pris2;
                                    _line.PrisRV = Pris1;
                                    _line.Dim = _header.Dim;
                                    decimal itemCustAvance = 0.00M;
                                    if (product_sales_price_method != assemble_product_salesprice_method.sales_price_development_page)
                                    {
                                        if (Landaro.Utilities.LicenseUtils.ModAvance)
                                        {
                                            // A customer/item markup from the markup module
                                            // replaces the line's markup whenever it is non-zero.
                                            // A zero result leaves the current markup as it is.
                                            Landaro.Functions.ItemCustAvance.GetFromAvance(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, valuta_kode, ref itemCustAvance, cn, da);
                                            if (_line.avance.GetValueOrDefault() == 0.00M && itemCustAvance != 0.00M)
                                            {
                                                _line.avance = itemCustAvance;
                                            }
                                            else if (_line.avance.GetValueOrDefault() != 0.00M && itemCustAvance != 0.00M)
                                            {
                                                if (itemCustAvance != _line.avance.GetValueOrDefault())
                                                {
                                                    _line.avance = itemCustAvance;
                                                }
                                            }
                                        }

                                        if (Landaro.Utilities.LicenseUtils.ModPriceBook)
                                        {
                                            decimal mytest = 0.00M;
                                            decimal pris_A = 0.00M;
                                            decimal RabatProcent = 0.00M;
                                            // The price book can reduce the price by an amount
                                            // (pris_A), but only when the price is positive. A
                                            // fixed price (mytest) then overrides both. The book's
                                            // discount percentage is applied only when the line
                                            // has no discount yet.
                                            Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, valuta_kode, ref mytest, ref pris_A, ref RabatProcent, da);
                                            if (pris_A != 0.00M && _line.Pris.GetValueOrDefault() > 0.00M)
                                            {
                                                _line.Pris = _line.Pris - pris_A;
                                            }
                                            if (mytest != 0.00M)
                                            {
                                                _line.Pris = mytest;
                                            }
                                            if (_line.RabatPct.GetValueOrDefault() == 0.00M && RabatProcent != 0.00M)
                                            {
                                                _line.RabatPct = RabatProcent;
                                            }
                                        }
                                    }


                                    // With no customer markup, the markup is derived from the
                                    // price and the chosen base. Example with base "cost_price":
                                    // PrisRV 150 over cost 100 gives (150/100 − 1) × 100 = 50. A
                                    // base of 0 or less yields 100. Any other cal_avance_from
                                    // value leaves it 0.
                                    if (itemCustAvance == 0.00M)
                                    {
                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                        {
                                            if (_line.VareKøbsPris > 0.00M)
                                                itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                            else itemCustAvance = 100.00M;
                                        }
                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                        {
                                            if (_line.list_price > 0.00M)
                                                itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                            else itemCustAvance = 100.00M;
                                        }
                                    }
                                    else if (itemCustAvance != 0.00M)
                                    {

                                        // With a customer markup, the prices are rebuilt from the
                                        // base instead. If the rebuilt price is 0 (for example
                                        // because the base is 0 and no rebuild happens), the
                                        // markup is cleared to 0.
                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line.VareKøbsPris > 0.00M)
                                        {
                                            // _line.Pris is reassigned from Pris2 below, so when a
                                            // customer markup is non-zero, any price-book change
                                            // made above is replaced by the rebuilt price.
                                            Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.VareKøbsPris.Value, multiply_val, valuta_kode, ref Pris2, ref Pris1);
                                        }
                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line.list_price > 0.00M)
                                        {
                                            Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.list_price.Value, multiply_val, valuta_kode, ref Pris2, ref Pris1);
                                        }
                                        if (Pris2 == 0.00M)
                                            itemCustAvance = 0.00M;
                                        _line.Pris = Pris2;
                                        _line.PrisRV = Pris1;
                                    }
                                    _line.avance = itemCustAvance;

                                    // Batch and serial codes come from the product only when the
                                    // batch/serial module is licensed; otherwise both are reset to
                                    // 0.
                                    if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                                    {
                                        batch_SerieNr = new LagerBatch_SerieNrkoder();
                                        batch_SerieNr = 0;
                                        short BatchKode = 0;
                                        short.TryParse(dt_products.Rows[0]["BatchKode"].ToString(), out BatchKode);
                                        // The batch code is stored on the line as text, so a
                                        // product BatchKode of 2 becomes the string "2".
                                        _line.BatchNr = BatchKode.ToString();
                                        batch_SerieNr = (LagerBatch_SerieNrkoder)BatchKode;

                                        snbn_kode = new LagerBatch_SerieNrkoder();
                                        snbn_kode = 0;
                                        short SerieNrKode = 0;
                                        short.TryParse(dt_products.Rows[0]["SerieNrKode"].ToString(), out SerieNrKode);
                                        _line.SnBnKode = SerieNrKode;
                                        snbn_kode = (LagerBatch_SerieNrkoder)SerieNrKode;
                                    }
                                    else
                                    {
                                        batch_SerieNr = new LagerBatch_SerieNrkoder();
                                        batch_SerieNr = 0;
                                        short BatchKode = 0;
                                        _line.BatchNr = BatchKode.ToString();

                                        snbn_kode = new LagerBatch_SerieNrkoder();
                                        snbn_kode = 0;
                                        short SerieNrKode = 0;
                                        _line.SnBnKode = SerieNrKode;
                                    }

                                    // The order matters: the line total first, then excise on top
                                    // of it, then VAT on the result.
                                    _line = order_calculate.calc_sales_line_total(_line);
                                    _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                    _line = order_calculate.calc_sales_line_vat_total(_line, true);
                                }
                            }
                        }
                        else if (lineTypes == FakturaLineTypes.Finanskonto)
                        {
                            // For an account line, the entered number is looked up among the
                            // finance accounts. The stored number, description and VAT kind are
                            // taken from the account found.
                            string VareNr = _line.VareNr;
                            if (VareNr != "")
                            {
                                if (!string.IsNullOrWhiteSpace(VareNr))
                                {
                                    DataTable dt1 = GetFinansData(VareNr, da);
                                    if (dt1 != null)
                                    {
                                        if (dt1.Rows.Count > 0)
                                        {
                                            if (dt1.Rows[0]["KontoNr"].ToString() != VareNr)
                                            {
                                                dt1 = GetFinansData(VareNr, da);
                                            }
                                        }
                                        else
                                        {
                                            dt1 = GetFinansData(VareNr, da);
                                        }
                                    }
                                    else
                                    {
                                        dt1 = GetFinansData(VareNr, da);
                                    }
                                    // Exactly one matching account is required. With no match the
                                    // line is left as it was, with no message.
                                    if (dt1.Rows.Count == 1)
                                    {
                                        // The Select filter follows the table's case-sensitivity
                                        // setting. When the matched KontoNr differs in text from
                                        // what was typed, the stored number replaces it and fraVo
                                        // marks the change.
                                        if (VareNr != dt1.Rows[0]["KontoNr"].ToString())
                                            VareNr = dt1.Rows[0]["KontoNr"].ToString();
                                        if (_line.VareNr != VareNr)
                                            fraVo = true;
                                        _line.VareNr = VareNr;
                                        // The single | evaluates both sides. When the account
                                        // number changed (fraVo) or the description is empty, the
                                        // description is taken from the account, and the unit,
                                        // location and both prices are cleared.
                                        if (_line.Betegnelse == "" | fraVo)
                                        {
                                            _line.Lokation = "";
                                            _line.Betegnelse = dt1.Rows[0]["Beskrivelse"].ToString();
                                            _line.Enhed = "";
                                            _line.VareKøbsPris = 0.00M;
                                            _line.list_price = 0.00M;
                                        }

                                        short VareType = 0;
                                        decimal afgiftPrEnhed = 0.00M;

                                        // MomsKode starts at 2, so an account whose VAT text lacks
                                        // "smoms)" gets 0 % VAT on the line.
                                        int MomsKode = 2;

                                        // The VAT kind is read from the account's VAT code text.
                                        // Text containing "(Salgsmoms)" gives 0, "(Købsmoms)"
                                        // gives 1, and anything else gives 2, which means 0 % VAT
                                        // below.
                                        if (dt1.Rows[0]["Momskode"].ToString().Contains("smoms)"))
                                            if (dt1.Rows[0]["Momskode"].ToString().Contains("(Salgsmoms)"))
                                                MomsKode = 0;
                                            else if (dt1.Rows[0]["Momskode"].ToString().Contains("(Købsmoms)"))
                                                MomsKode = 1;
                                            else
                                                MomsKode = 2;

                                        int Lagerkode = 0;
                                        // Account lines carry stock code 0, type 0 and no excise
                                        // amount.
                                        _line.LagerKode = Lagerkode;

                                        _line.VareMomsKode = MomsKode;
                                        _line.Varetype = VareType;
                                        _line.AfgiftPrEnhedRV = afgiftPrEnhed;
                                        _line.Dim = _header.Dim;

                                        if (_line.VareMomsKode == 0)
                                        {
                                            _line.MomsPct = _header.MomsPct;
                                        }
                                        else if (_line.VareMomsKode == 1)
                                        {
                                            _line.MomsPct = _header.MomsPct;
                                        }
                                        else
                                        {
                                            _line.MomsPct = 0.00M;
                                        }

                                        product_sales_price_method = assemble_product_salesprice_method.product_item;
                                        decimal Pris1 = 0.00M;
                                        decimal Pris2 = 0.00M;
                                        LagerVareTyper lagerVareTyper = new LagerVareTyper();
                                        lagerVareTyper = 0;
                                        lagerVareTyper = (LagerVareTyper)VareType;
                                        product_sales_price_method = assemble_product_salesprice_method.product_item;
                                        Pris1 = 0.00M;
                                        Pris2 = 0.00M;

                                        // Account lines start with price, markup and discount all
                                        // at 0. With base prices of 0, the markup formula below
                                        // therefore sets the markup to 100.
                                        _line.Pris = Pris2;
                                        _line.PrisRV = Pris1;
                                        decimal itemCustAvance = 0.00M;
                                        _line.avance = itemCustAvance;
                                        _line.RabatPct = 0.00M;

                                        // itemCustAvance is 0 here, so the markup is always
                                        // derived. If the cost price was kept (description
                                        // present, number unchanged) at 50, PrisRV 0 gives (0/50 −
                                        // 1) × 100 = −100.
                                        if (itemCustAvance == 0.00M)
                                        {
                                            if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                            {
                                                if (_line.VareKøbsPris > 0.00M)
                                                    itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                                else itemCustAvance = 100.00M;
                                            }
                                            else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                            {
                                                if (_line.list_price > 0.00M)
                                                    itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                                else itemCustAvance = 100.00M;
                                            }
                                        }

                                        _line.avance = itemCustAvance;

                                        if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                                        {
                                            batch_SerieNr = new LagerBatch_SerieNrkoder();
                                            batch_SerieNr = 0;
                                            short BatchKode = 0;
                                            // Account lines always store batch number "0" and
                                            // serial code 0, whether or not the batch/serial
                                            // module is licensed.
                                            _line.BatchNr = "0";
                                            batch_SerieNr = (LagerBatch_SerieNrkoder)BatchKode;

                                            snbn_kode = new LagerBatch_SerieNrkoder();
                                            snbn_kode = 0;
                                            short SerieNrKode = 0;
                                            _line.SnBnKode = SerieNrKode;
                                            snbn_kode = (LagerBatch_SerieNrkoder)SerieNrKode;

                                        }
                                        else
                                        {
                                            batch_SerieNr = new LagerBatch_SerieNrkoder();
                                            batch_SerieNr = 0;
                                            short BatchKode = 0;
                                            _line.BatchNr = "0";

                                            snbn_kode = new LagerBatch_SerieNrkoder();
                                            snbn_kode = 0;
                                            short SerieNrKode = 0;
                                            _line.SnBnKode = SerieNrKode;
                                        }

                                        // Account lines finish with the same three steps as
                                        // product lines, so the line totals reflect the cleared
                                        // price.
                                        _line = order_calculate.calc_sales_line_total(_line);
                                        _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                        _line = order_calculate.calc_sales_line_vat_total(_line, true);
                                    }
                                }
                            }
                        }
                        break;

                    #region Antal
                    case "antal":
                        // A quantity of exactly 0 is rejected with a message. SendKeys then sends
                        // Shift+Tab to move focus back one cell.
                        if (_line.Antal != 0.00M)
                        {
                            if (lineTypes == FakturaLineTypes.Tekstlinie)
                            {
                                // Text lines always carry quantity 1, both ordered and delivered.
                                _line.Antal = quantity;
                                _line.LevAntal = quantity;
                            }
                            else if (lineTypes == FakturaLineTypes.Produktlinie)
                            {
                                // The previous quantity and discount are captured as delQty1 and
                                // MyRabat1 before the price-book lookup. They are then compared
                                // with the new values to decide whether the discount changes.
                                decimal delQty1 = 0.00M;
                                decimal.TryParse(_line.Antal.ToString(), out delQty1);
                                decimal MyRabat1 = 0.00M;
                                decimal.TryParse(_line.RabatPct.ToString(), out MyRabat1);

                                // The delivered quantity always follows the ordered quantity.
                                _line.LevAntal = _line.Antal;
                                decimal itemCustAvance = 0.00M;
                               
                                if (product_sales_price_method != assemble_product_salesprice_method.sales_price_development_page)
                                {
                                    if (Landaro.Utilities.LicenseUtils.ModAvance)
                                    {
                                        // Both the markup lookup and the price-book lookup receive
                                        // the new quantity, so a quantity change can select a
                                        // different markup or price-book entry.
                                        Landaro.Functions.ItemCustAvance.GetFromAvance(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, valuta_kode, ref itemCustAvance, cn,da);
                                        if (_line.avance.GetValueOrDefault() == 0.00M && itemCustAvance != 0.00M)
                                        {
                                            _line.avance = itemCustAvance;
                                        }
                                        else if (_line.avance.GetValueOrDefault() != 0.00M && itemCustAvance != 0.00M)
                                        {
                                            if (itemCustAvance != _line.avance.GetValueOrDefault())
                                            {
                                                _line.avance = itemCustAvance;
                                            }
                                        }
                                    }

                                    if (Landaro.Utilities.LicenseUtils.ModPriceBook)
                                    {
                                        decimal mytest = 0.00M;
                                        decimal pris_A = 0.00M;
                                        decimal RabatProcent = 0.00M;
                                        Landaro.Functions.ItemCustDiscount.GetFromDiscount(_line.VareNr, _header.FakKundeNr, _line.Antal.Value, valuta_kode, ref mytest, ref pris_A, ref RabatProcent,da);
                                        if (pris_A != 0.00M && _line.Pris.GetValueOrDefault() > 0.00M)
                                        {
                                            _line.Pris = _line.Pris - pris_A;
                                        }
                                        if (mytest != 0.00M)
                                        {
                                            _line.Pris = mytest;
                                        }
                                        if (RabatProcent != 0.00M)
                                        {
                                            // The price-book discount is taken when the line has
                                            // no discount, or when it moves in the same direction
                                            // as the quantity. Example: with the quantity up and
                                            // the book offering 10 % against a current 5 %, the
                                            // book value wins; with the quantity up and the book
                                            // offering 3 %, the 5 % stays.
                                            if (_line.RabatPct == 0.00M
                                                || _line.Antal.Value > delQty1 && RabatProcent > MyRabat1
                                                || _line.Antal.Value < delQty1 && RabatProcent < MyRabat1 )
                                            {                                                
                                                _line.RabatPct = RabatProcent;
                                            }
                                        }
                                    }
                                }

                                // Without a customer markup, the markup is derived from the
                                // current PrisRV and base, leaving Pris unchanged in this branch.
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }
                                else if (itemCustAvance != 0.00M)
                                {
                                    // Here the rebuilt price goes to Pris and the RV price to
                                    // PrisRV, matching the order used in the "varenr" branch.
                                    decimal newPrisRV = 0.00M;
                                    decimal newPris = 0.00M;

                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line.VareKøbsPris > 0.00M)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.VareKøbsPris.Value, multiply_val, valuta_kode, ref newPris, ref newPrisRV);
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line.list_price > 0.00M)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.list_price.Value, multiply_val, valuta_kode, ref newPris, ref newPrisRV);
                                    }
                                    if (newPris == 0.00M)
                                        itemCustAvance = 0.00M;
                                    // When a customer markup applies, both prices are rebuilt from
                                    // it and replace the current ones.
                                    _line.Pris = newPris;
                                    _line.PrisRV = newPrisRV;
                                }
                                _line.avance = itemCustAvance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (lineTypes == FakturaLineTypes.Finanskonto)
                            {
                                // Account lines get no markup or price-book lookup on a quantity
                                // change. The markup is derived from the current prices, and the
                                // totals are recalculated.
                                decimal itemCustAvance = 0.00M;
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }
                                _line.avance = itemCustAvance;
                                // As on product lines, the delivered quantity follows the ordered
                                // quantity.
                                _line.LevAntal = _line.Antal;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        else
                        {
                            // After the message, the line keeps its zero quantity and no totals
                            // are recalculated. Only the message and the focus move happen.
                            MessageBoxLandaroUtil.Show("Information", "Antal skal være > 0.00 eller < 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SendKeys.Send("+{TAB}");
                        }
                        break;
                    #endregion

                    #region Pris
                    case "pris":
                        if (lineTypes == FakturaLineTypes.Tekstlinie)
                        {
                            // Text lines cannot carry a price, so any typed price is reset to 0.
                            _line.Pris = 0.00M;
                        }
                        else if (lineTypes == FakturaLineTypes.Produktlinie)
                        {
                            // Negative prices on product lines are ignored with no recalculation.
                            // A price of exactly 0 is accepted after a notice.
                            if (_line.Pris >= 0)
                            {
                                if (_line.Pris == 0.00M)
                                    MessageBoxLandaroUtil.Show("Information", "Pris er = 0.00!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                _line.Pris = _line.Pris;

                                // Only a positive price goes through the RV conversion from the
                                // header; 0 is copied straight into PrisRV.
                                if (_line.Pris > 0.00M)
                                    _line = order_calculate.calc_sales_line_price_RV(_header, _line);
                                else
                                    _line.PrisRV = _line.Pris;

                                // A price edit always derives the markup from price and base,
                                // never from the markup module. Example with base "cost_price":
                                // cost 80 and PrisRV 100 give (100/80 − 1) × 100 = 25.
                                decimal itemCustAvance = 0.00M;
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }

                                _line.avance = itemCustAvance;
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        else if (lineTypes == FakturaLineTypes.Finanskonto)
                        {
                            // Account lines accept a price of 0 without the notice that product
                            // lines show. Negative prices are again ignored.
                            if (_line.Pris >= 0)
                            {
                                if (_line.Pris > 0.00M)
                                    _line = order_calculate.calc_sales_line_price_RV(_header, _line);
                                else
                                    _line.PrisRV = _line.Pris;

                                decimal itemCustAvance = 0.00M;
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }

                                // The derived markup and recalculated totals follow the same order
                                // as for product lines.
                                _line.avance = itemCustAvance;
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    #endregion

                    #region rabatpct
                    case "rabatpct":

                        // A cleared (null) discount skips recalculation for every line type.
                        if (_line.RabatPct != null)
                        {
                            if (lineTypes == FakturaLineTypes.Tekstlinie)
                            {
                                // Text lines cannot carry a discount, so any typed percentage is
                                // reset to 0.
                                _line.RabatPct = 0.00M;
                            }
                            else if (lineTypes == FakturaLineTypes.Produktlinie)
                            {
                                // RabatPct does not enter the markup formula, so the derived
                                // markup changes only if price or base changed. The totals are
                                // then recalculated with the edited discount on the line.
                                decimal itemCustAvance = 0.00M;
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }

                                _line.avance = itemCustAvance;
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (lineTypes == FakturaLineTypes.Finanskonto)
                            {
                                // Account lines follow the same discount path as product lines:
                                // markup derived from price and base, then the three total steps.
                                decimal itemCustAvance = 0.00M;

                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }
                                _line.avance = itemCustAvance;
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    #endregion

                    #region avance
                    case "avance":
                        // A cleared (null) markup skips recalculation for every line type.
                        if (_line.avance != null)
                        {
                            if (lineTypes == FakturaLineTypes.Tekstlinie)
                            {

                                // Text lines carry no cost price.
                                _line.VareKøbsPris = 0.00M;
                            }
                            else if (lineTypes == FakturaLineTypes.Produktlinie)
                            {
                                decimal itemCustAvance = 0.00M;
                                // The typed markup is read back through its string form. A value
                                // of 0 makes the branch below derive the markup from price and
                                // base instead of using 0.
                                decimal.TryParse(System.Convert.ToString(_line.avance), out itemCustAvance);

                                // Example with base "list_price": list price 200 and PrisRV 150
                                // give (150/200 − 1) × 100 = −25, which replaces the typed 0.
                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }
                                else if (itemCustAvance != 0.00M)
                                {
                                    decimal newPris = 0.00M;
                                    decimal newPrisRV = 0.00M;

                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line.VareKøbsPris > 0.00M)
                                    {
                                        // These calls pass newPrisRV in the position where the
                                        // other branches pass the price, and the results are
                                        // stored crosswise. The 0-check on newPrisRV therefore
                                        // checks the value that ends up in Pris.
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.VareKøbsPris.Value, multiply_val, valuta_kode, ref newPrisRV, ref newPris);
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line.list_price > 0.00M)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.list_price.Value, multiply_val, valuta_kode, ref newPrisRV, ref newPris);
                                    }

                                    // If no rebuild happened, because the base is 0 or
                                    // cal_avance_from is neither value, both prices become 0 and
                                    // the markup is cleared.
                                    if (newPrisRV == 0.00M)
                                        itemCustAvance = 0.00M;    
                                    _line.Pris = newPrisRV;
                                    _line.PrisRV = newPris;
                                }

                                // The line's markup ends as either the derived value, the typed
                                // value used for the rebuild, or 0 when no price came back.
                                _line.avance = itemCustAvance;
                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                            else if (lineTypes == FakturaLineTypes.Finanskonto)
                            {
                                decimal itemCustAvance = 0.00M;
                                // A markup typed as 0 is recalculated from price and base, as in
                                // the other branches. A non-zero markup drives a new price
                                // instead.
                                decimal.TryParse(System.Convert.ToString(_line.avance), out itemCustAvance);

                                if (itemCustAvance == 0.00M)
                                {
                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                    {
                                        if (_line.VareKøbsPris > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                    {
                                        if (_line.list_price > 0.00M)
                                            itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                        else itemCustAvance = 100.00M;
                                    }
                                }
                                else if (itemCustAvance != 0.00M)
                                {
                                    decimal newPris = 0.00M;
                                    decimal newPrisRV = 0.00M;

                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && _line.VareKøbsPris > 0.00M)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.VareKøbsPris.Value, multiply_val, valuta_kode, ref newPrisRV, ref newPris);
                                    }
                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && _line.list_price > 0.00M)
                                    {
                                        Landaro.Functions.GlobalFunctionsFunc.CalcNewPriceAvance(ref itemCustAvance, 0.00M, _line.list_price.Value, multiply_val, valuta_kode, ref newPrisRV, ref newPris);
                                    }

                                    // The same 0 check applies here: an account line without a
                                    // positive base gets both prices set to 0 and its markup
                                    // cleared.
                                    if (newPrisRV == 0.00M)
                                        itemCustAvance = 0.00M;
                                    _line.Pris = newPrisRV;
                                    _line.PrisRV = newPris;
                                }
                                _line.avance = itemCustAvance;

                                _line = order_calculate.calc_sales_line_total(_line);
                                _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                                _line = order_calculate.calc_sales_line_vat_total(_line, true);
                            }
                        }
                        break;
                    #endregion

                    #region varekøpspris
                    case "varekøbspris":
                        // On text lines, cost and list price are forced to 0.
                        if (lineTypes == FakturaLineTypes.Tekstlinie)
                        {
                            // On text lines only the cost price is reset. The list price is not
                            // touched in this branch.
                            _line.VareKøbsPris=0.00M;
                        }
                        else if (lineTypes == FakturaLineTypes.Produktlinie)
                        {
                            // A cost edit changes the markup but not the price. Example with base
                            // "cost_price": PrisRV 120 over a new cost of 100 gives (120/100 − 1)
                            // × 100 = 20.
                            decimal itemCustAvance = 0.00M;
                            if (itemCustAvance == 0.00M)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                            }

                            _line.avance = itemCustAvance;
                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);
                        }
                        else if (lineTypes == FakturaLineTypes.Finanskonto)
                        {
                            // Account lines derive the markup from the new cost and then
                            // recalculate the totals, the same as product lines.
                            decimal itemCustAvance = 0.00M;
                            if (itemCustAvance == 0.00M)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                            }

                            _line.avance = itemCustAvance;
                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);
                        }
                        break;
                    #endregion

                    #region list_price

                    case "list_price":
                        if (lineTypes == FakturaLineTypes.Tekstlinie)
                        {
                            // Text lines cannot carry a list price, so any typed list price is
                            // reset to 0.
                            _line.list_price = 0.00M;
                        }
                        else if (lineTypes == FakturaLineTypes.Produktlinie)
                        {
                            // With base "list_price": PrisRV 90 over a new list price of 100 gives
                            // (90/100 − 1) × 100 = −10. With base "cost_price" the list price
                            // plays no part.
                            decimal itemCustAvance = 0.00M;
                            if (itemCustAvance == 0.00M)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                            }

                            // A product line that changes its list price gets a new markup only;
                            // the totals are not recalculated here, unlike account lines.
                            _line.avance = itemCustAvance;
                        }
                        else if (lineTypes == FakturaLineTypes.Finanskonto)
                        {
                            // Unlike the product branch, account lines recalculate the totals
                            // after a list-price edit.
                            decimal itemCustAvance = 0.00M;
                            if (itemCustAvance == 0.00M)
                            {
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                {
                                    if (_line.VareKøbsPris > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.VareKøbsPris.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                {
                                    if (_line.list_price > 0.00M)
                                        itemCustAvance = (((_line.PrisRV.Value / _line.list_price.Value) - 1.00M) * 100.00M);
                                    else itemCustAvance = 100.00M;
                                }
                            }

                            _line.avance = itemCustAvance;
                            _line = order_calculate.calc_sales_line_total(_line);
                            _line = order_calculate.calc_sales_line_excise_total(_header, _line);
                            _line = order_calculate.calc_sales_line_vat_total(_line, true);
                        }
                        break;
                        #endregion
                }

            }
        }


        /// <summary>
        /// Returns the finance account whose KontoNr equals _kontoNr, as a one-table copy named
        /// "Finanskonti". No match, or any error, gives an empty table named "temp", never null.
        /// </summary>
        private static DataTable GetFinansData(string _kontoNr, SqlDataAdapter da)
        {
            // The "temp" table has no columns or rows. Callers check Rows.Count, which is 0 for
            // this table.
            DataTable dt = new DataTable("temp"); 
            try
            {
                // All finance accounts are loaded and then filtered in memory on every call.
                DataTable dt1 = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, da);

                // Single quotes are doubled so the number fits inside the Select filter's string
                // literal. A null number is treated as empty.
                DataRow[] dra1 = dt1.Select("KontoNr='" + (_kontoNr ?? "").Replace("'", "''") + "'");
                if (dra1.Count() > 0)
                {
                    dt = new DataTable("Finanskonti");
                    // CopyToDataTable builds a new table from the matching rows, replacing the one
                    // created on the line above. That is why the name is set again afterwards.
                    dt = dra1.CopyToDataTable();
                    dt.TableName = "Finanskonti";
                }
            }
            catch { }
            // The result is either the named copy of the matches or the empty "temp" table.
            // Callers therefore need no null check before reading Rows.
            return dt;
        }
        #endregion
    }
}
