/*
 * Books a cash journal in one pass and reports the outcome to the user. It first draws a
 * posting-list number, then has Func post the journal, which yields a transaction id and a GUID.
 * If the journal is an opening journal, it matches the posted rows to the form's primo list,
 * stores missing opening lines and writes the updated primo rows back. It then archives the
 * journal, runs settlements, books project lines when licensed, and deletes journal lines or the
 * journal as kk_settings says. Along the way it shares the fields Posteringslistenr, current_id,
 * finance_primo_list_ultimo, _dtFinansUltimoKonti, _dtKladde_lin, _opening_finance_journal and
 * kk_settings, and collects every error message into one string shown at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.finance_transactions;
using static Landaro.Utilities.Enities.finance_primo_class;
using static Landaro.Utilities.Enities.tax_code_class;
using static Landaro.Utilities.Enities.currency_class;

using System.Diagnostics;


namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        /// <summary>
        /// Returns true whenever the journal itself was posted, even if later steps such as opening
        /// lines, settlement or deletion added error text. Returns false only when no posting-list
        /// number was drawn or the posting call rejected the journal. The form closes only when fl
        /// is still true at the end, so a posted journal whose project lines or deletion failed
        /// stays open for manual follow-up.
        /// </summary>
        private bool BogførKladde()
        {
            // This is the method's return value. It starts true and is set false in three places
            // only: a failed number draw, a rejected tracked posting and a rejected untracked
            // posting.
            bool formFields = true;
            // The posting call fills this list by ref. If the posting is rejected, each entry is
            // shown to the user, one dialog per entry.
            List<string> errorList = new List<string>();
            List<string> messageList = new List<string>();

            Posteringslistenr = -1;
            // The number comes from the "Kassekladeid" series under "Finans". It is kept in the
            // field so that every opening line built below and the archive copy carry the same
            // posting-list number.
            Posteringslistenr = Landaro.BusinessLogic.BookingFuncs.NummerSerie_Next_No("Kassekladeid", "Finans");
            
            // Only a number above zero counts as valid. Zero or a negative result skips all
            // posting and reaches the final else, which returns false.
            if (Posteringslistenr > 0)
            {
                // fl decides whether cleanup runs and whether the form closes, and it goes false
                // after a project-line or deletion failure. fl2 holds single step results. fs
                // gathers user messages, and an empty fs at the end means every step went through
                // without a message.
                bool fl = true, fl2;
                Guid postGuid;
                string fs = "";
                long transaktid;
                // The posting call overwrites this value. Opening lines are built only when the id
                // it returns is above zero, so -1 acts as "no transaction".
                transaktid = -1;
                bool useTracking = true;

                bool inspect_stopwatch = false;

                Stopwatch runTime = new Stopwatch();


                // Chooses between the tracked posting, which returns error and message lists, and
                // the untracked posting in the else branch, which reports only success or failure.
                if (useTracking)
                {
                    // Dannelse af primosaldi
                    if (Func.book_ledger_journal("K", Posteringslistenr, current_id, out transaktid, out postGuid, _opening_finance_journal, ref errorList ,ref messageList))
                    {
                        // The opening phase needs both conditions: the journal must be flagged as
                        // an opening journal, and the posting must have returned a real
                        // transaction id. Otherwise the code goes straight to archiving at the
                        // second using block.
                        if (_opening_finance_journal && transaktid > 0)
                        {
                            // dan åbningsposter i informations-finansposter
                            _runWaitForm = new SplashScreen.CWaitFormSmall();
                            // The wait form is shown before any database work. It is closed after
                            // the surrounding try/catch, so it also closes when an exception is
                            // caught inside.
                            _runWaitForm.Show();
                            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                            // Progress text only. The numeric arguments to settext1 and Apptext
                            // are passed through unchanged and have no effect on the booking
                            // logic.
                            _runWaitForm.settext1("Åbningsposter dannes...", 500);

                            // Declared outside the try so that the catch can put the last account
                            // number it read into the error message, which narrows down the
                            // failing row.
                            string text = "";
                            try
                            {

                                // The connection is named after the form and is used here for
                                // reads through _conn.da. The inserts and primo updates below go
                                // through the separate tracking transaction calls instead.
                                using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn(this.Name))
                                {

                                    // Loads every finance entry posted under this transaction id.
                                    // These are the rows the posting call just created from the
                                    // journal.
                                    DataTable tempDt1 = Landaro.DAL.db_finance_poster_func.get_all_finans_poster_by_transaktid(transaktid, _conn.da);

                                    // With no rows, the whole opening block is skipped silently:
                                    // no opening lines are stored, no primo rows are updated and
                                    // nothing is added to fs.
                                    if (tempDt1.Rows.Count > 0)
                                    {
                                        // First pass over the posted rows. Each row is matched to
                                        // the primo list by account number, using a plain string
                                        // equality that is case-sensitive and exact. The row's
                                        // amounts and id are then copied into the entry, so
                                        // entries matched here no longer have finans_post_id 0 and
                                        // are left out of the opening lines built below.
                                        foreach (DataRow dr in tempDt1.Rows)
                                        {
                                            text = "";
                                            decimal fAmount = 0.00m, fAmountVal = 0.00m;
                                            int fPostId = 0;

                                            text = dr["KontoNr"].ToString();
                                            // A value that fails to parse, or a DBNull that turns
                                            // into an empty string, leaves the amount at 0 rather
                                            // than throwing, so a bad cell books as zero.
                                            decimal.TryParse(dr["BelobRV"].ToString(), out fAmount);
                                            decimal.TryParse(dr["BelobVAL"].ToString(), out fAmountVal);
                                            int.TryParse(dr["id"].ToString(), out fPostId);

                                            // This is a linear search per posted row, so the cost
                                            // grows with rows times primo entries.
                                            for (int i = 0; i < finance_primo_list_ultimo.Count(); i++)
                                            {
                                                if (
                                                    finance_primo_list_ultimo[i].account_no == text
                                                )

                                                {
                                                    _runWaitForm.settext1("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[i].account_text, 200);
                                                    // The same posted amounts go into both the primo
                                                    // fields and the ultimo fields, in the base currency
                                                    // (RV) and in the foreign currency (VAL). This marks
                                                    // the account's opening value as already posted.
                                                    finance_primo_list_ultimo[i].amount = fAmount;
                                                    finance_primo_list_ultimo[i].amount_VAL = fAmountVal;
                                                    finance_primo_list_ultimo[i].amount_ultimo = fAmount;
                                                    finance_primo_list_ultimo[i].amount_ultimo_VAL = fAmountVal;
                                                    finance_primo_list_ultimo[i].finans_post_id = fPostId;
                                                    finance_primo_list_ultimo[i].TransAkt = transaktid;
                                                    // The break stops at the first primo entry with this
                                                    // account number. If the list holds the same account
                                                    // twice, only the first entry is updated in this
                                                    // pass.
                                                    finance_primo_list_ultimo[i].is_closed = 1;
                                                    break;
                                                }
                                            }


                                        }

                                        //udfør ialtfalg updatering i databasen
                                        //

                                        #region OPRET FINANS_TRANS

                                        int taxFritId = 0;

                                        // Looks for the VAT-free tax code of the active company:
                                        // rate exactly 0.00 and short code "momsfri" in any letter
                                        // case. The id is used only if exactly one code matches.
                                        // With none or with several matches, taxFritId stays 0.
                                        if( GlobalVar.tax_code_list != null)
                                        {
                                            List<tax_code_data> taxFritIdList = new List<tax_code_data>();
                                            taxFritIdList = (from x in GlobalVar.tax_code_list
                                                             where x.Company == GlobalVar.ActiveId
                                                                   &&
                                                                   x.vat_rate == 0.00m
                                                                   &&
                                                                   (x.vat_short_code.ToLower() == "momsfri")
                                                             select x).ToList();

                                            if( taxFritIdList.Count == 1)
                                            {
                                                // momsfri koden findes og bruges
                                                taxFritId = taxFritIdList[0].id;
                                            }
                                        }

                                            // Collects the opening lines to store. They are
                                            // inserted together below, so they can be rolled back
                                            // together.
                                            List<finance_transaction> trList = new List<finance_transaction>();

                                        // An opening line is built only for a primo entry that
                                        // still has finans_post_id 0 after the first pass, has
                                        // type 1 and has account_type 0. For example, an account
                                        // with a primo entry but no posted row keeps id 0 and gets
                                        // a line, while an account the posting already covered
                                        // does not.
                                        for (int p = 0; p < finance_primo_list_ultimo.Count(); p++)
                                        {
                                            if (finance_primo_list_ultimo[p].finans_post_id == 0 &&
                                                finance_primo_list_ultimo[p].type == 1
                                                )
                                            {
                                                if (finance_primo_list_ultimo[p].account_type == 0)
                                                {
                                                    //
                                                    // kun finans finanslinjer fra primo 
                                                    //
                                                    finance_transaction trTemp = new finance_transaction();

                                                    trTemp.Company = GlobalVar.ActiveId;
                                                    // The line is dated with the primo entry's start
                                                    // date and has voucher number 0 and doc_type 0, so
                                                    // it can be told apart from vouchers entered in the
                                                    // journal.
                                                    trTemp.Dato = finance_primo_list_ultimo[p].start_date;
                                                    trTemp.BilagsNr = 0;
                                                    trTemp.doc_type = 0;
                                                    trTemp.KontoNr = finance_primo_list_ultimo[p].account_no;
                                                    // The text is built from the entry's own text and
                                                    // account number. For example, text "Bank" on
                                                    // account "5800" gives "#_Bank (F: 5800 B:0)".
                                                    trTemp.Tekst = "#_" + finance_primo_list_ultimo[p].text + " (F: " + finance_primo_list_ultimo[p].account_no + " B:0)";

                                                    string pruefung_kurvalue = finance_primo_list_ultimo[p].valuta;

                                                    trTemp.Valuta = pruefung_kurvalue;

                                                    // Uses the same post type "K" and the same
                                                    // posting-list number that were passed to the
                                                    // posting call, so the opening lines group with this
                                                    // posting.
                                                    trTemp.PostType = "K";
                                                    trTemp.PosteringsListeNr = Posteringslistenr;

                                                    trTemp.Dim = "";

                                                    // The default rate is 100.00. It is kept when the
                                                    // currency is the active standard currency, when the
                                                    // currency list is null or empty, and when no
                                                    // currency with that code is found.
                                                    decimal fxAmount = 100.00m;

                                                    // For a foreign currency, the rate is looked up by
                                                    // code ignoring case, so "eur" on the primo entry
                                                    // matches a list entry "EUR".
                                                    if (pruefung_kurvalue != GlobalVar.ActiveStdValuta)
                                                    {
                                                        if (GlobalVar.currency_list != null)
                                                        {
                                                            if (GlobalVar.currency_list.Count() > 0)
                                                            {
                                                                var bt_0 = GlobalVar.currency_list
                                                                                .FirstOrDefault
                                                                                (
                                                                                 x => x.Valuta.Equals(pruefung_kurvalue,  StringComparison.OrdinalIgnoreCase)
                                                                                ); ;

                                                                // The rate goes through a string and TryParse in the
                                                                // same culture. If that parse fails, TryParse sets
                                                                // fxAmount to 0, not 100.
                                                                if (bt_0 != null)
                                                                    decimal.TryParse(bt_0.Kurs.ToString(), out fxAmount);
                                                                else
                                                                    fxAmount = 100.00m;
                                                            }

                                                        }
                                                        else
                                                            fxAmount = 100.00m;


                                                        trTemp.Kurs = fxAmount;

                                                        // All amounts are zero in both currency branches, so
                                                        // the two branches differ only in the rate they set.
                                                        // The two conditions are exact opposites, so one of
                                                        // them always runs.
                                                        trTemp.BelobRV = 0.00m;
                                                        trTemp.BelobVAL = 0.00m;
                                                        trTemp.MomsbelobRV = 0.00m;
                                                        trTemp.MomsbelobVAL = 0.00m;
                                                    }
                                                    else if (pruefung_kurvalue == GlobalVar.ActiveStdValuta)
                                                    {
                                                        trTemp.Kurs = fxAmount; // std DKK ! valuta
                                                        trTemp.BelobRV = 0.00m;
                                                        trTemp.BelobVAL = 0.00m;
                                                        trTemp.MomsbelobRV = 0.00m;
                                                        trTemp.MomsbelobVAL = 0.00m;
                                                    }

                                                    trTemp.MomsPct = 0.00m;
                                                    trTemp.Eksternt_BilagsNr = "";
                                                    // Giving the line the posting's transaction id and
                                                    // GUID ties it to this posting. Because of this, the
                                                    // second read of rows by transaktid below also
                                                    // returns these new lines.
                                                    trTemp.TransAkt = transaktid;
                                                    trTemp.MomsKode = null;
                                                    trTemp.unique_guid = postGuid.ToString();
                                                    trTemp.AppUsers_id = GlobalVar._CurrentUserId;
                                                    trTemp.line_post_type = "finance";
                                                    trTemp.tax_code = 0;
                                                    trTemp.proj_hvd_id = 0;
                                                    trTemp.employee_id = 0;
                                                    trTemp.art_id = 0;

                                                    // This replaces the 0 set a few lines above with the
                                                    // VAT-free code id when one was found, and otherwise
                                                    // leaves it at 0.
                                                    trTemp.tax_code = taxFritId;

                                                    trList.Add(trTemp);

                                                }
                                            }
                                        }
                                        // With no qualifying entries, no transaction is opened and
                                        // no message is added.
                                        if (trList.Count() > 0)
                                        {
                                            bool success = true;
                                            bool had_error = false;
                                            try
                                            {
                                                // All inserts run in one tracking transaction. The
                                                // first insert that returns false stops the loop,
                                                // and the rollback removes the ones already made, so
                                                // either all opening lines are stored or none.
                                                Landaro.Utilities.SqlTracking.StartTrackingOpen();
                                                foreach (var item_to_save in trList)
                                                {
                                                    if (!Landaro.DAL.db_finance_poster_func.create_finance_transaction(item_to_save))
                                                    {
                                                        // misse i bogføring
                                                        success = false;
                                                        break;
                                                    }
                                                }

                                                if (success)
                                                    Landaro.Utilities.SqlTracking.CommitTransAction();
                                                else
                                                {
                                                    // had_error is set before the rollback call. If
                                                    // RollBackTracking itself throws, the catch below
                                                    // sees had_error and does not try a second rollback.
                                                    had_error = true;
                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                                }


                                            }
                                            catch
                                            {
                                                // A failure while storing the opening lines is
                                                // rolled back here and added to fs below. The primo
                                                // update below still runs.
                                                success = false;
                                                if (!had_error)
                                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                            }

                                            // A failure only adds text to fs. The code still goes
                                            // on to re-read the rows and update the primo rows,
                                            // and the journal counts as posted.
                                            if (!success)
                                                fs += "Der opstod en fejl under oprettelse af åbningsposter!\n Tjek åbning manuelt!\n";
                                        }

                                        #endregion


                                        // herefter opdater inforframtionsposter
                                        tempDt1 = Landaro.DAL.db_finance_poster_func.get_all_finans_poster_by_transaktid(transaktid, _conn.da);


                                        //
                                        // kan flyttes, hvis deadlock bliv for problematisk
                                        //
                                        foreach (DataRow dr in tempDt1.Rows)
                                        {
                                            // Second pass over the re-read rows, which now include
                                            // the opening lines just stored. Their ids link back
                                            // to the primo entries that lacked a posted row.
                                            // Unlike the first pass this loop has no break, so
                                            // every primo entry with a matching account number is
                                            // updated, duplicates included.
                                            text = "";
                                            decimal fAmount = 0.00m, fAmountVal = 0.00m;
                                            int fPostId = 0;

                                            text = dr["KontoNr"].ToString();
                                            decimal.TryParse(dr["BelobRV"].ToString(), out fAmount);
                                            decimal.TryParse(dr["BelobVAL"].ToString(), out fAmountVal);
                                            int.TryParse(dr["id"].ToString(), out fPostId);

                                            for (int i = 0; i < finance_primo_list_ultimo.Count(); i++)
                                            {
                                                if (
                                                    finance_primo_list_ultimo[i].account_no == text
                                                )

                                                {
                                                    _runWaitForm.settext1("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[i].account_text, 200);
                                                    finance_primo_list_ultimo[i].amount = fAmount;
                                                    finance_primo_list_ultimo[i].amount_VAL = fAmountVal;
                                                    finance_primo_list_ultimo[i].amount_ultimo = fAmount;
                                                    finance_primo_list_ultimo[i].amount_ultimo_VAL = fAmountVal;
                                                    finance_primo_list_ultimo[i].finans_post_id = fPostId;
                                                    finance_primo_list_ultimo[i].TransAkt = transaktid;

                                                    // Every entry matched in either pass is marked
                                                    // closed. Entries with no matching row at all keep
                                                    // their earlier values.
                                                    finance_primo_list_ultimo[i].is_closed = 1;
                                                }
                                            }


                                        }



                                        // The table is emptied before it is refilled, so only the
                                        // current contents of the primo list are written back.
                                        _dtFinansUltimoKonti.Clear();

                                        // The converter fills the table from the list of
                                        // finance_primo_data, and its result replaces the field
                                        // reference.
                                        _dtFinansUltimoKonti = Landaro.Utilities.list_converter
                                            .convert_list_to_datatable_insert<finance_primo_data>(finance_primo_list_ultimo, _dtFinansUltimoKonti);

                                        // Marks all rows as unchanged. The update below is then
                                        // issued row by row through explicit row indexes.
                                        _dtFinansUltimoKonti.AcceptChanges();

                                        // An empty table means the primo list was empty. That
                                        // counts as a failed primo update, and the else adds a
                                        // message without opening a transaction.
                                        if (_dtFinansUltimoKonti.Rows.Count > 0)
                                        {
                                            //udfør ialtfalg updatering i databasen
                                            //
                                            try
                                            {
                                                // All row updates share one tracking transaction,
                                                // keyed on the "id" column and run over the global
                                                // tracking connection and transaction. Any exception
                                                // rolls back the whole batch and adds one message,
                                                // and no single row is retried.
                                                Landaro.BusinessLogic.BookingFuncs.StartTracking();

                                                for (int i = 0; i < _dtFinansUltimoKonti.Rows.Count; i++)
                                                {
                                                    ToolLib.DbFunctionsAll.DoUpdateTA(_dtFinansUltimoKonti, i, 1, true, "id",
                                                                                    GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                }

                                                Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                            }
                                            catch
                                            {
                                                // faejl i opdaterin af primo finans ( er der udfoert kontokonto aktivering
                                                Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                // The message ends with a newline, so any later
                                                // message added to fs starts on its own line.
                                                fs += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!\n";
                                            }
                                        }
                                        else
                                            fs += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                    } // primorows found tjek
                                } // end primo Using 

                            }
                            catch (Exception exx)
                            {
                                // Catches any exception from the reads, the conversion or the
                                // loops. text holds the account number of the last row read, so
                                // the message points to where it stopped. The exception's own
                                // message is added after it.
                                fs += "Der opstod en fejl under opdatering af primoperiode! " + text + "\n\n" + exx.Message + "\n\nTjek åbning manuelt!";
                            }


                            // Reached after the try/catch in both the success and error cases, so
                            // the wait form is always closed and disposed before archiving starts.
                            _runWaitForm.settext1("Åbningsposter  [ 'ok' ]", 500);
                            _runWaitForm.CloseWaitForm(200);
                            _runWaitForm.Dispose();
                        } // opningRecordfinance



                        // The archive phase runs after any successful posting, whether or not the
                        // opening phase ran or added errors.
                        using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn(this.Name))
                        {

                            // A local wait form, separate from the _runWaitForm field used by the
                            // opening phase, shown for the whole archive and cleanup sequence.
                            SplashScreen.CWaitFormSmall _runWaitForm1 = new SplashScreen.CWaitFormSmall();
                            _runWaitForm1.Show();
                            _runWaitForm1.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright);
                            _runWaitForm1.settext1("Arkivere linjer og kladde");

                            // Copies the journal to the archive together with the posting-list
                            // number, journal id, transaction id and GUID, so archived lines can
                            // be traced to this posting. It runs on this block's connection.
                            Landaro.BusinessLogic.BookingFuncs.CopyKassekladde_3(Posteringslistenr, current_id, transaktid, postGuid, _conn.da, _conn.cn);

                            _runWaitForm1.settext1("Udfører udligninger");
                            // Runs settlements for the journal lines on the same connection. A
                            // false result adds a message but leaves fl true, so cleanup still
                            // runs and the form still closes afterwards.
                            fl2 = DoUdligning(_dtKladde_lin, _conn.da, _conn.cn);

                            if (!fl2)
                            {
                                fs += "Der opstod en fejl under udligning under bogføring af poster\n Tjek poster og udlign evt. manuelt!";
                            }
                            
                            //
                            // bogfør projekt og ressource linjer, hvis projektmodulet er installeret under licensen
                            //
                            bool proj_lin = false;
                            bool success_pl = true;

                            // Project lines are considered only when the license includes the
                            // project module. Otherwise success_pl stays true and this step is a
                            // no-op.
                            if (LicenseUtils.ModProjekt)
                            {
                                // Scans the journal lines only until the first one with both a
                                // project id and an art id that are not zero. For example, a line
                                // with project 12 and art 0 does not count.
                                for (int i = 0; i < _dtKladde_lin.Rows.Count; i++)
                                {
                                    int proj_hvd_id = 0;
                                    // A blank or DBNull cell parses as 0, so a missing project id
                                    // never triggers project booking.
                                    int.TryParse(_dtKladde_lin.Rows[i]["proj_hvd_id"].ToString(), out proj_hvd_id);

                                    int art_id = 0;
                                    int.TryParse(_dtKladde_lin.Rows[i]["art_id"].ToString(), out art_id);

                                    int employee_id = 0;
                                    int.TryParse(_dtKladde_lin.Rows[i]["employee_id"].ToString(), out employee_id);


                                    if (proj_hvd_id != 0 && art_id != 0)
                                    {
                                        // min. art_id skal udfyldes
                                        // art_id henter oplysninger på typen i betfals-tabellen
                                        // alle able har kostpris og salgespris-vars --> Hvis antal er udfyldt vil kostpris/salgspris-multipliceres med antal
                                        //                                           --> hvis art er af typen vare og antal er udfyldt reduceres lagertal med 1 pr kladdelinje
                                        //                                           --> hvis art er af typen vare og antal er 0.00; med lagertal 0.00 vises i lagerkartotrakte rle med
                                        //                                           --> alle ids er kun valgbare i finanskassekladden, hvis de allerede er registreret/taget i brug i projektmodulet. f.eks. lønartsnumre indstøves i projktmodulets lønindstillinger
                                        //                                           --> finans kassekladden tjkker at lønarter, som anvendes i finanskassekladden allerede er registret/taget i brug, som lønart i projektmodulet!
                                        //
                                        // medarb_id henter oplysninger på medarbtejderen i medarbnr-tabllen
                                        // hvis art_id og medarb_id er udfyldt indsættes i proj_resource-tabel målt på personale (art-id)
                                        //
                                        // denne funktion må ikke kopieres til anden modulerne
                                        //
                                        proj_lin = true;
                                        break;
                                    }
                                }

                                // One call books the project lines for the whole journal, by
                                // journal id, not by the row found above. The scan only decides
                                // whether the call is made.
                                if (proj_lin)
                                {
                                    // kalder funktionen som bogører
                                    //
                                success_pl = Func.Kassekladde_3_project_lines(current_id);

                                }
                            }
                            
                            
                            // success_pl starts true, so only a false result from the project-line
                            // call reaches this block.
                            if (!success_pl)
                            {
                                // kan kun komme herind fra projektlinjer - fejlen skal komeunikers jvf. nedenstående
                                
                                
                                fl = false;
                                // Setting fl false skips the deletion below and keeps the form
                                // open. The journal lines then remain for manual project entry,
                                // and the message warns against posting the journal again.
                                fs += "Der opstod en fejl under oprettelse af projektlinjer!\n\n"
                                 + "BEMÆRK: Kladden er bogført!! og linjer kun beholdes til information så projektlinjer\n"
                                 + "kan tjekkes og oprettes manuelt på projekter!\n\n" + "KLADDE må ikke bogføre igen, da det vil medføre dobbelt bogføring!";
                            }
                            

                            // Cleanup depends on two settings. Keep together with Standing deletes
                            // nothing, Keep alone deletes the lines but keeps the journal, and
                            // neither deletes both.
                            if (fl)
                            {
                                // Both flags set: the journal and its lines stay exactly as they
                                // are after posting.
                                if (kk_settings.Keep && kk_settings.Standing)
                                {
                                }
                                else if (kk_settings.Keep)
                                {
                                    _runWaitForm1.settext1("Sletter linjer i kladden");
                                    // Deletes only the journal's lines and keeps the journal
                                    // header. A failure sets fl false, so the form stays open for
                                    // manual cleanup.
                                    fl2 = Landaro.DAL.db_ledger_journal_func.delete_ledger_journal_records(current_id, _conn.da, _conn.cn);

                                    if (!fl2)
                                    {
                                        fl = false;
                                        fs += "Der opstod en fejl under sletning af bogførte poster\n Slet poster manuelt!";
                                    }
                                }
                                else
                                {
                                    _runWaitForm1.settext1("Sletter linjer og kladde");


                                    // The journal header is deleted only after its lines were
                                    // deleted, so a failed line deletion never leaves lines
                                    // without a journal.
                                    if (Landaro.DAL.db_ledger_journal_func.delete_ledger_journal_records(current_id, _conn.da, _conn.cn))
                                    {
                                        Landaro.DAL.db_ledger_journal_func.delete_ledger_journal(current_id, _conn.da, _conn.cn);
                                    }
                                    else
                                    {
                                        fl = false;
                                        // This adds to fs, so earlier messages such as a
                                        // settlement error are kept and shown together with
                                        // this one.
                                        fs += "Der opstod en fejl under sletning af bogførte poster og kladde\n Slet poster og kladde manuelt!";
                                    }
                                }

                            } // if fl==true
                            // Closed inside the using block, after every archive and cleanup step
                            // has finished.
                            _runWaitForm1.CloseWaitForm(10);
                            _runWaitForm1.Dispose();
                        }


                        // An empty fs means no step added a message, so the user gets the success
                        // notices.
                        if (string.IsNullOrEmpty(fs))
                        {
                            if (inspect_stopwatch)
                            {
                                runTime.Stop();

                                TimeSpan ts = runTime.Elapsed;

                                // Format and display the TimeSpan value. 
                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                    ts.Hours, ts.Minutes, ts.Seconds,
                                    ts.Milliseconds / 10);

                                MessageBox.Show("SLUT OPTIMERET BOGFØRING " + elapsedTime);
                            }

                            // On full success the user first gets a desktop alert with the journal
                            // name, and then the plain message box below.
                            Landaro.Functions.MessageBoxLandaro_popup.Show(
                                                        ultraDesktopAlert1,
                                                        "Kassekladde bogføring",
                                                        "Kladde " + kk_settings.Kladdenavn + System.Environment.NewLine + "er bogført!",
                                                        "Kladde",
                                                        "Kladde",
                                                        new System.Drawing.Size(300, 200)
                                );


                            MessageBox.Show("Kassekladden er bogført", "www.software-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                            MessageBox.Show(fs, "www.software-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // fl is false only after a project-line failure or a deletion failure.
                        // Opening or settlement errors still close the form once their message has
                        // been shown.
                        if (fl)
                        {
                            Close();
                        }
                    }
                    else
                    {
                        // The posting call rejected the journal. The method returns false, and
                        // nothing was archived, settled or deleted.
                        formFields = false;

                        if (errorList.Count() > 0)
                        {
                            // With more than one error, the messages are shown one at a time with
                            // custom button captions, so the user can stop early.
                            if (errorList.Count() > 1)
                            {
                                MessageBoxButton_caption_Landaro b_caption = new MessageBoxButton_caption_Landaro();
                                b_caption.use_MessageBoxButtonYes_caption = true;

                                // Yes moves on to the next message and No stops showing further
                                // ones.
                                b_caption.MessageBoxButtonYes_caption = "Vis næste meddelse";
                                b_caption.MessageBoxButtonNo_caption = "Vis ikke flere meddelser";

                                bool quit = false;
                                int p = 0;
                                // Example with three errors: p becomes 1 and shows "1 af 3"; Yes
                                // makes it 2, then 3. After the third dialog p equals the count
                                // and the loop ends. Pressing No at any dialog ends it at once.
                                while (!quit)
                                {
                                    p += 1;
                                    // p is 1-based for display, so the list is indexed with p - 1.
                                    DialogResult t = MessageBoxLandaroUtil.Show_caption("Fejlmeddelser!", "Bogføringfejl: " + p + " af " + errorList.Count() + "\n\n" + errorList[p - 1], MessageBoxButtons.YesNo, MessageBoxIcon.Question, b_caption);

                                    if (t == DialogResult.No)
                                    {
                                        quit = true;
                                    }

                                    // This stops after the last message even when Yes was pressed,
                                    // so the index never runs past the list.
                                    if ( p == errorList.Count())
                                        quit = true;

                                }


                                // nulstil caption ellers vil alle messageboxer efterfølgende have samme caption
                                if (b_caption.use_MessageBoxButtonYes_caption)
                                    MessageBoxLandaroUtil.nulstil_caption();
                                
                            }
                            else
                            {
                                // A single error gets one dialog with only an OK button.
                                MessageBoxLandaroUtil.Show("Fejlmeddelser!", "Bogføringfejl:\n\n" + errorList[0], MessageBoxButtons.OK, MessageBoxIcon.Question);
                            }
                        }
                        else
                        {
                            if (inspect_stopwatch)
                            {
                                runTime.Stop();

                                TimeSpan ts = runTime.Elapsed;

                                // Format and display the TimeSpan value. 
                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                    ts.Hours, ts.Minutes, ts.Seconds,
                                    ts.Milliseconds / 10);

                                MessageBox.Show("SLUT OPTIMERET BOGFØRING MED FEJL " + elapsedTime);
                            }


                            // The posting was rejected without any error entries, so only a
                            // general message is shown.
                            MessageBox.Show("Der opstod en fejl under bogføringen, kladden blev IKKE bogført");
                        }
                    }
                }
                else
                {
                    // The untracked path. It repeats the opening, archive, settlement, project and
                    // cleanup steps, but the posting call returns no error list.
                    if (!useTracking)
                    {
                        // Same arguments as the tracked posting except the error and message
                        // lists, so a rejection can be reported only with the general message.
                        if (Func.BogførKladde_4("K", Posteringslistenr, current_id, out transaktid, out postGuid, _opening_finance_journal))
                        {
                            // Same conditions as on the tracked path: an opening journal and a
                            // transaction id above zero.
                            if (_opening_finance_journal && transaktid > 0)
                            {
                                // dan åbningsposter i informations-finansposter
                                _runWaitForm = new SplashScreen.CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Åbningsposter dannes...", 500);

                                string text = "";
                                try
                                {

                                    using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn(this.Name))
                                    {

                                        // Reads the rows posted under this transaction id. With
                                        // none, the opening block is skipped without a message.
                                        DataTable tempDt1 = Landaro.DAL.db_finance_poster_func.get_all_finans_poster_by_transaktid(transaktid, _conn.da);

                                        if (tempDt1.Rows.Count > 0)
                                        {
                                            foreach (DataRow dr in tempDt1.Rows)
                                            {
                                                text = "";
                                                decimal fAmount = 0.00m, fAmountVal = 0.00m;
                                                int fPostId = 0;

                                                text = dr["KontoNr"].ToString();
                                                decimal.TryParse(dr["BelobRV"].ToString(), out fAmount);
                                                decimal.TryParse(dr["BelobVAL"].ToString(), out fAmountVal);
                                                int.TryParse(dr["id"].ToString(), out fPostId);

                                                // First pass as on the tracked path, stopping at the
                                                // first primo entry with the account number.
                                                for (int i = 0; i < finance_primo_list_ultimo.Count(); i++)
                                                {
                                                    if (
                                                        finance_primo_list_ultimo[i].account_no == text
                                                    )

                                                    {
                                                        _runWaitForm.settext1("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[i].account_text, 200);
                                                        finance_primo_list_ultimo[i].amount = fAmount;
                                                        finance_primo_list_ultimo[i].amount_VAL = fAmountVal;
                                                        finance_primo_list_ultimo[i].amount_ultimo = fAmount;
                                                        finance_primo_list_ultimo[i].amount_ultimo_VAL = fAmountVal;
                                                        finance_primo_list_ultimo[i].finans_post_id = fPostId;
                                                        finance_primo_list_ultimo[i].TransAkt = transaktid;
                                                        finance_primo_list_ultimo[i].is_closed = 1;
                                                        // This break limits this pass to the first matching
                                                        // primo entry, as on the tracked path.
                                                        break;
                                                    }
                                                }


                                            }

                                            //udfør ialtfalg updatering i databasen
                                            //
                                            int taxFritId = 0;

                                            if( GlobalVar.tax_code_list != null)
                                            {
                                                List<tax_code_data> taxFritIdList = new List<tax_code_data>();
                                                // The VAT-free code is used only when exactly one
                                                // code of the active company matches the rate and
                                                // short code.
                                                taxFritIdList = (from x in GlobalVar.tax_code_list
                                                                 where x.Company == GlobalVar.ActiveId
                                                                       &&
                                                                       x.vat_rate == 0.00m
                                                                       &&
                                                                       (x.vat_short_code.ToLower() == "momsfri")
                                                                 select x).ToList();

                                                if( taxFritIdList.Count == 1)
                                                {
                                                    // momsfri koden findes og bruges
                                                    taxFritId = taxFritIdList[0].id;
                                                }
                                            }

                                            List<finance_transaction> trList = new List<finance_transaction>();

                                            // Builds opening lines for entries still at
                                            // finans_post_id 0 with type 1 and account_type 0, as
                                            // on the tracked path.
                                            for (int i = 0; i < finance_primo_list_ultimo.Count(); i++)
                                            {
                                                if (finance_primo_list_ultimo[i].finans_post_id == 0 &&
                                                    finance_primo_list_ultimo[i].type == 1
                                                    )
                                                {
                                                    if (finance_primo_list_ultimo[i].account_type == 0)
                                                    {
                                                        //
                                                        // kun finans finanslinjer fra primo 
                                                        //

                                                        finance_transaction trTemp = new finance_transaction();

                                                        trTemp.Company = GlobalVar.ActiveId;
                                                        trTemp.Dato = finance_primo_list_ultimo[i].start_date;
                                                        trTemp.BilagsNr = 0;
                                                        trTemp.doc_type = 0;
                                                        trTemp.KontoNr = finance_primo_list_ultimo[i].account_no;
                                                        trTemp.Tekst = "#_" + finance_primo_list_ultimo[i].text + " (F: " + finance_primo_list_ultimo[i].account_no + " B:0)";

                                                        string pruefung_kurvalue = finance_primo_list_ultimo[i].valuta;

                                                        trTemp.Valuta = pruefung_kurvalue;

                                                        trTemp.PostType = "K";
                                                        trTemp.PosteringsListeNr = Posteringslistenr;

                                                        trTemp.Dim = "";

                                                        // Same default rate of 100.00 for the standard
                                                        // currency, a missing currency list or an unknown
                                                        // currency code.
                                                        decimal fxAmount = 100.00m;

                                                        if (pruefung_kurvalue != GlobalVar.ActiveStdValuta)
                                                        {
                                                            if (GlobalVar.currency_list != null)
                                                            {
                                                                if (GlobalVar.currency_list.Count() > 0)
                                                                {
                                                                    var bt_0 = GlobalVar.currency_list
                                                                                    .FirstOrDefault
                                                                                    (
                                                                                     x => x.Valuta.Equals(pruefung_kurvalue,  StringComparison.OrdinalIgnoreCase)
                                                                                    ); ;

                                                                    // As above, a rate that fails to parse sets fxAmount
                                                                    // to 0.
                                                                    if (bt_0 != null)
                                                                        decimal.TryParse(bt_0.Kurs.ToString(), out fxAmount);
                                                                    else
                                                                        fxAmount = 100.00m;
                                                                }

                                                            }
                                                            else
                                                                fxAmount = 100.00m;


                                                            trTemp.Kurs = fxAmount;

                                                            trTemp.BelobRV = 0.00m;
                                                            trTemp.BelobVAL = 0.00m;
                                                            trTemp.MomsbelobRV = 0.00m;
                                                            trTemp.MomsbelobVAL = 0.00m;
                                                        }
                                                        else if (pruefung_kurvalue == GlobalVar.ActiveStdValuta)
                                                        {
                                                            trTemp.Kurs = fxAmount; // std DKK ! valuta
                                                            trTemp.BelobRV = 0.00m;
                                                            trTemp.BelobVAL = 0.00m;
                                                            trTemp.MomsbelobRV = 0.00m;
                                                            trTemp.MomsbelobVAL = 0.00m;
                                                        }

                                                        trTemp.MomsPct = 0.00m;
                                                        trTemp.Eksternt_BilagsNr = "";
                                                        // Uses the same transaction id and GUID, so the
                                                        // re-read below picks these lines up.
                                                        trTemp.TransAkt = transaktid;
                                                        trTemp.MomsKode = null;
                                                        trTemp.unique_guid = postGuid.ToString();
                                                        trTemp.AppUsers_id = GlobalVar._CurrentUserId;
                                                        trTemp.line_post_type = "finance";
                                                        trTemp.tax_code = 0;
                                                        trTemp.proj_hvd_id = 0;
                                                        trTemp.employee_id = 0;
                                                        trTemp.art_id = 0;

                                                        trTemp.tax_code = taxFritId;

                                                        trList.Add(trTemp);

                                                    }
                                                }
                                            }
                                            // The opening lines are inserted in one transaction,
                                            // and the first failed insert rolls back all of them.
                                            if (trList.Count() > 0)
                                            {
                                                bool success = true;
                                                bool had_error = false;
                                                try
                                                {
                                                    Landaro.Utilities.SqlTracking.StartTrackingOpen();
                                                    foreach (var item_to_save in trList)
                                                    {
                                                        if (!Landaro.DAL.db_finance_poster_func.create_finance_transaction(item_to_save))
                                                        {
                                                            // misse i bogføring
                                                            success = false;
                                                            break;
                                                        }
                                                    }

                                                    if (success)
                                                        Landaro.Utilities.SqlTracking.CommitTransAction();
                                                    else
                                                    {
                                                        // had_error keeps the catch from rolling back a
                                                        // second time if this rollback throws.
                                                        had_error = true;
                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                    }


                                                }
                                                catch
                                                {
                                                    // The failure reaches fs through the check below.
                                                    // Processing goes on with the primo update.
                                                    success = false;
                                                    if (!had_error)
                                                        Landaro.Utilities.SqlTracking.RollBackTracking();
                                                }

                                                if (!success)
                                                    fs += "Der opstod en fejl under oprettelse af åbningsposter!\n Tjek åbning manuelt!\n";
                                            }

                                            // herefter opdater inforframtionsposter
                                            tempDt1 = Landaro.DAL.db_finance_poster_func.get_all_finans_poster_by_transaktid(transaktid, _conn.da);


                                            //
                                            // kan flyttes, hvis deadlock bliv for problematisk
                                            //
                                            foreach (DataRow dr in tempDt1.Rows)
                                            {
                                                // Second pass without a break, linking the new
                                                // opening lines' ids to every primo entry with the
                                                // same account number.
                                                text = "";
                                                decimal fAmount = 0.00m, fAmountVal = 0.00m;
                                                int fPostId = 0;

                                                text = dr["KontoNr"].ToString();
                                                decimal.TryParse(dr["BelobRV"].ToString(), out fAmount);
                                                decimal.TryParse(dr["BelobVAL"].ToString(), out fAmountVal);
                                                int.TryParse(dr["id"].ToString(), out fPostId);

                                                for (int i = 0; i < finance_primo_list_ultimo.Count(); i++)
                                                {
                                                    if (
                                                        finance_primo_list_ultimo[i].account_no == text
                                                    )

                                                    {
                                                        _runWaitForm.settext1("Åbningspost.. [ konto " + text + " ] " + finance_primo_list_ultimo[i].account_text, 200);
                                                        finance_primo_list_ultimo[i].amount = fAmount;
                                                        finance_primo_list_ultimo[i].amount_VAL = fAmountVal;
                                                        finance_primo_list_ultimo[i].amount_ultimo = fAmount;
                                                        finance_primo_list_ultimo[i].amount_ultimo_VAL = fAmountVal;
                                                        finance_primo_list_ultimo[i].finans_post_id = fPostId;
                                                        finance_primo_list_ultimo[i].TransAkt = transaktid;

                                                        finance_primo_list_ultimo[i].is_closed = 1;
                                                    }
                                                }


                                            }



                                            // The table is refilled from the primo list, as on the
                                            // tracked path.
                                            _dtFinansUltimoKonti.Clear();

                                            _dtFinansUltimoKonti = Landaro.Utilities.list_converter
                                                .convert_list_to_datatable_insert<finance_primo_data>(finance_primo_list_ultimo, _dtFinansUltimoKonti);

                                            // Marks the rows unchanged before the explicit per-row
                                            // updates.
                                            _dtFinansUltimoKonti.AcceptChanges();

                                            if (_dtFinansUltimoKonti.Rows.Count > 0)
                                            {
                                                //udfør ialtfalg updatering i databasen
                                                //
                                                try
                                                {
                                                    // All primo row updates share one tracking
                                                    // transaction, and an exception rolls back the whole
                                                    // batch.
                                                    Landaro.BusinessLogic.BookingFuncs.StartTracking();

                                                    for (int i = 0; i < _dtFinansUltimoKonti.Rows.Count; i++)
                                                    {
                                                        ToolLib.DbFunctionsAll.DoUpdateTA(_dtFinansUltimoKonti, i, 1, true, "id",
                                                                                        GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                                    }

                                                    Landaro.BusinessLogic.BookingFuncs.CommitTransAction();
                                                }
                                                catch
                                                {
                                                    // faejl i opdaterin af primo finans ( er der udfoert kontokonto aktivering
                                                    Landaro.BusinessLogic.BookingFuncs.RollBackTracking();
                                                    fs += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!\n";
                                                }
                                            }
                                            else
                                                fs += "Der opstod en fejl under opdatering af primoperiode!\n Tjek åbning manuelt!";
                                        } // primorows found tjek
                                    } // end primo Using 

                                }
                                catch (Exception exx)

                                {
                                    // The last account number read is put into the message to help
                                    // locate the failure.
                                    fs += "Der opstod en fejl under opdatering af primoperiode! " + text + "\n\n" + exx.Message + "\n\nTjek åbning manuelt!";
                                }


                                // Closed after the try/catch, on both outcomes.
                                _runWaitForm.settext1("Åbningsposter  [ 'ok' ]", 500);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            } // opningRecordfinance



                            // On this path the archive copy gets its own connection, which is
                            // disposed as soon as the copy returns.
                            using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn(this.Name))
                            {
                                Landaro.BusinessLogic.BookingFuncs.CopyKassekladde_3(Posteringslistenr, current_id, transaktid, postGuid, _conn.da, _conn.cn);
                            }

                            // Settlement is called without a connection here. A false result adds
                            // a message, and fl stays true.
                            fl2 = DoUdligning(_dtKladde_lin);

                            if (!fl2)
                            {
                                fs += "Der opstod en fejl under udligning under bogføring af poster\n Tjek poster og udlign evt. manuelt!";
                            }
                            
                            bool proj_lin_2 = false;
                            bool success_pl_2 = true;

                            // The same license check and line scan decide whether project lines
                            // are booked.
                            if (LicenseUtils.ModProjekt)
                            {
                                for (int i = 0; i < _dtKladde_lin.Rows.Count; i++)
                                {
                                    int proj_hvd_id = 0;
                                    int.TryParse(_dtKladde_lin.Rows[i]["proj_hvd_id"].ToString(), out proj_hvd_id);

                                    int art_id = 0;
                                    int.TryParse(_dtKladde_lin.Rows[i]["art_id"].ToString(), out art_id);

                                    int employee_id = 0;
                                    int.TryParse(_dtKladde_lin.Rows[i]["employee_id"].ToString(), out employee_id);


                                    // Only a line with both a project id and an art id that are
                                    // not zero triggers the project-line call.
                                    if (proj_hvd_id != 0 && art_id != 0)
                                    {
                                        // min. art_id skal udfyldes
                                        // art_id henter oplysninger på typen i betfals-tabellen
                                        // alle able har kostpris og salgespris-vars --> Hvis antal er udfyldt vil kostpris/salgspris-multipliceres med antal
                                        //                                           --> hvis art er af typen vare og antal er udfyldt reduceres lagertal med 1 pr kladdelinje
                                        //                                           --> hvis art er af typen vare og antal er 0.00; med lagertal 0.00 vises i lagerkartotrakte rle med
                                        //                                           --> alle ids er kun valgbare i finanskassekladden, hvis de allerede er registreret/taget i brug i projektmodulet. f.eks. lønartsnumre indstøves i projktmodulets lønindstillinger
                                        //                                           --> finans kassekladden tjkker at lønarter, som anvendes i finanskassekladden allerede er registret/taget i brug, som lønart i projektmodulet!
                                        //
                                        // medarb_id henter oplysninger på medarbtejderen i medarbnr-tabllen
                                        // hvis art_id og medarb_id er udfyldt indsættes i proj_resource-tabel målt på personale (art-id)
                                        //
                                        // denne funktion må ikke kopieres til anden modulerne
                                        //
                                        proj_lin_2 = true;
                                        break;
                                    }
                                }

                                // One call covers the whole journal by id.
                                if (proj_lin_2)
                                {
                                    // kalder funktionen som bogører
                                    //

                                    success_pl_2 = Func.Kassekladde_3_project_lines(current_id);

                                }
                            }
                            // Only a failed project-line call reaches this block. It sets fl
                            // false, so deletion is skipped and the form stays open.
                            if (!success_pl_2)
                            {
                                // kan kun komme herind fra projektlinjer - fejlen skal komeunikers jvf. nedenstående
                                
                                
                                fl = false;
                                fs += "Der opstod en fejl under oprettelse af projektlinjer!\n\n"
                                 + "BEMÆRK: Kladden er bogført!! og linjer kun beholdes til information så projektlinjer\n"
                                 + "kan tjekkes og oprettes manuelt på projekter!\n\n" + "KLADDE må ikke bogføre igen, da det vil medføre dobbelt bogføring!";
                            }

                            // Deletion runs in its own connection and only while fl is true, using
                            // the same rules from kk_settings as the tracked path.
                            if (fl)
                            {
                                using (Landaro.DAL.db_conn _conn = new Landaro.DAL.db_conn(this.Name))
                                {


                                    // Both flags set: nothing is deleted.
                                    if (kk_settings.Keep && kk_settings.Standing)
                                    {
                                    }
                                    else if (kk_settings.Keep)
                                    {

                                        // Keep alone: only the lines are deleted, and a failure
                                        // keeps the form open.
                                        fl2 = Landaro.DAL.db_ledger_journal_func.delete_ledger_journal_records(current_id, _conn.da, _conn.cn);

                                        if (!fl2)
                                        {
                                            fl = false;
                                            fs += "Der opstod en fejl under sletning af bogførte poster\n Slet poster manuelt!";
                                        }
                                    }
                                    else
                                    {
                                        // The journal header is deleted only after its lines are
                                        // gone.
                                        if (Landaro.DAL.db_ledger_journal_func.delete_ledger_journal_records(current_id, _conn.da, _conn.cn))
                                        {
                                            Landaro.DAL.db_ledger_journal_func.delete_ledger_journal(current_id, _conn.da, _conn.cn);
                                        }
                                        else
                                        {
                                            fl = false;
                                            // Like the tracked path, this adds to fs, so earlier
                                            // messages are kept.
                                            fs += "Der opstod en fejl under sletning af bogførte poster og kladde\n Slet poster og kladde manuelt!";
                                        }
                                    } // keep && save
                                }
                            } // if fl==true

                            // On full success this path shows only the plain message box and no
                            // desktop alert.
                            if (string.IsNullOrEmpty(fs))
                            {
                                if (inspect_stopwatch)
                                {
                                    runTime.Stop();

                                    TimeSpan ts = runTime.Elapsed;

                                    // Format and display the TimeSpan value. 
                                    string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                        ts.Hours, ts.Minutes, ts.Seconds,
                                        ts.Milliseconds / 10);

                                    MessageBox.Show("SLUT NORMAL BOGFØRING " + elapsedTime);
                                }


                                MessageBox.Show("Kassekladden er bogført", "www.software-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                            else
                                MessageBox.Show(fs, "www.software-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // The form closes unless a project-line or deletion failure cleared
                            // fl.
                            if (fl)
                            {
                                Close();
                            }
                        }
                        else
                        {
                            if (inspect_stopwatch)
                            {
                                runTime.Stop();

                                TimeSpan ts = runTime.Elapsed;

                                // Format and display the TimeSpan value. 
                                string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                                    ts.Hours, ts.Minutes, ts.Seconds,
                                    ts.Milliseconds / 10);

                                MessageBox.Show("SLUT NORMAL BOGFØRING MED FEJL " + elapsedTime);
                            }
                            

                            // A rejected untracked posting returns false and shows only the
                            // general message.
                            formFields = false;
                            MessageBox.Show("Der opstod en fejl under bogføringen, kladden blev IKKE bogført");
                        }




                    }

                }
            }

            else
            {
                // No valid posting-list number was drawn, so nothing was posted and the method
                // returns false.
                formFields = false;
                MessageBox.Show("Posteringslistenummer fejlede, kladden blev IKKE bogført");
            }
            

            // true means the journal was posted, though fs may still have reported follow-up
            // errors; false means it was not posted.
            return formFields;
        }
    }
}
