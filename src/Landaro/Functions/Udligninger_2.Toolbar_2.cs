/*
 * Reacts to the settlement form's toolbar buttons. Each click opens one database connection, and
 * every lookup in that click shares its adapter. Settling reads the base and foreign balances from
 * the form and picks either a zero-balance path or one of the difference paths; a difference path
 * first books the difference through book_exchange_diff inside SqlTracking and commits it before
 * any settlement record is written. Each path that goes ahead then walks the grid rows marked
 * "=>", inserts one settlement record per row under the shared TransAkt held in _newTransAktId,
 * sums all records for that ledger entry, and closes or reopens the entry on the debtor or
 * creditor ledger. Undoing runs the other way round: it subtracts a run's amounts from each entry
 * before deleting the run's records, and a separate button undoes every settlement of the account.
 * When the form was opened from a cash journal, a further button writes the marks back to the
 * journal line and closes with DialogResult.OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using DiverseUtil;
using GlobalFormLib.GlobalFormLibCode;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using SplashScreen;
using ToolLib;

namespace Landaro.Functions
{
    public partial class Udligninger_2 : Form
    {
        /// <summary>
        /// Handles every toolbar button of the settlement form. Tool keys are lower-cased before
        /// the switch, so every case label must be written in lower case.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // One connection serves the whole click. Its adapter is passed to the account, rate
            // and booking lookups and it is disposed once the switch ends.
            using (db_conn _db = new db_conn())
            {
                // Keys with no case of their own, including "localmenu", reach an empty case. For
                // them the connection is only opened and disposed, and nothing else happens.
                switch (e.Tool.Key.ToLower())
                {
                    // Settles the marked lines. There are three paths: both balances are zero,
                    // only the base-currency balance is off, or both are off and are booked as a
                    // rounding difference.
                    case "udforudligning":
                        // This try wraps the whole settlement run. An exception anywhere in it,
                        // such as a failed (decimal) cast on a grid cell or a failed Enum.Parse,
                        // is logged in the catch at the end of the case, and execution goes on to
                        // the break. That outer catch shows the user no message and undoes no
                        // settlement records already inserted.
                        try
                        {
                            // Unparsable text counts as zero lines. Settling needs at least two
                            // marked lines, so one line or none does nothing and shows no message.
                            int intLineCount = 0; int.TryParse(tbLineCount.Text, out intLineCount);
                            // The threshold is checked against the number in the text box only.
                            // The loops below select rows by their "=>" mark on their own and
                            // never compare that count with the number of marked rows they find.
                            if (intLineCount > 1)
                            {
                                // This state is passed to book_exchange_diff, so each path must
                                // set it before it books anything.
                                book_diff_type state = book_diff_type.DiffNone;

                                // Both balances are taken from the form's text boxes, not summed
                                // from the grid. The choice of path therefore rests on what the
                                // form last displayed for the marked lines.
                                decimal balanceRV = 0.00M; decimal balanceVAL = 0.00M;

                                // Text that fails to parse leaves the balance at 0, which sends
                                // the click down the plain-settlement path.
                                decimal.TryParse(tbBelobTilUdligningRV.Text, out balanceRV); decimal.TryParse(tbBelobTilUdligningVAL.Text, out balanceVAL);

                                // The lines cancel out in both base and foreign currency, so no
                                // difference is booked and settlement records are written
                                // directly.
                                if (balanceRV == 0.0M && balanceVAL == 0.0M)
                                {
                                    // This path never calls book_exchange_diff, so the value set
                                    // here is not read anywhere further down this branch.
                                    state = book_diff_type.DiffNone;

                                    // There is no SqlTracking around this loop. Each marked row is
                                    // inserted and its entry updated before the next row is
                                    // handled, so an exception part-way leaves the earlier rows
                                    // settled and the later ones untouched.
                                    foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                    {
                                        // Only rows marked "=>" take part in the settlement. All
                                        // other rows in the grid are skipped.
                                        if (row.Cells["LineMark"].Value.ToString() == "=>")
                                        {
                                            // -1 means no transaction id has been drawn yet. The
                                            // first marked line draws one and every later line
                                            // reuses it, so one run shares a single TransAkt.
                                            // Undoing the settlement later deletes by that shared
                                            // id.
                                            if (_newTransAktId == -1)
                                            {
                                                // _newTransAktId is a form field, not a local, so
                                                // its value outlives this loop. Nothing in this
                                                // handler sets it back to -1.
                                                _newTransAktId = GlobalFunctions.Get_Next_TransAkt();
                                            }

                                            // The record is built in a UdlignPost and then copied
                                            // field by field into a DataRow. After the copy, the
                                            // object is used only for its postRef, in the sum
                                            // lookup and the close calls.
                                            UdlignPost faUdlignPost = new UdlignPost();

                                            // Stamping the active company scopes the record to the
                                            // company currently open in the program.
                                            faUdlignPost.company = GlobalVar.ActiveId;
                                            // The enum's integer value separates debtor from
                                            // creditor settlements. The same value is passed to
                                            // GetUdligningerByPostRef below, so the sums only
                                            // include records of this ledger type.
                                            faUdlignPost.postType = (int)_UdligningsType;
                                            // The account number is read from each row's own
                                            // KontoNr cell, not from the form-level _KontoNummer.
                                            faUdlignPost.kontoNr = row.Cells["KontoNr"].Value.ToString();
                                            faUdlignPost.transAkt = _newTransAktId;
                                            // The record's date is the moment of settling, not the
                                            // date of the ledger entry being settled.
                                            faUdlignPost.dato = DateTime.Now;
                                            // The amounts recorded are the per-line amounts to
                                            // settle from the UdlignBelob columns, not the entry's
                                            // full amounts. A direct (decimal) cast throws if the
                                            // cell holds DBNull or a value of another type.
                                            faUdlignPost.belobrv = (decimal)row.Cells["UdlignBelobRV"].Value;
                                            faUdlignPost.belobval = (decimal)row.Cells["UdlignBelobVAL"].Value;
                                            // New settlement records are always created as not
                                            // cancelled. The undo cases below delete records
                                            // rather than flipping this flag.
                                            faUdlignPost.ophaevet = false;
                                            // The grid row's id is the ledger entry id. It links
                                            // the settlement record back to the entry it settles.
                                            faUdlignPost.postRef = Convert.ToInt64(row.Cells["id"].Value.ToString());

                                            // NewRow takes its schema from _dtUdligninger_2, so
                                            // every column name assigned below must exist in that
                                            // table, or the indexer throws.
                                            DataRow r = _dtUdligninger_2.NewRow();
                                            r["Company"] = faUdlignPost.company;
                                            r["PostType"] = faUdlignPost.postType;
                                            r["KontoNr"] = faUdlignPost.kontoNr;
                                            r["TransAkt"] = faUdlignPost.transAkt;
                                            r["Dato"] = faUdlignPost.dato;
                                            r["BelobRV"] = faUdlignPost.belobrv;
                                            r["BelobVAL"] = faUdlignPost.belobval;
                                            r["Ophaevet"] = faUdlignPost.ophaevet;
                                            r["PostRef"] = faUdlignPost.postRef;
                                            // The new row is added and accepted first, because
                                            // DoInsert is given the last row index and inserts
                                            // that row.
                                            _dtUdligninger_2.Rows.Add(r);
                                            _dtUdligninger_2.AcceptChanges();

                                            // The arguments 1 and true are passed unchanged on
                                            // every settlement path. The return value is treated
                                            // as the new database id, and zero or below counts as
                                            // a failed insert.
                                            int _newId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);
                                            
                                            // The ledger entry is only updated when the insert
                                            // returned a positive id. Otherwise the grid line is
                                            // skipped and the entry stays untouched.
                                            if (_newId > 0)
                                            {
                                                // The database id is written back and accepted
                                                // again, so the in-memory row matches the stored one
                                                // and is not seen as a pending change.
                                                _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = _newId;
                                                _dtUdligninger_2.AcceptChanges();

                                                // Rette i kartoteket posten også.
                                                DataTable sumUdlignedePoster = DBUdlignFunc.GetUdligningerByPostRef(faUdlignPost.postRef, (int)_UdligningsType);

                                                // Both sums start at zero. Example: for a first
                                                // partial settlement of 600.00 on a 1,000.00 entry,
                                                // the lookup returns that one record, so the RV sum
                                                // becomes 600.00 and the entry stays open.
                                                decimal sumUdlignetBelobRV = 0.00M;
                                                decimal sumUdlignetBelobVAL = 0.00M;

                                                // With no settlement rows found, both sums stay 0,
                                                // and the entry can only close if its own amounts
                                                // are 0.
                                                if (sumUdlignedePoster.Rows.Count > 0)
                                                {
                                                    // The sums include the record inserted just above,
                                                    // so they are the total settled on this entry across
                                                    // all runs so far.
                                                    sumUdlignetBelobRV = SumUdlignetPostId("BelobRV", sumUdlignedePoster);
                                                    // Both sums come from the same lookup table, so the
                                                    // RV and VAL totals always cover the same set of
                                                    // settlement records.
                                                    sumUdlignetBelobVAL = SumUdlignetPostId("BelobVAL", sumUdlignedePoster);

                                                }

                                                // The entry's full amounts come from the grid row as
                                                // the last GetData loaded it, not from a fresh
                                                // database read. An entry changed elsewhere since
                                                // that load is compared against the older values.
                                                decimal belobRVKart = (decimal)row.Cells["BelobRV"].Value;
                                                decimal belobVALKart = (decimal)row.Cells["BelobVAL"].Value;
                                                decimal udlignetBelobRVKart = (decimal)row.Cells["UdlignetBelobRV"].Value;

                                                // The entry closes only when the settled totals
                                                // equal its amounts exactly in both base and foreign
                                                // currency. Example: amount 1,000.00 and settled
                                                // 600.00 plus 400.00 gives 1,000.00, so it closes.
                                                // Any gap of 0.01 leaves it open.
                                                if (sumUdlignetBelobRV == belobRVKart && sumUdlignetBelobVAL == belobVALKart)
                                                {
                                                    // Closed
                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                    {
                                                        // When closing, the entry's full base amount is
                                                        // passed as its settled amount.
                                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                        {
                                                            // Intet yderligere!
                                                        }
                                                    }
                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                    {
                                                        // Mirrors the debtor call on the creditor ledger.
                                                        // The postRef goes through a string to
                                                        // Convert.ToInt32, which throws an OverflowException
                                                        // for an id above Int32.MaxValue.
                                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                        {
                                                            // Intet yderligere!
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Open
                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                    {
                                                        // An entry that stays open is given the settled
                                                        // total in base currency.
                                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                        {
                                                            // Intet yderligere!
                                                        }
                                                    }
                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                    {
                                                        // The false flag keeps the entry open and stores the
                                                        // running base-currency total settled so far, for
                                                        // example 600.00 on a 1,000.00 entry. The
                                                        // foreign-currency total is not passed.
                                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                        {
                                                            // Intet yderligere!
                                                        }
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }

                                    // The success message comes once, after the loop. It is shown
                                    // even when some inserts returned no id and their lines were
                                    // skipped.
                                    MessageBox.Show("Udligning udført!", "www.landaro.dk", MessageBoxButtons.OK,  MessageBoxIcon.Asterisk);

                                    // Every branch that changes data ends with this same reset
                                    // followed by a reload, so the grid matches the database
                                    // again.
                                    NulstilUdligninger_2();

                                    // The radio group's value must be the text of a list_status
                                    // member, or Enum.Parse throws. Here that exception would
                                    // reach the outer catch after all records of the run are
                                    // already written.
                                    post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                    // Every reload in this handler passes 0 as the first argument
                                    // and only varies the status.
                                    GetData(0, post_status);
                                }
                                else if (balanceRV != 0.00M && balanceVAL == 0.00M && _valutaFraKartotek != GlobalVar.ActiveStdValuta)
                                {
                                    // This branch is reached only when the account's currency
                                    // differs from the company's standard currency. A base-only
                                    // difference in the standard currency falls through to the
                                    // final else and is refused.
                                    state = book_diff_type.DiffRVDifferent;

                                    // 1 Diff på RV
                                    // 2 Check om linjer er valuta baseret
                                    // 3 Check om fejlkonto er oprettet
                                    // 4 Fremkald afrundings/cursdiff på fremkaldt beløb 

                                    string valuta = "";
                                    // Starts as true and is only cleared when a marked line's
                                    // currency differs from the first marked line's currency.
                                    bool samme_valuta = true;

                                    // This scan visits every row without breaking, unlike the scan
                                    // in the rate-checking branch. The result is the same either
                                    // way, because samme_valuta is never set back to true.
                                    foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                    {
                                        if (row.Cells["LineMark"].Value.ToString() == "=>")
                                        {
                                            // Currencies are compared as the cell text, so codes
                                            // that differ only in case or surrounding spaces count
                                            // as different currencies.
                                            string row_valuta = row.Cells["Valuta"].Value.ToString();
                                            // The first marked line sets the reference currency
                                            // that all others are compared with.
                                            if (valuta == "")
                                                valuta = row_valuta;

                                            // Example: marked lines in EUR, EUR and USD set valuta
                                            // to EUR on the first line and clear samme_valuta on
                                            // the third.
                                            if (valuta != row_valuta)
                                                samme_valuta = false;
                                        }
                                    }

                                    // Lines in mixed currencies cannot share one difference
                                    // booking. The run stops here and nothing is written.
                                    if (!samme_valuta)
                                    {
                                        // Only the warning is shown. The marks and the list are
                                        // left as they were, so the user can change the selection
                                        // and try again.
                                        MessageBoxLandaroUtil.Show("Advarsel!", "De markerede linjer har forskellige valuta!\nDette er ikke tilladt, kørsel afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    }
                                    else if (samme_valuta)
                                    {

                                        // OK hent udligningskonto
                                        string errorAcc = db_finance_accounts_func.get_error_account(_db.da);

                                        // The collect account is chosen further down by ledger
                                        // type and account group, with the error account as the
                                        // fallback.
                                        string credorAcc = "";
                                        decimal actualRate = 0.00M;

                                        // An error account is required on every difference path,
                                        // because it is the fallback for both the rounding account
                                        // and the collect account.
                                        if (string.IsNullOrEmpty(errorAcc))
                                        {
                                            // A missing error account stops the run here. Nothing
                                            // is booked and no settlement record is written.
                                            MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af fejlkonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                        else if (!string.IsNullOrEmpty(errorAcc))
                                        {
                                            // Read only after the error account is known, because
                                            // that account is the substitute when no rounding
                                            // account is set up.
                                            string roundingAcc = db_finance_accounts_func.get_rounding_account(_db.da);
                                            // Both flags start false, so the booking block below
                                            // only runs when one of the two branches that follow
                                            // sets useRoundingAccount.
                                            bool useRoundingAccount = false;
                                            bool confirmed = false;

                                            if (string.IsNullOrEmpty(roundingAcc))
                                            {
                                                // With no rounding account configured, the user may
                                                // choose to book on the error account instead.
                                                // Declining ends the run without writing anything.
                                                if (MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af afrundningskonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Afrundningskonto!\nHvis du fortsætter, vil der blive bogført på fejlkonto! (" + errorAcc + ")\n\nVil du fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                                {
                                                    // confirmed marks that the error account was used.
                                                    // It only switches the final message to the variant
                                                    // with the "OBS" warning.
                                                    confirmed = true;
                                                    // useRoundingAccount is the gate for the booking
                                                    // block below.
                                                    useRoundingAccount = true;

                                                    // From here on roundingAcc holds the error account,
                                                    // so the success message names the error account as
                                                    // the account that was booked.
                                                    roundingAcc = errorAcc;
                                                }
                                                else
                                                {
                                                    // With both flags false the booking block is skipped
                                                    // and the click ends with no further message.
                                                    confirmed = false;
                                                    useRoundingAccount = false;
                                                }
                                            }
                                            else
                                            {
                                                // A rounding account is configured, so it is used
                                                // without asking, and the normal message is shown.
                                                confirmed = false;
                                                useRoundingAccount = true;
                                            }

                                            // The whole booking and settlement runs only under
                                            // this flag. A declined prompt leaves the data
                                            // untouched.
                                            if (useRoundingAccount)
                                            {
                                                // Starts at 0, so a new voucher number is always
                                                // drawn from the "Bilagsnr"/"Finans" number series
                                                // below.
                                                int _runningNextBilagsnr = 0;

                                                // The whole base-currency balance of the marked
                                                // lines, sign included, is the difference to book.
                                                decimal amount_RV = balanceRV;

                                                // This "#" text is kept only when the ledger type is
                                                // neither debtor nor creditor. Both branches below
                                                // replace it with a "D:" or "K:" text.
                                                String benaevnelse = "Kursdiff.udl (#:" + _KontoNummer + " N:" + _navnFraKartotek + ")";

                                                // A zero difference books nothing. Together with the
                                                // outer condition, this path always has a non-zero
                                                // amount here.
                                                if (amount_RV != 0.00M)
                                                {
                                                    // Debtor is only a default. The branches below set
                                                    // the type from _UdligningsType before the booking
                                                    // call.
                                                    book_exchange_diff_type bookType = book_exchange_diff_type.Debtor;

                                                    actualRate = db_currency_func.get_currency_rate(_valutaFraKartotek, _db.da);

                                                    // 5 Post closing entry (#: input rv value - only post if <> 0.00 !)
                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                    {
                                                        // Tells book_exchange_diff which ledger the
                                                        // difference belongs to.
                                                        bookType = book_exchange_diff_type.Debtor;
                                                        benaevnelse = "Kursdiff.udl (D:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                        // A group of 0 or more selects the collect account
                                                        // by customer group. A negative group falls back to
                                                        // looking it up by account number.
                                                        if (_gruppeFraKartotek >= 0)
                                                            credorAcc = db_accounting_func.get_debtor_collect_account(_gruppeFraKartotek, _db.da);
                                                        else
                                                            credorAcc = db_accounting_func.get_debtor_collect_account(_KontoNummer, _db.da);


                                                        // With no debtor collect account found, the error
                                                        // account is used and the error-account warning is
                                                        // shown at the end.
                                                        if (string.IsNullOrEmpty(credorAcc))
                                                        {
                                                            credorAcc = errorAcc;
                                                            confirmed = true;
                                                        }
                                                    }
                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                    {
                                                        // The creditor branch sets its own type and booking
                                                        // text and looks up the creditor collect account in
                                                        // the same two ways as the debtor branch.
                                                        bookType = book_exchange_diff_type.Creditor;
                                                        benaevnelse = "Kursdiff.udl (K:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                        // The group test matches the debtor branch: 0 or
                                                        // more looks up by group, a negative group looks up
                                                        // by account number.
                                                        if (_gruppeFraKartotek >= 0)
                                                            credorAcc = db_accounting_func.get_creditor_collect_account(_gruppeFraKartotek, _db.da);
                                                        else
                                                            credorAcc = db_accounting_func.get_creditor_collect_account(_KontoNummer, _db.da);


                                                        // The creditor branch also falls back to the error
                                                        // account here, but it does not set confirmed.
                                                        if (string.IsNullOrEmpty(credorAcc))
                                                        {
                                                            credorAcc = errorAcc;
                                                        }
                                                    }

                                                    // The difference booking runs inside SqlTracking. It
                                                    // is committed only when book_exchange_diff reports
                                                    // success. Otherwise, or on any exception, it is
                                                    // rolled back.
                                                    SqlTracking.StartTracking();

                                                    // Tracking starts just before this try, so any
                                                    // exception inside it reaches the catch below, which
                                                    // rolls the tracking back.
                                                    try
                                                    {
                                                        // _guid is passed by reference to
                                                        // book_exchange_diff.
                                                        string _guid = "";

                                                        // The voucher number comes from the "Bilagsnr"
                                                        // series of the "Finans" area and is drawn before
                                                        // the booking call that uses it.
                                                        if (_runningNextBilagsnr <= 0)
                                                            _runningNextBilagsnr = GlobalFunctions.NummerSerie_Next_No_TA("Bilagsnr", "Finans");

                                                        // Nothing is booked when the number series returns
                                                        // no positive number.
                                                        if (_runningNextBilagsnr > 0)
                                                        {
                                                            // On this path the base-currency difference is
                                                            // passed as both of the two amounts.
                                                            if (GlobalFunctionsFunc.book_exchange_diff(_runningNextBilagsnr, amount_RV, amount_RV, bookType, ref _guid, _KontoNummer, benaevnelse, _valutaFraKartotek, credorAcc, roundingAcc, state, _db.da))
                                                            {
                                                                // 6 Update the 'luppers' post-value

                                                                SqlTracking.CommitTransAction();

                                                                // Same per-line settlement as the zero-balance path.
                                                                // It runs only after the difference has been booked.
                                                                foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                                                {
                                                                    // The same "=>" mark selects the rows to settle here
                                                                    // as in the zero-balance path.
                                                                    if (row.Cells["LineMark"].Value.ToString() == "=>")
                                                                    {
                                                                        // As on the zero-balance path, the first marked line
                                                                        // draws the shared TransAkt and later lines reuse
                                                                        // it.
                                                                        if (_newTransAktId == -1)
                                                                        {
                                                                            _newTransAktId = GlobalFunctions.Get_Next_TransAkt();
                                                                        }

                                                                        // Each settlement record below is built exactly as
                                                                        // on the zero-balance path.
                                                                        UdlignPost faUdlignPost = new UdlignPost();

                                                                        faUdlignPost.company = GlobalVar.ActiveId;
                                                                        faUdlignPost.postType = (int)_UdligningsType;
                                                                        faUdlignPost.kontoNr = row.Cells["KontoNr"].Value.ToString();
                                                                        faUdlignPost.transAkt = _newTransAktId;
                                                                        faUdlignPost.dato = DateTime.Now;
                                                                        // The settlement records hold only each line's own
                                                                        // amounts from the grid. The difference booked above
                                                                        // is not added to any line's record.
                                                                        faUdlignPost.belobrv = (decimal)row.Cells["UdlignBelobRV"].Value;
                                                                        faUdlignPost.belobval = (decimal)row.Cells["UdlignBelobVAL"].Value;
                                                                        faUdlignPost.ophaevet = false;
                                                                        faUdlignPost.postRef = Convert.ToInt64(row.Cells["id"].Value.ToString());

                                                                        DataRow r = _dtUdligninger_2.NewRow();
                                                                        r["Company"] = faUdlignPost.company;
                                                                        r["PostType"] = faUdlignPost.postType;
                                                                        r["KontoNr"] = faUdlignPost.kontoNr;
                                                                        r["TransAkt"] = faUdlignPost.transAkt;
                                                                        r["Dato"] = faUdlignPost.dato;
                                                                        r["BelobRV"] = faUdlignPost.belobrv;
                                                                        r["BelobVAL"] = faUdlignPost.belobval;
                                                                        r["Ophaevet"] = faUdlignPost.ophaevet;
                                                                        r["PostRef"] = faUdlignPost.postRef;
                                                                        _dtUdligninger_2.Rows.Add(r);
                                                                        _dtUdligninger_2.AcceptChanges();

                                                                        int _newId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);
                                                                        
                                                                        if (_newId > 0)
                                                                        {
                                                                            _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = _newId;
                                                                            _dtUdligninger_2.AcceptChanges();

                                                                            // Rette i kartoteket posten også.
                                                                            DataTable sumUdlignedePoster = DBUdlignFunc.GetUdligningerByPostRef(faUdlignPost.postRef, (int)_UdligningsType);

                                                                            decimal sumUdlignetBelobRV = 0.00M;
                                                                            decimal sumUdlignetBelobVAL = 0.00M;

                                                                            // Lines with no settlement records found keep sums
                                                                            // of 0, as on the zero-balance path.
                                                                            if (sumUdlignedePoster.Rows.Count > 0)
                                                                            {
                                                                                sumUdlignetBelobRV = SumUdlignetPostId("BelobRV", sumUdlignedePoster);
                                                                                sumUdlignetBelobVAL = SumUdlignetPostId("BelobVAL", sumUdlignedePoster);

                                                                            }

                                                                            // As on the zero-balance path, the entry's amounts
                                                                            // come from the grid row, not from the database.
                                                                            decimal belobRVKart = (decimal)row.Cells["BelobRV"].Value;
                                                                            decimal belobVALKart = (decimal)row.Cells["BelobVAL"].Value;
                                                                            decimal udlignetBelobRVKart = (decimal)row.Cells["UdlignetBelobRV"].Value;

                                                                            // The booked difference is not part of any
                                                                            // settlement record, so an entry only closes here if
                                                                            // its recorded totals alone reach its amounts.
                                                                            if (sumUdlignetBelobRV == belobRVKart && sumUdlignetBelobVAL == belobVALKart)
                                                                            {
                                                                                // Closed
                                                                                if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                {
                                                                                    // Closing passes the entry's full base amount, as on
                                                                                    // the zero-balance path.
                                                                                    if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                    {
                                                                                        // Intet yderligere!
                                                                                    }
                                                                                }
                                                                                else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                {
                                                                                    // Creditor counterpart of the close call above.
                                                                                    if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                    {
                                                                                        // Intet yderligere!
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Open
                                                                                if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                {
                                                                                    // An entry left open gets the base-currency total
                                                                                    // settled so far.
                                                                                    if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                    {
                                                                                        // Intet yderligere!
                                                                                    }
                                                                                }
                                                                                else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                {
                                                                                    // Creditor counterpart of the call above that keeps
                                                                                    // the entry open.
                                                                                    if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                    {
                                                                                        // Intet yderligere!
                                                                                    }
                                                                                }

                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                if (!confirmed)
                                                                {
                                                                    // This message formats the amount with no decimals,
                                                                    // while the two rounding paths show two decimals.
                                                                    MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0") + ") er bogført på konto: [" + roundingAcc + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }
                                                                else if (confirmed)
                                                                {
                                                                    // confirmed is true here when the user accepted the
                                                                    // error account as the rounding account, or when the
                                                                    // debtor collect account fell back to the error
                                                                    // account.
                                                                    MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0") + ") er bogført på konto: [" + roundingAcc + "]" + "\n\n" + "OBS: Der er bogført på fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                }

                                                                // Clears the marks and reloads the list with the
                                                                // status chosen in the radio group, so settled
                                                                // entries drop out of the open view.
                                                                NulstilUdligninger_2();

                                                                // The reload keeps the status chosen in the radio
                                                                // group, the same as after the zero-balance path.
                                                                post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                                                GetData(0, post_status);
                                                            }
                                                            else
                                                            {
                                                                // When book_exchange_diff returns false, the
                                                                // difference booking is rolled back, no settlement
                                                                // record is written and this handler shows no
                                                                // message.
                                                                SqlTracking.RollBackTracking();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception err)
                                                    {
                                                        // Any exception during booking or settlement rolls
                                                        // back the tracking. Settlement rows inserted after
                                                        // the commit are not covered by that rollback.
                                                        SqlTracking.RollBackTracking();
                                                        // The log entry carries the handler name and the
                                                        // case key. The user gets no message from this
                                                        // handler.
                                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs ultraToolbarsManager1_ToolClick (#udforudligning)", err, "");
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (balanceRV != 0.00M && balanceVAL != 0.00M && cb_rest_on_diff.Checked && _max_round_amount_valuta > 0.00M)
                                {
                                    // This branch needs both balances non-zero, the
                                    // rest-on-difference box checked and a maximum rounding amount
                                    // above 0 for the account's currency. Any other mix of
                                    // balances reaches the final else and is refused.
                                    state = book_diff_type.DiffValDifferent;

                                    // Equal balances in both currencies are booked straight to the
                                    // rounding account, within the configured maximum.
                                    if (balanceRV == balanceVAL)
                                    {
                                        // Fordi valutaen ikke kan afstemmes -> bogfør & check konto for difference

                                        string valuta = "";
                                        // The same currency check as the base-only path, run
                                        // before any account lookup.
                                        bool samme_valuta = true;

                                        // Scans all marked rows without breaking, like the
                                        // base-only path.
                                        foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                        {
                                            if (row.Cells["LineMark"].Value.ToString() == "=>")
                                            {
                                                // Compared as text, as in the base-only path.
                                                string row_valuta = row.Cells["Valuta"].Value.ToString();
                                                if (valuta == "")
                                                    valuta = row_valuta;

                                                // Once cleared, the flag stays false for the rest of
                                                // the scan.
                                                if (valuta != row_valuta)
                                                    samme_valuta = false;
                                            }
                                        }

                                        // Mixed currencies stop this branch before any account is
                                        // looked up.
                                        if (!samme_valuta)
                                        {
                                            // Only the warning is shown. Nothing is booked and the
                                            // marks stay in place.
                                            MessageBoxLandaroUtil.Show("Advarsel!", "De markerede linjer har forskellige valuta!\nDette er ikke tilladt, kørsel afbrydes!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                        }
                                        else if (samme_valuta)
                                        {
                                            // OK hent udligningskonto
                                            string errorAcc = db_finance_accounts_func.get_error_account(_db.da);

                                            // Filled further down by ledger type, with the error
                                            // account as the fallback.
                                            string credorAcc = "";
                                            decimal actualRate = 0.00M;

                                            // Without an error account this branch stops, as the
                                            // base-only path does.
                                            if (string.IsNullOrEmpty(errorAcc))
                                            {
                                                MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af fejlkonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                            }
                                            else if (!string.IsNullOrEmpty(errorAcc))
                                            {
                                                // A missing rounding account leads to the same
                                                // yes/no prompt as on the base-only path.
                                                string roundingAcc = db_finance_accounts_func.get_rounding_account(_db.da);
                                                bool useRoundingAccount = false;
                                                bool confirmed = false;

                                                if (string.IsNullOrEmpty(roundingAcc))
                                                {
                                                    // Answering No leaves both flags false, and the
                                                    // click ends without booking.
                                                    if (MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af afrundningskonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Afrundningskonto!\nHvis du fortsætter, vil der blive bogført på fejlkonto! (" + errorAcc + ")\n\nVil du fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                                    {
                                                        // Switches the success message to its error-account
                                                        // variant.
                                                        confirmed = true;
                                                        useRoundingAccount = true;

                                                        roundingAcc = errorAcc;
                                                    }
                                                    else
                                                    {
                                                        // Both flags false, so the booking block below is
                                                        // skipped.
                                                        confirmed = false;
                                                        useRoundingAccount = false;
                                                    }
                                                }
                                                else
                                                {
                                                    // A configured rounding account is used without a
                                                    // prompt.
                                                    confirmed = false;
                                                    useRoundingAccount = true;
                                                }

                                                // Booking and settlement only run under this flag.
                                                if (useRoundingAccount)
                                                {
                                                    int _runningNextBilagsnr = 0;

                                                    // On this branch both balances are equal, so the
                                                    // base balance alone is the amount to book.
                                                    decimal amount_RV = balanceRV;

                                                    // The branches below replace this text with
                                                    // "Diff.udl (D:" or "Diff.udl (K:", while the
                                                    // base-only path uses "Kursdiff.udl".
                                                    String benaevnelse = "Kursdiff.udl (#:" + _KontoNummer + " N:" + _navnFraKartotek + ")";

                                                    // The maximum applies to the size of the difference,
                                                    // so the sign is dropped before comparing. Example:
                                                    // -3.50 becomes 3.50 and passes a maximum of 5.00.
                                                    decimal amount_VAL = amount_RV; 
                                                    if (amount_VAL < 0)
                                                        amount_VAL = amount_VAL * decimal.MinusOne;

                                                    // The limit is inclusive: a difference exactly equal
                                                    // to the maximum is still booked.
                                                    if (amount_RV != 0.00M &&
                                                        (amount_VAL <= _max_round_amount_valuta))
                                                    {
                                                        // Debtor is a default that the ledger-type branches
                                                        // overwrite.
                                                        book_exchange_diff_type bookType = book_exchange_diff_type.Debtor;

                                                        actualRate = db_currency_func.get_currency_rate(_valutaFraKartotek, _db.da);

                                                        // 5 Post closing entry (#: input rv value - only post if <> 0.00 !)
                                                        if (_UdligningsType == UdligningsPostType.Debitor)
                                                        {
                                                            // Marks the booking as belonging to the debtor
                                                            // ledger.
                                                            bookType = book_exchange_diff_type.Debtor;
                                                            // The booking text starts with "Diff.udl" on this
                                                            // branch, where the base-only path writes
                                                            // "Kursdiff.udl".
                                                            benaevnelse = "Diff.udl (D:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                            // 0 or more looks up the collect account by customer
                                                            // group, a negative group by account number.
                                                            if (_gruppeFraKartotek >= 0)
                                                                credorAcc = db_accounting_func.get_debtor_collect_account(_gruppeFraKartotek, _db.da);
                                                            else
                                                                credorAcc = db_accounting_func.get_debtor_collect_account(_KontoNummer, _db.da);


                                                            if (string.IsNullOrEmpty(credorAcc))
                                                            {
                                                                credorAcc = errorAcc;
                                                                confirmed = true;
                                                            }
                                                        }
                                                        else if (_UdligningsType == UdligningsPostType.Creditor)
                                                        {
                                                            // Creditor ledger, with the matching booking text
                                                            // and collect-account lookup.
                                                            bookType = book_exchange_diff_type.Creditor;
                                                            // Creditor booking text, with "K:" in front of the
                                                            // account number.
                                                            benaevnelse = "Diff.udl (K:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                            if (_gruppeFraKartotek >= 0)
                                                                credorAcc = db_accounting_func.get_creditor_collect_account(_gruppeFraKartotek, _db.da);
                                                            else
                                                                credorAcc = db_accounting_func.get_creditor_collect_account(_KontoNummer, _db.da);


                                                            if (string.IsNullOrEmpty(credorAcc))
                                                            {
                                                                credorAcc = errorAcc;
                                                            }
                                                        }

                                                        // The booking is tracked so that it can be rolled
                                                        // back if book_exchange_diff fails or throws.
                                                        SqlTracking.StartTracking();

                                                        // Any exception inside this try rolls the tracking
                                                        // back and is logged by the catch below.
                                                        try
                                                        {
                                                            string _guid = "";

                                                            if (_runningNextBilagsnr <= 0)
                                                                _runningNextBilagsnr = GlobalFunctions.NummerSerie_Next_No_TA("Bilagsnr", "Finans");

                                                            // A voucher number of 0 or below skips the booking,
                                                            // and the tracking is neither committed nor rolled
                                                            // back on that path.
                                                            if (_runningNextBilagsnr > 0)
                                                            {
                                                                // Here the difference is again passed as both
                                                                // amounts, with state set to DiffValDifferent.
                                                                if (GlobalFunctionsFunc.book_exchange_diff(_runningNextBilagsnr, amount_RV, amount_RV, bookType, ref _guid, _KontoNummer, benaevnelse, _valutaFraKartotek, credorAcc, roundingAcc, state, _db.da))
                                                                {
                                                                    // 6 Update the 'luppers' post-value

                                                                    SqlTracking.CommitTransAction();

                                                                    // After the commit, each marked row is settled
                                                                    // exactly as on the zero-balance path.
                                                                    foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                                                    {
                                                                        if (row.Cells["LineMark"].Value.ToString() == "=>")
                                                                        {
                                                                            if (_newTransAktId == -1)
                                                                            {
                                                                                _newTransAktId = GlobalFunctions.Get_Next_TransAkt();
                                                                            }

                                                                            UdlignPost faUdlignPost = new UdlignPost();

                                                                            faUdlignPost.company = GlobalVar.ActiveId;
                                                                            faUdlignPost.postType = (int)_UdligningsType;
                                                                            faUdlignPost.kontoNr = row.Cells["KontoNr"].Value.ToString();
                                                                            faUdlignPost.transAkt = _newTransAktId;
                                                                            faUdlignPost.dato = DateTime.Now;
                                                                            // Per-line amounts from the grid. The difference
                                                                            // booked above does not appear in any settlement
                                                                            // record.
                                                                            faUdlignPost.belobrv = (decimal)row.Cells["UdlignBelobRV"].Value;
                                                                            faUdlignPost.belobval = (decimal)row.Cells["UdlignBelobVAL"].Value;
                                                                            faUdlignPost.ophaevet = false;
                                                                            faUdlignPost.postRef = Convert.ToInt64(row.Cells["id"].Value.ToString());

                                                                            DataRow r = _dtUdligninger_2.NewRow();
                                                                            r["Company"] = faUdlignPost.company;
                                                                            r["PostType"] = faUdlignPost.postType;
                                                                            r["KontoNr"] = faUdlignPost.kontoNr;
                                                                            r["TransAkt"] = faUdlignPost.transAkt;
                                                                            r["Dato"] = faUdlignPost.dato;
                                                                            r["BelobRV"] = faUdlignPost.belobrv;
                                                                            r["BelobVAL"] = faUdlignPost.belobval;
                                                                            r["Ophaevet"] = faUdlignPost.ophaevet;
                                                                            r["PostRef"] = faUdlignPost.postRef;
                                                                            _dtUdligninger_2.Rows.Add(r);
                                                                            _dtUdligninger_2.AcceptChanges();

                                                                            // Inserted after the commit, so this insert is not
                                                                            // part of the tracked booking.
                                                                            int _newId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);
                                                                            if (_newId > 0)
                                                                            {
                                                                                _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = _newId;
                                                                                _dtUdligninger_2.AcceptChanges();

                                                                                // Rette i kartoteket posten også.
                                                                                DataTable sumUdlignedePoster = DBUdlignFunc.GetUdligningerByPostRef(faUdlignPost.postRef, (int)_UdligningsType);

                                                                                decimal sumUdlignetBelobRV = 0.00M;
                                                                                decimal sumUdlignetBelobVAL = 0.00M;

                                                                                if (sumUdlignedePoster.Rows.Count > 0)
                                                                                {
                                                                                    sumUdlignetBelobRV = SumUdlignetPostId("BelobRV", sumUdlignedePoster);
                                                                                    sumUdlignetBelobVAL = SumUdlignetPostId("BelobVAL", sumUdlignedePoster);

                                                                                }

                                                                                // Entry amounts come from the grid row, as on the
                                                                                // other paths.
                                                                                decimal belobRVKart = (decimal)row.Cells["BelobRV"].Value;
                                                                                decimal belobVALKart = (decimal)row.Cells["BelobVAL"].Value;
                                                                                decimal udlignetBelobRVKart = (decimal)row.Cells["UdlignetBelobRV"].Value;

                                                                                // Closes only when the recorded totals in both
                                                                                // currencies equal the entry's amounts.
                                                                                if (sumUdlignetBelobRV == belobRVKart && sumUdlignetBelobVAL == belobVALKart)
                                                                                {
                                                                                    // Closed
                                                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                    {
                                                                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                        {
                                                                                            // Intet yderligere!
                                                                                        }
                                                                                    }
                                                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                    {
                                                                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                        {
                                                                                            // Intet yderligere!
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Open
                                                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                    {
                                                                                        // Keeps the debtor entry open with the base total
                                                                                        // settled so far.
                                                                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                        {
                                                                                            // Intet yderligere!
                                                                                        }
                                                                                    }
                                                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                    {
                                                                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                        {
                                                                                            // Intet yderligere!
                                                                                        }
                                                                                    }

                                                                                }
                                                                            }
                                                                        }
                                                                    }

                                                                    // Both messages on this branch show the amount with
                                                                    // two decimals.
                                                                    if (!confirmed)
                                                                    {
                                                                        MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0.00") + ") er bogført på konto: [" + roundingAcc + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                    }
                                                                    else if (confirmed)
                                                                    {
                                                                        // The error-account variant, shown when the rounding
                                                                        // or collect account fell back to the error account.
                                                                        MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0.00") + ") er bogført på konto: [" + roundingAcc + "]" + "\n\n" + "OBS: Der er bogført på fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                    }

                                                                    // Resets the marks once the settlement and message
                                                                    // are done.
                                                                    NulstilUdligninger_2();

                                                                    // Reloads with the status chosen in the radio group.
                                                                    post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                                                    GetData(0, post_status);
                                                                }
                                                                else
                                                                {
                                                                    // A failed booking is rolled back and the click ends
                                                                    // without a message.
                                                                    SqlTracking.RollBackTracking();
                                                                }
                                                            }
                                                        }
                                                        catch (Exception err)
                                                        {
                                                            // Rolls back the tracking, then logs the exception
                                                            // under the same case key as the other paths.
                                                            SqlTracking.RollBackTracking();
                                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs ultraToolbarsManager1_ToolClick (#udforudligning)", err, "");
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The difference is over the currency's maximum
                                                        // rounding amount, so nothing is booked or settled.
                                                        MessageBoxLandaroUtil.Show("Opsætnings tjek", "Det beløb du vil have bogført på afrundningskonto er ikke tilladt!" + "\n" + "For valuta: " + _valutaFraKartotek + " gælder følgende:" + "\n" + "Max afrundnings beløb +/- (" + _max_round_amount_valuta.ToString("###,###,###,##0.00") + ")", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else if (balanceRV != balanceVAL)
                                    {
                                        // Handles balances that differ between the two currencies.
                                        // It checks that the base balance, converted at the lines'
                                        // common rate, matches the foreign balance within 0.01.
                                        string valuta = "";
                                        bool samme_valuta = true;

                                        // Unlike the other scans, this loop stops at the first
                                        // mismatch.
                                        foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                        {
                                            if (row.Cells["LineMark"].Value.ToString() == "=>")
                                            {
                                                string row_valuta = row.Cells["Valuta"].Value.ToString();
                                                if (valuta == "")
                                                    valuta = row_valuta;

                                                if (valuta != row_valuta)
                                                    samme_valuta = false;
                                            }

                                            // Stops scanning at the first mismatch, because one
                                            // mismatch is enough to refuse.
                                            if (!samme_valuta)
                                            {
                                                break;
                                            }
                                        }

                                        // 0 marks "no reference rate yet" for the loop below.
                                        decimal kurs = 0.00M;

                                        // Starts true and is only cleared by a differing rate on a
                                        // marked line.
                                        bool samme_kurs = true;

                                        if (samme_valuta)
                                        {
                                            // The rate scan only runs when all marked lines share
                                            // one currency. Otherwise samme_kurs stays true and
                                            // the refusal below rests on the currency check alone.
                                            foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                            {
                                                // Only marked rows are compared, and unmarked rows
                                                // do not stop the scan.
                                                if (row.Cells["LineMark"].Value.ToString() == "=>")
                                                {
                                                    // A rate that does not parse counts as 0.
                                                    decimal _kurs = 0.00M; decimal.TryParse(row.Cells["Kurs"].Value.ToString(), out _kurs);

                                                    // The first non-zero rate becomes the reference. Any
                                                    // later rate that differs from it clears samme_kurs.
                                                    if (kurs == 0.00M)
                                                        kurs = _kurs;

                                                    // A leading zero rate is skipped, but a later zero
                                                    // clears the flag. Example: rates 0, 745.00, 745.00
                                                    // give kurs 745.00 with samme_kurs true, while
                                                    // 745.00, 0 clear it.
                                                    if (kurs != _kurs)
                                                        samme_kurs = false;
                                                }

                                                if (!samme_kurs)
                                                {
                                                    break;
                                                }
                                            }
                                        }

                                        // The single & evaluates both flags, which gives the same
                                        // result as && for two booleans.
                                        if (samme_valuta &
                                            samme_kurs)
                                        {

                                            // Starts at 0 and is replaced by the conversion on the
                                            // next line.
                                            decimal new_belobRV = 0.00M;
                                            // The rate is quoted per 100 units. Example: a base
                                            // balance of 745.00 at rate 745.00 gives 745.00 / 7.45
                                            // = 100.00, rounded to 2 decimals with midpoint away
                                            // from zero. A rate of 0 throws a
                                            // DivideByZeroException, which the outer catch logs.
                                            new_belobRV = Math.Round((((balanceRV / (kurs / 100)))), 2, MidpointRounding.AwayFromZero);

                                            // Stays 0 when the conversion matches exactly.
                                            decimal amount_VAL = 0.00M;

                                            // When the converted amount matches the foreign
                                            // balance exactly, amount_VAL stays 0 and passes the
                                            // check below.
                                            if (new_belobRV != balanceVAL)
                                            {
                                                // Example: converted 250.00 against a foreign
                                                // balance of 250.03 gives -0.03, which becomes 0.03
                                                // below and is refused.
                                                amount_VAL = new_belobRV - balanceVAL;

                                                // Only the size of the remainder is compared, so its
                                                // sign is dropped.
                                                if (amount_VAL < 0)
                                                    amount_VAL = amount_VAL * decimal.MinusOne;

                                            }

                                            // At most 0.01 may remain after conversion. Example:
                                            // converted 100.00 against a foreign balance of 100.01
                                            // leaves 0.01 and is accepted. A remainder of 0.02 is
                                            // refused.
                                            if (amount_VAL <= 0.01M)
                                            {
                                                // From here the account checks, the prompt and the
                                                // booking follow the same steps as the other
                                                // difference paths.
                                                string errorAcc = db_finance_accounts_func.get_error_account(_db.da);

                                                string credorAcc = "";
                                                decimal actualRate = 0.00M;

                                                // A missing error account stops this branch, as on
                                                // the other difference paths.
                                                if (string.IsNullOrEmpty(errorAcc))
                                                {
                                                    MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af fejlkonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                                }
                                                else if (!string.IsNullOrEmpty(errorAcc))
                                                {
                                                    // A missing rounding account triggers the yes/no
                                                    // prompt, with the error account as the substitute.
                                                    string roundingAcc = db_finance_accounts_func.get_rounding_account(_db.da);
                                                    bool useRoundingAccount = false;
                                                    bool confirmed = false;

                                                    if (string.IsNullOrEmpty(roundingAcc))
                                                    {
                                                        // Declining leaves both flags false, and nothing is
                                                        // booked.
                                                        if (MessageBoxLandaroUtil.Show("Advarsel!", "Opsætning af afrundningskonto mangler!\nOpsættes under [Finans/Tilpasning/Faste konti] og Afrundningskonto!\nHvis du fortsætter, vil der blive bogført på fejlkonto! (" + errorAcc + ")\n\nVil du fortsætte?", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                                        {
                                                            confirmed = true;
                                                            useRoundingAccount = true;

                                                            roundingAcc = errorAcc;
                                                        }
                                                        else
                                                        {
                                                            confirmed = false;
                                                            useRoundingAccount = false;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        confirmed = false;
                                                        useRoundingAccount = true;
                                                    }

                                                    // Booking and settlement only run under this flag.
                                                    if (useRoundingAccount)
                                                    {
                                                        // Starts at 0 so a voucher number is drawn below.
                                                        int _runningNextBilagsnr = 0;

                                                        // The base balance is the amount booked, while the
                                                        // foreign balance is passed separately to
                                                        // book_exchange_diff below.
                                                        decimal amount_RV = balanceRV;

                                                        // Replaced by a "Diff.udl" text in each ledger-type
                                                        // branch below.
                                                        String benaevnelse = "Kursdiff.udl (#:" + _KontoNummer + " N:" + _navnFraKartotek + ")";

                                                        // The base difference must also stay within the
                                                        // currency's maximum rounding amount, compared
                                                        // without its sign.
                                                        decimal amount_Abs = amount_RV;
                                                        if (amount_Abs < 0)
                                                            amount_Abs = amount_Abs * decimal.MinusOne;

                                                        // Example: with a maximum of 5.00, a base difference
                                                        // of -4.80 passes, while 5.20 is refused with the
                                                        // message in the else below.
                                                        if (amount_RV != 0.00M &&
                                                            (amount_Abs <= _max_round_amount_valuta))
                                                        {
                                                            // Debtor is a default that the ledger-type branches
                                                            // overwrite.
                                                            book_exchange_diff_type bookType = book_exchange_diff_type.Debtor;

                                                            actualRate = db_currency_func.get_currency_rate(_valutaFraKartotek, _db.da);

                                                            // 5 Post closing entry (#: input rv value - only post if <> 0.00 !)
                                                            if (_UdligningsType == UdligningsPostType.Debitor)
                                                            {
                                                                // Debtor ledger booking.
                                                                bookType = book_exchange_diff_type.Debtor;
                                                                // Booking text for a debtor account on this branch.
                                                                benaevnelse = "Diff.udl (D:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                                if (_gruppeFraKartotek >= 0)
                                                                    credorAcc = db_accounting_func.get_debtor_collect_account(_gruppeFraKartotek, _db.da);
                                                                else
                                                                    credorAcc = db_accounting_func.get_debtor_collect_account(_KontoNummer, _db.da);


                                                                if (string.IsNullOrEmpty(credorAcc))
                                                                {
                                                                    credorAcc = errorAcc;
                                                                    confirmed = true;
                                                                }
                                                            }
                                                            else if (_UdligningsType == UdligningsPostType.Creditor)
                                                            {
                                                                // Creditor ledger booking, with the creditor
                                                                // collect-account lookup.
                                                                bookType = book_exchange_diff_type.Creditor;
                                                                benaevnelse = "Diff.udl (K:" + _KontoNummer + " N:" + _navnFraKartotek + ")";
                                                                if (_gruppeFraKartotek >= 0)
                                                                    credorAcc = db_accounting_func.get_creditor_collect_account(_gruppeFraKartotek, _db.da);
                                                                else
                                                                    credorAcc = db_accounting_func.get_creditor_collect_account(_KontoNummer, _db.da);


                                                                if (string.IsNullOrEmpty(credorAcc))
                                                                {
                                                                    credorAcc = errorAcc;
                                                                }
                                                            }

                                                            // Tracks the booking so it can be rolled back on
                                                            // failure.
                                                            SqlTracking.StartTracking();

                                                            try
                                                            {
                                                                string _guid = "";

                                                                // A number is drawn here, because
                                                                // _runningNextBilagsnr was set to 0 above.
                                                                if (_runningNextBilagsnr <= 0)
                                                                    _runningNextBilagsnr = GlobalFunctions.NummerSerie_Next_No_TA("Bilagsnr", "Finans");

                                                                if (_runningNextBilagsnr > 0)
                                                                {
                                                                    // Unlike the other two paths, the foreign balance is
                                                                    // passed as the second amount.
                                                                    if (GlobalFunctionsFunc.book_exchange_diff(_runningNextBilagsnr, amount_RV, balanceVAL, bookType, ref _guid, _KontoNummer, benaevnelse, _valutaFraKartotek, credorAcc, roundingAcc, state, _db.da))
                                                                    {
                                                                        // 6 Update the 'luppers' post-value

                                                                        SqlTracking.CommitTransAction();

                                                                        // Each marked row is settled exactly as on the
                                                                        // zero-balance path, after the commit.
                                                                        foreach (UltraGridRow row in gridUdligninger_2.Rows)
                                                                        {
                                                                            if (row.Cells["LineMark"].Value.ToString() == "=>")
                                                                            {
                                                                                if (_newTransAktId == -1)
                                                                                {
                                                                                    _newTransAktId = GlobalFunctions.Get_Next_TransAkt();
                                                                                }

                                                                                UdlignPost faUdlignPost = new UdlignPost();

                                                                                faUdlignPost.company = GlobalVar.ActiveId;
                                                                                faUdlignPost.postType = (int)_UdligningsType;
                                                                                faUdlignPost.kontoNr = row.Cells["KontoNr"].Value.ToString();
                                                                                faUdlignPost.transAkt = _newTransAktId;
                                                                                faUdlignPost.dato = DateTime.Now;
                                                                                // Per-line amounts from the grid. The booked
                                                                                // difference is not recorded on any line.
                                                                                faUdlignPost.belobrv = (decimal)row.Cells["UdlignBelobRV"].Value;
                                                                                faUdlignPost.belobval = (decimal)row.Cells["UdlignBelobVAL"].Value;
                                                                                faUdlignPost.ophaevet = false;
                                                                                faUdlignPost.postRef = Convert.ToInt64(row.Cells["id"].Value.ToString());

                                                                                DataRow r = _dtUdligninger_2.NewRow();
                                                                                r["Company"] = faUdlignPost.company;
                                                                                r["PostType"] = faUdlignPost.postType;
                                                                                r["KontoNr"] = faUdlignPost.kontoNr;
                                                                                r["TransAkt"] = faUdlignPost.transAkt;
                                                                                r["Dato"] = faUdlignPost.dato;
                                                                                r["BelobRV"] = faUdlignPost.belobrv;
                                                                                r["BelobVAL"] = faUdlignPost.belobval;
                                                                                r["Ophaevet"] = faUdlignPost.ophaevet;
                                                                                r["PostRef"] = faUdlignPost.postRef;
                                                                                _dtUdligninger_2.Rows.Add(r);
                                                                                _dtUdligninger_2.AcceptChanges();

                                                                                // Returns the new id, and an id of zero or below
                                                                                // skips this line.
                                                                                int _newId = DbFunctionsAll.DoInsert(_dtUdligninger_2, _dtUdligninger_2.Rows.Count - 1, 1, true);

                                                                                if (_newId > 0)
                                                                                {
                                                                                    _dtUdligninger_2.Rows[_dtUdligninger_2.Rows.Count - 1]["Id"] = _newId;
                                                                                    _dtUdligninger_2.AcceptChanges();

                                                                                    // Rette i kartoteket posten også.
                                                                                    DataTable sumUdlignedePoster = DBUdlignFunc.GetUdligningerByPostRef(faUdlignPost.postRef, (int)_UdligningsType);

                                                                                    decimal sumUdlignetBelobRV = 0.00M;
                                                                                    decimal sumUdlignetBelobVAL = 0.00M;

                                                                                    if (sumUdlignedePoster.Rows.Count > 0)
                                                                                    {
                                                                                        sumUdlignetBelobRV = SumUdlignetPostId("BelobRV", sumUdlignedePoster);
                                                                                        sumUdlignetBelobVAL = SumUdlignetPostId("BelobVAL", sumUdlignedePoster);

                                                                                    }

                                                                                    // Entry amounts come from the grid row, as on the
                                                                                    // other paths.
                                                                                    decimal belobRVKart = (decimal)row.Cells["BelobRV"].Value;
                                                                                    decimal belobVALKart = (decimal)row.Cells["BelobVAL"].Value;
                                                                                    decimal udlignetBelobRVKart = (decimal)row.Cells["UdlignetBelobRV"].Value;

                                                                                    // Closes only on an exact match in both currencies.
                                                                                    if (sumUdlignetBelobRV == belobRVKart && sumUdlignetBelobVAL == belobVALKart)
                                                                                    {
                                                                                        // Closed
                                                                                        if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                        {
                                                                                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                            {
                                                                                                // Intet yderligere!
                                                                                            }
                                                                                        }
                                                                                        else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                        {
                                                                                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), true, belobRVKart))
                                                                                            {
                                                                                                // Intet yderligere!
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Open
                                                                                        if (_UdligningsType == UdligningsPostType.Debitor)
                                                                                        {
                                                                                            // Keeps the debtor entry open with its base total
                                                                                            // settled so far.
                                                                                            if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                            {
                                                                                                // Intet yderligere!
                                                                                            }
                                                                                        }
                                                                                        else if (_UdligningsType == UdligningsPostType.Creditor)
                                                                                        {
                                                                                            if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(faUdlignPost.postRef.ToString()), false, sumUdlignetBelobRV))
                                                                                            {
                                                                                                // Intet yderligere!
                                                                                            }
                                                                                        }

                                                                                    }
                                                                                }
                                                                            }
                                                                        }

                                                                        // Normal success message, with two decimals.
                                                                        if (!confirmed)
                                                                        {
                                                                            MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0.00") + ") er bogført på konto: [" + roundingAcc + "]", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                        }
                                                                        else if (confirmed)
                                                                        {
                                                                            // Error-account variant of the success message.
                                                                            MessageBoxLandaroUtil.Show("OK udført", "Udligning er udført!" + "\n" + "samt, Kursdiff. beløb (" + amount_RV.ToString("###,###,###,##0.00") + ") er bogført på konto: [" + roundingAcc + "]" + "\n\n" + "OBS: Der er bogført på fejlkonto!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                                        }

                                                                        NulstilUdligninger_2();

                                                                        post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                                                        GetData(0, post_status);
                                                                    }
                                                                    else
                                                                    {
                                                                        // A failed booking is rolled back, with no message.
                                                                        SqlTracking.RollBackTracking();
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception err)
                                                            {
                                                                // An exception rolls back the tracking and is logged
                                                                // under the same case key.
                                                                SqlTracking.RollBackTracking();
                                                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs ultraToolbarsManager1_ToolClick (#udforudligning)", err, "");
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // The base difference is over the currency's maximum
                                                            // rounding amount, so nothing is booked or settled.
                                                            MessageBoxLandaroUtil.Show("Opsætnings tjek", "Det beløb du vil have bogført på afrundningskonto er ikke tilladt!" + "\n" + "For valuta: " + _valutaFraKartotek + " gælder følgende:" + "\n" + "Max afrundnings beløb +/- (" + _max_round_amount_valuta.ToString("###,###,###,##0.00") + ")", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The conversion leaves more than 0.01, so nothing
                                                // is booked.
                                                MessageBoxLandaroUtil.Show("Beregning tjek", "Det beløb du vil have bogført på afrundningskonto er ikke tilladt!" + "\n" + "beregning viser for stor diff. " + amount_VAL.ToString("###,###,###,##0.00") + " Max. er 0.01", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            }
                                        }
                                        else
                                        {
                                            // Differing currencies or rates make the conversion
                                            // meaningless, so the run is refused.
                                            MessageBoxLandaroUtil.Show("Linje Valuta/Kurs tjek", "Makerede linjer har forskellige Valuta/Kurs,\nDette er ikke tilladt at bogføre!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other mix of balances, such as an off base balance in
                                    // the company's standard currency, is refused.
                                    MessageBox.Show("Udligningsbalance skal være 0,00", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }

                            }
                        }
                        catch (Exception err)
                        {
                            // The timestamp has its separators stripped or replaced, so it can be
                            // used inside a log file name.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Udligninger_2.cs ultraToolbarsManager1_ToolClick (#udforudligning)", err, "");
                        }
                        // The break sits outside the try, so every outcome of the settlement case
                        // ends here.
                        break;
                    // Undoes the settlement behind the active line, including every other entry
                    // settled in the same run.
                    case "ophaevudligning":
                        // Ophæv udligning afmærkning

                        if (gridUdligninger_2.ActiveRow != null)
                        {
                            // A row index of -1 is not handled as a data line, so nothing happens
                            // for it.
                            if (gridUdligninger_2.ActiveRow.Index != -1)
                            {
                                // Only closed entries or lines marked "<=del=>" can be undone.
                                if ((bool)gridUdligninger_2.ActiveRow.Cells["Closed"].Value ||
                                                        (gridUdligninger_2.ActiveRow.Cells["LineMark"].Value).ToString() == "<=del=>")
                                {
                                    // Answering No leaves every record and entry as it was.
                                    if (MessageBox.Show("Er du sikker på du vil ophæve udligning?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                    {
                                        // Finds the settlement records that reference this entry.
                                        // Each record leads to its TransAkt, and from there to
                                        // every entry settled in that run.
                                        DataTable dtTransToBeDeleted = DBUdlignFunc.GetUdligningerByPostRef(Convert.ToInt64(gridUdligninger_2.ActiveRow.Cells["Id"].Value.ToString()), (int)_UdligningsType);

                                        // With no records found for the entry, the else below
                                        // offers to reopen it directly.
                                        if (dtTransToBeDeleted.Rows.Count > 0)
                                        {
                                            // Each settlement record found for the active entry is
                                            // handled through its TransAkt in turn.
                                            foreach (DataRow row in dtTransToBeDeleted.Rows)
                                            {
                                                // The run's id is read as text and converted, so a
                                                // value that is not numeric throws.
                                                Int64 transAkt = Convert.ToInt64(row["TransAkt"].ToString());

                                                // This second lookup returns every record of the
                                                // run, including those of other entries, so all of
                                                // them are reopened and lose that settlement.
                                                DataTable dtt = DBUdlignFunc.GetUdligningerByTransAktId(transAkt);
                                                foreach (DataRow r in dtt.Rows)
                                                {
                                                    // This run's base amount for one entry. A value that
                                                    // does not parse counts as 0, so nothing is
                                                    // subtracted for that entry.
                                                    decimal belobRV = 0.00M; decimal.TryParse(r["BelobRV"].ToString(), out belobRV);

                                                    // The ledger type picks whether the debtor or the
                                                    // creditor ledger is read and reopened.
                                                    if (_UdligningsType == UdligningsPostType.Debitor)
                                                    {
                                                        try
                                                        {
                                                            // The entry's current settled total is read fresh
                                                            // from the database, not taken from the grid.
                                                            DataTable dtHistPost = db_debitorpost_func.get_debitor_post_by_id(Convert.ToInt32(r["PostRef"].ToString()), _db.da);

                                                            // Rows[0] throws when the entry is missing. The
                                                            // catch then sets the amount to 0, so the entry is
                                                            // reopened as not settled at all.
                                                            decimal histBelobRV = 0.00M; decimal.TryParse(dtHistPost.Rows[0]["UdlignetBelobRV"].ToString(), out histBelobRV);

                                                            if (histBelobRV != 0.00M)
                                                            {
                                                                // Removes this run's share from the entry's settled
                                                                // total. Example: 500.00 settled, of which this run
                                                                // is 200.00, leaves 300.00.
                                                                belobRV = (histBelobRV - belobRV);
                                                            }
                                                            else
                                                            {
                                                                // A settled total of 0 is kept at 0 rather than
                                                                // turning negative.
                                                                belobRV = 0.00M;
                                                            }

                                                        }
                                                        catch
                                                        {
                                                            belobRV = 0.00M;
                                                        }

                                                        // Each affected entry is reopened before its run's
                                                        // records are deleted, because the new settled
                                                        // amount is computed from those records.
                                                        if (DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(r["PostRef"].ToString()), false, belobRV))
                                                        {
                                                        }
                                                    }
                                                    else if (_UdligningsType == UdligningsPostType.Creditor)
                                                    {
                                                        // The creditor branch applies the same read,
                                                        // subtraction and fallback to 0 as the debtor
                                                        // branch.
                                                        try
                                                        {
                                                            // Reads the creditor entry's current settled total
                                                            // from the database.
                                                            DataTable dtHistPost = db_creditorpost_func.get_creditor_post_by_id(Convert.ToInt32(r["PostRef"].ToString()), _db.da);

                                                            // A missing entry throws on Rows[0], and the catch
                                                            // below sets the amount to 0.
                                                            decimal histBelobRV = 0.00M; decimal.TryParse(dtHistPost.Rows[0]["UdlignetBelobRV"].ToString(), out histBelobRV);

                                                            if (histBelobRV != 0.00M)
                                                            {
                                                                // Example: 800.00 settled, of which this run is
                                                                // 300.00, leaves 500.00 on the entry.
                                                                belobRV = (histBelobRV - belobRV);
                                                            }
                                                            else
                                                            {
                                                                belobRV = 0.00M;
                                                            }

                                                        }
                                                        catch
                                                        {
                                                            belobRV = 0.00M;
                                                        }

                                                        // Reopens the creditor entry with its reduced
                                                        // settled total.
                                                        if (DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(r["PostRef"].ToString()), false, belobRV))
                                                        {
                                                        }
                                                    }
                                                }

                                                // Deletes the whole run at once, so every entry in
                                                // it loses that settlement together.
                                                DBUdlignFunc.del_Udligning_by_TransAkt(transAkt);
                                            }

                                            // Resets the marks once every run linked to the entry
                                            // has been undone.
                                            NulstilUdligninger_2();

                                            // Reloads with the status chosen in the radio group,
                                            // so reopened entries show again under the open view.
                                            post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                            GetData(0, post_status);
                                        }
                                        else
                                        {
                                            // With no settlement records, the user can still force
                                            // the entry open with a settled amount of 0.
                                            if (MessageBox.Show("Kunne ikke finde udligningsposter til denne linje! \n\r \n\r Ønsker du at åbne denne post ?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                            {
                                                // The id cell is passed straight to Convert.ToInt32
                                                // here, not through a string as in the other calls.
                                                if (_UdligningsType == UdligningsPostType.Debitor)
                                                    DBUdlignFunc.CloseOpenDebPostByUdligning(Convert.ToInt32(gridUdligninger_2.ActiveRow.Cells["id"].Value), false, 0.00M);
                                                else if (_UdligningsType == UdligningsPostType.Creditor)
                                                    DBUdlignFunc.CloseOpenKrePostByUdligning(Convert.ToInt32(gridUdligninger_2.ActiveRow.Cells["id"].Value), false, 0.00M);

                                                // Resets and reloads only when the user chose to
                                                // reopen the entry.
                                                NulstilUdligninger_2();

                                                post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                                GetData(0, post_status);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // End of the single undo case.
                        break;
                    // Undoes all settlements for the account. It cancels on the ledger first, then
                    // deletes the settlement records of each of its entries.
                    case "ophaevudligning_all":
                        // Any answer other than Yes leaves every settlement in place.
                        if (PromptMsg_doublecheck.yes_no("Ophæv alle udligninger.", "Er du sikker på du vil ophæve ALLE udligning?") == DialogResult.Yes)
                        {
                            // The wait form shows progress while the ledger and the settlement
                            // records are processed.
                            _runWaitForm = new CWaitFormSmall();
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

                            // Starts empty, so an unknown ledger type loops over no rows.
                            DataTable dtPosts = new DataTable();

                            // For a type that is neither debtor nor creditor, dtPosts stays empty,
                            // and only the wait form and the reload run.
                            if (_UdligningsType == UdligningsPostType.Debitor)
                            {
                                // This call takes both the adapter and the open connection, while
                                // most lookups in this handler take only the adapter.
                                db_debitorpost_func.cancel_all_debpostudligninger(_KontoNummer, _db.da, _db.cn);
                                // Reads all debtor entries of the account, and the loop below
                                // deletes each entry's settlement records by its id.
                                dtPosts = db_debitorpost_func.get_debitor_posts(_KontoNummer, _db.da);
                                _runWaitForm.settext1("Åbner debitor poster..");
                            }
                            else if (_UdligningsType == UdligningsPostType.Creditor)
                            {
                                // Creditor counterpart: cancels on the creditor ledger, then reads
                                // the creditor entries.
                                db_creditorpost_func.cancel_all_krepostudligninger(_KontoNummer, _db.da, _db.cn);
                                dtPosts = db_creditorpost_func.get_creditor_posts(_KontoNummer, _db.da);
                                _runWaitForm.settext1("Åbner kreditor poster..");
                            }

                            // Counts the processed entries for the progress text.
                            int count = 0;

                            foreach (DataRow row in dtPosts.Rows)
                            {
                                // count is post-incremented, so the progress display starts at 0.
                                _runWaitForm.settext1("Checker poster og fjerner udligningsposter... [ " + count++ + " / " + dtPosts.Rows.Count + " ]..");

                                // An id that does not parse leaves _postRef at 0, and the delete
                                // below is still called with 0.
                                Int64 _postRef = 0;
                                Int64.TryParse(row["id"].ToString(), out _postRef);

                                // Deletes every settlement record that references this entry,
                                // whatever run it belongs to.
                                DBUdlignFunc.delete_Udligning_by_PostRef(_postRef);
                            }

                            // The final status text is shown before the form closes.
                            _runWaitForm.settext1("Alle udligninger ophævet..  [ Succes ]", 500);
                            _runWaitForm.CloseWaitForm(200);
                            // _runWaitForm is disposed here, and the next run of this case creates
                            // a new instance.
                            _runWaitForm.Dispose();

                            // Resets the marks before the forced reload of open entries.
                            NulstilUdligninger_2();

                            // After undoing everything, the list always shows open entries,
                            // whatever the radio group says.
                            GetData(0, list_status.open);
                        }
                        // End of the undo-all case.
                        break;
                    // Reloads the list. The user is asked first only when lines are marked.
                    case "refresh":
                        // Any exception in this case, including a failed int.Parse or Enum.Parse,
                        // is swallowed by the empty catch.
                        try
                        {
                            // int.Parse throws on text that is not a number. The empty catch then
                            // swallows it and the list is not refreshed.
                            if (int.Parse(tbLineCount.Text) > 0)
                            {
                                // Refreshing discards the marks, so the user is asked first, but
                                // only when any lines are marked.
                                if (MessageBox.Show("Er du sikker? Alle afmærkede linjer vil blive nulstillet", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                                {
                                    // Resets the marks only after the user confirms.
                                    NulstilUdligninger_2();
                                    
                                    post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                    GetData(0, post_status);
                                }
                            }
                            else
                            {
                                // With no marked lines the reload runs without asking.
                                NulstilUdligninger_2();

                                // The reload uses the status chosen in the radio group.
                                post_status = (list_status)Enum.Parse(typeof(list_status), rbShowOpenAll.Value.ToString());
                                GetData(0, post_status);
                            }
                        }
                        catch
                        {
                        }
                        // End of the refresh case.
                        break;
                    // Closes the form without writing anything or setting DialogResult.
                    case "exitform":
                        this.Close();
                        // End of the exit case.
                        break;
                    // When the form was opened from a cash journal line, the marked lines are
                    // written back as that line's settlements before the form closes.
                    case "selectandexitform":
                        // When the form was not opened from a journal, this button only closes the
                        // form.
                        if (_FromKladde)
                        {
                            // The foreign-currency balance becomes the amount handed back to the
                            // journal. Convert.ToDecimal throws on text that is not a number.
                            _beløbTilKasseKladde = Convert.ToDecimal(tbBelobTilUdligningVAL.Text);

                            // The journal line's earlier settlement rows are deleted first, so
                            // that writing the marks again does not duplicate them. If the delete
                            // fails, nothing is written and the form stays open.
                            if (db_udlign_func.delete_udligningkladde_marked_from_kladde(_kasseKladdeId, _kasseKladeLinjeId, _db.da, _db.cn))
                            {
                                // Reads the marks from the bound dataset rather than the grid, so
                                // every marked row is included whatever the grid's current view.
                                foreach (DataRow row in _dsKartotekPost.Tables[0].Rows)
                                {
                                    // The same "=>" mark selects rows here as in the settlement
                                    // case.
                                    if (row["LineMark"].ToString() == "=>")
                                    {
                                        // Each marked row becomes one journal settlement row tied
                                        // to the journal and its line.
                                        DataRow dtUdligning2Kladde = _dtUdligninger_2Kladde.NewRow();
                                        dtUdligning2Kladde["Company"] = GlobalVar.ActiveId;
                                        dtUdligning2Kladde["KasseKladdeId"] = _kasseKladdeId;
                                        dtUdligning2Kladde["KasseKladdeLineId"] = _kasseKladeLinjeId;
                                        // The entry id is the link back to the ledger entry, as
                                        // PostRef is in the settlement records.
                                        dtUdligning2Kladde["PostRefId"] = row["id"];
                                        dtUdligning2Kladde["PostType"] = (int)_UdligningsType;
                                        // The account number is taken from the form, while the
                                        // settlement case reads each row's own KontoNr.
                                        dtUdligning2Kladde["KontoNr"] = _KontoNummer;
                                        // These (decimal) casts throw if the column holds DBNull
                                        // or a value of another type.
                                        dtUdligning2Kladde["BelobRV"] = (decimal)row["UdlignBelobRV"];
                                        dtUdligning2Kladde["BelobVAL"] = (decimal)row["UdlignBelobVAL"];
                                        // The entry is flagged for closing only when its remaining
                                        // foreign amount is exactly 0.00.
                                        dtUdligning2Kladde["ClosePost"] = (decimal)row["RestBelobVAL"] == 0.00M ? true : false;
                                        // The row is added and accepted before the insert, because
                                        // DoInsert_WOC is given the last row index.
                                        _dtUdligninger_2Kladde.Rows.Add(dtUdligning2Kladde);
                                        // Accepting the row means the table does not keep it as a
                                        // pending change after the insert.
                                        _dtUdligninger_2Kladde.AcceptChanges();

                                        // Each row is added, accepted and then inserted by index
                                        // over the open connection, the same pattern as the
                                        // settlement inserts.
                                        DbFunctionsAll.DoInsert_WOC(_dtUdligninger_2Kladde, _dtUdligninger_2Kladde.Rows.Count - 1, 0, true, _db.cn);
                                    }
                                }

                                // Only this path sets DialogResult to OK in this handler, which
                                // tells the journal that selections were written.
                                this.DialogResult = DialogResult.OK;
                                this.Close();
                            }
                            else
                            {
                                // Shown when the delete of the earlier journal rows fails. The
                                // form stays open so the user can retry or close.
                                MessageBox.Show("Fejl i sammentælling af linjer til udligning!\n\nPrøv igen, eller brug [Luk] for at fortryde og vende tilbage til kladden", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            }
                        }
                        else
                            this.Close();
                        // End of the select-and-exit case.
                        break;
                    // Returns to the journal without writing any settlement rows.
                    case "backtokladde":
                        // A zero amount tells the journal that nothing is carried back.
                        _beløbTilKasseKladde = 0;
                        this.Close();
                        break;
                    // The local menu key has no action in this handler.
                    case "localmenu":
                        break;
                    // Any other key is ignored.
                    default:
                        break;
                }
            }
        }
    }
}
