/*
 * Posts one draft sales invoice. It loads the draft head and lines, validates them, reshapes a
 * copy of the lines to match the chosen InvoiceMethod, adds at most one excise finance line, and
 * hands both the draft lists and the reshaped copies to
 * BookingFuncs.book_sales_invoice_one_conn_partial_delivery. After a successful booking it updates
 * stock, links the invoice to a project or a work order, and can produce an electronic invoice, a
 * PDF by email or Outlook, and a printout, recording each outcome as a MsgList entry. book_Invoice
 * loads the payment terms and the currency rate into static fields, and ValidateInvoice and
 * Insert_one_line_invoice_tax_line read those fields afterwards, so the helpers depend on
 * book_Invoice running first. Output choices also pass through GlobalVar.PrintOutputTo and
 * GlobalVar.PrintCopies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using Landaro.Functions;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using BookingFuncs = Landaro.BusinessLogic.BookingFuncs;
using SalesOrderLineType = Landaro.Utilities.SalesLineTypes;

using Landaro.Utilities;
using Landaro.Utilities.Enities;

using ToolLib;

namespace Landaro.Salg
{
    /// <summary>
    /// All members are static, so the currency fields and dtPayment are shared by every caller and
    /// hold the values of the most recent booking. book_Invoice must set them before the helpers
    /// that read them run.
    /// </summary>
    public class BookSalesInvoice
    {
        /// <summary>
        /// Currency code of the head being booked. book_Invoice sets it from Valuta, and
        /// Insert_one_line_invoice_tax_line compares it with GlobalVar.ActiveStdValuta to decide
        /// whether the RV price must be converted.
        /// </summary>
        private static string _valuta_label = "";
        /// <summary>
        /// Kurs of the current head as parsed. A Kurs that does not parse sets it to 0, which makes
        /// the factor 0 and so every converted RV price 0.
        /// </summary>
        private static decimal _valuta_kurs = 100.00m;
        /// <summary>
        /// Kurs divided by 100, used as the multiplier from the currency price to the RV price. The
        /// starting 1.00 matches the starting 100.00 rate, and each booking that reaches the
        /// currency step overwrites it.
        /// </summary>
        private static decimal _valuta_kurs_decimal = 1.00m;
        /// <summary>
        /// Payment terms loaded by book_Invoice before validation. ValidateInvoice looks up the
        /// head's term in it. Until the first load it is an empty table with no columns, so a call
        /// to ValidateInvoice on its own checks against whatever the last booking loaded.
        /// </summary>
        private static DataTable dtPayment = new DataTable();

        /// <summary>
        /// Posts without any printing, PDF, mail or electronic-invoice output. Dialogs for the
        /// optional mode prompt can still appear inside book_Invoice.
        /// </summary>
        public static List<MsgList> book_Invoice_WithOutPrint(int FakHvd_tmp_id, ref int FakHvd_id, DateTime Annex_date, InvoiceMethod _InvoiceMethod, SqlDataAdapter da, SqlConnection cn)
        {
            // Passes OutPut2PrintOioPDF as false, so the whole output block is skipped and the
            // printer, popup and output arguments are never read. The stock update, the project
            // and work-order links and the printed-flag update still run after a successful
            // booking.
            return book_Invoice(FakHvd_tmp_id, ref FakHvd_id, Annex_date, false, false, "", 0, _InvoiceMethod, da, cn);
        }

        ///<summary>Bogfør salgsordre</summary>
        public static List<MsgList> book_Invoice(int FakHvd_tmp_id, ref int FakHvd_id, DateTime Annex_date, bool OutPut2PrintOioPDF, bool PrintPopup, string SelectedPrinter, int PrintOutputTo, InvoiceMethod _InvoiceMethod, SqlDataAdapter da, SqlConnection cn)
        {
            // Collects every message for the caller: validation errors, one SUCCESS "Bogført"
            // after booking, and entries for each output tried. An empty list comes back when the
            // draft is locked, and also when a line or head calculation step returns false, since
            // those steps add no message of their own.
            List<MsgList> list_to_ret = new List<MsgList>();
            MsgList msg = new MsgList();
            // Only row 0 of this table is used. The same table is dated, written back, converted
            // to the head lists, and can later be repriced before the copies are built from it.
            DataTable _invoice_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, da);

            // A missing draft gives a single "ERROR" message with Annex_no 0.
            if (_invoice_head.Rows.Count > 0)
            {
                bool _Locked = false;
                // A Locked value that does not parse as a bool counts as unlocked. A locked draft
                // returns an empty list with no message.
                bool.TryParse(_invoice_head.Rows[0]["Locked"].ToString(), out _Locked);

                // Everything that follows, including the date update, is skipped for a locked
                // draft.
                if (!_Locked)
                {
                    // Validation reads this static table through
                    // GlobalFunctionsFunc.get_one_payment_from_table, so it must be loaded before
                    // ValidateInvoice runs.
                    dtPayment = db_payment_func.get_all_payment_terms(da);

                    // A missing or non-numeric BetalBetNr gives 0, and that number is then used to
                    // find the term for the due date.
                    int PayConditionNr = 0;
                    int.TryParse(System.Convert.ToString(_invoice_head.Rows[0]["BetalBetNr"]), out PayConditionNr);

                    // The due date is derived from the payment term and the voucher date passed
                    // in, not from any date already on the draft.
                    DateTime DueDate = GlobalFunctionsFunc.get_due_date(PayConditionNr, Annex_date, dtPayment, da);

                    // The voucher and due dates are written to the draft head before validation,
                    // so they are stored even when validation later fails.
                    _invoice_head.Rows[0]["BilagsDato"] = Annex_date;
                    _invoice_head.Rows[0]["ForfaldsDato"] = DueDate;


                    // Sends row 0 of the head table, now carrying the new dates, through the open
                    // connection cn, keyed on the Id column.
                    int _return_code = DbFunctionsAll.DoUpdate_WOC(_invoice_head, 0, 1, true, "Id", cn);

                    List<sales_head_class.sales_head_data> _list_fak_head = null;
                    // The list is built after the date update, so the head data carries the new
                    // BilagsDato and ForfaldsDato into validation and booking.
                    _list_fak_head = list_converter.make_sales_head_data_list_from_table(_invoice_head);

                    // Lines are read by the draft id through the same adapter as the head.
                    DataTable _invoice_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, da);

                    List<sales_line_class.sales_line_data> _list_fak_line = null;
                    _list_fak_line = list_converter.make_sales_line_data_list_from_table(_invoice_lines);


                    // Any message here stops the booking. Nothing after this point runs unless
                    // validation returned no messages.
                    list_to_ret.AddRange(ValidateInvoice(_list_fak_head, _list_fak_line, da));

                    if (list_to_ret.Count() == 0)
                    {
                        bool _val_subtotal_to_zero_on_lines = true;

                        // _orgNo is passed to ReportDetail and is also the starting value of
                        // _orgType_copy, which the booking call can change by ref before it
                        // reaches the electronic-invoice facade.
                        int _orgNo = 4;
                        // The debitor number and name from the draft head feed the settings
                        // lookup, the invoice-address lookup and the Outlook subject line.
                        string _DebitorNo = _list_fak_head[0].FakKundeNr;
                        string _DebitorName = _list_fak_head[0].FakKundeNavn;


                        // Settings are read per debitor number. An empty report_invoice or
                        // number_serie_invoice falls back to the defaults below.
                        Parameters.debitor_settings _debitor_setting = new debitor_settings(_DebitorNo, da);

                        string _report_invoice = "";
                        // With no report set on the debitor, the default report name is used, and
                        // its suffix works out to "dk".
                        if (_debitor_setting.report_invoice == "")
                            _report_invoice = "DebitorFakKre_dk.frx";
                        else
                            _report_invoice = _debitor_setting.report_invoice;
                        // The suffix picks the language variant of the report and of the Outlook
                        // subject. For example "DebitorFakKre_dk.frx" gives "dk".
                        string _filename_suffix = get_filename_suffix(_report_invoice);

                        // The number series name is only passed on to the booking call.
                        string _number_serie_invoice = "";
                        if (_debitor_setting.number_serie_invoice == "")
                            _number_serie_invoice = "Faktura";
                        else
                            _number_serie_invoice = _debitor_setting.number_serie_invoice;


                        string _pdf_email_filename = "";
                        // email_s_book wins over PDFEmail. ValidateInvoice uses the same order, so
                        // the address that was checked is the one used here.
                        if (!string.IsNullOrEmpty(_list_fak_head[0].email_s_book))
                            _pdf_email_filename = _list_fak_head[0].email_s_book;
                        else if (!string.IsNullOrEmpty(_list_fak_head[0].PDFEmail))
                            _pdf_email_filename = _list_fak_head[0].PDFEmail;

                        // The three static currency fields are set here, before any excise line is
                        // inserted, because Insert_one_line_invoice_tax_line reads them instead of
                        // taking the rate as an argument.
                        _valuta_label = _list_fak_head[0].Valuta;
                        decimal.TryParse(System.Convert.ToString(_list_fak_head[0].Kurs), out _valuta_kurs);
                        // Kurs is stored per 100 units. For example a Kurs of 745 gives a factor
                        // of 7.45.
                        _valuta_kurs_decimal = _valuta_kurs / 100;

                        // This runs before the head and line lists are copied below, so the copies
                        // start from the repriced rows.
                        if (Parameters.sales_settings.opt_upd_line_prices_before_book)
                            upd_line_prices(_list_fak_head[0], _list_fak_line, _invoice_head, _invoice_lines);


                        // BilagsNr is read from the draft head after any repricing. The same
                        // number is the Annex_no on every message from here on.
                        int Annex_no = 0;
                        int.TryParse(_list_fak_head[0].BilagsNr.ToString(), out Annex_no);
                        // A voucher number of 0 or less, or one that does not parse, stops the
                        // booking with a number-series error.
                        if (Annex_no > 0)
                        {
                            // An instance is needed only for the booking call. The calculation
                            // helpers used below are static.
                            BookingFuncs _bookfuncs = new BookingFuncs();

                            // Starts as _orgNo and is passed by ref to the booking call. Its value
                            // after booking is what the electronic invoice receives.
                            int _orgType_copy = _orgNo;
                            DataTable _fakturahoved_copy = new DataTable();

                            // The caller's FakHvd_id is cleared only on this path. On any path
                            // that stops earlier, it keeps the value the caller passed in. From
                            // here it holds 0 until the booking call sets it by ref.
                            FakHvd_id = 0;
                            string _faktnr_copy = "";

                            // Two copies are built from the same tables. _bogfakhvd and
                            // _bogfaklin_tmp keep the draft as it is. The _copy lists are reshaped
                            // into what is actually invoiced now. Both are passed to the
                            // partial-delivery booking.
                            List<sales_head_class.sales_head_data> _bogfakhvd_copy = new List<sales_head_class.sales_head_data>();
                            _bogfakhvd_copy = Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(_invoice_head);

                            // Left empty here. Only the Lever_nu branch or the
                            // Rest_leveres_p_accept branch fills it.
                            List<sales_line_class.sales_line_data> _bogfaklin_tmp_copy = new List<sales_line_class.sales_line_data>();

                            List<sales_head_class.sales_head_data> _bogfakhvd = new List<sales_head_class.sales_head_data>();
                            _bogfakhvd = list_converter.make_sales_head_data_list_from_table(_invoice_head);

                            List<sales_line_class.sales_line_data> _bogfaklin_tmp = new List<sales_line_class.sales_line_data>();
                            _bogfaklin_tmp = list_converter.make_sales_line_data_list_from_table(_invoice_lines);

                            // Gate for the calculation chain. Each later step runs only while
                            // every earlier one returned true, and a false result ends the method
                            // without booking.
                            bool _t1OK = true;

                            // Lever_nu invoices part of the order, only the quantities entered in
                            // LevAntal.
                            if (_InvoiceMethod == InvoiceMethod.Lever_nu)
                            {
                                // Only lines with a quantity entered as delivered now are invoiced
                                // in this mode.
                                _bogfaklin_tmp_copy = list_converter.make_sales_line_data_list_from_table_lever_nu(_invoice_lines);

                                if (_t1OK)
                                {
                                    // The serial-number check runs only with this global switch.
                                    // Without it, a split serial-numbered line goes straight on to
                                    // the reshaping below.
                                    if (GlobalVar.BatchSerie_new_way)
                                    {
                                        int _iLinr;
                                        for (int i = 0; i < _bogfaklin_tmp_copy.Count(); i++)
                                        {
                                            // A line that has a serial number cannot be split. It
                                            // must be delivered in full (LevAntal equal to Antal)
                                            // or not at all (LevAntal 0). Each offending line is
                                            // reported with a 1-based line number.
                                            if (_bogfaklin_tmp_copy[i].serial_number != "" && _bogfaklin_tmp_copy[i].LevAntal != 0 && _bogfaklin_tmp_copy[i].Antal != _bogfaklin_tmp_copy[i].LevAntal)
                                            {
                                                _t1OK = false;
                                                _iLinr = _bogfaklin_tmp_copy[i].LinieNr;
                                                _iLinr++;
                                                msg = new MsgList();
                                                msg.Type = "ERROR";
                                                msg.Annex_no = Annex_no;
                                                msg.Text = "Varenr.: [" + _bogfaklin_tmp_copy[i].VareNr + "] Linje nr. " + _iLinr.ToString() + " har serie nr. angivet!";
                                                list_to_ret.Add(msg);
                                            }
                                        }
                                        if (!_t1OK)
                                        {
                                            // This summary is added only once, after all offending
                                            // lines have been listed.
                                            string _err_msg = "Linjer med serie nr. angivet kan ikke delleveres."
                                                                + System.Environment.NewLine + "-Ret [Lever nu] til det fulde antal på linjen!, eller"
                                                                + System.Environment.NewLine + "-Del linje op i flere linjer!"
                                                                + System.Environment.NewLine;
                                            msg = new MsgList();
                                            msg.Type = "ERROR";
                                            msg.Annex_no = Annex_no;
                                            msg.Text = _err_msg;
                                            list_to_ret.Add(msg);
                                        }
                                    }
                                }

                                // Reached only when no serial-numbered line was split. One such
                                // line stops the whole booking, not just that line.
                                if (_t1OK)
                                {
                                    for (int i = 0; i < _bogfaklin_tmp_copy.Count(); i++)
                                    {
                                        // A line with LevAntal 0 keeps its Antal, FakAntal and
                                        // RestAntal as they are in the copy.
                                        if (_bogfaklin_tmp_copy[i].LevAntal != 0)
                                        {
                                            // The remainder is what is left after earlier invoices
                                            // and this delivery. For example, Antal 10, FakAntal 3
                                            // and LevAntal 4 give RestAntal 3 and an invoiced
                                            // Antal of 4.
                                            _bogfaklin_tmp_copy[i].RestAntal = _bogfaklin_tmp_copy[i].Antal - (_bogfaklin_tmp_copy[i].FakAntal + _bogfaklin_tmp_copy[i].LevAntal);

                                            _bogfaklin_tmp_copy[i].Antal = _bogfaklin_tmp_copy[i].LevAntal;

                                            // The counters are reset so that the copied line reads
                                            // as a new line with only the delivered quantity.
                                            _bogfaklin_tmp_copy[i].FakAntal = 0;
                                            _bogfaklin_tmp_copy[i].FlgseddelAntal = 0;
                                            _bogfaklin_tmp_copy[i].LevAntal = 0;
                                        }
                                    }

                                    // First pass: line totals are calculated on the reshaped
                                    // quantities so the head totals, including excise, can be
                                    // summed from them.
                                    _t1OK = BookingFuncs.calc_sales_lines(_bogfakhvd_copy, _bogfaklin_tmp_copy, GlobalVar.round_decimals_to, true, false);
                                }

                                // Only the copy head is totalled here. _bogfakhvd keeps the draft
                                // totals, and both heads go to the booking call.
                                if (_t1OK) _t1OK = BookingFuncs.calc_head_totals(_bogfakhvd_copy, _bogfaklin_tmp_copy);

                                if (_t1OK)
                                {
                                    decimal _one_excise_line_sum = 0;
                                    // The excise total is read from the head only after
                                    // calc_head_totals has filled it in from the lines.
                                    decimal.TryParse(System.Convert.ToString(_bogfakhvd_copy[0].excise_tax_hvd), out _one_excise_line_sum);

                                    decimal _one_excise_line_sum_RV = 0;
                                    decimal.TryParse(System.Convert.ToString(_bogfakhvd_copy[0].excise_tax_hvd_RV), out _one_excise_line_sum_RV);


                                    // One finance line carries the whole excise amount. A negative
                                    // total is added with quantity -1 and positive prices. Mixed
                                    // signs, or a zero in either currency, add no line.
                                    if (_one_excise_line_sum > 0 && _one_excise_line_sum_RV > 0)
                                    {
                                        // Adds the line to _bogfaklin_tmp_copy only, so the draft
                                        // lines and _bogfaklin_tmp do not get it. The item number
                                        // comes from the sales settings and must match a finance
                                        // account, or no line is added. In a foreign currency the
                                        // RV amount passed here is replaced inside the method.
                                        Insert_one_line_invoice_tax_line(_bogfakhvd_copy[0], _bogfaklin_tmp_copy, Parameters.sales_settings.excise_tax_item_no, 1, _one_excise_line_sum, _one_excise_line_sum_RV, 0, cn, da);
                                    }
                                    else if (_one_excise_line_sum < 0 && _one_excise_line_sum_RV < 0)
                                    {
                                        // For example, an excise total of -120 is added as
                                        // quantity -1 at price 120, so the line total is still
                                        // -120.
                                        Insert_one_line_invoice_tax_line(_bogfakhvd_copy[0], _bogfaklin_tmp_copy, Parameters.sales_settings.excise_tax_item_no, -1, _one_excise_line_sum * -1, _one_excise_line_sum_RV * -1, 0, cn, da);
                                    }
                                }

                                // Second pass: the lines are recalculated, including any excise
                                // line just added, and the tax is then folded into the head
                                // subtotal.
                                if (_t1OK) _t1OK = BookingFuncs.calc_sales_lines(_bogfakhvd_copy, _bogfaklin_tmp_copy, GlobalVar.round_decimals_to, false, false);
                                // The head list is passed by ref, so the call may replace it.
                                // Later code reads _bogfakhvd_copy[0] after this point.
                                if (_t1OK) _t1OK = BookingFuncs.calc_head_totals_tax_to_subtotal(ref _bogfakhvd_copy, _bogfaklin_tmp_copy);
                            }
                            else if (_InvoiceMethod == InvoiceMethod.Rest_leveres_p_accept)
                            {
                                // In this mode every line is invoiced for whatever is not yet
                                // invoiced.
                                _bogfaklin_tmp_copy = list_converter.make_sales_line_data_list_from_table_alt(_invoice_lines);

                                for (int i = 0; i < _bogfaklin_tmp_copy.Count(); i++)
                                {
                                    decimal _rest = 0;
                                    // For example, Antal 10 and FakAntal 3 give an invoiced Antal
                                    // of 7 and RestAntal 0. A line with nothing left keeps its
                                    // values.
                                    decimal.TryParse((_bogfaklin_tmp_copy[i].Antal - _bogfaklin_tmp_copy[i].FakAntal).ToString(), out _rest);
                                    // A negative remainder also passes this test, so a line
                                    // already invoiced beyond its quantity becomes a negative
                                    // line. For example, Antal 5 and FakAntal 7 give an Antal of
                                    // -2.
                                    if (_rest != 0)
                                    {
                                        _bogfaklin_tmp_copy[i].RestAntal = 0;
                                        _bogfaklin_tmp_copy[i].Antal = _rest;

                                        _bogfaklin_tmp_copy[i].FakAntal = 0;
                                        _bogfaklin_tmp_copy[i].FlgseddelAntal = 0;
                                        _bogfaklin_tmp_copy[i].LevAntal = 0;
                                    }
                                }

                                // Same two-pass scheme as Lever_nu: lines, head totals, an
                                // optional excise line, lines again, then tax into the subtotal.
                                // Unlike Lever_nu, no serial-number check is made in this mode.
                                _t1OK = BookingFuncs.calc_sales_lines(_bogfakhvd_copy, _bogfaklin_tmp_copy, GlobalVar.round_decimals_to, true, false);

                                if (_t1OK) _t1OK = BookingFuncs.calc_head_totals(_bogfakhvd_copy, _bogfaklin_tmp_copy);

                                if (_t1OK)
                                {
                                    decimal _one_excise_line_sum = 0;
                                    decimal.TryParse(System.Convert.ToString(_bogfakhvd_copy[0].excise_tax_hvd), out _one_excise_line_sum);

                                    decimal _one_excise_line_sum_RV = 0;
                                    decimal.TryParse(System.Convert.ToString(_bogfakhvd_copy[0].excise_tax_hvd_RV), out _one_excise_line_sum_RV);

                                    // Same sign rule as in Lever_nu. The excise line is appended
                                    // after all the reshaped lines.
                                    if (_one_excise_line_sum > 0 && _one_excise_line_sum_RV > 0)
                                    {
                                        Insert_one_line_invoice_tax_line(_bogfakhvd_copy[0], _bogfaklin_tmp_copy, Parameters.sales_settings.excise_tax_item_no, 1, _one_excise_line_sum, _one_excise_line_sum_RV, 0, cn, da);
                                    }
                                    else if (_one_excise_line_sum < 0 && _one_excise_line_sum_RV < 0)
                                    {
                                        Insert_one_line_invoice_tax_line(_bogfakhvd_copy[0], _bogfaklin_tmp_copy, Parameters.sales_settings.excise_tax_item_no, -1, _one_excise_line_sum * -1, _one_excise_line_sum_RV * -1, 0, cn, da);
                                    }
                                }

                                // This runs only when the earlier steps in this branch succeeded.
                                // The head-total step below also depends on it.
                                if (_t1OK) _t1OK = BookingFuncs.calc_sales_lines(_bogfakhvd_copy, _bogfaklin_tmp_copy, GlobalVar.round_decimals_to, false, false);
                                if (_t1OK) _t1OK = BookingFuncs.calc_head_totals_tax_to_subtotal(ref _bogfakhvd_copy, _bogfaklin_tmp_copy);
                            }

                            // When the method is neither of the two handled modes, the _copy line
                            // list stays empty and is passed on as it is.
                            if (_t1OK)
                            {
                                //########  hvis faktura er fra projektet, lav link på hvd_id og tilføj i projekt_inv tabellen
                                int _CreatedFrom = -1;
                                int.TryParse(_list_fak_head[0].CreatedFrom.ToString(), out _CreatedFrom);
                                // Both calls are made with 0 to get empty tables with the right
                                // columns. At most one row is added below.
                                DataTable dt_po = db_project_func.get_proj_invoice_by_HvdId(0, da);

                                DataTable dt_wo = db_work_order_func.get_workorder_invoice_by_annex_no(0, da);


                                FakturaCreatedFrom _FakturaCreatedFrom = 0;

                                // A negative or unparsable CreatedFrom leaves the value at 0.
                                if (_CreatedFrom > -1)
                                {
                                    // The integer is cast to the enum without a range check. A
                                    // number that is not a defined member matches neither Project
                                    // nor Workorder, so no link row is made.
                                    _FakturaCreatedFrom = (FakturaCreatedFrom)_CreatedFrom;
                                }


                                // At most one of the two link tables gets a row. The other stays
                                // empty, and its insert after booking is skipped by the row-count
                                // check.
                                if (_FakturaCreatedFrom == FakturaCreatedFrom.Project)
                                {
                                    int _hvd_id = 0;
                                    // The project row takes hvd_id, invoice type and amounts from
                                    // the recalculated copy head. Its totals therefore reflect the
                                    // quantities invoiced now, including any added excise line.
                                    int.TryParse(_bogfakhvd_copy[0].hvd_id.ToString(), out _hvd_id);
                                    int _invoice_type = 0;
                                    int.TryParse(_bogfakhvd_copy[0].invoice_type.ToString(), out _invoice_type);

                                    DataRow _dt_po_dr = dt_po.NewRow();
                                    _dt_po_dr["Company"] = GlobalVar.ActiveId;
                                    _dt_po_dr["hvd_id"] = _hvd_id;
                                    _dt_po_dr["invSubtotal"] = _bogfakhvd_copy[0].Subtotal;
                                    _dt_po_dr["invIalt"] = _bogfakhvd_copy[0].Ialt;
                                    _dt_po_dr["intMoms"] = _bogfakhvd_copy[0].Moms;
                                    // The voucher number stays 0 until booking succeeds. The
                                    // project row is only inserted after that.
                                    _dt_po_dr["invBilagNr"] = 0;
                                    _dt_po_dr["invDate"] = Annex_date;
                                    _dt_po_dr["invForfald"] = DueDate;
                                    _dt_po_dr["invoice_type"] = _invoice_type;

                                    dt_po.Rows.Add(_dt_po_dr);
                                    // The new row is accepted as unchanged here. It is only
                                    // inserted later with DoInsert_WOC, after the booking succeeds
                                    // and the voucher number is set.
                                    dt_po.AcceptChanges();
                                }
                                else if (_FakturaCreatedFrom == FakturaCreatedFrom.Workorder)
                                {
                                    // The table is emptied so the row added below is its only row,
                                    // which the insert after booking requires.
                                    dt_wo.Clear();
                                    decimal _ExciseTax = 0;
                                    decimal _Subtotal = 0;
                                    decimal _Ialt = 0;
                                    decimal _Moms = 0;


                                    // The sales and cost sums per item type start at 0 and are
                                    // filled by reference from the reshaped lines.
                                    decimal _invVareCost = 0;
                                    decimal _invYdelseCost = 0;
                                    decimal _invFinansCost = 0;

                                    decimal _Varer = 0;
                                    decimal _Andet = 0;
                                    decimal _Finans = 0;


                                    // Sales and cost amounts are split by item type and taken from
                                    // the lines actually invoiced, not from the draft.
                                    GlobalFunctionsFunc.sum_sales_cost_price_by_item_type(_bogfaklin_tmp_copy, ref _Varer, ref _invVareCost, ref _Andet, ref _invYdelseCost, ref _Finans, ref _invFinansCost);

                                    int _ProjNr = 0;
                                    // The project number and invoice type come from the draft head
                                    // list. A value that does not parse stores 0.
                                    int.TryParse(_list_fak_head[0].ProjNr.ToString(), out _ProjNr);
                                    int _invoice_type = 0;
                                    int.TryParse(_list_fak_head[0].invoice_type.ToString(), out _invoice_type);

                                    // These totals come from the draft head, not from the
                                    // recalculated copy.
                                    decimal.TryParse(_list_fak_head[0].excise_tax_hvd.ToString(), out _ExciseTax);
                                    decimal.TryParse(_list_fak_head[0].Subtotal.ToString(), out _Subtotal);
                                    decimal.TryParse(_list_fak_head[0].Ialt.ToString(), out _Ialt);
                                    decimal.TryParse(_list_fak_head[0].Moms.ToString(), out _Moms);


                                    DataRow _dt_wo_dr = dt_wo.NewRow();
                                    _dt_wo_dr["Company"] = GlobalVar.ActiveId;
                                    // The project number from the head is stored in the BilagsNr
                                    // column of the work-order row.
                                    _dt_wo_dr["BilagsNr"] = _ProjNr;
                                    // hvd_id is stored as 0 here, unlike the project row, which
                                    // takes it from the copy head.
                                    _dt_wo_dr["hvd_id"] = 0;
                                    // The stored subtotal includes excise. For example, a subtotal
                                    // of 1000 with excise 50 gives 1050.
                                    _dt_wo_dr["invSubtotal"] = _Subtotal + _ExciseTax;
                                    _dt_wo_dr["invIalt"] = _Ialt;
                                    _dt_wo_dr["intMoms"] = _Moms;
                                    // As with the project row, invBilagNr is filled in only after
                                    // booking, here from Kundekonto_copy.
                                    _dt_wo_dr["invBilagNr"] = 0;
                                    _dt_wo_dr["invDate"] = Annex_date;
                                    _dt_wo_dr["invForfald"] = DueDate;
                                    _dt_wo_dr["invoice_type"] = _invoice_type;
                                    _dt_wo_dr["invVareCost"] = _invVareCost;
                                    _dt_wo_dr["invYdelseCost"] = _invYdelseCost;
                                    _dt_wo_dr["invFinansCost"] = _invFinansCost;

                                    _dt_wo_dr["invVareSales"] = _Varer;
                                    _dt_wo_dr["invYdelseSales"] = _Andet;
                                    _dt_wo_dr["invFinansSales"] = _Finans;

                                    dt_wo.Rows.Add(_dt_wo_dr);
                                    dt_wo.AcceptChanges();
                                }

                                bool _boo_optimize_and_skip_invensum = true;
                                // Only a master session gets the choice. Every other session uses
                                // the optimised stock update.
                                if (GlobalVar.MasterInfo.MasterStatus)
                                {
                                    // The answer decides between the per-invoice stock update and
                                    // the per-item stock-summary update after booking. The
                                    // question is asked before the booking call, once per invoice.
                                    if (MessageBoxLandaroUtil.Show("Bogførings optimering", "Vil du teste denne faktura med optimering?\n\n[ Ja  ]=Optimeret bogføring\n[ Nej ]=Normal bogføring", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                                        _boo_optimize_and_skip_invensum = true;
                                    else
                                        _boo_optimize_and_skip_invensum = false;
                                }
                                else
                                    _boo_optimize_and_skip_invensum = true;

                                // Both are filled by ref from the booking call. Kundekonto_copy
                                // goes into the work-order row and to the electronic invoice.
                                // _bilagsnr is used only in the failure message.
                                int Kundekonto_copy = 0;
                                string _bilagsnr = "";


                                // This is the single booking call. Everything before it works only
                                // on in-memory copies and the draft tables. Everything after it
                                // runs only when it returns true.
                                if (_bookfuncs.book_sales_invoice_one_conn_partial_delivery(_bogfakhvd, _bogfaklin_tmp, _bogfakhvd_copy, _bogfaklin_tmp_copy, ref _orgType_copy, _number_serie_invoice, ref Kundekonto_copy, FakHvd_tmp_id, false, ref FakHvd_id, ref _bilagsnr, ref _faktnr_copy, Annex_no, _InvoiceMethod, da, cn))
                                {

                                    msg = new MsgList();
                                    msg.Type = "SUCCESS";
                                    msg.Annex_no = Annex_no;
                                    msg.Text = "Bogført";
                                    list_to_ret.Add(msg);

                                    // The booked head is read again because the electronic-invoice
                                    // step reads FIK_ID, Bilagsnr and BilagsDato from it.
                                    DataTable fakhvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);



                                    // The optimised path passes the booked head id and the source
                                    // "FAKLIN" in a single call, instead of updating each item
                                    // separately.
                                    if (_boo_optimize_and_skip_invensum)
                                    {
                                        //########  opdater lager beholdning
                                        Landaro.Functions.module_functions.update_inventory_from_inven_transactions(FakHvd_id, "FAKLIN", da);
                                    }
                                    else if (!_boo_optimize_and_skip_invensum)
                                    {
                                        // Reads the booked lines by the new FakHvd_id rather than
                                        // the draft lines, so the stock update follows what was
                                        // posted.
                                        DataTable _bogfaklin_tmpA = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                                        // Lines are sorted by item number so that each item is
                                        // updated only once. Repeated item numbers then sit next
                                        // to each other.
                                        _bogfaklin_tmpA = BookingFuncs.resort(_bogfaklin_tmpA, "VareNr", "ASC");
                                        // Holds the last item number handled. Because it starts
                                        // empty, a first Vare line is processed unless its own
                                        // VareNr is also empty.
                                        string varenrold = "";

                                        foreach (DataRow dr in _bogfaklin_tmpA.Rows)
                                        {
                                            FakturaLineTypes LineType = 0;
                                            int LineTypeY = -1;

                                            // A LinieType that does not parse gives 0, which is
                                            // then cast to the enum and tested like any other
                                            // value.
                                            int.TryParse(dr["LinieType"].ToString(), out LineTypeY);
                                            LineType = (FakturaLineTypes)LineTypeY;
                                            if (LineType == FakturaLineTypes.Vare)
                                            {
                                                string varenr = "";
                                                varenr = dr["VareNr"].ToString();
                                                // The stock-code test below is made only on the
                                                // first Vare line of each item number. Later lines
                                                // with the same number are skipped whatever their
                                                // Lagerkode.
                                                if (varenr != varenrold)
                                                {
                                                    varenrold = varenr;

                                                    Lagerkoder lagerkode = 0;
                                                    int lagerkodey = -1;

                                                    int.TryParse(dr["Lagerkode"].ToString(), out lagerkodey);
                                                    lagerkode = (Lagerkoder)lagerkodey;
                                                    // Only lines with the main-stock or reserved stock
                                                    // code affect the stock summary.
                                                    if (lagerkode == Lagerkoder.Hovedlager || lagerkode == Lagerkoder.Reserveret)
                                                    {
                                                        //########  opdater INVSUM
                                                        Landaro.Functions.module_functions.update_invensum_from_inven_transactions_one_product(varenr, da, false);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // A failing project or work-order link is only logged. The
                                    // invoice stays booked and no message is returned for it.
                                    try
                                    {
                                        if (_FakturaCreatedFrom == FakturaCreatedFrom.Project)
                                        {
                                            // The row count must be exactly 1. It is 0 when the
                                            // head did not come from a project.
                                            if (dt_po.Rows.Count == 1)
                                            {
                                                // The voucher number is set only now, after booking
                                                // has succeeded. The row is then accepted again
                                                // before the insert.
                                                dt_po.Rows[0]["invBilagNr"] = Annex_no;
                                                dt_po.AcceptChanges();
                                                // DoInsert_WOC receives the whole one-row table over
                                                // the open connection cn.
                                                int _rtncode = DbFunctionsAll.DoInsert_WOC(dt_po, 0, 1, true, cn);
                                            }
                                        }
                                    }
                                    catch (Exception _Ex)
                                    {
                                        // The timestamp is DateTime.Now as text, with '/' and
                                        // spaces turned into '_' and ':' removed. Its format
                                        // before that depends on the current culture.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book__returnCodeProjectInv)", _Ex, "");
                                    }


                                    try
                                    {
                                        if (_FakturaCreatedFrom == FakturaCreatedFrom.Workorder)
                                        {
                                            // Exactly one row is expected, matching the single row
                                            // added before booking.
                                            if (dt_wo.Rows.Count == 1)
                                            {
                                                // The number the invoice was posted with, as the booking handed it back.
                                                dt_wo.Rows[0]["invBilagNr"] = Kundekonto_copy;
                                                dt_wo.AcceptChanges();
                                                int _rtncode = DbFunctionsAll.DoInsert_WOC(dt_wo, 0, 1, true, cn);
                                            }
                                        }
                                    }
                                    catch (Exception _Ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#book___returnCodeWorkorderInv)", _Ex, "");
                                    }


                                    ///// ** udskriv salgsfaktura **

                                    if (OutPut2PrintOioPDF)
                                    {
                                        bool _PrintInvoice = false;
                                        // The three output flags come from the draft head list
                                        // read before booking. A value that does not parse counts
                                        // as false.
                                        bool.TryParse(_list_fak_head[0].print_invoice.ToString(), out _PrintInvoice);

                                        bool _OIO_invoice = false;
                                        bool.TryParse(_list_fak_head[0].OIO_invoice.ToString(), out _OIO_invoice);

                                        bool _PDFviaEmail_invoice = false;
                                        bool.TryParse(_list_fak_head[0].PDFviaEmail.ToString(), out _PDFviaEmail_invoice);

                                        //########  OIO
                                        bool _OIOok = true;
                                        // These record the outcome of each output. _OIOok is set
                                        // to true just above and turns false only when the
                                        // electronic invoice throws, so without an electronic
                                        // invoice the PDF and print outputs still run.
                                        bool _oio1ok = false;
                                        bool _printatWFok = false;
                                        bool _printatEmailok = false;


                                        ////#############################################################
                                        ////#### OIO
                                        if (_OIO_invoice)
                                        {
                                            try
                                            {
                                                int __is_credit_copy = 0;
                                                // The credit flag passed to the electronic-invoice
                                                // facade depends only on the prefix of FIK_ID.
                                                if (fakhvd.Rows[0]["FIK_ID"].ToString().StartsWith("+71"))
                                                    __is_credit_copy = 1;

                                                int __AnnexNo = 0;
                                                // Bilagsnr and BilagsDato come from the booked head,
                                                // so the file name uses the posted values. A date
                                                // that does not parse gives DateTime.MinValue, whose
                                                // Ticks is 0.
                                                int.TryParse(fakhvd.Rows[0]["Bilagsnr"].ToString(), out __AnnexNo);
                                                DateTime __AnnexDate;
                                                DateTime.TryParse(fakhvd.Rows[0]["BilagsDato"].ToString(), out __AnnexDate);

                                                // The voucher number and the tick count of the
                                                // voucher date together make the file name unique.
                                                string _bilagsnr_for_filename = __AnnexNo + "_" + __AnnexDate.Ticks;

                                                com.landaro.oio.implementations.OIOFacade oio = new com.landaro.oio.implementations.OIOFacade();
                                                // Receives the org type and Kundekonto_copy as
                                                // returned by the booking call, the current user,
                                                // the credit flag and the file-name stem. Any
                                                // exception it throws becomes the ERROR message
                                                // below.
                                                oio.CreateDocument(_orgType_copy, Kundekonto_copy.ToString(), GlobalVar._CurrentUser, __is_credit_copy, _bilagsnr_for_filename);

                                                _oio1ok = true;
                                                _OIOok = true;

                                                msg = new MsgList();
                                                msg.Type = "SUCCESS";
                                                msg.Annex_no = Annex_no;
                                                msg.Text = "OIO";
                                                list_to_ret.Add(msg);
                                            }
                                            catch
                                            {
                                                // Setting _OIOok to false here stops the PDF,
                                                // Outlook and print outputs for this invoice. The
                                                // booking itself stays in place.
                                                _oio1ok = false;
                                                _OIOok = false;
                                                msg = new MsgList();
                                                msg.Type = "ERROR";
                                                msg.Annex_no = Annex_no;
                                                msg.Text = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                list_to_ret.Add(msg);
                                            }
                                        }
                                        ////#### OIO
                                        ////#############################################################




                                        ////#############################################################
                                        ////#### Print, skal udskrives til Outlook, PDF eller printer


                                        DBReports _DBReports = new DBReports();
                                        DataTable repFaKr = new DataTable();

                                        // When the electronic invoice fails, no PDF, mail or
                                        // printout is made either.
                                        if (_OIOok)
                                        {
                                            try
                                            {

                                                // The report is chosen by document type, _orgNo and
                                                // the language suffix taken from the debitor's
                                                // report file name.
                                                Landaro.Reports.ReportDetail rd = new Landaro.Reports.ReportDetail(null, "DebitorFakKre", _orgNo, null, 1, _filename_suffix);

                                                // Each returned row is one configured report. The
                                                // loop below repeats every output once per row, so
                                                // two rows mean two dialogs, two PDF runs and two
                                                // prints.
                                                repFaKr = _DBReports.GetSystemFileReportToPrint(rd.DocumentType, rd.ReportType, rd.ReportGroup);


                                                SalesDocDetails _SalesDocDetails = new SalesDocDetails(FakHvd_id);


                                                // The outputs are repeated once for each report row
                                                // configured for this document type.
                                                for (int i = 0; i < repFaKr.Rows.Count; i++)
                                                {
                                                    // Within one report row, PDF via email is handled
                                                    // before printing.
                                                    if (_PDFviaEmail_invoice)
                                                    {
                                                        // With this setting on, the user picks between PDF
                                                        // and Outlook on each report row. With it off, the
                                                        // output is fixed to 2.
                                                        bool _val_sales_invoice_to_outlook = Landaro.Parameters.sales_settings.sales_invoice_to_outlook;
                                                        if (_val_sales_invoice_to_outlook)
                                                        {
                                                            // The dialog is locked to one copy. A choice
                                                            // containing "outlook" sets output 3 (Outlook). Any
                                                            // other choice sets 2 (PDF to email). Cancel sets
                                                            // -1, so neither branch below runs.
                                                            PromptPrint_lang ppl = new PromptPrint_lang(false, false, true, true, "DebitorFakKre_" + _filename_suffix + ".frx", "Faktura", "System");
                                                            ppl.tbNumberOfCopies.Value = 1;
                                                            ppl.tbNumberOfCopies.ReadOnly = true;
                                                            ppl.cb_report.Visible = false;
                                                            ppl.cb_report.ReadOnly = true;
                                                            ppl.label5.Visible = false;


                                                            DialogResult _dialogResult = ppl.ShowDialog();
                                                            if (_dialogResult == DialogResult.OK)
                                                            {
                                                                // The report chosen in the dialog replaces the
                                                                // language suffix for the rest of this method,
                                                                // including the Outlook subject.
                                                                _filename_suffix = ppl.cb_report.Value.ToString();
                                                                // When OK is pressed with no output type selected,
                                                                // GlobalVar.PrintOutputTo keeps whatever value it
                                                                // had before the dialog, and that value decides the
                                                                // branch taken below.
                                                                if (ppl.cbPrintTypeOutput.SelectedIndex > -1)
                                                                {
                                                                    if (ppl.cbPrintTypeOutput.Text.ToLower().Contains("outlook"))
                                                                        GlobalVar.PrintOutputTo = 3;
                                                                    else
                                                                        GlobalVar.PrintOutputTo = 2;
                                                                }
                                                                GlobalVar.PrintCopies = (int)ppl.tbNumberOfCopies.Value;
                                                            }
                                                            else if (_dialogResult == DialogResult.Cancel)
                                                            {
                                                                GlobalVar.PrintOutputTo = -1;
                                                                GlobalVar.PrintCopies = -1;
                                                            }
                                                            else
                                                            {
                                                                // A result other than OK or Cancel sets 0, which
                                                                // matches neither 2 nor 3, so no PDF or Outlook mail
                                                                // is made.
                                                                GlobalVar.PrintOutputTo = 0; //1 printer // 2 file // -1 cancel
                                                                GlobalVar.PrintCopies = 1;
                                                            }

                                                            ppl.Dispose();
                                                        }
                                                        else if (!_val_sales_invoice_to_outlook)
                                                        {
                                                            // Without the Outlook option, PDF via email always
                                                            // goes to the PDF and queue path.
                                                            GlobalVar.PrintOutputTo = 2;
                                                        }


                                                        // Outputs 2 and 3 both render the PDF into the
                                                        // database with the same call. Output 3 then also
                                                        // builds an Outlook mail from the booked head.
                                                        if (GlobalVar.PrintOutputTo == 2)
                                                        {
                                                            //########  pdf til email
                                                            Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);

                                                            try
                                                            {
                                                                // The address starts as the head address chosen
                                                                // before booking. For example, head address A with
                                                                // two valid debitor invoice addresses B and C
                                                                // becomes "A;B;C".
                                                                string _email_in_prog_adr = _pdf_email_filename;


                                                                // Every valid debitor invoice address is appended
                                                                // with ';'. This is done only when the head address
                                                                // itself looks like an email.
                                                                if (_email_in_prog_adr != "" && _email_in_prog_adr.Contains("@") && _email_in_prog_adr.Contains("."))
                                                                {
                                                                    // Debitor invoice addresses are read by debitor
                                                                    // number with the type "debitor". Each is checked
                                                                    // only for being non-empty and containing '@' and
                                                                    // '.'. An address equal to the head one is appended
                                                                    // again.
                                                                    DataTable dtdeb = db_addresses_func.get_invoice_addresses(_DebitorNo, "debitor", da);
                                                                    if (dtdeb.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow dr in dtdeb.Rows)
                                                                        {
                                                                            if (dr["email"].ToString() != "" && dr["email"].ToString().Contains("@") && dr["email"].ToString().Contains("."))
                                                                            {
                                                                                _email_in_prog_adr = _email_in_prog_adr + ";" + dr["email"].ToString().Trim();
                                                                            }
                                                                        }
                                                                    }
                                                                }


                                                                // The joined address list goes with the PDF. The
                                                                // mail queue below gets only the head address.
                                                                rc.ReportToDatabase_invoice(rd.ReportName, "Faktura", FakHvd_id, 1, rd.FileInUse, _filename_suffix, "pdf", "", _email_in_prog_adr, rd.OtherLayoutToPDF, true, da, cn);

                                                                //################################################################################################
                                                                //###### pdf til email
                                                                try
                                                                {
                                                                    // The mail is queued only with the mail-service
                                                                    // module. A failure here is only logged and does not
                                                                    // affect the PDF result.
                                                                    if (LicenseUtils.ModMailService)
                                                                    {
                                                                        // The booked head is read again for the queue entry.
                                                                        // Nothing is queued when it is not found.
                                                                        DataTable _dt = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);

                                                                        if (_dt.Rows.Count > 0)
                                                                        {
                                                                            DataRow _row = _dt.Rows[0];

                                                                            // The queue entry uses the head address alone, not
                                                                            // the joined list, together with the source text
                                                                            // "Salgsordre".
                                                                            Landaro.MailService.mail_service_functions.Create_invoice_mail_to_queue(_row, _pdf_email_filename, "Salgsordre");
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception _Ex)
                                                                {
                                                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ultraToolbarsManager1_ToolClick (#PrintDraft)", _Ex, "");
                                                                }
                                                                //################################################################################################


                                                                _printatEmailok = true;
                                                            }
                                                            catch
                                                            {
                                                                // Any exception from building the address list or
                                                                // rendering the PDF lands here and adds an entry
                                                                // with Type "error".
                                                                _printatEmailok = false;
                                                                msg = new MsgList();
                                                                msg.Type = "error";
                                                                msg.Annex_no = Annex_no;
                                                                msg.Text = "Fejlede som OIO faktura! - Gå til bogførte faktura, og genudskriv til printer!";
                                                                list_to_ret.Add(msg);
                                                            }
                                                        }
                                                        else if (GlobalVar.PrintOutputTo == 3) //outlook
                                                        {
                                                            bool outlookok = false;

                                                            Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);
                                                            try
                                                            {
                                                                // Same address building as the PDF branch: the head
                                                                // address, then each valid debitor invoice address
                                                                // joined with ';'.
                                                                string _email_in_prog_adr = _pdf_email_filename;
                                                                if (_email_in_prog_adr != "" && _email_in_prog_adr.Contains("@") && _email_in_prog_adr.Contains("."))
                                                                {
                                                                    DataTable dtdeb = db_addresses_func.get_invoice_addresses(_DebitorNo, "debitor", da);
                                                                    if (dtdeb.Rows.Count > 0)
                                                                    {
                                                                        foreach (DataRow dr in dtdeb.Rows)
                                                                        {
                                                                            if (dr["email"].ToString() != "" && dr["email"].ToString().Contains("@") && dr["email"].ToString().Contains("."))
                                                                            {
                                                                                _email_in_prog_adr = _email_in_prog_adr + ";" + dr["email"].ToString().Trim();
                                                                            }
                                                                        }
                                                                    }
                                                                }


                                                                rc.ReportToDatabase_invoice(rd.ReportName, "Faktura", FakHvd_id, 1, rd.FileInUse, _filename_suffix, "pdf", "", _email_in_prog_adr, rd.OtherLayoutToPDF, true, da, cn);

                                                                ////####################################################
                                                                ////####  opbyg mail i outlook
                                                                fakhvd = db_salgsbilag_func.get_all_fakhvd_by_id(FakHvd_id, da);
                                                                // Replaces the table read right after booking with a
                                                                // fresh read. An empty result skips the mail.
                                                                if (fakhvd.Rows.Count > 0)
                                                                {
                                                                    // ReportFile_Id, Ialt and BilagsNr each fall back to
                                                                    // 0 when the column is DBNull or does not parse.
                                                                    int _report_id = 0;
                                                                    if (fakhvd.Rows[0]["ReportFile_Id"] != DBNull.Value)
                                                                        int.TryParse(fakhvd.Rows[0]["ReportFile_Id"].ToString(), out _report_id);

                                                                    decimal _ialt = 0;
                                                                    if (fakhvd.Rows[0]["Ialt"] != DBNull.Value)
                                                                        decimal.TryParse(fakhvd.Rows[0]["Ialt"].ToString(), out _ialt);


                                                                    int _mail_bilagsnr = 0;
                                                                    if (fakhvd.Rows[0]["BilagsNr"] != DBNull.Value)
                                                                        int.TryParse(fakhvd.Rows[0]["BilagsNr"].ToString(), out _mail_bilagsnr);


                                                                    string _doc_type = "Faktura";
                                                                    // A negative total means the document is a credit
                                                                    // note, which changes the subject word. For example,
                                                                    // a total of -500 with suffix "uk" gives "Credit
                                                                    // note".
                                                                    if (_ialt < 0) _doc_type = "Kreditnota";


                                                                    // The suffix may already have been replaced by the
                                                                    // report chosen in the dialog. "dk" and any other
                                                                    // unlisted value fall through to the default words.
                                                                    switch (_filename_suffix.ToLower())
                                                                    {
                                                                        case "uk":
                                                                            _doc_type = "Invoice";
                                                                            if (_ialt < 0) _doc_type = "Credit note";
                                                                            break;
                                                                        case "de":
                                                                            _doc_type = "Rechnung";
                                                                            if (_ialt < 0) _doc_type = "Kredit";
                                                                            break;
                                                                        case "no":
                                                                            _doc_type = "Faktura";
                                                                            if (_ialt < 0) _doc_type = "kreditt";
                                                                            break;
                                                                        default:
                                                                            _doc_type = "Faktura";
                                                                            if (_ialt < 0) _doc_type = "Kreditnota";
                                                                            break;
                                                                    }

                                                                    // For example, "Faktura", voucher 1234, debitor 100
                                                                    // and name Test give "Faktura: 1234 - 100 Test".
                                                                    string _email_subject = _doc_type + ": " + _mail_bilagsnr + " - " + _DebitorNo + " " + _DebitorName;
                                                                    string _email_to_address = _email_in_prog_adr;
                                                                    string _email_cc_address = "";
                                                                    // The attachment name is only the voucher number.
                                                                    // The document word is passed separately.
                                                                    string _attachement_filename = _mail_bilagsnr.ToString();
                                                                    string _email_attachement_file_name_to_print = _doc_type;
                                                                    // The mail helper gets the report id, the booked
                                                                    // head id and the total, and its result is kept in
                                                                    // outlookok.
                                                                    outlookok = Landaro.MailService.mail_service_functions.Create_mail_to_Outlook_invoice(_email_subject, _email_to_address, _email_cc_address, _attachement_filename, _email_attachement_file_name_to_print, _report_id, FakHvd_id, _ialt);
                                                                }
                                                            }
                                                            catch (Exception _ex)
                                                            {
                                                                // An exception here is only logged. The "PDF"
                                                                // SUCCESS entry below is still added.
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sale_order_forms.cs ultraToolbarsManager1_ToolClick (#Bogfør til Outlook)", _ex, "");
                                                                outlookok = false;
                                                            }


                                                        }

                                                        // "PDF" is reported whenever PDF via email is set,
                                                        // even after a cancelled dialog or a failed Outlook
                                                        // mail.
                                                        msg = new MsgList();
                                                        msg.Type = "SUCCESS";
                                                        msg.Annex_no = Annex_no;
                                                        msg.Text = "PDF";
                                                        list_to_ret.Add(msg);
                                                    } //if (_PDFviaEmail_invoice)

                                                    // Printing does not depend on the PDF option, so
                                                    // both can run for the same report row.
                                                    if (_PrintInvoice)
                                                    {
                                                        try
                                                        {
                                                            Landaro.Reports.report_classes rc = new Landaro.Reports.report_classes(rd, false, false);


                                                            Landaro.Functions.PromptPrint pp = new PromptPrint(false);

                                                            // The popup flag is copied onto the report detail
                                                            // before any dialog is shown.
                                                            rd.printer_dialog = PrintPopup;

                                                            // With the popup, the dialog decides the output and
                                                            // the number of copies. Without it, the caller's
                                                            // printer and output are used with one copy.
                                                            if (PrintPopup)
                                                            {
                                                                // The dialog is preset with the report detail's
                                                                // NumCopies. The user can still change the count,
                                                                // but only the output choice decides whether
                                                                // PrintSalgsBilag runs.
                                                                pp.tbNumberOfCopies.Value = rd.NumCopies;

                                                                DialogResult dr = pp.ShowDialog();

                                                                if (dr == DialogResult.OK)
                                                                {
                                                                    GlobalVar.PrintOutputTo = pp.cbPrintTypeOutput.SelectedIndex; // 0 display // 1 printer // 2 file // -1 cancel

                                                                    GlobalVar.PrintCopies = (int)pp.tbNumberOfCopies.Value; //copies

                                                                }
                                                                else if (dr == DialogResult.Cancel)
                                                                {
                                                                    GlobalVar.PrintOutputTo = -1; //1 printer // 2 file // -1 cancel
                                                                    GlobalVar.PrintCopies = -1; //copies
                                                                }
                                                                else
                                                                {
                                                                    GlobalVar.PrintOutputTo = 0; //1 printer // 2 file // -1 cancel
                                                                    GlobalVar.PrintCopies = 1; //copies
                                                                }

                                                                pp.Dispose();
                                                            }
                                                            else
                                                            {
                                                                // An empty SelectedPrinter leaves the report's
                                                                // default printer as it was. PrintOutputTo comes
                                                                // straight from the caller, so a caller passing -1
                                                                // gets no printout.
                                                                if (!string.IsNullOrEmpty(SelectedPrinter))
                                                                    rd.RaportDefaultPrinter = SelectedPrinter;
                                                                GlobalVar.PrintOutputTo = PrintOutputTo; //1 printer // 2 file // -1 cancel
                                                                GlobalVar.PrintCopies = 1; //copies
                                                            }



                                                            // -1 means cancelled. The copy count comes from the
                                                            // report row, not from the dialog.
                                                            if (GlobalVar.PrintOutputTo > -1)
                                                            {
                                                                // This is an unboxing cast, so Numcopies must be
                                                                // stored as an int. Any other value throws, and the
                                                                // catch below reports a print error.
                                                                rc.PrintSalgsBilag(rd, FakHvd_id, (int)repFaKr.Rows[i]["Numcopies"], _filename_suffix, true, da);
                                                                _printatWFok = true;
                                                            }


                                                            // "PRINT" is reported even when the output was -1
                                                            // and nothing was printed.
                                                            msg = new MsgList();
                                                            msg.Type = "SUCCESS";
                                                            msg.Annex_no = Annex_no;
                                                            msg.Text = "PRINT";
                                                            list_to_ret.Add(msg);
                                                        }
                                                        catch
                                                        {
                                                            // A failure in the dialog or the print call adds a
                                                            // Type "error" entry for this report row. Later
                                                            // report rows are still tried.
                                                            msg = new MsgList();
                                                            msg.Type = "error";
                                                            msg.Annex_no = Annex_no;
                                                            msg.Text = "Fejlede ved udprint! - Gå til bogførte faktura, og genudskriv til printer!";
                                                            list_to_ret.Add(msg);
                                                        }
                                                    } //if (_PrintInvoice)
                                                }
                                            }
                                            catch (Exception _Ex)
                                            {
                                                // Reached when the report lookup, or a step in the
                                                // loop outside the inner try blocks such as the
                                                // PDF-choice dialog, throws. Any remaining report
                                                // rows are then skipped.
                                                msg = new MsgList();
                                                msg.Type = "ERROR";
                                                msg.Annex_no = Annex_no;
                                                // The stack trace is included in the text shown to
                                                // the user.
                                                msg.Text = "Fejl: " + _Ex.StackTrace + " (Fejl i salgsbilagsopsætning) - Gå til bogførte faktura, og genudskriv til printer!";
                                                list_to_ret.Add(msg);
                                            }
                                        }
                                        ////#### Print, skal udskrives til Outlook, PDF eller printer
                                        ////#############################################################
                                    } //if (OutPut2PrintOioPDF)


                                    // The printed flag is updated whether or not any output ran or
                                    // succeeded.
                                    db_salgsbilag_func.Upd_FakHvd_IsPrinted(0, FakHvd_id, da, cn);

                                }
                                else
                                {
                                    msg = new MsgList();
                                    msg.Type = "ERROR";
                                    msg.Annex_no = Annex_no;
                                    // _bilagsnr is whatever the booking call left in it, so it can
                                    // be empty.
                                    msg.Text = _bilagsnr + " - Kunne ikke bogføres";
                                    list_to_ret.Add(msg);
                                }
                            }
                        }
                        else
                        {
                            //error
                            msg = new MsgList();
                            msg.Type = "ERROR";
                            msg.Annex_no = Annex_no;
                            msg.Text = "Bilaget kunne ikke opdateres, fejl i bilagsnummer serie!";
                            list_to_ret.Add(msg);
                        }
                    }
                }
            }
            else
            {
                //error
                msg = new MsgList();
                msg.Type = "ERROR";
                msg.Annex_no = 0;
                msg.Text = "Fakture findes ikke!";
                list_to_ret.Add(msg);
            }

            // Every path ends here, and the list returned is never null.
            return list_to_ret;
        }



        private static string get_filename_suffix(string filename)
        {
            // Returns the text between the first '_' and the last '.'. With no '_', the result
            // starts at the beginning of the name.
            string filename_suffix = "";

            // A null or empty name returns an empty suffix without searching.
            if (!string.IsNullOrEmpty(filename))
            {
                string startTag = "_";
                string endTag = ".";
                // With no '_', IndexOf gives -1 and the start is 0. For "DebitorFakKre_dk.frx" the
                // start is 14 and the last '.' is at 16, which gives the two characters "dk".
                int startIndexOfFileNameSuffix = filename.IndexOf(startTag) + startTag.Length;
                int endIndexOfFileNameSuffix = filename.LastIndexOf(endTag);

                // The name needs a '.' after its first '_'. Otherwise the length is negative and
                // Substring throws, and because book_Invoice calls this outside any try block, the
                // exception leaves book_Invoice.
                filename_suffix = filename.Substring(startIndexOfFileNameSuffix, endIndexOfFileNameSuffix - startIndexOfFileNameSuffix);
            }
            else
                filename_suffix = "";

            return filename_suffix;
        }


        /// <summary>
        /// Collects every problem instead of stopping at the first one. An empty head list returns
        /// no errors.
        /// </summary>
        static internal List<MsgList> ValidateInvoice(List<sales_head_class.sales_head_data> _list_fak_head, List<sales_line_class.sales_line_data> _list_fak_line, SqlDataAdapter da)
        {
            // Each check below adds its own entry, so several can fire for one invoice. Every
            // entry carries the head's BilagsNr as Annex_no.
            List<MsgList> list_error = new List<MsgList>();
            MsgList me = new MsgList();

            if (_list_fak_head.Count() > 0)
            {
                // Only the first head is checked, even if the list holds more.
                sales_head_class.sales_head_data _data = _list_fak_head.FirstOrDefault();


                // The dimension check depends on a sales setting. With the setting off, a missing
                // dimension passes.
                if (Landaro.Parameters.sales_settings.check_for_dimension_by_end)
                {
                    try
                    {
                        int _dim_no = -1;
                        // An empty dimension, one that does not parse, or one that is 0 or less
                        // counts as missing.
                        if (_list_fak_head[0].Dim != "")
                            int.TryParse(_data.Dim, out _dim_no);

                        if (_dim_no <= 0)
                        {
                            me = new MsgList();
                            me.Type = "ERROR";
                            me.Annex_no = _data.BilagsNr;
                            me.Text = "Mangler dimention";
                            list_error.Add(me);
                        }
                    }
                    catch
                    {
                        // Any exception while reading the dimension is reported the same way as a
                        // missing one.
                        me = new MsgList();
                        me.Type = "ERROR";
                        me.Annex_no = _data.BilagsNr;
                        me.Text = "Mangler dimention";
                        list_error.Add(me);
                    }
                }


                // No lines is an error even when the head is valid. The line validation at the end
                // still runs on the empty list.
                if (_list_fak_line.Count == 0)
                {
                    me = new MsgList();
                    me.Type = "ERROR";
                    me.Annex_no = _data.BilagsNr;
                    me.Text = "Ingen linjer på faktura";
                    list_error.Add(me);
                }


                // The term is checked twice: once in the database and once in the cached dtPayment
                // table. Either check can add its own message.
                if (_data.BetalBetNr < 0)
                {
                    me = new MsgList();
                    me.Type = "ERROR";
                    me.Annex_no = _data.BilagsNr;
                    me.Text = "Betalingsbetingelse ikke angivet";
                    list_error.Add(me);
                }
                else
                {
                    int payment_no = 0;
                    int.TryParse(Convert.ToString(_data.BetalBetNr), out payment_no);

                    // The database lookup uses the term number directly and does not depend on
                    // dtPayment.
                    DataTable dt1 = db_payment_func.get_payment_terms(payment_no, da);
                    // Only an empty result is tested. The content of the row is not checked.
                    if (dt1.Rows.Count == 0)
                    {
                        me = new MsgList();
                        me.Type = "ERROR";
                        me.Annex_no = _data.BilagsNr;
                        me.Text = "Betalingsbetingelse med nr " + payment_no + " findes ikke.";
                        list_error.Add(me);
                    }
                }


                // This check also runs for negative terms. For example, -1 gives the "not given"
                // message and, when dtPayment has no term -1, the cached-table message as well.
                int _paycode = 0;
                int.TryParse(Convert.ToString(_data.BetalBetNr), out _paycode);

                DataTable paydt = GlobalFunctionsFunc.get_one_payment_from_table(_paycode, dtPayment);
                if (paydt.Rows.Count == 0)
                {
                    me = new MsgList();
                    me.Type = "ERROR";
                    me.Annex_no = _data.BilagsNr;
                    me.Text = "Betalingsbetingelse findes ikke, tjek om den findes i Generelt/Kartotek/Betalingbetingelser!";
                    list_error.Add(me);
                }




                string _invoice_addresses = "";
                // Runs only for electronic invoices. The validator writes its reason into
                // _invoice_addresses, which becomes the message text.
                if (_data.OIO_invoice == true && !Landaro.Functions.Validatecontent.Validate_EAN_faktura(_data.EANNr, _data.EANKontakt, _data.FinansKontoNo, _data.KundeReference, _data.FakKundeNr, _data.FakKundeNavn, _data.FakKundeAdr1, _data.FakKundePostNr, _data.FakKundeBy, _data.BetalBetTxt, true, da, ref _invoice_addresses))
                {
                    me = new MsgList();
                    me.Type = "ERROR";
                    me.Annex_no = _data.BilagsNr;
                    me.Text = _invoice_addresses;
                    list_error.Add(me);
                }


                if (_data.PDFviaEmail == true)
                {
                    string PDFEmail = "";

                    // Uses the same priority as book_Invoice: email_s_book first, then PDFEmail.
                    if (!string.IsNullOrEmpty(_data.email_s_book))
                        PDFEmail = _data.email_s_book;
                    else if (!string.IsNullOrEmpty(_data.PDFEmail))
                        PDFEmail = _data.PDFEmail;

                    if (!GlobalFunctionsFunc.IsValidEmailAdresse(PDFEmail))
                    {
                        me = new MsgList();
                        me.Type = "ERROR";
                        me.Annex_no = _data.BilagsNr;
                        me.Text = "Den eller de indtastet email-adr er ikke gyldig";
                        list_error.Add(me);
                    }
                }



                // Line-level checks are appended last, so their messages follow the head messages.
                list_error.AddRange(Landaro.Functions.Validatecontent.Validate_InvoiceLines(_data, _list_fak_line, da));



            }



            return list_error;
        }



        /// <summary>
        /// Adds one finance-account line, and only when ColumnVareNrValue is a finance account that
        /// exists in finance_account_list_to_book. Returns true whenever the item number is
        /// non-empty, even if no account matched. Returns false on an exception.
        /// </summary>
        private static bool Insert_one_line_invoice_tax_line(sales_head_class.sales_head_data _this_head, List<sales_line_class.sales_line_data> _this_line_list, string ColumnVareNrValue, decimal _antal, decimal _priceVAL, decimal _priceRV, assemble_product_salesprice_method _assemble_product_salesprice_method, SqlConnection cn, SqlDataAdapter da)
        {
            // Starts false, so an empty item number or an exception returns false.
            bool _res = false;

            try
            {
                // In a foreign currency the booked-currency price is recalculated from the
                // currency price, so the _priceRV argument is discarded. For example, 200 at a
                // factor of 7.45 gives 1490.00.
                if (_valuta_label != GlobalVar.ActiveStdValuta)
                    _priceRV = Math.Round((_priceVAL * _valuta_kurs_decimal), 2, MidpointRounding.AwayFromZero);
                else
                    _priceRV = _priceVAL;

                // This first instance is replaced below when an account matches. With no match,
                // the method adds nothing.
                sales_line_class.sales_line_data new_line_one = new sales_line_class.sales_line_data();

                short new_linenr = 0;

                // An empty or null item number from the settings returns false without adding a
                // line.
                if (!string.IsNullOrEmpty(ColumnVareNrValue))
                {
                    int Account_no = 0; int.TryParse(Convert.ToString(ColumnVareNrValue), out Account_no);
                    // The account is looked up by number in the global list. An item number that
                    // does not parse gives 0 and matches only an account numbered 0.
                    var FinanceAccount = GlobalVar.finance_account_list_to_book.Where(a => a.account_no == Account_no).FirstOrDefault();

                    // The new line takes the number after the last line in the list. An empty list
                    // throws here and the method returns false.
                    short.TryParse(_this_line_list[_this_line_list.Count() - 1].LinieNr.ToString(), out new_linenr);

                    if (FinanceAccount != null)
                    {
                        new_line_one = new sales_line_class.sales_line_data();
                        // Every field is reset first, so any field not set below keeps its value
                        // from new_product_to_list, such as an empty Dim.
                        new_product_to_list(new_line_one);

                        new_line_one.Company = GlobalVar.ActiveId;
                        new_line_one.BilagsType = _this_head.BilagsType;
                        new_line_one.BilagsNr = _this_head.BilagsNr;
                        // VareNr is the parsed account number as text, so leading zeros or spaces
                        // in the setting are dropped. For example, " 0123" is stored as "123".
                        new_line_one.VareNr = Convert.ToString(Account_no);
                        new_line_one.LeveringsDato = DateTime.Now;
                        // LinieType here and line_type_more further down both mark the line as a
                        // finance line.
                        new_line_one.LinieType = (short)SalesOrderLineType.Finance;
                        new_line_one.Betegnelse = FinanceAccount.Beskrivelse;

                        new_linenr++;
                        // For example, when the last line in the list has LinieNr 7, the excise
                        // line gets 8.
                        new_line_one.LinieNr = new_linenr;

                        short _Varetype = 0;
                        decimal _AfgiftPrEnhedRV = 0;


                        // 0 for sales VAT, 1 for purchase VAT, and 2 for any other text in
                        // Momskode.
                        int _VareMomsKode = 2;
                        // The match is a substring test on the Momskode text. If the text holds
                        // both markers, sales VAT wins because it is tested first.
                        if (FinanceAccount.Momskode.Contains("(Salgsmoms)"))
                            _VareMomsKode = 0;
                        else if (FinanceAccount.Momskode.Contains("(Købsmoms)"))
                            _VareMomsKode = 1;


                        int _LagerKode = 0; //Lagerkode
                        new_line_one.LagerKode = _LagerKode;
                        new_line_one.VareMomsKode = _VareMomsKode;
                        new_line_one.Varetype = _Varetype;
                        new_line_one.AfgiftPrEnhedRV = _AfgiftPrEnhedRV;

                        // With a tax code, VAT is charged at the head rate only when that code's
                        // rate is above 0. An unknown tax code leaves MomsPct at its default.
                        if (FinanceAccount.tax_code == 0)
                        {
                            if (new_line_one.VareMomsKode == 0 || new_line_one.VareMomsKode == 1)
                                new_line_one.MomsPct = _this_head.MomsPct;
                            else
                                new_line_one.MomsPct = 0;
                        }
                        else
                        {
                            var TaxCode = GlobalVar.tax_code_list.Where(tc => tc.id == FinanceAccount.tax_code).FirstOrDefault();
                            if (TaxCode != null)
                            {
                                if (TaxCode.vat_rate > 0)
                                    new_line_one.MomsPct = _this_head.MomsPct;
                                else
                                    new_line_one.MomsPct = 0;
                            }
                        }

                        Landaro.Utilities.LagerVareTyper _VareTyper = 0;
                        _assemble_product_salesprice_method = 0;
                        _VareTyper = (LagerVareTyper)_Varetype;

                        // The finance numbers on the line stay empty. The account is carried only
                        // in VareNr.
                        string _VareSalgsFinansNr = "";
                        string _VareForbrugFinansNr = "";
                        string _LagerFinansNr = "";


                        decimal _avance = 0;
                        new_line_one.VareSalgsFinansNr = _VareSalgsFinansNr;
                        new_line_one.VareForbrugFinansNr = _VareForbrugFinansNr;
                        new_line_one.LagerFinansNr = _LagerFinansNr;
                        new_line_one.avance = _avance;

                        decimal _RabatPct = 0;
                        new_line_one.RabatPct = _RabatPct;

                        new_line_one.VareKøbsPris = 0;
                        new_line_one.list_price = 0;

                        // Both prices are set to 0 just above, so the margin always ends up as 100
                        // for these two methods.
                        if (_avance == 0)
                        {
                            if (Parameters.sales_settings.cal_avance_from == "cost_price")
                            {
                                if (new_line_one.VareKøbsPris > 0)
                                    _avance = (new_line_one.PrisRV.Value / new_line_one.VareKøbsPris.Value - 1) * 100;
                                else
                                    _avance = 100;
                            }
                            else if (Parameters.sales_settings.cal_avance_from == "list_price")
                            {
                                if (new_line_one.list_price > 0)
                                    _avance = (new_line_one.PrisRV.Value / new_line_one.list_price.Value - 1) * 100;
                                else
                                    _avance = 100;
                            }
                        }
                        new_line_one.avance = _avance;

                        // LevAntal gets the same quantity as Antal, so with quantity -1 both are
                        // -1.
                        new_line_one.Antal = _antal;
                        new_line_one.LevAntal = _antal;
                        // Pris is the currency price as passed. PrisRV is the value worked out at
                        // the top of the method, not the argument.
                        new_line_one.Pris = _priceVAL;
                        new_line_one.PrisRV = _priceRV;
                        new_line_one.RabatPct = 0;
                        new_line_one.Enhed = "";
                        new_line_one.VægtPrEnhed = 0;
                        new_line_one.Lokation = "";
                        new_line_one.TransaktionsArt = "F";
                        new_line_one.TransportMåde = "";
                        new_line_one.Lager = "";
                        new_line_one.BatchNr = "";
                        new_line_one.SnBnKode = 0;
                        new_line_one.IntrastatLøbeNr = 0;
                        new_line_one.AfgiftPrEnhed = 0;
                        new_line_one.AfgiftPrEnhedRV = 0;
                        new_line_one.AfgiftPrLine = 0;
                        new_line_one.AfgiftPrLineRV = 0;
                        new_line_one.EkspNr = "";
                        new_line_one.StrTab = 0;
                        new_line_one.StrKod = 0;
                        new_line_one.HovedVareNr = "";


                        // The line is tied to the copy head's id and stamped with the current user
                        // and time.
                        new_line_one.FakHvd_id = _this_head.id;
                        new_line_one.came_from = "";
                        new_line_one.c_date = DateTime.Now;
                        new_line_one.c_by = GlobalVar._CurrentUserId;
                        new_line_one.m_date = DateTime.Now;
                        new_line_one.m_by = GlobalVar._CurrentUserId;




                        new_line_one.line_type_more = (short)SalesOrderLineType.Finance;


                        //########  opdater calc felter
                        Landaro.Utilities.order_calculate.calc_sales_line_price_RV(_this_head, new_line_one);
                        Landaro.Utilities.order_calculate.calc_sales_line_total(new_line_one);
                        Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_this_head, new_line_one);
                        Landaro.Utilities.order_calculate.calc_sales_line_vat_total(new_line_one, true);

                        // Appended to the caller's list, which in book_Invoice is the reshaped
                        // copy. The second calc_sales_lines pass there then includes this line.
                        _this_line_list.Add(new_line_one);

                    }

                    _res = true;
                }
                else
                {
                    _res = false;
                }
            }
            catch
            {
                _res = false;
            }


            return _res;
        }

        /// <summary>
        /// Resets every field to its empty default before the caller fills in the ones it uses.
        /// </summary>
        private static void new_product_to_list(sales_line_class.sales_line_data _sales_Line)
        {
            _sales_Line.id = 0;
            _sales_Line.Company = 0;
            _sales_Line.BilagsType = 0;
            _sales_Line.BilagsNr = 0;
            _sales_Line.LinieNr = 0;
            _sales_Line.LinieType = 0;
            _sales_Line.VareNr = "";
            _sales_Line.Betegnelse = "";
            _sales_Line.Antal = 0;
            _sales_Line.Enhed = "";
            _sales_Line.RabatPct = 0;
            _sales_Line.Pris = 0;
            _sales_Line.Ialt = 0;
            _sales_Line.VareMomsKode = 0;
            _sales_Line.VareGruppe = 0;
            _sales_Line.VareKøbsPris = 0;
            _sales_Line.VareSalgsFinansNr = "";
            _sales_Line.VareForbrugFinansNr = "";
            _sales_Line.LagerFinansNr = "";
            // Dates default to DateTime.Today. Insert_one_line_invoice_tax_line overwrites
            // LeveringsDato, c_date and m_date with DateTime.Now.
            _sales_Line.LeveringsDato = DateTime.Today;
            _sales_Line.VægtPrEnhed = 0;
            _sales_Line.LagerKode = 0;
            _sales_Line.Lokation = "";
            _sales_Line.IntrastatLøbeNr = 0;
            _sales_Line.TransaktionsArt = "";
            _sales_Line.TransportMåde = "";
            _sales_Line.Lager = "";
            // BatchNr defaults to "0" while batch_number defaults to empty.
            // Insert_one_line_invoice_tax_line sets BatchNr to empty again.
            _sales_Line.BatchNr = "0";
            _sales_Line.SnBnKode = 0;
            _sales_Line.MomsPct = 0;
            _sales_Line.Moms = 0;
            _sales_Line.AfgiftPrEnhed = 0;
            _sales_Line.EkspNr = "";
            _sales_Line.StrTab = 0;
            _sales_Line.StrKod = 0;
            _sales_Line.Varetype = 0;
            _sales_Line.HovedVareNr = "";
            _sales_Line.OrdreAntal = 0;
            _sales_Line.LevAntal = 0;
            _sales_Line.RestAntal = 0;
            _sales_Line.InColli = false;
            _sales_Line.FakAntal = 0;
            _sales_Line.FlgseddelAntal = 0;
            _sales_Line.LevAntal_tmp = 0;
            _sales_Line.FakHvd_id = 0;
            _sales_Line.avance = 0;
            _sales_Line.list_price = 0;
            _sales_Line.PrisRV = 0;
            _sales_Line.IaltRV = 0;
            _sales_Line.MomsRV = 0;
            _sales_Line.note = "";
            _sales_Line.came_from = "";
            _sales_Line.c_date = DateTime.Today;
            // c_by defaults to 1 and m_by to 0. Insert_one_line_invoice_tax_line overwrites both
            // with the current user id.
            _sales_Line.c_by = 1;
            _sales_Line.m_date = DateTime.Today;
            _sales_Line.m_by = 0;
            _sales_Line.AfgiftPrEnhedRV = 0;
            _sales_Line.AfgiftPrLine = 0;
            _sales_Line.AfgiftPrLineRV = 0;
            _sales_Line.line_type_more = 0;
            _sales_Line.identification_id = 0;
            _sales_Line.line_action = 0;
            _sales_Line.time_entry_id = 0;
            _sales_Line.Dim = "";
            _sales_Line.serial_number = "";
            _sales_Line.batch_number = "";
            _sales_Line.remark = "";
        }


        /// <summary>
        /// Reprices item lines from the product card. Each setting applies only when the card value
        /// is non-zero and differs from the line. Each changed line is written to the draft table,
        /// and head totals are recalculated at the end.
        /// </summary>
        private static void upd_line_prices(sales_head_class.sales_head_data _this_head, List<sales_line_class.sales_line_data> _this_line_list, DataTable _invoice_head, DataTable _invoice_lines)
        {
            // Opens its own db_conn instead of using the connection passed to book_Invoice.
            // Product reads and row updates go through its da and cn, and the using block disposes
            // it when the block ends.
            using (db_conn d = new db_conn("BookSalesInvoice upd_line_prices"))
            {
                if (_this_line_list.Count() != 0)
                {
                    // The three settings are read once, outside the loop, and each one enables a
                    // single kind of price.
                    bool _val_upd_cost_prices = Landaro.Parameters.sales_settings.upd_cost_prices_before_book;
                    bool _val_upd_list_prices = Landaro.Parameters.sales_settings.upd_list_prices_before_book;
                    bool _val_upd_sales_prices = Landaro.Parameters.sales_settings.upd_sales_prices_before_book;

                    // Lines are changed in place, so the caller's _list_fak_line sees the new
                    // prices as well.
                    foreach (sales_line_class.sales_line_data line in _this_line_list)
                    {
                        // The line's current prices are captured before any change, so each
                        // comparison below is against the value the line had on entry.
                        decimal _VareKøbsPris = 0;
                        decimal.TryParse(Convert.ToString(line.VareKøbsPris), out _VareKøbsPris);
                        decimal _list_price = 0;
                        decimal.TryParse(Convert.ToString(line.list_price), out _list_price);
                        decimal _Pris = 0;
                        decimal.TryParse(Convert.ToString(line.Pris), out _Pris);


                        // LinieType 1 marks item lines. Other lines keep their prices.
                        if (line.LinieType.Value == 1)
                        {
                            // Lines without an item number, or whose number finds no product, keep
                            // their prices and are not written back.
                            if (!string.IsNullOrEmpty(line.VareNr))
                            {
                                DataTable _Product = db_products_func.get_product_by_no(line.VareNr, false, d.da, d.cn);

                                if (_Product.Rows.Count > 0)
                                {
                                    List<DataColumn> _columns_line = new List<DataColumn>();


                                    decimal _avance = 0;

                                    if (_val_upd_cost_prices)
                                    {
                                        // A zero StdKost never overwrites the line, so a product
                                        // without a standard cost keeps the line's cost.
                                        object obj9 = _Product.Rows[0]["StdKost"];
                                        decimal _StdCost = 0;
                                        decimal.TryParse(Convert.ToString(obj9), out _StdCost);
                                        //### ret købspris til nyeste købspris, hvis denne er ændret
                                        if (_VareKøbsPris != _StdCost && _StdCost != 0)
                                            line.VareKøbsPris = _StdCost;
                                    }

                                    if (_val_upd_list_prices)
                                    {
                                        object obj10 = _Product.Rows[0]["StdKostDiscount"];
                                        decimal _StdDiscount = 0;
                                        decimal.TryParse(Convert.ToString(obj10), out _StdDiscount);
                                        // The list price comes from the StdKostDiscount column. As
                                        // with cost, a zero value is ignored.
                                        if (_list_price != _StdDiscount && _StdDiscount != 0)
                                            line.list_price = _StdDiscount;
                                    }


                                    if (_val_upd_sales_prices)
                                    {
                                        object obj11 = _Product.Rows[0]["StdSalg"];
                                        decimal _StdSale = 0;
                                        decimal.TryParse(Convert.ToString(obj11), out _StdSale);
                                        // For example, a line at 90 with a card price of 100
                                        // becomes 100, while a card price of 0 keeps 90.
                                        if (_Pris != _StdSale && _StdSale != 0)
                                            line.Pris = _StdSale; 

                                        // A non-positive price is copied unchanged into the
                                        // booked-currency price without conversion.
                                        if (line.Pris > 0)
                                            Landaro.Utilities.order_calculate.calc_sales_line_price_RV(_this_head, line);
                                        else
                                            line.PrisRV = line.Pris;
                                    }

                                    // The margin is always recomputed from the updated prices.
                                    // When cal_avance_from is neither "cost_price" nor
                                    // "list_price", it becomes 0.
                                    _avance = 0;
                                    if (_avance == 0)
                                    {
                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                        {
                                            // The margin is a percentage over cost or list price.
                                            // For example, a price of 150 and a cost of 100 give
                                            // 50.
                                            if (line.VareKøbsPris > 0)
                                                _avance = (line.Pris.Value / line.VareKøbsPris.Value - 1) * 100;
                                            else
                                                _avance = 100;
                                        }
                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                        {
                                            if (line.list_price > 0)
                                                _avance = (line.Pris.Value / line.list_price.Value - 1) * 100;
                                            else
                                                _avance = 100;
                                        }
                                    }
                                    line.avance = _avance;

                                    //########  opdater udstående
                                    Landaro.Utilities.order_calculate.calc_sales_line_total(line);
                                    // Totals are recalculated for every line whose product was
                                    // found, even when no price changed.
                                    Landaro.Utilities.order_calculate.calc_sales_line_excise_total(_this_head, line);
                                    Landaro.Utilities.order_calculate.calc_sales_line_vat_total(line, true);

                                    List<int> col_list = new List<int>();
                                    // intIndex is the row position of this line in _invoice_lines.
                                    // It is -1 when the id is not present.
                                    col_list = _invoice_lines.AsEnumerable().Select(row => row.Field<int>("id")).ToList();

                                    // The index comes from matching line.id against the id column
                                    // of the draft table. That column must hold non-null int
                                    // values for Field<int> to succeed.
                                    int intIndex = col_list.FindIndex(col => col == line.id);

                                    int _intIndex = 0;
                                    int.TryParse(Convert.ToString(intIndex), out _intIndex);

                                    List<sales_line_class.sales_line_data> col_list1 = new List<sales_line_class.sales_line_data>();
                                    col_list1 = _invoice_lines.AsEnumerable().Select(row => new sales_line_class.sales_line_data { id = row.Field<int>("id") }).ToList();

                                    int intIndex1 = col_list1.FindIndex(col => col.id == line.id);

                                    int _intIndex1 = 0;
                                    int.TryParse(Convert.ToString(intIndex1), out _intIndex1);

                                    // The row at intIndex is refreshed from the line and then
                                    // written with DoUpdate_WOC, keyed on "id", through this
                                    // method's own connection.
                                    if (Landaro.Utilities.list_converter.update_datatable_from_sales_line_list<sales_line_class.sales_line_data>(line, _invoice_lines, intIndex))
                                        ToolLib.DbFunctionsAll.DoUpdate_WOC(_invoice_lines, intIndex, 1, true, "id", d.cn);
                                }
                            }
                        }



                    }

                }

                // This runs even when there are no lines, so the head totals always match the
                // lines after repricing.
                calc_head_totals(_this_head, _this_line_list, _invoice_head, d.cn);
            }
        }

        /// <summary>
        /// Wraps the single head in a list for the BookingFuncs overload that also takes the
        /// connection and the draft head table. Does nothing when either argument is null.
        /// </summary>
        private static void calc_head_totals(sales_head_class.sales_head_data _this_head, List<sales_line_class.sales_line_data> _this_line_list, DataTable _invoice_head, SqlConnection cn)
        {
            if (_this_line_list != null && _this_head != null)
            {
                List<sales_head_class.sales_head_data> list_data = new List<sales_head_class.sales_head_data>();
                list_data.Add(_this_head);

                bool _res = Landaro.BusinessLogic.BookingFuncs.calc_head_totals(cn, list_data, _this_line_list, _invoice_head);
            }
        }
    }
}
