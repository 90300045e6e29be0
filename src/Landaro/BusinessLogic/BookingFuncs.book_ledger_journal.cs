/*
 * Posts the lines of one journal to the general ledger and to the customer and supplier ledgers,
 * all inside the single method book_ledger_journal. It first loads the customer, supplier, group,
 * finance account, currency, VAT and fixed-account registers into the shared GlobalVar lists and
 * checks each one. It stops before touching any line if any check failed. It then reads the
 * journal lines in line_no order and turns each one into in-memory records according to its DType:
 * finance entries with an optional VAT split and offset entry, or a collective-account entry, VAT
 * entry, ledger entry and offset for a customer or supplier. Only after every line is converted
 * does it call StartTracking, insert the finance, customer and supplier records in that order, and
 * commit or roll back as a whole. The wait window held in the class field _runWaitForm shows
 * progress and is closed on each path that opens it.
 */
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using System.Data;
using Landaro.Utilities;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Posts one ledger journal. Returns true only when every setup check passes, every line
        /// converts and every record is saved. Lines that fail setup go to error_msg. Fallbacks to
        /// the error account, or to rate 100, go to msg_to_user. One unique_guid tags every record
        /// of this call. _transAktNo returns the last transaction number handed out.
        /// </summary>
        public bool book_ledger_journal(string transtype, int posteringslistenr, int kassekladde_id, out long _transAktNo, out Guid _unique_guid, bool _opening_finance_journal, ref List<string> error_msg, ref List<string> msg_to_user)
        {
            // Holds the voucher number of the previous line. -1 means no line has been handled
            // yet, so the first line always draws a new transaction number.
            Int32 seq_no_memo = -1;
            // The single result flag for the whole call. Setup errors, an empty journal, an
            // unknown customer or supplier, and an exception all set it to false. After the save
            // step it is replaced by the save result. Warnings added to msg_to_user never change
            // it, so a posting that fell back to the error account can still return true.
            Boolean ok_action = true;
            // Declared outside the line loop, but reset to 0 at the start of each line. Only an
            // invoice or credit note line sets a doc type, and only for its own entries.
            int _doc_type = 0;
            // Account number of the error account for the active company, taken from the
            // fixed-accounts register. It is the fallback target for every VAT, collective or
            // group lookup that finds nothing, so every converted line can depend on it.
            string _faste_finans_nr_fejl_konto = "";
            // Rounding account for the active company. It is only read from the fixed-accounts row
            // and checked for being non-empty below. An empty value blocks the posting just as a
            // missing error account does.
            string _faste_finans_nr_afrundings_konto = "";
            // Set before any check, so the caller gets 0 when setup fails or the journal has no
            // lines. Otherwise it is overwritten each time a new voucher number appears in the
            // line order.
            _transAktNo = 0;
            // A new guid is drawn on every call. All finance, customer and supplier records from
            // this call share it.
            _unique_guid = Guid.NewGuid();
            // One connection serves all reads, the number series and the per-line settlement
            // lookups. It is disposed when the method returns.
            using (DAL.db_conn _db_conn = new DAL.db_conn())
            {
                // Customer register, read through the shared data adapter of the connection above.
                // The status argument both and the sort column DebitorNr are passed to the query.
                DataTable DT_debitor = new DataTable();
                // The list built from this table is searched later by DebitorNr, ignoring case,
                // for every Debitor line. The first match wins if a number occurs twice.
                DT_debitor = DAL.db_debitor_func.get_all_debitor(Utilities.active_status.both, "DebitorNr", _db_conn.da);
                // The lookup lists are shared through GlobalVar. An empty table stores null, not
                // an empty list, so later code must check for null before Count.
                if (DT_debitor.Rows.Count > 0)
                    GlobalVar.debitor_list_to_book = Utilities.list_converter.make_debitor_list_from_table(DT_debitor);
                else
                    GlobalVar.debitor_list_to_book = null;

                // Customer groups supply the collective finance account, SamleFinansNr, for each
                // customer. They are matched on GruppeNr only after a customer with a group of 0
                // or above has been found.
                DataTable DT_debitor_group = new DataTable();
                DT_debitor_group = DAL.db_debitor_func.get_all_debitor_groups(_db_conn.da);
                if (DT_debitor_group.Rows.Count > 0)
                    GlobalVar.debitor_group_list_to_book = Utilities.list_converter.make_debitor_group_list_from_table(DT_debitor_group);
                else
                    GlobalVar.debitor_group_list_to_book = null;

                // Supplier register, loaded the same way as customers but with the sort column
                // KreditorNr. A null list here does not block setup, but the first Kreditor line
                // then fails with a hard error.
                DataTable DT_creditor = new DataTable();
                DT_creditor = DAL.db_creditor_func.get_all_creditor(Utilities.active_status.both, "KreditorNr", _db_conn.da);
                if (DT_creditor.Rows.Count > 0)
                    GlobalVar.kreditor_list_to_book = Utilities.list_converter.make_creditor_list_from_table(DT_creditor);
                else
                    GlobalVar.kreditor_list_to_book = null;

                // Supplier groups give the collective account for supplier lines and are matched
                // on GruppeNr, as on the customer side.
                DataTable DT_creditor_group = new DataTable();
                DT_creditor_group = DAL.db_creditor_func.get_all_creditor_groups(_db_conn.da);
                if (DT_creditor_group.Rows.Count > 0)
                    GlobalVar.kreditor_group_list_to_book = Utilities.list_converter.make_creditor_group_list_from_table(DT_creditor_group);
                else
                    GlobalVar.kreditor_group_list_to_book = null;

                //Hentning af finanskartotek
                DataTable DT_Finance_konti = new DataTable();
                // Unlike customers and suppliers, an empty account register stops the posting.
                // Counter-account currency lookups below need this list.
                DT_Finance_konti = Landaro.DAL.db_finance_accounts_func.get_all_finance_accounts(false, false, false, _db_conn.da);
                // The account register is read with three false flags. The resulting list is used
                // below only to find a Finans line's offset account and that account's currency.
                if (DT_Finance_konti.Rows.Count > 0)
                {
                    GlobalVar.finance_account_list_to_book = Utilities.list_converter.make_finance_account_list_from_table(DT_Finance_konti);
                    // The table had rows, yet the converter can still return no accounts. That
                    // case is treated as the same error.
                    if (GlobalVar.finance_account_list_to_book.Count() == 0)
                    {
                        error_msg.Add("Finanskartotek fejl: Finanskartotek indeholder ingen konti!!");
                        ok_action = false;
                    }
                }
                else
                {
                    // The shared list is set to null here. Since ok_action is now false, no line
                    // in this call reads it.
                    GlobalVar.finance_account_list_to_book = null;
                    error_msg.Add("Finanskartotek fejl: Finanskartotek indeholder ingen konti!!");
                    ok_action = false;
                }

                // Filled only on the load path below. When a cached list already exists, this
                // table is not read.
                DataTable DT_currency = new DataTable();
                // The currency list is cached globally and loaded from the database only while it
                // is null. A cached empty list is not reloaded and counts as an error.
                if (GlobalVar.currency_list == null)
                {
                    if (GlobalVar.currency_list == null || GlobalVar.currency_list.Count() == 0)
                    {
                        // Reads the currency register through the shared connection. Each currency
                        // later supplies a Valuta code and a nullable Kurs. These are used when a
                        // Finans offset account is held in a foreign currency of its own.
                        DT_currency = DAL.db_currency_func.get_all_currency(_db_conn.da);
                        if (DT_currency.Rows.Count > 0)
                        {
                            // Stored in the shared global, so the loaded rates are reused by every
                            // later call in the process without another database read.
                            GlobalVar.currency_list = Utilities.list_converter.create_currency_list_from_table(DT_currency);
                            if (GlobalVar.currency_list.Count() == 0)
                            {
                                error_msg.Add("Valutakartotek fejl: Valutakartotek indeholder ingen data!!");
                                ok_action = false;
                            }
                        }
                        else
                        {
                            // Leaves the cache null, so the next call tries to load the register
                            // again instead of reusing an empty list.
                            GlobalVar.currency_list = null;
                            error_msg.Add("Valutakartotek fejl: Valutakartotek indeholder ingen data!!");
                            ok_action = false;
                        }
                    }
                    else
                    {
                        GlobalVar.currency_list = null;
                        error_msg.Add("Valutakartotek fejl: Valutakartotek indeholder ingen data!!");
                        ok_action = false;
                    }
                }
                else
                {
                    // Path for a cache filled by an earlier call. The rates used are the ones from
                    // when the list was loaded, not the current database values.
                    if (GlobalVar.currency_list.Count() == 0)
                    {
                        error_msg.Add("Valutakartotek fejl: Valutakartotek indeholder ingen data!!");
                        ok_action = false;
                    }
                }

                DataTable DT_moms = new DataTable();
                // VAT account rows. Each row ties a currency code to an output-VAT account,
                // UdgåendeFinansNr, and an input-VAT account, IndgåendeFinansNr.
                DT_moms = DAL.db_VAT_accounts_func.get_all_VAT_accounts(_db_conn.da);
                // An empty VAT table leaves the list empty without an error. A line with a VAT
                // amount then finds no VAT account below and is posted on the error account, with
                // a message to the user.
                if (DT_moms.Rows.Count > 0)
                {
                    // The VAT lookups below search this list by Valuta only. So one row per
                    // currency decides the VAT accounts for every VAT code in that currency.
                    GlobalVar.momskont_list_to_book = Utilities.Enities.kont_sale.gen_kont_moms_list(DT_moms);
                    if (GlobalVar.momskont_list_to_book.Count() == 0)
                    {
                        error_msg.Add("Momskartotek fejl: Momskartotek indeholder ingen data!!");
                        ok_action = false;
                    }
                }
                else
                    GlobalVar.momskont_list_to_book = new List<Utilities.Enities.kont_sale.KONTMOMS>();

                //Hentning af faste konti
                DataTable DT_faste_konti = new DataTable();
                // Fixed accounts are matched on the active company. A missing row for that company
                // leaves both accounts empty, and the checks below then stop the posting.
                DT_faste_konti = DAL.db_finance_accounts_func.get_faste_konti(_db_conn.da);
                // The fixed-accounts register can hold rows for several companies. Only the row
                // for the active company is used further down.
                if (DT_faste_konti.Rows.Count > 0)
                {
                    GlobalVar.fastekonti_list_to_book = Utilities.list_converter.create_faste_konti_list_from_table(DT_faste_konti);
                    // The converter result is checked for null separately from the row count. A
                    // null result is reported like an empty register.
                    if (GlobalVar.fastekonti_list_to_book != null)
                    {

                        // Only the first row whose Company equals ActiveId counts. A register that
                        // has rows only for other companies leaves both accounts as empty strings.
                        // The two checks below then each add a setup error.
                        FasteKonti_class XrecordFasteKonti = GlobalVar.fastekonti_list_to_book.FirstOrDefault(x => x.Company == GlobalVar.ActiveId);
                        if (XrecordFasteKonti == null)
                        {
                            _faste_finans_nr_fejl_konto = "";
                            _faste_finans_nr_afrundings_konto = "";
                        }
                        else
                        {
                            // Null and empty both become "". The check below treats "" as "not set
                            // up".
                            _faste_finans_nr_fejl_konto = (XrecordFasteKonti.Fejlkonto != null) ? (XrecordFasteKonti.Fejlkonto != "" ? XrecordFasteKonti.Fejlkonto : "") : "";
                            _faste_finans_nr_afrundings_konto = (XrecordFasteKonti.RoundingAccount != null) ? (XrecordFasteKonti.RoundingAccount != "" ? XrecordFasteKonti.RoundingAccount : "") : "";
                        }
                    }
                    else
                    {
                        // The accounts are cleared here, so the two checks below add their own
                        // messages after this one.
                        error_msg.Add("Fastekonti fejl: Kartotek indeholder ingen data!!");
                        ok_action = false;
                        _faste_finans_nr_fejl_konto = "";
                        _faste_finans_nr_afrundings_konto = "";
                    }
                }
                else
                {
                    // In this branch both account strings keep their initial empty value, so the
                    // checks below add two more messages. Example: an empty register gives three
                    // error_msg entries in a row: Fastekonti fejl, Fejlkonto mangler and
                    // Afrundningskonto mangler.
                    error_msg.Add("Fastekonti fejl: Kartotek indeholder ingen data!!");
                    ok_action = false;
                }


                // The error account is the fallback for every unresolved VAT, group or collective
                // account. So it must exist before any line is built.
                if (_faste_finans_nr_fejl_konto == "")
                {
                    error_msg.Add("Opsætningsfejl: Fejlkonto mangler i fastekonti");
                    ok_action = false;
                }

                // Checked even though this method books nothing on the rounding account. A missing
                // rounding account still stops the posting.
                if (_faste_finans_nr_afrundings_konto == "")
                {
                    error_msg.Add("Opsætningsfejl: Afrundningskonto mangler i fastekonti");
                    ok_action = false;
                }

                // All loads above run even after an error, so every setup problem is reported at
                // once. No line is processed unless all of them passed.
                if (ok_action)
                {
                    //Check af linjer
                    DataTable DT_kladde_lines = DAL.db_ledger_journal_func.get_ledger_journal_lines(kassekladde_id, "line_no", _db_conn.da);
                    // Lines are read for kassekladde_id with line_no as the sort column, and
                    // conversion follows that order. The order matters because a new transaction
                    // number is drawn only when BilagsNr differs from the previous line. Lines of
                    // one voucher therefore share a number only while they are next to each other.
                    List<Landaro.Utilities.Enities.finance_journal.finance_journal_Line> records_lines_order_by_poststype_BilagsNr_line_no_transtype = new List<Landaro.Utilities.Enities.finance_journal.finance_journal_Line>();
                    // An empty line table leaves an empty list. The Count check inside the try
                    // then turns it into the Kassekladde fejl message.
                    if (DT_kladde_lines.Rows.Count > 0)
                        records_lines_order_by_poststype_BilagsNr_line_no_transtype = list_converter.create_finance_journal_lines_list_from_table(DT_kladde_lines);
                    else
                        records_lines_order_by_poststype_BilagsNr_line_no_transtype = new List<Landaro.Utilities.Enities.finance_journal.finance_journal_Line>();


                    // The wait window opens only after setup passes. It is closed again on both
                    // the success path and the exception path below.
                    _runWaitForm = new CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Bogføring..............", 50);

                    // Record lists filled during conversion and written only in the save step.
                    // Finance records from all lines share one list. They are saved in line order,
                    // then all customer records, then all supplier records.
                    List<Landaro.Utilities.FinanceTransActions> records_bookings_finance = new List<Utilities.FinanceTransActions>();
                    List<Landaro.Utilities.DebitorPost> records_bookings_debitor = new List<Landaro.Utilities.DebitorPost>();
                    List<Landaro.Utilities.KreditorPost> records_bookings_kreditor = new List<Landaro.Utilities.KreditorPost>();

                    // These three are reassigned to a new object before each use. Every record
                    // added to a list is therefore a separate instance.
                    Landaro.Utilities.FinanceTransActions recordFinans = new Utilities.FinanceTransActions();
                    Landaro.Utilities.DebitorPost recordDebitor = new Utilities.DebitorPost();
                    Landaro.Utilities.KreditorPost recordKreditor = new Utilities.KreditorPost();

                    // Any exception while building or saving lines ends up in the catch at the
                    // bottom. That catch logs it, closes the wait window and returns false.
                    try
                    {
                        // A journal without lines skips both conversion and saving. It reports an
                        // error in the else branch at the end of this block.
                        if (records_lines_order_by_poststype_BilagsNr_line_no_transtype.Count() > 0)
                        {
                            //Dataprocessing  

                            int cnt = 0;
                            // Builds all records in memory first. Nothing is written to the ledger
                            // until every line has been converted.
                            foreach (var RecordLine in records_lines_order_by_poststype_BilagsNr_line_no_transtype)
                            {
                                // cnt is the 1-based position in the sorted list. It is the number
                                // shown as Linjenr. in user messages, not the journal's own
                                // line_no.
                                cnt++;
                                // Cleared per line, so a doc type set by an earlier invoice line
                                // cannot reach a later deposit or payout line's ledger entry.
                                _doc_type = 0;

                                // The journal line id. It is also used as the settlement id on
                                // customer and supplier entries and to find the matching
                                // settlement line.
                                int _kladde_id = RecordLine.id;
                                // Every record is stamped with the active company, not with any
                                // company stored on the journal line.
                                int _company = GlobalVar.ActiveId;
                                // KladdeId of the line. Together with the line id it selects the
                                // settlement line read in the customer and supplier branches.
                                int _posteringsliste_id = RecordLine.KladdeId;
                                // Posting date, copied to every record built from this line.
                                DateTime _dato = RecordLine.Dato;
                                // Voucher number. It decides when a new transaction number is
                                // drawn and is appended as B: to every record text.
                                int _bilagsnr = RecordLine.BilagsNr;
                                // DType selects the branch below by exact, case-sensitive
                                // comparison with Finans, Debitor or Kreditor. A line with any
                                // other value, including an empty one, produces no record and no
                                // message.
                                string _dtype = RecordLine.DType;
                                if (string.IsNullOrEmpty(_dtype))
                                    _dtype = "";

                                // Main account of the line: a finance account number for Finans
                                // lines, a customer number for Debitor lines and a supplier number
                                // for Kreditor lines.
                                string _DKontoNr = RecordLine.DKontoNr;
                                if (string.IsNullOrEmpty(_DKontoNr))
                                    _DKontoNr = "";

                                // Line text. Each record gets it with an account and voucher
                                // suffix added.
                                string _Tekst = RecordLine.Tekst;
                                if (string.IsNullOrEmpty(_Tekst))
                                    _Tekst = "";

                                // Trimmed because only the first character is looked at later. A
                                // code written with a leading space therefore still selects U or
                                // I.
                                string _MomsKode = RecordLine.MomsKode;
                                if (string.IsNullOrEmpty(_MomsKode))
                                    _MomsKode = "";
                                else
                                    _MomsKode = _MomsKode.Trim();

                                decimal _Belob = 0;
                                // If parsing fails, TryParse sets the out value to 0. So an
                                // unparsable amount becomes 0, not an exception.
                                Decimal.TryParse(RecordLine.Belob.ToString(), out _Belob);

                                // MType must equal Finans exactly for an offset entry on Mkonto to
                                // be made. Any other value makes no offset entry in this method.
                                string _mtype = RecordLine.MType;
                                if (string.IsNullOrEmpty(_mtype))
                                    _mtype = "";

                                // Offset account number. An empty value means no offset entry,
                                // even when MType is Finans.
                                string _Mkonto = RecordLine.Mkonto;
                                if (string.IsNullOrEmpty(_Mkonto))
                                    _Mkonto = "";

                                // Dimension, copied unchanged to every finance, customer and
                                // supplier record of the line.
                                string _Dim = RecordLine.Dim;
                                if (string.IsNullOrEmpty(_Dim))
                                    _Dim = "";

                                // An empty currency is replaced by the standard currency here. The
                                // later checks for an empty _Valuta therefore change nothing
                                // unless ActiveStdValuta is itself empty.
                                string _Valuta = RecordLine.Valuta;
                                if (string.IsNullOrEmpty(_Valuta))
                                    _Valuta = GlobalVar.ActiveStdValuta;

                                // The rate is per 100 units of foreign currency: 100.00 means one
                                // to one. A line without a rate comes with 100.00 from the line
                                // list.
                                decimal _Kurs = new decimal(100.00);
                                decimal.TryParse(RecordLine.Kurs.ToString(), out _Kurs);

                                decimal _Moms = new decimal(0.00);
                                // VAT amount in the line's currency. Besides driving the VAT
                                // split, any nonzero value sets the VAT code on every record of
                                // the line.
                                decimal.TryParse(RecordLine.Moms.ToString(), out _Moms);

                                decimal _Netto = new decimal(0.00);
                                // Net amount in the line's currency. On Finans lines a nonzero net
                                // decides whether the account gets the net plus a separate VAT
                                // entry, or the whole gross amount.
                                decimal.TryParse(RecordLine.Netto.ToString(), out _Netto);

                                // External voucher number. It is stored on the finance entries
                                // and, for suppliers, also as the supplier's own voucher number.
                                string _Eksternt_BilagsNr = RecordLine.Eksternt_BilagsNr;
                                if (string.IsNullOrEmpty(_Eksternt_BilagsNr))
                                    _Eksternt_BilagsNr = "";

                                int o_line_no = 0;
                                o_line_no = RecordLine.line_no;
                                // post_type drives the customer and supplier branches. The values
                                // handled there are invoice, deposit, payout and credit note,
                                // compared exactly.
                                string _line_post_type = RecordLine.post_type;
                                if (string.IsNullOrEmpty(_line_post_type))
                                    _line_post_type = "";

                                // Due date. It is stored on customer and supplier ledger entries
                                // as forfaldsdato.
                                DateTime _due_date = RecordLine.due_date;
                                DateTime MTemp_due_date;
                                // Round-trips the date through its string form. The value is
                                // replaced only when that parse succeeds.
                                if (DateTime.TryParse(RecordLine.due_date.ToString(), out MTemp_due_date))
                                    _due_date = MTemp_due_date;

                                // Project, article and employee ids are copied to every record of
                                // the line. An unparsable value becomes 0.
                                int _proj_hvd_id = 0;
                                int.TryParse(RecordLine.proj_hvd_id.ToString(), out _proj_hvd_id);
                                int _art_id = 0;
                                int.TryParse(RecordLine.art_id.ToString(), out _art_id);
                                int _employee_id = 0;
                                int.TryParse(RecordLine.employee_id.ToString(), out _employee_id);


                                // A stored amount in base currency takes priority. Only a zero
                                // amount is recalculated from the rate. Example: Belob 200.00 at
                                // Kurs 745.50 gives 745.50/100 × 200.00 = 1491.00. Midpoints round
                                // away from zero, so 0.125 becomes 0.13.
                                decimal I_BelobRV = 0;
                                Decimal.TryParse(RecordLine.BelobRV.ToString(), out I_BelobRV);
                                if (I_BelobRV == 0)
                                    I_BelobRV = Math.Round((_Kurs / 100) * _Belob, 2, MidpointRounding.AwayFromZero);

                                // Same rule as for the gross amount. Netto 160.00 at Kurs 745.50
                                // gives 1192.80.
                                decimal I_NettoRV = 0;
                                Decimal.TryParse(RecordLine.NettoRV.ToString(), out I_NettoRV);
                                if (I_NettoRV == 0)
                                    I_NettoRV = Math.Round((_Kurs / 100) * _Netto, 2, MidpointRounding.AwayFromZero);

                                // VAT in base currency is derived, not read, so gross = net + VAT
                                // always holds in base currency. Continuing the example: 1491.00 -
                                // 1192.80 = 298.20. If the net is 0, the whole gross amount is
                                // counted as VAT here.
                                decimal I_MomsRV = I_BelobRV - I_NettoRV;

                                string linenote = "";
                                linenote = RecordLine.line_note;
                                if (string.IsNullOrEmpty(_line_post_type))
                                    linenote = "";

                                // Offset amounts, used only when a Finans line's offset account is
                                // held in a different foreign currency. They are declared per
                                // line, so no value carries over from the line before.
                                decimal _belob_modkonto = new decimal(0.00);
                                decimal _belob_temp_modkonto = new decimal(0.00);
                                decimal _belobRV_modkonto = new decimal(0.00);

                                // Null unless the line has a VAT amount. The same value goes to
                                // every finance, customer and supplier record built from this
                                // line.
                                int? _temp_momskode = null;

                                // Shows "current/total" for the line being converted. The total is
                                // recounted on every line.
                                _runWaitForm.settext1("Bogføring.. [ Behandler data " + cnt.ToString() + "/" + records_lines_order_by_poststype_BilagsNr_line_no_transtype.Count() + "].." + "");
                                //Dataaktbillag
                                if (seq_no_memo == -1)
                                {
                                    // First line: its voucher number becomes the reference for the
                                    // comparisons that follow.
                                    seq_no_memo = _bilagsnr;
                                    // Numbers are drawn from the series during conversion, through
                                    // the shared connection, before StartTracking is called in the
                                    // save step.
                                    _transAktNo = DAL.db_no_serie_func.Get_Next_TransAkt(_db_conn.da);
                                }
                                else
                                {

                                    // Example: lines with BilagsNr 5, 5, 6, 5 draw a number on the
                                    // first, third and fourth line. The two parts of voucher 5
                                    // therefore get different transaction numbers.
                                    if (seq_no_memo != _bilagsnr)
                                    {
                                        seq_no_memo = _bilagsnr;
                                        _transAktNo = DAL.db_no_serie_func.Get_Next_TransAkt(_db_conn.da);
                                    }
                                }


                                // A nonzero VAT amount marks the entries with VAT code 0.
                                // Otherwise the VAT code stays null, whatever MomsKode holds.
                                if (_Moms != 0)
                                    _temp_momskode = 0;

                                //BOGFØR FINANS POST
                                #region BOGFØR FINANS POST
                                if (_dtype == "Finans")
                                {
                                    // Only the first character of the VAT code picks the branch:
                                    // "U" for output VAT, "I" for input VAT, anything else
                                    // (including "") for no VAT split.
                                    string _momskode_type = "";
                                    _momskode_type = _MomsKode;
                                    if (_momskode_type.Length > 0)
                                        _momskode_type = _momskode_type.Substring(0, 1);

                                    // Each case builds its records from scratch, so the branches
                                    // share no record instance.
                                    switch (_momskode_type)
                                    {
                                        // Output VAT. Example: Netto 160.00, Moms 40.00, Kurs
                                        // 100.00 gives an entry of 160.00 on DKontoNr that carries
                                        // VAT 40.00. A second entry of 40.00 then goes on the
                                        // output-VAT account. Together they make up the gross
                                        // 200.00, with the same sign as the line.
                                        case "U":
                                            recordFinans = new Utilities.FinanceTransActions();
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.KontoNr = _DKontoNr;
                                            // The account and voucher are appended to the text.
                                            // Example: Tekst Rent, account 1000, voucher 17 gives
                                            // Rent (F:1000 B:17).
                                            recordFinans.Tekst = _Tekst + " (F:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                            // The line's currency and rate are stored unchanged;
                                            // the entry is not converted to another currency.
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.Dim = _Dim;
                                            // Every entry of the same voucher carries the
                                            // transaction number drawn above.
                                            recordFinans.TransAkt = _transAktNo;
                                            // PostType is the transtype argument, the same for
                                            // every record of the call.
                                            recordFinans.PostType = transtype;
                                            // The posting list number comes from the caller, not
                                            // from the journal line.
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            // Null or 0, depending only on whether the line has a
                                            // VAT amount.
                                            recordFinans.MomsKode = _temp_momskode;
                                            // The call's guid ties this entry to every other
                                            // record made by the same posting.
                                            recordFinans.unique_guid = _unique_guid;
                                            // The current user id from GlobalVar is stored on each
                                            // record.
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;

                                            // With a net amount, the account gets only the net,
                                            // and the VAT goes to a separate VAT entry below. With
                                            // net 0, the full gross amount is posted and no VAT is
                                            // recorded on this entry or posted below.
                                            if (_Netto != 0)
                                            {
                                                recordFinans.BelobRV = I_NettoRV;
                                                recordFinans.BelobVAL = _Netto;
                                                recordFinans.MomsbelobRV = I_MomsRV;
                                                recordFinans.MomsbelobVAL = _Moms;
                                            }
                                            else
                                            {
                                                recordFinans.BelobRV = I_BelobRV;
                                                recordFinans.BelobVAL = _Belob;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                            }

                                            // Added before the VAT entry, so in the finance list
                                            // the account entry comes before its VAT entry.
                                            records_bookings_finance.Add(recordFinans);

                                            //Opret udgående momspost adfra udgående konto
                                            if (_Netto != 0 && _Moms != 0)
                                            {
                                                // A new instance, so the VAT entry does not
                                                // overwrite the account entry already in the list.
                                                // KontoNr is first copied from the line and then
                                                // replaced by the VAT account lookup below.
                                                recordFinans = new Utilities.FinanceTransActions();
                                                recordFinans.Company = _company;
                                                recordFinans.Dato = _dato;
                                                recordFinans.BilagsNr = _bilagsnr;
                                                recordFinans.KontoNr = _DKontoNr;
                                                recordFinans.Tekst = _Tekst + " (F:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                                recordFinans.Valuta = _Valuta;
                                                recordFinans.Kurs = _Kurs;
                                                recordFinans.Dim = _Dim;
                                                recordFinans.TransAkt = _transAktNo;
                                                recordFinans.PostType = transtype;
                                                recordFinans.PosteringsListeNr = posteringslistenr;
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                                recordFinans.MomsKode = _temp_momskode;
                                                recordFinans.unique_guid = _unique_guid;
                                                recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                                recordFinans.line_post_type = _line_post_type;
                                                recordFinans.proj_hvd_id = _proj_hvd_id;
                                                recordFinans.art_id = _art_id;
                                                recordFinans.employee_id = _employee_id;

                                                // Posts the VAT itself: the base-currency VAT
                                                // derived from gross minus net, and the line's VAT
                                                // in its own currency. The entry carries no VAT
                                                // fields of its own.
                                                recordFinans.BelobRV = I_MomsRV;
                                                recordFinans.BelobVAL = _Moms;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;


                                                //Find valuta på momskonto
                                                if (_Valuta == "")
                                                    _Valuta = GlobalVar.ActiveStdValuta;

                                                // The VAT account is chosen by currency, not by VAT
                                                // code. The first VAT row whose currency matches
                                                // case-insensitively wins.
                                                Landaro.Utilities.Enities.kont_sale.KONTMOMS XRMk = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_Valuta, StringComparison.OrdinalIgnoreCase));
                                                // No match books the VAT on the error account and
                                                // warns the user, but does not stop the posting.
                                                if (XRMk == null)
                                                {
                                                    // This message is only a warning. ok_action stays
                                                    // true and the VAT entry is booked on the error
                                                    // account.
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (udgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                }
                                                else
                                                {
                                                    // Null warns the user. Empty silently falls back to
                                                    // the error account without a warning.
                                                    if (XRMk.UdgåendeFinansNr != null)
                                                        recordFinans.KontoNr = XRMk.UdgåendeFinansNr != "" ? XRMk.UdgåendeFinansNr : _faste_finans_nr_fejl_konto;
                                                    else
                                                    {
                                                        msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (udgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                        recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                    }
                                                }

                                                // Added only after the account is chosen, so the
                                                // entry holds either a VAT account or the error
                                                // account, never the line's account.
                                                records_bookings_finance.Add(recordFinans);
                                            }

                                            break;
                                        // Input VAT. Builds the same two entries as output VAT;
                                        // only the account looked up for the VAT entry differs.
                                        case "I":
                                            recordFinans = new Utilities.FinanceTransActions();
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.KontoNr = _DKontoNr;
                                            recordFinans.Tekst = _Tekst + " (F:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.Dim = _Dim;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;

                                            // Same net/gross split as the output branch. The VAT
                                            // entry below uses the input-VAT account instead.
                                            if (_Netto != 0)
                                            {
                                                recordFinans.BelobRV = I_NettoRV;
                                                recordFinans.BelobVAL = _Netto;
                                                recordFinans.MomsbelobRV = I_MomsRV;
                                                recordFinans.MomsbelobVAL = _Moms;
                                            }
                                            else
                                            {
                                                recordFinans.BelobRV = I_BelobRV;
                                                recordFinans.BelobVAL = _Belob;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                            }
                                            // The account entry is stored first, as in the output
                                            // branch.
                                            records_bookings_finance.Add(recordFinans);

                                            //Opret indgående momspost adfra indgående konto
                                            if (_Netto != 0 && _Moms != 0)
                                            {
                                                // A new instance, so the account entry already in
                                                // the list stays unchanged.
                                                recordFinans = new Utilities.FinanceTransActions();
                                                recordFinans.Company = _company;
                                                recordFinans.Dato = _dato;
                                                recordFinans.BilagsNr = _bilagsnr;
                                                recordFinans.KontoNr = _DKontoNr;
                                                recordFinans.Tekst = _Tekst + " (F:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                                recordFinans.Valuta = _Valuta;
                                                recordFinans.Kurs = _Kurs;
                                                recordFinans.Dim = _Dim;
                                                recordFinans.TransAkt = _transAktNo;
                                                recordFinans.PostType = transtype;
                                                recordFinans.PosteringsListeNr = posteringslistenr;
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                                recordFinans.MomsKode = _temp_momskode;
                                                recordFinans.unique_guid = _unique_guid;
                                                recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                                recordFinans.line_post_type = _line_post_type;
                                                recordFinans.proj_hvd_id = _proj_hvd_id;
                                                recordFinans.art_id = _art_id;
                                                recordFinans.employee_id = _employee_id;

                                                // Same amounts as the output VAT entry: the derived
                                                // base VAT and the line's VAT in its currency.
                                                recordFinans.BelobRV = I_MomsRV;
                                                recordFinans.BelobVAL = _Moms;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;

                                                //Find valuta på momskonto
                                                if (_Valuta == "")
                                                    _Valuta = GlobalVar.ActiveStdValuta;

                                                // Input VAT uses the same currency match as output
                                                // VAT, but reads IndgåendeFinansNr.
                                                Landaro.Utilities.Enities.kont_sale.KONTMOMS XRMk = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_Valuta, StringComparison.OrdinalIgnoreCase));
                                                // No VAT row for the currency: a warning, then the
                                                // error account. The posting continues.
                                                if (XRMk == null)
                                                {
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (indgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                }
                                                else
                                                {
                                                    // Null warns the user. Empty falls back to the error
                                                    // account without a warning.
                                                    if (XRMk.IndgåendeFinansNr != null)
                                                        recordFinans.KontoNr = XRMk.IndgåendeFinansNr != "" ? XRMk.IndgåendeFinansNr : _faste_finans_nr_fejl_konto;
                                                    else
                                                    {
                                                        msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (indgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                        recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                    }
                                                }

                                                records_bookings_finance.Add(recordFinans);
                                            }

                                            break;


                                        // Without a "U" or "I" code, the gross amount is posted
                                        // and no VAT entry is made, even if the line has a VAT
                                        // amount.
                                        default:
                                            // Example: MomsKode X1 or an empty code lands here. A
                                            // line with Netto 160.00, Moms 40.00 and Belob 200.00
                                            // is posted as one entry of 200.00 with no VAT fields.
                                            // The entry's VAT code is still 0, because Moms is
                                            // nonzero.
                                            recordFinans = new Utilities.FinanceTransActions();
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.KontoNr = _DKontoNr;
                                            recordFinans.Tekst = _Tekst + " (F:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.Dim = _Dim;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            // Even here the VAT code follows the VAT amount, not
                                            // the MomsKode text.
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;

                                            recordFinans.BelobRV = I_BelobRV;
                                            recordFinans.BelobVAL = _Belob;
                                            recordFinans.MomsbelobRV = 0;
                                            recordFinans.MomsbelobVAL = 0;

                                            records_bookings_finance.Add(recordFinans);

                                            break;
                                    }

                                    //Modkontering post på finansiel postering
                                    if (_mtype == "Finans")
                                    {
                                        // Runs for every Finans line, whatever its VAT branch.
                                        // Without an offset account, the line's entries are posted
                                        // with no counter entry.
                                        if (_Mkonto != "")
                                        {

                                            // Created before the lookups. Its fields are filled in
                                            // one of the two branches below.
                                            recordFinans = new Utilities.FinanceTransActions();

                                            //Find valuta på modkonto
                                            string _valuta_modkonto = "";
                                            // An unknown offset account is not replaced by the
                                            // error account. The entry is still booked on _Mkonto
                                            // in the standard currency; only the message says
                                            // otherwise.
                                            Landaro.Utilities.Enities.finance_account_class.finance_account_data dsFU = GlobalVar.finance_account_list_to_book.FirstOrDefault(x => x.KontoNr.Equals(_Mkonto, StringComparison.OrdinalIgnoreCase));
                                            if (dsFU == null)
                                            {
                                                msg_to_user.Add("Linjenr.: " + cnt + " Modkonto " + _Mkonto + " findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                _valuta_modkonto = GlobalVar.ActiveStdValuta;
                                            }
                                            else
                                            {
                                                // An account with no currency of its own is treated
                                                // as held in the standard currency.
                                                _valuta_modkonto = (dsFU.Valuta != null) ? (dsFU.Valuta != "" ? dsFU.Valuta : GlobalVar.ActiveStdValuta) : GlobalVar.ActiveStdValuta;
                                            }

                                            // Converts only when the offset account has its own
                                            // foreign currency that differs from the line
                                            // currency. A standard-currency offset account always
                                            // takes the line's currency and rate.
                                            if (_Valuta != _valuta_modkonto && _valuta_modkonto != GlobalVar.ActiveStdValuta)
                                            {
                                                _belob_modkonto = I_BelobRV;
                                                // The base-currency amount carries over unchanged.
                                                // Only the foreign-currency amount is recalculated,
                                                // so both sides of the voucher stay equal in base
                                                // currency.
                                                _belob_temp_modkonto = I_BelobRV;

                                                //Find kursen på modkonto i valutatabel
                                                Landaro.Utilities.Enities.currency_class.currency_data dsValuta = GlobalVar.currency_list.FirstOrDefault(x => x.Valuta.Equals(_valuta_modkonto, StringComparison.OrdinalIgnoreCase));

                                                // 100.00 is the default when the currency is missing
                                                // or has no rate.
                                                decimal _kurs_modkonto = new decimal(100.00);
                                                if (dsValuta == null)
                                                {
                                                    // A warning, then conversion at 100.00, so the
                                                    // foreign amount equals the base amount.
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Valuta " + _valuta_modkonto + " findes ikke" + '\n' + '\n' + "Bogført med kurs 100,00!!");
                                                    _kurs_modkonto = new decimal(100.00);
                                                }
                                                else
                                                {
                                                    // A currency without a rate falls back to 100.00,
                                                    // meaning one to one, and the user is told.
                                                    if (dsValuta.Kurs == null)
                                                    {
                                                        msg_to_user.Add("Linjenr.: " + cnt + " Valuta " + _valuta_modkonto + " har ingen kurs!" + '\n' + '\n' + "Bogført med kurs 100,00!!");
                                                        _kurs_modkonto = new decimal(100.00);
                                                    }
                                                    else
                                                    {
                                                        // Kurs is known to be non-null here, so its value is
                                                        // used as the offset rate.
                                                        _kurs_modkonto = dsValuta.Kurs == null ? new decimal(100.00) : dsValuta.Kurs.Value;
                                                    }
                                                }

                                                // Converts the base amount into the offset account's
                                                // currency. Example: 1000.00 at offset rate 745.00
                                                // gives 1000.00 / 7.45 = 134.23. A rate of 0 here
                                                // throws DivideByZeroException, which the outer
                                                // catch handles.
                                                _belob_modkonto = Math.Round(_belob_modkonto / (_kurs_modkonto / 100), 2, MidpointRounding.AwayFromZero);

                                                // Company, date and voucher are the same as on the
                                                // line's own entries, so the offset belongs to the
                                                // same voucher.
                                                recordFinans.Company = _company;
                                                recordFinans.Dato = _dato;
                                                recordFinans.BilagsNr = _bilagsnr;
                                                // The entry goes to the offset account in that
                                                // account's own currency and at its register rate,
                                                // not at the line's rate.
                                                recordFinans.KontoNr = _Mkonto;
                                                recordFinans.Tekst = _Tekst + " (F:" + _Mkonto + " B:" + _bilagsnr + ")";
                                                recordFinans.Valuta = _valuta_modkonto;
                                                recordFinans.Kurs = _kurs_modkonto;
                                                recordFinans.PostType = transtype;
                                                recordFinans.PosteringsListeNr = posteringslistenr;
                                                // Negated so the offset entry cancels the line's
                                                // gross amount. Example: a line of 1491.00 base
                                                // gives -1491.00 here.
                                                recordFinans.BelobRV = _belob_temp_modkonto * -1;
                                                // The foreign amount is negated the same way as the
                                                // base amount, so the offset cancels the line in
                                                // both columns.
                                                recordFinans.BelobVAL = _belob_modkonto * -1;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                                recordFinans.Dim = _Dim;
                                                recordFinans.TransAkt = _transAktNo;
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                                recordFinans.MomsKode = _temp_momskode;
                                                recordFinans.unique_guid = _unique_guid;
                                                recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                                recordFinans.line_post_type = _line_post_type;
                                                recordFinans.proj_hvd_id = _proj_hvd_id;
                                                recordFinans.art_id = _art_id;
                                                recordFinans.employee_id = _employee_id;
                                                records_bookings_finance.Add(recordFinans);
                                            }
                                            else
                                            {

                                                // Reached when the currencies match or the offset
                                                // account is held in the standard currency. Example:
                                                // net 160.00 plus VAT 40.00 posted above gives a
                                                // gross of 200.00. This entry posts -200.00, so the
                                                // voucher sums to zero.
                                                recordFinans.Company = _company;
                                                recordFinans.Dato = _dato;
                                                recordFinans.BilagsNr = _bilagsnr;
                                                recordFinans.KontoNr = _Mkonto;
                                                recordFinans.Tekst = _Tekst + " (F:" + _Mkonto + " B:" + _bilagsnr + ")";
                                                recordFinans.Valuta = _Valuta;
                                                recordFinans.Kurs = _Kurs;
                                                recordFinans.PostType = transtype;
                                                recordFinans.PosteringsListeNr = posteringslistenr;
                                                // Same currency case. The offset entry mirrors the
                                                // gross amount with the line's own currency and
                                                // rate.
                                                recordFinans.BelobRV = I_BelobRV * -1;
                                                // The foreign amount mirrors the gross in the line's
                                                // currency. There is no VAT on the offset.
                                                recordFinans.BelobVAL = _Belob * -1;
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                                recordFinans.Dim = _Dim;
                                                recordFinans.TransAkt = _transAktNo;
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                                recordFinans.MomsKode = _temp_momskode;
                                                recordFinans.unique_guid = _unique_guid;
                                                recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                                recordFinans.line_post_type = _line_post_type;
                                                recordFinans.proj_hvd_id = _proj_hvd_id;
                                                recordFinans.art_id = _art_id;
                                                recordFinans.employee_id = _employee_id;
                                                records_bookings_finance.Add(recordFinans);


                                            }
                                        }

                                    }


                                }
                                #endregion

                                //DEBITOR POST
                                #region BOGFØR DEBITORPOST
                                if (_dtype == "Debitor")
                                {
                                    // The first character is read but not used below. The customer
                                    // branch decides VAT by line_post_type, not by the VAT code.
                                    string _debitor_type = "";
                                    _debitor_type = _MomsKode;
                                    if (_debitor_type.Length > 0)
                                        _debitor_type = _debitor_type.Substring(0, 1);

                                    // -1 stands for no group. Any value of 0 or above is looked up
                                    // in the group list.
                                    int _debitor_group = -1;
                                    // Collective finance account for the customer. It is filled on
                                    // every path below that does not end the loop.
                                    string _finans_nr_debitor = "";
                                    // The collective account comes from the customer's group. Any
                                    // gap in that chain, short of a missing customer, falls back
                                    // to the error account and a user message.
                                    if (!(GlobalVar.debitor_list_to_book == null))
                                    {
                                        if (GlobalVar.debitor_list_to_book.Count() > 0)
                                        {
                                            // Customer numbers are matched ignoring case. The
                                            // first match wins.
                                            Landaro.Utilities.Enities.debitor_class.debitor dsDeb = GlobalVar.debitor_list_to_book.FirstOrDefault(x => x.DebitorNr.Equals(_DKontoNr, StringComparison.OrdinalIgnoreCase));
                                            if (dsDeb != null)
                                            {
                                                // A null or negative group number both count as "no
                                                // group" (-1).
                                                _debitor_group = dsDeb.Gruppe == null ? -1 : dsDeb.Gruppe.Value < 0 ? -1 : dsDeb.Gruppe.Value;

                                                // Group 0 counts as a valid group and is looked up
                                                // like any other.
                                                if (!(_debitor_group < 0))
                                                {
                                                    // The customer group list may be null if the group
                                                    // table was empty. Count here then throws, and the
                                                    // outer catch handles it.
                                                    if (GlobalVar.debitor_group_list_to_book.Count() > 0)
                                                    {
                                                        // The group is matched on GruppeNr. An empty
                                                        // SamleFinansNr falls back to the error account
                                                        // without any message.
                                                        Landaro.Utilities.Enities.debitor_class.debitor_group dsDebGroup = GlobalVar.debitor_group_list_to_book.FirstOrDefault(x => x.GruppeNr == _debitor_group);
                                                        if (dsDebGroup != null)
                                                            _finans_nr_debitor = dsDebGroup.SamleFinansNr != "" ? dsDebGroup.SamleFinansNr : _faste_finans_nr_fejl_konto;
                                                        else
                                                        {
                                                            // The group number is not in the list: a warning and
                                                            // the error account. The posting continues.
                                                            msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (debitor) ingen debitorgrupper fundet!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                            _finans_nr_debitor = _faste_finans_nr_fejl_konto;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Empty group list: the same warning and fallback as
                                                        // for a missing group.
                                                        msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (debitor) ingen debitorgrupper fundet!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                        _finans_nr_debitor = _faste_finans_nr_fejl_konto;
                                                    }
                                                }
                                                else
                                                {
                                                    // Customer without a group: the message names the
                                                    // customer number, and the collective entry goes on
                                                    // the error account.
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (debitor) debitorgruupe magler på konto " + _DKontoNr + "!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    _finans_nr_debitor = _faste_finans_nr_fejl_konto;
                                                }
                                            }
                                            else
                                            {
                                                // An unknown customer number is a hard error, unlike
                                                // a missing group.
                                                error_msg.Add("Debitorfejl: Debitornr. " + _DKontoNr + " findes ikke!!");
                                                // Records built from earlier lines stay in the
                                                // lists. The save step still inserts them and then
                                                // rolls back, because ok_action is false.
                                                ok_action = false;
                                                // This break leaves the foreach over journal lines,
                                                // not just this block. No further lines are
                                                // converted.
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // Empty customer list: the first Debitor line fails
                                            // here and ends the loop.
                                            error_msg.Add("Debitorfejl: ingen debitorer oprette i Landaro Business+!!");
                                            ok_action = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // A null list, set during setup when the customer table
                                        // was empty, gives the same error as an empty list.
                                        error_msg.Add("Debitorfejl: ingen debitorer oprette i Landaro Business+!!");
                                        ok_action = false;
                                        break;
                                    }

                                    // Stays false on opening journals, where the next block is
                                    // skipped. Opening customer lines therefore never get a VAT
                                    // entry.
                                    bool process_debitor_moms = false;
                                    //Overfør finans post til temakonto og let debitor af på temakontoen
                                    if (_opening_finance_journal == false)
                                    {
                                        // Reads the matching settlement line for this journal
                                        // line. Only a single match is used.
                                        DataTable DT_udlign_kladde = DAL.db_udlign_func.get_udlign_kladde_by_line(_kladde_id, _posteringsliste_id, _db_conn.da);

                                        // Original amounts from the settlement line, in base and
                                        // foreign currency. They stay 0 unless the checks below
                                        // succeed.
                                        decimal belobRV_oprindelig_line = new decimal(0.00);
                                        decimal belobVal_oprindelig_line = new decimal(0.00);
                                        decimal belobRV_forskel = new decimal(0.00);

                                        // Used only when exactly one settlement line is found and
                                        // the line is in a foreign currency. No match or several
                                        // matches leave the original amounts at 0.
                                        if (DT_udlign_kladde.Rows.Count == 1)
                                        {
                                            //Ingen beregning af valuta forskel for valuta = standard valuta
                                            if (_Valuta != GlobalVar.ActiveStdValuta && GlobalVar.ActiveStdValuta != "")
                                            {

                                                // Parsed from the settlement row's BelobRV and
                                                // BelobVAL columns. An unparsable value becomes 0.
                                                decimal.TryParse(DT_udlign_kladde.Rows[0]["BelobRV"].ToString(), out belobRV_oprindelig_line);
                                                decimal.TryParse(DT_udlign_kladde.Rows[0]["BelobVAL"].ToString(), out belobVal_oprindelig_line);

                                                // Aligns the sign of the original amount with this
                                                // line before comparing, so a negative payment is
                                                // compared with a positive invoice.
                                                if (I_BelobRV < 0 && belobRV_oprindelig_line > 0)
                                                {
                                                    belobRV_oprindelig_line = belobRV_oprindelig_line * -1;
                                                    belobVal_oprindelig_line = belobVal_oprindelig_line * -1;
                                                }

                                                if (belobRV_oprindelig_line != I_BelobRV)
                                                {
                                                    belobRV_forskel = I_BelobRV - belobRV_oprindelig_line;
                                                }
                                            }
                                        }
                                        // The collective-account entry is built only when the
                                        // journal is not an opening journal.
                                        recordFinans = new Utilities.FinanceTransActions();
                                        // The collective account gets the full gross amount. The
                                        // VAT fields are kept only for invoice and credit-note
                                        // lines.
                                        recordFinans.BelobRV = I_BelobRV;
                                        // Gross amount in both currencies, with the sign the line
                                        // has.
                                        recordFinans.BelobVAL = _Belob;
                                        recordFinans.MomsbelobRV = I_MomsRV;
                                        recordFinans.MomsbelobVAL = _Moms;
                                        // The text gets D: and the customer number plus the
                                        // voucher, e.g. Sale (D:2001 B:17).
                                        recordFinans.Tekst = _Tekst + " (D:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                        // Reset, so only this line's post type can turn the VAT
                                        // entry on.
                                        process_debitor_moms = false;

                                        // Only "invoice" and "credit note" set a doc type and turn
                                        // on the VAT entry. "deposit" and "payout" keep the VAT
                                        // fields but make no VAT entry. Any other value clears the
                                        // VAT fields.
                                        switch (_line_post_type)
                                        {
                                            // Example: an invoice line with a VAT of 298.20 in
                                            // base currency keeps its VAT fields. It sets doc type
                                            // Invoice on this entry and on the ledger entry, and
                                            // turns on the VAT entry below.
                                            case "invoice":
                                                recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                _doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                process_debitor_moms = true;
                                                break;
                                            // A deposit or payout line keeps the VAT fields on
                                            // this entry, but no VAT entry and no doc type follow.
                                            case "deposit":
                                                break;
                                            case "payout":
                                                break;
                                            case "credit note":
                                                recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                _doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                process_debitor_moms = true;
                                                break;
                                            // Example: an empty or unknown post type keeps the
                                            // gross on the collective account but records no VAT
                                            // on it, and no VAT entry follows.
                                            default:
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                                break;
                                        }

                                        recordFinans.Company = _company;
                                        recordFinans.Dato = _dato;
                                        recordFinans.BilagsNr = _bilagsnr;
                                        // The collective account found through the customer group,
                                        // or the error account.
                                        recordFinans.KontoNr = _finans_nr_debitor;
                                        recordFinans.Valuta = _Valuta;
                                        recordFinans.Kurs = _Kurs;
                                        recordFinans.TransAkt = _transAktNo;
                                        recordFinans.PostType = transtype;
                                        recordFinans.PosteringsListeNr = posteringslistenr;
                                        recordFinans.Dim = _Dim;
                                        recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                        recordFinans.MomsKode = _temp_momskode;
                                        recordFinans.unique_guid = _unique_guid;
                                        recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                        recordFinans.line_post_type = _line_post_type;
                                        recordFinans.proj_hvd_id = _proj_hvd_id;
                                        recordFinans.art_id = _art_id;
                                        recordFinans.employee_id = _employee_id;

                                        // Stored before the VAT entry and the offset entry of the
                                        // same line.
                                        records_bookings_finance.Add(recordFinans);
                                    }


                                    //Opret udgående momspost adfra udgående konto
                                    if (process_debitor_moms == true)
                                    {
                                        // A zero VAT amount makes no VAT entry, even for an
                                        // invoice or credit note.
                                        if (_Moms != 0)
                                        {
                                            // The VAT account is assigned before the other fields
                                            // because it depends on the currency lookup. The
                                            // remaining fields are filled in afterwards.
                                            recordFinans = new Utilities.FinanceTransActions();

                                            //Find valuta på momskonto
                                            if (_Valuta == "")
                                                _Valuta = GlobalVar.ActiveStdValuta;

                                            // Customer VAT goes to the output-VAT account for the
                                            // line's currency, using the first row that matches
                                            // ignoring case.
                                            Landaro.Utilities.Enities.kont_sale.KONTMOMS XRMk = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_Valuta, StringComparison.OrdinalIgnoreCase));
                                            if (XRMk == null)
                                            {
                                                msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (udgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                            }
                                            else
                                            {
                                                // Null gives a warning; an empty account number
                                                // falls back to the error account without one.
                                                if (XRMk.UdgåendeFinansNr != null)
                                                    recordFinans.KontoNr = XRMk.UdgåendeFinansNr != "" ? XRMk.UdgåendeFinansNr : _faste_finans_nr_fejl_konto;
                                                else
                                                {
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (udgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                }
                                            }

                                            // The remaining fields are copied from the line, as on
                                            // the collective entry.
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.Dim = _Dim;
                                            recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;
                                            // Negated against the collective entry. Example:
                                            // collective +1491.00 gross, VAT -298.20, leaving the
                                            // net 1192.80 for the offset.
                                            recordFinans.BelobRV = I_MomsRV * -1;
                                            // The VAT in the line's currency is negated in the
                                            // same way as the base VAT.
                                            recordFinans.BelobVAL = _Moms * -1;
                                            recordFinans.MomsbelobRV = 0;
                                            recordFinans.MomsbelobVAL = 0;
                                            // Same D: text as the collective entry, so both can be
                                            // matched by text.
                                            recordFinans.Tekst = _Tekst + " (D:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                            // Gives the VAT entry the same doc type as its
                                            // collective entry.
                                            switch (_line_post_type)
                                            {
                                                case "invoice":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                    break;
                                                case "deposit":
                                                    break;
                                                case "payout":
                                                    break;
                                                case "credit note":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                    break;
                                                default:
                                                    recordFinans.MomsbelobRV = 0;
                                                    recordFinans.MomsbelobVAL = 0;
                                                    break;
                                            }

                                            records_bookings_finance.Add(recordFinans);
                                        }
                                    }

                                    // The customer ledger entry is always made, also for opening
                                    // journals. It holds the gross amount and the VAT. It starts
                                    // open (closed = false) and is tied to the journal line
                                    // through udligningsid.
                                    Landaro.Utilities.DebitorPost recordDebitor2 = new Utilities.DebitorPost();
                                    // Built for every customer line that reaches this point,
                                    // opening journal or not.
                                    recordDebitor2.company = _company;
                                    recordDebitor2.dato = _dato;
                                    recordDebitor2.bilagsnr = _bilagsnr;
                                    recordDebitor2.kontonr = _DKontoNr;
                                    recordDebitor2.tekst = _Tekst + " (D:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                    recordDebitor2.valuta = _Valuta;
                                    recordDebitor2.kurs = _Kurs;
                                    recordDebitor2.dim = _Dim;
                                    // Gross amounts with the line's sign, and VAT in both
                                    // currencies whatever the post type. Unlike the collective
                                    // entry, the VAT here is not cleared for other post types.
                                    recordDebitor2.belobrv = I_BelobRV;
                                    recordDebitor2.belobval = _Belob;
                                    recordDebitor2.momsbelobrv = I_MomsRV;
                                    recordDebitor2.momsbelobval = _Moms;
                                    // bilagstype is the transtype argument, the same value as
                                    // PostType on the finance entries.
                                    recordDebitor2.bilagstype = transtype;
                                    // The journal line id links the ledger entry to its settlement
                                    // line.
                                    recordDebitor2.udligningsid = _kladde_id;
                                    recordDebitor2.closed = false;
                                    // The same transaction number as the finance entries of this
                                    // voucher.
                                    recordDebitor2.TransAkt = _transAktNo;
                                    recordDebitor2.MomsKode = _temp_momskode;
                                    recordDebitor2.unique_guid = _unique_guid;
                                    recordDebitor2.AppUsers_id = GlobalVar._CurrentUserId;
                                    // Due date from the line, after the round-trip parse above.
                                    recordDebitor2.forfaldsdato = _due_date;
                                    recordDebitor2.proj_hvd_id = _proj_hvd_id;
                                    recordDebitor2.art_id = _art_id;
                                    recordDebitor2.employee_id = _employee_id;
                                    // Takes the doc type set by this line's invoice or credit
                                    // note branch, or 0 (see its declaration).
                                    recordDebitor2.doc_type = _doc_type;
                                    // One customer ledger entry per customer line, saved after all
                                    // finance entries.
                                    records_bookings_debitor.Add(recordDebitor2);

                                    //Modkontering post på finansiel postering
                                    if (_mtype == "Finans")
                                    {

                                        // Customer offset, made only with MType Finans and a
                                        // non-empty Mkonto. It is made on opening journals too,
                                        // where no collective entry exists.
                                        if (_Mkonto != "")
                                        {
                                            // The customer offset posts the negated net, or the
                                            // negated gross when there is no net and no VAT entry. The
                                            // collective entry and the VAT entry already carry the
                                            // gross amount and the VAT. There is no separate
                                            // currency conversion for the offset account.
                                            recordFinans = new Utilities.FinanceTransActions();
                                            // Company, date and voucher as on the other entries,
                                            // so the offset belongs to the same voucher.
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            // The offset goes straight to Mkonto. No lookup in the
                                            // finance account list is made here.
                                            recordFinans.KontoNr = _Mkonto;
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.Dim = _Dim;
                                            // Example: net 1192.80 gives -1192.80, so +1491.00 -
                                            // 298.20 - 1192.80 = 0.
                                            recordFinans.BelobRV = (_Netto != 0 || (process_debitor_moms && _Moms != 0)) ? I_NettoRV * -1 : I_BelobRV * -1;
                                            // Example with net 0, no VAT entry and gross 500.00:
                                            // the offset is -500.00. With a net, the offset holds
                                            // the negated net in both currencies.
                                            recordFinans.BelobVAL = (_Netto != 0 || (process_debitor_moms && _Moms != 0)) ? _Netto * -1 : _Belob * -1;
                                            // VAT fields carry the negated VAT. The default case
                                            // below clears them for post types other than the four
                                            // listed.
                                            recordFinans.MomsbelobRV = I_MomsRV * -1;
                                            recordFinans.MomsbelobVAL = _Moms * -1;
                                            // The text uses D: and the customer number, although
                                            // the entry is on the offset account.
                                            recordFinans.Tekst = _Tekst + " (D:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                            switch (_line_post_type)
                                            {
                                                case "invoice":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                    break;
                                                case "deposit":
                                                    break;
                                                case "payout":
                                                    break;
                                                case "credit note":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                    break;
                                                default:
                                                    recordFinans.MomsbelobRV = 0;
                                                    recordFinans.MomsbelobVAL = 0;
                                                    break;
                                            }

                                            // The assignment is inside a try. If it throws, an
                                            // empty external voucher number is stored instead.
                                            try
                                            {
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            }
                                            catch
                                            {
                                                recordFinans.EksterntBilagsNr = "";
                                            }
                                            // The same VAT code, guid, user and ids as the other
                                            // records of the line.
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;
                                            // This is the last finance entry of a customer line.
                                            records_bookings_finance.Add(recordFinans);
                                        }
                                    }
                                }
                                #endregion

                                //KREDITOR POST
                                #region BOGFØR KREDITORPOST
                                if (_dtype == "Kreditor")
                                {
                                    // Read but not used below. Supplier VAT is decided by
                                    // line_post_type, as for customers.
                                    string _creditor_type = "";
                                    _creditor_type = _MomsKode;
                                    if (_creditor_type.Length > 0)
                                        _creditor_type = _creditor_type.Substring(0, 1);

                                    // Same -1 convention for no group as on the customer side.
                                    int _creditor_group = -1;
                                    string _finans_nr_creditor = "";
                                    if (!(GlobalVar.kreditor_list_to_book == null))
                                    {
                                        // An empty supplier list fails the first Kreditor line in
                                        // the else branch below.
                                        if (GlobalVar.kreditor_list_to_book.Count() > 0)
                                        {
                                            // Supplier numbers are matched on KreditorNr, ignoring
                                            // case. The first match wins.
                                            Landaro.Utilities.Enities.creditor_class.creditor dsCre = GlobalVar.kreditor_list_to_book.FirstOrDefault(x => x.KreditorNr.Equals(_DKontoNr, StringComparison.OrdinalIgnoreCase));
                                            if (dsCre != null)
                                            {
                                                // Null or negative group counts as "no group".
                                                _creditor_group = dsCre.Gruppe == null ? -1 : dsCre.Gruppe.Value < 0 ? -1 : dsCre.Gruppe.Value;

                                                // Group 0 counts as valid and is looked up.
                                                if (!(_creditor_group < 0))
                                                {
                                                    // A null supplier group list throws here. The outer
                                                    // catch handles it.
                                                    if (GlobalVar.kreditor_group_list_to_book.Count() > 0)
                                                    {
                                                        // The group is matched on GruppeNr. An empty
                                                        // SamleFinansNr falls back to the error account
                                                        // without a message.
                                                        Landaro.Utilities.Enities.creditor_class.creditor_group dsCreGroup = GlobalVar.kreditor_group_list_to_book.FirstOrDefault(x => x.GruppeNr == _creditor_group);
                                                        if (dsCreGroup != null)
                                                            _finans_nr_creditor = dsCreGroup.SamleFinansNr != "" ? dsCreGroup.SamleFinansNr : _faste_finans_nr_fejl_konto;
                                                        else
                                                        {
                                                            // The group number is not in the list: a warning and
                                                            // the error account. The posting continues.
                                                            msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (kreditor) ingen kreditorgrupper fundet!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                            _finans_nr_creditor = _faste_finans_nr_fejl_konto;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (kreditor) ingen kreditorgrupper fundet!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                        _finans_nr_creditor = _faste_finans_nr_fejl_konto;
                                                    }
                                                }
                                                else
                                                {
                                                    // Supplier without a group: a warning naming the
                                                    // supplier, and the entry goes on the error account.
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Samlekonto (kreditor) kreditorgruupe magler på konto " + _DKontoNr + "!!" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    _finans_nr_creditor = _faste_finans_nr_fejl_konto;
                                                }
                                            }
                                            else
                                            {
                                                // An unknown supplier is a hard error that ends the
                                                // conversion, like an unknown customer.
                                                error_msg.Add("Kreditorfejl: Kreditornr. " + _DKontoNr + " findes ikke!!");
                                                ok_action = false;
                                                // This break leaves the loop over journal lines.
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // Empty supplier list: the first Kreditor line fails
                                            // and ends the loop.
                                            error_msg.Add("Kreditorfejl: ingen kreditorer oprette i Landaro Business+!!");
                                            ok_action = false;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // A null list, from an empty supplier table at setup,
                                        // gives the same error.
                                        error_msg.Add("Kreditorfejl: ingen kreditorer oprette i Landaro Business+!!");
                                        ok_action = false;
                                        break;

                                    }

                                    // Stays false on opening journals, so opening supplier lines
                                    // get no VAT entry.
                                    bool  process_creditor_moms  = false;
                                    //Overfør finans post til temakonto og let Kreditor af på temakontoen
                                    if (_opening_finance_journal == false)
                                    {
                                        // Reads the settlement line for this journal line through
                                        // the shared connection.
                                        DataTable DT_udlign_kladde = DAL.db_udlign_func.get_udlign_kladde_by_line(_kladde_id, _posteringsliste_id, _db_conn.da);

                                        decimal belobRV_oprindelig_line = new decimal(0.00);
                                        decimal belobVal_oprindelig_line = new decimal(0.00);
                                        decimal belobRV_forskel = new decimal(0.00);

                                        // Same settlement lookup and sign alignment as on the
                                        // customer side.
                                        if (DT_udlign_kladde.Rows.Count == 1)
                                        {
                                            //Ingen beregning af valuta forskel for valuta = standard valuta
                                            if (_Valuta != GlobalVar.ActiveStdValuta && GlobalVar.ActiveStdValuta != "")
                                            {

                                                // Original base and foreign amounts from the
                                                // settlement row. An unparsable value becomes 0.
                                                decimal.TryParse(DT_udlign_kladde.Rows[0]["BelobRV"].ToString(), out belobRV_oprindelig_line);
                                                decimal.TryParse(DT_udlign_kladde.Rows[0]["BelobVAL"].ToString(), out belobVal_oprindelig_line);

                                                if (I_BelobRV < 0 && belobRV_oprindelig_line > 0)
                                                {
                                                    belobRV_oprindelig_line = belobRV_oprindelig_line * -1;
                                                    belobVal_oprindelig_line = belobVal_oprindelig_line * -1;
                                                }

                                                if (belobRV_oprindelig_line != I_BelobRV)
                                                {
                                                    belobRV_forskel = I_BelobRV - belobRV_oprindelig_line;
                                                }
                                            }
                                        }


                                        // Collective entry on the supplier group's account, with
                                        // the full gross amount.
                                        recordFinans = new Utilities.FinanceTransActions();
                                        recordFinans.Company = _company;
                                        recordFinans.Dato = _dato;
                                        recordFinans.BilagsNr = _bilagsnr;
                                        recordFinans.KontoNr = _finans_nr_creditor;
                                        recordFinans.Valuta = _Valuta;
                                        recordFinans.Kurs = _Kurs;
                                        recordFinans.TransAkt = _transAktNo;
                                        recordFinans.PostType = transtype;
                                        recordFinans.PosteringsListeNr = posteringslistenr;
                                        recordFinans.Dim = _Dim;
                                        recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                        recordFinans.MomsKode = _temp_momskode;
                                        recordFinans.unique_guid = _unique_guid;
                                        recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                        recordFinans.line_post_type = _line_post_type;
                                        recordFinans.proj_hvd_id = _proj_hvd_id;
                                        recordFinans.art_id = _art_id;
                                        recordFinans.employee_id = _employee_id;
                                        // Gross in both currencies, with the line's sign.
                                        recordFinans.BelobRV = I_BelobRV;
                                        recordFinans.BelobVAL = _Belob;
                                        // VAT fields stay only for the post types kept in the
                                        // switch below.
                                        recordFinans.MomsbelobRV = I_MomsRV;
                                        recordFinans.MomsbelobVAL = _Moms;
                                        // The text gets K: and the supplier number plus the
                                        // voucher, e.g. Goods (K:3001 B:18).
                                        recordFinans.Tekst = _Tekst + " (K:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                        // Reset, so only this line's post type can turn the VAT
                                        // entry on.
                                        process_creditor_moms = false;
                                        // Same doc-type rules as for customers. Only invoice and
                                        // credit note post input VAT.
                                        switch (_line_post_type)
                                        {
                                            // Example: a supplier invoice sets doc type Invoice
                                            // here and on the supplier ledger entry, and makes an
                                            // input-VAT entry if Moms is nonzero.
                                            case "invoice":
                                                recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                _doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                process_creditor_moms = true;
                                                break;
                                            case "deposit":
                                                break;
                                            case "payout":
                                                break;
                                            case "credit note":
                                                recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                _doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                process_creditor_moms = true;
                                                break;
                                            // An unknown or empty post type records no VAT on the
                                            // collective entry and makes no VAT entry.
                                            default:
                                                recordFinans.MomsbelobRV = 0;
                                                recordFinans.MomsbelobVAL = 0;
                                                break;
                                        }
                                        // Stored before the VAT entry and the offset of the same
                                        // line.
                                        records_bookings_finance.Add(recordFinans);
                                    }

                                    // Only invoice and credit note lines from a non-opening
                                    // journal reach this block.
                                    if (process_creditor_moms == true)
                                    {

                                        //Opret indgående momspost adfra indgående konto
                                        if (_Moms != 0)
                                        {
                                            // A new instance, so the collective entry already in
                                            // the list is left unchanged.
                                            recordFinans = new Utilities.FinanceTransActions();

                                            //Find valuta på momskonto
                                            if (_Valuta == "")
                                                _Valuta = GlobalVar.ActiveStdValuta;

                                            // Supplier VAT goes to the input-VAT account for the
                                            // line's currency. It is negated against the
                                            // collective entry.
                                            Landaro.Utilities.Enities.kont_sale.KONTMOMS XRMk = GlobalVar.momskont_list_to_book.FirstOrDefault(x => x.Valuta.Equals(_Valuta, StringComparison.OrdinalIgnoreCase));
                                            // No VAT row for the currency: a warning, the error
                                            // account, and the posting continues.
                                            if (XRMk == null)
                                            {
                                                msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (indgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                            }
                                            else
                                            {
                                                // Null gives a warning; an empty account number
                                                // falls back silently.
                                                if (XRMk.IndgåendeFinansNr != null)
                                                    recordFinans.KontoNr = XRMk.IndgåendeFinansNr != "" ? XRMk.IndgåendeFinansNr : _faste_finans_nr_fejl_konto;
                                                else
                                                {
                                                    msg_to_user.Add("Linjenr.: " + cnt + " Momskonto (indgående) findes ikke" + '\n' + '\n' + "Fejlkonto benyttet i denne bogføring!!");
                                                    recordFinans.KontoNr = _faste_finans_nr_fejl_konto;
                                                }
                                            }

                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.Dim = _Dim;
                                            recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;
                                            // Negated VAT. Example: a supplier invoice with gross
                                            // 1250.00 and VAT 250.00 gives +1250.00 on the
                                            // collective account and -250.00 here.
                                            recordFinans.BelobRV = I_MomsRV * -1;
                                            recordFinans.BelobVAL = _Moms * -1;
                                            recordFinans.MomsbelobRV = 0;
                                            recordFinans.MomsbelobVAL = 0;
                                            // Same K: text as the collective entry of the line.
                                            recordFinans.Tekst = _Tekst + " (K:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                            switch (_line_post_type)
                                            {
                                                case "invoice":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                    break;
                                                case "deposit":
                                                    break;
                                                case "payout":
                                                    break;
                                                case "credit note":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                    break;
                                                default:
                                                    recordFinans.MomsbelobRV = 0;
                                                    recordFinans.MomsbelobVAL = 0;
                                                    break;
                                            }
                                            // The input-VAT entry is stored after the collective
                                            // entry.
                                            records_bookings_finance.Add(recordFinans);
                                        }
                                    }
                                    // The supplier ledger entry is always made and starts open.
                                    // The external voucher number is stored as the supplier's own
                                    // voucher number.
                                    Landaro.Utilities.KreditorPost recordKreditor2 = new Utilities.KreditorPost();
                                    // Supplier ledger entry, built for every supplier line that
                                    // gets this far, opening journal or not.
                                    recordKreditor2.company = _company;
                                    recordKreditor2.dato = _dato;
                                    recordKreditor2.bilagsnr = _bilagsnr;
                                    recordKreditor2.kontonr = _DKontoNr;
                                    recordKreditor2.tekst = _Tekst + " (K:" + _DKontoNr + " B:" + _bilagsnr + ")";
                                    recordKreditor2.valuta = _Valuta;
                                    recordKreditor2.kurs = _Kurs;
                                    recordKreditor2.dim = _Dim;
                                    // Gross amounts and VAT in both currencies, whatever the post
                                    // type.
                                    recordKreditor2.belobrv = I_BelobRV;
                                    recordKreditor2.belobval = _Belob;
                                    recordKreditor2.momsbelobrv = I_MomsRV;
                                    recordKreditor2.momsbelobval = _Moms;
                                    // bilagstype is the transtype argument.
                                    recordKreditor2.bilagstype = transtype;
                                    // The line id is used as the settlement id, as on the customer
                                    // side.
                                    recordKreditor2.udligningsid = _kladde_id;
                                    try
                                    {
                                        // Stored as krebilagsnr inside a try. If the assignment
                                        // throws, an empty string is stored.
                                        recordKreditor2.krebilagsnr = _Eksternt_BilagsNr;
                                    }
                                    catch
                                    {
                                        recordKreditor2.krebilagsnr = "";
                                    }
                                    // Starts open, like the customer entry.
                                    recordKreditor2.closed = false;
                                    recordKreditor2.TransAkt = _transAktNo;
                                    recordKreditor2.MomsKode = _temp_momskode;
                                    recordKreditor2.unique_guid = _unique_guid;
                                    recordKreditor2.AppUsers_id = GlobalVar._CurrentUserId;
                                    // Due date from the line after the round-trip parse.
                                    recordKreditor2.forfaldsdato = _due_date;
                                    recordKreditor2.proj_hvd_id = _proj_hvd_id;
                                    recordKreditor2.art_id = _art_id;
                                    recordKreditor2.employee_id = _employee_id;
                                    // The doc type set by this line's invoice or credit note
                                    // branch, otherwise 0.
                                    recordKreditor2.doc_type = _doc_type;
                                    // One supplier ledger entry per supplier line, saved last in
                                    // the save step.
                                    records_bookings_kreditor.Add(recordKreditor2);

                                    //Modkontering post på finansiel postering
                                    if (_mtype == "Finans")
                                    {

                                        // Supplier offset, also made on opening journals, where no
                                        // collective entry exists.
                                        if (_Mkonto != "")
                                        {
                                            // The supplier offset posts the negated net, mirroring
                                            // the customer branch.
                                            recordFinans = new Utilities.FinanceTransActions();
                                            // The offset uses the line's currency and rate. Mkonto
                                            // is not looked up in the finance account list.
                                            recordFinans.Company = _company;
                                            recordFinans.Dato = _dato;
                                            recordFinans.BilagsNr = _bilagsnr;
                                            recordFinans.KontoNr = _Mkonto;
                                            recordFinans.Valuta = _Valuta;
                                            recordFinans.Kurs = _Kurs;
                                            recordFinans.TransAkt = _transAktNo;
                                            recordFinans.PostType = transtype;
                                            recordFinans.PosteringsListeNr = posteringslistenr;
                                            recordFinans.Dim = _Dim;
                                            // Continuing the supplier invoice: a net of 1000.00
                                            // gives -1000.00, so 1250.00 - 250.00 - 1000.00 = 0.
                                            recordFinans.BelobRV = (_Netto != 0 || (process_creditor_moms && _Moms != 0)) ? I_NettoRV * -1 : I_BelobRV * -1;
                                            recordFinans.BelobVAL = (_Netto != 0 || (process_creditor_moms && _Moms != 0)) ? _Netto * -1 : _Belob * -1;
                                            // VAT fields are negated. The default case clears them
                                            // for other post types.
                                            recordFinans.MomsbelobRV = I_MomsRV * -1;
                                            recordFinans.MomsbelobVAL = _Moms * -1;
                                            // The text uses K: and the supplier number, although
                                            // the entry is on the offset account.
                                            recordFinans.Tekst = _Tekst + " (K:" + _DKontoNr + " B:" + _bilagsnr + ")";

                                            switch (_line_post_type)
                                            {
                                                case "invoice":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Invoice;
                                                    break;
                                                case "deposit":
                                                    break;
                                                case "payout":
                                                    break;
                                                case "credit note":
                                                    recordFinans.doc_type = (int)Utilities.enum_doc_type_finance_line.Credit_Memo;
                                                    break;
                                                default:
                                                    recordFinans.MomsbelobRV = 0;
                                                    recordFinans.MomsbelobVAL = 0;
                                                    break;
                                            }

                                            // The assignment is inside a try. If it throws, an
                                            // empty external voucher number is stored.
                                            try
                                            {
                                                recordFinans.EksterntBilagsNr = _Eksternt_BilagsNr;
                                            }
                                            catch
                                            {
                                                recordFinans.EksterntBilagsNr = "";
                                            }
                                            recordFinans.MomsKode = _temp_momskode;
                                            recordFinans.unique_guid = _unique_guid;
                                            recordFinans.AppUsers_id = GlobalVar._CurrentUserId;
                                            recordFinans.line_post_type = _line_post_type;
                                            recordFinans.proj_hvd_id = _proj_hvd_id;
                                            recordFinans.art_id = _art_id;
                                            recordFinans.employee_id = _employee_id;
                                            // This is the last finance entry of a supplier line.
                                            records_bookings_finance.Add(recordFinans);
                                        }


                                    }
                                }
                                #endregion
                            }

                            // Starts from the conversion result, so an unknown customer or
                            // supplier forces a rollback even if every insert succeeds.
                            bool ok_action_data = ok_action;
                            try
                            {
                                // All saves below belong to one tracked transaction: finance
                                // first, then customers, then suppliers.
                                StartTracking();

                                // The counter is reused to show save progress.
                                cnt = 0;

                                // Finance entries go first, in the order they were built.
                                foreach (Landaro.Utilities.FinanceTransActions recordTemp in records_bookings_finance)
                                {
                                    cnt++;
                                    // Shows current and total count while the finance entries are
                                    // inserted.
                                    _runWaitForm.settext1("Bogføring.. [ Finans data " + cnt.ToString() + "/" + records_bookings_finance.Count() + "].." + "");
                                    // The first failed insert stops that loop. The later loops
                                    // still run, but the result is rolled back.
                                    if (DAL.db_finance_poster_func.create_finance_transaction(recordTemp) == false)
                                    {
                                        // Once false, nothing in the save step can set it back to
                                        // true.
                                        ok_action_data = false;
                                        break;
                                    }
                                }

                                cnt = 0;
                                // Customer ledger entries are inserted after all finance entries.
                                foreach (Landaro.Utilities.DebitorPost recordTemp in records_bookings_debitor)
                                {
                                    cnt++;
                                    _runWaitForm.settext1("Bogføring.. [ Debitor data " + cnt.ToString() + "/" + records_bookings_debitor.Count() + "].." + "");
                                    // add_debitor_posts_TA reports success as a bool. The first
                                    // false stops this loop.
                                    if (DAL.db_debitorpost_func.add_debitor_posts_TA(recordTemp) == false)
                                    {
                                        ok_action_data = false;
                                        break;
                                    }
                                }

                                cnt = 0;
                                // Supplier ledger entries are inserted last.
                                foreach (Landaro.Utilities.KreditorPost recordTemp in records_bookings_kreditor)
                                {
                                    cnt++;
                                    _runWaitForm.settext1("Bogføring.. [ Kreditor data " + cnt.ToString() + "/" + records_bookings_kreditor.Count() + "].." + "");
                                    // The first false from add_kreditor_posts_TA stops this loop.
                                    if (DAL.db_creditorpost_func.add_kreditor_posts_TA(recordTemp) == false)
                                    {
                                        ok_action_data = false;
                                        break;
                                    }
                                }


                                // Commit only when every insert reported success. Otherwise the
                                // whole journal is rolled back, so no partial voucher stays in the
                                // ledger.
                                if (ok_action_data == true)
                                    CommitTransAction();
                                else
                                    RollBackTracking();

                                // The save result, which starts from the line conversion result,
                                // replaces ok_action.
                                ok_action = ok_action_data;
                            }
                            catch
                            {
                                // Any exception during the inserts rolls back. Unlike the outer
                                // catch, this one writes nothing to the error log, so the caller
                                // sees only false.
                                RollBackTracking();
                                ok_action_data = false;
                                ok_action = false;
                            }
                            // This message appears after both commit and rollback. The return
                            // value, not this text, tells the caller whether the posting
                            // succeeded.
                            _runWaitForm.settext1("Bogføring  [ 'ok' ]", 50);
                            // Closes the wait form on both the commit and the rollback path.
                            _runWaitForm.CloseWaitForm(200);
                            // Released here, so the form is gone before the method returns.
                            _runWaitForm.Dispose();
                        }
                        else
                        {
                            // No lines: an error, and the wait window opened above is closed and
                            // disposed.
                            error_msg.Add("Kassekladde fejl: Kassekladde indeholder ingen linjer!!");
                            ok_action = false;
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        //Return fejl        
                        ok_action = false;

                        // Strips "/", spaces and ":" from the timestamp so it can be used as a log
                        // file name.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Bookingfunc.cs book_ledger_journal (#book_ledger_journal)", ex, "");

                        // Closes the wait window on an exception as well, so it does not stay
                        // open.
                        _runWaitForm.settext1("Bogføring  [ 'Fejl' ]", 500);
                        // Same close and dispose as the success path.
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();
                    }
                }
            }
            // True only when setup passed, the journal had lines, every line converted without a
            // hard error, and every insert succeeded so the commit ran. Warnings in msg_to_user do
            // not affect it.
            return ok_action;

        }



    }
}
